// The simulated test bench behind every instrument stand-in of this folder (exhaust analyzers,
// NOx analyzers, smoke meters, tachometers): the state a tester sets in instruments.ini in the
// working folder, read again at every call, the gas path an analyzer has switched its probe to,
// and the timed states (zeroing, leak test, calibration) the instruments go through.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using ini;

namespace Exhaust
{
    /// <summary>
    /// instruments.ini, read at every call so a change shows in the next reading.
    /// </summary>
    internal static class Bench
    {
        const string file = "instruments.ini";

        public static string Text(string section, string key)
        {
            StringBuilder temp = new StringBuilder(64);
            INIIO.GetPrivateProfileString(section, key, "", temp, 64, file);
            return temp.ToString();
        }

        public static double Value(string section, string key)
        {
            double value = 0;
            double.TryParse(Text(section, key), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
            return value;
        }

        /// <summary>
        /// 气路是否泄漏
        /// </summary>
        public static bool Leak
        {
            get { return Text("leak", "Leak").ToUpper() == "Y"; }
        }

        /// <summary>
        /// 调零、检漏、标定所需秒数
        /// </summary>
        public static double StatusSeconds
        {
            get { return Value("timing", "StatusSeconds"); }
        }
    }

    /// <summary>
    /// A state that lasts StatusSeconds from Begin. Its end is handed out once by TakeEnd, so an
    /// instrument polled for the end does not report an old end as the end of a new request.
    /// </summary>
    internal class Phase
    {
        DateTime start;
        bool started = false;
        bool taken = false;

        public void Begin()
        {
            start = DateTime.Now;
            started = true;
            taken = false;
        }

        public bool Running
        {
            get { return started && (DateTime.Now - start).TotalSeconds < Bench.StatusSeconds; }
        }

        public bool Ended
        {
            get { return started && !Running; }
        }

        public bool TakeEnd()
        {
            if (!Ended || taken) return false;
            taken = true;
            return true;
        }
    }

    /// <summary>
    /// The probe of a gas analyzer: the gas it sees (the bench gas, or ambient air on zero gas and
    /// pipe air) and the gain per gas its calibration set. HC is given to Calibrate as propane,
    /// as the analyzers receive it; the reading is propane × PEF.
    /// </summary>
    internal class Probe
    {
        bool onAir = false;
        Dictionary<string, double> gain = new Dictionary<string, double>();

        public void Air(bool on)
        {
            onAir = on;
        }

        public double Raw(string gas)
        {
            if (onAir) return gas == "O2" ? Bench.Value("air", "O2") : 0;
            return Bench.Value("gas", gas);
        }

        public double Read(string gas)
        {
            double k;
            return gain.TryGetValue(gas, out k) ? Raw(gas) * k : Raw(gas);
        }

        public double HC
        {
            get { return Read("C3H8") * PEF; }
        }

        public double PEF
        {
            get { return Bench.Value("gas", "PEF"); }
        }

        /// <summary>
        /// Scales later readings of the gas so the present one equals the standard. A zero
        /// standard (a gas not being calibrated) or a gas absent at the probe leaves the gain.
        /// </summary>
        public void Calibrate(string gas, double standard)
        {
            double raw = Raw(gas);
            if (standard > 0 && raw > 0) gain[gas] = standard / raw;
        }
    }
}
