using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace UI01
{
    /// <summary>
    /// The Display tab's plot module: the chart of the outputs, its view controls, the export to a
    /// file and the timed log.
    /// </summary>
    public partial class FormMain
    {
        private Chart plot_chart;
        private bool _plot_init = false;
        private int _plot_channel_num = 0;
        private bool _plot_direct_set_text = false;
        private double _plot_scale_view_y_min = 0;
        private double _plot_scale_view_y_max = 100;
        private double _plot_scale_view_y_min_last = 0;
        private double _plot_scale_view_y_max_last = 100;
        private volatile bool _plot_scale_view_y_range_error = false;
        private int _plot_scale_grid_idx = -1;
        private int _plot_scale_view_y_type = 1;
        private int plot_app_ch_name_idx = 0;
        private bool plot_app_log = false;
        private CheckState plot_logger_lock_tab_state = CheckState.Unchecked;
        private bool plot_lock_tab = false;

        private int _plot_chart_type_idx = 0;
        private int _plot_scale_view_x_idx = 3;
        private StreamWriter _plot_log_writer = null;
        private string _plot_log_separator = ",";
        private int _plot_logger_count = 0;
        private DateTime _plot_logger_last_time;

        /// <summary>
        /// Rebuilds the chart with one series a channel and sets the Display tab's controls to match,
        /// with _plot_init down so that their handlers do nothing. A running log is stopped, since its
        /// columns no longer match the channels.
        /// </summary>
        private void plot_init(string[] ch_name, string[] unit, Color[] color, int chart_type_idx, int x_zoom_idx, int y_zoom_type, double y_min, double y_max)
        {
            if (plot_app_log)
            {
                plot_app_log = false;
                plot_log_close2();
                LockTabStripMenuItem.CheckState = plot_logger_lock_tab_state;
                plot_buttonLog.Text = "LOG (OFF)";
            }
            _plot_init = false;
            _plot_direct_set_text = true;

            _plot_channel_num = ch_name.Length;
            for (int i = 0; i < _plot_ch_name.Length; i++)
            {
                _plot_ch_name[i] = i < ch_name.Length ? ch_name[i] : null;
                _plot_ch_unit[i] = i < ch_name.Length ? unit[i] : null;
            }
            _plot_data_time.Clear();
            _plot_empty = true;

            // Series names must be unique (both outputs may measure the same quantity), so the
            // quantity goes into the legend text.
            _plot_chart_type_idx = chart_type_idx;
            plot_chart.Series.Clear();
            for (int i = 0; i < ch_name.Length; i++)
            {
                Series s = new Series("CH" + (i + 1));
                s.ChartArea = plot_chart.ChartAreas[0].Name;
                s.Legend = plot_chart.Legends[0].Name;
                s.LegendText = plot_ch_title(i);
                // A Bubble point needs a second Y value, its size.
                s.YValuesPerPoint = 2;
                s["BubbleMaxSize"] = "2";
                s.ChartType = PLOT_CHART_TYPE[chart_type_idx];
                s.XValueType = ChartValueType.DateTime;
                s.Color = color[i];
                s.BorderWidth = 2;
                plot_chart.Series.Add(s);
            }
            ChartArea area = plot_chart.ChartAreas[0];
            area.AxisY.IsStartedFromZero = false;
            area.AxisY2.IsStartedFromZero = false;
            plot_axis_x_title(plot_app_x_title);
            plot_axis_y_title(plot_app_y_title);
            plot_axis_y2(plot_app_secondary_axis);
            plot_legend(plot_app_legend);
            plot_buttonAxis2.Text = "AxisY2 (" + (plot_app_secondary_axis ? "ON" : "OFF") + ")";
            plot_buttonYTitle.Text = "Y Title (" + (plot_app_y_title ? "ON" : "OFF") + ")";
            plot_buttonXTitle.Text = "X Title (" + (plot_app_x_title ? "ON" : "OFF") + ")";
            plot_buttonLegend.Text = "Legend (" + (plot_app_legend ? "ON" : "OFF") + ")";

            plot_trackBarXZoom.Maximum = PLOT_ZOOM_AXISX_SCALE.Length - 1;
            plot_trackBarXZoom.Value = x_zoom_idx;
            plot_labelXZoom.Text = PLOT_ZOOM_AXISX_LABEL[x_zoom_idx];
            plot_scale_view_x_id(x_zoom_idx);
            plot_trackBarYZoom.Maximum = PLOT_ZOOM_AXISY_LABEL.Length - 1;
            plot_trackBarYZoom.Value = y_zoom_type;
            plot_labelYZoom.Text = PLOT_ZOOM_AXISY_LABEL[y_zoom_type];
            plot_numericUpDownYLower.Enabled = plot_numericUpDownYUpper.Enabled = y_zoom_type == 2;

            // The designer leaves the up/downs at 0..100, which would refuse a wider range.
            plot_numericUpDownYLower.Minimum = plot_numericUpDownYUpper.Minimum = -1000000;
            plot_numericUpDownYLower.Maximum = plot_numericUpDownYUpper.Maximum = 1000000;
            plot_numericUpDownYLower.Value = (decimal)y_min;
            plot_numericUpDownYUpper.Value = (decimal)y_max;
            _plot_scale_view_y_min = _plot_scale_view_y_min_last = y_min;
            _plot_scale_view_y_max = _plot_scale_view_y_max_last = y_max;
            plot_get_formatter(y_max - y_min, ref _plot_scale_grid_idx);
            plot_numericUpDownYLower.Increment = plot_numericUpDownYUpper.Increment = _plot_grid_format_increment[_plot_scale_grid_idx];
            plot_numericUpDownYLower.DecimalPlaces = plot_numericUpDownYUpper.DecimalPlaces = _plot_grid_format_decimals[_plot_scale_grid_idx];

            plot_app_ch_name_idx = 0;
            plot_buttonChName.Text = "OUT1";
            _plot_direct_set_text = false;
            _plot_init = true;
            plot_scale_view_y_id(y_zoom_type);
        }

        /// <summary>
        /// Adds a point a channel at the current time (a NaN reading as an empty point), keeps the X
        /// window on the newest one and, while logging, passes the sample to the logger.
        /// </summary>
        private void plot_add(float[] value)
        {
            if (!_plot_init) return;

            DateTime now = DateTime.Now;
            _plot_data_time.Add(now);
            for (int i = 0; i < _plot_channel_num; i++)
            {
                bool empty = float.IsNaN(value[i]) || float.IsInfinity(value[i]);
                int idx = plot_chart.Series[i].Points.AddXY(now, empty ? 0 : value[i], 1.0);
                plot_chart.Series[i].Points[idx].IsEmpty = empty;
            }
            if (_plot_data_time.Count > PLOT_LOGGER_DATA_MAXIMUM)
            {
                _plot_data_time.RemoveAt(0);
                foreach (Series s in plot_chart.Series) s.Points.RemoveAt(0);
            }
            _plot_empty = false;
            plot_scale_view_x_id(_plot_scale_view_x_idx);
            plot_scale_view_y_id(_plot_scale_view_y_type);

            // plot_app_log is already up while the Log button's handler is still opening the file.
            if (plot_app_log && _plot_log_writer != null)
            {
                plot_log_sample(now, value);
            }
        }

        /// <summary>
        /// Sums the sample (a NaN counts as the channel's last good value) and writes the averages
        /// as one row once _plot_logger_interval seconds have passed since the last row. Half a
        /// tick of slack keeps the 1 s interval at one row a tick.
        /// </summary>
        private void plot_log_sample(DateTime now, float[] value)
        {
            for (int i = 0; i < _plot_channel_num; i++)
            {
                if (!float.IsNaN(value[i]) && !float.IsInfinity(value[i])) _plot_logger_last_data[i] = value[i];
                _plot_logger_buffer[i] += _plot_logger_last_data[i];
            }
            _plot_logger_count++;
            if ((now - _plot_logger_last_time).TotalSeconds + 0.5 < _plot_logger_interval) return;

            StringBuilder row = new StringBuilder(now.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture));
            for (int i = 0; i < _plot_channel_num; i++)
            {
                row.Append(_plot_log_separator).Append((_plot_logger_buffer[i] / _plot_logger_count).ToString("0.####", CultureInfo.InvariantCulture));
                _plot_logger_buffer[i] = 0;
            }
            _plot_log_writer.WriteLine(row);
            _plot_logger_count = 0;
            _plot_logger_last_time = now;
        }

        /// <summary>
        /// Empties the plot; a running log goes on.
        /// </summary>
        private void plot_clear()
        {
            foreach (Series s in plot_chart.Series) s.Points.Clear();
            _plot_data_time.Clear();
            _plot_empty = true;
            plot_scale_view_x_id(_plot_scale_view_x_idx);
            plot_scale_view_y_id(_plot_scale_view_y_type);
        }

        private void plot_chart_type_sw()
        {
            _plot_chart_type_idx = (_plot_chart_type_idx + 1) % PLOT_CHART_TYPE.Length;
            foreach (Series s in plot_chart.Series) s.ChartType = PLOT_CHART_TYPE[_plot_chart_type_idx];
            plot_chart.Invalidate();
        }

        private void plot_change_channel_color(int ch, Color color)
        {
            if (ch < 0 || ch >= plot_chart.Series.Count) return;
            plot_chart.Series[ch].Color = color;
            // The axis labels, grid and titles take the colour of their series.
            plot_axis_y2(plot_app_secondary_axis);
        }

        /// <summary>
        /// With on and more than one channel, the channels after the first go on the secondary Y
        /// axis; each Y axis is drawn in its series' colour (black when it is shared).
        /// </summary>
        private void plot_axis_y2(bool on)
        {
            ChartArea area = plot_chart.ChartAreas[0];
            bool y2 = on && plot_chart.Series.Count > 1;
            for (int i = 0; i < plot_chart.Series.Count; i++)
            {
                plot_chart.Series[i].YAxisType = y2 && i > 0 ? AxisType.Secondary : AxisType.Primary;
            }
            area.AxisY2.Enabled = y2 ? AxisEnabled.True : AxisEnabled.False;
            Color c = plot_chart.Series.Count == 1 || y2 ? plot_chart.Series[0].Color : Color.Black;
            area.AxisY.LabelStyle.ForeColor = area.AxisY.MajorGrid.LineColor = area.AxisY.TitleForeColor = c;
            if (y2)
            {
                c = plot_chart.Series[1].Color;
                area.AxisY2.LabelStyle.ForeColor = area.AxisY2.MajorGrid.LineColor = area.AxisY2.TitleForeColor = c;
            }
            plot_axis_y_title(_plot_axis_y_title);
            if (!_plot_empty) plot_scale_view_y_id(_plot_scale_view_y_type);
        }

        private void plot_axis_y_title(bool on)
        {
            _plot_axis_y_title = on;
            ChartArea area = plot_chart.ChartAreas[0];
            area.AxisY.Title = on && _plot_channel_num > 0 ? plot_ch_title(0) : "";
            area.AxisY2.Title = on && area.AxisY2.Enabled == AxisEnabled.True ? plot_ch_title(1) : "";
            plot_chart.Invalidate();
        }

        private void plot_axis_x_title(bool on)
        {
            _plot_axis_x_title = on;
            plot_chart.ChartAreas[0].AxisX.Title = on ? "Time" : "";
            plot_chart.Invalidate();
        }

        private void plot_legend(bool on)
        {
            _plot_legend = on;
            plot_chart.Legends[0].Enabled = on;
            plot_chart.Invalidate();
        }

        /// <summary>
        /// The chart sits on the form over the tabs, so it is shown only with the Display tab.
        /// </summary>
        private void plot_ctrl_Visible(bool visible)
        {
            if (plot_chart == null) return;
            plot_chart.Visible = visible;
            if (visible) plot_chart.BringToFront();
        }

        /// <summary>
        /// idx is the first grid step whose tenfold fits in range (the last for an empty range); the
        /// result is the matching number format.
        /// </summary>
        private string plot_get_formatter(double range, ref int idx)
        {
            idx = _plot_grid_format_increment.Length - 1;
            for (int i = 0; i < _plot_grid_format_increment.Length; i++)
            {
                if ((double)_plot_grid_format_increment[i] * 10 <= range)
                {
                    idx = i;
                    break;
                }
            }
            return "F" + _plot_grid_format_decimals[idx];
        }

        /// <summary>
        /// Shows the last PLOT_ZOOM_AXISX_SCALE[id] seconds, or that much from the first sample while
        /// there is less data.
        /// </summary>
        private void plot_scale_view_x_id(int id)
        {
            _plot_scale_view_x_idx = id = Math.Max(0, Math.Min(id, PLOT_ZOOM_AXISX_SCALE.Length - 1));
            if (plot_chart == null) return;

            int span = PLOT_ZOOM_AXISX_SCALE[id];
            DateTime first = _plot_data_time.Count > 0 ? _plot_data_time[0] : DateTime.Now;
            DateTime start = _plot_data_time.Count > 0 ? _plot_data_time[_plot_data_time.Count - 1].AddSeconds(-span) : first;
            if (start < first) start = first;
            Axis axis = plot_chart.ChartAreas[0].AxisX;
            axis.Minimum = start.ToOADate();
            axis.Maximum = start.AddSeconds(span).ToOADate();
            axis.IntervalType = DateTimeIntervalType.Seconds;
            axis.Interval = span / 5;
            axis.LabelStyle.Format = span <= 3600 ? "HH:mm:ss" : "MM/dd HH:mm";
            plot_chart.Invalidate();
        }

        /// <summary>
        /// 0 fits the Y axes to the points in the X window, 1 leaves them to the chart, 2 shows the
        /// manual range (the last valid one when the up/downs are inverted).
        /// </summary>
        private void plot_scale_view_y_id(int id)
        {
            _plot_scale_view_y_type = id;
            ChartArea area = plot_chart.ChartAreas[0];
            area.AxisY2.Minimum = area.AxisY2.Maximum = double.NaN;
            area.AxisY.LabelStyle.Format = area.AxisY2.LabelStyle.Format = "";
            if (id == 0)
            {
                plot_fit_axis(area.AxisY, AxisType.Primary);
                plot_fit_axis(area.AxisY2, AxisType.Secondary);
            }
            else if (id == 2)
            {
                if (_plot_scale_view_y_max > _plot_scale_view_y_min)
                {
                    _plot_scale_view_y_min_last = _plot_scale_view_y_min;
                    _plot_scale_view_y_max_last = _plot_scale_view_y_max;
                }
                area.AxisY.Minimum = _plot_scale_view_y_min_last;
                area.AxisY.Maximum = _plot_scale_view_y_max_last;
                int grid_idx = 0;
                area.AxisY.LabelStyle.Format = plot_get_formatter(area.AxisY.Maximum - area.AxisY.Minimum, ref grid_idx);
            }
            else
            {
                area.AxisY.Minimum = area.AxisY.Maximum = double.NaN;
            }
            area.RecalculateAxesScale();
            plot_chart.Invalidate();
        }

        /// <summary>
        /// Fits an axis to its series' points inside the X window, with a 5 % margin.
        /// </summary>
        private void plot_fit_axis(Axis axis, AxisType type)
        {
            Axis x = plot_chart.ChartAreas[0].AxisX;
            double min = double.MaxValue, max = double.MinValue;
            foreach (Series s in plot_chart.Series)
            {
                if (s.YAxisType != type) continue;
                foreach (DataPoint p in s.Points)
                {
                    if (p.IsEmpty || p.XValue < x.Minimum || p.XValue > x.Maximum) continue;
                    min = Math.Min(min, p.YValues[0]);
                    max = Math.Max(max, p.YValues[0]);
                }
            }
            if (min > max) return;
            double margin = max > min ? (max - min) * 0.05 : 1;
            axis.Minimum = min - margin;
            axis.Maximum = max + margin;
            int grid_idx = 0;
            axis.LabelStyle.Format = plot_get_formatter(axis.Maximum - axis.Minimum, ref grid_idx);
        }

        private void plot_export_to_clipboard()
        {
            Bitmap b = new Bitmap(plot_chart.Width, plot_chart.Height);
            plot_chart.DrawToBitmap(b, new Rectangle(0, 0, b.Width, b.Height));
            Clipboard.SetImage(b);
        }

        /// <summary>
        /// Writes every point: a header of names and units, then a time column and one column a
        /// channel (an empty point leaves its cell empty).
        /// </summary>
        private void plot_export_to_file2(string file)
        {
            string separator = plot_file_separator(file);
            try
            {
                using (StreamWriter writer = new StreamWriter(file, false, Encoding.UTF8))
                {
                    writer.WriteLine(plot_file_header(separator));
                    for (int r = 0; r < _plot_data_time.Count; r++)
                    {
                        StringBuilder row = new StringBuilder(_plot_data_time[r].ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture));
                        for (int i = 0; i < _plot_channel_num; i++)
                        {
                            DataPoint p = plot_chart.Series[i].Points[r];
                            row.Append(separator).Append(p.IsEmpty ? "" : p.YValues[0].ToString("0.####", CultureInfo.InvariantCulture));
                        }
                        writer.WriteLine(row);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Export File Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Starts a log file with its header; plot_add then appends a row each log interval.
        /// </summary>
        private bool plot_log_open2(string file)
        {
            plot_log_close2();
            try
            {
                _plot_log_separator = plot_file_separator(file);
                _plot_log_writer = new StreamWriter(file, false, Encoding.UTF8);
                _plot_log_writer.AutoFlush = true;
                _plot_log_writer.WriteLine(plot_file_header(_plot_log_separator));
            }
            catch (Exception ex)
            {
                _plot_log_writer = null;
                MessageBox.Show(ex.Message, "Open Log File Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            Array.Clear(_plot_logger_buffer, 0, _plot_logger_buffer.Length);
            _plot_logger_count = 0;
            _plot_logger_last_time = DateTime.Now;
            return true;
        }

        private void plot_log_close2()
        {
            if (_plot_log_writer == null) return;
            _plot_log_writer.Close();
            _plot_log_writer = null;
        }

        private string plot_ch_title(int i)
        {
            return _plot_ch_unit[i] == "" ? _plot_ch_name[i] : _plot_ch_name[i] + " (" + _plot_ch_unit[i] + ")";
        }

        private static string plot_file_separator(string file)
        {
            return Path.GetExtension(file).ToLowerInvariant() == ".csv" ? "," : "\t";
        }

        private string plot_file_header(string separator)
        {
            StringBuilder header = new StringBuilder("Time");
            for (int i = 0; i < _plot_channel_num; i++)
            {
                header.Append(separator).Append(plot_ch_title(i));
            }
            return header.ToString();
        }

        /// <summary>
        /// The chart follows the form's size (the ctor's 701x608 gives its 680x377).
        /// </summary>
        private void FormMain_Resize(object sender, EventArgs e)
        {
            if (plot_chart == null || WindowState == FormWindowState.Minimized) return;
            plot_chart.Size = new Size(Math.Max(Width, PLOT_RESIZE_FORM_WEIGHT_MIN) - PLOT_RESIZE_FORM_WEIGHT_MARGIN,
                                       Math.Max(Height, PLOT_RESIZE_FORM_HEIGHT_MIN) - PLOT_RESIZE_FORM_HEIGHT_MARGIN);
        }
    }
}
