/*
 * Runs the NOxFiveCheck form on its own thread through FormRunner and checks its leak check,
 * zeroing, five gas points, typed judgements, saving, stopping and closing. The analyzer behind
 * the form takes its readings and leak state from instruments.ini, so tests steer it by writing
 * CO2, NO and NO2 there. Analyzer model, NO2 mode and manual saving are set in equipconfig.ini and
 * noxfqyconfig.ini. The constructor keeps the bytes of these three files and seeds a known bench
 * and set of reference gases, and Dispose writes the bytes back. Waits poll control text and the
 * form's private isBusy flag until a step has ended.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ini;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The NOx analyzer five-point check (NOxFiveCheck) run as its program runs it, the analyzer reading
    /// the bench state the test writes into instruments.ini.
    /// </summary>
    public class NOxFiveCheckTests : IDisposable
    {
        const string cfg = "D:/环检配置文件/";
        const string equip = cfg + "equipconfig.ini";
        const string gases = cfg + "noxfqyconfig.ini";
        const string bench = "instruments.ini";
        /// <summary>
        /// Holds the bytes of each file the constructor changes, keyed by path, for Dispose to
        /// write back.
        /// </summary>
        readonly Dictionary<string, byte[]> saved = new Dictionary<string, byte[]>();

        /// <summary>The bench, the settings and the gas references each test starts from.</summary>
        public NOxFiveCheckTests()
        {
            WorkingFolder.Enter();
            // The files are read before any Set, so Dispose restores them exactly as they were
            // before this test.
            foreach (string f in new[] { bench, equip, gases })
                saved[f] = File.ReadAllBytes(f);
            // Every test starts with StatusSeconds 1 and Leak N. The zeroing test raises
            // StatusSeconds and the leak test switches Leak to Y.
            Set(bench, "timing", "StatusSeconds", "1");
            Set(bench, "leak", "Leak", "N");
            // Zero gas is at the probe until a test sets another mix, which is why the five-point
            // sequence fails every point but zero.
            Gas("0.00", "0", "0");
            // The default setup is mqw_5102 with NO2 checking and manual saving on. The NO2 test
            // shows that this model keeps NO2 off anyway.
            Config("mqw_5102", true, true);
            string[] levels = { "zero", "low", "midlow", "midhigh", "high" };
            // Holds reference CO2, NO and NO2 per level; the form's reference boxes show them, for
            // example low 3.60/300/150 and high 12.00/3000/1000.
            string[,] refs = { { "0.00", "0", "0" }, { "3.60", "300", "150" }, { "6.00", "900", "300" }, { "9.00", "1800", "600" }, { "12.00", "3000", "1000" } };
            for (int i = 0; i < 5; i++)
            {
                Set(gases, "config", "Co2_" + levels[i], refs[i, 0]);
                Set(gases, "config", "No_" + levels[i], refs[i, 1]);
                Set(gases, "config", "No2_" + levels[i], refs[i, 2]);
                Set(gases, "config", "BqNO_" + levels[i], "NQ00" + i);
            }
        }

        public void Dispose()
        {
            foreach (KeyValuePair<string, byte[]> f in saved)
                TestFiles.Write(f.Key, f.Value);
        }

        static void Set(string file, string section, string key, string value)
        {
            INIIO.WritePrivateProfileString(section, key, value, file);
        }

        static string Read(string file, string section, string key)
        {
            StringBuilder value = new StringBuilder(256);
            INIIO.GetPrivateProfileString(section, key, "", value, 256, file);
            return value.ToString();
        }

        static void Gas(string co2, string no, string no2)
        {
            Set(bench, "gas", "CO2", co2);
            Set(bench, "gas", "NO", no);
            Set(bench, "gas", "NO2", no2);
        }

        static void Config(string model, bool checkNO2, bool manualSave)
        {
            Set(equip, "config", "NOxifpz", "true");
            Set(equip, "config", "NOxXh", model);
            Set(equip, "config", "NOxCk", "COM2");
            Set(equip, "config", "NOxIsContainYDJ", "false");
            Set(equip, "config", "ManualSaveData", manualSave ? "true" : "false");
            Set(gases, "config", "IsCheckNO2", checkNO2 ? "true" : "false");
        }

        static FormRunner Open()
        {
            return FormRunner.Start(() => new global::NOxFiveCheck.NOxFiveCheck());
        }

        /// <summary>Text of a control, for conditions read on the form's thread.</summary>
        static string L(FormRunner r, string name)
        {
            return r.Field<Control>(name).Text;
        }

        static string[] Texts(FormRunner r, params string[] names)
        {
            // All names are read in one call on the form's thread, so the texts are taken together
            // and not between two updates.
            return r.Get(() => names.Select(n => L(r, n)).ToArray());
        }

        /// <summary>Raises a button's Click while the button is still hidden.</summary>
        static void Press(FormRunner r, string button)
        {
            // The protected OnClick is raised through FormRunner.Raise inside Do, so the click
            // reaches the form even while the button is not shown.
            r.Do(() => FormRunner.Raise(r.Field<Button>(button), "OnClick", EventArgs.Empty));
        }

        /// <summary>
        /// Runs a gas point from its button and ends its flow wait with its calibrate button as
        /// soon as the point has begun.
        /// </summary>
        static void Point(FormRunner r, string start, string cali, string done)
        {
            // labelTs is cleared first, so a done message left by an earlier point cannot satisfy
            // the final wait at once.
            r.SetText("labelTs", "");
            r.Click(start);
            Assert.True(r.WaitFor(() => L(r, "labelTs").StartsWith("开始通入检查气")), start);
            // The calibrate button is pressed as soon as flow begins, without waiting the roughly
            // 20 s for it to show.
            Press(r, cali);
            // isBusy must also be false, so the point has fully ended before the test clicks
            // anything else.
            Assert.True(r.WaitFor(() => L(r, "labelTs") == done && !r.Field<bool>("isBusy")), start);
        }

        [Fact]
        public void Live_readings_follow_the_bench_and_the_clock_runs()
        {
            Gas("3.60", "300", "150");
            using (FormRunner r = Open())
            {
                // The reference boxes are filled from the low and high rows the constructor wrote
                // into noxfqyconfig.ini.
                Assert.Equal(new[] { "3.60", "300", "150", "12.00", "3000", "1000" },
                    Texts(r, "tbxCO2_l_bzz", "tbxNO_l_bzz", "tbxNO2_l_bzz", "tbxCO2_h_bzz", "tbxNO_h_bzz", "tbxNO2_h_bzz"));
                Assert.True(r.WaitFor(() => L(r, "labelFxy_CO2") == "3.60" && L(r, "labelFxy_NO") == "300" && L(r, "labelFxy_NO2") == "150"));
                // Only NO changes on the bench. Seeing 420 in labelFxy_NO shows the form keeps
                // polling the analyzer while open.
                Gas("3.60", "420", "150");
                Assert.True(r.WaitFor(() => L(r, "labelFxy_NO") == "420"));
                Assert.Matches(@"^当前时间：\d{4}-\d\d-\d\d \d\d:\d\d:\d\d$", r.Text("labelDateTime"));
            }
        }

        [Fact]
        public void Zeroing_waits_for_the_analyzer_and_the_gas_path_buttons_switch_the_probe()
        {
            // With StatusSeconds at 2, zeroing is still running when buttonLow is clicked, and
            // that click is refused with the busy message.
            Set(bench, "timing", "StatusSeconds", "2");
            Gas("3.60", "300", "0");
            using (FormRunner r = Open())
            {
                r.Click("buttonAnalyzerZeroing");
                r.Click("buttonLow");
                Assert.Equal("不能开始测试，其他测试正在进行", r.Dialog());
                Assert.True(r.WaitFor(() => L(r, "labelTs").StartsWith("废气仪调零中")));
                Assert.True(r.WaitFor(() => L(r, "labelTs") == "调零成功" && !r.Field<bool>("isBusy")));
                // 反吹、通检查气、通零气、通标准气、抽管路空气、停止动作
                string[,] steps = { { "buttonBlowback", "0" }, { "buttonTestGas", "300" }, { "buttonZeroGas", "0" }, { "buttonStandardGas", "300" }, { "buttonPumpPipeAir", "0" }, { "buttonStopAction", "0" } };
                for (int i = 0; i < steps.GetLength(0); i++)
                {
                    r.Click(steps[i, 0]);
                    // WaitFor finishes before the loop moves on, so the lambda reads steps[i, 1]
                    // for this pass.
                    Assert.True(r.WaitFor(() => L(r, "labelFxy_NO") == steps[i, 1]), steps[i, 0]);
                }
            }

            // No analyser: the buttons neither throw nor start a check.
            Set(equip, "config", "NOxCk", "");
            // An empty NOxCk makes the port fail to open. The form reports this when it opens and
            // again for each check button.
            using (FormRunner r = Open())
            {
                Assert.Equal("NOx分析仪串口打开失败.\r\n", r.Dialog());
                // Clicked through Invoke, so an exception of the click reaches the test.
                r.Do(() => r.Field<Button>("buttonBlowback").PerformClick());
                r.Click("buttonZero");
                Assert.Equal("NOx分析仪串口打开失败.", r.Dialog());
                r.Click("buttonLeakCheck");
                Assert.Equal("NOx分析仪串口打开失败.", r.Dialog());
            }
        }

        [Fact]
        public void Leak_check_passes_a_tight_gas_path_and_fails_a_leaking_one()
        {
            using (FormRunner r = Open())
            {
                r.Click("buttonLeakCheck");
                Assert.True(r.WaitFor(() => L(r, "labelTs") == "检漏完毕" && !r.Field<bool>("isBusy")));
                Assert.Equal(new[] { "无泄漏", "合格" }, Texts(r, "textBoxFxy_jljg", "LabelFQYJL"));
                Set(bench, "leak", "Leak", "Y");
                r.SetText("labelTs", "");
                r.Click("buttonLeakCheck");
                Assert.True(r.WaitFor(() => L(r, "labelTs") == "检漏完毕" && !r.Field<bool>("isBusy")));
                Assert.Equal(new[] { "泄漏超标", "不合格" }, Texts(r, "textBoxFxy_jljg", "LabelFQYJL"));
            }
        }

        [Fact]
        public void Gas_points_judge_the_final_reading_of_each_gas()
        {
            using (FormRunner r = Open())
            {
                // The calibrate button is hidden as the flow starts, shows after some 20 s of
                // flow and ends the wait.
                r.Click("buttonZero");
                Assert.True(r.WaitFor(() => !r.Field<Button>("buttonzerocali").Visible));
                Assert.True(r.WaitFor(() => r.Field<Button>("buttonzerocali").Visible, 40000));
                // While a point runs, the other point buttons are disabled. They are enabled again
                // once it ends.
                Assert.False(r.Get(() => r.Field<Button>("buttonLow").Enabled));
                r.Click("buttonzerocali");
                Assert.True(r.WaitFor(() => L(r, "labelTs") == "零气查完毕" && !r.Field<bool>("isBusy")));
                // At the zero point the reference is 0, so the error boxes show no percentage:
                // only "%," followed by the absolute error.
                Assert.Equal(new[] { "0.00", "0", "0", "%,0", "合格", "合格", "合格", "零气检查：完毕" },
                    Texts(r, "tbxCO2_0_scz", "tbxNO_0_scz", "tbxNO2_0_scz", "tbxNO_0_wc", "tbxCO2_0_pd", "tbxNO_0_pd", "tbxNO2_0_pd", "labelDone"));
                Assert.True(r.Get(() => r.Field<Button>("buttonLow").Enabled && !r.Field<Button>("buttonzerocali").Visible));

                Gas("0.00", "30", "30");
                Point(r, "buttonZero", "buttonzerocali", "零气查完毕");
                // NO 30 and NO2 30 at zero both fail, while CO2 0.00 passes.
                Assert.Equal(new[] { "合格", "不合格", "不合格" }, Texts(r, "tbxCO2_0_pd", "tbxNO_0_pd", "tbxNO2_0_pd"));

                // CO2+NO mode: only CO2 and NO are measured at the other points.
                Gas("3.60", "300", "150");
                Point(r, "buttonLow", "buttonlowcali", "低气查完毕");
                // In CO2+NO mode the NO2 result and judgement boxes stay empty. Errors show as
                // percent of the reference, then the absolute difference.
                Assert.Equal(new[] { "3.60", "300", "0.0%,0.00", "0.0%,0", "合格", "合格", "", "" },
                    Texts(r, "tbxCO2_l_scz", "tbxNO_l_scz", "tbxCO2_l_wc", "tbxNO_l_wc", "tbxCO2_l_pd", "tbxNO_l_pd", "tbxNO2_l_scz", "tbxNO2_l_pd"));
                Gas("3.80", "340", "150");
                Point(r, "buttonLow", "buttonlowcali", "低气查完毕");
                // 3.80 against 3.60 is 0.20, or 5.6 %; 340 against 300 is 40, or 13.3 %. Both
                // fail.
                Assert.Equal(new[] { "5.6%,0.20", "13.3%,40", "不合格", "不合格" },
                    Texts(r, "tbxCO2_l_wc", "tbxNO_l_wc", "tbxCO2_l_pd", "tbxNO_l_pd"));

                Gas("6.00", "900", "0");
                Point(r, "buttonMidLow", "buttonmidlowcali", "中低气查完毕");
                Assert.Equal(new[] { "合格", "合格" }, Texts(r, "tbxCO2_ml_pd", "tbxNO_ml_pd"));
                // NO off by 60 but within 4 %: either limit passes it.
                Gas("9.40", "1860", "0");
                Point(r, "buttonMidHigh", "buttonmidhighcali", "中高气查完毕");
                // 9.40 against 9.00 is 0.40, or 4.4 %, and passes, whereas 5.6 % failed at the low
                // point.
                Assert.Equal(new[] { "4.4%,0.40", "3.3%,60", "合格", "合格" },
                    Texts(r, "tbxCO2_mh_wc", "tbxNO_mh_wc", "tbxCO2_mh_pd", "tbxNO_mh_pd"));
                Gas("12.70", "3000", "0");
                Point(r, "buttonHigh", "buttonhighcali", "高气查完毕");
                // 12.70 against 12.00 is 0.70, about 5.8 %, and fails; NO matches the reference
                // exactly.
                Assert.Equal(new[] { "不合格", "合格" }, Texts(r, "tbxCO2_h_pd", "tbxNO_h_pd"));

                // A reference box that holds no number: the point says so and still ends.
                r.SetText("tbxNO_l_bzz", "");
                r.SetText("labelTs", "");
                r.Click("buttonLow");
                Assert.True(r.WaitFor(() => L(r, "labelTs").StartsWith("开始通入检查气")));
                Press(r, "buttonlowcali");
                // The dialog appears only after the calibrate press, when the point judges. The
                // point still ends with buttonLow enabled again.
                Assert.StartsWith("标准值输入有误:", r.Dialog());
                Assert.True(r.WaitFor(() => L(r, "labelTs") == "低气查完毕" && !r.Field<bool>("isBusy") && r.Field<Button>("buttonLow").Enabled));
            }
        }

        [Fact]
        public void NO2_is_measured_in_its_mode_unless_the_model_or_the_settings_turn_it_off_and_saving_waits_for_it()
        {
            foreach (bool mqModel in new[] { true, false })
            {
                // mqw_5102 disables NO2 even with IsCheckNO2 on, and fln_210 disables it when
                // IsCheckNO2 is off. Only fln_210 with the setting on enables the NO2 radio
                // button.
                Config(mqModel ? "mqw_5102" : "fln_210", mqModel, true);
                using (FormRunner off = Open())
                {
                    Assert.False(off.Get(() => off.Field<RadioButton>("radioButtonNO2").Enabled));
                    Assert.False(off.Field<bool>("needCheckNO2"));
                }
            }

            Config("fln_210", true, true);
            // noxfivelow.ini is deleted so that its absence after the refused save shows nothing
            // was written.
            File.Delete(cfg + "noxfivelow.ini");
            Gas("3.60", "300", "150");
            using (FormRunner r = Open())
            {
                Assert.True(r.Get(() => r.Field<RadioButton>("radioButtonNO2").Enabled && r.Field<RadioButton>("radioButtonCO2NO").Checked));
                Point(r, "buttonLow", "buttonlowcali", "低气查完毕");
                r.Click("buttonSavedata");
                // With NO2 enabled, the low result cannot be saved until an NO2 reading has been
                // taken in NO2 mode.
                Assert.Equal("请先完成低气NO2检测", r.Dialog());
                Assert.False(File.Exists(cfg + "noxfivelow.ini"));

                r.Do(() => r.Field<RadioButton>("radioButtonNO2").Checked = true);
                Gas("3.60", "300", "200");
                Point(r, "buttonLow", "buttonlowcali", "低气查完毕");
                // NO2 200 against 150 is 50, or 33.3 %, and fails; the next run at 160 is 10, or
                // 6.7 %, and passes.
                Assert.Equal(new[] { "200", "33.3%,50", "不合格" }, Texts(r, "tbxNO2_l_scz", "tbxNO2_l_wc", "tbxNO2_l_pd"));
                Gas("3.60", "300", "160");
                Point(r, "buttonLow", "buttonlowcali", "低气查完毕");
                Assert.Equal(new[] { "160", "6.7%,10", "合格" }, Texts(r, "tbxNO2_l_scz", "tbxNO2_l_wc", "tbxNO2_l_pd"));
                r.Click("buttonSavedata");
                Assert.Contains("保存低气检查结果成功.", r.Dialog());
                Assert.True(File.Exists(cfg + "noxfivelow.ini"));
            }
        }

        [Fact]
        public void Five_point_sequence_runs_zero_to_high_after_each_prompt()
        {
            using (FormRunner r = Open())
            {
                // buttonTest runs all five points in order with a prompt before each. r.Dialog
                // dismisses the prompt, and the loop presses that point's calibrate button once
                // flow has begun.
                r.Click("buttonTest");
                string[] items = { "零气", "低气", "中低气", "中高气", "高气" };
                string[] cali = { "buttonzerocali", "buttonlowcali", "buttonmidlowcali", "buttonmidhighcali", "buttonhighcali" };
                for (int i = 0; i < 5; i++)
                {
                    Assert.Equal("即将开始" + items[i] + "检查", r.Dialog());
                    Assert.True(r.WaitFor(() => L(r, "labelItem") == items[i] + "检查" && L(r, "labelTs").StartsWith("开始通入检查气")), items[i]);
                    Press(r, cali[i]);
                }
                Assert.True(r.WaitFor(() => L(r, "labelTs") == "高气查完毕" && !r.Field<bool>("isBusy")));
                // Zero gas at the probe throughout: the zero point passes, the others fail.
                Assert.Equal(new[] { "合格", "不合格", "不合格", "不合格", "不合格" },
                    Texts(r, "tbxNO_0_pd", "tbxNO_l_pd", "tbxNO_ml_pd", "tbxNO_mh_pd", "tbxNO_h_pd"));
            }
        }

        [Fact]
        public void Function_keys_judge_typed_values_by_the_size_of_the_error()
        {
            using (FormRunner r = Open())
            {
                // F5 records a passing leak check at once, with no gas path run.
                r.Key(Keys.F5);
                Assert.Equal(new[] { "无泄漏", "合格" }, Texts(r, "textBoxFxy_jljg", "LabelFQYJL"));

                r.SetText("tbxCO2_0_scz", "0.10");
                r.SetText("tbxNO_0_scz", "-30");
                r.SetText("tbxNO2_0_scz", "-20");
                // F6 judges the typed zero values: NO -30 fails while CO2 0.10 and NO2 -20 pass.
                r.Key(Keys.F6);
                Assert.Equal(new[] { "%,0.10", "%,-30", "%,-20", "合格", "不合格", "合格" },
                    Texts(r, "tbxCO2_0_wc", "tbxNO_0_wc", "tbxNO2_0_wc", "tbxCO2_0_pd", "tbxNO_0_pd", "tbxNO2_0_pd"));
                // The key also stamps the zero point's start and end times.
                Assert.True(r.Field<DateTime>("zeroendtime") >= r.Field<DateTime>("zerostarttime"));

                // Below the reference: CO2 -8.3 % and NO -40 (-13.3 %) fail, NO2 -10 passes.
                r.SetText("tbxCO2_l_scz", "3.30");
                r.SetText("tbxNO_l_scz", "260");
                r.SetText("tbxNO2_l_scz", "140");
                r.Key(Keys.F7);
                Assert.Equal(new[] { "-8.3%,-0.30", "-13.3%,-40", "-6.7%,-10", "不合格", "不合格", "合格" },
                    Texts(r, "tbxCO2_l_wc", "tbxNO_l_wc", "tbxNO2_l_wc", "tbxCO2_l_pd", "tbxNO_l_pd", "tbxNO2_l_pd"));

                // Within the limits below the reference: NO -100 is -3.3 %.
                string[] lv = { "ml", "mh", "h" };
                Keys[] keys = { Keys.F8, Keys.F9, Keys.F10 };
                // Each typed row lies just below the references 6.00/900/300, 9.00/1800/600 and
                // 12.00/3000/1000.
                string[,] typed = { { "5.80", "880", "290" }, { "8.70", "1750", "580" }, { "11.60", "2900", "980" } };
                for (int i = 0; i < 3; i++)
                {
                    r.SetText("tbxCO2_" + lv[i] + "_scz", typed[i, 0]);
                    r.SetText("tbxNO_" + lv[i] + "_scz", typed[i, 1]);
                    r.SetText("tbxNO2_" + lv[i] + "_scz", typed[i, 2]);
                    r.Key(keys[i]);
                    Assert.Equal(new[] { "合格", "合格", "合格" }, Texts(r, "tbxCO2_" + lv[i] + "_pd", "tbxNO_" + lv[i] + "_pd", "tbxNO2_" + lv[i] + "_pd"));
                }
                Assert.Equal("-3.3%,-100", r.Text("tbxNO_h_wc"));
            }
        }

        [Fact]
        public void Save_writes_each_new_result_once()
        {
            // The result files and the CSV are deleted, so the existence checks see only this
            // test's save.
            foreach (string f in new[] { cfg + "noxleakcheck.ini", cfg + "noxfivezero.ini", "C:/jcdatatxt/nofxywdjcdataZ.csv" })
                File.Delete(f);
            using (FormRunner r = Open())
            {
                r.Key(Keys.F5);
                Point(r, "buttonZero", "buttonzerocali", "零气查完毕");
                r.Click("buttonSavedata");
                // One save writes every result not yet saved and lists each one in the dialog.
                Assert.Equal("保存泄漏检查结果成功.\r\n保存零点检查结果成功.\r\n", r.Dialog());
                Assert.True(File.Exists(cfg + "noxleakcheck.ini"));
                Assert.True(File.Exists(cfg + "noxfivezero.ini"));
                string[] csv = File.ReadAllLines("C:/jcdatatxt/nofxywdjcdataZ.csv");
                Assert.StartsWith("Time,TimeCount,CO2,NO,NO2", csv[0]);
                Assert.True(csv.Length >= 3);

                r.Click("buttonSavedata");
                // A second save with nothing new is refused, so each result is written only once.
                Assert.Equal("没有可保存的结果，请先进行相关测试", r.Dialog());

                // A new zero point is saved again.
                Point(r, "buttonZero", "buttonzerocali", "零气查完毕");
                r.Click("buttonSavedata");
                Assert.Equal("保存零点检查结果成功.\r\n", r.Dialog());
            }
        }

        [Fact]
        public void Closing_without_manual_save_saves_the_results_and_closes()
        {
            Config("mqw_5102", true, false);
            foreach (string f in new[] { cfg + "noxleakcheck.ini", cfg + "noxfivezero.ini" })
                File.Delete(f);
            using (FormRunner r = Open())
            {
                // With ManualSaveData off, the save and zero buttons are hidden, so the results
                // here are entered with F5 and F6.
                Assert.False(r.Get(() => r.Field<Button>("buttonSavedata").Visible || r.Field<Button>("buttonZero").Visible));
                r.Key(Keys.F5);
                r.SetText("tbxCO2_0_scz", "0.00");
                r.SetText("tbxNO_0_scz", "5");
                r.SetText("tbxNO2_0_scz", "0");
                r.Key(Keys.F6);
                // Quit saves the leak and zero results, and the form then disposes itself within
                // 10 s.
                r.Click("buttonQuit");
                Assert.True(SpinWait.SpinUntil(() => r.form.IsDisposed, 10000));
                // The results are read back from disk: leakresult 1 for the passing leak check,
                // the typed NO 5 as noabswc, and bdjg true.
                Assert.Equal("1", Read(cfg + "noxleakcheck.ini", "fxyLeakCheckData", "leakresult"));
                Assert.Equal("5", Read(cfg + "noxfivezero.ini", "noxMeter", "noabswc"));
                Assert.Equal("true", Read(cfg + "noxfivezero.ini", "noxMeter", "bdjg"));
            }
        }

        [Fact]
        public void Stop_ends_a_running_point_and_quit_asks_first()
        {
            using (FormRunner r = Open())
            {
                r.Click("buttonHigh");
                Assert.True(r.WaitFor(() => L(r, "labelTs").StartsWith("开始通入检查气")));
                // Stop ends the high point: the form is no longer busy, its buttons are enabled,
                // th_high ends within 5 s, and NO is left unjudged.
                r.Click("buttonStop");
                Assert.True(r.WaitFor(() => !r.Field<bool>("isBusy") && r.Field<Button>("buttonHigh").Enabled && r.Field<Button>("buttonTest").Enabled));
                Assert.True(r.Field<Thread>("th_high").Join(5000));
                Assert.Equal("", r.Text("tbxNO_h_pd"));

                r.Click("buttonQuit");
                // Cancel on 确认退出？ keeps the form open. The short sleep allows time for any close
                // before checking that none happened.
                Assert.Equal("确认退出？", r.Dialog(DialogResult.Cancel));
                Thread.Sleep(300);
                Assert.True(r.Get(() => !r.form.IsDisposed && r.form.Visible));
            }
        }
    }
}
