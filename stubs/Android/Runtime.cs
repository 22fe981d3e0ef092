// Stand-in for Mono.Android's runtime glue (Android.Runtime), the framework's own resource ids
// (Android.Resource), and namespaces that the app names only in using directives (Android,
// Google Play services, Firebase and support-library ones): each of those gets one smallest type.
using System;

namespace Android.Runtime
{
    /// <summary>Names the app's generated Resource class; the device reads layout, id and drawable names from it.</summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class ResourceDesignerAttribute : Attribute
    {
        public ResourceDesignerAttribute(string fullName) { FullName = fullName; }
        public string FullName { get; }
        public bool IsApplication { get; set; }
    }

    public static class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }
}

namespace Android
{
    public static class Resource
    {
        public static class Color
        {
            public const int Transparent = 17170445;
        }

        public static class Layout
        {
            public const int SimpleDropDownItem1Line = 17367050;
            public const int SimpleSpinnerItem = 17367048;
            public const int SimpleSpinnerDropDownItem = 17367049;
        }
    }
}

namespace Android.Locations
{
    public class Location : Java.Lang.Object { }
}

namespace Android.Telephony
{
    public class TelephonyManager : Java.Lang.Object { }
}

namespace Android.Gestures
{
    public class GestureOverlayView : Java.Lang.Object { }
}

namespace Android.Support.Design.Widget
{
    public class FloatingActionButton : Android.Widget.ImageButton
    {
        public FloatingActionButton(Android.Content.Context context) : base(context) { }
    }
}

namespace Android.Gms.Common
{
    public class ConnectionResult : Java.Lang.Object { }
}

namespace Android.Gms.Common.Apis
{
    public class GoogleApiClient : Java.Lang.Object { }
}

namespace Android.Gms.Location
{
    public class LocationRequest : Java.Lang.Object { }
}

namespace Android.Gms.Extensions
{
    public static class TasksExtensions { }
}

namespace Firebase.Messaging
{
    public class FirebaseMessaging : Java.Lang.Object { }
}

namespace Android.Support.V4.Content
{
    public class ContextCompat : Java.Lang.Object { }
}

namespace Android.Support.V4.View
{
    public class ViewCompat : Java.Lang.Object { }
}

namespace Android.Support.V7.Widget.Helper
{
    public class ItemTouchHelper : Java.Lang.Object { }
}
