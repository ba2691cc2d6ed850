/// <summary>
/// A generic class over T that declares no members and never uses T.
/// </summary>
public class CoroutineData<T>
{
}
