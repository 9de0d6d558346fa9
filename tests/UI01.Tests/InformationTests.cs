/*
 * Checks the factory-mode Information tab, both the fields it shows from device registers and the
 * rows it appends to the product workbook through Save As and Write. Each test instance gets its
 * own temporary workbook path. The constructor and Dispose both clear the workbook path stored in
 * the INI and delete that file, so no test sees another test's workbook. OnInfoTab reaches the tab
 * the same way the Factory tests do, through the About box. Rows reads the file back in the sheet
 * format the code relies on.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ctrl_Profile;
using Modbus_Poll;
using Xunit;

namespace UI01.Tests
{
    /// <summary>
    /// The Information tab and the product workbook (Save As, Write), driven through FormMain's
    /// controls after Interface > Open against the device stand-in.
    /// </summary>
    [Collection("Device")]
    public class InformationTests : IDisposable
    {
        readonly Device device;
        /// <summary>
        /// A fresh GUID per instance; xUnit builds a new instance for each test, so each test has
        /// its own file.
        /// </summary>
        readonly string book = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");

        public InformationTests(Device device)
        {
            this.device = device;
            modbus.Close();
            ThsController.portOpen = false;
            // Called here as well, to clear anything left before this test starts.
            Dispose();
        }

        /// <summary>
        /// Forgets the workbook path kept in the profile INI, and the test's workbook.
        /// </summary>
        public void Dispose()
        {
            // With the stored path empty, Write falls back to its default workbook, which
            // WriteAppendsToTheWorkbookInTheProgramsFolderByDefault relies on.
            new Ini.IniFile(Path.GetTempPath() + "ths85_profile_1.0.4.ini").IniWriteValue("FILE", "InfoExcel", "");
            File.Delete(book);
        }

        /// <summary>
        /// Runs test on the Information tab in factory mode, then goes back to the Display tab.
        /// </summary>
        void OnInfoTab(Action<FormMain> test)
        {
            device.Connected(form =>
            {
                Ui.OnDialog<UI05.AboutBox>(b => { Ui.Click(b, "buttonFactoryMode"); Ui.Click(b, "buttonOK"); });
                Ui.Click(form, "aaboutToolStripMenuItem");
                TabControl tabs = Ui.Get<TabControl>(form, "tabControlMain");
                tabs.SelectedTab = Ui.Get<TabPage>(form, "tabPageInfo");
                Ui.Pump(300);
                test(form);
                tabs.SelectedIndex = 0;
                Ui.Pump(300);
            });
        }

        static string Text(FormMain form, string label)
        {
            return Ui.Get<Label>(form, "labelInfo_" + label).Text;
        }

        /// <summary>
        /// The workbook's sheets as the OleDb stand-in keeps them: "[Sheet]", a header row, one
        /// row an insert, cells separated by tabs.
        /// </summary>
        static string[][] Rows(string path)
        {
            string[] lines = File.ReadAllLines(path);
            Assert.Equal("[Information]", lines[0]);
            // Skipping the sheet line leaves rows[0] as the header; each later row is one Write.
            return lines.Skip(1).Select(l => l.Split('\t')).ToArray();
        }

        [Fact]
        public void EnteringTheTabShowsTheUnitsInformationAndEnablesWrite()
        {
            OnInfoTab(form =>
            {
                Func<int, int> w = device.Word;
                Assert.Equal(new[] { "V1.2.1", "5A3C", "SN24120015", "2024-12-15", "P14", "THS-2PD", "Activated", "Activated", "-40 ~ 80", "-80 ~ 60" },
                    new[] { "FwVer", "FwChkSum", "SerialNo", "RHCalDate", "SensorType", "ModelName", "DP", "485", "TM_Range", "DP_Range" }.Select(l => Text(form, l)));
                // Periods are 32-bit, with the high word at the higher address: words 0x0001 at
                // 130 and 0x86A0 at 128 give 65536 + 34464 = 100000.
                Assert.Equal(new[] { w(130) << 16 | w(128), w(134) << 16 | w(132), w(136), w(138), w(144), w(146) }.Select(v => v.ToString()),
                    new[] { "H_H_Period", "H_L_Period", "H_H_Tadc", "H_L_Tadc", "T_H_Tadc", "T_L_Tadc" }.Select(l => Text(form, l)));
                // Hundredths read as signed: a word of 0xFF38 is the short −200, shown as "-2.00".
                Assert.Equal(new[] { 140, 142, 148, 150 }.Select(a => ((short)w(a) / 100.0).ToString("F2")),
                    new[] { "H_H_Humidity", "H_L_Humidity", "T_H_Temperature", "T_L_Temperature" }.Select(l => Text(form, l)));
                // DAC values are thousandths, so a word of 1234 shows as "1.234".
                Assert.Equal(new[] { 304, 306, 308, 310 }.Select(a => (w(a) / 1000.0).ToString("F3")),
                    new[] { "DAC1_Volt", "DAC1_Curr", "DAC2_Volt", "DAC2_Curr" }.Select(l => Text(form, l)));
                // OUT1's range joins two 32-bit values, low word first in each pair, with "~".
                Assert.Equal((w(41118) << 16 | w(41116)) + "~" + (w(41122) << 16 | w(41120)), Text(form, "OUT1_Range"));
                Assert.True(Ui.Get<Label>(form, "labelInfo_OUT2_Range").Visible);
                Assert.True(Ui.Get<Button>(form, "buttonInfo_Write").Enabled);
                Assert.True(Ui.Get<Button>(form, "buttonInfo_Open").Enabled);
            });
        }

        [Fact]
        public void SaveAsKeepsThePathAndWritesTheSheetWithOneRow()
        {
            OnInfoTab(form =>
            {
                Ui.SaveAs(book);
                Ui.Click(form, "buttonInfo_Open");
                Assert.Equal(book, new Ini.IniFile(ThsController.FileNameIni).IniReadValue("FILE", "InfoExcel"));
                string[][] rows = Rows(book);
                Assert.Equal(2, rows.Length);
                // Header cells are the DataType entries with their brackets removed: "[Serial No]"
                // has its last ']' at index 10, so Substring(1, 9) gives "Serial No".
                Assert.Equal(Ui.Get<string[]>(form, "DataType").Select(c => c.Substring(1, c.LastIndexOf(']') - 1)), rows[0]);
                // The ranges shown as "-40 ~ 80" and "-80 ~ 60" are split into separate min and
                // max cells.
                Assert.Equal(new[] { "SN24120015", "THS-2PD", "V1.2.1", "5A3C", "Activated", "Activated", "P14", "-40", "80", "-80", "60", "2024-12-15" },
                    rows[1].Take(12));
                Assert.Equal(Text(form, "H_L_Humidity"), rows[1][12]);
                Assert.Equal(Text(form, "DAC2_Curr"), rows[1][43]);
            });
        }

        [Fact]
        public void WriteAppendsToTheWorkbookInTheProgramsFolderByDefault()
        {
            string cwd = Directory.GetCurrentDirectory();
            string dir = Path.GetDirectoryName(book);
            // The default workbook name is relative, so the working directory is moved to the temp
            // folder for the test and put back in finally.
            Directory.SetCurrentDirectory(dir);
            try
            {
                OnInfoTab(form =>
                {
                    string path = Path.Combine(dir, Ui.Get<string>(form, "ExcelName"));
                    File.Delete(path);
                    int saved = device.Word(736);
                    // 1234 at 736 checks that Volt2 keeps three decimals; the old word is written
                    // back right after the two Writes.
                    Assert.True(modbus.WriteUInt16(ThsController.unitTargetStationID, 736, 1, new ushort[] { 1234 }));
                    Ui.Click(form, "buttonInfo_Write");
                    Ui.Click(form, "buttonInfo_Write");
                    modbus.WriteUInt16(ThsController.unitTargetStationID, 736, 1, new ushort[] { (ushort)saved });
                    string[][] rows = Rows(path);
                    File.Delete(path);
                    // OUT1 Volt2 (736) keeps its thousandths, as Volt1 and the tab's labels do.
                    Assert.Equal("1.234", rows[2][29]);
                    // Two Writes give two identical rows after the header, 100 cells each, and
                    // Write stays enabled afterwards.
                    Assert.Equal(3, rows.Length);
                    Assert.Equal(rows[1], rows[2]);
                    Assert.Equal(100, rows[2].Length);
                    Assert.True(Ui.Get<Button>(form, "buttonInfo_Write").Enabled);
                });
            }
            finally
            {
                Directory.SetCurrentDirectory(cwd);
            }
        }

        [Fact]
        public void CalibrationDateOfFFFFKeepsWriteAndSaveAsOff()
        {
            try
            {
                // 0xFFFF in the date word shows as month 255 and day 255. The finally block
                // restores 0x0C0F, which is 12 << 8 | 15, for "2024-12-15".
                Assert.True(device.Open() && modbus.WriteSingleUInt16(1, 190, 0xFFFF));
                OnInfoTab(form =>
                {
                    Assert.Equal("2024-255-255", Text(form, "RHCalDate"));
                    Assert.False(Ui.Get<Button>(form, "buttonInfo_Write").Enabled);
                    Assert.False(Ui.Get<Button>(form, "buttonInfo_Open").Enabled);
                });
            }
            finally
            {
                device.Open();
                modbus.WriteSingleUInt16(1, 190, 0x0C0F);
                modbus.Close();
            }
        }

        [Fact]
        public void AFieldReadAsNAStopsTheWriteBeforeTheRow()
        {
            OnInfoTab(form =>
            {
                Ui.SaveAs(book);
                Ui.Click(form, "buttonInfo_Open");
                // As the designer shows it before any read.
                Ui.Get<Label>(form, "labelInfo_DAC1_Volt").Text = "N/A";
                string shown = null;
                Ui.OnMessageBox(t => shown = t);
                Ui.Click(form, "buttonInfo_Write");
                // The "N/A" check stops the Write before a row is added, so the book keeps only
                // the header and the row from Save As.
                Assert.Equal("Data Field Invalid, Data not Log", shown);
                Assert.Equal(2, Rows(book).Length);
            });
        }

        [Fact]
        public void AfterDisplayExportAndLogWriteStillGoesToTheWorkbook()
        {
            string csv = Path.ChangeExtension(book, ".csv"), log = Path.ChangeExtension(book, ".txt");
            OnInfoTab(form =>
            {
                Ui.SaveAs(book);
                Ui.Click(form, "buttonInfo_Open");
                TabControl tabs = Ui.Get<TabControl>(form, "tabControlMain");
                tabs.SelectedIndex = 0;
                Ui.SaveAs(csv);
                // Export and Log each use their own Save As, and the test checks that afterwards
                // Write still appends to the Info workbook.
                Ui.Click(form, "plot_buttonExport");
                Ui.SaveAs(log);
                Ui.Click(form, "plot_buttonLog");
                Ui.Click(form, "plot_buttonLog");
                tabs.SelectedTab = Ui.Get<TabPage>(form, "tabPageInfo");
                Ui.Pump(300);
                Ui.Click(form, "buttonInfo_Write");
                Assert.Equal(3, Rows(book).Length);
                Assert.StartsWith("Time,", File.ReadAllText(csv));
                Assert.StartsWith("Time", File.ReadAllText(log));
            });
            // Deleted after the form has closed.
            File.Delete(csv);
            File.Delete(log);
        }
    }
}
