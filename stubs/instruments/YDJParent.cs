// Stand-in for the smoke-meter (opacimeter) drivers: YDJParent and its models YDJMQY200
// (mqy_200), YDJMQY201 (mqy_201), YDJMQY202 (mqy_202), YDJFLB100 (flb_100), YDJFTY100
// (fty_100), YDJNHT1 (nht_1) and YDJEMS100 (EMS_100). Their serial protocols are not in the
// project; all models read the simulated bench (instruments.ini, Bench.cs) alike.
namespace Exhaust
{
    public abstract class YDJParent
    {
        public bool isNhSelfUse = false;


        public bool init_equipment(string port, string settings)
        {
            return !string.IsNullOrEmpty(port);
        }

        public bool getRealData(ref Flb_100_smoke data, bool flag)
        {
            if (data == null) data = new Flb_100_smoke();
            data.K = Bench.Value("smoke", "K");
            data.N = Bench.Value("smoke", "N");
            data.Ns = Bench.Value("smoke", "Ns");
            data.Zs = Bench.Value("engine", "ZS");
            data.Yw = Bench.Value("engine", "YW");
            return true;
        }
    }

    public class YDJMQY200 : YDJParent
    {
    }

    public class YDJMQY201 : YDJParent
    {
    }

    public class YDJMQY202 : YDJParent
    {
    }

    public class YDJFLB100 : YDJParent
    {
    }

    public class YDJFTY100 : YDJParent
    {
    }

    public class YDJNHT1 : YDJParent
    {
    }

    public class YDJEMS100 : YDJParent
    {
    }
}
