// Stand-in for FTDI's D2XX wrapper FTD2XX_NET, which no registry serves, with one ADX-24 box at
// the other end of the cable instead of a device. It holds only the members that ADCX.cs calls.
// The box is attached while the environment variable ADX24_INPUT names a file; that file gives
// its inputs, one "key: value" a line, '#' starts a comment, and it is read again when it changes:
//   ch1: .. ch8:      the voltage at board channel 1..8
//   din:              the digital input byte (0x81 or 129), channel 1 in bit 7
//   mux1: .. mux255:  the voltage at board channel 1 while digital outputs 1..8 hold that number
//                     in binary (output 1 the lowest bit); other positions read ch1:
// Digital output bytes are printed on standard output as they arrive.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace FTD2XX_NET
{
    public class FTDI
    {
        public enum FT_STATUS
        {
            FT_OK,
            FT_DEVICE_NOT_FOUND,
            FT_DEVICE_NOT_OPENED,
            FT_OTHER_ERROR
        }

        public class FT_DEVICE_INFO_NODE
        {
            public string SerialNumber;
        }

        public class FT_PURGE
        {
            public const byte FT_PURGE_RX = 0x01;
            public const byte FT_PURGE_TX = 0x02;
        }

        const string SERIAL_NUMBER = "AD24S001";
        const string FIRMWARE_ANSWER = "<FW1.2>";

        const int CONTROLLER_MESSAGE = 0x01;
        const int ADC = 0x04;
        const int ADC_INTERRUPT = 0x05;
        const int DIGITAL_INPUT = 0x08;
        const int DIGITAL_OUTPUT = 0x0C;

        // bit of the output byte that carries digital output 1..8 (see ADCX.SetDigitalOut)
        static readonly int[] outputBit = { 7, 5, 3, 1, 0, 2, 4, 6 };
        // input span of the range codes 0..5; even codes are bipolar
        static readonly double[] rangeSpan = { 1.25, 1.25, 0.625, 0.625, 2.5, 2.5 };

        readonly object sync = new object();
        readonly Queue<byte> toHost = new Queue<byte>();
        bool open;

        // what the host sent
        int highByte = -1;
        string message = "";
        int adcRegister = -1;
        readonly int[] setup = new int[8];
        int filterWord = 0x0A;
        int digitalOutputs;
        bool converting;
        int nextChip;
        double recordsDue;
        readonly Stopwatch sinceLastRecords = new Stopwatch();
        bool dinAnnounced;
        int dinSent = -1;

        // the input file
        DateTime fileTime;
        long fileLength = -1;
        readonly double[] voltage = new double[9];
        readonly Dictionary<int, double> muxVoltage = new Dictionary<int, double>();
        int din;

        static string InputFile
        {
            get { return Environment.GetEnvironmentVariable("ADX24_INPUT"); }
        }

        static uint DeviceCount
        {
            get { return string.IsNullOrEmpty(InputFile) ? 0u : 1u; }
        }

        FT_STATUS OpenStatus
        {
            get { return open ? FT_STATUS.FT_OK : FT_STATUS.FT_DEVICE_NOT_OPENED; }
        }

        /// <summary>
        /// Reports a fixed version instead of the version of an installed D2XX library, and
        /// succeeds even when nothing is open.
        /// </summary>
        public FT_STATUS GetLibraryVersion(ref uint version)
        {
            version = 0x00030200;
            return FT_STATUS.FT_OK;
        }

        /// <summary>
        /// Gives a fixed driver version, unlike the real call, which asks the driver of the opened
        /// device.
        /// </summary>
        public FT_STATUS GetDriverVersion(ref uint version)
        {
            version = 0x00021200;
            return OpenStatus;
        }

        public FT_STATUS GetNumberOfDevices(ref uint count)
        {
            count = DeviceCount;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetDeviceList(FT_DEVICE_INFO_NODE[] list)
        {
            for (int i = 0; i < DeviceCount; i++)
            {
                list[i] = new FT_DEVICE_INFO_NODE();
                list[i].SerialNumber = SERIAL_NUMBER;
            }
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetCOMPort(out string port)
        {
            port = "";
            return OpenStatus;
        }

        public FT_STATUS GetSerialNumber(out string serialNumber)
        {
            serialNumber = open ? SERIAL_NUMBER : "";
            return OpenStatus;
        }

        public FT_STATUS OpenBySerialNumber(string serialNumber)
        {
            lock (sync)
            {
                if (DeviceCount == 0 || serialNumber != SERIAL_NUMBER) return FT_STATUS.FT_DEVICE_NOT_FOUND;
                open = true;
                toHost.Clear();
                converting = false;
                dinAnnounced = false;
                dinSent = -1;
                fileLength = -1;
                return FT_STATUS.FT_OK;
            }
        }

        public FT_STATUS Close()
        {
            lock (sync)
            {
                FT_STATUS status = OpenStatus;
                open = false;
                converting = false;
                return status;
            }
        }

        /// <summary>
        /// These ignore every argument and only report whether the device is open, whereas the real
        /// calls configure flow control, timeouts, the USB transfer size and the UART.
        /// </summary>
        public FT_STATUS SetFlowControl(ushort flowControl, byte xon, byte xoff) { return OpenStatus; }
        public FT_STATUS SetTimeouts(uint readTimeout, uint writeTimeout) { return OpenStatus; }
        public FT_STATUS InTransferSize(uint size) { return OpenStatus; }
        public FT_STATUS SetBaudRate(uint baudRate) { return OpenStatus; }
        public FT_STATUS SetDataCharacteristics(byte dataBits, byte stopBits, byte parity) { return OpenStatus; }

        /// <summary>
        /// Only the receive bit has an effect: writes reach the box at once, so there is no
        /// transmit buffer to purge.
        /// </summary>
        public FT_STATUS Purge(uint mask)
        {
            lock (sync)
            {
                if ((mask & FT_PURGE.FT_PURGE_RX) != 0) toHost.Clear();
                return OpenStatus;
            }
        }

        /// <summary>
        /// Always reports no line errors, where the real call returns the chip's overrun, parity,
        /// framing and break bits.
        /// </summary>
        public FT_STATUS GetLineStatus(ref byte status)
        {
            status = 0;
            return OpenStatus;
        }

        public FT_STATUS GetRxBytesAvailable(ref uint count)
        {
            // Unlike the real call, which counts bytes already received, this is where the box
            // produces its output, so the digital input and any due conversion records appear only
            // when the host polls here.
            lock (sync)
            {
                if (open) Produce();
                count = (uint)toHost.Count;
                return OpenStatus;
            }
        }

        public FT_STATUS Read(byte[] buffer, uint count, ref uint read)
        {
            lock (sync)
            {
                // Returns at once with whatever is queued, where the real Read waits for count
                // bytes until the read timeout runs out.
                read = 0;
                while (read < count && toHost.Count > 0) buffer[read++] = toHost.Dequeue();
                return OpenStatus;
            }
        }

        public FT_STATUS Write(byte[] buffer, uint count, ref uint written)
        {
            lock (sync)
            {
                written = 0;
                if (!open) return FT_STATUS.FT_DEVICE_NOT_OPENED;
                for (; written < count; written++) Receive(buffer[written]);
                return FT_STATUS.FT_OK;
            }
        }

        // Two bytes carry one: bit 7 set in both, bit 6 clear in the first and set in the second;
        // bits 5..4 of each give two bits of the destination, bits 3..0 a nibble of the data.
        void Receive(byte b)
        {
            if ((b & 0x80) == 0)
            {
                highByte = -1;  // command character, e.g. XON
                return;
            }
            if ((b & 0x40) == 0)
            {
                highByte = b;
                return;
            }
            if (highByte < 0) return;
            int destination = ((highByte >> 2) & 0x0C) | ((b >> 4) & 0x03);
            int data = ((highByte & 0x0F) << 4) | (b & 0x0F);
            highByte = -1;

            if (destination == CONTROLLER_MESSAGE) ControllerMessage((char)data);
            else if (destination == ADC) AdcByte(data);
            else if (destination == DIGITAL_OUTPUT)
            {
                digitalOutputs = data;
                Console.WriteLine("ADX-24 digital outputs: 0x{0:X2}", data);
            }
        }

        void Send(int source, int data)
        {
            toHost.Enqueue((byte)(0x80 | ((source & 0x0C) << 2) | ((data >> 4) & 0x0F)));
            toHost.Enqueue((byte)(0xC0 | ((source & 0x03) << 4) | (data & 0x0F)));
        }

        void ControllerMessage(char c)
        {
            message += c;
            if (message.EndsWith("FW"))
            {
                foreach (char a in FIRMWARE_ANSWER) Send(CONTROLLER_MESSAGE, a);
                // the host has flushed its buffer by now: the inputs follow the firmware answer
                dinAnnounced = true;
                message = "";
            }
            else if (c == '>') message = "";   // <SP>, </SP>
        }

        // The converter's communication register: a register address, then its value.
        void AdcByte(int data)
        {
            if (adcRegister < 0)
            {
                if (data >= 0x28 && data <= 0x3F) adcRegister = data;
                return;
            }
            int register = adcRegister;
            int chip = register & 0x07;
            adcRegister = -1;

            if (register < 0x30) setup[chip] = data;
            else if (register < 0x38) filterWord = data & 0x7F;
            else
            {
                converting = data != 0;
                nextChip = chip;
                recordsDue = 0;
                sinceLastRecords.Restart();
            }
        }

        void Produce()
        {
            ReadInputFile();
            if (dinAnnounced && din != dinSent)
            {
                Send(DIGITAL_INPUT, din);
                dinSent = din;
            }
            if (!converting) return;

            recordsDue += sinceLastRecords.Elapsed.TotalSeconds * 6144000.0 / (filterWord * 128 + 262);
            sinceLastRecords.Restart();
            for (; recordsDue >= 1; recordsDue--)
            {
                int chip = nextChip;
                while (setup[chip] == 0)
                {
                    chip = (chip + 1) % 8;
                    if (chip == nextChip) return;   // no channel enabled
                }
                nextChip = (chip + 1) % 8;

                long code = Code(chip);
                Send(ADC_INTERRUPT, 0);
                Send(ADC_INTERRUPT, chip << 5);
                Send(ADC_INTERRUPT, (int)(code >> 16) & 0xFF);
                Send(ADC_INTERRUPT, (int)(code >> 8) & 0xFF);
                Send(ADC_INTERRUPT, (int)code & 0xFF);
            }
        }

        long Code(int chip)
        {
            int range = Math.Min(setup[chip] & 0x07, 5);
            double span = rangeSpan[range];
            double v = BoardVoltage(8 - chip);
            double fraction = (range % 2 == 0) ? (v + span) / (2 * span) : v / span;
            return (long)Math.Max(0, Math.Min(16777215, Math.Round(fraction * 16777216)));
        }

        double BoardVoltage(int channel)
        {
            int position = 0;
            for (int k = 0; k < 8; k++)
                if ((digitalOutputs & (1 << outputBit[k])) != 0) position |= 1 << k;
            double v;
            if (channel == 1 && position > 0 && muxVoltage.TryGetValue(position, out v)) return v;
            return voltage[channel];
        }

        void ReadInputFile()
        {
            try
            {
                FileInfo fi = new FileInfo(InputFile);
                if (!fi.Exists || (fi.LastWriteTimeUtc == fileTime && fi.Length == fileLength)) return;
                string[] lines = File.ReadAllLines(fi.FullName);
                fileTime = fi.LastWriteTimeUtc;
                fileLength = fi.Length;

                Array.Clear(voltage, 0, voltage.Length);
                muxVoltage.Clear();
                din = 0;
                foreach (string line in lines)
                {
                    string[] kv = line.Split('#')[0].Split(new[] { ':' }, 2);
                    if (kv.Length < 2) continue;
                    string key = kv[0].Trim().ToLowerInvariant();
                    string value = kv[1].Trim();
                    int n;
                    if (key == "din")
                        din = value.StartsWith("0x") ? Convert.ToInt32(value.Substring(2), 16) & 0xFF : int.Parse(value) & 0xFF;
                    else if (key.StartsWith("ch") && int.TryParse(key.Substring(2), out n) && n >= 1 && n <= 8)
                        voltage[n] = Number(value);
                    else if (key.StartsWith("mux") && int.TryParse(key.Substring(3), out n))
                        muxVoltage[n] = Number(value);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("ADX-24 input file: " + ex.Message);
            }
        }

        static double Number(string s)
        {
            return double.Parse(s.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture);
        }
    }
}
