// Stand-in for Mono.Android's runtime glue (Android.Runtime), the framework's own resource ids
// (Android.Resource), and namespaces that the app names only in using directives (Android,
// Google Play services, Firebase, PCLStorage and support-library ones, and the types named by a
// using static): each of those gets one smallest type. Also StrictMode, Uri and ConstraintLayout.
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
        /// <summary>
        /// This stub has an empty body, while Mono.Android's ResourceIdManager updates the id
        /// values of the app's generated Resource class at startup.
        /// </summary>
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

namespace Android.App
{
    public class DownloadManager : Java.Lang.Object { }
    public class TaskStackBuilder : Java.Lang.Object { }
}

namespace Android.Media.Audiofx
{
    public class DynamicsProcessing : Java.Lang.Object { }
}

namespace Android.Support.V4.Graphics.Drawable
{
    public class RoundedBitmapDrawable : Android.Graphics.Drawables.Drawable { }
}

namespace Android.Renderscripts
{
    public class Sampler : Java.Lang.Object { }
}

namespace PCLStorage
{
    public static class FileSystem { }
}

namespace Android.Support.Constraints
{
    public class ConstraintLayout : Android.Views.ViewGroup
    {
        public ConstraintLayout(Android.Content.Context context) : base(context) { }
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly string uri;
        Uri(string uri) { this.uri = uri; }
        /// <summary>
        /// This stub adds the path without encoding it, while Android's Uri.fromFile
        /// percent-encodes characters such as spaces when the uri becomes a string.
        /// </summary>
        public static Uri FromFile(Java.IO.File file) => new Uri("file://" + file.AbsolutePath);
        public static Uri Parse(string uriString) => new Uri(uriString);
        public override string ToString() => uri;
    }
}

namespace Android.OS
{
    public static class StrictMode
    {
        /// <summary>
        /// This stub does nothing, while Android installs the policy for the whole process.
        /// </summary>
        public static void SetVmPolicy(VmPolicy policy) { }

        public class VmPolicy : Java.Lang.Object
        {
            public class Builder : Java.Lang.Object
            {
                public VmPolicy Build() => new VmPolicy();
            }
        }
    }
}
