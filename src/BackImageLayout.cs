/*
 * Layout modes for the background image: Zoom, Stretch, Tile or Center.
 */
namespace ImaDokoBoard
{
    public enum BackImageLayout
    {
        Zoom,
        Stretch,
        Tile,
        Center
    }
}
