/*
 * Map kinds DestAndBack, Memo and Selection, numbered from zero.
 */
namespace ImaDokoBoard
{
    public enum MapType
    {
        DestAndBack,
        Memo,
        Selection
    }
}
