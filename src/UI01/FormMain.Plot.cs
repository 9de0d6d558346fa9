using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace UI01
{
    // TODO(issue 4): skeleton of the Display tab's plot module.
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

        private void plot_init(string[] ch_name, string[] unit, Color[] color, int chart_type_idx, int x_zoom_idx, int y_zoom_type, double y_min, double y_max) { }
        private void plot_add(float[] value) { }
        private void plot_clear() { }
        private void plot_chart_type_sw() { }
        private void plot_change_channel_color(int ch, Color color) { }
        private void plot_axis_y2(bool on) { }
        private void plot_axis_y_title(bool on) { }
        private void plot_axis_x_title(bool on) { }
        private void plot_legend(bool on) { }
        private void plot_ctrl_Visible(bool visible) { }
        private string plot_get_formatter(double range, ref int idx) { return "F1"; }
        private void plot_scale_view_x_id(int id) { }
        private void plot_scale_view_y_id(int id) { }
        private void plot_export_to_clipboard() { }
        private void plot_export_to_file2(string file) { }
        private bool plot_log_open2(string file) { return false; }
        private void plot_log_close2() { }
        private void FormMain_Resize(object sender, EventArgs e) { }
    }
}
