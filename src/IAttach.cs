/*
 * Attached file names held as single strings, both short and full-path.
 */
namespace ImaDokoBoard
{
    public interface IAttach
    {
        string AttachFileNameList { get; set; }
        string AttachFileFullNameList { get; set; }
    }
}
