/*
 * TypeObject is an empty class in the GameCore.Serialization namespace, with no members.
 */
namespace GameCore.Serialization
{
    public class TypeObject
    {
    }
}
