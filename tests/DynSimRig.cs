using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Tests
{
    /// <summary>
    /// The dynamometer on the far end of a fresh socat pty pair in the working folder: the link
    /// <c>port</c> is the PC end (a relative port name such as the settings' COM3), dynsim plays the
    /// controller on the other end with the given protocol version and speed factor. Dispose stops
    /// both. SerialPort opens the link only with stubs/ptyshim.so preloaded (test.sh does that).
    /// </summary>
    public sealed class DynSimRig : IDisposable
    {
        public readonly string port;
        private readonly string device;
        private readonly Process socat;
        private readonly Process sim;

        public DynSimRig(int version, double speedFactor, string port = "COM3")
        {
            this.port = port;
            device = port + ".dynsim";
            File.Delete(port);
            File.Delete(device);
            socat = Start("socat", "pty,raw,echo=0,link=" + port + " pty,raw,echo=0,link=" + device);
            for (int i = 0; i < 200 && !(File.Exists(port) && File.Exists(device)); i++)
                Thread.Sleep(25);
            string exe = Path.Combine(Path.GetDirectoryName(typeof(DynSimRig).Assembly.Location), "dynsim.exe");
            sim = Start("mono", "\"" + exe + "\" " + device + " " + version + " " + speedFactor.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        private static Process Start(string file, string args)
        {
            ProcessStartInfo info = new ProcessStartInfo(file, args);
            info.UseShellExecute = false;
            return Process.Start(info);
        }

        public void Dispose()
        {
            foreach (Process p in new[] { sim, socat })
            {
                try
                {
                    if (!p.HasExited)
                        p.Kill();
                    p.WaitForExit(5000);
                }
                catch (InvalidOperationException)
                {
                }
                p.Dispose();
            }
            File.Delete(port);
            File.Delete(device);
        }
    }
}
