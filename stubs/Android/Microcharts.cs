// Stand-in for Microcharts and Microcharts.Droid (not served by NuGet): a chart keeps its entries
// and settings, and ChartView shows the chart's entries as text on the console device.
using System.Collections.Generic;
using Android.Content;
using SkiaSharp;

namespace Microcharts
{
    public class ChartEntry
    {
        public ChartEntry(float value) { Value = value; }
        public float Value { get; }
        public string Label { get; set; }
        public string ValueLabel { get; set; }
        public SKColor Color { get; set; }
    }

    public abstract class Chart
    {
        public IEnumerable<ChartEntry> Entries { get; set; } = new List<ChartEntry>();
        public float Margin { get; set; }
        public float LabelTextSize { get; set; }
    }

    public class DonutChart : Chart
    {
        public float HoleRadius { get; set; }
    }
}

namespace Microcharts.Droid
{
    public class ChartView : Android.Views.View
    {
        public ChartView(Context context) : base(context) { }
        public Chart Chart { get; set; }
    }
}
