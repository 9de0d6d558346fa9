using System;

namespace Ctrl_Profile
{
    /// <summary>
    /// One analog output's configuration block, 12 registers at 64 (OUT1) or 96 (OUT2), in
    /// register order.
    /// </summary>
    public struct output
    {
        /// <summary>0 = voltage, 1 = current.</summary>
        public Int16 voltageOrCunnent;
        public Int16 upperOutRange;
        public Int16 lowerOutRange;
        /// <summary>Modbus quantity code.</summary>
        public Int16 phyQuantity;
        public Int16 upperMeasureRange;
        public Int16 lowerMeasureRange;
        public Int16 responseRate;
        public Int16 alarmMode;
        /// <summary>Alarm switch points and levels, in tenths.</summary>
        public Int16 upperPoint;
        public Int16 lowerPoint;
        public Int16 upperLevel;
        public Int16 lowerLevel;
    }

    /// <summary>
    /// Factory commands, written with their value to the mailbox at 768.
    /// </summary>
    public enum FactoryCommand : ushort
    {
        calibReset = 514,
        sensorCalibration = 515,
        sensorCalibrationSelectedMethod = 516,
        backup = 1025,
        recall = 1026,
    }

    public enum AutoCalibrationMethod : ushort
    {
        SingleTp = 0,
    }

    /// <summary>
    /// Factory registers (byte offsets). The RH table holds 10 floats at formulaH and their
    /// standards at formulaHx, the temperature table likewise at formulaT / formulaTx.
    /// </summary>
    public enum RegFactoryAddress : ushort
    {
        formulaH = 1280,
        formulaHx = 1320,
        formulaT = 1360,
        formulaTx = 1400,
        vaporZero = 0x0204,
        resetOptionRegister = 0xA000,
    }

    /// <summary>
    /// Auto calibration registers. The log (count, duty, Hd, Ts) starts at calLogCount;
    /// singleTpRHref, SP_StandardRHRaw and Au_248_36CalRHrefCtrl_L are not known from the code
    /// and sit in free float space of the 0xA0xx area.
    /// </summary>
    public enum AutoCalibrationRegister : ushort
    {
        singleTpRHref = 41000,
        SP_StandardRHRaw = 41016,
        Au_248_36CalRHrefCtrl_L = 41100,
        calLogCount = 45056,
        Au_24_36NSCalRHrefCtrl_L = 45058,
        Au_24_36RaRtG_Norm = 45260,
        Au_24_36NSRevDerivC_L = 45460,
    }

    public enum RegSensingAddress : ushort
    {
        tempFarField = 45258,
    }

    public enum RegCalibrationAddress : ushort
    {
        AuNSCalLogHr_UH = 45464,
    }
}
