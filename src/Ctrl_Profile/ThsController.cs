using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Modbus_Poll;

namespace Ctrl_Profile
{
    /// <summary>
    /// Shared state of the connected transmitter and the device calls built on Modbus_Poll.modbus.
    /// Register addresses are byte offsets as in UI01.Regs: a 16-bit value takes 2 address units,
    /// a float 4 (low word first).
    /// </summary>
    public static class ThsController
    {
        /// <summary>
        /// Security command that unlocks the protected registers, with its key.
        /// </summary>
        const ushort FactoryUnlockCommand = 0x0301;
        const ushort FactoryUnlockKey = 0x0E5F;

        /// <summary>
        /// Switches the alternate register table on (1) or off (0). The code does not show the
        /// device's code for it; this one is chosen from the security family (0x03xx).
        /// </summary>
        const ushort FactoryRegAltModeCommand = 0x0302;

        /// <summary>
        /// DAC mode on (1) / off (0), and driving an output with a raw DAC code (+0 OUT1 V,
        /// +1 OUT1 mA, +2 OUT2 V, +3 OUT2 mA). The code does not show the device's codes; these
        /// are chosen from the test injection family (0xAAxx).
        /// </summary>
        const ushort FactoryDacModeCommand = 0xAA20;
        const ushort FactoryDacOutputCommand = 0xAA21;

        //
        // Link
        //
        public static string portName = "/dev/ttyUSB0";
        public static int portRate = 9600;
        /// <summary>
        /// One of FormMain's dataTypes; portParity and portStopBits follow it.
        /// </summary>
        public static string portDataType = "None-8Bit-1Stop";
        public static System.IO.Ports.Parity portParity = System.IO.Ports.Parity.None;
        public static System.IO.Ports.StopBits portStopBits = System.IO.Ports.StopBits.One;
        public static int portReadTimeout = 300;
        public static int portWriteTimeout = 300;
        public static int portMaxTrial = 3;
        /// <summary>
        /// RS-485: replies are checked for the station ID.
        /// </summary>
        public static bool port485 = false;
        /// <summary>
        /// modbus.IsOpen() as last seen by the program.
        /// </summary>
        public static bool portOpen = false;

        //
        // Program
        //
        /// <summary>
        /// Status bar text.
        /// </summary>
        public static string ctrlStatus = "";
        /// <summary>
        /// Profile file (INI) of the program's settings.
        /// </summary>
        public static string FileNameIni = "";
        /// <summary>
        /// Set by the port dialog when it was cancelled.
        /// </summary>
        public static bool portDialogCancelled = false;
        /// <summary>
        /// The Open/Close menu item, handed to the port dialog.
        /// </summary>
        public static ToolStripMenuItem objectOpenMenuItem;
        public static Form objectFormMain;
        /// <summary>
        /// The build can enter factory mode; the About box switches it on.
        /// </summary>
        public static bool factoryModeBuild = false;
        public static bool factoryModeEnabled = false;

        //
        // Unit
        //
        public static byte unitTargetStationID = 1;
        /// <summary>
        /// Station of the plotted data; -1 = nothing plotted yet.
        /// </summary>
        public static int unitTargetStationID_Last = -1;
        public static bool unitEnableOutput1 = true;
        public static bool unitEnableOutput2 = true;

        /// <summary>
        /// In broadcast mode frames go to address 0 and no reply is awaited.
        /// </summary>
        public static bool modbusBroadcast = false;

        //
        // Factory state, read by modbus.Open
        //
        public static bool factoryAltMode = false;
        /// <summary>
        /// Register 1620. A cleared bit means the feature is active: bits 0..11 per quantity code
        /// (bit 2 = DP), bit 13 = RS-485, bit 14 / 15 = OUT1 / OUT2 disabled.
        /// </summary>
        public static uint factoryOutputMask = 0xBFFC;
        public static uint factoryChannelMask = 0;
        /// <summary>
        /// TMmax, TMmin, DPmax, DPmin (registers 1622..1628).
        /// </summary>
        public static short[] factoryMeasRange = new short[4];
        public static string factoryFwVersion = "";
        public static bool factoryRawRegisterReportTs = false;
        public static bool factorySupportAoutSpan = false;

        //
        // Analog output (DAC) calibration
        //
        public static bool factoryCalibDacEnabled = false;
        public static ushort factoryCalibDacPointCount = 1;
        public const int factoryCalibDacPointMax = 5;
        /// <summary>
        /// DAC codes of the output calibration points, [type, point] with type 0 = volt and
        /// 1 = current. Points 1.. share their registers between both outputs, so one table
        /// serves OUT1 and OUT2. Kept in the profile file, section [DAC], keys V0..V4 and C0..C4.
        /// </summary>
        public static ushort[,] factoryCalibDacPoints = new ushort[2, factoryCalibDacPointMax];
        /// <summary>
        /// Codes used where the profile file holds no valid one.
        /// </summary>
        private static readonly ushort[] factoryCalibDacDefault = { 0xF000, 0x0800, 0x4000, 0x8000, 0xC000 };

        /// <summary>
        /// Reads the DAC calibration points from the profile file. A missing entry, or one that is
        /// not a number 0..65534 (65535 marks an empty point), takes the default code.
        /// </summary>
        public static void LoadDACPoints()
        {
            Ini.IniFile ini = new Ini.IniFile(FileNameIni);
            string[] keys = { "V", "C" };
            for (int type = 0; type < 2; type++)
            {
                for (int point = 0; point < factoryCalibDacPointMax; point++)
                {
                    ushort dac;
                    if (!ushort.TryParse(ini.IniReadValue("DAC", keys[type] + point), out dac) || dac == 0xFFFF)
                    {
                        dac = factoryCalibDacDefault[point];
                    }
                    factoryCalibDacPoints[type, point] = dac;
                }
            }
        }

        /// <summary>
        /// The DAC code of a calibration point; the same for both channels.
        /// </summary>
        public static ushort ths_dac_calib_get_dac(ushort ch, ushort type, int point)
        {
            return factoryCalibDacPoints[type, point];
        }

        //
        // Calibration dialogs (UI01.Calib.FormInput / Finish)
        //
        public static string[] calInputGuideQuantity = new string[4];
        public static string[] calInputQuantity = new string[4];
        public static string[] calInputQuantityUnit = new string[4];
        public static float[] calInputValue = new float[4];
        public static int calInputIndex = 0;
        public static bool calCancel = true;
        public static string calFinishMsg = "";
        public static bool nonNumberEntered_real = false;

        //
        // Quantities. The Modbus code of a quantity is its index here, the same order as the
        // measured values at 1024 (4 address units each).
        //
        private static readonly string[] quantity_name = {
            "Temperature", "Relative Humidity", "Dew Point Temperature", "Frost Point Temperature",
            "Wet Bulb Temperature", "Saturation Vapor Pressure", "Vapor Pressure", "Mixing Ratio",
            "Absolute Humidity", "Specific Enthalpy", "PPMw/w", "PPMv/v", "PPMw/v" };
        private static readonly string[] quantity_unit = {
            "°C", "%", "°C", "°C", "°C", "hPa", "hPa", "g/kg", "g/m³", "kJ/kg", "ppm", "ppm", "ppm" };
        /// <summary>
        /// Default measuring range of each quantity. Temperature and dew/frost point take the
        /// unit's range (factoryMeasRange) where it was read; the codes above 8 store 65535 as -1.
        /// </summary>
        private static readonly short[] quantity_range_upper = { 80, 100, 60, 60, 80, 1100, 1100, 1000, 600, -1, -1, -1, -1 };
        private static readonly short[] quantity_range_lower = { -40, 0, -80, -80, -40, 0, 0, 0, 0, 0, 0, 0, 0 };

        /// <summary>
        /// Selection index (combo position) to Modbus code.
        /// </summary>
        private static List<int> quantity_sel = new List<int>();

        public static string[] physical_quantitys = new string[0];
        public static string[] physical_quantitys_unit = new string[0];
        /// <summary>
        /// LCD display choices: the quantities, then "None" (code -1).
        /// </summary>
        public static string[] physical_quantitys_LCD = new string[0];
        /// <summary>
        /// By Modbus code: shown with two decimals (absolute humidity).
        /// </summary>
        public static bool[] physical_decimal_digit_two_book = {
            false, false, false, false, false, false, false, false, true, false, false, false, false };
        /// <summary>
        /// Measuring range by selection index.
        /// </summary>
        public static short[] quantity_upper = new short[0];
        public static short[] quantity_lower = new short[0];

        static ThsController()
        {
            InitQuantitySelection(true, true, true);
        }

        /// <summary>
        /// Rebuilds the quantity list after a unit is opened. A quantity whose bit is set in
        /// factoryChannelMask is left out, and so are dew and frost point unless the unit
        /// includes and enables DP. eval lists every quantity.
        /// </summary>
        public static void InitQuantitySelection(bool useDp, bool enableDp, bool eval)
        {
            quantity_sel.Clear();
            for (int code = 0; code < quantity_name.Length; code++)
            {
                bool dp = (code == 2 || code == 3);
                if (eval || code <= 1 ||
                    (((factoryChannelMask >> code) & 1) == 0 && (!dp || (useDp && enableDp))))
                {
                    quantity_sel.Add(code);
                }
            }
            int n = quantity_sel.Count;
            physical_quantitys = new string[n];
            physical_quantitys_unit = new string[n];
            physical_quantitys_LCD = new string[n + 1];
            quantity_upper = new short[n];
            quantity_lower = new short[n];
            for (int i = 0; i < n; i++)
            {
                int code = quantity_sel[i];
                physical_quantitys[i] = physical_quantitys_LCD[i] = quantity_name[code];
                physical_quantitys_unit[i] = quantity_unit[code];
                quantity_upper[i] = quantity_range_upper[code];
                quantity_lower[i] = quantity_range_lower[code];
                // Temperatures follow the unit's TM range, dew and frost point its DP range.
                int range = (code == 0 || code == 4) ? 0 : (code == 2 || code == 3) ? 2 : -1;
                if (range >= 0 && factoryMeasRange[range] > factoryMeasRange[range + 1])
                {
                    quantity_upper[i] = factoryMeasRange[range];
                    quantity_lower[i] = factoryMeasRange[range + 1];
                }
            }
            physical_quantitys_LCD[n] = "None";
        }

        /// <summary>
        /// Position of a Modbus quantity code in the selection list, or -1 if it is not listed.
        /// </summary>
        public static int quantity_mb_idx_to_sel(int mb_idx)
        {
            return quantity_sel.IndexOf(mb_idx);
        }

        /// <summary>
        /// Modbus code of the quantity at a selection index; 0 when the index is out of range.
        /// </summary>
        public static short quantity_sel_to_mb_idx(int sel)
        {
            return (short)((sel >= 0 && sel < quantity_sel.Count) ? quantity_sel[sel] : 0);
        }

        /// <summary>
        /// LCD choice of a Modbus code: its position, the trailing "None" for code -1 (0xFFFF),
        /// or -1 when the code is not listed.
        /// </summary>
        public static int quantity_mb_idx_to_sel_LCD(int mb_idx)
        {
            return ((short)mb_idx == -1) ? quantity_sel.Count : quantity_sel.IndexOf(mb_idx);
        }

        /// <summary>
        /// Modbus code of an LCD choice; "None" and an invalid choice give -1.
        /// </summary>
        public static short quantity_sel_to_mb_idx_LCD(int sel)
        {
            return (short)((sel >= 0 && sel < quantity_sel.Count) ? quantity_sel[sel] : -1);
        }

        /// <summary>
        /// Measuring range of a Modbus code; the codes above 8 read the upper bound unsigned.
        /// lower and upper stay unchanged when the code is not listed.
        /// </summary>
        public static void query_digital_range(ref int lower, ref int upper, int mb_idx)
        {
            int sel = quantity_mb_idx_to_sel(mb_idx);
            if (sel == -1)
            {
                return;
            }
            lower = quantity_lower[sel];
            upper = (mb_idx > 8 && quantity_upper[sel] < 0) ? (int)(ushort)quantity_upper[sel] : quantity_upper[sel];
        }

        /// <summary>
        /// The default quantity for the n-th output: the n-th entry of the list, or the first
        /// when the list is shorter.
        /// </summary>
        public static ushort quantity_search_index_by_number(int n)
        {
            return (ushort)quantity_sel[(n < quantity_sel.Count) ? n : 0];
        }

        /// <summary>
        /// Outputs enabled by the unit's output mask (bit 14 OUT1, bit 15 OUT2; set = disabled).
        /// </summary>
        public static void ths_factory_sensor_init()
        {
            unitEnableOutput1 = (factoryOutputMask & 0x4000) == 0;
            unitEnableOutput2 = (factoryOutputMask & 0x8000) == 0;
        }

        /// <summary>
        /// One function 16 write of {command, value} to the mailbox at 768.
        /// </summary>
        public static bool ths_factory_command(ushort command, ushort value)
        {
            return modbus.WriteUInt16(unitTargetStationID, UI01.Regs.Main_Function, 2, new ushort[] { command, value });
        }

        public static bool ths_factory_unlock()
        {
            return ths_factory_command(FactoryUnlockCommand, FactoryUnlockKey);
        }

        /// <summary>
        /// Switches the alternate register table. A unit without alternate mode needs no switch,
        /// which counts as success.
        /// </summary>
        public static bool ths_reg_alt_mode(bool enable)
        {
            if (!factoryAltMode)
            {
                return true;
            }
            return ths_factory_command(FactoryRegAltModeCommand, (ushort)(enable ? 1 : 0));
        }

        /// <summary>
        /// An output's 12 configuration registers at reg_addr (64 OUT1, 96 OUT2). cfg is left
        /// unchanged when the read fails.
        /// </summary>
        public static bool ths_read_output_config(ushort reg_addr, ref output cfg)
        {
            short[] v = new short[12];
            if (!modbus.ReadInt16(unitTargetStationID, reg_addr, 12, ref v))
            {
                return false;
            }
            cfg.voltageOrCunnent = v[0];
            cfg.upperOutRange = v[1];
            cfg.lowerOutRange = v[2];
            cfg.phyQuantity = v[3];
            cfg.upperMeasureRange = v[4];
            cfg.lowerMeasureRange = v[5];
            cfg.responseRate = v[6];
            cfg.alarmMode = v[7];
            cfg.upperPoint = v[8];
            cfg.lowerPoint = v[9];
            cfg.upperLevel = v[10];
            cfg.lowerLevel = v[11];
            return true;
        }

        public static bool ths_write_output_config(ushort reg_addr, output cfg)
        {
            short[] v = {
                cfg.voltageOrCunnent, cfg.upperOutRange, cfg.lowerOutRange, cfg.phyQuantity,
                cfg.upperMeasureRange, cfg.lowerMeasureRange, cfg.responseRate, cfg.alarmMode,
                cfg.upperPoint, cfg.lowerPoint, cfg.upperLevel, cfg.lowerLevel };
            return modbus.WriteInt16(unitTargetStationID, reg_addr, 12, v);
        }

        /// <summary>
        /// Output mask at 1620. mask is left unchanged when the read fails.
        /// </summary>
        public static bool ths_serial_status(ref uint mask)
        {
            ushort value = 0;
            if (!modbus.ReadSingleUInt16(unitTargetStationID, UI01.Regs.OutputMask, ref value))
            {
                return false;
            }
            mask = value;
            return true;
        }

        /// <summary>
        /// Measuring ranges at 1622..1628. range is left unchanged when the read fails.
        /// </summary>
        public static bool ths_meas_range(ref short[] range)
        {
            short[] value = new short[4];
            if (!modbus.ReadInt16(unitTargetStationID, UI01.Regs.TMmax, 4, ref value))
            {
                return false;
            }
            Array.Copy(value, range, 4);
            return true;
        }

        /// <summary>
        /// Firmware version at 16, 10 ASCII characters, the first one in the low byte.
        /// </summary>
        public static bool ths_fw_version(ref string version)
        {
            return read_ascii(UI01.Regs.firmwareVersion, 5, ref version);
        }

        private static bool read_ascii(ushort reg_addr, ushort reg_count, ref string text)
        {
            ushort[] value = new ushort[reg_count];
            if (!modbus.ReadUInt16(unitTargetStationID, reg_addr, reg_count, ref value))
            {
                return false;
            }
            StringBuilder sb = new StringBuilder();
            foreach (ushort w in value)
            {
                sb.Append((char)(w & 0xFF)).Append((char)(w >> 8));
            }
            string s = sb.ToString();
            int end = s.IndexOf('\0');
            text = ((end >= 0) ? s.Substring(0, end) : s).Trim();
            return true;
        }

        /// <summary>
        /// Orders firmware versions numerically: "V1.1b" = 10102, "V1.2.1" = 10201
        /// (major * 10000 + minor * 100 + patch, a letter after the minor counting as the patch,
        /// a = 1). An unreadable version gives 0.
        /// </summary>
        public static int fw_version_to_number(string version)
        {
            if (string.IsNullOrEmpty(version))
            {
                return 0;
            }
            string[] part = version.Trim().TrimStart('V', 'v').Split('.');
            int[] number = new int[3];
            for (int i = 0; i < part.Length && i < 3; i++)
            {
                string p = part[i].Trim();
                if (i == 1 && p.Length > 1 && char.IsLetter(p[p.Length - 1]))
                {
                    number[2] = char.ToLower(p[p.Length - 1]) - 'a' + 1;
                    p = p.Substring(0, p.Length - 1);
                }
                if (!int.TryParse(p, out number[i]) || number[i] < 0)
                {
                    return 0;
                }
            }
            return number[0] * 10000 + number[1] * 100 + number[2];
        }

        /// <summary>
        /// KeyDown check for a signed real number in a TextBox or NumericUpDown. It sets
        /// nonNumberEntered_real, and the KeyPress handler that follows drops the key when set:
        /// digits always pass; a sign only at the start and once; one decimal point; Backspace
        /// unless the text is empty; Enter only when the text is a number.
        /// </summary>
        public static void validate_textbox_keydown_signed_real_number(object sender, KeyEventArgs e)
        {
            nonNumberEntered_real = false;
            if ((e.KeyValue >= 48 && e.KeyValue <= 57) || (e.KeyValue >= 96 && e.KeyValue <= 105))
            {
                return;
            }
            int idx = 0;
            string str = "";
            if (sender is TextBox)
            {
                idx = ((TextBox)sender).SelectionStart;
                str = ((TextBox)sender).Text;
            }
            else if (sender is NumericUpDown)
            {
                NumericUpDown ud = (NumericUpDown)sender;
                TextBoxBase cText = ud.Controls[1] as TextBoxBase;
                idx = (cText != null) ? cText.SelectionStart : 0;
                str = ud.Text;
            }
            float number;
            if (e.KeyValue == (int)'\r')
            {
                nonNumberEntered_real = !float.TryParse(str, out number);
            }
            else if (e.KeyCode == Keys.Subtract || e.KeyCode == Keys.OemMinus ||
                     e.KeyCode == Keys.Add || e.KeyCode == Keys.Oemplus)
            {
                nonNumberEntered_real = str.IndexOf('-') >= 0 || str.IndexOf('+') >= 0 || idx != 0;
            }
            else if (e.KeyValue == (int)'\b')
            {
                nonNumberEntered_real = (str == "");
            }
            else if (e.KeyCode == Keys.OemPeriod || e.KeyCode == Keys.Decimal)
            {
                nonNumberEntered_real = str.IndexOf('.') != -1;
            }
            else
            {
                nonNumberEntered_real = true;
            }
        }
        /// <summary>
        /// Link words at 48 (station, baud and frame IDs), air pressure at 152, and the dew point
        /// auto calibration intervals at 192 and 196 (minutes).
        /// </summary>
        public static bool ths_read_setting(ref ushort stationId, ref ushort baudId, ref ushort frameId, ref float pressure, ref short intTime, ref short intTimeClose)
        {
            ushort[] link = new ushort[3];
            if (!modbus.ReadUInt16(unitTargetStationID, UI01.Regs.address485, 3, ref link)
                || !modbus.ReadSingleFloat(unitTargetStationID, UI01.Regs.airPressure, ref pressure)
                || !modbus.ReadSingleInt16(unitTargetStationID, UI01.Regs.intervalAC, ref intTime)
                || !modbus.ReadSingleInt16(unitTargetStationID, UI01.Regs.intervalAC_LowTd, ref intTimeClose))
            {
                return false;
            }
            stationId = link[0];
            baudId = link[1];
            frameId = link[2];
            return true;
        }

        /// <summary>
        /// Writes the settings ths_read_setting reads. The unit switches its link as soon as the
        /// station, baud and frame words arrive, so they go last, in one write.
        /// </summary>
        public static bool ths_write_setting(ushort stationId, ushort baudId, ushort frameId, float pressure, short intTime, short intTimeClose)
        {
            return modbus.WriteSingleFloat(unitTargetStationID, UI01.Regs.airPressure, pressure)
                && modbus.WriteSingleInt16(unitTargetStationID, UI01.Regs.intervalAC, intTime)
                && modbus.WriteSingleInt16(unitTargetStationID, UI01.Regs.intervalAC_LowTd, intTimeClose)
                && modbus.WriteUInt16(unitTargetStationID, UI01.Regs.address485, 3, new ushort[] { stationId, baudId, frameId });
        }

        /// <summary>
        /// Firmware version (16) and checksum (26), serial number (32), calibration date (188 year,
        /// 190 month &lt;&lt; 8 | day, given as yyyy-MM-dd) and sensor type (278: 0 P14, 1 MK33).
        /// </summary>
        public static bool ths_read_info(ref string fwver, ref ushort fwchk, ref string serialNo, ref string calDate, ref string sensorType)
        {
            ushort[] date = new ushort[2];
            ushort type = 0;
            if (!read_ascii(UI01.Regs.firmwareVersion, 5, ref fwver)
                || !modbus.ReadSingleUInt16(unitTargetStationID, UI01.Regs.firmwareChecksum, ref fwchk)
                || !read_ascii(UI01.Regs.serialNo, 8, ref serialNo)
                || !modbus.ReadUInt16(unitTargetStationID, UI01.Regs.yearCalibration, 2, ref date)
                || !modbus.ReadSingleUInt16(unitTargetStationID, UI01.Regs.p14ORmk33, ref type))
            {
                return false;
            }
            calDate = date[0] + "-" + (date[1] >> 8).ToString("00") + "-" + (date[1] & 0xFF).ToString("00");
            sensorType = (type == 0) ? "P14" : (type == 1) ? "MK33" : type.ToString();
            return true;
        }

        /// <summary>
        /// Model name at 1604, 16 ASCII characters.
        /// </summary>
        public static bool ths_model_name(ref string model)
        {
            return read_ascii(UI01.Regs.ModelName, 8, ref model);
        }

        /// <summary>
        /// Humidity sensor period in ticks at 288 (two words, low word first).
        /// </summary>
        public static bool ths_humidity_raw(ref uint ticks)
        {
            ushort[] v = new ushort[2];
            if (!modbus.ReadUInt16(unitTargetStationID, UI01.Regs.RHperiod, 2, ref v))
            {
                return false;
            }
            ticks = ((uint)v[1] << 16) | v[0];
            return true;
        }

        /// <summary>
        /// Sends a factory command with value, then reads the unit's answer from 770 into value.
        /// </summary>
        public static bool ths_factory_value_push_read(ushort command, ref ushort value)
        {
            return ths_factory_command(command, value)
                && modbus.ReadSingleUInt16(unitTargetStationID, UI01.Regs.Values, ref value);
        }

        /// <summary>
        /// Recalls the factory calibration of temperature (0) and humidity (1) into the user's.
        /// </summary>
        public static bool ths_factory_copy_to_user()
        {
            return ths_factory_command((ushort)FactoryCommand.recall, 0)
                && ths_factory_command((ushort)FactoryCommand.recall, 1);
        }

        /// <summary>
        /// Enters (1) or leaves (0) the mode in which the outputs are driven by raw DAC codes.
        /// </summary>
        public static bool ths_factory_dac(ushort on)
        {
            return ths_factory_command(FactoryDacModeCommand, on);
        }

        /// <summary>
        /// Drives output ch (1, 2) as voltage (type 0) or current (type 1) with a raw DAC code.
        /// </summary>
        public static bool ths_dac_calib_set_dac(ushort ch, ushort type, ushort dac)
        {
            return ths_factory_command((ushort)(FactoryDacOutputCommand + (ch - 1) * 2 + type), dac);
        }

        /// <summary>
        /// Stores a calibration point: the DAC code and the measured output in thousandths (V, mA).
        /// Point 0 goes to 296..302 / 304..310 (OUT1 V, OUT1 mA, OUT2 V, OUT2 mA); points 1..4 to
        /// the voltage / current DAC codes at 720 / 728 and the outputs' values from 736.
        /// </summary>
        public static bool ths_dac_calib_set_point(ushort ch, ushort type, int point, ushort dac, float nominal)
        {
            int idx = (ch - 1) * 2 + type;
            ushort value = (ushort)(short)Math.Round(nominal * 1000);
            if (point == 0)
            {
                return modbus.WriteSingleUInt16(unitTargetStationID, (ushort)(UI01.Regs.Out1VoltageDAC + 2 * idx), dac)
                    && modbus.WriteSingleUInt16(unitTargetStationID, (ushort)(UI01.Regs.Out1Voltage + 2 * idx), value);
            }
            return modbus.WriteSingleUInt16(unitTargetStationID, (ushort)((type == 0 ? UI01.Regs.OutVoltageDAC_2nd : UI01.Regs.OutCurrentDAC_2nd) + 2 * (point - 1)), dac)
                && modbus.WriteSingleUInt16(unitTargetStationID, (ushort)(UI01.Regs.Out1Voltage_2nd + 8 * idx + 2 * (point - 1)), value);
        }

        /// <summary>
        /// Marks the points from count on as empty (0xFFFF) in the 24 words at 720; four per
        /// table, point 1 first.
        /// </summary>
        public static void ths_dac_calib_reset_points(int count)
        {
            ushort[] points = new ushort[24];
            if (!modbus.ReadUInt16(unitTargetStationID, UI01.Regs.OutVoltageDAC_2nd, 24, ref points))
            {
                return;
            }
            for (int i = 0; i < points.Length; i++)
            {
                if (i % 4 + 1 >= count)
                {
                    points[i] = 0xFFFF;
                }
            }
            modbus.WriteUInt16(unitTargetStationID, UI01.Regs.OutVoltageDAC_2nd, 24, points);
        }

        /// <summary>
        /// Called on entering the Calibration tab. The controller keeps no sampled curves, so
        /// there is nothing to clear.
        /// </summary>
        public static void Tb_init() { }

        /// <summary>
        /// Two-point calibration, one point: type 3 temperature, 5 humidity; upper or lower point.
        /// Asks for the reference value, then stores the unit's live raw values with it: the
        /// temperature ADC (292) at 144/146 and the reference x100 at 148/150; or the humidity
        /// period (288) at 128/132, the temperature ADC at 136/138 and the reference x100 at
        /// 140/142; and the board temperature (1088) x100 at 1642/1644 or 1638/1640.
        /// </summary>
        public static bool calib_main_2(Form owner, int type, bool upper)
        {
            float reference;
            if (!cal_input(owner, out reference))
            {
                return false;
            }
            ushort lower = (ushort)(upper ? 0 : 2);
            ushort adc = 0;
            float board = 0;
            ushort[] period = new ushort[2];
            bool ok = ths_reg_alt_mode(true) && ths_factory_unlock()
                && modbus.ReadSingleUInt16(unitTargetStationID, UI01.Regs.DegCelsiusADC, ref adc)
                && modbus.ReadSingleFloat(unitTargetStationID, UI01.Regs.Tboard, ref board);
            if (type == 3)
            {
                ok = ok && modbus.WriteSingleUInt16(unitTargetStationID, (ushort)(UI01.Regs.upperDegCelsiusADC + lower), adc)
                    && modbus.WriteSingleInt16(unitTargetStationID, (ushort)(UI01.Regs.upperDegCelsius + lower), (short)Math.Round(reference * 100))
                    && modbus.WriteSingleInt16(unitTargetStationID, (ushort)(UI01.Regs.TMupperDegCelsius_board + lower), (short)Math.Round(board * 100));
            }
            else
            {
                ok = ok && modbus.ReadUInt16(unitTargetStationID, UI01.Regs.RHperiod, 2, ref period)
                    && modbus.WriteUInt16(unitTargetStationID, (ushort)(UI01.Regs.upperRHperiod + 2 * lower), 2, period)
                    && modbus.WriteSingleUInt16(unitTargetStationID, (ushort)(UI01.Regs.upperRHADC + lower), adc)
                    && modbus.WriteSingleUInt16(unitTargetStationID, (ushort)(UI01.Regs.upperRH + lower), (ushort)Math.Round(reference * 100))
                    && modbus.WriteSingleInt16(unitTargetStationID, (ushort)(UI01.Regs.RHupperDegCelsius_board + lower), (short)Math.Round(board * 100));
            }
            return cal_finish(owner, (upper ? "Upper" : "Lower") + " Point " + (type == 3 ? "Temperature" : "Humidity"), ok);
        }

        /// <summary>
        /// One-point calibration. Type 3 (temperature) and 5 (humidity) shift both reference
        /// points (148/150, 140/142) by the reference minus the measured value (1024, 1028);
        /// type 4 (board zero) stores the board ADC (294) and the reference x100 at 1634/1636.
        /// </summary>
        public static bool calib_main_2_offset_2(Form owner, int type)
        {
            float reference;
            if (!cal_input(owner, out reference))
            {
                return false;
            }
            bool ok = ths_reg_alt_mode(true) && ths_factory_unlock();
            if (type == 4)
            {
                ushort adc = 0;
                ok = ok && modbus.ReadSingleUInt16(unitTargetStationID, 294, ref adc)
                    && modbus.WriteUInt16(unitTargetStationID, UI01.Regs.DegCelsiusADC_board, 2, new ushort[] { adc, (ushort)(short)Math.Round(reference * 100) });
                return cal_finish(owner, "Board Zero", ok);
            }
            float measured = 0;
            short[] points = new short[2];
            ushort reg_addr = type == 3 ? UI01.Regs.upperDegCelsius : UI01.Regs.upperRH;
            ok = ok && modbus.ReadSingleFloat(unitTargetStationID, type == 3 ? UI01.Regs.Temperature : UI01.Regs.Relative_Humidity, ref measured)
                && modbus.ReadInt16(unitTargetStationID, reg_addr, 2, ref points);
            if (ok)
            {
                short delta = (short)Math.Round((reference - measured) * 100);
                points[0] += delta;
                points[1] += delta;
                ok = modbus.WriteInt16(unitTargetStationID, reg_addr, 2, points);
            }
            return cal_finish(owner, "Offset Point " + (type == 3 ? "Temperature" : "Humidity"), ok);
        }

        /// <summary>
        /// Shows the calibration input dialog for step 0; false when it was cancelled.
        /// </summary>
        private static bool cal_input(Form owner, out float reference)
        {
            calInputIndex = 0;
            calCancel = true;
            using (UI01.Calib.FormInput form = new UI01.Calib.FormInput())
            {
                form.ShowDialog(owner);
            }
            reference = calInputValue[0];
            if (calCancel)
            {
                ctrlStatus = "Calibration Cancelled";
            }
            return !calCancel;
        }

        /// <summary>
        /// Reports the result in the status text and the Finish dialog.
        /// </summary>
        private static bool cal_finish(Form owner, string step, bool ok)
        {
            calFinishMsg = ctrlStatus = step + (ok ? " Calib Done" : " Calib Failed");
            using (UI01.Calib.Finish form = new UI01.Calib.Finish())
            {
                form.ShowDialog(owner);
            }
            return ok;
        }

        /// <summary>
        /// ln(es(t) / 6.112 hPa): the Magnus formula for saturation vapour pressure over water
        /// (Sonntag 1990 constants).
        /// </summary>
        private static double magnus(double t)
        {
            return 17.62 * t / (243.12 + t);
        }

        /// <summary>
        /// Relative humidity (%) of dew point td at temperature t (°C). The pressure p (hPa)
        /// enters both vapour pressures alike and cancels.
        /// </summary>
        public static float humicalc_rh(float td, float t, float p)
        {
            return (float)(100 * Math.Exp(magnus(td) - magnus(t)));
        }

        /// <summary>
        /// Dew point (°C) of relative humidity rh (%) at temperature t (°C); the inverse of
        /// humicalc_rh.
        /// </summary>
        public static float humicalc_Tdew(float rh, float t, float p)
        {
            double g = Math.Log(rh / 100.0) + magnus(t);
            return (float)(243.12 * g / (17.62 - g));
        }
    }
}
