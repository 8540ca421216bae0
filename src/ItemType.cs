/*
 * Item kinds None, Name, Dest and Back; None is zero.
 */
namespace ImaDokoBoard
{
    public enum ItemType
    {
        None,
        Name,
        Dest,
        Back,
    }
}
