/*
 * Selects the helpdesk integration; None is 0, so a new value of the enum defaults to None.
 */
namespace RainbowDockDesktopApp.Tab_CRM
{
    public enum CRM
    {
        None,
        Freshservice,
    }
}
