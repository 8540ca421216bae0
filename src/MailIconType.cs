/*
 * Mail icon styles Standard, Yagi and Hato; Standard is zero.
 */
namespace ImaDokoBoard
{
    public enum MailIconType
    {
        Standard,
        Yagi,
        Hato
    }
}
