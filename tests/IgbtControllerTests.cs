using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Dynamometer;
using Xunit;
using Sim = dynsim.Program;

namespace Tests
{
    /// <summary>
    /// IgbtController (Dynamometer) over a serial port against dynsim on a pty pair, faster than real time:
    /// the control modes and reads per protocol version, then the coasts of the state machine,
    /// whose times the PC counts in frames and which must match the simulated rollers.
    /// </summary>
    public class IgbtControllerTests
    {
        /// <summary>Speed factors: the coasts run long in simulated time; the control calls wait only 10 ms for their answer.</summary>
        private const double CoastFactor = 10, ControlFactor = 5;

        private static void WaitFor(Func<bool> condition, int ms)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(sw.ElapsedMilliseconds < ms, "timed out");
                Thread.Sleep(2);
            }
        }

        /// <summary>
        /// A call that returns the unit's answer within the few milliseconds the code waits for it.
        /// The round trip through socat and dynsim can take longer on a loaded machine, so the call
        /// is made again (as an operator would press again) for up to 3 s.
        /// </summary>
        private static bool Answered(Func<bool> call)
        {
            Stopwatch sw = Stopwatch.StartNew();
            do
            {
                if (call())
                    return true;
            } while (sw.ElapsedMilliseconds < 3000);
            return false;
        }

        /// <summary>
        /// Runs a started coast to its final state 15 and gives the states seen after the start
        /// state 0, which lasts only until the next frame.
        /// </summary>
        private static List<int> Coast(IgbtController igbt)
        {
            List<int> states = new List<int> { 0 };
            WaitFor(() =>
            {
                int s = igbt.realdata.workstate;
                if (s != states[states.Count - 1])
                    states.Add(s);
                return s == 15;
            }, 120000);
            states.RemoveAt(0);
            return states;
        }

        /// <summary>Seconds the rollers take to coast from v1 to v2 km/h under the bench's loss plus a force on the cell (at least the absorber's drag).</summary>
        private static double CoastTime(double v1, double v2, Func<double, double> force)
        {
            double t = 0, dv = 0.001;
            for (double v = v1 - dv / 2; v > v2; v -= dv)
            {
                double loss = (Sim.LossA * v * v + Sim.LossB * v + Sim.LossC) * 3600 / v;
                t += Sim.BaseInertia * dv / (3.6 * (loss + Math.Max(Sim.CellDrag, force(v))));
            }
            return t;
        }

        private static IgbtController Open(DynSimRig rig, int version, bool filter = false)
        {
            IgbtController igbt = new IgbtController(version, filter);
            Assert.True(igbt.Init_Comm(rig.port, "9600,N,8,1"));
            WaitFor(() => igbt.realdata.id > 20, 5000);
            return igbt;
        }

        [Fact]
        public void Init_Comm_fails_on_a_missing_port()
        {
            Assert.False(new IgbtController(1).Init_Comm("COM9", "9600,N,8,1"));
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(4)]
        public void Control_modes_reads_and_force_calibration(int version)
        {
            using (DynSimRig rig = new DynSimRig(version, ControlFactor))
            {
                IgbtController igbt = Open(rig, version);
                try
                {
                    Assert.True(Answered(() => igbt.startSpeedControl(40)));
                    WaitFor(() => Math.Abs(igbt.realdata.speed - 40) < 0.5, 10000);
                    igbt.turnOnMotor(40);
                    Assert.True(Answered(() => igbt.startForceControl(800)));
                    WaitFor(() => Math.Abs(igbt.realdata.force - 800) <= 1, 10000);

                    Assert.True(Answered(() => igbt.readForceData()));
                    Assert.Equal(Sim.CellFactor, igbt.regforcexs1);
                    string msg;
                    Assert.True(igbt.demarcateForce(1, 1000, out msg));
                    Assert.Equal("标定成功", msg);
                    // The controller now reads the reference with the new factor.
                    WaitFor(() => Math.Abs(igbt.realdata.force - 1000) <= 1, 10000);

                    Assert.True(Answered(() => igbt.getDiameter()));
                    Assert.Equal(Sim.RollerDiameter, igbt.regspeeddiameter, 3);
                    Assert.True(Answered(() => igbt.getForcePID()));
                    Assert.Equal(Sim.ForcePidDelivered[0], igbt.regcontrolforcekp);

                    Assert.True(Answered(() => igbt.startPowerControl(5)));
                    Assert.True(Answered(() => igbt.startDutyControl(10)));
                    Assert.True(Answered(() => igbt.exitControl()));
                    igbt.turnOffMotor();
                }
                finally
                {
                    igbt.closeIgbt();
                }
            }
        }

        [Fact]
        public void Force_calibration_needs_a_reading_and_a_factor_in_range()
        {
            using (DynSimRig rig = new DynSimRig(1, ControlFactor))
            {
                IgbtController igbt = Open(rig, 1);
                try
                {
                    string msg;
                    Assert.False(igbt.demarcateForce(1, 1000, out msg));
                    Assert.Equal("实测值太小，请重新选择标定点或者原始系数是否正常", msg);
                    igbt.turnOnMotor(40);
                    Assert.True(Answered(() => igbt.startForceControl(800)));
                    WaitFor(() => Math.Abs(igbt.realdata.force - 800) <= 1, 10000);
                    // Without readForceData the factor is 0, so the new one is out of range.
                    Assert.False(igbt.demarcateForce(1, 1000, out msg));
                    Assert.StartsWith("系数不正常", msg);
                    Assert.False(igbt.demarcateForce(1, 50, out msg));
                }
                finally
                {
                    igbt.closeIgbt();
                }
            }
        }

        [Fact]
        public void Speed_calibration_scales_the_factor_in_force()
        {
            using (DynSimRig rig = new DynSimRig(1, ControlFactor))
            {
                IgbtController igbt = Open(rig, 1);
                try
                {
                    Assert.True(Answered(() => igbt.startSpeedControl(40)));
                    WaitFor(() => Math.Abs(igbt.realdata.speed - 40) < 0.2, 10000);
                    string msg;
                    Assert.True(igbt.demarcateSpeed(44, out msg));
                    WaitFor(() => Math.Abs(igbt.realdata.speed - 44) < 0.3, 5000);
                    // The shown speed already holds the factor: calibrating it to itself keeps it.
                    Assert.True(igbt.demarcateSpeed((float)igbt.realdata.speed, out msg));
                    Assert.InRange(igbt.regspeedxs, 1.09, 1.11);
                    Assert.True(Answered(() => igbt.exitControl()));
                }
                finally
                {
                    igbt.closeIgbt();
                }
            }
        }

        [Fact]
        public void Filtered_acceleration_is_the_rollers_deceleration_in_a_free_coast()
        {
            using (DynSimRig rig = new DynSimRig(1, ControlFactor))
            {
                IgbtController igbt = Open(rig, 1, true);
                try
                {
                    igbt.turnOnMotor(50);
                    WaitFor(() => igbt.realdata.speed > 49, 20000);
                    igbt.turnOffMotor();
                    WaitFor(() => igbt.realdata.speed < 40, 20000);
                    double v = igbt.realdata.speed, a = igbt.realdata.accelerate;
                    double loss = (Sim.LossA * v * v + Sim.LossB * v + Sim.LossC) * 3600 / v;
                    double expected = -3.6 * (loss + Sim.CellDrag) / Sim.BaseInertia;
                    Assert.InRange(a, expected * 1.2, expected * 0.8);
                }
                finally
                {
                    igbt.closeIgbt();
                }
            }
        }

        [Fact]
        public void Inertia_coasts_free_and_under_1170N_time_the_simulated_mass()
        {
            using (DynSimRig rig = new DynSimRig(1, CoastFactor))
            {
                IgbtController igbt = Open(rig, 1);
                try
                {
                    Assert.True(igbt.startGlKzhx());
                    Assert.Equal(16, igbt.realdata.workmode);
                    Assert.Equal(new List<int> { 1, 2, 3, 14, 15 }, Coast(igbt));
                    double t1 = igbt.realdata.glidetime * 0.001;
                    Assert.InRange(t1, CoastTime(48, 16, v => 0) * 0.99, CoastTime(48, 16, v => 0) * 1.01);
                    WaitFor(() => igbt.realdata.pwmvalue == 0, 5000);
                    igbt.exitCalibration();

                    Assert.True(igbt.startHlhx(59, 48, 16, 1170, true, 10));
                    Assert.Equal(19, igbt.realdata.workmode);
                    Assert.Equal(new List<int> { 1, 2, 3, 14, 15 }, Coast(igbt));
                    double t2 = igbt.realdata.glidetime * 0.001;
                    Assert.InRange(t2, CoastTime(48, 16, v => 1170) * 0.98, CoastTime(48, 16, v => 1170) * 1.02);
                    igbt.exitCalibration();
                }
                finally
                {
                    igbt.closeIgbt();
                }
            }
        }

        [Fact]
        public void Parasitic_loss_coast_times_the_speed_bands()
        {
            using (DynSimRig rig = new DynSimRig(1, CoastFactor))
            {
                IgbtController igbt = Open(rig, 1);
                try
                {
                    Assert.True(igbt.startJsglhx(igbtParent.PLHP_STYLE.PLHP_GB18285_ASM, 64, 60, 8, true, 10));
                    Assert.Equal(new List<int> { 1, 2, 3, 14, 15 }, Coast(igbt));
                    double[] t = { igbt.plhp_t1, igbt.plhp_t2, igbt.plhp_t3, igbt.plhp_t4, igbt.plhp_t5, igbt.plhp_t6 };
                    double[,] band = { { 60, 40 }, { 58, 38 }, { 50, 30 }, { 42, 22 }, { 35, 15 }, { 24, 8 } };
                    for (int i = 0; i < 6; i++)
                    {
                        double expected = CoastTime(band[i, 0], band[i, 1], v => 0);
                        Assert.InRange(t[i], expected - 0.1, expected + 0.1);
                    }
                    Assert.NotEqual(DateTime.MinValue, igbt.plhp_endtime6);
                    igbt.exitCalibration();
                }
                finally
                {
                    igbt.closeIgbt();
                }
            }
        }

        [Fact]
        public void Standard_coast_and_brake_run_to_their_end()
        {
            using (DynSimRig rig = new DynSimRig(2, CoastFactor))
            {
                IgbtController igbt = Open(rig, 2);
                try
                {
                    Assert.True(igbt.startBzhhx(igbtParent.BZH_STYLE.BZH_GB18285, 0, 0, 0, true, 10, 1f));
                    Assert.Equal(new List<int> { 1, 2, 3, 14, 15 }, Coast(igbt));
                    // Overlapping bands: 80.5-8 holds 72.4-16.1, which holds 48.3-16.1 and 61.1-43.4.
                    // (Their lengths follow each band's power set point, which arrives later in
                    // simulated time the faster dynsim runs, so they are not held to the standard here.)
                    Assert.True(igbt.bzh_t1 > igbt.bzh_t2 && igbt.bzh_t2 > igbt.bzh_t4 && igbt.bzh_t4 > igbt.bzh_t3 && igbt.bzh_t3 > 0);
                    igbt.exitCalibration();

                    igbt.turnOnMotor(50);
                    WaitFor(() => igbt.realdata.speed > 49, 10000);
                    igbt.turnOffMotor();
                    Assert.True(igbt.startBrake(20));
                    Assert.Equal(new List<int> { 14, 15 }, Coast(igbt));
                    Assert.True(igbt.realdata.speed <= 0.4);
                    WaitFor(() => igbt.realdata.pwmvalue == 0, 5000);
                    igbt.exitCalibration();
                }
                finally
                {
                    igbt.closeIgbt();
                }
            }
        }
    }
}
