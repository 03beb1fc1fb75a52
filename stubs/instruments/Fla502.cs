// Stand-in for the exhaust-gas analyzer driver Fla502 (every model but fla_501: fla_502,
// fla_512, fla_612, nha_503/506/509, cdf5000, fasm_5000, mqw_50a/50b/511, mka_504, vgt_100).
// Its serial protocol is not in the project; the readings come from the simulated bench
// (Bench.cs, instruments.ini).
namespace Exhaust
{
    public class Fla502
    {
        public bool isNhSelfUse = false;
        public double lambdaXs = 1.0;

        string model;
        Probe probe = new Probe();
        Phase zero = new Phase();
        Phase leak = new Phase();
        Phase cali = new Phase();
        double[] standard = new double[6];

        public Fla502(string model)
        {
            this.model = (model ?? "").ToLower();
        }

        public bool Init_Comm(string port, string settings)
        {
            return !string.IsNullOrEmpty(port);
        }

        public Fla502_data GetData()
        {
            Fla502_data data = new Fla502_data();
            data.CO = probe.Read("CO");
            data.CO2 = probe.Read("CO2");
            data.O2 = probe.Read("O2");
            data.HC = probe.HC;
            data.NO = probe.Read("NO");
            data.NO2 = probe.Read("NO2");
            data.HJWD = Bench.Value("air", "T");
            data.SD = Bench.Value("air", "RH");
            data.HJYL = Bench.Value("air", "P");
            data.ZS = Bench.Value("engine", "ZS");
            return data;
        }

        public double Getdata_PEF()
        {
            return probe.PEF;
        }

        /// <summary>
        /// Starts zeroing; while it runs the call answers false, and the first call after it ended
        /// answers true (the end the caller polls for).
        /// </summary>
        public bool Zeroing()
        {
            if (zero.Running) return false;
            if (zero.TakeEnd()) return true;
            zero.Begin();
            return false;
        }

        public string Get_Struct()
        {
            if (zero.Running) return "调零中";
            zero.TakeEnd();
            return zero.Ended ? "调零完成" : "就绪";
        }

        /// <summary>
        /// 标准气浓度：HC（丙烷）、CO、CO2、O2、NO、NO2。For the models that take the values as
        /// the calibration itself (fasm_5000, mqw_50a, mqw_50b, mka_504, vgt_100) the
        /// calibration is done at once; the others calibrate in Demarcate.
        /// </summary>
        public bool Set_standardGas(double hc, double co, double co2, double o2, double no, double no2)
        {
            standard = new double[] { hc, co, co2, o2, no, no2 };
            if (model == "fasm_5000" || model == "mqw_50a" || model == "mqw_50b" || model == "mka_504" || model == "vgt_100")
                calibrate();
            return true;
        }

        /// <summary>
        /// Starts the calibration with the standard gas values; "标定中" while it runs, then
        /// "标定完成" once, when the new gains take effect.
        /// </summary>
        public string Demarcate()
        {
            if (cali.Running) return "标定中";
            if (cali.TakeEnd())
            {
                calibrate();
                return "标定完成";
            }
            cali.Begin();
            return "标定中";
        }

        void calibrate()
        {
            probe.Calibrate("C3H8", standard[0]);
            probe.Calibrate("CO", standard[1]);
            probe.Calibrate("CO2", standard[2]);
            probe.Calibrate("O2", standard[3]);
            probe.Calibrate("NO", standard[4]);
            probe.Calibrate("NO2", standard[5]);
        }

        //载气通零气：探头见环境空气
        public void Open_zeroGas()
        {
            probe.Air(true);
        }

        //载气通检查气：探头见台架气
        public void Open_testGas()
        {
            probe.Air(false);
        }

        //载气通标准气
        public void Open_standardGas()
        {
            probe.Air(false);
        }

        //抽管路空气
        public void Pump_Pipeair()
        {
            probe.Air(true);
        }

        //反吹：气室以空气冲洗
        public void Blowback()
        {
            probe.Air(true);
        }

        //停止通气；探头所见气体不变
        public void StopBlowback()
        {
        }

        public void Leak_check()
        {
            leak.Begin();
        }

        /// <summary>
        /// 0 while the leak test runs, then 1 for no leak and -1 for excess leak.
        /// </summary>
        public int waitSuccessAnswer()
        {
            if (leak.Running) return 0;
            return Bench.Leak ? -1 : 1;
        }

        public string Get_fla502leckStruct()
        {
            if (leak.Running) return "检漏中";
            return Bench.Leak ? "泄漏超标" : "无泄漏";
        }

        public string Get_leakTestStruct()
        {
            return Get_fla502leckStruct();
        }
    }
}
