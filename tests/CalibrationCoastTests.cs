using System;
using System.IO;
using System.Windows.Forms;
using Calibration;
using Dynamometer;
using Xunit;
using Sim = dynsim.Program;

namespace Tests
{
    /// <summary>
    /// The timed tests of the dynamometer calibration program (Calibration), run from its pages through
    /// IgbtController's state machine against dynsim, faster than real time: the results follow
    /// from the simulated bench (its inertia, loss and the absorber's drag on the load cell).
    /// </summary>
    public class CalibrationCoastTests
    {
        private const double Factor = 10;
        private const string Cfg = "D:/环检配置文件/";

        /// <summary>The program on a fresh dynsim, with the bench's settings in dyn.ini whatever earlier tests saved.</summary>
        private sealed class Bench : IDisposable
        {
            public readonly FormRunner f;
            private readonly DynSimRig rig;

            public Bench(double factor = Factor)
            {
                string[] keys = { "DIW", "DIW", "907.0", "DIW", "DIWMP", "907", "DIW", "DCG10CB_LX", "0", "DIW", "plhp_a", "0.00040",
                    "DIW", "plhp_b", "0.02000", "DIW", "plhp_c", "0.00000", "寄生功率", "柴油滑行区间", "1" };
                for (int i = 0; i < keys.Length; i += 3)
                    ini.INIIO.WritePrivateProfileString(keys[i], keys[i + 1], keys[i + 2], Cfg + "dyn.ini");
                rig = new DynSimRig(1, factor);
                f = FormRunner.Start(() => new 设备标定());
                // Load's force read may come late and be reported; the pages work all the same.
                f.Dialog(DialogResult.OK, 200);
            }

            public void Dispose()
            {
                f.Dispose();
                if (设备标定.igbt != null)
                    设备标定.igbt.igbt.closeIgbt();
                rig.Dispose();
            }
        }

        private static realData Live
        {
            get { return 设备标定.igbt.igbt.realdata; }
        }

        private static void Page(FormRunner f, int index)
        {
            f.Do(() => f.Field<ListBox>("listBox1").SelectedIndex = index);
        }

        private static string Cell(FormRunner f, string grid, int row, int col)
        {
            return f.Get(() => Convert.ToString(f.Field<DataGridView>(grid).Rows[row].Cells[col].Value));
        }

        /// <summary>Clicks a test's start button and waits until its worker has ended and given the button back.</summary>
        private static void Run(FormRunner f, string start, int timeoutMs)
        {
            f.Click(start);
            Assert.True(f.WaitFor(() => !f.Field<Button>(start).Enabled, 5000), start + " did not start");
            Assert.True(f.WaitFor(() => f.Field<Button>(start).Enabled, timeoutMs), start + " did not end");
            Assert.Equal(0, Live.workmode);
        }

        /// <summary>Loss power of the simulated bench the load cell does not see, kW.</summary>
        private static double Loss(double v)
        {
            return Sim.LossA * v * v + Sim.LossB * v + Sim.LossC;
        }

        [Fact]
        public void Inertia_test_stops_then_runs_three_coast_pairs_to_the_bench_inertia_and_saves()
        {
            using (Bench b = new Bench())
            {
                FormRunner f = b.f;
                Page(f, 2);
                f.Click("buttonGl_startonce");
                Assert.True(f.WaitFor(() => Live.workmode == 16 && Live.workstate == 1, 5000));
                f.Click("buttonGl_stop");
                Assert.True(f.WaitFor(() => f.Text("labelTs") == "停止测试" && f.Field<Button>("buttonGl_startall").Enabled));
                Assert.Equal(0, Live.workmode);

                f.Click("buttonGl_startall");
                Assert.True(f.WaitFor(() => Cell(f, "dataGridViewGl", 6, 9) != "" && f.Field<Button>("buttonGl_startall").Enabled, 150000));
                for (int run = 0; run < 3; run++)
                {
                    // the load cell sees the absorber's drag in the free coast and 1170 N in the loaded one
                    Assert.InRange(double.Parse(Cell(f, "dataGridViewGl", 2 * run, 1)), Sim.CellDrag - 1, Sim.CellDrag + 5);
                    Assert.InRange(double.Parse(Cell(f, "dataGridViewGl", 2 * run + 1, 1)), 1165, 1171);
                    Assert.InRange(double.Parse(Cell(f, "dataGridViewGl", 2 * run + 1, 3)), Sim.BaseInertia - 4.5, Sim.BaseInertia + 4.5);
                }
                Assert.InRange(double.Parse(Cell(f, "dataGridViewGl", 6, 3)), Sim.BaseInertia - 4.5, Sim.BaseInertia + 4.5);
                Assert.Equal("合格", Cell(f, "dataGridViewGl", 6, 9));
                Assert.Equal(Cell(f, "dataGridViewGl", 6, 3), f.Text("textBoxGl_averageDIW"));

                // a quick stop before the free coast's timing (once the last pair's rollers have stopped):
                // the run records nothing and the buttons come back
                string free = Cell(f, "dataGridViewGl", 0, 1);
                Assert.True(f.WaitFor(() => Live.workmode == 0));
                f.Click("buttonGl_start0N");
                Assert.True(f.WaitFor(() => Live.workmode == 16 && (Live.workstate == 1 || Live.workstate == 2)));
                f.Click("buttonBrake");
                Assert.True(f.WaitFor(() => f.Field<Button>("buttonGl_start0N").Enabled));
                Assert.Equal(free, Cell(f, "dataGridViewGl", 0, 1));

                f.Click("buttonGl_savedata");
                Assert.Equal("保存成功", f.Dialog());
                string record = File.ReadAllText(Cfg + "inertness.ini");
                Assert.Contains("Diw=" + Cell(f, "dataGridViewGl", 6, 3), record);
                Assert.Contains("Bdjg=合格", record);
            }
        }

        [Fact]
        public void Parasitic_loss_coast_GB3847_100_10_gives_the_bench_loss_which_the_loaded_coast_then_meets()
        {
            using (Bench b = new Bench())
            {
                FormRunner f = b.f;
                Page(f, 3);
                Assert.Equal(0, f.Get(() => f.Field<ComboBox>("comboBoxJsgl_xh").SelectedIndex));
                Run(f, "buttonJsgl_start", 60000);
                // eight bands 100-80 … 30-10 at their nominal speeds 90 … 20; the force the cell saw
                // (the drag) is taken off at each band's own speed
                for (int i = 0; i < 8; i++)
                {
                    Assert.Equal((90 - 10 * i).ToString(), Cell(f, "dataGridViewJsgl", i, 2));
                    Assert.InRange(double.Parse(Cell(f, "dataGridViewJsgl", i, 4)), Loss(90 - 10 * i) - 0.06, Loss(90 - 10 * i) + 0.06);
                }
                f.Click("buttonJsgl_savedata");
                Assert.Equal("保存成功", f.Dialog());
                Assert.True(File.Exists("C:/jcdatatxt/Parasiticdata.csv"));
                Assert.Contains("lx=LUGDOWN100", File.ReadAllText(Cfg + "parasitic.ini"));
                string plhp90 = Cell(f, "dataGridViewJsgl", 0, 4);
                f.Do(() => f.Field<DataGridView>("dataGridViewJsgl").Rows[0].Cells[4].Value = "");
                f.Click("buttonJsgl_predata");
                Assert.True(f.WaitFor(() => Cell(f, "dataGridViewJsgl", 0, 4) == plhp90));

                // diesel loaded coast 100→10 at 10 kW against the saved losses
                Page(f, 4);
                f.Do(() => f.Field<RadioButton>("radioButtonJzhx_cy").Checked = true);
                Assert.Equal(plhp90, Cell(f, "dataGridViewJzhx", 0, 2));
                Run(f, "buttonJzhx_start", 30000);
                for (int i = 0; i < 8; i++)
                    Assert.Equal("合格", Cell(f, "dataGridViewJzhx", i, 8));
                Assert.True(f.Get(() => f.Field<System.Windows.Forms.DataVisualization.Charting.Chart>("chartJzhx").Series[0].Points.Count) > 0);
                // a quick stop before the loss coast's timing: no band has a sample, and the worker still ends
                Page(f, 3);
                f.Click("buttonJsgl_start");
                Assert.True(f.WaitFor(() => Live.workmode == 18 && (Live.workstate == 1 || Live.workstate == 2)));
                f.Click("buttonBrake");
                Assert.True(f.WaitFor(() => f.Field<Button>("buttonJsgl_start").Enabled));
                Page(f, 4);
                f.Click("buttonJzhx_savedata");
                Assert.Equal("保存成功", f.Dialog());
                Assert.True(File.Exists("C:/jcdatatxt/glidedata.csv"));
                Assert.Contains("bdjg=合格", File.ReadAllText(Cfg + "glide.ini"));
            }
        }

        [Fact]
        public void Loaded_coast_against_wrong_losses_fails()
        {
            string file = Cfg + "PLHP.ini";
            byte[] kept = File.Exists(file) ? File.ReadAllBytes(file) : null;
            try
            {
                // gasoline coast 50-30 and 35-15 at 4 kW; the stored losses are 1 kW above the bench's
                ini.INIIO.WritePrivateProfileString("GB18285", "40", (Loss(40) + 1).ToString("0.00"), file);
                ini.INIIO.WritePrivateProfileString("GB18285", "25", (Loss(25) + 1).ToString("0.00"), file);
                using (Bench b = new Bench())
                {
                    FormRunner f = b.f;
                    Page(f, 4);
                    Assert.True(f.Get(() => f.Field<RadioButton>("radioButtonJzhx_qyl").Checked));
                    Run(f, "buttonJzhx_start", 30000);
                    for (int i = 0; i < 2; i++)
                    {
                        Assert.True(double.Parse(Cell(f, "dataGridViewJzhx", i, 6)) > 4);
                        Assert.Equal("不合格", Cell(f, "dataGridViewJzhx", i, 8));
                    }
                    f.Click("buttonJzhx_savedata");
                    Assert.Equal("保存成功", f.Dialog());
                    Assert.Contains("bdjg=不合格", File.ReadAllText(Cfg + "glide.ini"));
                }
            }
            finally
            {
                if (kept != null)
                    File.WriteAllBytes(file, kept);
                else
                    File.Delete(file);
            }
        }

        [Fact]
        public void Standard_coast_GB18285_meets_its_nominal_times_and_saves()
        {
            // Each 1.6 km/h band's power set point reaches the rollers some milliseconds after
            // the band begins (more on a loaded machine), a delay the speed factor multiplies in
            // simulated time: real time for this one.
            using (Bench b = new Bench(1))
            {
                FormRunner f = b.f;
                Page(f, 5);
                Run(f, "buttonBzh_start", 90000);
                for (int i = 0; i < 3; i++)
                    Assert.Equal("合格", Cell(f, "dataGridBzh", i, 6));
                f.Click("buttonBzh_savedata");
                Assert.Equal("保存成功", f.Dialog());
                Assert.True(File.Exists("C:/jcdatatxt/BzGlidedata.csv"));
                Assert.Contains("hxqj=80.5-8.0,72.4-16.1,61.1-43.4", File.ReadAllText(Cfg + "bzglide.ini"));
            }
        }

        [Fact]
        public void Response_time_test_switches_the_force_at_40_kmh_and_saves()
        {
            using (Bench b = new Bench())
            {
                FormRunner f = b.f;
                Page(f, 6);
                // GB18285, project 5 (the fifth row, which the page preselects): 1350 N, at 40 km/h 1710 N
                f.Do(() => { DataGridView g = f.Field<DataGridView>("dataGridViewXysj"); g.CurrentCell = g.Rows[4].Cells[0]; });
                Run(f, "buttonXysj_start", 30000);
                Assert.Equal(5, f.Field<byte>("xysj_item"));
                Assert.InRange(f.Field<double>("xysj_speed"), 36, 40);
                Assert.InRange(f.Field<double>("xysj_startforce"), 1340, 1360);
                Assert.InRange(f.Field<double>("xysj_endforce"), 1700, 1720);
                Assert.Equal("合格", f.Text("textBoxXysj_xysjpd"));
                Assert.Equal("合格", f.Text("textBoxXysj_wdsjpd"));
                Assert.True(double.Parse(f.Text("textBoxXysj_xysj")) >= f.Field<double>("xysj_xysj90"));
                f.Click("buttonXysj_savedata");
                Assert.Equal("保存成功", f.Dialog());
                Assert.True(File.Exists("C:/jcdatatxt/Xysj.csv"));
                Assert.Contains("XyTime=" + f.Text("textBoxXysj_xysj"), File.ReadAllText(Cfg + "xysjData.ini"));
                Assert.Contains("maxforce=" + f.Text("textBoxXysj_maxf") + "\n", File.ReadAllText(Cfg + "xysjData.ini").Replace("\r", ""));
            }
        }

        [Fact]
        public void Steady_speed_test_holds_120_kW_for_300_s_behind_a_vehicle()
        {
            string bench = File.ReadAllText("instruments.ini");
            try
            {
                TestFiles.Write("instruments.ini", System.Text.Encoding.UTF8.GetBytes(bench.Replace("DriverSpeed=0", "DriverSpeed=80")));
                using (Bench b = new Bench())
                {
                    FormRunner f = b.f;
                    Page(f, 7);
                    Run(f, "buttonXsgl_start", 420000);
                    Assert.Equal("1", Cell(f, "dataGridViewXsgl", 0, 0));
                    Assert.InRange(double.Parse(Cell(f, "dataGridViewXsgl", 0, 1)), 70, 80);
                    Assert.True(double.Parse(Cell(f, "dataGridViewXsgl", 0, 3)) >= 120);
                    Assert.Equal("合格", Cell(f, "dataGridViewXsgl", 0, 5));
                    Assert.Equal(2, f.Field<int>("xsgl_index"));
                    f.Click("buttonXsgl_savedata");
                    Assert.Equal("保存成功", f.Dialog());
                    Assert.Contains("合格", File.ReadAllText(Cfg + "xsglData.ini"));
                }
            }
            finally
            {
                TestFiles.Write("instruments.ini", System.Text.Encoding.UTF8.GetBytes(bench));
            }
        }
    }
}
