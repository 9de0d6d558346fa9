/*
 * Drives a Modbus RTU master over one shared static serial port. Requests use function codes 3
 * (read registers), 6 (write one register) and 16 (write several registers); each is framed with a
 * CRC-16, sent, and checked against the slave's reply. Open configures and opens the port, then
 * reads the unit's factory status, channel mask, firmware version and output settings into
 * ThsController's fields; the typed read and write helpers refuse to send while the port is
 * closed. Those helpers wrap SendFc3, SendFc6 and SendFc16 in a retry loop bounded by maxTrial,
 * and convert registers to signed values, 32-bit integers and floats, with reorderFloat choosing
 * the float word order. Each transaction holds the SerialPortHw semaphore from discarding stale
 * input until its reply has been read, so requests on the shared port do not interleave. TryOpen
 * and TryReadFc3 switch the port to scan settings, and TryClose puts back the port and settings
 * that TryOpen saved.
 */
using System;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Ctrl_Profile;

namespace Modbus_Poll
{
    ///
    /// Class Modbus offers services to simplify the use of
    /// the Modbus RTU protocol. It works with Serial Port class.
    /// 
    class modbus
    {
        // Firmware Support Information

        /// <summary>
        /// ths_rh_p2h(), ths_ts_p2h() is supported after FW Ver1.2.1.
        /// Also ths_rh_h2p(), ths_ts_h2p() is obsoleted after FW Ver1.2.1.
        /// </summary>
        public const string FW_SUPPORT_RH_P2H_BASE_VERSION = "V1.2.1";

        /// <summary>
        /// Supported output span/range after FW Ver.1.1b
        /// </summary>
        public const string FW_SUPPORT_AOUT_SPAN_RANGE_VERSION = "V1.1b";

        /// <summary>
        /// THS_FACTORY_SYSTEM_STATUS_READY
        /// </summary>
        public const ushort FACTORY_SYSTEM_STATUS_READY = (0);

        /// <summary>
        /// THS_FACTORY_SYSTEM_STATUS_NOT_READY
        /// </summary>
        public const ushort FACTORY_SYSTEM_STATUS_NOT_READY = (0xFF);

        /// <summary>
        /// THS_FACTORY_SYSTEM_CONFIG_DP_INCLUDE
        /// </summary>
        public const ushort FACTORY_SYSTEM_CONFIG_DP_INCLUDE = (0x0100);

        /// <summary>
        /// THS_FACTORY_SYSTEM_CONFIG_DP_ENABLE
        /// </summary>
        public const ushort FACTORY_SYSTEM_CONFIG_DP_ENABLE = (0x0200);

        /// <summary>
        /// THS_FACTORY_SYSTEM_CONFIG_ALTERNATE0
        /// </summary>
        public const ushort FACTORY_SYSTEM_CONFIG_ALTERNATE0 = (0x1000);

        /// <summary>
        /// THS_FACTORY_SYSTEM_CONFIG_ALTERNATE1
        /// </summary>
        public const ushort FACTORY_SYSTEM_CONFIG_ALTERNATE1 = (0x2000);

        /// <summary>
        /// THS_FACTORY_SYSTEM_CONFIG_FACTORY_LOCKED
        /// </summary>
        public const ushort FACTORY_SYSTEM_CONFIG_FACTORY_LOCKED = (0x4000);

        /// <summary>
        /// THS_FACTORY_SYSTEM_CONFIG_EVALUATION
        /// </summary>
        public const ushort FACTORY_SYSTEM_CONFIG_EVALUATION = (0x8000);

        /// <summary>
        /// THS_FACTORY_MODBUS_ALTERNATE_MODE_OFFSET
        /// </summary>
        public const ushort FACTORY_MODBUS_ALTERNATE_MODE_OFFSET = (12);

        /// <summary>
        /// THS_FACTORY_MODBUS_ALTERNATE_MODE_DISABLE
        /// </summary>
        public const ushort FACTORY_MODBUS_ALTERNATE_MODE_DISABLE = (0);

        /// <summary>
        /// THS_FACTORY_MODBUS_ALTERNATE_MODE1
        /// </summary>
        public const ushort FACTORY_MODBUS_ALTERNATE_MODE1 = (1);

        /// <summary>
        /// THS_FACTORY_MODBUS_ALTERNATE_MODE2
        /// </summary>
        public const ushort FACTORY_MODBUS_ALTERNATE_MODE2 = (2);

        /// <summary>
        /// THS_FACTORY_MODBUS_ALTERNATE_MODE3
        /// </summary>
        public const ushort FACTORY_MODBUS_ALTERNATE_MODE3 = (3);

        // Marco Definition, must not changed.
        const ushort FirstRegisterAddress = 0x0000;

        // Delay before a communication fail retry again.
        const int DelayMsBeforeRetry = 50;
        const int WaitMsForBusy = 100;

        // Retries and delay when opening the serial port.
        const int maxTrial_OpenPort = 3;
        /// <summary>
        /// Three attempts with this pause between failed ones mean a port that never opens costs
        /// 200 ms of sleeping; the last failure reports the error without sleeping.
        /// </summary>
        const int DelayTrial_OpenPort_ms = 100;

        //
        // Check whether the response is from the correct slave.
        // Warning: Usually the station ID check should be disabled for RS-232 or USB, 
        //          and remain enabled for RS-485.
        //
        private static bool checkStationID = false;

        /// <summary>
        /// Text of the last outcome. Sends, opens, closes, and helpers called on a closed port
        /// overwrite it, and nothing clears it, so read it right after the call of interest.
        /// </summary>
        public static string modbusStatus;
        /// <summary>
        /// Number of retries after the first attempt in every typed helper, so 5 allows up to 6
        /// transactions. Open stores its MaxTrial argument here only after its own start-up reads,
        /// so those reads run with the value already held.
        /// </summary>
        private static int maxTrial = 5;
        /// <summary>
        /// The one port shared by every static method. Open, TryOpen, TryReadFc3, SetTimeout and
        /// the restore methods change its settings in place, so each transaction uses whatever the
        /// last of these left.
        /// </summary>
        private static System.IO.Ports.SerialPort sp = new System.IO.Ports.SerialPort();
        /// <summary>
        /// Read timeout in milliseconds that ResetTimeout puts back. Open sets it to the configured
        /// value, and SetTimeout overwrites it with the timeout in force when SetTimeout is called.
        /// </summary>
        private static int nReadTimeout;
        /// <summary>
        /// True only when TryOpen found a port already open and saved its settings; TryClose then
        /// restores them instead of closing the port.
        /// </summary>
        private static bool Backup_Valid = false;
        /// <summary>
        /// These fields hold what TryOpen or StorePortSetting captured, for TryClose or
        /// RestorePortSetting to write back; only TryOpen records the port name.
        /// </summary>
        private static string Bakup_PortName;
        private static int Bakup_BaudRate;
        private static System.IO.Ports.Parity Backup_Parity;
        private static System.IO.Ports.StopBits Backup_StopBits;
        private static int Backup_ReadTimeout;
        private static int Backup_WriteTimeout;
        private static bool Backup_checkStationID;

        // Constructor of class modbus
        public modbus()
        {
            // The handler is added to the shared static port each time an instance is built, so
            // two live instances make it run twice per event.
            sp.PinChanged += new System.IO.Ports.SerialPinChangedEventHandler(PinChangedHandler);
            return;
        }

        ~modbus()
        {
            // Removal works with a new delegate because delegates for the same static method
            // compare equal; each finalized instance removes one copy.
            sp.PinChanged -= new System.IO.Ports.SerialPinChangedEventHandler(PinChangedHandler);
            return;
        }

        private static void PinChangedHandler(object sender, System.IO.Ports.SerialPinChangedEventArgs e)
        {
            // On a break condition, pending input is thrown away so bytes received around the
            // break are not read as the start of the next reply.
            if (e.EventType == System.IO.Ports.SerialPinChange.Break)
            {
                // The sender is used rather than the static field; for the handler subscribed in
                // the constructor they are the same port.
                System.IO.Ports.SerialPort sp = (System.IO.Ports.SerialPort)sender;
                sp.DiscardInBuffer();
            }
        }

        /// <summary>
        /// Discards unread input of the port that reported a receive error, so the corrupted bytes
        /// are not consumed by the next ReadByte loop.
        /// </summary>
        private static void PinErrorReceivedHandler(object sender, System.IO.Ports.SerialErrorReceivedEventArgs e)
        {
            System.IO.Ports.SerialPort sp = (System.IO.Ports.SerialPort)sender;
            sp.DiscardInBuffer();
        }

        public static int _delayLoop = 0;
        /// <summary>
        /// Word order for 32-bit floats: false puts the low 16 bits in the first register, true
        /// puts the high 16 bits first. The float read and write helpers all follow it, so both
        /// directions agree.
        /// </summary>
        public static bool reorderFloat = false;

        /// <summary>
        /// Returns false when the port is already open, when all three open attempts fail, or when
        /// the unit's system status cannot be read; in that last case a message box is shown and
        /// the port is closed again. Otherwise the unit's configuration is loaded into
        /// ThsController and true is returned.
        /// </summary>
        public static bool Open(string portName, int baudRate, int databits, System.IO.Ports.Parity parity, System.IO.Ports.StopBits stopBits, int ReadTimeout, int WriteTimeout, int MaxTrial, bool CheckSlaveID)
        {
            bool bRetVal = true;
            if (!sp.IsOpen)
            {
                sp.PortName = portName;
                sp.BaudRate = baudRate;
                sp.DataBits = databits;
                sp.Parity = parity;
                sp.StopBits = stopBits;
                nReadTimeout = ReadTimeout;
                sp.ReadTimeout = ReadTimeout;
                sp.WriteTimeout = WriteTimeout;
                sp.DtrEnable = true;
                sp.RtsEnable = true;

                // Bytes received with a parity error are replaced by 0x00, which then fail the
                // frame CRC instead of passing as data. Mono does not implement the setting and
                // throws; there the port keeps its default.
                try { sp.ParityReplace = 0x00; } catch (NotImplementedException) { }

                // The station-ID check is set before the first reply is read, so it already
                // applies to the factory status query below.
                checkStationID = CheckSlaveID;

                int nRetry = maxTrial_OpenPort;
                // nRetry-- tests the old value, so the body runs three times; after the third
                // failure nRetry is 0 and the error is returned instead of sleeping.
                while (nRetry-- > 0)
                {
                    try
                    {
                        sp.Open();
                    }
                    catch (Exception e)
                    {
                        if (nRetry == 0)
                        {
                            modbusStatus = "Error opening " + portName + ": " + e.Message;
                            return false;
                        }
                        System.Threading.Thread.Sleep(DelayTrial_OpenPort_ms);
                        continue;
                    }
                    break;
                }

                // Query Unit Config
                bool useDp = true;
                // useDp and enableDp stay true when the status register answers but its low byte
                // is not zero (unit not ready); eval starts false.
                bool enableDp = true;
                bool eval = false;
                ushort factoryStatus = 0;
                // This first transaction after opening decides whether the port stays open. It
                // runs through ReadSingleUInt16, so a silent unit costs every retry's read timeout
                // before the failure branch runs.
                if (ReadSingleUInt16(ThsController.unitTargetStationID, (ushort)PortInfo.ThsFactory.SystemStatus, ref factoryStatus))
                {
                    // Ready means the low byte is zero, with FACTORY_SYSTEM_STATUS_NOT_READY
                    // (0xFF) used as a mask. Example: 0x8300 & 0xFF = 0 is ready, and 0x8300 also
                    // has the DP include (0x0100), DP enable (0x0200) and evaluation (0x8000) bits
                    // set.
                    if ((factoryStatus & FACTORY_SYSTEM_STATUS_NOT_READY) == FACTORY_SYSTEM_STATUS_READY)
                    {
                        useDp = false;
                        enableDp = false;
                        if ((factoryStatus & FACTORY_SYSTEM_CONFIG_DP_INCLUDE) == FACTORY_SYSTEM_CONFIG_DP_INCLUDE)
                        {
                            useDp = true;
                        }
                        if ((factoryStatus & FACTORY_SYSTEM_CONFIG_DP_ENABLE) == FACTORY_SYSTEM_CONFIG_DP_ENABLE)
                        {
                            enableDp = true;
                        }
                        if ((factoryStatus & FACTORY_SYSTEM_CONFIG_EVALUATION) == FACTORY_SYSTEM_CONFIG_EVALUATION)
                        {
                            eval = true;
                        }
                        // A locked unit is unlocked here, before the register reads that follow.
                        if ((factoryStatus & FACTORY_SYSTEM_CONFIG_FACTORY_LOCKED) == FACTORY_SYSTEM_CONFIG_FACTORY_LOCKED)
                        {
                            ThsController.ths_factory_unlock();
                        }
                        // Bits 12 and 13, the ALTERNATE0 and ALTERNATE1 flags, form a mode from 0
                        // to 3, and only mode 1 turns factoryAltMode on. Example: 0x1000 >> 12 =
                        // 1, & 3 = 1, so it is on; 0x3000 gives 3 and 0x8300 gives 0, both off.
                        ushort modbusMode = (ushort)((factoryStatus >> FACTORY_MODBUS_ALTERNATE_MODE_OFFSET) & 3);
                        if (modbusMode == FACTORY_MODBUS_ALTERNATE_MODE1)
                        {
                            ThsController.factoryAltMode = true;
                        }
                        else
                        {
                            ThsController.factoryAltMode = false;
                        }
                    }
                    // These lines run whether or not the unit reported ready. The serial status
                    // and measurement range reads sit between ths_reg_alt_mode(true) and
                    // ths_reg_alt_mode(false), and must stay inside that pair.
                    ThsController.ths_reg_alt_mode(true);
                    // 0xBFFC is the mask kept if ths_serial_status leaves its ref argument
                    // unchanged; the channel mask below takes only its low 12 bits, 0xFFC.
                    ThsController.factoryOutputMask = 0xBFFC;
                    ThsController.ths_serial_status(ref ThsController.factoryOutputMask);
                    ThsController.ths_meas_range(ref ThsController.factoryMeasRange);
                    ThsController.ths_reg_alt_mode(false);

                    // Read channel mask
                    ushort factoryChannelMask = 0xFFFF;
                    if (ReadSingleUInt16(ThsController.unitTargetStationID, (ushort)PortInfo.ThsFactory.ChannelMask, ref factoryChannelMask))
                    {
                        // The unit's channel bits move up to bit 12, and the output mask's low 12
                        // bits fill in below them. Example: channel mask 0x0003 with output mask
                        // 0xBFFC gives 0x3000 | 0x0FFC = 0x3FFC. If the read fails only the low 12
                        // bits remain, 0x0FFC here.
                        ThsController.factoryChannelMask = ((uint)factoryChannelMask << 12) | (ThsController.factoryOutputMask & 0x0FFF);
                    }
                    else
                    {
                        ThsController.factoryChannelMask = (ThsController.factoryOutputMask & 0x0FFF);
                    }

                    // Check whether support old range setting
                    eval = false;

                    // Check Firmware Version
                    ThsController.factoryFwVersion = "";
                    // The version string is emptied before the call, so a failed read does not
                    // leave a previous unit's version. It is then turned into a number so it can
                    // be compared against the support threshold.
                    ThsController.ths_fw_version(ref ThsController.factoryFwVersion);
                    int verInt = ThsController.fw_version_to_number(ThsController.factoryFwVersion);
                    ThsController.factoryRawRegisterReportTs = true;
                    // Units whose version number is at least that of V1.1b get
                    // factorySupportAoutSpan set; lower versions clear it, so a newly opened unit
                    // does not inherit the flag.
                    if (verInt >= ThsController.fw_version_to_number(FW_SUPPORT_AOUT_SPAN_RANGE_VERSION))
                    {
                        ThsController.factorySupportAoutSpan = true;
                    }
                    else
                    {
                        ThsController.factorySupportAoutSpan = false;
                    }
                    // Update max default value for legacy compatibility.
                    {
                        float[] floatbuf = new float[2] { 0.5f, 0.5f };
                        // If this read fails, floatbuf keeps its finite 0.5 seeds and the rewrite
                        // below is skipped; only a successful read of NaN or infinity triggers it.
                        modbus.ReadFloat(ThsController.unitTargetStationID, (ushort)PortInfo.ThsScaling.OutputMaxDefaultValue, 2, ref floatbuf);
                        // A stored value that is not a number (NaN or infinite, as an erased
                        // register reads) is treated as invalid, and both values are rewritten as 0.
                        if (float.IsNaN(floatbuf[0]) || float.IsInfinity(floatbuf[0]) ||
                            float.IsNaN(floatbuf[1]) || float.IsInfinity(floatbuf[1]))
                        {
                            // One invalid entry resets both, and they go back in one FC16 request
                            // of four registers.
                            floatbuf[0] = floatbuf[1] = 0;
                            modbus.WriteFloat(ThsController.unitTargetStationID, (ushort)PortInfo.ThsScaling.OutputMaxDefaultValue, 2, floatbuf);
                        }
                    }
                    // Update buffer content (floating point number) validity.
                    // Set it to 0 if data not valid.
                    {
                        float floatbuf = 0;
                        // Seeded with 0, so a failed read skips the rewrite; a read of NaN or
                        // infinity writes 0.0 back as two registers.
                        modbus.ReadSingleFloat(ThsController.unitTargetStationID, (ushort)PortInfo.ThsScaling.OutputBufferOnOffset, ref floatbuf);
                        if (float.IsNaN(floatbuf) || float.IsInfinity(floatbuf))
                        {
                            floatbuf = 0;
                            modbus.WriteSingleFloat(ThsController.unitTargetStationID, (ushort)PortInfo.ThsScaling.OutputBufferOnOffset, floatbuf);
                        }
                    }
                }
                else
                {
                    // Without a readable status register nothing further is configured. The port
                    // is closed through Close, which takes the SerialPortHw semaphore, and Open
                    // returns false.
                    MessageBox.Show("Modbus Communication Error, Read System Status Fail.\r\nPlease Check Interface Configuration.", "Modbus Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    Close();
                    return false;
                }

                // Emit Configurations
                ThsController.InitQuantitySelection(useDp, enableDp, eval);
                // Quantity selection and sensor initialisation both happen before the output
                // selection check below, which looks up the stored indexes with
                // quantity_mb_idx_to_sel.
                ThsController.ths_factory_sensor_init();

                //Init Quantity
                ushort output_mb_idx = 0;
                // default_sel is the quantity number given to an output whose stored selection
                // maps to nothing. It advances only when output 1 takes one, so two unrecognised
                // outputs get 1 and 2, while a valid output 1 leaves output 2 with 1.
                int default_sel = 1;
                if (ThsController.unitEnableOutput1)
                {
                    if (ReadSingleUInt16(ThsController.unitTargetStationID, (ushort)PortInfo.ThsConfig.OutputQuantitySelectionRegister1, ref output_mb_idx))
                    {
                        // An index that maps to -1 is replaced by the index of quantity
                        // default_sel and written back; a failed read leaves the register
                        // untouched.
                        if (ThsController.quantity_mb_idx_to_sel(output_mb_idx) == -1)
                        {
                            output_mb_idx = ThsController.quantity_search_index_by_number(default_sel);
                            WriteSingleUInt16(ThsController.unitTargetStationID, (ushort)PortInfo.ThsConfig.OutputQuantitySelectionRegister1, output_mb_idx);
                            default_sel++;
                        }
                    }
                }

                if (ThsController.unitEnableOutput2)
                {
                    if (ReadSingleUInt16(ThsController.unitTargetStationID, (ushort)PortInfo.ThsConfig.OutputQuantitySelectionRegister2, ref output_mb_idx))
                    {
                        if (ThsController.quantity_mb_idx_to_sel(output_mb_idx) == -1)
                        {
                            output_mb_idx = ThsController.quantity_search_index_by_number(default_sel);
                            WriteSingleUInt16(ThsController.unitTargetStationID, (ushort)PortInfo.ThsConfig.OutputQuantitySelectionRegister2, output_mb_idx);
                        }
                    }
                }

                // From here on every helper retries MaxTrial times after its first attempt; a
                // value of 0 means a single attempt.
                maxTrial = MaxTrial;
                modbusStatus = portName + " opened successfully";
                return bRetVal;
            }
            else
            {
                // An already open port is reported as a failure and keeps its current settings;
                // Close must run before reopening with new ones.
                modbusStatus = portName + " already opened";
                return false;
            }
        }
        /// <summary>
        /// Close Serial Port
        /// </summary>
        /// <returns>Returns true if successful.</returns>
        public static bool Close()
        {
            // A port that is not open counts as success. Otherwise the semaphore is taken first,
            // so the port is not closed in the middle of another transaction. If it is not free
            // within 2000 ms, Close returns false and leaves the port open.
            if (sp.IsOpen)
            {
                // wait for previous transaction to be done.
                if (!SerialPortHw.WaitOne(SerialPortHwWaitTimeOutMilliSeconds))
                {
                    return false;
                }
                try
                {
                    sp.Close();
                    // release for next transaction.
                    SerialPortHw.Release();
                }
                catch (Exception err)
                {
                    // The catch also returns the semaphore slot; Release(1) and Release() each
                    // return one slot.
                    modbusStatus = "Error closing " + sp.PortName + ": " + err.Message;
                    SerialPortHw.Release(1);
                    return false;
                }
                modbusStatus = sp.PortName + " closed successfully";
                return true;
            }
            else
            {
                modbusStatus = sp.PortName + " is not open";
                return true;
            }
        }

        /// <summary>
        /// Multiplies the current read timeout and saves the old value for ResetTimeout, so calls
        /// must pair. Example: with 100 ms and a multiplier of 3, the first call gives 300 ms; a
        /// second call saves 300 and sets 900, and ResetTimeout then returns to 300.
        /// </summary>
        public static void SetTimeout(int TimeoutMulti)
        {
            if (sp.IsOpen)
            {
                nReadTimeout = sp.ReadTimeout;
                sp.ReadTimeout = sp.ReadTimeout * TimeoutMulti;
            }
        }

        /// <summary>
        /// Does nothing while the port is closed. Otherwise it restores the timeout last saved by
        /// SetTimeout, or the one Open set if SetTimeout has not run since.
        /// </summary>
        public static void ResetTimeout()
        {
            if (sp.IsOpen)
            {
                sp.ReadTimeout = nReadTimeout;
            }
        }

        /// <summary>
        /// Computes the Modbus CRC-16 (start 0xFFFF, reflected polynomial 0xA001) over every byte
        /// except the last two, which are the CRC's own slots. The low byte goes to CRC[0] and is
        /// sent first. Example: for 01 03 00 00 00 01 the CRC is 0x0A84, so the frame ends 84 0A.
        /// </summary>
        private static void GetCRC(byte[] message, ref byte[] CRC)
        {
            //Function expects a modbus message of any length as well as a 2 byte CRC array in which to 
            //return the CRC values:

            ushort crc = 0xFFFF;
            // Outgoing frames and received replies are both passed whole, so the same routine
            // builds a CRC and checks one.
            for (int i = 0; i < (message.Length) - 2; i++)
            {
                crc = (ushort)(crc ^ message[i]);
                for (int j = 0; j < 8; j++)
                {
                    // Each of the eight rounds shifts the register right and XORs in the
                    // polynomial when the bit shifted out was 1; clearing bit 15 after the shift
                    // keeps only the shifted 15 bits.
                    char lsb = (char)(crc & 0x1);
                    crc >>= 1;
                    crc &= 0x7FFF;
                    if (lsb == 1)
                    {
                        crc ^= 0xA001;
                    }
                }

            }
            CRC[1] = (byte)((crc >> 8) & 0xFF);
            CRC[0] = (byte)(crc & 0xFF);
        }

        /// <summary>
        /// Fills the six header bytes, then appends the CRC over everything before the last two
        /// bytes. The caller must size message and write any data bytes first, as SendFc16 does
        /// from index 6; bytes written later would be left out of the CRC. For function 6 the
        /// registers argument carries the value.
        /// </summary>
        private static void BuildMessage(byte address, byte type, ushort start, ushort registers, ref byte[] message)
        {
            //Array to receive CRC bytes:
            byte[] CRC = new byte[2];
            // With modbusBroadcast set, the address byte is 0, the Modbus broadcast address,
            // whatever station was asked for.
            message[0] = (ThsController.modbusBroadcast) ? (byte)0 : address;
            message[1] = type;
            // Start and count go out high byte first; for example, start 0x0102 becomes 01 02.
            message[2] = (byte)(start >> 8);
            message[3] = (byte)start;
            message[4] = (byte)(registers >> 8);
            message[5] = (byte)registers;

            GetCRC(message, ref CRC);
            message[message.Length - 2] = CRC[0];
            message[message.Length - 1] = CRC[1];
        }

        /// <summary>
        /// Check whether serial port has been open.
        /// </summary>
        /// <returns>whether port is open. </returns>
        public static bool IsOpen()
        {
            if (sp.IsOpen)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Reads a reply of exactly response.Length bytes, a length fixed by the request. Returns
        /// true only for a normal reply with a good CRC and, when checkStationID is on, the right
        /// station. ReadByte throws when the read timeout expires, so a silent slave ends in the
        /// catch as IO error.
        /// </summary>
        private static bool GetResponse(byte address, ref byte[] response)
        {
            // Broadcast requests get no reply, so nothing is read and a zero-filled buffer is
            // reported as valid.
            if (ThsController.modbusBroadcast)
            {
                // fill the responses to avoid bad return value.
                for (int i = 0; i < response.Length; i++)
                {
                    response[i] = 0;
                }
                return true;
            }
            //There is a bug in .Net 2.0 DataReceived Event that prevents people from using this
            //event as an interrupt to handle data (it doesn't fire all of the time).  Therefore
            //we have to use the ReadByte command for a fixed length as it's been shown to be reliable.
            bool bRetVal = true;
            try
            {
                response[0] = (byte)sp.ReadByte();
                response[1] = (byte)sp.ReadByte();
                // A function code with bit 7 set marks a five-byte exception reply: address,
                // function, exception code and two CRC bytes. The resize replaces the caller's
                // array through ref, so reading stops after five bytes instead of waiting for the
                // normal length until the timeout.
                if ((response[1] & 0x80) == 0x80)
                {
                    System.Array.Resize<byte>(ref response, 5);
                    bRetVal = false;
                    // exception function code
                }
                for (int i = 2; i < response.Length; i++)
                {
                    response[i] = (byte)sp.ReadByte();
                }
                //Array to receive CRC bytes:
                byte[] CRC = new byte[2];

                GetCRC(response, ref CRC);
                // Exception replies are CRC-checked too, so a corrupted exception frame reports
                // CRC error rather than an exception code.
                if (CRC[0] == response[response.Length - 2] && CRC[1] == response[response.Length - 1])
                {
                    if (bRetVal)
                    {
                        // The station is checked only on a normal reply that passed its CRC; with
                        // the check off, a reply from any station is accepted.
                        if (checkStationID && response[0] != address)
                        {
                            modbusStatus = "REPLY FROM MISMATCH STATION";
                            return false;
                        }
                        return bRetVal;
                    }
                    else
                    {
                        // response[2] holds the exception code; for example, 02 yields "Modbus
                        // exception: ILLEGAL DATA ADDRESS".
                        modbusStatus = GetExceptionString(response[2]);
                        return false;
                    }
                }
                else
                {
                    modbusStatus = "CRC error";
                    return false;
                }
            }
            catch (Exception)
            {
                modbusStatus = "IO error";
                return false;
            }
        }

        /// <summary>
        /// Maps an exception code to text by index; codes 0, 7, 9 and anything from 12 up read as
        /// unknown. Example: 6 gives SERVER DEVICE BUSY, while 200 is reset to 0.
        /// </summary>
        private static string GetExceptionString(byte ExCode)
        {
            string retStr = "";
            string[] ExStrTable = { "NO DEFINE(UNKNOWN ERROR)",
                                  "ILLEGAL FUNCTION",
                                  "ILLEGAL DATA ADDRESS",
                                  "ILLEGAL DATA VALUE",
                                  "SERVER DEVICE FAILURE",
                                  "ACKNOWLEDGE",
                                  "SERVER DEVICE BUSY",
                                  "NO DEFINE(UNKNOWN ERROR)",
                                  "MEMORY PARITY ERROR",
                                  "NO DEFINE(UNKNOWN ERROR)",
                                  "GATEWAY PATH UNAVAILABLE",
                                  "GATEWAY TARGET DEVICE FAILED TO RESPOND"};
            if (ExCode >= ExStrTable.Length)
            {
                ExCode = 0;
            }
            retStr = "Modbus exception: " + ExStrTable[ExCode];

            return retStr;
        }

        /// <summary>
        /// Changes the check for every later reply, including the scan methods' replies; TryClose
        /// and RestorePortSetting overwrite it with their saved value.
        /// </summary>
        public static bool CheckStationID
        {
            get
            {
                return checkStationID;
            }
            set
            {
                checkStationID = value;
            }
        }

        /// <summary>
        /// True whenever the station-ID check is off; it reports that setting, not the port
        /// hardware.
        /// </summary>
        public static bool IsRS232Now
        {
            get
            {
                return !checkStationID;
            }
        }

        /// <summary>
        /// Writes the frame in one call. sp.Write blocks up to WriteTimeout and throws if it
        /// expires, and the callers' catch blocks handle that.
        /// </summary>
        private static void SerialWrite(byte[] buffer, int count)
        {
            sp.Write(buffer, 0, count);
        }

        /// <summary>
        /// Sends one write-multiple-registers request and checks the echo; values must hold at
        /// least registers entries. Returns true on a matching echo, and true when broadcasting
        /// even though nothing is read.
        /// </summary>
        public static bool SendFc16(byte address, ushort start, ushort registers, ushort[] values)
        {
            if (sp.IsOpen)
            {
                // Frame layout: address, function, start (2 bytes), count (2 bytes), byte count, 2
                // bytes per register, CRC (2 bytes). Example: 2 registers give 9 + 4 = 13 bytes.
                // The byte count is one byte, so it holds counts up to 127 registers.
                byte[] message = new byte[9 + 2 * registers];
                byte[] response = new byte[8];
                try
                {
                    if (!SerialPortHw.WaitOne(SerialPortHwWaitTimeOutMilliSeconds))
                    {
                        return false;
                    }
                    // Stale bytes from an earlier timed-out reply are discarded before sending, so
                    // they cannot be read as the start of this reply.
                    sp.DiscardOutBuffer();
                    sp.DiscardInBuffer();
                    // Message
                    message[6] = (byte)(registers * 2);
                    for (int i = 0; i < registers; i++)
                    {
                        // Each value goes high byte first: 0x1234 becomes 12 34.
                        message[7 + 2 * i] = (byte)(values[i] >> 8);
                        message[8 + 2 * i] = (byte)(values[i]);
                    }
                    BuildMessage(address, 16, start, registers, ref message);

                    //Send Modbus message to Serial Port
                    SerialWrite(message, message.Length);
                    // response[0] address, response[1]=16, response[2:3] address, response[4:5] quantity, response[6:7] CRC
                    bool validResp = GetResponse(address, ref response);
                    // The semaphore is released as soon as the reply has been read, before the
                    // echo is compared; the catch below releases it when the exchange throws.
                    SerialPortHw.Release();
                    if (ThsController.modbusBroadcast)
                    {
                        return true;
                    }
                    if (validResp)
                    {
                        // A normal reply echoes bytes 2 to 5, the start address and register
                        // count, so any difference means the answer does not match this request.
                        for (int i = 2; i < 6; i++)
                        {
                            if (message[i] != response[i])
                            {
                                modbusStatus = "Writen response mismatch";
                                return false;
                            }
                        }
                        modbusStatus = "Write successful";
                    }
                    return validResp;
                }
                catch (Exception)
                {
                    modbusStatus = "Writen Communication Error";
                    SerialPortHw.Release(1);
                    return false;
                }
            }
            else
            {
                modbusStatus = "Serial port not open";
                return false;
            }
        }

        /// <summary>
        /// Writes one register with function 6; the normal reply echoes bytes 2 to 5 (register and
        /// value), which are compared. When broadcasting it returns true without checking.
        /// </summary>
        public static bool SendFc6(byte address, ushort start, ushort value)
        {
            if (sp.IsOpen)
            {
                byte[] message = new byte[8];
                byte[] response = new byte[8];
                try
                {
                    if (!SerialPortHw.WaitOne(SerialPortHwWaitTimeOutMilliSeconds))
                    {
                        return false;
                    }
                    sp.DiscardOutBuffer();
                    sp.DiscardInBuffer();
                    // The value travels in the field BuildMessage names registers, so the 8-byte
                    // frame is address, 6, register (2 bytes), value (2 bytes), CRC (2 bytes).
                    BuildMessage(address, 6, start, value, ref message);

                    //Send Modbus message to Serial Port
                    SerialWrite(message, message.Length);
                    // resonse[0] address, response[1]=6, response[2:3] address, response[4:5] value, response[6:7] CRC
                    bool validResp = GetResponse(address, ref response);
                    SerialPortHw.Release();
                    if (ThsController.modbusBroadcast)
                    {
                        return true;
                    }
                    if (validResp)
                    {
                        for (int i = 2; i < 6; i++)
                        {
                            if (message[i] != response[i])
                            {
                                modbusStatus = "Writen response mismatch";
                                return false;
                            }
                        }
                        modbusStatus = "Write successful";
                    }
                    return validResp;
                }
                catch (Exception)
                {
                    modbusStatus = "Read Communicaiton Error";
                    SerialPortHw.Release(1);
                    return false;
                }
            }
            else
            {
                modbusStatus = "Serial port not open";
                return false;
            }
        }

        /// <summary>
        /// Reads registers consecutive registers with function 3. The reply is 5 + 2 × registers
        /// bytes: address, 3, byte count, data, CRC. values must hold at least registers entries
        /// and is written only on a valid reply.
        /// </summary>
        public static bool SendFc3(byte address, ushort start, ushort registers, ref ushort[] values)
        {
            if (sp.IsOpen)
            {
                byte[] message = new byte[8];
                byte[] response = new byte[5 + 2 * registers];
                try
                {
                    if (!SerialPortHw.WaitOne(SerialPortHwWaitTimeOutMilliSeconds))
                    {
                        return false;
                    }
                    sp.DiscardOutBuffer();
                    sp.DiscardInBuffer();
                    BuildMessage(address, 3, start, registers, ref message);
                    SerialWrite(message, message.Length);

                    //Evaluate message:
                    bool validResp = GetResponse(address, ref response);
                    SerialPortHw.Release();
                    // With broadcast on, the zero-filled buffer counts as valid, so every value
                    // read becomes 0.
                    if (validResp)
                    {
                        // Data starts at response[3], each register high byte first. Example: data
                        // bytes 01 2C give 0x012C = 300. The length comes from the request; the
                        // byte count at response[2] is not used.
                        for (int i = 0; i < (response.Length - 5) / 2; i++)
                        {
                            values[i] = response[(2 * i) + 3];
                            values[i] <<= 8;
                            values[i] += response[(2 * i) + 4];
                        }
                        modbusStatus = "Read successful";
                    }
                    return validResp;
                }
                catch (Exception)
                {
                    modbusStatus = "Communication Error";
                    SerialPortHw.Release(1);
                    return false;
                }
            }
            else
            {
                modbusStatus = "Serial port not open";
                return false;
            }
        }

        /// <summary>
        /// Single write method
        /// </summary>
        /// <param name="station_id">target station</param>
        /// <param name="reg_addr">target register address</param>
        /// <param name="value">unsigned integer value</param>
        /// <returns></returns>
        public static bool WriteSingleUInt16(byte station_id, ushort reg_addr, ushort value)
        {
            // Retry pattern shared by all typed helpers: a failed transaction is retried until
            // curTrial reaches maxTrial, with 50 ms between attempts. So maxTrial 5 means at most
            // 6 transactions and 250 ms of sleeping on top of the timeouts, and modbusStatus keeps
            // the last failure's text.
            if (sp.IsOpen)
            {
                int curTrial = 0;
                while (true)
                {
                    bool ret = SendFc6(station_id, reg_addr, value);
                    if (ret)
                    {
                        return true; // sucessful
                    }
                    else
                    {
                        if (curTrial >= maxTrial)
                        {
                            break;
                        }
                        else
                        {
                            curTrial = curTrial + 1;
                            System.Threading.Thread.Sleep(DelayMsBeforeRetry);
                        }
                    }
                }
                return false; // exceed max trial
            }
            else
            {
                modbusStatus = "Serial port not open";
                return false;
            }
        }

        /// <summary>
        /// Single write method
        /// </summary>
        /// <param name="station_id">target station</param>
        /// <param name="reg_addr">target register address</param>
        /// <param name="value">signed integer value</param>
        /// <returns></returns>
        public static bool WriteSingleInt16(byte station_id, ushort reg_addr, Int16 value)
        {
            if (sp.IsOpen)
            {
                ushort tmpValue;
                int curTrial = 0;
                // The cast keeps the two's-complement bits: -1 is sent as 0xFFFF and -32768 as
                // 0x8000.
                tmpValue = (ushort)value;
                while (true)
                {
                    bool ret = SendFc6(station_id, reg_addr, tmpValue);
                    if (ret == true)
                    {
                        return true; // sucessful
                    }
                    else
                    {
                        if (curTrial >= maxTrial)
                        {
                            break;
                        }
                        else
                        {
                            curTrial = curTrial + 1;
                            System.Threading.Thread.Sleep(DelayMsBeforeRetry);
                        }
                    }
                }
                return false; // exceed max trial
            }
            else
            {
                modbusStatus = "Serial port not open";
                return false;
            }
        }

        /// <summary>
        /// Single method
        /// </summary>
        /// <param name="station_id">target station</param>
        /// <param name="reg_addr">target register address</param>
        /// <param name="values">unsigned short array</param>
        /// <returns></returns>

        // Modbus FC16 - WRITE UNSIGNED SHORT VALUE
        public static bool WriteUInt16(byte station_id, ushort reg_addr, ushort reg_count, ushort[] values)
        {
            // All reg_count registers go out in one FC16 request with the same retry loop; values
            // must have at least reg_count entries.
            if (sp.IsOpen)
            {
                int curTrial = 0;
                while (true)
                {
                    bool ret = SendFc16(station_id, reg_addr, reg_count, values);
                    if (ret == true)
                    {
                        return true; // sucessful
                    }
                    else
                    {
                        if (curTrial >= maxTrial)
                        {
                            break;
                        }
                        else
                        {
                            curTrial = curTrial + 1;
                            System.Threading.Thread.Sleep(DelayMsBeforeRetry);
                        }
                    }
                }
                return false; // exceed max trial
            }
            else
            {
                modbusStatus = "Serial port not open";
                return false;
            }
        }

        /// <summary>
        /// Single method
        /// </summary>
        /// <param name="station_id">target station</param>
        /// <param name="reg_addr">target register address</param>
        /// <param name="values">signed short array</param>
        /// <returns></returns>

        // Modbus FC16 - WRITE SIGNED SHORT VALUE
        public static bool WriteInt16(byte station_id, ushort reg_addr, ushort reg_count, Int16[] values)
        {
            if (sp.IsOpen)
            {
                ushort[] tmpValues;
                int curTrial = 0;

                while (true)
                {
                    // The signed values are copied bit for bit, 2 bytes each, into a fresh ushort
                    // buffer on every attempt, so -2 becomes 0xFFFE. values shorter than reg_count
                    // makes BlockCopy throw.
                    tmpValues = new ushort[reg_count];
                    System.Buffer.BlockCopy(values, 0, tmpValues, 0, reg_count * 2);
                    bool ret = SendFc16(station_id, reg_addr, reg_count, tmpValues);
                    if (ret == true)
                    {
                        return true; // sucessful
                    }
                    else
                    {
                        if (curTrial >= maxTrial)
                        {
                            break;
                        }
                        else
                        {
                            curTrial = curTrial + 1;
                            System.Threading.Thread.Sleep(DelayMsBeforeRetry);
                        }
                    }
                }
                return false; // exceed max trial
            }
            else
            {
                modbusStatus = "Serial port not open";
                return false;
            }
        }

        /// <summary>
        /// Single method
        /// </summary>
        /// <param name="station_id">target station</param>
        /// <param name="reg_addr">target register address</param>
        /// <param name="values">float array</param>
        /// <returns></returns>

        // Modbus FC16 - WRITE FLOAT
        public static bool WriteSingleFloat(byte station_id, ushort reg_addr, float values)
        {
            if (sp.IsOpen)
            {
                int curTrial = 0;
                ushort registers_cnt = 2;
                ushort[] MultiRes_values = new ushort[registers_cnt];
                byte[] resultArray = new byte[sizeof(float)];
                // BitConverter gives the float's bytes in host order, little-endian on the usual
                // platforms. Example: 1.0f is 0x3F800000, bytes 00 00 80 3F. Without reorderFloat
                // the registers are 0x0000 then 0x3F80; with it, 0x3F80 then 0x0000.
                resultArray = BitConverter.GetBytes(values);
                if (reorderFloat)
                {
                    MultiRes_values[1] = (ushort)((resultArray[1] << 8) | resultArray[0]);
                    MultiRes_values[0] = (ushort)((resultArray[3] << 8) | resultArray[2]);
                }
                else
                {
                    MultiRes_values[0] = (ushort)((resultArray[1] << 8) | resultArray[0]);
                    MultiRes_values[1] = (ushort)((resultArray[3] << 8) | resultArray[2]);
                }
                while (true)
                {
                    bool ret = SendFc16(station_id, reg_addr, registers_cnt, MultiRes_values);
                    if (ret == true)
                    {
                        return true; // sucessful
                    }
                    else
                    {
                        if (curTrial >= maxTrial)
                        {
                            break;
                        }
                        else
                        {
                            curTrial = curTrial + 1;
                            System.Threading.Thread.Sleep(DelayMsBeforeRetry);
                        }
                    }
                }
                return false; // exceed max trial
            }
            else
            {
                modbusStatus = "Serial port not open";
                return false;
            }
        }
        /// <summary>
        /// Single method
        /// </summary>
        /// <param name="station_id">target station</param>
        /// <param name="reg_addr">target register address</param>
        /// <param name="registers_float_quantity">registers float number</param>
        /// <param name="values">float array</param>
        /// <returns></returns>
        // Modbus FC16 - WRITE FLOAT
        public static bool WriteFloat(byte station_id, ushort reg_addr, ushort registers_float_quantity, float[] values)
        {
            if (sp.IsOpen)
            {
                int curTrial = 0;
                // Each float takes two registers, so quantity 2 sends 4 registers in one request;
                // values must hold at least registers_float_quantity entries.
                ushort registers_cnt = (ushort)(registers_float_quantity * 2);
                ushort[] MultiRes_values = new ushort[registers_cnt];
                for (int i = 0; i < registers_float_quantity; i++)
                {
                    byte[] resultArray = new byte[sizeof(float)];
                    resultArray = BitConverter.GetBytes(values[i]);
                    // Word order follows reorderFloat as in WriteSingleFloat, with float i landing
                    // at indexes 2i and 2i + 1.
                    if (reorderFloat)
                    {
                        MultiRes_values[(i * 2) + 1] = (ushort)((resultArray[1] << 8) | resultArray[0]);
                        MultiRes_values[i * 2] = (ushort)((resultArray[3] << 8) | resultArray[2]);
                    }
                    else
                    {
                        MultiRes_values[i * 2] = (ushort)((resultArray[1] << 8) | resultArray[0]);
                        MultiRes_values[(i * 2) + 1] = (ushort)((resultArray[3] << 8) | resultArray[2]);
                    }
                }
                while (true)
                {
                    bool ret = SendFc16(station_id, reg_addr, registers_cnt, MultiRes_values);
                    if (ret == true)
                    {
                        return true; // sucessful
                    }
                    else
                    {
                        if (curTrial >= maxTrial)
                        {
                            break;
                        }
                        else
                        {
                            curTrial = curTrial + 1;
                            System.Threading.Thread.Sleep(DelayMsBeforeRetry);
                        }
                    }
                }
                return false; // exceed max trial
            }
            else
            {
                modbusStatus = "Serial port not open";
                return false;
            }
        }

        /// <summary>
        /// Single method
        /// </summary>
        /// <param name="station_id">target station</param>
        /// <param name="reg_addr">target register address</param>
        /// <param name="value">short buffer</param>
        /// <returns></returns>

        // Modbus FC3 - READ UNSIGNED SHORT VALUE
        public static bool ReadSingleUInt16(byte station_id, ushort reg_addr, ref ushort value)
        {
            // value is written only on success, so a failed read leaves the caller's variable as
            // it was.
            if (sp.IsOpen)
            {
                int curTrial = 0;
                ushort[] values = new ushort[1];
                while (true)
                {
                    bool ret = SendFc3(station_id, reg_addr, 1, ref values);
                    if (ret)
                    {
                        value = values[0];
                        return true; // sucessful
                    }
                    else
                    {
                        if (curTrial >= maxTrial)
                        {
                            break;
                        }
                        else
                        {
                            curTrial = curTrial + 1;
                            System.Threading.Thread.Sleep(DelayMsBeforeRetry);
                        }
                    }
                }
                return false; // exceed max trial
            }
            else
            {
                modbusStatus = "Serial port not open";
                return false;
            }
        }

        /// <summary>
        /// Single method
        /// </summary>
        /// <param name="station_id">target station</param>
        /// <param name="reg_addr">target register address</param>
        /// <param name="value">short buffer</param>
        /// <returns></returns>

        // Modbus FC3 - READ SIGNED SHORT VALUE
        public static bool ReadSingleInt16(byte station_id, ushort reg_addr, ref Int16 value)
        {
            if (sp.IsOpen)
            {
                int curTrial = 0;
                ushort[] values = new ushort[1];
                while (true)
                {
                    bool ret = SendFc3(station_id, reg_addr, 1, ref values);
                    if (ret == true)
                    {
                        // The register's bits are reinterpreted as signed: 0xFFFF reads as -1.
                        value = (Int16)values[0];
                        return true; // sucessful
                    }
                    else
                    {
                        if (curTrial >= maxTrial)
                        {
                            break;
                        }
                        else
                        {
                            curTrial = curTrial + 1;
                            System.Threading.Thread.Sleep(DelayMsBeforeRetry);
                        }
                    }
                }
                return false; // exceed max trial
            }
            else
            {
                modbusStatus = "Serial port not open";
                return false;
            }

        }

        /// <summary>
        /// Single method
        /// </summary>
        /// <param name="station_id">target station</param>
        /// <param name="reg_addr">target register address</param>
        /// <param name="values">short buffer</param>
        /// <returns></returns>
        // Modbus FC3 - READ UINT16
        public static bool ReadUInt16(byte station_id, ushort reg_addr, ushort reg_count, ref ushort[] values)
        {
            // values is filled directly by SendFc3, so it must hold reg_count entries; after a
            // failed attempt it keeps what was there before.
            if (sp.IsOpen)
            {
                int curTrial = 0;
                while (true)
                {
                    bool ret = SendFc3(station_id, reg_addr, reg_count, ref values);
                    if (ret == true)
                    {
                        return true; // sucessful
                    }
                    else
                    {
                        if (curTrial >= maxTrial)
                        {
                            break;
                        }
                        else
                        {
                            curTrial = curTrial + 1;
                            System.Threading.Thread.Sleep(DelayMsBeforeRetry);
                        }
                    }
                }
                return false; // exceed max trial
            }
            else
            {
                modbusStatus = "Serial port not open";
                return false;
            }
        }

        /// <summary>
        /// Single method
        /// </summary>
        /// <param name="station_id">target station</param>
        /// <param name="reg_addr">target register address</param>
        /// <param name="values">short buffer</param>
        /// <returns></returns>
        // Modbus FC3 - READ INT16
        public static bool ReadInt16(byte station_id, ushort reg_addr, ushort reg_count, ref Int16[] values)
        {
            if (sp.IsOpen)
            {
                int curTrial = 0;
                while (true)
                {
                    // Each attempt gets a fresh ushort buffer. Only a successful read is copied
                    // bit for bit into values, so 0x8000 arrives as -32768, and values is
                    // untouched on failure.
                    ushort[] tmpvalues = new ushort[reg_count];
                    bool ret = SendFc3(station_id, reg_addr, reg_count, ref tmpvalues);
                    if (ret == true)
                    {
                        System.Buffer.BlockCopy(tmpvalues, 0, values, 0, reg_count * 2);
                        return true; // sucessful
                    }
                    else
                    {
                        if (curTrial >= maxTrial)
                        {
                            break;
                        }
                        else
                        {
                            curTrial = curTrial + 1;
                            System.Threading.Thread.Sleep(DelayMsBeforeRetry);
                        }
                    }
                }
                return false; // exceed max trial
            }
            else
            {
                modbusStatus = "Serial port not open";
                return false;
            }
        }

        /// <summary>
        /// read 32-bit signed data from slave
        /// </summary>
        /// <param name="station_id">target station</param>
        /// <param name="reg_addr">target register address</param>
        /// <param name="reg_count">total registers</param>
        /// <param name="values">int buffer</param>
        /// <returns></returns>
        // Modbus FC3 - READ INT32
        public static bool ReadInt32(byte station_id, ushort reg_addr, ushort reg_count, ref int[] values)
        {
            // split read transaction if register count is larger than 50 to prevent incomplete responses.
            if (reg_count > 50)
            {
                // reg_count counts 32-bit values, two registers each, so the first 50 take
                // registers reg_addr to reg_addr + 99. The second request therefore starts at
                // reg_addr + 100 and fills values from index 50. Example: 70 values read 100
                // registers, then 40 more. Only one split happens.
                if (!ReadInt32_EX(station_id, reg_addr, 50, ref values, 0)) return false;
                if (!ReadInt32_EX(station_id, (ushort)(reg_addr + 100), (ushort)(reg_count - 50), ref values, 50)) return false;
                else return true;
            }
            else
            {
                return ReadInt32_EX(station_id, reg_addr, reg_count, ref values, 0);
            }
        }

        // Modbus FC3 - READ INT32
        public static bool ReadInt32_EX(byte station_id, ushort reg_addr, ushort reg_count, ref int[] values, int offset)
        {
            // Reads reg_count 32-bit values as twice that many registers and stores them from
            // index offset; values needs at least offset + reg_count entries, and earlier entries
            // are left alone.
            if (sp.IsOpen)
            {
                int curTrial = 0;
                while (true)
                {
                    ushort[] hlvalues = new ushort[reg_count * 2];
                    bool ret = SendFc3(station_id, reg_addr, (ushort)(reg_count * 2), ref hlvalues);
                    if (ret == true)
                    {
                        for (int i = 0; i < reg_count; i++)
                        {
                            // The first register of each pair is the low word, whatever
                            // reorderFloat says. Example: 0x0001, 0x0002 give 0x00020001 = 131073,
                            // and 0xFFFF, 0xFFFF give -1 because the shifted high word fills the
                            // sign bit.
                            values[i + offset] = (hlvalues[i * 2 + 1] << 16) | hlvalues[i * 2];
                        }
                        return true; // sucessful
                    }
                    else
                    {
                        if (curTrial >= maxTrial)
                        {
                            break;
                        }
                        else
                        {
                            curTrial = curTrial + 1;
                            System.Threading.Thread.Sleep(DelayMsBeforeRetry);
                        }
                    }
                }
                return false; // exceed max trial
            }
            else
            {
                modbusStatus = "Serial port not open";
                return false;
            }
        }

        // Modbus FC3 - READ SINGLE FLOAT
        public static bool ReadSingleFloat(byte station_id, ushort reg_addr, ref float values)
        {
            // Reads two registers and rebuilds the float's bit pattern, undoing WriteSingleFloat's
            // order, so a value written and read with the same reorderFloat comes back unchanged.
            // Example: 0x0000, 0x3F80 without reordering give 0x3F800000 = 1.0f.
            if (sp.IsOpen)
            {
                int curTrial = 0;
                ushort registers_cnt = 2;
                ushort[] tmpfloatbuf = new ushort[registers_cnt];
                while (true)
                {
                    bool ret = SendFc3(station_id, reg_addr, registers_cnt, ref tmpfloatbuf);
                    if (ret == true)
                    {
                        UInt32 highlowvalues;
                        if (reorderFloat)
                        {
                            highlowvalues = tmpfloatbuf[0]; highlowvalues <<= 16; highlowvalues += tmpfloatbuf[1];
                        }
                        else
                        {
                            highlowvalues = tmpfloatbuf[1]; highlowvalues <<= 16; highlowvalues += tmpfloatbuf[0];
                        }
                        // GetBytes and ToSingle both use host byte order, so the result is the
                        // float with exactly those 32 bits; NaN bit patterns arrive as NaN, which
                        // Open tests for.
                        values = BitConverter.ToSingle(BitConverter.GetBytes(highlowvalues), 0);
                        return true; // sucessful
                    }
                    else
                    {
                        if (curTrial >= maxTrial)
                        {
                            break;
                        }
                        else
                        {
                            curTrial = curTrial + 1;
                            System.Threading.Thread.Sleep(DelayMsBeforeRetry);
                        }
                    }
                }
                return false; // exceed max trial
            }
            else
            {
                modbusStatus = "Serial port not open";
                return false;
            }
        }

        /// <summary>
        /// Single method
        /// </summary>
        /// <param name="station_id">target station</param>
        /// <param name="reg_addr">target register address</param>
        /// <param name="values">float buffer</param>
        /// <returns></returns>
        // Modbus FC3 - READ FLOAT
        public static bool ReadFloat(byte station_id, ushort reg_addr, ushort registers_float_quantity, ref float[] values)
        {
            // Reads registers_float_quantity floats in one request of twice as many registers and
            // decodes each pair as ReadSingleFloat does. values must hold that many entries and is
            // written only after the whole read succeeds.
            if (sp.IsOpen)
            {
                int curTrial = 0;
                ushort registers_cnt = (ushort)(registers_float_quantity * 2);
                ushort[] tmpfloatbuf = new ushort[registers_cnt];
                while (true)
                {
                    bool ret = SendFc3(station_id, reg_addr, registers_cnt, ref tmpfloatbuf);
                    if (ret == true)
                    {
                        for (int i = 0; i < registers_float_quantity; i++)
                        {
                            UInt32 highlowvalues;
                            if (reorderFloat)
                            {
                                highlowvalues = tmpfloatbuf[i * 2]; highlowvalues <<= 16; highlowvalues += tmpfloatbuf[(i * 2) + 1];
                            }
                            else
                            {
                                highlowvalues = tmpfloatbuf[(i * 2) + 1]; highlowvalues <<= 16; highlowvalues += tmpfloatbuf[i * 2];
                            }
                            values[i] = BitConverter.ToSingle(BitConverter.GetBytes(highlowvalues), 0);
                        }
                        return true; // sucessful
                    }
                    else
                    {
                        if (curTrial >= maxTrial)
                        {
                            break;
                        }
                        else
                        {
                            curTrial = curTrial + 1;
                            System.Threading.Thread.Sleep(DelayMsBeforeRetry);
                        }
                    }
                }
                return false; // exceed max trial
            }
            else
            {
                modbusStatus = "Serial port not open";
                return false;
            }
        }

        /// <summary>
        /// Set read time out.
        /// </summary>
        /// <param name="milliseconds">milliseconds</param>
        public static void SetReadTimeOut(int milliseconds)
        {
            // Replaces the read timeout without saving the old one, so ResetTimeout still returns
            // to the value saved earlier.
            if (sp.IsOpen)
            {
                sp.ReadTimeout = milliseconds;
            }
        }

        /// <summary>
        /// store port setting before scanning.
        /// </summary>
        public static void StorePortSetting()
        {
            // Captures baud rate, parity, stop bits, timeouts and the station-ID check into the
            // fields TryOpen also uses. The port name and Backup_Valid are not touched, and a
            // later TryOpen on an open port overwrites this copy.
            if (sp.IsOpen)
            {
                Bakup_BaudRate = sp.BaudRate;
                Backup_Parity = sp.Parity;
                Backup_StopBits = sp.StopBits;
                Backup_ReadTimeout = sp.ReadTimeout;
                Backup_WriteTimeout = sp.WriteTimeout;
                Backup_checkStationID = checkStationID;
            }
        }

        /// <summary>
        /// restore port setting after test done.
        /// </summary>
        public static void RestorePortSetting()
        {
            // Writes back the values last captured by StorePortSetting or TryOpen; the port name
            // stays as it is, and nothing happens while the port is closed.
            if (sp.IsOpen)
            {
                sp.BaudRate = Bakup_BaudRate;
                sp.Parity = Backup_Parity;
                sp.StopBits = Backup_StopBits;
                sp.ReadTimeout = Backup_ReadTimeout;
                sp.WriteTimeout = Backup_WriteTimeout;
                checkStationID = Backup_checkStationID;
            }
        }

        /// <summary>
        /// Scan baud rates indexed by baudRate_id in TryReadFc3, from 0 for 9600 to 4 for 115200.
        /// </summary>
        private static int[] baudrates = new int[]{
            9600, 19200, 38400, 57600, 115200
        };
        /// <summary>
        /// parity and stopbits are indexed by the same dataType_id, so each index is one frame
        /// format: 0 None/One, 1 None/Two, 2 Even/One, 3 Even/Two, 4 Odd/One, 5 Odd/Two.
        /// </summary>
        private static System.IO.Ports.Parity[] parity = new System.IO.Ports.Parity[]{
            System.IO.Ports.Parity.None, System.IO.Ports.Parity.None, 
            System.IO.Ports.Parity.Even, System.IO.Ports.Parity.Even,
            System.IO.Ports.Parity.Odd, System.IO.Ports.Parity.Odd
        };
        private static System.IO.Ports.StopBits[] stopbits = new System.IO.Ports.StopBits[]{
            System.IO.Ports.StopBits.One, System.IO.Ports.StopBits.Two,
            System.IO.Ports.StopBits.One, System.IO.Ports.StopBits.Two,
            System.IO.Ports.StopBits.One, System.IO.Ports.StopBits.Two
        };

        /// <summary>
        /// Total attempts per TryReadFc3 call, not retries after the first.
        /// </summary>
        private static int ScanMaxTrial = 2;

        /// <summary>
        /// Single-slot lock on the port. Transactions take it before discarding buffers and release
        /// it once the reply is read, and the open, close and scan methods hold it while they
        /// change the port. With a maximum count of 1, an unmatched Release throws
        /// SemaphoreFullException.
        /// </summary>
        public static Semaphore SerialPortHw = new Semaphore(1, 1);
        private const int SerialPortHwWaitTimeOutMilliSeconds = 2000;
        /// <summary>
        /// TryOpen sets it at once and clears it if opening fails; TryClose clears it and sets it
        /// again when it cannot get the semaphore.
        /// </summary>
        public static bool TryOpenNow = false;

        /// <summary>
        /// Probes one station at one baud rate and frame format. The port settings are changed in
        /// place, a function-3 request is sent up to ScanMaxTrial times 20 ms apart, and success
        /// means a reply GetResponse accepts. The semaphore is held across all attempts, and the
        /// new settings stay on the port afterwards.
        /// </summary>
        public static bool TryReadFc3(int baudRate_id, int timeout, int dataType_id, byte address, ushort start, ushort registers)
        {
            int nCurTrial = ScanMaxTrial;
            byte[] message = new byte[8];
            // Sized for a normal reply: 5 framing bytes plus 2 per register.
            byte[] response = new byte[5 + (2 * registers)];
            // wait for previous transaction to be done.
            if (!SerialPortHw.WaitOne(SerialPortHwWaitTimeOutMilliSeconds))
            {
                return false;
            }
            //Open Serial port
            sp.BaudRate = baudrates[baudRate_id];
            // dataType_id picks parity and stop bits from the same row of the two tables; for
            // example, 3 gives even parity with two stop bits.
            sp.Parity = parity[dataType_id];
            sp.StopBits = stopbits[dataType_id];
            sp.ReadTimeout = timeout;
            // A write that blocks longer than 20 ms throws, and the catch counts that as a failed
            // attempt.
            sp.WriteTimeout = 20;
            bool validResp;
            do
            {
                try
                {
                    sp.DiscardOutBuffer();
                    sp.DiscardInBuffer();
                    BuildMessage(address, 3, start, registers, ref message);
                    SerialWrite(message, message.Length);

                    //Evaluate message:
                    validResp = GetResponse(address, ref response);
                }
                catch (Exception)
                {
                    validResp = false;
                }
                if (validResp)
                {
                    break;
                }
                // The pause follows every failed attempt, including the last, so two failures cost
                // two pauses plus two read timeouts.
                Thread.Sleep(20);
                nCurTrial--;
            }
            while (nCurTrial > 0);
            SerialPortHw.Release(1);
            return validResp;
        }

        /// <summary>
        /// Opens portName at 9600 baud, 8 data bits, no parity, one stop bit and 100 ms timeouts,
        /// without Open's factory queries. If a port is already open, its name and settings are
        /// saved first for TryClose.
        /// </summary>
        public static bool TryOpen(string portName)
        {
            TryOpenNow = true;
            if (sp.IsOpen == true)
            {
                // store current port status
                Backup_Valid = true;
                Bakup_PortName = sp.PortName;
                Bakup_BaudRate = sp.BaudRate;
                Backup_Parity = sp.Parity;
                Backup_StopBits = sp.StopBits;
                Backup_ReadTimeout = sp.ReadTimeout;
                Backup_WriteTimeout = sp.WriteTimeout;
                Backup_checkStationID = checkStationID;
                // Returning here keeps the current baud rate and format, and leaves Backup_Valid
                // true so TryClose writes back the same values.
                if (sp.PortName == portName)
                {
                    return true;
                }
                // wait for previous transaction to be done.
                if (!SerialPortHw.WaitOne(SerialPortHwWaitTimeOutMilliSeconds))
                {
                    TryOpenNow = false;
                    return false;
                }

                // The old port is closed while the semaphore is held, so no transaction runs
                // between closing it and opening the new one; PortName can only be changed on a
                // closed port.
                sp.Close();
                sp.PortName = portName;
                sp.BaudRate = 9600;
                sp.DataBits = 8;
                sp.Parity = System.IO.Ports.Parity.None;
                sp.StopBits = System.IO.Ports.StopBits.One;
                sp.DtrEnable = true;
                sp.RtsEnable = true;
                sp.ReadTimeout = 100;
                sp.WriteTimeout = 100;

                int nRetry = maxTrial_OpenPort;
                while (nRetry-- > 0)
                {
                    try
                    {
                        sp.Open();
                        // The slot taken above is returned only once the new port opens; a failed
                        // attempt that will be retried keeps it through the sleep.
                        SerialPortHw.Release();
                    }
                    catch (Exception e)
                    {
                        if (nRetry == 0)
                        {
                            TryOpenNow = false;
                            modbusStatus = "Error opening " + portName + ": " + e.Message;
                            SerialPortHw.Release(1);
                            return false;
                        }
                        System.Threading.Thread.Sleep(DelayTrial_OpenPort_ms);
                        continue;
                    }
                    break;
                }
                return true;
            }
            else
            {
                // With no port open there is nothing to restore, so TryClose will close the port
                // instead. This branch does not take the semaphore; the send methods refuse to run
                // while the port is closed.
                Backup_Valid = false;
                sp.PortName = portName;
                sp.BaudRate = 9600;
                sp.DataBits = 8;
                sp.Parity = System.IO.Ports.Parity.None;
                sp.StopBits = System.IO.Ports.StopBits.One;
                sp.DtrEnable = true;
                sp.RtsEnable = true;
                sp.ReadTimeout = 100;
                sp.WriteTimeout = 100;

                int nRetry = maxTrial_OpenPort;
                while (nRetry-- > 0)
                {
                    try
                    {

                        sp.Open();
                    }
                    catch (Exception e)
                    {
                        if (nRetry == 0)
                        {
                            TryOpenNow = false;
                            modbusStatus = "Error opening " + portName + ": " + e.Message;
                            return false;
                        }
                        System.Threading.Thread.Sleep(DelayTrial_OpenPort_ms);
                        continue;
                    }
                    break;
                }
                return true;
            }
        }
        /// <summary>
        /// Ends a scan begun by TryOpen. With a saved state, the earlier port, baud rate, format,
        /// timeouts and station-ID check are put back, reopening only if the port name changed;
        /// without one, the scanned port is closed. DataBits stays at the 8 that TryOpen set.
        /// </summary>
        public static bool TryClose()
        {
            TryOpenNow = false;
            if (sp.IsOpen)
            {
                // wait for previous transaction to be done.
                if (!SerialPortHw.WaitOne(SerialPortHwWaitTimeOutMilliSeconds))
                {
                    // set backup again.
                    TryOpenNow = true;
                    return false;
                }
                if (Backup_Valid)
                {
                    bool portChange = false;
                    // The port name can only be changed while the port is closed, so it is closed
                    // here and reopened after the other settings are applied.
                    if (sp.PortName != Bakup_PortName)
                    {
                        sp.Close();
                        sp.PortName = Bakup_PortName;
                        portChange = true;
                    }
                    sp.BaudRate = Bakup_BaudRate;
                    sp.Parity = Backup_Parity;
                    sp.StopBits = Backup_StopBits;
                    sp.ReadTimeout = Backup_ReadTimeout;
                    sp.WriteTimeout = Backup_WriteTimeout;
                    checkStationID = Backup_checkStationID;
                    sp.DtrEnable = true;
                    sp.RtsEnable = true;
                    if (portChange)
                    {
                        try
                        {
                            // If reopening the saved port fails, the slot is still returned and
                            // false is reported, with the port left closed.
                            sp.Open();
                            // release for next transaction.
                            SerialPortHw.Release();
                        }
                        catch (Exception err)
                        {
                            modbusStatus = "Error opening " + Bakup_PortName + ": " + err.Message;
                            SerialPortHw.Release(1);
                            return false;
                        }
                    }
                    else
                    {
                        // release for next transaction.
                        SerialPortHw.Release();
                    }
                    return true;
                }
                else
                {
                    try
                    {
                        sp.Close();
                        // release for next transaction.
                        SerialPortHw.Release(1);
                    }
                    catch (Exception err)
                    {
                        modbusStatus = "Error closing " + sp.PortName + ": " + err.Message;
                        SerialPortHw.Release(1);
                        return false;
                    }
                    modbusStatus = sp.PortName + " closed successfully";
                    return true;
                }
            }
            else
            {
                modbusStatus = sp.PortName + " is not open";
                return true;
            }
        }
    }
}
