// Stand-in for the v10.3 dynamometer controller (settings "v10.3" and "v10.3.2"). Its protocol is
// not in the project, so it is played by IgbtController with the frame layout of v9.1.
namespace Dynamometer
{
    public class igbtv10_3 : IgbtController
    {
        public igbtv10_3() : base(4, false)
        {
        }

        public igbtv10_3(int variant) : base(4, false)
        {
        }
    }
}
