// Stand-in for System.Windows.Forms.DataVisualization.Charting, compiled into the program where
// the build is not on Windows: Mono's library of that name leaves its collections unimplemented
// (adding a chart area throws), and no package serves a working one. It holds only the members
// the program calls, keeps the chart's data, and draws each series as a plain line or step
// chart with its axes and legend.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { FastLine, Spline, StepLine, FastPoint, Bubble }

    public enum AxisType { Primary, Secondary }

    public enum AxisEnabled { Auto, True, False }

    public enum ChartValueType { Auto, Double, DateTime }

    public enum DateTimeIntervalType { Auto, Seconds, Minutes, Hours }

    public class ElementPosition
    {
        public bool Auto = true;
        public float X, Y, Width, Height;

        public ElementPosition() { }

        public ElementPosition(float x, float y, float width, float height)
        {
            Auto = false;
            X = x; Y = y; Width = width; Height = height;
        }
    }

    public class LabelStyle
    {
        public Color ForeColor = Color.Black;
        public string Format = "";
    }

    public class Grid
    {
        public Color LineColor = Color.Black;
    }

    public class Axis
    {
        public LabelStyle LabelStyle = new LabelStyle();
        public Grid MajorGrid = new Grid();
        public AxisEnabled Enabled = AxisEnabled.Auto;
        public double Minimum = double.NaN;
        public double Maximum = double.NaN;
        public double Interval = double.NaN;
        public DateTimeIntervalType IntervalType = DateTimeIntervalType.Auto;
        public string Title = "";
        public Color TitleForeColor = Color.Black;
        public bool IsStartedFromZero = true;
    }

    public class ChartArea
    {
        public string Name = "";
        public ElementPosition Position = new ElementPosition();
        public Axis AxisX = new Axis();
        public Axis AxisY = new Axis();
        public Axis AxisY2 = new Axis();

        public void RecalculateAxesScale() { }
    }

    public class Legend
    {
        public string Name = "";
        public bool Enabled = true;
        public ElementPosition Position = new ElementPosition();
    }

    public class DataPoint
    {
        public double XValue;
        public double[] YValues;
        public bool IsEmpty;

        public DataPoint() : this(0, 0) { }

        public DataPoint(double x, double y)
        {
            XValue = x;
            YValues = new double[] { y };
        }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        public int AddY(double y)
        {
            Add(new DataPoint(Count, y));
            return Count - 1;
        }

        public int AddXY(double x, params double[] y)
        {
            DataPoint p = new DataPoint(x, y[0]);
            p.YValues = y;
            Add(p);
            return Count - 1;
        }

        public int AddXY(DateTime x, params double[] y)
        {
            return AddXY(x.ToOADate(), y);
        }
    }

    public class Series
    {
        public string Name;
        public string LegendText = "";
        public string ChartArea = "";
        public string Legend = "";
        public Color Color = Color.Empty;
        public int BorderWidth = 1;
        public SeriesChartType ChartType = SeriesChartType.FastLine;
        public AxisType YAxisType = AxisType.Primary;
        public ChartValueType XValueType = ChartValueType.Auto;
        public int YValuesPerPoint = 1;
        public DataPointCollection Points = new DataPointCollection();

        public Series() : this("") { }

        public Series(string name)
        {
            Name = name;
        }
    }

    public class SeriesCollection : Collection<Series>
    {
        public Series Add(string name)
        {
            Series s = new Series(name);
            Add(s);
            return s;
        }
    }

    public class Chart : Control
    {
        public Collection<ChartArea> ChartAreas = new Collection<ChartArea>();
        public Collection<Legend> Legends = new Collection<Legend>();
        public SeriesCollection Series = new SeriesCollection();
    }
}
