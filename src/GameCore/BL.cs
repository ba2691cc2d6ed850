/*
 * BL is an empty class whose only content is the nested, equally empty AIUnit.
 */
namespace GameCore
{
    public class BL
    {
        public class AIUnit
        {
        }
    }
}
