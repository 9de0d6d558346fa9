namespace Modbus_Poll
{
    /// <summary>
    /// Register addresses that modbus.Open reads while it configures a unit (byte offsets, as in
    /// UI01.Regs).
    /// </summary>
    static class PortInfo
    {
        public enum ThsFactory : ushort
        {
            /// <summary>Low byte 0 = ready; DP, alternate mode, lock and evaluation bits above.</summary>
            SystemStatus = 256,
            /// <summary>Channel mask, shifted above the 12 quantity bits of the output mask.</summary>
            ChannelMask = 258,
        }

        public enum ThsScaling : ushort
        {
            /// <summary>Two floats.</summary>
            OutputMaxDefaultValue = 40984,
            /// <summary>One float.</summary>
            OutputBufferOnOffset = 40992,
        }

        public enum ThsConfig : ushort
        {
            /// <summary>Quantity code of OUT1 (UI01.Regs.ch1_phyQuantity).</summary>
            OutputQuantitySelectionRegister1 = 70,
            /// <summary>Quantity code of OUT2 (UI01.Regs.ch2_phyQuantity).</summary>
            OutputQuantitySelectionRegister2 = 102,
        }
    }
}
