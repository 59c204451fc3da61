/*
 * Declares enums for alert kinds, toast styles and where an alert is shown.
 */
namespace TalveLix.Component.Old
{
    public enum AlertType
    {
        YesOrNo, Yes, No, Toast
    }

    public enum ToastType
    {
        None, Warning, Error, Success
    }



    public enum ShowLocation
    {
        Default, CenterScreen, CenterParent
    }
}
