/*
 * Names fixed ushort addresses for the device's fields, grouped into numbered blocks. Within a
 * group the step between neighbours is constant (1, 2, 4, 8 or 40), and several groups repeat an
 * earlier group's layout at a fixed offset. The gap to the next constant is the room an entry has,
 * so a new or moved value must fit a free gap.
 */
namespace UI01
{
	/// <summary>
	/// Holds only constants, so each use is compiled in as a literal.
	/// </summary>
	internal class Regs
	{
		public const ushort output1 = 0;

		/// <summary>
		/// output1 and output2 are four apart, matching the four-step runs below.
		/// </summary>
		public const ushort output2 = 4;

		public const ushort firmwareVersion = 16;

		public const ushort firmwareChecksum = 26;

		public const ushort serialNo = 32;

		public const ushort address485 = 48;

		public const ushort baud485 = 50;

		public const ushort dataType485 = 52;

		/// <summary>
		/// The ch1 block runs from 64 to 86 in steps of two.
		/// </summary>
		public const ushort ch1_voltageOrCunnent = 64;

		public const ushort ch1_upperOutRange = 66;

		public const ushort ch1_lowerOutRange = 68;

		public const ushort ch1_phyQuantity = 70;

		public const ushort ch1_upperMeasureRange = 72;

		public const ushort ch1_lowerMeasureRange = 74;

		public const ushort ch1_responseRate = 76;

		public const ushort ch1_alarmMode = 78;

		public const ushort ch1_upperPoint = 80;

		public const ushort ch1_lowerPoint = 82;

		public const ushort ch1_upperLevel = 84;

		public const ushort ch1_lowerLevel = 86;

		/// <summary>
		/// The ch2 block copies the ch1 layout 32 higher, so ch1_alarmMode 78 becomes ch2_alarmMode
		/// 110.
		/// </summary>
		public const ushort ch2_voltageOrCunnent = 96;

		public const ushort ch2_upperOutRange = 98;

		public const ushort ch2_lowerOutRange = 100;

		public const ushort ch2_phyQuantity = 102;

		public const ushort ch2_upperMeasureRange = 104;

		public const ushort ch2_lowerMeasureRange = 106;

		public const ushort ch2_responseRate = 108;

		public const ushort ch2_alarmMode = 110;

		public const ushort ch2_upperPoint = 112;

		public const ushort ch2_lowerPoint = 114;

		public const ushort ch2_upperLevel = 116;

		public const ushort ch2_lowerLevel = 118;

		/// <summary>
		/// Both period entries step by four; the ADC and value entries from 136 to 152 step by two.
		/// </summary>
		public const ushort upperRHperiod = 128;

		public const ushort lowerRHperiod = 132;

		public const ushort upperRHADC = 136;

		public const ushort lowerRHADC = 138;

		public const ushort upperRH = 140;

		public const ushort lowerRH = 142;

		public const ushort upperDegCelsiusADC = 144;

		public const ushort lowerDegCelsiusADC = 146;

		public const ushort upperDegCelsius = 148;

		public const ushort lowerDegCelsius = 150;

		public const ushort airPressure = 152;

		/// <summary>
		/// The FT group repeats 128 to 152 exactly 32 higher: upperRHperiod 128 becomes 160,
		/// lowerDegCelsius 150 becomes 182, and airPressure 152 pairs with airPressureBackup 184.
		/// </summary>
		public const ushort upperRHperiodFT = 160;

		public const ushort lowerRHperiodFT = 164;

		public const ushort upperRHADCFT = 168;

		public const ushort lowerRHADCFT = 170;

		public const ushort upperRHFT = 172;

		public const ushort lowerRHFT = 174;

		public const ushort upperDegCelsiusADCFT = 176;

		public const ushort lowerDegCelsiusADCFT = 178;

		public const ushort upperDegCelsiusFT = 180;

		public const ushort lowerDegCelsiusFT = 182;

		public const ushort airPressureBackup = 184;

		public const ushort yearCalibration = 188;

		public const ushort monthDateCalibration = 190;

		public const ushort intervalAC = 192;

		public const ushort rs232ORrs485 = 194;

		public const ushort intervalAC_LowTd = 196;

		public const ushort upperRHperiod_P2H = 198;

		public const ushort lowerRHperiod_P2H = 202;

		/// <summary>
		/// The FT pair sits eight above the P2H pair, so 198 and 202 become 206 and 210.
		/// </summary>
		public const ushort upperRHperiod_P2H_FT = 206;

		public const ushort lowerRHperiod_P2H_FT = 210;

		/// <summary>
		/// Four consecutive entries, 214 to 220, two apart.
		/// </summary>
		public const ushort LCM_S1_phyQuantity = 214;

		public const ushort LCM_S2_phyQuantity = 216;

		public const ushort LCM_S3_phyQuantity = 218;

		public const ushort LCM_S4_phyQuantity = 220;

		public const ushort System_status = 256;

		public const ushort firmwareChecksumSecurity = 272;

		public const ushort keyRS485 = 274;

		public const ushort manufacturing = 276;

		public const ushort p14ORmk33 = 278;

		public const ushort SensorC30 = 280;

		public const ushort P2Hmode = 282;

		public const ushort RHperiod = 288;

		public const ushort DegCelsiusADC = 292;

		public const ushort sensorValueSTM = 294;

		/// <summary>
		/// Eight entries from 296 to 310 in steps of two: four DAC values, then four matching
		/// output values.
		/// </summary>
		public const ushort Out1VoltageDAC = 296;

		public const ushort Out1CurrentDAC = 298;

		public const ushort Out2VoltageDAC = 300;

		public const ushort Out2CurrentDAC = 302;

		public const ushort Out1Voltage = 304;

		public const ushort Out1Current = 306;

		public const ushort Out2Voltage = 308;

		public const ushort Out2Current = 310;

		/// <summary>
		/// Five coefficients, X0 to X4, from 512 to 528 in steps of four.
		/// </summary>
		public const ushort polynomialX0 = 512;

		public const ushort polynomialX1 = 516;

		public const ushort polynomialX2 = 520;

		public const ushort polynomialX3 = 524;

		public const ushort polynomialX4 = 528;

		/// <summary>
		/// Table starts with uneven gaps: 40 to tbADC, 24 to tbDP, 32 to tbDPadj, and 32 to
		/// acPeriodRH1.
		/// </summary>
		public const ushort tbPeriodRH = 544;

		public const ushort tbADC = 584;

		public const ushort tbDP = 608;

		public const ushort tbDPadj = 640;

		/// <summary>
		/// Five period entries step by four (672 to 688), then five ADC entries step by two (692 to
		/// 700).
		/// </summary>
		public const ushort acPeriodRH1 = 672;

		public const ushort acPeriodRH2 = 676;

		public const ushort acPeriodRH3 = 680;

		public const ushort acPeriodRH4 = 684;

		public const ushort acPeriodRH5 = 688;

		public const ushort acADC1 = 692;

		public const ushort acADC2 = 694;

		public const ushort acADC3 = 696;

		public const ushort acADC4 = 698;

		public const ushort acADC5 = 700;

		public const ushort acRatio = 702;

		public const ushort acOffset = 704;

		/// <summary>
		/// The _2nd output entries step by eight, from 720 to 760.
		/// </summary>
		public const ushort OutVoltageDAC_2nd = 720;

		public const ushort OutCurrentDAC_2nd = 728;

		public const ushort Out1Voltage_2nd = 736;

		public const ushort Out1Current_2nd = 744;

		public const ushort Out2Voltage_2nd = 752;

		public const ushort Out2Current_2nd = 760;

		/// <summary>
		/// Main_Function and Sub_Function are adjacent (768 and 769), and Values starts at 770.
		/// </summary>
		public const ushort Main_Function = 768;

		public const ushort Sub_Function = 769;

		public const ushort Values = 770;

		/// <summary>
		/// Twenty entries step by four from Temperature at 1024 to ReservedFloat4 at 1100.
		/// </summary>
		public const ushort Temperature = 1024;

		public const ushort Relative_Humidity = 1028;

		public const ushort DP_Temperature = 1032;

		public const ushort FP_Temperature = 1036;

		public const ushort WB_Temperature = 1040;

		public const ushort PWS = 1044;

		public const ushort PW = 1048;

		public const ushort Mixture_Ratio = 1052;

		public const ushort Absolute_Humidity = 1056;

		public const ushort Specific_Enthalpy = 1060;

		public const ushort Humidity_PPMWW = 1064;

		public const ushort Humidity_PPMVV = 1068;

		public const ushort Humidity_PPMWV = 1072;

		public const ushort Tcelsisu = 1076;

		public const ushort Hraw = 1080;

		public const ushort Hcomp = 1084;

		public const ushort Tboard = 1088;

		public const ushort Tpt100_Raw = 1092;

		public const ushort ReservedFloat3 = 1096;

		public const ushort ReservedFloat4 = 1100;

		/// <summary>
		/// Eight tables, from 1280 to 1560, each 40 above the previous one.
		/// </summary>
		public const ushort RHunit_2nd = 1280;

		public const ushort RHstd_2nd = 1320;

		public const ushort DegCelsiusUnit_2nd = 1360;

		public const ushort DegCelsiusStd_2nd = 1400;

		/// <summary>
		/// The four FT tables repeat the order of the four tables above, 160 higher.
		/// </summary>
		public const ushort RHunit_FT_2nd = 1440;

		public const ushort RHstd_FT_2nd = 1480;

		public const ushort DegCelsiusUnit_FT_2nd = 1520;

		public const ushort DegCelsiusStd_FT_2nd = 1560;

		/// <summary>
		/// ModelName is four above ImgLength, and OutputMask is sixteen above ModelName.
		/// </summary>
		public const ushort ImgLength = 1600;

		public const ushort ModelName = 1604;

		/// <summary>
		/// Entries from 1620 to 1652 step by two.
		/// </summary>
		public const ushort OutputMask = 1620;

		public const ushort TMmax = 1622;

		public const ushort TMmin = 1624;

		public const ushort DPmax = 1626;

		public const ushort DPmin = 1628;

		public const ushort FPmax = 1630;

		public const ushort FPmin = 1632;

		public const ushort DegCelsiusADC_board = 1634;

		public const ushort DegCelsius_board = 1636;

		public const ushort RHupperDegCelsius_board = 1638;

		public const ushort RHlowerDegCelsius_board = 1640;

		public const ushort TMupperDegCelsius_board = 1642;

		public const ushort TMlowerDegCelsius_board = 1644;

		/// <summary>
		/// The four board FT entries sit eight above their plain counterparts, so
		/// RHupperDegCelsius_board 1638 becomes 1646.
		/// </summary>
		public const ushort RHupperDegCelsius_board_FT = 1646;

		public const ushort RHlowerDegCelsius_board_FT = 1648;

		public const ushort TMupperDegCelsius_board_FT = 1650;

		public const ushort TMlowerDegCelsius_board_FT = 1652;
	}
}
