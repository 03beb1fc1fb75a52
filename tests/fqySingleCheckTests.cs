/*
 * Drives the single-point analyzer check form end to end through xUnit. Each test writes the gas,
 * air and timing values the analyzer reads from instruments.ini and the settings files, then
 * starts the form on its own UI thread through FormRunner. It clicks buttons, presses keys and
 * waits on label and text box contents. Bench records each key it changes the first time, so its
 * Dispose can write the earlier values back once the form and its worker threads are stopped.
 * Checks running on worker threads raise message boxes there, which answer finds and closes, and
 * saved results are read back from the form's ini records and CSV logs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using FqySingleCheck;
using Xunit;

namespace Tests
{
    // The single-point analyzer check (FqySingleCheck) as its program runs it, on the analyzer stand-in
    // (fla_502 in the shipped settings) reading the gas from instruments.ini in the working folder.
    public class fqySingleCheckTests
    {
        /// <summary>
        /// The form reads its settings files from this folder and writes its result records into
        /// it; every settings path below is built by appending a file name to it.
        /// </summary>
        const string settings = "D:/环检配置文件/";

        /// <summary>
        /// The test's own keys in instruments.ini and the settings files, put back at the end,
        /// and the form it starts, ended at the end on its own thread without FormClosing, its
        /// checks stopped first; the detector thread (a background thread the form never ends)
        /// stays in the test process, so its polling is paused.
        /// </summary>
        sealed class Bench : IDisposable
        {
            /// <summary>
            /// One entry per changed key, as { file, section, key, value before the first change };
            /// Dispose writes them back in the order they were added.
            /// </summary>
            readonly List<string[]> saved = new List<string[]>();
            FormRunner runner;

            public Bench Set(string file, string section, string key, string value)
            {
                // Only the first change of a key stores the old value, so a key set twice (as the
                // live-readings test does for CO) is still restored to its value from before the
                // test, not the intermediate one.
                if (!saved.Exists(k => k[0] == file && k[1] == section && k[2] == key))
                {
                    StringBuilder sb = new StringBuilder(256);
                    // A key that is absent reads as the empty default, so Dispose later writes it
                    // back as an empty value rather than removing it.
                    ini.INIIO.GetPrivateProfileString(section, key, "", sb, 256, file);
                    saved.Add(new[] { file, section, key, sb.ToString() });
                }
                ini.INIIO.WritePrivateProfileString(section, key, value, file);
                return this;
            }

            /// <summary>
            /// Sets the four bottle readings the analyzer reports on the high and low gas paths; HC
            /// is not set directly, the form shows C3H8 times PEF, e.g. 200 × 0.520 = 104.
            /// </summary>
            public Bench Gas(string c3h8, string co, string co2, string no)
            {
                return Set("instruments.ini", "gas", "C3H8", c3h8).Set("instruments.ini", "gas", "CO", co)
                    .Set("instruments.ini", "gas", "CO2", co2).Set("instruments.ini", "gas", "NO", no);
            }

            public FormRunner Start()
            {
                // The factory runs inside FormRunner, so the form is created on the runner's
                // thread, which every later Do, Get and Click goes through.
                runner = FormRunner.Start(() => new fqySingleCheck());
                return runner;
            }

            public void Dispose()
            {
                if (runner != null)
                {
                    // The private fq_Status flag is cleared first so the form's checks stop before
                    // their threads are ended.
                    typeof(fqySingleCheck).GetField("fq_Status", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(runner.form, false);
                    // Each named worker still alive is aborted and joined for up to five seconds;
                    // a field that is null because that step never ran is skipped.
                    foreach (string name in new[] { "th_zero", "th_high", "th_low", "th_singlecheck", "tl_fq" })
                    {
                        Thread worker = runner.Field<Thread>(name);
                        if (worker != null && worker.IsAlive)
                        {
                            worker.Abort();
                            worker.Join(5000);
                        }
                    }
                    // The form is disposed on its own thread rather than closed, so FormClosing
                    // and the saving it does at close never run; a form a test already closed is
                    // skipped.
                    if (!runner.form.IsDisposed)
                        runner.Do(() => runner.form.Dispose());
                    runner.Dispose();
                }
                // Settings are restored last, once nothing in the form can write them any more.
                foreach (string[] k in saved)
                    ini.INIIO.WritePrivateProfileString(k[1], k[2], k[3], k[0]);
            }
        }

        /// <summary>
        /// Every test starts from these keys: a one-second analyzer status phase, a PEF of 0.520
        /// that turns C3H8 into HC, and the 稳态工况 standard whose O2 limit the F5 test relies on.
        /// </summary>
        static Bench bench()
        {
            // the stand-in's zeroing and calibration last one second; the check's own waits stay
            return new Bench().Set("instruments.ini", "timing", "StatusSeconds", "1").Set("instruments.ini", "gas", "PEF", "0.520")
                .Set(settings + "equipconfig.ini", "config", "TestStandard", "稳态工况");
        }

        /// <summary>
        /// Reads a saved result from the analysismeterInidata section; the "?" default tells a
        /// missing key apart from an empty value.
        /// </summary>
        static string record(string file, string key)
        {
            StringBuilder sb = new StringBuilder(256);
            ini.INIIO.GetPrivateProfileString("analysismeterInidata", key, "?", sb, 256, settings + file);
            return sb.ToString();
        }

        /// <summary>
        /// Answers the next message box that comes up on the sequence's worker thread, on that
        /// thread (its message loop waits for messages of its own), and returns its text.
        /// </summary>
        static string answer(FormRunner r, int timeoutMs)
        {
            // The box's text comes from the private msgbox_text field of MessageBox's nested
            // MessageBoxForm type, read by reflection.
            FieldInfo message = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic)
                .GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            // Polls every 50 ms until the deadline. The open forms are listed on the UI thread,
            // and any modal form other than the main one counts as the box. The first one found is
            // answered, and null means none came up in time.
            for (DateTime end = DateTime.Now.AddMilliseconds(timeoutMs); DateTime.Now < end; Thread.Sleep(50))
                foreach (Form box in r.Get(() => Application.OpenForms.Cast<Form>().Where(f => f != r.form && f.Modal).ToList()))
                {
                    // DialogResult is set through the box's own Invoke so the close happens on the
                    // worker thread that owns it; the text is then read from the same object.
                    box.Invoke((Action)(() => box.DialogResult = DialogResult.OK));
                    return (string)message.GetValue(box);
                }
            return null;
        }

        static bool visible(FormRunner r, string name)
        {
            // Visible is read on the UI thread through Get, since the control belongs to that
            // thread.
            return r.Get(() => r.Field<Control>(name).Visible);
        }

        [Fact]
        public void live_readings_follow_the_bench_and_the_clock_runs()
        {
            // Readings start on the gas path, so the gas section's O2 of 0.40 is what the form
            // shows at first.
            using (Bench b = bench().Gas("200", "1.23", "4.56", "789").Set("instruments.ini", "gas", "O2", "0.40"))
            {
                FormRunner r = b.Start();
                // The first refresh is awaited on CO; the other labels come from the same reading,
                // so they are compared at once.
                Assert.True(r.WaitFor(() => r.Field<Label>("labelFxy_CO").Text == "1.23", 5000));
                Assert.Equal("4.56", r.Text("labelFxy_CO2"));
                Assert.Equal("0.40", r.Text("labelFxy_O2"));
                // HC is C3H8 × PEF: 200 × 0.520 = 104.
                Assert.Equal("104", r.Text("labelFxy_HC"));
                Assert.Equal("789", r.Text("labelFxy_NO"));
                Assert.Equal("0.520", r.Text("labelFxy_PEF"));
                // The clock label is compared only by date, so a change of seconds between reading
                // and comparing doesn't matter.
                Assert.StartsWith("当前时间：" + DateTime.Now.ToString("yyyy-MM-dd"), r.Text("labelDateTime"));
                // Changing a bench value while the form runs shows that it keeps polling: the new
                // CO must appear within five seconds.
                b.Set("instruments.ini", "gas", "CO", "2.34");
                Assert.True(r.WaitFor(() => r.Field<Label>("labelFxy_CO").Text == "2.34", 5000));
            }
        }

        [Fact]
        public void zeroing_ends_and_the_gas_path_buttons_switch_the_probe()
        {
            // The air section gives the O2 seen on zero gas, pumped air and blowback; on those
            // paths CO reads 0.00.
            using (Bench b = bench().Gas("200", "1.23", "4.56", "789").Set("instruments.ini", "air", "O2", "20.80"))
            {
                FormRunner r = b.Start();
                Func<string, bool> shows = co => r.WaitFor(() => r.Field<Label>("labelFxy_CO").Text == co, 5000);
                Assert.True(shows("1.23"));
                r.Click("buttonZeroGas");               // 通零气
                Assert.True(shows("0.00"));
                Assert.Equal("20.80", r.Text("labelFxy_O2"));
                r.Click("buttonHighGas");               // 通高标气
                Assert.True(shows("1.23"));
                r.Click("buttonPumpAir");               // 抽空气
                Assert.True(shows("0.00"));
                r.Click("buttonLowGas");                // 通低标气
                Assert.True(shows("1.23"));
                r.Click("buttonCloseGas");              // 关闭气路: the probe keeps its gas
                // The pause gives a change time to appear before the unchanged 1.23 is confirmed.
                Thread.Sleep(600);
                Assert.True(shows("1.23"));
                r.Click("buttonBlowback");              // 反吹
                Assert.True(shows("0.00"));

                r.Click("buttonAnalyzerZeroing");            // 废气仪调零
                // With StatusSeconds at 1 the analyzer's zeroing ends quickly; the 15-second wait
                // covers the form's own waits around it.
                Assert.True(r.WaitFor(() => r.Field<Label>("labelTs").Text == "调零成功", 15000));
                // isBusy clears after the success text is shown, so it is waited for separately.
                Assert.True(r.WaitFor(() => !r.Field<bool>("isBusy"), 2000));
            }
        }

        [Fact]
        public void zero_check_out_of_limits_calibrates_oxygen_then_passes_and_saves()
        {
            // zero gas is what the probe sees on air: 19.00 % O2 against the reference 20.80
            using (Bench b = bench().Set("instruments.ini", "air", "O2", "19.00").Set(settings + "fqyconfig.ini", "config", "O2_zero", "20.80"))
            {
                FormRunner r = b.Start();
                // The pause lets the first readings arrive before the check begins.
                Thread.Sleep(1500);
                r.Click("buttonZero");
                // The check judges 19.00 against 20.80: an error of -1.80, or -1.80 / 20.80 = -8.7
                // %, out of the limit, so it fails and offers the O2 calibration.
                Assert.True(r.WaitFor(() => r.Field<TextBox>("textBoxO2pd").Text == "不合格", 90000));
                Assert.Equal("19.00", r.Text("textBoxO2_clz"));
                Assert.Equal("-8.7%,-1.80", r.Text("textBoxO2_wc"));
                Assert.True(r.WaitFor(() => r.Field<Button>("buttonO2_cali").Visible, 5000));
                r.Click("buttonO2_cali");
                // The calibration and the re-check run on the form's own timing, hence the
                // minute-long wait for the end text.
                Assert.True(r.WaitFor(() => r.Field<Label>("labelZero").Text == "零气检查：完毕", 60000));
                // after the calibration the readings run again and O2 reads the reference
                Assert.Equal("20.80", r.Text("textBoxO2_clz"));
                Assert.Equal("合格", r.Text("textBoxO2pd"));
                Assert.False(visible(r, "buttonO2_cali"));

                // The record file is deleted first so every key read back comes from this save
                // alone.
                File.Delete(settings + "fxyzero.ini");
                r.Click("buttonSavedata");
                Assert.Equal("保存零点检查结果成功.\r\n", r.Dialog());
                Assert.Equal("合格", record("fxyzero.ini", "Bdjg"));
                Assert.Equal("20.80", record("fxyzero.ini", "o2clz"));
                // The saved start time is compared with the private zerostarttime field in the
                // same second-precision format.
                Assert.Equal(r.Field<DateTime>("zerostarttime").ToString("yyyy-MM-dd HH:mm:ss"), record("fxyzero.ini", "Starttime"));
                Assert.Equal(63, File.ReadAllLines("C:/jcdatatxt/fqyddjcdataZ.csv").Length);
            }
        }

        [Fact]
        public void zero_check_gives_up_a_calibration_that_never_ends_and_reports_a_reference_that_is_no_number()
        {
            // the analyzer answers "标定中" for an hour; the reference is emptied while it calibrates
            using (Bench b = bench().Set("instruments.ini", "timing", "StatusSeconds", "3600").Set("instruments.ini", "air", "O2", "19.00")
                .Set(settings + "fqyconfig.ini", "config", "O2_zero", "20.80"))
            {
                FormRunner r = b.Start();
                Thread.Sleep(1500);
                r.Click("buttonZero");
                // The calibration button only shows after the zero check has failed on 19.00
                // against 20.80.
                Assert.True(r.WaitFor(() => r.Field<Button>("buttonO2_cali").Visible, 90000));
                r.Click("buttonO2_cali");
                Assert.True(r.WaitFor(() => r.Field<Label>("labelTs").Text == "正在标定", 5000));
                // The reference is emptied only once 正在标定 shows, so the calibration is already
                // running when the bad value is read.
                r.SetText("textBoxO2_bzz", "");
                // The analyzer keeps answering 标定中 for an hour, so 标定失败 within 90 seconds means
                // the form stops waiting by itself.
                Assert.True(r.WaitFor(() => r.Field<Label>("labelTs").Text == "标定失败", 90000));
                // The box about the bad reference comes up on the worker thread and must be
                // answered before the check can end.
                Assert.StartsWith("标准值输入有误:", answer(r, 40000));
                Assert.True(r.WaitFor(() => r.Field<Label>("labelZero").Text == "零气检查：完毕", 5000));
                // isBusy and the Zero button are read once, right after the end text, so both must
                // already be reset by then.
                Assert.False(r.Field<bool>("isBusy"));
                Assert.True(r.Get(() => r.Field<Button>("buttonZero").Enabled));
            }
        }

        [Fact]
        public void high_check_times_rise_and_fall_and_span_calibration_corrects_the_readings()
        {
            // span gas as the references but CO: 7.70 % on the bottle of 8.00 %
            using (Bench b = bench().Gas("3200", "7.70", "12.00", "3000"))
            {
                FormRunner r = b.Start();
                // Switching to zero gas first means the high check starts from the air readings,
                // not from the span gas already on the probe.
                r.Click("buttonZeroGas");
                Thread.Sleep(1500);
                r.Click("buttonHigh");
                // CO reads 7.70 on the 8.00 bottle, an error of -0.30 or -3.7 %, so it fails; HC
                // is 3200 × 0.520 = 1664, equal to its reference, so it passes.
                Assert.True(r.WaitFor(() => r.Field<TextBox>("textBoxCaliCOpd").Text == "不合格", 90000));
                Assert.Equal("1664", r.Text("textBoxFxy_caliHC"));
                Assert.Equal("-3.7%,-0.30", r.Text("textBoxFxy_caliCO_wc"));
                Assert.Equal("合格", r.Text("textBoxCaliHCpd"));
                Assert.True(r.WaitFor(() => r.Field<Button>("buttonFxy_cali").Visible, 5000));
                r.Click("buttonFxy_cali");
                // the re-check after calibration sees fresh readings
                Assert.True(r.WaitFor(() => r.Field<Label>("labelTs").Text.StartsWith("抽空气中"), 60000));
                Assert.Equal("8.00", r.Text("textBoxFxy_caliCO_clz"));
                Assert.Equal("合格", r.Text("textBoxCaliCOpd"));
                Assert.True(r.WaitFor(() => r.Field<Label>("labelHigh").Text == "高气检查：完毕", 90000));
                // Every rise and fall time (T90, T95, T10, T5) of every gas must lie between 0.1
                // and 1.0 and be judged a pass.
                foreach (string gas in new[] { "HC", "CO", "CO2", "NO" })
                {
                    foreach (string t in new[] { "T90", "T95", "T10", "T5" })
                        Assert.InRange(double.Parse(r.Text("textBox" + t + gas)), 0.1, 1.0);
                    Assert.Equal("合格", r.Text("textBoxT" + gas + "PD"));
                }
                // The response-time notice stays empty when all times pass.
                Assert.Equal("", r.Text("labelXYSJ_TS"));

                // Deleting the record first means the keys read back come from this save alone.
                File.Delete(settings + "fxyhigh.ini");
                r.Click("buttonSavedata");
                Assert.Equal("保存高气检查结果成功.\r\n", r.Dialog());
                Assert.Equal("合格", record("fxyhigh.ini", "XYSJPD"));
                Assert.Equal("1664", record("fxyhigh.ini", "Hcbz"));
                Assert.Equal("0.0", record("fxyhigh.ini", "No2pc"));
                Assert.Equal(r.Field<DateTime>("highstarttime").ToString("yyyy-MM-dd HH:mm:ss"), record("fxyhigh.ini", "Starttime"));
                // The high-check log must record the end of the span calibration.
                Assert.Contains("通高标气标定完毕", File.ReadAllText("C:/jcdatatxt/fqyddjcdataH.csv"));
            }
        }

        [Fact]
        public void low_check_ended_by_its_button_judges_the_last_reading_and_saves()
        {
            using (Bench b = bench().Gas("200", "0.50", "3.60", "300"))
            {
                FormRunner r = b.Start();
                // Waiting for PEF 0.520 makes sure the reading that sets the HC reference has
                // arrived before the check starts.
                Assert.True(r.WaitFor(() => r.Field<Label>("labelFxy_PEF").Text == "0.520", 5000));
                r.Click("buttonLow");
                // The check button appears once the check is ready to be ended by hand.
                Assert.True(r.WaitFor(() => r.Field<Button>("buttonFxy_check").Visible, 40000));
                r.Click("buttonFxy_check");
                Assert.True(r.WaitFor(() => r.Field<Label>("labelLow").Text == "低气检查：完毕", 5000));
                // References equal the bench, so all errors are zero: HC 104 = 200 × 0.520, and CO
                // 0.50 on 0.50 gives 0.0%,0.00.
                Assert.Equal("104", r.Text("textBoxFxy_checkHC_bzz"));
                Assert.Equal("0.520", r.Text("textBoxFxy_checkpef"));
                Assert.Equal("0.0%,0.00", r.Text("textBoxFxy_wc_CO"));
                foreach (string gas in new[] { "HC", "CO", "CO2", "NO", "NO2" })
                    Assert.Equal("合格", r.Text("textBoxCheck" + gas + "pd"));
                // The pass is also held in the private lowcheckresult flag.
                Assert.True(r.Field<bool>("lowcheckresult"));
                Assert.True(r.Get(() => r.Field<Button>("buttonStart").Enabled));

                File.Delete(settings + "fxylow.ini");
                r.Click("buttonSavedata");
                Assert.Equal("保存低气检查结果成功.\r\n", r.Dialog());
                Assert.Equal("合格", record("fxylow.ini", "Bdjg"));
                string[] csv = File.ReadAllLines("C:/jcdatatxt/fqyddjcdata.csv");
                Assert.Equal("Time,TimeCount,HC,CO,CO2,O2,NO,NO2,PEF,Status", csv[0]);
                // The row count is a range because the log gains rows over the check's run time;
                // the last row holds the judged reading, closed by 通低标气完毕.
                Assert.InRange(csv.Length, 20, 40);
                Assert.EndsWith(",104,0.50,3.60,0.00,300,0,0.520,通低标气完毕", csv[csv.Length - 1]);
            }
        }

        [Fact]
        public void low_check_on_a_fla_501_ends_and_frees_the_form()
        {
            // Only the analyzer model in equipconfig.ini differs from the previous test, so the
            // same low check must also end and clear isBusy for fla_501.
            using (Bench b = bench().Gas("200", "0.50", "3.60", "300").Set(settings + "equipconfig.ini", "config", "Fqyxh", "fla_501"))
            {
                FormRunner r = b.Start();
                Assert.True(r.WaitFor(() => r.Field<Label>("labelFxy_PEF").Text == "0.520", 5000));
                r.Click("buttonLow");
                Assert.True(r.WaitFor(() => r.Field<Button>("buttonFxy_check").Visible, 40000));
                r.Click("buttonFxy_check");
                Assert.True(r.WaitFor(() => r.Field<Label>("labelLow").Text == "低气检查：完毕", 5000));
                Assert.Equal("合格", r.Text("textBoxCheckCOpd"));
                Assert.False(r.Field<bool>("isBusy"));
            }
        }

        [Fact]
        public void sequence_goes_on_to_the_high_check_when_the_low_check_fails_and_stop_aborts_it()
        {
            // zero gas reads O2 as its reference; the low gas reads CO 0.40 on 0.50
            using (Bench b = bench().Gas("200", "0.40", "3.60", "300").Set("instruments.ini", "air", "O2", "20.80")
                .Set(settings + "fqyconfig.ini", "config", "O2_zero", "20.80"))
            {
                FormRunner r = b.Start();
                // Start runs the checks in order on th_singlecheck, which announces each one with
                // a message box on its own thread.
                r.Click("buttonStart");
                Assert.Equal("即将开始零气检查", answer(r, 5000));
                // The long wait covers the whole zero check, which passes because air O2 equals
                // its 20.80 reference.
                Assert.Equal("即将开始低气检查", answer(r, 90000));
                Assert.Equal("合格", r.Text("textBoxO2pd"));
                Assert.True(r.WaitFor(() => r.Field<Button>("buttonFxy_check").Visible, 40000));
                r.Click("buttonFxy_check");
                // CO 0.40 on 0.50 is a -20 % error, so the low check fails and the sequence goes
                // on to the high calibration instead of ending.
                Assert.Equal("低气检查未通过，即将开始高气标定", answer(r, 5000));
                Assert.Equal("不合格", r.Text("textBoxCheckCOpd"));
                // the steps leave the form locked and busy until the sequence ends
                Assert.True(r.Field<bool>("isBusy"));
                Assert.False(r.Get(() => r.Field<Button>("buttonHigh").Enabled));
                Assert.True(r.WaitFor(() => r.Field<Label>("labelItem").Text == "高气检查", 5000));

                // Stop must end the sequence thread within two seconds and free the form,
                // re-enabling Start.
                r.Click("buttonStop");
                Assert.True(r.WaitFor(() => !r.Field<Thread>("th_singlecheck").IsAlive, 2000));
                Assert.False(r.Field<bool>("isBusy"));
                Assert.True(r.WaitFor(() => r.Field<Button>("buttonStart").Enabled, 2000));
            }
        }

        [Fact]
        public void F5_F6_F7_judge_the_typed_values_and_a_bad_number_changes_nothing()
        {
            using (Bench b = bench())
            {
                FormRunner r = b.Start();
                // F5 judges the typed O2 values alone: 20.00 on 20.80 is -0.80, or -0.80 / 20.80 =
                // -3.8 %.
                r.SetText("textBoxO2_bzz", "20.80");
                r.SetText("textBoxO2_clz", "20.00");
                r.Key(Keys.F5);
                Assert.Equal("-3.8%,-0.80", r.Text("textBoxO2_wc"));
                Assert.Equal("合格", r.Text("textBoxO2pd"));     // 稳态工况: within 5 %

                // low: HC 108 on 104 (4 ppm), CO 0.51 on 0.50 (2 %), CO2 3.80 on 3.60 (5.6 %, 0.2 %), NO 330 on 300 (10 %, 30)
                foreach (string[] box in new[] { new[] { "HC_clz", "108" }, new[] { "CO_clz", "0.51" }, new[] { "CO2_clz", "3.80" },
                    new[] { "NO_clz", "330" }, new[] { "NO2_clz", "0" } })
                    r.SetText("textBoxFxy_check" + box[0], box[1]);
                r.SetText("textBoxFxy_checkpef", "0.520");
                // F7 judges only what was typed, with no analyzer step running.
                r.Key(Keys.F7);
                Assert.Equal("104", r.Text("textBoxFxy_checkHC_bzz"));
                Assert.Equal("3.8%,4", r.Text("textBoxFxy_wc_HC"));
                Assert.Equal("合格", r.Text("textBoxCheckHCpd"));
                Assert.Equal("合格", r.Text("textBoxCheckCOpd"));
                Assert.Equal("合格", r.Text("textBoxCheckCO2pd"));
                Assert.Equal("10.0%,30", r.Text("textBoxFxy_wc_NO"));
                Assert.Equal("不合格", r.Text("textBoxCheckNOpd"));
                // With both NO2 values 0, the error is reported as 0.0%,0.
                Assert.Equal("0.0%,0", r.Text("textBoxFxy_wc_NO2"));

                // high: F6 also writes its fixed response times
                foreach (string[] box in new[] { new[] { "HC_clz", "1700" }, new[] { "CO_clz", "8.00" }, new[] { "CO2_clz", "12.00" },
                    new[] { "NO_clz", "3000" }, new[] { "NO2_clz", "0" } })
                    r.SetText("textBoxFxy_cali" + box[0], box[1]);
                r.SetText("textBoxFxy_calipef", "0.520");
                // HC 1700 on the reference 1664 (3200 × 0.520) is off by 36, or 2.2 %.
                r.Key(Keys.F6);
                Assert.Equal("1664", r.Text("textBoxFxy_caliHC"));
                Assert.Equal("2.2%,36", r.Text("textBoxFxy_caliHC_wc"));
                Assert.Equal("合格", r.Text("textBoxCaliHCpd"));
                Assert.Equal("3.1", r.Text("textBoxT90HC"));
                Assert.Equal("合格", r.Text("textBoxTNOPD"));

                // a reference box that holds no number: the key does nothing
                r.SetText("textBoxO2_clz", "19.00");
                // 20,8x is not a number, so F5 must leave the earlier error and pass untouched
                // even though the measured box changed to 19.00.
                r.SetText("textBoxO2_bzz", "20,8x");
                r.Key(Keys.F5);
                Assert.Equal("-3.8%,-0.80", r.Text("textBoxO2_wc"));
                Assert.Equal("合格", r.Text("textBoxO2pd"));
            }
        }

        [Fact]
        public void closing_without_manual_saving_writes_the_judged_results()
        {
            // With ManualSaveData false the form saves on close, and the zero check button is
            // hidden.
            using (Bench b = bench().Set(settings + "equipconfig.ini", "config", "ManualSaveData", "false"))
            {
                FormRunner r = b.Start();
                // The records are deleted after start so what is read later comes from the close
                // alone.
                foreach (string f in new[] { "fxyzero.ini", "fxyhigh.ini", "fxylow.ini" })
                    File.Delete(settings + f);
                Assert.False(visible(r, "buttonZero"));
                r.SetText("textBoxO2_clz", "0.05");
                r.SetText("textBoxO2_bzz", "0.00");
                r.Key(Keys.F5);
                foreach (string gas in new[] { "HC", "CO", "CO2", "NO", "NO2" })
                {
                    // Each measured box is filled from the matching reference box, so every gas
                    // reads its own reference and passes; HC is overwritten just after.
                    r.SetText("textBoxFxy_cali" + gas + "_clz", r.Text(gas == "HC" ? "textBoxFxy_caliC3H8" : "textBoxFxy_cali" + gas));
                    r.SetText("textBoxFxy_check" + gas + "_clz", r.Text(gas == "HC" ? "textBoxFxy_checkC3H8_bzz" : "textBoxFxy_check" + gas + "_bzz"));
                }
                // HC 1664 matches the high reference; 103 is typed for the low check together with
                // a PEF of 0.515.
                r.SetText("textBoxFxy_caliHC_clz", "1664");
                r.SetText("textBoxFxy_checkHC_clz", "103");
                r.SetText("textBoxFxy_calipef", "0.520");
                r.SetText("textBoxFxy_checkpef", "0.515");
                r.Key(Keys.F6);
                r.Key(Keys.F7);

                // Close, unlike the Bench's Dispose, raises FormClosing, which writes all three
                // records; the form is disposed by the time Close returns.
                r.Do(() => r.form.Close());
                Assert.True(r.form.IsDisposed);
                Assert.Equal("合格", record("fxyzero.ini", "Bdjg"));
                Assert.Equal("1", record("fxyzero.ini", "lx"));
                Assert.Equal("合格", record("fxyhigh.ini", "Bdjg"));
                // The high record keeps the fixed T90HC of 3.1 written by F6.
                Assert.Equal("3.1", record("fxyhigh.ini", "T90HC"));
                Assert.Equal("合格", record("fxyhigh.ini", "XYSJPD"));
                Assert.Equal("0.0", record("fxyhigh.ini", "No2pc"));
                Assert.Equal("合格", record("fxylow.ini", "Bdjg"));
                // Hcbz takes the typed 103, and Bzsm ends with the typed PEF of 0.515.
                Assert.Equal("103", record("fxylow.ini", "Hcbz"));
                Assert.EndsWith(",0.515", record("fxylow.ini", "Bzsm"));
            }
        }
    }
}
