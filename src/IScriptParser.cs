/// <summary>
/// Turns script text into a Lisp Cons structure through parse.
/// </summary>
public interface IScriptParser
{
    Lisp.Cons parse(string text);
}
