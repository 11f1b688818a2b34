/*
 * Display plugins; Feedback stores the name of the chosen member as PluginName.
 */
namespace BOL
{
    public enum NotificationPlugin
    {
        Bootstrap = 0,
        Toastr = 1,
        Overhang = 2,
        Lobibox = 3
    }
}
