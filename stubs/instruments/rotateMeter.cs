// Stand-in for the engine tachometer drivers: rotateMeter and its models rotateMqz (鸣泉转速计),
// rotateVmt (福立转速计), rotateVmt2 (福立转速计2) and rotateFf (佛分转速计). Their serial
// protocols are not in the project; all models read the engine speed of the simulated bench
// (instruments.ini, Bench.cs).
namespace Exhaust
{
    public abstract class rotateMeter
    {

        public bool init_equipment(string port, string settings)
        {
            return !string.IsNullOrEmpty(port);
        }

        /// <summary>
        /// 发动机转速，r/min
        /// </summary>
        public int getRotateValue()
        {
            return (int)System.Math.Round(Bench.Value("engine", "ZS"));
        }
    }

    public class rotateMqz : rotateMeter
    {
    }

    public class rotateVmt : rotateMeter
    {
    }

    public class rotateVmt2 : rotateMeter
    {
    }

    public class rotateFf : rotateMeter
    {
    }
}
