// Stand-in for the frequency-converter driver BpqFl.bpxcontrol, which drives the dynamometer's
// motor when dyn.ini sets [MOTOR] METHOD=2. Its protocol is not in the project, so this plain
// stand-in only keeps the state the calls set; it talks to no device.
namespace BpqFl
{
    public class bpxcontrol
    {
        public byte xh;
        public string port = "";
        public float frequency = 0;
        public bool motorOn = false;

        public bpxcontrol(byte xh)
        {
            this.xh = xh;
        }

        public bool Init_Comm(string port, string settings)
        {
            this.port = port ?? "";
            return this.port != "";
        }

        public bool setMotorFre(float fre)
        {
            frequency = fre;
            return true;
        }

        public bool turnOnMotor()
        {
            motorOn = true;
            return true;
        }

        public bool turnOffMotor()
        {
            motorOn = false;
            return true;
        }

        public bool Close_Com()
        {
            port = "";
            return true;
        }
    }
}
