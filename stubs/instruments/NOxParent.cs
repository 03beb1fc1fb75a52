// Stand-in for the NOx analyzer drivers: NOxParent and its models NOxMq5102 (mqw_5102),
// NOxFln210 (fln_210), NOxNHT610 (nht_610), NOxMKA503 (mka_503) and NOxVGT100 (vgt_100).
// Their serial protocols are not in the project; all models behave alike here, reading the
// simulated bench (instruments.ini, Bench.cs), the smoke part included for analyzers that
// contain a smoke meter.
namespace Exhaust
{
    public abstract class NOxParent
    {
        Probe probe = new Probe();
        Phase zero = new Phase();
        Phase leak = new Phase();

        public bool init_equipment(string port, string settings)
        {
            return !string.IsNullOrEmpty(port);
        }

        public bool getRealData(bool isContainYdj, out NOxrealdata data)
        {
            data = new NOxrealdata();
            data.CO2 = probe.Read("CO2");
            data.NO = probe.Read("NO");
            data.NO2 = probe.Read("NO2");
            data.qlyl = Bench.Value("air", "P");
            if (isContainYdj)
            {
                data.K = Bench.Value("smoke", "K");
                data.N = Bench.Value("smoke", "N");
                data.Ns = Bench.Value("smoke", "Ns");
                data.zs = Bench.Value("engine", "ZS");
                data.yw = Bench.Value("engine", "YW");
            }
            return true;
        }

        public bool getRealStatus(out NOxrealstatus status)
        {
            status = new NOxrealstatus();
            status.isReady = true;
            status.isZeroing = zero.Running;
            status.isZeroSuccess = zero.Ended;
            status.isLeakTesting = leak.Running;
            status.isNoLeak = leak.Ended && !Bench.Leak;
            status.isTesting = !status.isZeroing && !status.isLeakTesting;
            return true;
        }

        public void Zeroing()
        {
            zero.Begin();
        }

        public void Leak_check()
        {
            leak.Begin();
        }

        //反吹：气室以空气冲洗
        public void Blowback()
        {
            probe.Air(true);
        }

        //抽管路空气
        public void Pump_Pipeair()
        {
            probe.Air(true);
        }

        public void Open_testGas()
        {
            probe.Air(false);
        }

        public void Open_standardGas()
        {
            probe.Air(false);
        }

        //通零气：探头见环境空气
        public void Open_zeroGas()
        {
            probe.Air(true);
        }

        //停止动作；探头所见气体不变
        public void StopAction()
        {
        }
    }

    public class NOxMq5102 : NOxParent
    {
    }

    public class NOxFln210 : NOxParent
    {
    }

    public class NOxNHT610 : NOxParent
    {
    }

    public class NOxMKA503 : NOxParent
    {
    }

    public class NOxVGT100 : NOxParent
    {
    }
}
