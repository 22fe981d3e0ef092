using Android.App;

namespace lorriDex.CitizenPublic
{
    public static class ActivitiesKiller
    {
        /// <summary>
        /// Closes the given screen; a screen that is already gone (null) is left alone.
        /// </summary>
        public static void activityKiller(Activity activity)
        {
            if (activity != null && !activity.IsFinishing)
            {
                activity.Finish();
            }
        }
    }
}
