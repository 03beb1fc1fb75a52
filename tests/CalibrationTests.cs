/*
 * Drives the form 设备标定 end to end through FormRunner, against a dynsim rig whose port must already
 * be sending frames before the form starts. Each fact builds a Bench (rig first, then form). It
 * switches pages through listBox1, since a page's buttons act only while the page is shown, then
 * types into fields, clicks buttons and answers message boxes. Live controller values are read
 * through the form's static igbt field. Tests that change dyn.ini or equipconfig.ini wrap
 * themselves in Keep so the file comes back afterwards. Every run ends with Quit, so the form's
 * closing handler releases the serial port before the rig stops.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Calibration;
using Dynamometer;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The dynamometer calibration program (Calibration) as it starts, against dynsim on a pty pair
    /// (faster than real time): the settings open the controller, then each page's job runs
    /// from its buttons.
    /// </summary>
    public class CalibrationTests
    {
        private const double Factor = 2;
        /// <summary>
        /// Tests that write this file hold a Keep on it, so each one sees the file as it was
        /// before.
        /// </summary>
        private const string DynIni = "D:/环检配置文件/dyn.ini";

        /// <summary>dynsim on the settings' port, once its first frames arrive there.</summary>
        private static DynSimRig Rig()
        {
            // The rig is started before any form, so the port named in the settings exists when
            // 设备标定 opens it.
            DynSimRig rig = new DynSimRig(1, Factor);
            // A buffer size of 1 turns off FileStream's own buffering, so the Read below goes
            // straight to the port, and FileShare.ReadWrite lets the program open the same port
            // later.
            using (FileStream port = new FileStream(rig.port, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1))
            {
                // The read runs on a background thread because a blocking Read cannot time out.
                // Join gives it 30 s, and a thread left waiting does not hold the process open.
                System.Threading.Thread reader = new System.Threading.Thread(() => port.Read(new byte[64], 0, 64));
                reader.IsBackground = true;
                reader.Start();
                Assert.True(reader.Join(30000), "dynsim sends no frames");
            }
            return rig;
        }

        private static FormRunner Open()
        {
            FormRunner f = FormRunner.Start(() => new 设备标定());
            // Load reads the force factors; when the controller (dynsim just started) answers
            // late, the program says so and the operator presses 读取系数 again.
            if (f.Dialog(DialogResult.OK, 200) != null)
                Read(f, "buttonForce_readxs", () => f.Field<Button>("buttonForce_cali").Enabled);
            return f;
        }

        private static realData Live
        {
            // This reads through the form's static igbt field, so it works only while a controller
            // is open. With igbt null, as when no dynamometer is configured, it throws
            // NullReferenceException.
            get { return 设备标定.igbt.igbt.realdata; }
        }

        /// <summary>Puts a settings file back as it was (or removes it) when disposed.</summary>
        private sealed class Keep : IDisposable
        {
            private readonly string file;
            private readonly byte[] content;

            public Keep(string file)
            {
                this.file = file;
                // A missing file is recorded as null, so Dispose deletes whatever the test created
                // instead of writing content back.
                content = File.Exists(file) ? File.ReadAllBytes(file) : null;
            }

            public void Dispose()
            {
                if (content != null)
                    File.WriteAllBytes(file, content);
                else
                    File.Delete(file);
            }
        }

        /// <summary>
        /// Closes the program with its 退出 button, as its user does: its FormClosing closes the
        /// controller (the runner's own Dispose only ends the form's thread).
        /// </summary>
        private static void Quit(FormRunner f)
        {
            // The click is skipped once the form is gone, so Quit can run again from Bench.Dispose
            // after a test has already closed the form.
            if (!f.form.IsDisposed)
                f.Click("buttonExit");
            // Polls up to 100 × 50 ms = 5 s for the closing to finish. It does not assert, so
            // callers check IsDisposed themselves.
            for (int i = 0; i < 100 && !f.form.IsDisposed; i++)
                System.Threading.Thread.Sleep(50);
        }

        /// <summary>dynsim and the program started on it; quits the program and stops dynsim when disposed.</summary>
        private sealed class Bench : IDisposable
        {
            /// <summary>
            /// Field initializers run in textual order: the rig is up and sending before Open
            /// builds the form that connects to it.
            /// </summary>
            private readonly DynSimRig rig = Rig();
            public readonly FormRunner f = Open();

            public void Dispose()
            {
                // The form quits first so its FormClosing closes the controller's port while
                // dynsim still runs; the rig is stopped last.
                Quit(f);
                f.Dispose();
                rig.Dispose();
            }
        }

        /// <summary>Shows a page as its entry in the list box does (its buttons work only then).</summary>
        private static void Page(FormRunner f, int index)
        {
            // The selection is set through f.Do so that it, and whatever its handler does, runs on
            // the form's own thread.
            f.Do(() => f.Field<ListBox>("listBox1").SelectedIndex = index);
        }

        /// <summary>Runs the motor at the speed and absorbs the force by force control, then shows the page.</summary>
        private static void Load(FormRunner f, string speed, string force, int page)
        {
            // Page 1 holds the speed controls and page 8 the force-control ones, which is why Load
            // and Unload switch between them.
            Page(f, 1);
            f.SetText("textBoxSpeed_sdz", speed);
            f.Click("buttonSpeed_start");
            // With speed "40" this waits until the live speed passes 39, a 1 km/h margin.
            Assert.True(f.WaitFor(() => Live.speed > double.Parse(speed) - 1));
            Page(f, 8);
            f.SetText("textBoxForceValue", force);
            f.Click("buttonStartForceControl");
            // The force text must be an integer string because of int.Parse. The load counts as
            // reached within 15 of the target.
            Assert.True(f.WaitFor(() => Math.Abs(Live.force - int.Parse(force)) < 15));
            Page(f, page);
        }

        /// <summary>Exits force control and stops the motor.</summary>
        private static void Unload(FormRunner f)
        {
            // Force control is left before the motor stops, the reverse of Load's order.
            Page(f, 8);
            f.Click("buttonExitForceControl");
            Page(f, 1);
            f.Click("buttonSpeed_stop");
        }

        [Fact]
        public void Opening_the_dynamometer_shows_live_values()
        {
            using (Bench b = new Bench())
            {
                FormRunner f = b.f;
                // The tab control is enabled only when the controller opened; the pages-disabled
                // test shows the other case.
                Assert.True(f.Get(() => f.Field<TabControl>("tabControl1").Enabled));
                Load(f, "40", "1000", 0);
                // Comparing the label with Live.force shows it follows the controller's reading
                // rather than a stale value.
                Assert.True(f.WaitFor(() => f.Text("labelForce") == Live.force.ToString("0") && f.Field<controller.mySpeedMeter>("mySpeedMeter1").Metervalue > 37));
                // At 1000 N and 40 km/h the power is 1000 × 40 / 3.6 ≈ 11 111 W. That is about
                // 11.1 in kW, inside the 10.5 to 11.5 checked.
                double power = double.Parse(f.Text("labelPower"));
                Assert.InRange(power, 10.5, 11.5);
                Assert.InRange(f.Get(() => f.Field<controller.myProgress>("myProgress1").MeterValue), 9, 11);
                Assert.Equal("0", f.Text("labelWorkMode"));
                Assert.Equal("0", f.Text("labelWorkState"));
                Assert.Equal("0.00", f.Text("labelSlideTime"));
                Assert.StartsWith("当前时间：" + DateTime.Now.ToString("yyyy-MM-dd"), f.Text("labelDateTime"));
                // the force page's own reading (timer2)
                Assert.True(f.WaitFor(() => Math.Abs(int.Parse(f.Text("labelForce_scz")) - 1000) < 15));
                Unload(f);
            }
        }

        [Fact]
        public void Without_a_dynamometer_the_pages_stay_disabled()
        {
            // the settings' port leads nowhere
            File.Delete("COM3");
            // No rig is started and the port file is gone, so opening the port fails.
            using (FormRunner f = FormRunner.Start(() => new 设备标定()))
            {
                Assert.Equal("打开测功机串口失败", f.Dialog());
                // The list box and brake button are checked too, so neither a page nor the quick
                // stop can be used.
                Assert.True(f.WaitFor(() => !f.Field<TabControl>("tabControl1").Enabled && !f.Field<ListBox>("listBox1").Enabled && !f.Field<Button>("buttonBrake").Enabled));
            }
            string cfg = "D:/环检配置文件/equipconfig.ini";
            // Keep restores equipconfig.ini after both edits below.
            using (new Keep(cfg))
            {
                string settings = File.ReadAllText(cfg);
                // Each edit starts from the saved original text. The second start therefore sees
                // Cgjifpz=true again and differs from the original only in its version.
                File.WriteAllText(cfg, settings.Replace("Cgjifpz=true", "Cgjifpz=false"));
                using (FormRunner f = FormRunner.Start(() => new 设备标定()))
                {
                    Assert.Equal("该检测线未配置测功机", f.Dialog());
                    Assert.True(f.WaitFor(() => !f.Field<TabControl>("tabControl1").Enabled));
                    // With no dynamometer configured the form leaves its static igbt null, so Live
                    // cannot be used here.
                    Assert.Null(设备标定.igbt);
                }
                // a controller version the library does not know: opening throws, and the program still closes
                File.WriteAllText(cfg, settings.Replace("igbtVersion=v8.1", "igbtVersion=v0.0"));
                using (FormRunner f = FormRunner.Start(() => new 设备标定()))
                {
                    // StartsWith is used because the message goes on with the exception's text.
                    Assert.StartsWith("打开测功机串口失败：", f.Dialog());
                    Assert.True(f.WaitFor(() => !f.Field<TabControl>("tabControl1").Enabled));
                    // Quit is called by hand because no Bench wraps this runner. IsDisposed shows
                    // the closing handler copes with a controller that never opened.
                    Quit(f);
                    Assert.True(f.form.IsDisposed);
                }
            }
        }

        [Fact]
        public void Force_calibration_reads_calibrates_writes_and_clears()
        {
            using (Bench b = new Bench())
            {
                FormRunner f = b.f;
                // Load has read the factors
                Assert.Equal("1250.000", f.Text("textBoxForce_xs1"));
                Assert.True(f.Get(() => f.Field<Button>("buttonForce_cali").Enabled));
                Load(f, "40", "1000", 0);
                f.Click("buttonForce_readxs");
                // While about 1000 is read, a standard of 1100 is checked against a factor scaled
                // by 1100 / 1000: 1250 × 1.1 = 1375, inside the 1350 to 1400 asserted below.
                f.SetText("textBoxForce_bzz", "1100");
                f.Click("buttonForce_cali");
                Assert.Equal("标定成功", f.Dialog());
                double xs = double.Parse(f.Text("textBoxForce_xs1"));
                Assert.InRange(xs, 1350, 1400);
                // With the new factor the same load now reads about 1100.
                Assert.True(f.WaitFor(() => Math.Abs(Live.force - 1100) < 15));
                // the calibration refused by the controller, and a standard that is no number
                f.SetText("textBoxForce_bzz", "50");
                f.Click("buttonForce_cali");
                Assert.Equal("标定值太小，请重新选择标定点", f.Dialog());
                f.SetText("textBoxForce_bzz", "1千");
                f.Click("buttonForce_cali");
                Assert.Equal("标准值格式有误", f.Dialog());
                // Neither refused attempt changed the factor shown.
                Assert.Equal(xs.ToString("0.000"), f.Text("textBoxForce_xs1"));
                // write the factor back: the channel reads as before
                f.SetText("textBoxForce_xs1", "1250");
                // Writing 1250 back restores the first factor, so the same load reads about 1000
                // again.
                f.Click("buttonForce_writexs1");
                Assert.True(f.WaitFor(() => Math.Abs(Live.force - 1000) < 15));
                // clear force: what the cell gives now is the new zero
                f.Click("buttonClearForce");
                Assert.True(f.WaitFor(() => Math.Abs(Live.force) < 15));
                Unload(f);
            }
        }

        [Fact]
        public void Force_check_points_are_judged_deleted_and_saved()
        {
            // The file is removed first so the line count below comes from this run alone.
            File.Delete("C:/jcdatatxt/TorqueCal.csv");
            using (Bench b = new Bench())
            {
                FormRunner f = b.f;
                Load(f, "40", "1000", 0);
                f.SetText("textBoxForce_bzz", "1000");
                // Four points at standard 1000, where the reading is about 1000, are judged 合格.
                // The fifth, at 1100, is judged 不合格.
                for (int i = 0; i < 4; i++)
                    f.Click("buttonForce_add");
                f.SetText("textBoxForce_bzz", "1100");
                f.Click("buttonForce_add");
                DataGridView g = f.Field<DataGridView>("dataGridViewForce");
                Assert.True(f.WaitFor(() => g.Rows.Count == 5));
                Assert.Equal("合格", f.Get(() => g[6, 0].Value));
                Assert.Equal("不合格", f.Get(() => g[6, 4].Value));
                Assert.InRange(double.Parse(f.Get(() => (string)g[4, 4].Value)), -10.5, -8.5);
                Assert.Equal("1.0", f.Get(() => g[5, 4].Value));
                // delete the second row: the later ones are renumbered
                f.Do(() => g.Rows[1].Selected = true);
                f.Click("buttonForce_delete");
                // Rows are numbered from 1. After the second row goes, the former third row sits
                // at index 1 and must show number 2.
                Assert.True(f.WaitFor(() => g.Rows.Count == 4 && (string)g[0, 1].Value == "2"));
                f.Click("buttonForce_savedata");
                // Five rows are required, so with four the save is refused. One more add, with the
                // standard still 1100, makes five.
                Assert.Equal("扭力标定至少需要5组数据，请继续标定。", f.Dialog());
                f.Click("buttonForce_add");
                f.Click("buttonForce_savedata");
                Assert.Equal("保存成功", f.Dialog());
                string[] csv = File.ReadAllLines("C:/jcdatatxt/TorqueCal.csv");
                // A header line and five data lines.
                Assert.Equal(6, csv.Length);
                Assert.StartsWith("序号,标准值,实测值", csv[0]);
                Assert.Contains("<End", File.ReadAllText("C:/jcdatatxt/TorqueCalib.xml"));
                Unload(f);
            }
        }

        [Fact]
        public void Speed_check_points_calculator_and_save()
        {
            // The file is removed first so the four lines checked (a header and three points) are
            // this run's.
            File.Delete("C:/jcdatatxt/SpeedCal.csv");
            using (Bench b = new Bench())
            {
                FormRunner f = b.f;
                Page(f, 1);
                f.SetText("textBoxSpeed_sdz", "40");
                f.Click("buttonSpeed_start");
                // The wait holds until the speed is close enough to 40 for the two points at
                // standard 40 to be judged 合格.
                Assert.True(f.WaitFor(() => Live.speed > 39.82));
                f.SetText("textBoxSpeed_bzz", "40");
                f.Click("buttonSpeed_add");
                f.Click("buttonSpeed_add");
                f.SetText("textBoxSpeed_bzz", "41");
                // A standard of 41 against a reading near 40 gives the failing third row.
                f.Click("buttonSpeed_add");
                DataGridView g = f.Field<DataGridView>("dataGridViewSpeed");
                Assert.True(f.WaitFor(() => g.Rows.Count == 3));
                Assert.Equal("合格", f.Get(() => g[6, 0].Value));
                Assert.Equal("不合格", f.Get(() => g[6, 2].Value));
                Assert.Equal("0.20", f.Get(() => g[5, 2].Value));
                f.Click("buttonSpeed_savedata");
                Assert.Equal("保存成功", f.Dialog());
                Assert.Equal(4, File.ReadAllLines("C:/jcdatatxt/SpeedCal.csv").Length);
                Assert.Contains("<End", File.ReadAllText("C:/jcdatatxt/VelocityCalib.xml"));
                // the motor stops: the rollers coast down
                f.Click("buttonSpeed_stop");
                Assert.True(f.WaitFor(() => Live.speed < 35));
                // roller speed from diameter (mm) and revolutions per minute
                f.SetText("textBoxSpeed_d", "218");
                f.SetText("textBoxSpeed_n", "1000");
                f.Click("buttonSpeed_calcu");
                Assert.True(f.WaitFor(() => f.Text("textBoxSpeed_v") == "41.07"));
            }
        }

        [Fact]
        public void DIW_is_saved_and_read_back()
        {
            // Keep undoes the DIW written into dyn.ini.
            using (new Keep(DynIni))
            using (Bench b = new Bench())
            {
                FormRunner f = b.f;
                Page(f, 2);
                f.SetText("textBoxGl_averageDIW", "912.5");
                f.Click("buttonGl_saveDIW");
                Assert.Equal("保存成功", f.Dialog());
                Assert.Contains("DIW=912.5", File.ReadAllText(DynIni));
                // The box is cleared first, so the text shown after the read comes from the file,
                // now with three decimals.
                f.SetText("textBoxGl_averageDIW", "");
                f.Click("buttonGl_readDIW");
                Assert.True(f.WaitFor(() => f.Text("textBoxGl_averageDIW") == "912.500"));
            }
        }

        [Fact]
        public void Manual_control_lift_and_quick_stop()
        {
            using (Bench b = new Bench())
            {
                FormRunner f = b.f;
                // Page 8 holds both the speed and the force manual control.
                Page(f, 8);
                f.SetText("textBoxSpeedValue", "30");
                f.Click("buttonStartSpeedControl");
                Assert.True(f.WaitFor(() => Math.Abs(Live.speed - 30) < 0.5));
                f.SetText("textBoxSpeedValue", "50");
                f.Click("buttonSetSpeedValue");
                // buttonSetSpeedValue changes the target while speed control runs, here from 30 to
                // 50.
                Assert.True(f.WaitFor(() => Math.Abs(Live.speed - 50) < 0.5));
                f.Click("buttonExitSpeedControl");
                f.SetText("textBoxForceValue", "800");
                f.Click("buttonStartForceControl");
                Assert.True(f.WaitFor(() => Math.Abs(Live.force - 800) < 15));
                f.SetText("textBoxForceValue", "-1");
                f.Click("buttonSetForceValue");
                Assert.Equal("请输入正确目标力值", f.Dialog());
                f.Click("buttonExitForceControl");
                // The lift buttons are only clicked; nothing here checks what they do.
                f.Click("buttonLiftUp");
                f.Click("buttonLiftDown");
                // quick stop from speed
                f.Click("buttonStartSpeedControl");
                Assert.True(f.WaitFor(() => Live.speed > 45));
                f.Click("buttonBrake");
                Assert.True(f.WaitFor(() => f.Text("labelTs") == "已停机"));
                // These are read once, with no wait, as soon as labelTs shows the stop. By then
                // the brake must already have brought the speed below 0.5 and the work mode back
                // to 0.
                Assert.True(Live.speed < 0.5);
                Assert.Equal(0, Live.workmode);
            }
        }

        [Fact]
        public void Settings_are_saved_and_read_at_the_next_start()
        {
            using (new Keep(DynIni))
            using (Rig())
            {
                using (FormRunner f = Open())
                {
                    // Index 1 is the choice stored in the dyn.ini that Keep saved; the second run
                    // expects 0 after the save below.
                    Assert.Equal(1, f.Get(() => f.Field<ComboBox>("comboBoxSet_PlhpCyQj").SelectedIndex));
                    Page(f, 9);
                    f.Do(() => f.Field<ComboBox>("comboBoxSet_PlhpCyQj").SelectedIndex = 0);
                    f.Click("buttonSet_PlhpCyQj");
                    Assert.Equal("保存成功，建议重新进入标定程序继续测试", f.Dialog());
                    f.SetText("textBoxSet_DIW_BZ", "905");
                    f.Click("buttonSet_DIW_BZ");
                    // For these saves the test checks only that a message came up.
                    Assert.NotNull(f.Dialog());
                    f.SetText("textBoxSet_DIW_10CBMP", "1460");
                    f.Click("buttonSet_DIW_10CBMP");
                    Assert.NotNull(f.Dialog());
                    f.Do(() => f.Field<ComboBox>("comboBox10CBLX").SelectedIndex = 1);
                    f.Click("buttonSet_10CBLX");
                    Assert.NotNull(f.Dialog());
                    // the inertia table is set up again, not doubled
                    Assert.Equal(7, f.Get(() => f.Field<DataGridView>("dataGridViewGl").Rows.Count));
                    // Quit closes the controller so the second Open can take the port again.
                    Quit(f);
                }
                using (FormRunner f = Open())
                {
                    // These values come from dyn.ini as written by the first run.
                    Assert.Equal(0, f.Get(() => f.Field<ComboBox>("comboBoxSet_PlhpCyQj").SelectedIndex));
                    Assert.Equal("905", f.Text("textBoxSet_DIW_BZ"));
                    Assert.Equal("1460", f.Text("textBoxSet_DIW_10CBMP"));
                    Assert.Equal(1, f.Get(() => f.Field<ComboBox>("comboBox10CBLX").SelectedIndex));
                    // 80-10 km/h: the diesel coast tables have six bands
                    Assert.Equal(6, f.Get(() => f.Field<DataGridView>("dataGridViewJsgl").Rows.Count));
                    Quit(f);
                }
            }
        }

        /// <summary>
        /// A read the controller answers within the 50 to 200 ms the code waits; on a loaded
        /// machine the answer can come late ("读取失败"), and the operator presses again.
        /// </summary>
        private static void Read(FormRunner f, string button, Func<bool> done)
        {
            // Up to 10 presses, each watched for 30 polls of up to 100 ms, give a read about 30 s
            // in all. After that the final assert fails with the button's name.
            for (int i = 0; i < 10; i++)
            {
                f.Click(button);
                for (int t = 0; t < 30; t++)
                {
                    if (f.Get(done))
                        return;
                    // A message box means this press failed; it is dismissed with OK and the
                    // button is pressed again.
                    if (f.Dialog(DialogResult.OK, 100) != null)
                        break;
                }
            }
            Assert.True(f.Get(done), button);
        }

        [Fact]
        public void Register_page_reads_and_writes_what_the_controller_keeps()
        {
            using (new Keep(DynIni))
            using (Bench b = new Bench())
            {
                FormRunner f = b.f;
                // control, box, value, read button, write button
                string[][] pairs =
                {
                    new[] { "cbxForce_ch1", "2", "buttonReadForce_ch1", "buttonWriteForce_ch1" },
                    new[] { "tbxSpeed_xs", "1.02", "buttonReadSpeed_xs", "buttonWriteSpeed_xs" },
                    new[] { "cbxRelay_motorpower", "3", "buttonReadRelay_motorpower", "buttonWriteRelay_motorpower" },
                    new[] { "cbxRelay_fan", "4", "buttonReadRelay_fan", "buttonWriteRelay_fan" },
                    new[] { "tbxControl_motorCOM", "COM9", "buttonReadControl_motorCOM", "buttonWriteControl_motorCOM" },
                    new[] { "tbxControl_motorBaudrate", "19200,N,8,1", "buttonReadControl_motorBaudrate", "buttonWriteControl_motorBaudrate" },
                    new[] { "tbxControl_motorxs", "0.85", "buttonReadControl_motorxs", "buttonWriteControl_motorxs" },
                    new[] { "tbxMachine_DIW", "915", "buttonReadMachine_DIW", "buttonWriteMachine_DIW" },
                    new[] { "tbxSpeed_pulse", "500", "buttonReadSpeed_para", "buttonWriteSpeed_para" },
                    new[] { "tbxControl_speedki", "0.7", "buttonReadControl_speedpid", "buttonWriteControl_speedpid" },
                    new[] { "tbxControl_forcekp", "1.8", "buttonReadControl_forcepid", "buttonWriteControl_forcepid" },
                };
                // Page 10 holds the register controls, and its buttons work only while it is
                // shown.
                Page(f, 10);
                foreach (string[] p in pairs)
                {
                    // The first read shows the register answers at all before anything is written.
                    Read(f, p[2], () => f.Field<Control>(p[0]).Text != "");
                    f.SetText(p[0], p[1]);
                    f.Click(p[3]);
                    // Clearing the box means the second read proves the value came back from the
                    // controller, not from the box.
                    f.SetText(p[0], "");
                    Read(f, p[2], () => f.Field<Control>(p[0]).Text == p[1]);
                }
                // The combo box is written at index 1, set back to 0 on the form, then read.
                // Getting index 1 again must come from the controller.
                f.Do(() => f.Field<ComboBox>("cbxControl_motorxh").SelectedIndex = 1);
                f.Click("buttonWriteControl_motorxh");
                f.Do(() => f.Field<ComboBox>("cbxControl_motorxh").SelectedIndex = 0);
                f.Click("buttonReadControl_motorxh");
                Assert.True(f.WaitFor(() => f.Field<ComboBox>("cbxControl_motorxh").SelectedIndex == 1));
                // registers the controller does not have
                f.Click("buttonReadRelay_liftup");
                Assert.Equal("读取失败", f.Dialog());
                f.SetText("cbxRelay_liftup", "1");
                f.Click("buttonWriteRelay_liftup");
                Assert.Equal("保存失败", f.Dialog());
                f.SetText("cbxRelay_liftup", "");
                f.Click("buttonWriteRelay_liftup");
                Assert.Equal("格式有误", f.Dialog());
                f.Click("buttonReadVersion_inf");
                Assert.Equal("读取失败", f.Dialog());
            }
        }

        [Fact]
        public void PLHP_curve_is_fitted_saved_and_read()
        {
            using (new Keep(DynIni))
            using (Bench b = new Bench())
            {
                FormRunner f = b.f;
                // Page 3 holds the coast table and its curve.
                Page(f, 3);
                DataGridView g = f.Field<DataGridView>("dataGridViewJsgl");
                // On the form's thread, column 4 of every row is filled from its column 2 value by
                // 0.0004v² + 0.02v + 0.3; for v = 50 that is 1 + 1 + 0.3, written as "2.300".
                f.Do(() =>
                {
                    for (int i = 0; i < g.Rows.Count; i++)
                    {
                        double v = double.Parse((string)g[2, i].Value);
                        g[4, i].Value = (0.0004 * v * v + 0.02 * v + 0.3).ToString("0.000");
                    }
                });
                f.Click("buttonJsgl_calcu");
                // The fit recovers the three coefficients, shown with five decimals, although the
                // inputs were rounded to three.
                Assert.True(f.WaitFor(() => f.Text("textBoxJsgl_a") == "0.00040"));
                Assert.Equal("0.02000", f.Text("textBoxJsgl_b"));
                Assert.Equal("0.30000", f.Text("textBoxJsgl_c"));
                // The fitted curve is drawn as 9 points in the chart's series found by the name
                // 拟合曲线.
                Assert.Equal(9, f.Get(() => f.Field<System.Windows.Forms.DataVisualization.Charting.Chart>("chartJsgl").Series["拟合曲线"].Points.Count));
                f.Click("buttonJsgl_savepara");
                Assert.Equal("保存成功", f.Dialog());
                // Clearing a first shows that the read button fills it again.
                f.SetText("textBoxJsgl_a", "");
                f.Click("buttonJsgl_readpara");
                Assert.True(f.WaitFor(() => f.Text("textBoxJsgl_a") == "0.00040"));
                // The saved coefficients are kept in dyn.ini, which Keep restores afterwards.
                Assert.Contains("plhp_c=0.30000", File.ReadAllText(DynIni));
                // the closed-loop style has no curve
                f.Do(() => f.Field<ComboBox>("comboBoxJsgl_xh").SelectedIndex = 4);
                f.Click("buttonJsgl_calcu");
                Assert.Equal("该项测试不能拟合曲线", f.Dialog());
            }
        }

        [Fact]
        public void Closing_the_program_closes_the_controller()
        {
            using (Bench b = new Bench())
            {
                FormRunner f = b.f;
                IgbtController igbt = (IgbtController)设备标定.igbt.igbt;
                // ComPort is read by reflection through FormRunner.FieldOf to reach the serial
                // port the controller holds.
                System.IO.Ports.SerialPort port = (System.IO.Ports.SerialPort)FormRunner.FieldOf(igbt, "ComPort");
                Assert.True(port.IsOpen);
                f.Click("buttonExit");
                // Waits up to 5 s for both the port to close and the form to be disposed.
                // Bench.Dispose then skips its own click, since the form is gone.
                for (int i = 0; i < 100 && (port.IsOpen || !f.form.IsDisposed); i++)
                    System.Threading.Thread.Sleep(50);
                Assert.False(port.IsOpen);
                Assert.True(f.form.IsDisposed);
            }
        }
    }
}
