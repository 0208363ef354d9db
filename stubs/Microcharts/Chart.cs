// Stand-in for Microcharts: the chart model (entries and the line chart's settings); draws nothing.
using System.Collections.Generic;
using System.Linq;
using SkiaSharp;

namespace Microcharts
{
    public class ChartEntry
    {
        public ChartEntry(float value)
        {
            Value = value;
        }

        public float Value { get; }
        public string Label { get; set; }
        public string ValueLabel { get; set; }
        public SKColor Color { get; set; }
    }

    public abstract class Chart
    {
        public IEnumerable<ChartEntry> Entries { get; set; } = Enumerable.Empty<ChartEntry>();
        public SKColor BackgroundColor { get; set; }
    }

    /// <summary>
    /// LineMode has no Spline member here, unlike Microcharts.
    /// </summary>
    public enum LineMode { None, Straight }

    public enum PointMode { None, Circle }

    public class LineChart : Chart
    {
        public LineMode LineMode { get; set; }
        public PointMode PointMode { get; set; }
        public float PointSize { get; set; }
        public float LineSize { get; set; }
    }
}
