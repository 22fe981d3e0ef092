// Stand-in for Google Play services' maps (Android.Gms.Maps, Android.Gms.Maps.Model) on the
// console device: a GoogleMap that keeps its markers, circles, camera and map type, with a Web
// Mercator projection; the map fragment hands it to OnMapReady.
using System;
using System.Collections.Generic;
using Android.Gms.Maps.Model;
using Android.OS;

namespace Android.Gms.Maps
{
    public interface IOnMapReadyCallback
    {
        void OnMapReady(GoogleMap googleMap);
    }

    public class SupportMapFragment : Android.Support.V4.App.Fragment
    {
        internal readonly GoogleMap Map = new GoogleMap();
        public void GetMapAsync(IOnMapReadyCallback callback) => Looper.MainLooper.Post(() => callback.OnMapReady(Map), 0);
    }

    public class UiSettings : Java.Lang.Object
    {
        public bool MyLocationButtonEnabled { get; set; }
        public bool MapToolbarEnabled { get; set; }
        public bool ZoomControlsEnabled { get; set; }
        public bool CompassEnabled { get; set; }
    }

    public class GoogleMap : Java.Lang.Object
    {
        public const int MapTypeNone = 0, MapTypeNormal = 1, MapTypeSatellite = 2, MapTypeTerrain = 3, MapTypeHybrid = 4;

        internal readonly List<Marker> Markers = new List<Marker>();
        internal readonly List<Circle> Circles = new List<Circle>();
        internal IOnMarkerDragListener DragListener;
        internal CameraPosition Camera = new CameraPosition(new LatLng(0, 0), 2, 0, 0);

        public int MapType { get; set; } = MapTypeNormal;
        public bool MyLocationEnabled { get; set; }
        public UiSettings UiSettings { get; } = new UiSettings();
        public CameraPosition CameraPosition => Camera;
        public Projection Projection => new Projection(Camera);

        public void Clear() { Markers.Clear(); Circles.Clear(); }
        public Marker AddMarker(MarkerOptions options) { var m = new Marker(this, options); Markers.Add(m); return m; }
        public Circle AddCircle(CircleOptions options) { var c = new Circle(this, options); Circles.Add(c); return c; }
        public void SetOnMarkerDragListener(IOnMarkerDragListener listener) => DragListener = listener;
        /// <summary>
        /// The listener is dropped, so map clicks never reach it, unlike the real map.
        /// </summary>
        public void SetOnMapClickListener(IOnMapClickListener listener) { }
        /// <summary>
        /// Applied at once, with no animation.
        /// </summary>
        public void AnimateCamera(CameraUpdate update) => Camera = update.Apply(Camera);
        public void MoveCamera(CameraUpdate update) => Camera = update.Apply(Camera);

        public interface IOnMarkerDragListener
        {
            void OnMarkerDrag(Marker marker);
            void OnMarkerDragEnd(Marker marker);
            void OnMarkerDragStart(Marker marker);
        }

        public interface IOnMapClickListener
        {
            void OnMapClick(LatLng point);
        }
    }

    public class Projection : Java.Lang.Object
    {
        readonly CameraPosition camera;
        internal Projection(CameraPosition camera) { this.camera = camera; }
        double Scale => 256 * Math.Pow(2, camera.Zoom);
        static double X(double lng) => (lng + 180) / 360;
        static double Y(double lat) { double s = Math.Sin(lat * Math.PI / 180); return 0.5 - Math.Log((1 + s) / (1 - s)) / (4 * Math.PI); }

        /// <summary>
        /// Uses the whole display size as the map size and ignores tilt and bearing, which the real
        /// projection takes into account.
        /// </summary>
        public Android.Graphics.Point ToScreenLocation(LatLng p)
        {
            var m = Android.Emulator.Device.Current.Resources.DisplayMetrics;
            return new Android.Graphics.Point((int)Math.Round((X(p.Longitude) - X(camera.Target.Longitude)) * Scale + m.WidthPixels / 2),
                                              (int)Math.Round((Y(p.Latitude) - Y(camera.Target.Latitude)) * Scale + m.HeightPixels / 2));
        }

        public LatLng FromScreenLocation(Android.Graphics.Point point)
        {
            var m = Android.Emulator.Device.Current.Resources.DisplayMetrics;
            double x = X(camera.Target.Longitude) + (point.X - m.WidthPixels / 2) / Scale;
            double y = Y(camera.Target.Latitude) + (point.Y - m.HeightPixels / 2) / Scale;
            double lat = 90 - 360 * Math.Atan(Math.Exp((y - 0.5) * 2 * Math.PI)) / Math.PI;
            return new LatLng(lat, x * 360 - 180);
        }
    }

    public class CameraUpdate : Java.Lang.Object
    {
        internal readonly Func<CameraPosition, CameraPosition> Apply;
        internal CameraUpdate(Func<CameraPosition, CameraPosition> apply) { Apply = apply; }
    }

    public static class CameraUpdateFactory
    {
        public static CameraUpdate NewLatLngZoom(LatLng latLng, float zoom) => new CameraUpdate(c => new CameraPosition(latLng, zoom, c.Tilt, c.Bearing));
        public static CameraUpdate NewCameraPosition(CameraPosition cameraPosition) => new CameraUpdate(c => cameraPosition);

        /// <summary>Centres on the bounds at the largest zoom whose span fits the width less the padding.</summary>
        public static CameraUpdate NewLatLngBounds(LatLngBounds bounds, int width, int height, int padding) => new CameraUpdate(c =>
        {
            double span = Math.Max(1e-9, bounds.Northeast.Longitude - bounds.Southwest.Longitude);
            // Only the longitude span and the width are used, so the height is ignored. The real
            // update fits the bounds in both directions.
            float zoom = (float)Math.Floor(Math.Log(360.0 * Math.Max(1, width - 2 * padding) / (256 * span), 2));
            return new CameraPosition(bounds.Center, zoom, c.Tilt, c.Bearing);
        });
    }
}

namespace Android.Gms.Maps.Model
{
    public class LatLng : Java.Lang.Object
    {
        /// <summary>
        /// No clamping here. The real LatLng clamps latitude to -90..90 and wraps longitude into
        /// -180..180.
        /// </summary>
        public LatLng(double latitude, double longitude) { Latitude = latitude; Longitude = longitude; }
        public double Latitude { get; }
        public double Longitude { get; }
        public override string ToString() => Latitude.ToString("0.######") + "," + Longitude.ToString("0.######");
    }

    public class LatLngBounds : Java.Lang.Object
    {
        internal LatLngBounds(LatLng southwest, LatLng northeast) { Southwest = southwest; Northeast = northeast; }
        public LatLng Southwest { get; }
        public LatLng Northeast { get; }
        public LatLng Center => new LatLng((Southwest.Latitude + Northeast.Latitude) / 2, (Southwest.Longitude + Northeast.Longitude) / 2);

        public class Builder : Java.Lang.Object
        {
            double south = 90, west = 180, north = -90, east = -180;
            public Builder Include(LatLng point)
            {
                south = Math.Min(south, point.Latitude); north = Math.Max(north, point.Latitude);
                west = Math.Min(west, point.Longitude); east = Math.Max(east, point.Longitude);
                return this;
            }
            /// <summary>
            /// With no point included, this yields bounds from south 90 to north -90, where the
            /// real builder throws IllegalStateException.
            /// </summary>
            public LatLngBounds Build() => new LatLngBounds(new LatLng(south, west), new LatLng(north, east));
        }
    }

    public class CameraPosition : Java.Lang.Object
    {
        public CameraPosition(LatLng target, float zoom, float tilt, float bearing) { Target = target; Zoom = zoom; Tilt = tilt; Bearing = bearing; }
        public LatLng Target { get; }
        public float Zoom { get; }
        public float Tilt { get; }
        public float Bearing { get; }
        public static Builder InvokeBuilder() => new Builder();

        public class Builder : Java.Lang.Object
        {
            LatLng target = new LatLng(0, 0);
            float zoom, tilt, bearing;
            public Builder Target(LatLng location) { target = location; return this; }
            public Builder Zoom(float value) { zoom = value; return this; }
            public Builder Tilt(float value) { tilt = value; return this; }
            public Builder Bearing(float value) { bearing = value; return this; }
            public CameraPosition Build() => new CameraPosition(target, zoom, tilt, bearing);
        }
    }

    public class BitmapDescriptor : Java.Lang.Object
    {
        internal BitmapDescriptor(Android.Graphics.Bitmap bitmap) { Bitmap = bitmap; }
        internal Android.Graphics.Bitmap Bitmap { get; }
    }

    public static class BitmapDescriptorFactory
    {
        public static BitmapDescriptor FromBitmap(Android.Graphics.Bitmap image) => new BitmapDescriptor(image);
    }

    public class MarkerOptions : Java.Lang.Object
    {
        internal LatLng Position;
        internal string Title, Snippet;
        internal bool IsDraggable;
        internal BitmapDescriptor Icon;
        public MarkerOptions SetPosition(LatLng latlng) { Position = latlng; return this; }
        public MarkerOptions SetTitle(string title) { Title = title; return this; }
        public MarkerOptions SetSnippet(string snippet) { Snippet = snippet; return this; }
        public MarkerOptions Draggable(bool draggable) { IsDraggable = draggable; return this; }
        public MarkerOptions InvokeIcon(BitmapDescriptor icon) { Icon = icon; return this; }
    }

    public class Marker : Java.Lang.Object
    {
        readonly Android.Gms.Maps.GoogleMap map;
        /// <summary>
        /// The icon in the options is not kept, so the marker carries no image, unlike the real
        /// one.
        /// </summary>
        internal Marker(Android.Gms.Maps.GoogleMap map, MarkerOptions o) { this.map = map; Position = o.Position; Title = o.Title; Snippet = o.Snippet; Draggable = o.IsDraggable; }
        public LatLng Position { get; set; }
        public string Title { get; set; }
        public string Snippet { get; set; }
        public bool Draggable { get; set; }
        public bool IsInfoWindowShown { get; private set; }
        /// <summary>
        /// Only sets a flag; nothing is shown.
        /// </summary>
        public void ShowInfoWindow() => IsInfoWindowShown = true;
        public void Remove() => map.Markers.Remove(this);
    }

    public class CircleOptions : Java.Lang.Object
    {
        internal LatLng Center;
        internal double Radius;
        internal float StrokeWidth;
        internal Android.Graphics.Color StrokeColor, FillColor;
        public CircleOptions InvokeCenter(LatLng center) { Center = center; return this; }
        public CircleOptions InvokeRadius(double radius) { Radius = radius; return this; }
        public CircleOptions InvokeStrokeWidth(float width) { StrokeWidth = width; return this; }
        public CircleOptions InvokeStrokeColor(Android.Graphics.Color color) { StrokeColor = color; return this; }
        public CircleOptions InvokeFillColor(Android.Graphics.Color color) { FillColor = color; return this; }
    }

    public class Circle : Java.Lang.Object
    {
        readonly Android.Gms.Maps.GoogleMap map;
        /// <summary>
        /// Stroke width and colours from the options are dropped here.
        /// </summary>
        internal Circle(Android.Gms.Maps.GoogleMap map, CircleOptions o) { this.map = map; Center = o.Center; Radius = o.Radius; }
        public LatLng Center { get; set; }
        public double Radius { get; set; }
        public void Remove() => map.Circles.Remove(this);
    }
}
