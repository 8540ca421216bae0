/*
 * Startup choices: stay in the tray, or show the main form three ways.
 */
namespace ImaDokoBoard
{
    public enum StartupBehavior
    {
        StoredInTasktray,
        ShowMainForm,
        ShowMainFormWhenDestRemain,
        ShowMainFormWithoutActivation
    }
}
