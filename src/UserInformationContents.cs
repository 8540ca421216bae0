/*
 * Per-user information fields, UserID through TrustedFingerPrint, numbered 0 to 13 in declaration
 * order.
 */
namespace ImaDokoBoard
{
    public enum UserInformationContents
    {
        UserID,
        UserName,
        Dest,
        Back,
        Status,
        UpdateTime,
        UpdateUser,
        ApplicationEvent,
        Version,
        Address,
        Memo,
        Floor,
        FingerPrint,
        TrustedFingerPrint
    }
}
