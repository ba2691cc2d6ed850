/*
 * Cons is an empty class in the Lisp namespace, with no members.
 */
namespace Lisp
{
    public class Cons
    {
    }
}
