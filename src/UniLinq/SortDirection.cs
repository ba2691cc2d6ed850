/*
 * Internal enum with two values naming an ascending or descending sort order.
 */
namespace UniLinq
{
    internal enum SortDirection
    {
        Ascending,
        Descending
    }
}
