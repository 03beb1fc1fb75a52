using Dynamometer;
using Xunit;

namespace Tests
{
    public class DynamometerTests
    {
        [Fact]
        public void igbtControl_picks_the_implementation_by_version()
        {
            Assert.IsType<IgbtController>(new igbtControl("v8.1", false).igbt);
            Assert.Null(new igbtControl("v8.3", false).igbt);
        }
    }
}
