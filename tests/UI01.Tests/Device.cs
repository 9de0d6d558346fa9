using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using Ctrl_Profile;
using Modbus_Poll;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UI01.Tests
{
    /// <summary>
    /// Runs the device stand-in (stubs/device.sh) on a socat pair for the tests, with its memory
    /// dumped to a file after every write.
    /// </summary>
    public class Device : IDisposable
    {
        public readonly string Port;
        readonly string dump = Path.GetTempFileName();
        readonly Process script;

        public Device()
        {
            string root = Path.GetDirectoryName(typeof(Device).Assembly.Location);
            while (!File.Exists(Path.Combine(root, "stubs/device.sh")))
            {
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            }
            script = Process.Start(new ProcessStartInfo("bash", "stubs/device.sh stubs/device.txt " + dump)
            {
                WorkingDirectory = root,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            });
            Port = script.StandardOutput.ReadLine();
            System.Threading.Thread.Sleep(1500);
        }

        /// <summary>
        /// Opens the unit at station 1 the way the program's Open menu does.
        /// </summary>
        public bool Open()
        {
            ThsController.unitTargetStationID = 1;
            return modbus.Open(Port, 9600, 8, Parity.None, StopBits.One, 300, 300, 2, false);
        }

        /// <summary>
        /// Runs test on a shown FormMain connected through Interface > Open, then closes it.
        /// </summary>
        public void Connected(Action<FormMain> test)
        {
            modbus.Close();
            ThsController.portOpen = false;
            ThsController.portName = Port;
            using (FormMain form = new FormMain())
            {
                form.Show();
                Ui.Click(form, "openToolStripMenuItem");
                Ui.Pump(2500);
                try
                {
                    test(form);
                }
                finally
                {
                    form.Close();
                }
            }
        }

        /// <summary>
        /// The stand-in's word at a byte address, as it holds it now.
        /// </summary>
        public int Word(int address)
        {
            byte[] mem = File.ReadAllBytes(dump);
            return (mem[address] << 8) | mem[address + 1];
        }

        public float Float(int address)
        {
            return BitConverter.ToSingle(BitConverter.GetBytes((uint)(Word(address + 2) << 16 | Word(address))), 0);
        }

        public void Dispose()
        {
            modbus.Close();
            script.StandardInput.Close();
            script.WaitForExit(5000);
            File.Delete(dump);
        }
    }

    [CollectionDefinition("Device")]
    public class DeviceCollection : ICollectionFixture<Device>
    {
    }
}
