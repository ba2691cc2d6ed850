/*
 * Future over T is an empty generic class in the GameCore namespace.
 */
namespace GameCore
{
    public class Future<T>
    {
    }
}
