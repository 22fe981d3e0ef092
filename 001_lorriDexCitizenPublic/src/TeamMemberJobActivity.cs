/*
 * Declares an empty activity titled "Team Member Jobs" that uses the app theme.
 */
using Android.App;

namespace lorriDex.CitizenPublic
{
    [Activity(Label = "Team Member Jobs", Theme = "@style/AppTheme")]
    public class TeamMemberJobActivity : Activity
    {
    }
}
