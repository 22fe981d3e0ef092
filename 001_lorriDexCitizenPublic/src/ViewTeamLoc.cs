/*
 * Declares an empty activity titled "Team Map" that uses the app theme.
 */
using Android.App;

namespace lorriDex.CitizenPublic
{
    [Activity(Label = "Team Map", Theme = "@style/AppTheme")]
    public class ViewTeamLoc : Activity
    {
    }
}
