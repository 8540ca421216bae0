/*
 * Bit flags combined with OR; values match the Win32 RegisterHotKey modifiers.
 */
namespace ImaDokoBoard
{
    [System.Flags]
    public enum MOD
    {
        MOD_ALT = 0x0001,
        MOD_CONTROL = 0x0002,
        MOD_SHIFT = 0x0004,
        MOD_WIN = 0x0008,
        MOD_NOREPEAT = 0x4000
    }
}
