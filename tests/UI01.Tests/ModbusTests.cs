/*
 * Calls the Modbus master directly against the unit of the shared Device fixture. Opening reads
 * the unit's factory data and replaces invalid settings. A missing port fails with a status text,
 * and a station that stays silent fails only after its retries. The constructor closes the
 * connection, so each test starts closed. The xUnit "Device" collection keeps these tests from
 * running in parallel with the form tests that use the same unit.
 */
using System.Diagnostics;
using Ctrl_Profile;
using Modbus_Poll;
using Xunit;

namespace UI01.Tests
{
    [Collection("Device")]
    public class ModbusTests
    {
        readonly Device device;

        public ModbusTests(Device device)
        {
            this.device = device;
            // Closing here means a port left open by an earlier test in the collection does not
            // carry over, so each test has to open it again itself.
            modbus.Close();
        }

        [Fact]
        public void OpenReadsTheUnitAndRepairsAnInvalidQuantity()
        {
            Assert.True(device.Open(), modbus.modbusStatus);
            Assert.Equal("V1.2.1", ThsController.factoryFwVersion);
            Assert.True(ThsController.factorySupportAoutSpan);
            Assert.Equal(new short[] { 80, -40, 60, -80 }, ThsController.factoryMeasRange);
            Assert.Equal(9, ThsController.physical_quantitys.Length);
            Assert.Equal("Dew Point Temperature", ThsController.physical_quantitys[2]);

            // These three writes are ones the reopen should reject: 0x00FF at word 70, a NaN at
            // 40988 after a valid 0.5, and infinity at 40992. After the reopen, word 70 reads 1
            // and all three floats read 0, so the valid 0.5 is reset as well.
            Assert.True(modbus.WriteSingleUInt16(1, 70, 0x00FF));
            Assert.True(modbus.WriteFloat(1, 40984, 2, new[] { 0.5f, float.NaN }));
            Assert.True(modbus.WriteSingleFloat(1, 40992, float.PositiveInfinity));
            modbus.Close();
            Assert.True(device.Open(), modbus.modbusStatus);
            Assert.Equal(1, device.Word(70));
            Assert.Equal(new[] { 0f, 0f, 0f }, new[] { device.Float(40984), device.Float(40988), device.Float(40992) });
            Assert.Equal(0, device.Word(102));
        }

        [Fact]
        public void OpenOfAMissingPortFails()
        {
            Assert.False(modbus.Open("/dev/no-such-port", 9600, 8, System.IO.Ports.Parity.None,
                System.IO.Ports.StopBits.One, 300, 300, 2, false));
            Assert.StartsWith("Error opening /dev/no-such-port", modbus.modbusStatus);
            Assert.False(modbus.IsOpen());
        }

        [Fact]
        public void ReadFromAStationThatDoesNotAnswerFailsAfterTheRetries()
        {
            Assert.True(device.Open(), modbus.modbusStatus);
            ushort value = 0;
            Stopwatch watch = Stopwatch.StartNew();
            Assert.False(modbus.ReadSingleUInt16(9, 48, ref value));
            Assert.Equal("IO error", modbus.modbusStatus);
            // The lower bound shows that the read waited through its retries rather than failing
            // at once. The next read at station 1 shows the port is still usable afterwards.
            Assert.InRange(watch.ElapsedMilliseconds, 900, 5000);
            Assert.True(modbus.ReadSingleUInt16(1, 48, ref value));
            Assert.Equal(1, value);
        }
    }
}
