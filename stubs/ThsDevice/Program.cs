// Stand-in for the temperature/humidity transmitter: it is not the device's firmware, only a
// plain Modbus RTU slave on a serial line (one end of a socat pseudo-terminal pair) that lets
// the program's code run. It answers function 3, 6 and 16, gives exception 01 for any other
// function, ignores a frame with a bad CRC, answers only at its station ID (the word at 48) and
// applies writes sent to address 0 without answering. It keeps every write and simulates no
// firmware: a factory command written to 768/770 is stored like any other write.
//
// Memory is addressed as the program addresses it: a register address is a byte offset, and
// register i of a request covers the two bytes at start + 2i, high byte first on the wire.
//
// Usage: mono ThsDevice.exe PORT DATA-FILE [DUMP-FILE]
//   DATA-FILE  starting memory, one "address type value" a line (see device.txt)
//   DUMP-FILE  rewritten with the whole memory (64 KiB image) after every write
using System;
using System.Globalization;
using System.IO;
using System.IO.Ports;

namespace ThsDevice
{
    static class Program
    {
        const int StationAddress = 48;
        static readonly byte[] mem = new byte[0x10000 + 2];
        static string dumpPath;

        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: ThsDevice.exe PORT DATA-FILE [DUMP-FILE]");
                return 2;
            }
            Load(args[1]);
            dumpPath = args.Length > 2 ? args[2] : null;
            Dump();
            SerialPort sp = new SerialPort(args[0], 9600, Parity.None, 8, StopBits.One);
            sp.Open();
            Console.Error.WriteLine("device: station " + Word(StationAddress) + " on " + args[0]);
            while (true)
            {
                byte[] frame = ReadFrame(sp);
                if (frame == null)
                {
                    continue;
                }
                byte[] reply = Handle(frame);
                if (reply != null)
                {
                    sp.Write(reply, 0, reply.Length);
                }
            }
        }

        /// <summary>
        /// Lines "address type value", type u16, i16, u32 (low word first), float (low word
        /// first) or ascii (first character in the low byte); '#' starts a comment.
        /// </summary>
        static void Load(string path)
        {
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Split('#')[0].Trim();
                if (line == "")
                {
                    continue;
                }
                string[] f = line.Split(new[] { ' ', '\t' }, 3, StringSplitOptions.RemoveEmptyEntries);
                int a = int.Parse(f[0]);
                string v = f[2].Trim();
                switch (f[1])
                {
                    case "u16": SetWord(a, ParseInt(v)); break;
                    case "i16": SetWord(a, (ushort)short.Parse(v)); break;
                    case "u32": SetLong(a, (uint)ParseInt(v)); break;
                    case "float":
                        SetLong(a, BitConverter.ToUInt32(BitConverter.GetBytes(float.Parse(v, CultureInfo.InvariantCulture)), 0));
                        break;
                    case "ascii":
                        for (int i = 0; i < v.Length; i += 2)
                        {
                            SetWord(a + i, (v[i] & 0xFF) | ((i + 1 < v.Length ? v[i + 1] & 0xFF : 0) << 8));
                        }
                        break;
                    default: throw new FormatException("unknown type in: " + raw);
                }
            }
        }

        static int ParseInt(string v)
        {
            return v.StartsWith("0x") ? Convert.ToInt32(v.Substring(2), 16) : int.Parse(v);
        }

        static int Word(int a)
        {
            return (mem[a] << 8) | mem[a + 1];
        }

        static void SetWord(int a, int v)
        {
            mem[a] = (byte)(v >> 8);
            mem[a + 1] = (byte)v;
        }

        static void SetLong(int a, uint v)
        {
            SetWord(a, (int)(v & 0xFFFF));
            SetWord(a + 2, (int)(v >> 16));
        }

        static void Dump()
        {
            if (dumpPath != null)
            {
                File.WriteAllBytes(dumpPath, mem);
            }
        }

        /// <summary>
        /// Reads one request. Function 3 and 6 frames are 8 bytes, function 16 frames 9 plus the
        /// byte count; any other frame ends at a pause in the line. A frame cut short by a pause
        /// is dropped.
        /// </summary>
        static byte[] ReadFrame(SerialPort sp)
        {
            MemoryStream frame = new MemoryStream();
            sp.ReadTimeout = SerialPort.InfiniteTimeout;
            frame.WriteByte((byte)sp.ReadByte());
            sp.ReadTimeout = 50;
            try
            {
                frame.WriteByte((byte)sp.ReadByte());
                int fc = frame.ToArray()[1];
                int length = (fc == 3 || fc == 6) ? 8 : (fc == 16) ? 7 : int.MaxValue;
                while (frame.Length < length)
                {
                    frame.WriteByte((byte)sp.ReadByte());
                    if (fc == 16 && frame.Length == 7)
                    {
                        length = 9 + frame.ToArray()[6];
                    }
                }
            }
            catch (TimeoutException)
            {
                if (frame.Length < 4 || frame.ToArray()[1] == 3 || frame.ToArray()[1] == 6 || frame.ToArray()[1] == 16)
                {
                    return null;
                }
            }
            byte[] f = frame.ToArray();
            if (Crc(f, f.Length - 2) != (f[f.Length - 2] | (f[f.Length - 1] << 8)))
            {
                sp.DiscardInBuffer();
                return null;
            }
            return f;
        }

        static byte[] Handle(byte[] f)
        {
            int station = Word(StationAddress);
            if (f[0] != 0 && f[0] != station)
            {
                return null;
            }
            int fc = f[1];
            int start = (f[2] << 8) | f[3];
            int n = (f[4] << 8) | f[5];
            byte[] reply;
            if (fc == 3)
            {
                if (n < 1 || n > 125 || start + 2 * n > 0x10000)
                {
                    return Exception(f, 2);
                }
                reply = new byte[5 + 2 * n];
                reply[2] = (byte)(2 * n);
                for (int i = 0; i < n; i++)
                {
                    reply[3 + 2 * i] = mem[start + 2 * i];
                    reply[4 + 2 * i] = mem[start + 2 * i + 1];
                }
            }
            else if (fc == 6)
            {
                SetWord(start, n);
                Dump();
                reply = new byte[8];
                Array.Copy(f, reply, 6);
            }
            else if (fc == 16)
            {
                if (n < 1 || f[6] != 2 * n || start + 2 * n > 0x10000)
                {
                    return Exception(f, 2);
                }
                for (int i = 0; i < n; i++)
                {
                    SetWord(start + 2 * i, (f[7 + 2 * i] << 8) | f[8 + 2 * i]);
                }
                Dump();
                reply = new byte[8];
                Array.Copy(f, reply, 6);
            }
            else
            {
                return Exception(f, 1);
            }
            if (f[0] == 0)
            {
                return null;
            }
            reply[0] = (byte)station;
            reply[1] = (byte)fc;
            return WithCrc(reply);
        }

        static byte[] Exception(byte[] f, byte code)
        {
            return f[0] == 0 ? null : WithCrc(new byte[] { f[0], (byte)(f[1] | 0x80), code, 0, 0 });
        }

        static byte[] WithCrc(byte[] reply)
        {
            int crc = Crc(reply, reply.Length - 2);
            reply[reply.Length - 2] = (byte)crc;
            reply[reply.Length - 1] = (byte)(crc >> 8);
            return reply;
        }

        /// <summary>
        /// Modbus RTU CRC-16 (start 0xFFFF, reflected polynomial 0xA001) of the first count bytes.
        /// </summary>
        static int Crc(byte[] data, int count)
        {
            int crc = 0xFFFF;
            for (int i = 0; i < count; i++)
            {
                crc ^= data[i];
                for (int j = 0; j < 8; j++)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
                }
            }
            return crc;
        }
    }
}
