/*
 * Shows users either as a table or on a map.
 */
namespace ImaDokoBoard
{
    public enum ViewType
    {
        Table,
        Map
    }
}
