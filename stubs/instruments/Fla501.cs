// Stand-in for the exhaust-gas analyzer driver Fla501 (model fla_501). Its serial protocol is
// not in the project. This model has no gas valves: the probe sees whatever gas the bench
// delivers (instruments.ini, Bench.cs), and openbang only starts its pump.
namespace Exhaust
{
    public class Fla501
    {
        Probe probe = new Probe();

        public bool Init_Comm(string port, string settings)
        {
            return !string.IsNullOrEmpty(port);
        }

        public Fla501_data Get_Data()
        {
            Fla501_data data = new Fla501_data();
            data.CO = probe.Read("CO");
            data.CO2 = probe.Read("CO2");
            data.O2 = probe.Read("O2");
            data.HC = probe.HC;
            data.NO = probe.Read("NO");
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

        //调零在仪器内部进行，本型号无状态查询
        public void SetZero()
        {
        }

        //开泵
        public void openbang()
        {
            probe.Air(false);
        }
    }
}
