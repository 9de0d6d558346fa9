/*
 * Checks the Display tab's chart, CSV export, log, menu toggles and zoom controls on a FormMain
 * connected through the Device fixture, whose two outputs the asserts expect as 45.6 and 23.4.
 * Connected wraps Device.Connected and also hands each test the plot_chart control. The
 * constructor closes the port and clears ThsController.portOpen, so each test connects afresh.
 * Tests that change the unit or static ThsController fields put them back in finally blocks. Files
 * are written under unique names in the temp folder and deleted by the tests that create them.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Ctrl_Profile;
using Modbus_Poll;
using Xunit;

namespace UI01.Tests
{
    /// <summary>
    /// The Display tab's plot, export and log, driven through FormMain's controls after
    /// Interface > Open against the device stand-in.
    /// </summary>
    [Collection("Device")]
    public class PlotTests
    {
        readonly Device device;

        public PlotTests(Device device)
        {
            this.device = device;
            modbus.Close();
            ThsController.portOpen = false;
        }

        void Connected(Action<FormMain, Chart> test)
        {
            device.Connected(form => test(form, Ui.Get<Chart>(form, "plot_chart")));
        }

        static string TempFile(string ext)
        {
            // The "N" format gives 32 hex digits without hyphens, so each call yields a new name
            // in the temp folder with the given extension.
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ext);
        }

        [Fact]
        public void EnteringTheDisplayPlotsBothOutputsEverySecond()
        {
            Connected((form, chart) =>
            {
                Assert.EndsWith("*", form.Text);
                Assert.Equal(new[] { "Relative Humidity (%)", "Temperature (°C)" }, chart.Series.Select(s => s.LegendText).ToArray());
                // Three or four points after connecting allow for timing around the once-a-second
                // plot. Every point holds the constant reading of its output.
                Assert.InRange(chart.Series[0].Points.Count, 3, 4);
                Assert.All(chart.Series[0].Points, p => Assert.Equal(45.6f, (float)p.YValues[0]));
                Assert.All(chart.Series[1].Points, p => Assert.Equal(23.4f, (float)p.YValues[0]));
                Assert.Equal("45.6", Ui.Get<Label>(form, "labelValue1").Text);
                Assert.Equal("Relative Humidity (%)", chart.ChartAreas[0].AxisY.Title);
                Assert.Equal("Temperature (°C)", chart.ChartAreas[0].AxisY2.Title);
                // The X window is the last minute from the first point.
                Assert.Equal(60, (chart.ChartAreas[0].AxisX.Maximum - chart.ChartAreas[0].AxisX.Minimum) * 86400, 3);
            });
        }

        [Fact]
        public void ChangedQuantityRebuildsThePlotAfterAskingEvenWithOneQuantityTwice()
        {
            Connected((form, chart) =>
            {
                TabControl tabs = Ui.Get<TabControl>(form, "tabControlMain");
                try
                {
                    // Another master sets OUT2 to relative humidity too.
                    Assert.True(modbus.WriteSingleUInt16(1, 102, 1));
                    string asked = null;
                    // Yes is armed before switching tabs. Leaving Display and coming back makes
                    // the form compare the quantity and station and ask, and Yes rebuilds the
                    // plot.
                    Ui.OnMessageBox(t => asked = t, DialogResult.Yes);
                    tabs.SelectedIndex = 1;
                    tabs.SelectedIndex = 0;
                    Assert.StartsWith("Output Quantity or Station ID Is Difference", asked);
                    Assert.Equal(new[] { "Relative Humidity (%)", "Relative Humidity (%)" }, chart.Series.Select(s => s.LegendText).ToArray());
                    // The rebuilt second series holds only one or two new points, still plotting
                    // OUT2's 23.4 under the humidity legend.
                    Assert.InRange(chart.Series[1].Points.Count, 1, 2);
                    Assert.Equal(23.4f, (float)chart.Series[1].Points[0].YValues[0]);
                }
                finally
                {
                    // Back to 0, the value ModbusTests expects in word 102. This runs even when an
                    // assert above fails.
                    modbus.WriteSingleUInt16(1, 102, 0);
                }
            });
        }

        [Fact]
        public void AnotherOutputCountKeptAfterNoLeavesTheOldPlotAndTheDisplayRuns()
        {
            Connected((form, chart) =>
            {
                TabControl tabs = Ui.Get<TabControl>(form, "tabControlMain");
                try
                {
                    // The unit is reopened with OUT2 off (modbus.Open reads the output mask), then
                    // with it on again, and the user keeps the one-channel plot on both tabs.
                    ThsController.unitEnableOutput2 = false;
                    // The first ask is answered Yes, so the plot drops to one series. The two
                    // later asks are answered No, keeping that one-series plot after OUT2 is
                    // switched back on.
                    Ui.OnMessageBox(t => { }, DialogResult.Yes);
                    tabs.SelectedIndex = 1;
                    tabs.SelectedIndex = 0;
                    Assert.Equal(1, chart.Series.Count);
                    ThsController.unitEnableOutput2 = true;
                    Ui.OnMessageBox(t => { }, DialogResult.No);
                    tabs.SelectedIndex = 1;
                    Ui.OnMessageBox(t => { }, DialogResult.No);
                    tabs.SelectedIndex = 0;
                    // Counting the points now and clearing labelValue1 lets the checks after 2500
                    // ms show that the label keeps updating while the kept series gains nothing.
                    int points = chart.Series[0].Points.Count;
                    Label value = Ui.Get<Label>(form, "labelValue1");
                    value.Text = "";
                    Ui.Pump(2500);
                    // The display goes on; the kept plot takes no rows that no longer fit it.
                    Assert.Equal("45.6", value.Text);
                    Assert.Equal(1, chart.Series.Count);
                    Assert.Equal(points, chart.Series[0].Points.Count);
                }
                finally
                {
                    ThsController.unitEnableOutput2 = true;
                }
            });
        }

        [Fact]
        public void LockTabKeepsTheDisplayTabAndTheChartShowsOnlyThere()
        {
            Connected((form, chart) =>
            {
                TabControl tabs = Ui.Get<TabControl>(form, "tabControlMain");
                // With the lock on, selecting page 1 is undone and the index stays 0. The second
                // click turns the lock off again.
                Ui.Click(form, "LockTabStripMenuItem");
                tabs.SelectedIndex = 1;
                Assert.Equal(0, tabs.SelectedIndex);
                Ui.Click(form, "LockTabStripMenuItem");
                tabs.SelectedIndex = 1;
                // The chart hides while another tab is shown and reappears on Display.
                Assert.False(chart.Visible);
                tabs.SelectedIndex = 0;
                Assert.True(chart.Visible);
            });
        }

        [Fact]
        public void LogAtOneSecondAppendsAveragedRowsWhileTheTabIsLocked()
        {
            Connected((form, chart) =>
            {
                string path = TempFile(".csv");
                Ui.Click(form, "LogIntervalToolStripMenuItem_1");
                // Picking the 1 s interval unchecks the 10 s item, so only one interval is checked
                // at a time.
                Assert.Equal(CheckState.Unchecked, Ui.Get<ToolStripMenuItem>(form, "LogIntervalToolStripMenuItem_10").CheckState);
                Ui.SaveAs(path);
                Ui.Click(form, "plot_buttonLog");
                Assert.Equal("LOG (ON)", Ui.Get<Button>(form, "plot_buttonLog").Text);
                // Starting the log checks LockTabStripMenuItem and stopping it unchecks it, so the
                // tabs stay locked for the whole run of the log.
                Assert.Equal(CheckState.Checked, Ui.Get<ToolStripMenuItem>(form, "LockTabStripMenuItem").CheckState);
                Ui.Pump(3500);
                Ui.Click(form, "plot_buttonLog");
                Assert.Equal(CheckState.Unchecked, Ui.Get<ToolStripMenuItem>(form, "LockTabStripMenuItem").CheckState);
                string[] lines = File.ReadAllLines(path);
                Ui.Pump(1500);
                // The file is read right after stopping and again 1500 ms later. Equal contents
                // show that no rows are appended once LOG is off.
                Assert.Equal(lines, File.ReadAllLines(path));
                Assert.Equal("Time,Relative Humidity (%),Temperature (°C)", lines[0]);
                // 3.5 s at one row a second gives a header plus two to four rows, so 3 to 5 lines.
                // Averaging constant readings keeps 45.6 and 23.4 after each yyyy/MM/dd HH:mm:ss
                // stamp.
                Assert.InRange(lines.Length, 3, 5);
                Assert.All(lines.Skip(1), l => Assert.Matches(@"^\d{4}/\d\d/\d\d \d\d:\d\d:\d\d,45\.6,23\.4$", l));
                File.Delete(path);
            });
        }

        [Fact]
        public void LogToAnUnwritableFileIsReportedAndStaysOff()
        {
            Connected((form, chart) =>
            {
                string box = null;
                // /proc does not accept new ordinary files, so opening the log fails. The test
                // expects a message box, with both the button and the lock left off.
                Ui.SaveAs("/proc/plot.csv");
                Ui.OnMessageBox(t => box = t);
                Ui.Click(form, "plot_buttonLog");
                Assert.NotNull(box);
                Assert.Equal("LOG (OFF)", Ui.Get<Button>(form, "plot_buttonLog").Text);
                Assert.Equal(CheckState.Unchecked, Ui.Get<ToolStripMenuItem>(form, "LockTabStripMenuItem").CheckState);
            });
        }

        [Fact]
        public void ExportWritesEveryPointToACsv()
        {
            Connected((form, chart) =>
            {
                string path = TempFile(".csv");
                Ui.SaveAs(path);
                Ui.Click(form, "plot_buttonExport");
                string[] lines = File.ReadAllLines(path);
                Assert.Equal("Time,Relative Humidity (%),Temperature (°C)", lines[0]);
                // One header line plus one line per point of the first series.
                Assert.Equal(chart.Series[0].Points.Count + 1, lines.Length);
                Assert.EndsWith(",45.6,23.4", lines[1]);
                File.Delete(path);
            });
        }

        [Fact]
        public void ClearEmptiesThePlotAndChartCyclesTheSeriesType()
        {
            Connected((form, chart) =>
            {
                Ui.Click(form, "plot_buttonClear");
                Assert.Empty(chart.Series[0].Points);
                Assert.Empty(chart.Series[1].Points);
                // Reading Series[1]'s type after each click records the cycle order. Five clicks
                // go from Spline to FastLine.
                SeriesChartType[] seen = Enumerable.Range(0, 5).Select(i =>
                {
                    Ui.Click(form, "plot_buttonLineType");
                    return chart.Series[1].ChartType;
                }).ToArray();
                Assert.Equal(new[] { SeriesChartType.Spline, SeriesChartType.StepLine, SeriesChartType.FastPoint, SeriesChartType.Bubble, SeriesChartType.FastLine }, seen);
                Ui.Pump(1200);
                // Points arrive again within 1200 ms, so Clear empties the series without stopping
                // the plotting.
                Assert.NotEmpty(chart.Series[0].Points);
            });
        }

        [Fact]
        public void ColourRecoloursTheChosenChannelAndItsAxis()
        {
            Connected((form, chart) =>
            {
                // The first click switches the chosen channel to OUT2, so the colour goes to
                // Series[1] and to the labels of its AxisY2.
                Ui.Click(form, "plot_buttonChName");
                Assert.Equal("OUT2", Ui.Get<Button>(form, "plot_buttonChName").Text);
                Ui.OnCommonDialog<ColorDialog>(d =>
                {
                    d.Color = Color.Red;
                    // The handler sets Red and then clicks the dialog's okButton field, found in
                    // ColorDialog by that name.
                    Ui.Field<Button>(d, typeof(ColorDialog), "okButton").PerformClick();
                });
                Ui.Click(form, "plot_buttonChColor");
                // The colours are compared by ToArgb, because Color equality also compares the
                // colour's name, so Color.Red would not equal a Color with the same ARGB.
                Assert.Equal(Color.Red.ToArgb(), chart.Series[1].Color.ToArgb());
                Assert.Equal(Color.Red.ToArgb(), chart.ChartAreas[0].AxisY2.LabelStyle.ForeColor.ToArgb());
            });
        }

        [Fact]
        public void SecondaryAxisTitlesAndLegendToggle()
        {
            Connected((form, chart) =>
            {
                ChartArea area = chart.ChartAreas[0];
                // Turning AxisY2 off moves the second series onto the primary axis. Turning it
                // back on restores its title text rather than leaving it empty.
                Ui.Click(form, "plot_buttonAxis2");
                Assert.Equal("AxisY2 (OFF)", Ui.Get<Button>(form, "plot_buttonAxis2").Text);
                Assert.Equal(AxisType.Primary, chart.Series[1].YAxisType);
                Assert.Equal(AxisEnabled.False, area.AxisY2.Enabled);
                // Two channels on one axis: the Y title is forced off and locked.
                Assert.Equal("", area.AxisY.Title);
                Assert.False(Ui.Get<Button>(form, "plot_buttonYTitle").Enabled);
                Ui.Click(form, "plot_buttonAxis2");
                Assert.Equal("Temperature (°C)", area.AxisY2.Title);
                Ui.Click(form, "plot_buttonXTitle");
                Assert.Equal("", area.AxisX.Title);
                // The X-title and legend buttons start on in a connected form, so one click each
                // turns them off.
                Ui.Click(form, "plot_buttonLegend");
                Assert.False(chart.Legends[0].Enabled);
                Assert.Equal("Legend (OFF)", Ui.Get<Button>(form, "plot_buttonLegend").Text);
            });
        }

        [Fact]
        public void ZoomSetsTheWindowsAndAnInvertedManualRangeIsRefused()
        {
            Connected((form, chart) =>
            {
                Axis x = chart.ChartAreas[0].AxisX, y = chart.ChartAreas[0].AxisY;
                // X trackbar position 0 sets a 10-second window. It is converted from OA-date days
                // to seconds with 86400, as in the display test.
                Ui.Get<TrackBar>(form, "plot_trackBarXZoom").Value = 0;
                Assert.Equal("10 Seconds", Ui.Get<Label>(form, "plot_labelXZoom").Text);
                Assert.Equal(10, (x.Maximum - x.Minimum) * 86400, 3);
                Ui.Get<TrackBar>(form, "plot_trackBarYZoom").Value = 0;
                // Y position 0 fits the axis closely around the constant 45.6, inside 44..47.
                Assert.InRange(y.Minimum, 44, 45.6);
                Assert.InRange(y.Maximum, 45.6, 47);
                // Position 2 hands Y over to the manual spinners, which the label shows as Manual
                // Zoom.
                Ui.Get<TrackBar>(form, "plot_trackBarYZoom").Value = 2;
                NumericUpDown upper = Ui.Get<NumericUpDown>(form, "plot_numericUpDownYUpper");
                NumericUpDown lower = Ui.Get<NumericUpDown>(form, "plot_numericUpDownYLower");
                upper.Value = 50;
                lower.Value = 40;
                Assert.Equal("Manual Zoom", Ui.Get<Label>(form, "plot_labelYZoom").Text);
                Assert.Equal(new[] { 40.0, 50.0 }, new[] { y.Minimum, y.Maximum });
                string box = null;
                Ui.OnMessageBox(t => box = t);
                // An upper of 30 below the lower of 40 is refused. The box appears, upper returns
                // to 50, and the axis keeps 40..50.
                upper.Value = 30;
                Ui.Pump(500);
                Assert.Equal("Axis Y Maximum Can Not Less Then Minimum", box);
                Assert.Equal(50m, upper.Value);
                Assert.Equal(new[] { 40.0, 50.0 }, new[] { y.Minimum, y.Maximum });
                // Enter on a lone sign is refused, as on empty text.
                // Typed into the spinner's own text box (its second control).
                lower.Controls[1].Text = "-";
                // OnKeyDown and OnKeyPress are protected, so reflection feeds Enter to the
                // spinner. With no assert following, the test passes as long as no exception
                // escapes.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lower, new object[] { new KeyEventArgs(Keys.Enter) });
                typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lower, new object[] { new KeyPressEventArgs('\r') });
            });
        }

        [Fact]
        public void SnapCopiesTheChartImage()
        {
            Connected((form, chart) =>
            {
                // Mono's clipboard says whether it holds an image but does not give it back.
                Clipboard.Clear();
                // Clearing the clipboard first means ContainsImage can only be true because of the
                // snapshot.
                Ui.Click(form, "plot_buttonSnapshot");
                Assert.True(Clipboard.ContainsImage());
            });
        }
    }
}
