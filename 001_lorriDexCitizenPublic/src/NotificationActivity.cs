/*
 * Registers an empty Android activity titled "Notifications" with the app theme.
 */
using Android.App;

namespace lorriDex.CitizenPublic
{
    [Activity(Label = "Notifications", Theme = "@style/AppTheme")]
    public class NotificationActivity : Activity
    {
    }
}
