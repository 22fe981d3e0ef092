/*
 * Registers an empty Android activity titled "Job Detail" with the app theme.
 */
using Android.App;

namespace lorriDex.CitizenPublic
{
    [Activity(Label = "Job Detail", Theme = "@style/AppTheme")]
    public class JobDetailActivity : Activity
    {
    }
}
