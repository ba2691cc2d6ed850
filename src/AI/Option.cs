/*
 * Declares Option in the AI namespace as a class with no members.
 */
namespace AI
{
    public class Option
    {
    }
}
