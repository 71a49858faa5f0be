/*
 * Two sort orders, ascending or descending, as a plain enum.
 */
namespace ADDGen
{
    public enum SortDirection { ASC, DESC }
}
