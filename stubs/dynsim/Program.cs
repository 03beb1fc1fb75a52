// Stand-in for the chassis dynamometer's controller, the unit IgbtController (Dynamometer) drives over a
// serial line. It opens the device end of a socat pty pair and plays the controller for the
// protocol versions 0, 1, 2 and 4 (settings v7.1, v8.1, v8.2, v9.1): it takes the 9-byte
// commands, streams data frames of its control mode, answers the reads, keeps what the writes set,
// and simulates the rollers. Every frame it sends advances the physics by exactly one frame period
// (timeSpan), the way the PC counts time; the speed factor only sends the frames faster. Keep it
// where the PC parses every frame at once (about 10 for 10 ms frames): IgbtController's parser
// slows down as its unread bytes pile up, and a command then reaches the rollers late in
// simulated time.
//
//   mono dynsim.exe <pty> [version 0|1|2|4, default 1] [speed factor, default 1]
//
// A vehicle on the rollers comes from instruments.ini in the working folder, section
// [dynamometer]: DriverSpeed = the speed in km/h its driver holds (none or 0: no vehicle),
// VehiclePower = its largest wheel power in kW; Preload = a force in N hung on the load cell's arm
// (the cell reads it, the rollers do not feel it; none by default). The file is read again every
// second.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;

namespace dynsim
{
    public class Program
    {
        #region 常数 (the bench as built)
        /// <summary>Mass the rollers represent (base inertia, DIW), kg.</summary>
        public const double BaseInertia = 907;
        /// <summary>Parasitic loss power in kW, v in km/h: LossA·v² + LossB·v + LossC.</summary>
        public const double LossA = 0.0004;
        public const double LossB = 0.02;
        public const double LossC = 0;
        /// <summary>Drag of the absorber's own rotor (windage, residual magnetism), N, while the
        /// rollers turn: the load cell under the absorber sees it, unlike the loss above. The
        /// force and power loops hold the cell's force, this drag and a preload included, at their set point.</summary>
        public const double CellDrag = 20;
        /// <summary>Below this speed (km/h) loss and absorber forces stay those at this speed.</summary>
        public const double MinForceSpeed = 1;
        /// <summary>Drive motor (XEB/XES): speed loop gain N per km/h, largest force N, largest power kW.</summary>
        public const double MotorGain = 1000, MotorForceMax = 3000, MotorPowerMax = 30;
        /// <summary>Speed control (XSS/XBS): gain N per km/h, largest force either way N.</summary>
        public const double SpeedGain = 2000, SpeedForceMax = 6000;
        /// <summary>Absorber: largest force N; duty 1.0 (XSI) gives this force.</summary>
        public const double AbsorberForceMax = 10000;
        /// <summary>Vehicle: driver's gain N per km/h, largest wheel force N, wheel power kW unless set.</summary>
        public const double DriverGain = 1500, VehicleForceMax = 8000, VehiclePowerDefault = 150;
        /// <summary>Roller diameter mm and speed pulses per turn; the stored values start equal.</summary>
        public const float RollerDiameter = 218f, RollerPulses = 600f;
        /// <summary>Load cell: N per volt on each channel; the stored factors start equal.</summary>
        public const float CellFactor = 1250f;
        /// <summary>PID gains as delivered (speed loop, force loop): kp, ki, kd.</summary>
        public static readonly float[] SpeedPidDelivered = { 2.0f, 0.5f, 0f };
        public static readonly float[] ForcePidDelivered = { 1.5f, 0.3f, 0f };
        /// <summary>Frames the stream may fall behind the clock before it skips ahead (blocked writes).</summary>
        const int MaxLag = 100;
        /// <summary>Wall-clock milliseconds between two writes of the frames that fell due.</summary>
        const int WriteEveryMs = 2;
        #endregion

        #region 状态
        readonly object sync = new object();
        readonly int version;
        readonly int frameLength;
        readonly double span;
        FileStream output;
        readonly MemoryStream outgoing = new MemoryStream();
        long frames = 0;

        string mode = "II";
        float setSpeed, setForce, setPower, setDuty;
        bool motorOn;
        float motorSpeed;
        double speed;
        double absorbed;
        double driverSpeed, vehiclePower = VehiclePowerDefault, preload;

        float[] xs = { CellFactor, CellFactor, CellFactor };
        float[] zero = new float[3];
        byte channel = 1;
        float diameter = RollerDiameter * 0.1f;
        float pulses = RollerPulses;
        float[] speedPid = (float[])SpeedPidDelivered.Clone();
        float[] forcePid = (float[])ForcePidDelivered.Clone();
        bool lifted;
        byte relays;
        bool counting;
        double distance;
        byte key, photo;
        short leftWeight, rightWeight;
        #endregion

        public Program(int version)
        {
            this.version = version;
            switch (version)
            {
                case 0: frameLength = 16; span = 0.01; break;
                case 1: frameLength = 17; span = 0.01; break;
                case 2: frameLength = 26; span = 0.02; break;
                case 4: frameLength = 21; span = 0.01; break;
                default: throw new ArgumentException("protocol version 0, 1, 2 or 4");
            }
        }

        public static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: dynsim <pty> [version 0|1|2|4] [speed factor]");
                Environment.Exit(2);
            }
            int version = args.Length > 1 ? int.Parse(args[1]) : 1;
            double factor = args.Length > 2 ? double.Parse(args[2], CultureInfo.InvariantCulture) : 1;
            new Program(version).Run(args[0], factor);
        }

        #region 主循环
        /// <summary>
        /// Streams one data frame per frame period of wall time divided by the factor (those that
        /// fell due are written together every few milliseconds), reads the commands on a thread
        /// of its own, and ends when the other end of the pty pair is gone.
        /// </summary>
        void Run(string path, double factor)
        {
            FileStream input = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            output = new FileStream(path, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            Thread reader = new Thread(() => ReadCommands(input));
            reader.IsBackground = true;
            reader.Start();

            Stopwatch clock = Stopwatch.StartNew();
            double nextBench = 0;
            long shift = 0;
            while (true)
            {
                double now = clock.Elapsed.TotalSeconds;
                if (now >= nextBench)
                {
                    ReadBench();
                    nextBench = now + 1;
                }
                lock (sync)
                {
                    long behind = (long)(now * factor / span) + shift - frames;
                    if (behind > MaxLag)
                    {
                        shift -= behind - MaxLag;
                        behind = MaxLag;
                    }
                    for (; behind > 0; behind--)
                        SendData();
                    Flush();
                }
                Thread.Sleep(WriteEveryMs);
            }
        }

        void ReadCommands(FileStream input)
        {
            byte[] buffer = new byte[256];
            List<byte> pending = new List<byte>();
            while (true)
            {
                int n;
                try
                {
                    n = input.Read(buffer, 0, buffer.Length);
                }
                catch (IOException)
                {
                    n = 0;
                }
                if (n <= 0)
                    Environment.Exit(0);
                for (int i = 0; i < n; i++)
                    pending.Add(buffer[i]);
                // A command: 3 letters, 4 payload bytes, the sum of those 7 mod 256, 0x43.
                while (pending.Count >= 9)
                {
                    int sum = 0;
                    for (int i = 0; i < 7; i++)
                        sum += pending[i];
                    if (pending[0] == 'X' && pending[8] == 0x43 && pending[7] == sum % 256)
                    {
                        string code = new string(new char[] { (char)pending[0], (char)pending[1], (char)pending[2] });
                        byte[] payload = pending.GetRange(3, 4).ToArray();
                        pending.RemoveRange(0, 9);
                        lock (sync)
                        {
                            Command(code, payload);
                            Flush();
                        }
                    }
                    else
                        pending.RemoveAt(0);
                }
            }
        }

        /// <summary>The vehicle on the rollers, from instruments.ini [dynamometer].</summary>
        void ReadBench()
        {
            double ds = 0, vp = VehiclePowerDefault, pl = 0;
            try
            {
                if (File.Exists("instruments.ini"))
                {
                    string section = "";
                    foreach (string raw in File.ReadAllLines("instruments.ini"))
                    {
                        string line = raw.Trim();
                        if (line.StartsWith(";"))
                            continue;
                        if (line.StartsWith("["))
                            section = line.Trim('[', ']').Trim();
                        else if (section == "dynamometer" && line.Contains("="))
                        {
                            string k = line.Substring(0, line.IndexOf('=')).Trim();
                            string v = line.Substring(line.IndexOf('=') + 1).Trim();
                            double d;
                            if (!double.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                                continue;
                            if (k == "DriverSpeed") ds = d;
                            else if (k == "VehiclePower") vp = d;
                            else if (k == "Preload") pl = d;
                        }
                    }
                }
            }
            catch (IOException)
            {
                return;
            }
            lock (sync)
            {
                driverSpeed = ds;
                vehiclePower = vp;
                preload = pl;
            }
        }
        #endregion

        #region 命令
        void Command(string code, byte[] p)
        {
            float f = BitConverter.ToSingle(p, 0);
            switch (code)
            {
                // Set points; the mode they belong to starts with its XB* command.
                case "XSS": setSpeed = f; break;
                case "XSF": setForce = f; break;
                case "XSP": setPower = f; break;
                case "XSI": setDuty = f; break;
                // Control modes: two frames of the new mode at once, so the PC sees its ack.
                case "XBS":
                case "XBF":
                case "XBP":
                case "XBI":
                    mode = code.Substring(1);
                    SendData();
                    SendData();
                    break;
                case "XBQ":
                    mode = "II";
                    SendData();
                    SendData();
                    break;
                case "XEB": motorOn = true; motorSpeed = f; break;
                case "XES": motorOn = false; break;
                case "XJU": lifted = true; break;
                case "XJD": lifted = false; break;
                case "XEY": if (p[3] >= 1 && p[3] <= 8) relays |= (byte)(1 << (p[3] - 1)); break;
                case "XEN": if (p[3] >= 1 && p[3] <= 8) relays &= (byte)~(1 << (p[3] - 1)); break;
                case "XBD": counting = true; break;
                case "XBd": counting = false; break;
                case "XSD": distance = 0; break;
                case "XSK": key = 0; break;
                // Zero: what the working channel's cell gives now is its new zero.
                case "XSZ": if (channel >= 1 && channel <= 3) zero[channel - 1] = (float)((absorbed + preload) / CellFactor); break;
                // Force factors and zeros (zeros travel as volts, the PC keeps them ×3276.8).
                case "XRF":
                    Reply("RA", xs[0], zero[0], xs[1]);
                    Reply("RB", zero[1], xs[2], zero[2]);
                    SendData();
                    break;
                case "XRA":
                    Reply("RA", xs[0], xs[1], xs[2]);
                    SendData();
                    break;
                case "XCA": xs[0] = f; break;
                case "XCC": xs[1] = f; break;
                case "XCE": xs[2] = f; break;
                // v9.1 calibration: channel+1, 0, reference force big-endian; the factor is scaled so
                // that the channel reads the reference now.
                case "XSB":
                    {
                        int ch = p[0] - 1;
                        double reference = (short)((p[2] << 8) | p[3]);
                        if (ch >= 1 && ch <= 3)
                        {
                            double reading = ChannelForce(ch);
                            if (reading > 0)
                                xs[ch - 1] = (float)(xs[ch - 1] * reference / reading);
                        }
                        break;
                    }
                case "XSC": channel = p[3]; break;
                case "XRC":
                    {
                        byte[] frame = Frame("RC", 0, 0, 0);
                        frame[14] = channel;
                        Step();
                        Write(frame);
                        SendData();
                        break;
                    }
                // Speed parameters: the diameter is kept in tenths of a millimetre's unit (mm/10).
                case "XCG": diameter = f; break;
                case "XCP": pulses = f; break;
                case "XRS":
                    Reply("RS", diameter, pulses, 0);
                    SendData();
                    break;
                case "XCH": speedPid[0] = f; break;
                case "XCI": speedPid[1] = f; break;
                case "XCJ": speedPid[2] = f; break;
                case "XCK": forcePid[0] = f; break;
                case "XCL": forcePid[1] = f; break;
                case "XCM": forcePid[2] = f; break;
                case "XRs":
                    Reply("Rs", speedPid[0], speedPid[1], speedPid[2]);
                    SendData();
                    break;
                case "XRf":
                    Reply("Rf", forcePid[0], forcePid[1], forcePid[2]);
                    SendData();
                    break;
                // Store to memory (XMF, XMS, XMs, XMf, XMC), exit calibration (XDS) and anything
                // else: what was set is kept already; nothing to answer.
                default:
                    break;
            }
        }
        #endregion

        #region 物理
        /// <summary>
        /// One frame period of the rollers: the motor and a vehicle drive, the bench's loss and the
        /// absorber hold back; neither turns the rollers backwards.
        /// </summary>
        void Step()
        {
            double v = speed;
            double vf = Math.Max(v, MinForceSpeed);
            double loss = (LossA * vf * vf + LossB * vf + LossC) * 3600 / vf;
            double drive = 0;
            if (motorOn)
                drive += Limit(MotorGain * (motorSpeed - v), Math.Min(MotorForceMax, MotorPowerMax * 3600 / vf));
            if (driverSpeed > 0)
                drive += Math.Max(0, Math.Min(DriverGain * (driverSpeed - v), Math.Min(VehicleForceMax, vehiclePower * 3600 / vf)));
            double drag = v > 0 ? CellDrag : 0;
            double absorb = drag;
            switch (mode)
            {
                case "BS": absorb = -Limit(SpeedGain * (setSpeed - v), SpeedForceMax); break;
                case "BF": absorb = Math.Max(Math.Min(Math.Max(setForce, 0), AbsorberForceMax) - preload, drag); break;
                case "BP": absorb = Math.Max(Math.Min(Math.Max(setPower, 0) * 3600 / vf, AbsorberForceMax) - preload, drag); break;
                case "BI": absorb = Math.Min(Math.Max(setDuty, 0), 1) * AbsorberForceMax + drag; break;
            }
            v += (drive - loss - absorb) / BaseInertia * 3.6 * span;
            if (v <= 0)
            {
                // Standing still: a braking absorber holds only what drives against it.
                v = 0;
                if (absorb > 0)
                    absorb = Math.Max(0, Math.Min(absorb, drive));
            }
            speed = v;
            absorbed = absorb;
            if (counting)
                distance += ReportedSpeed() / 3.6 * span;
        }

        static double Limit(double x, double max)
        {
            return Math.Max(-max, Math.Min(max, x));
        }

        /// <summary>Speed as the controller measures it with the stored diameter and pulse count.</summary>
        double ReportedSpeed()
        {
            if (pulses <= 0)
                return 0;
            return speed * (diameter * 10 / RollerDiameter) * (RollerPulses / pulses);
        }

        /// <summary>Force as a channel's cell and its stored factor and zero give it.</summary>
        double ChannelForce(int ch)
        {
            return ((absorbed + preload) / CellFactor - zero[ch - 1]) * xs[ch - 1];
        }

        float Duty()
        {
            if (mode == "BI")
                return Math.Min(Math.Max(setDuty, 0), 1);
            if (mode == "II")
                return 0;
            return (float)(Math.Max(absorbed, 0) / AbsorberForceMax);
        }
        #endregion

        #region 帧
        /// <summary>One period of the rollers, then a data frame of the current mode.</summary>
        void SendData()
        {
            Step();
            double force = channel >= 1 && channel <= 3 ? ChannelForce(channel) : 0;
            Write(Frame(mode, (float)ReportedSpeed(), (float)force, Duty()));
        }

        /// <summary>A read reply takes a frame period on the line like any other frame.</summary>
        void Reply(string type, float f1, float f2, float f3)
        {
            Step();
            Write(Frame(type, f1, f2, f3));
        }

        /// <summary>
        /// 'A', the type, three little-endian floats at 3/7/11, then per version: v1 status at 15;
        /// v2 distance float at 15 and status at 19; v4 weights big-endian at 15 and 17, status at
        /// 19; the last byte 0x43.
        /// </summary>
        byte[] Frame(string type, float f1, float f2, float f3)
        {
            byte[] b = new byte[frameLength];
            b[0] = 0x41;
            b[1] = (byte)type[0];
            b[2] = (byte)type[1];
            Array.Copy(BitConverter.GetBytes(f1), 0, b, 3, 4);
            Array.Copy(BitConverter.GetBytes(f2), 0, b, 7, 4);
            Array.Copy(BitConverter.GetBytes(f3), 0, b, 11, 4);
            byte status = (byte)((key << 4) | (photo & 0x0f));
            switch (version)
            {
                case 1:
                    b[15] = status;
                    break;
                case 2:
                    Array.Copy(BitConverter.GetBytes((float)distance), 0, b, 15, 4);
                    b[19] = status;
                    break;
                case 4:
                    b[15] = (byte)(leftWeight >> 8);
                    b[16] = (byte)leftWeight;
                    b[17] = (byte)(rightWeight >> 8);
                    b[18] = (byte)rightWeight;
                    b[19] = status;
                    break;
            }
            b[frameLength - 1] = 0x43;
            return b;
        }

        void Write(byte[] frame)
        {
            outgoing.Write(frame, 0, frame.Length);
            frames++;
        }

        void Flush()
        {
            if (outgoing.Length == 0)
                return;
            try
            {
                output.Write(outgoing.GetBuffer(), 0, (int)outgoing.Length);
                output.Flush();
            }
            catch (IOException)
            {
                Environment.Exit(0);
            }
            outgoing.SetLength(0);
        }
        #endregion
    }
}
