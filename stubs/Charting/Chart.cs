// Stand-in for System.Windows.Forms.DataVisualization.Charting, compiled into the program where
// the build is not on Windows: Mono's library of that name leaves its collections unimplemented
// (adding a chart area throws), and no package serves a working one. It holds only the members
// the program calls, keeps the chart's data, and draws each series as a plain line or step
// chart with its axes and legend.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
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

        /// <summary>
        /// This does nothing in the stub, while the real ChartArea recomputes its axis scales here.
        /// The stub works out each axis range again on every paint.
        /// </summary>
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
        /// <summary>
        /// A series left at Color.Empty is drawn with that empty color, while the real chart gives
        /// it a palette color.
        /// </summary>
        public Color Color = Color.Empty;
        public int BorderWidth = 1;
        /// <summary>
        /// The default is FastLine here, while the real Series defaults to Column.
        /// </summary>
        public SeriesChartType ChartType = SeriesChartType.FastLine;
        public AxisType YAxisType = AxisType.Primary;
        public ChartValueType XValueType = ChartValueType.Auto;
        public int YValuesPerPoint = 1;
        public DataPointCollection Points = new DataPointCollection();

        /// <summary>
        /// Custom properties (BubbleMaxSize, say): kept by the real chart, not drawn here.
        /// </summary>
        public string this[string name]
        {
            // Reading always gives an empty string and writing drops the value, so nothing set
            // here can be read back.
            get { return ""; }
            set { }
        }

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
        /// <summary>
        /// These collections have no name indexer, unlike the real chart's collections, so items
        /// can be reached only by position.
        /// </summary>
        public Collection<ChartArea> ChartAreas = new Collection<ChartArea>();
        public Collection<Legend> Legends = new Collection<Legend>();
        public SeriesCollection Series = new SeriesCollection();

        public Chart()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            Legend legend = Legends.Count > 0 && Legends[0].Enabled ? Legends[0] : null;
            RectangleF legendBox = RectangleF.Empty;
            if (legend != null)
            {
                float w = 0;
                foreach (Series s in Series)
                {
                    w = Math.Max(w, g.MeasureString(LegendText(s), Font).Width + 30);
                }
                legendBox = legend.Position.Auto ? new RectangleF(Width - w - 5, 5, w, Series.Count * (Font.Height + 4))
                                                 : Percent(legend.Position);
            }
            foreach (ChartArea a in ChartAreas)
            {
                // Every area with an automatic position gets the whole chart less the legend
                // strip, so several such areas overlap. The real chart lays them out apart.
                DrawArea(g, a, !a.Position.Auto ? Percent(a.Position)
                    : new RectangleF(0, 0, Width - (legend != null && legend.Position.Auto ? legendBox.Width + 10 : 0), Height));
            }
            if (legend != null)
            {
                float y = legendBox.Y;
                foreach (Series s in Series)
                {
                    using (Pen pen = new Pen(s.Color, 3))
                    {
                        g.DrawLine(pen, legendBox.X, y + Font.Height / 2, legendBox.X + 20, y + Font.Height / 2);
                    }
                    g.DrawString(LegendText(s), Font, Brushes.Black, legendBox.X + 25, y);
                    y += Font.Height + 4;
                }
            }
        }

        static string LegendText(Series s)
        {
            return s.LegendText != "" ? s.LegendText : s.Name;
        }

        RectangleF Percent(ElementPosition p)
        {
            return new RectangleF(p.X * Width / 100, p.Y * Height / 100, p.Width * Width / 100, p.Height * Height / 100);
        }

        void DrawArea(Graphics g, ChartArea a, RectangleF box)
        {
            List<Series> series = Series.Where(s => s.ChartArea == a.Name || ChartAreas.Count == 1).ToList();
            // Only True draws the secondary axis here. The real chart also shows it under Auto
            // when a series uses it, while here such series are scaled against the primary axis.
            bool y2 = a.AxisY2.Enabled == AxisEnabled.True;
            bool date = series.Exists(s => s.XValueType == ChartValueType.DateTime);
            double x0, x1, y0, y1, z0, z1;
            Scale(a.AxisX, series, s => true, p => p.XValue, false, out x0, out x1);
            Scale(a.AxisY, series, s => !y2 || s.YAxisType == AxisType.Primary, p => p.YValues[0], true, out y0, out y1);
            Scale(a.AxisY2, series, s => s.YAxisType == AxisType.Secondary, p => p.YValues[0], true, out z0, out z1);

            float top = box.Top + 10, bottom = box.Bottom - Font.Height - 12 - (a.AxisX.Title != "" ? Font.Height : 0);
            float left = box.Left + 60 + (a.AxisY.Title != "" ? Font.Height : 0);
            float right = box.Right - (y2 ? 60 + (a.AxisY2.Title != "" ? Font.Height : 0) : 15);
            RectangleF plot = new RectangleF(left, top, Math.Max(right - left, 1), Math.Max(bottom - top, 1));
            Func<double, float> px = v => (float)(plot.Left + (v - x0) / (x1 - x0) * plot.Width);
            Func<double, double, double, float> py = (v, lo, hi) => (float)(plot.Bottom - (v - lo) / (hi - lo) * plot.Height);

            // Only the Seconds interval type is converted. Minutes and Hours reach Step, which
            // takes Interval as a count of days, unlike the real chart.
            double step = date && !double.IsNaN(a.AxisX.Interval) && a.AxisX.IntervalType == DateTimeIntervalType.Seconds
                ? a.AxisX.Interval / 86400 : Step(x0, x1, a.AxisX.Interval);
            for (double v = Math.Ceiling(x0 / step - 1e-9) * step; v <= x1 + step * 1e-9; v += step)
            {
                string text = date ? DateTime.FromOADate(v).ToString(a.AxisX.LabelStyle.Format == "" ? "HH:mm:ss" : a.AxisX.LabelStyle.Format)
                                   : Label(v, a.AxisX.LabelStyle.Format);
                GridLine(g, a.AxisX, text, px(v), plot.Bottom + 3, px(v), plot.Top, px(v), plot.Bottom, StringAlignment.Center, StringAlignment.Near);
            }
            YAxis(g, a.AxisY, y0, y1, plot, plot.Left - 3, StringAlignment.Far, py);
            if (y2) YAxis(g, a.AxisY2, z0, z1, plot, plot.Right + 3, StringAlignment.Near, py);
            g.DrawRectangle(Pens.Black, plot.X, plot.Y, plot.Width, plot.Height);
            using (StringFormat f = new StringFormat() { Alignment = StringAlignment.Center })
            {
                Title(g, a.AxisX, f, plot.Left + plot.Width / 2, box.Bottom - Font.Height - 2, 0);
                Title(g, a.AxisY, f, box.Left + 2, plot.Top + plot.Height / 2, -90);
                if (y2) Title(g, a.AxisY2, f, box.Right - 2, plot.Top + plot.Height / 2, 90);
            }

            g.SetClip(plot);
            foreach (Series s in series)
            {
                bool secondary = y2 && s.YAxisType == AxisType.Secondary;
                double lo = secondary ? z0 : y0, hi = secondary ? z1 : y1;
                PointF last = PointF.Empty;
                bool joined = false;
                using (Pen pen = new Pen(s.Color, s.BorderWidth))
                using (Brush brush = new SolidBrush(s.Color))
                {
                    foreach (DataPoint p in s.Points)
                    {
                        if (p.IsEmpty) { joined = false; continue; }
                        PointF q = new PointF(px(p.XValue), py(p.YValues[0], lo, hi));
                        // Bubbles are drawn as fixed 6-pixel dots that ignore their size value,
                        // and Spline falls to the straight-line branch below. The real chart sizes
                        // bubbles and curves splines.
                        if (s.ChartType == SeriesChartType.FastPoint || s.ChartType == SeriesChartType.Bubble)
                        {
                            g.FillEllipse(brush, q.X - 3, q.Y - 3, 6, 6);
                        }
                        else if (joined && s.ChartType == SeriesChartType.StepLine)
                        {
                            g.DrawLines(pen, new[] { last, new PointF(q.X, last.Y), q });
                        }
                        else if (joined)
                        {
                            g.DrawLine(pen, last, q);
                        }
                        last = q;
                        joined = true;
                    }
                }
            }
            g.ResetClip();
        }

        /// <summary>
        /// An axis's range: its Minimum/Maximum where set, else the data's, widened to whole steps.
        /// </summary>
        static void Scale(Axis axis, List<Series> series, Predicate<Series> on, Func<DataPoint, double> value, bool y, out double min, out double max)
        {
            double lo = double.MaxValue, hi = double.MinValue;
            foreach (Series s in series)
            {
                if (!on(s)) continue;
                foreach (DataPoint p in s.Points)
                {
                    if (p.IsEmpty) continue;
                    lo = Math.Min(lo, value(p));
                    hi = Math.Max(hi, value(p));
                }
            }
            if (lo > hi) { lo = 0; hi = 1; }
            if (y && axis.IsStartedFromZero) { lo = Math.Min(lo, 0); hi = Math.Max(hi, 0); }
            if (hi == lo) { lo -= 1; hi += 1; }
            double step = Step(lo, hi, double.NaN);
            min = double.IsNaN(axis.Minimum) ? (y ? Math.Floor(lo / step) * step : lo) : axis.Minimum;
            max = double.IsNaN(axis.Maximum) ? (y ? Math.Ceiling(hi / step) * step : hi) : axis.Maximum;
            if (max <= min) max = min + 1;
        }

        /// <summary>
        /// The grid step: the axis's Interval, or a round 1/2/5 step giving about five lines.
        /// </summary>
        static double Step(double min, double max, double interval)
        {
            if (!double.IsNaN(interval) && interval > 0) return interval;
            double raw = (max - min) / 5, unit = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            return raw / unit < 2 ? unit : raw / unit < 5 ? 2 * unit : 5 * unit;
        }

        static string Label(double v, string format)
        {
            return format.Contains("{") ? string.Format(format, v) : v.ToString(format);
        }

        void YAxis(Graphics g, Axis axis, double min, double max, RectangleF plot, float x, StringAlignment align, Func<double, double, double, float> py)
        {
            double step = Step(min, max, axis.Interval);
            for (double v = Math.Ceiling(min / step - 1e-9) * step; v <= max + step * 1e-9; v += step)
            {
                float y = py(v, min, max);
                GridLine(g, axis, Label(v, axis.LabelStyle.Format), x, y - Font.Height / 2, plot.Left, y, plot.Right, y, align, StringAlignment.Near);
            }
        }

        void GridLine(Graphics g, Axis axis, string text, float tx, float ty, float ax, float ay, float bx, float by, StringAlignment h, StringAlignment v)
        {
            using (Pen pen = new Pen(axis.MajorGrid.LineColor))
            using (Brush brush = new SolidBrush(axis.LabelStyle.ForeColor))
            using (StringFormat f = new StringFormat() { Alignment = h, LineAlignment = v })
            {
                g.DrawLine(pen, ax, ay, bx, by);
                g.DrawString(text, Font, brush, tx, ty, f);
            }
        }

        void Title(Graphics g, Axis axis, StringFormat f, float x, float y, float angle)
        {
            if (axis.Title == "") return;
            using (Brush brush = new SolidBrush(axis.TitleForeColor))
            {
                g.TranslateTransform(x, y);
                g.RotateTransform(angle);
                g.DrawString(axis.Title, Font, brush, 0, 0, f);
                g.ResetTransform();
            }
        }
    }
}
