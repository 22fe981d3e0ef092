/*
 * An empty screen for cash amounts; everything it does comes from Activity.
 */
using Android.App;

namespace lorriDex.CitizenPublic
{
    [Activity(Label = "Cash Amount", Theme = "@style/AppTheme")]
    public class CashAmountActivity : Activity
    {
    }
}
