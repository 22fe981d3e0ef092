/*
 * Shows a toast with the given text and duration for the given context.
 */
using Android.Content;
using Android.Widget;

namespace lorriDex.CitizenPublic
{
    public static class ToastUtils
    {
        public static void show(Context ctx, string message, ToastLength length)
        {
            Toast.MakeText(ctx, message, length).Show();
        }
    }
}
