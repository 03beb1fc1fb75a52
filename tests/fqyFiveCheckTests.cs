using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ini;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The five-point analyzer check (fqyFiveCheck) as its program runs it, against the Fla502 stand-in
    /// (Fqyxh=fla_502 in the shipped settings) and the bench state in instruments.ini.
    /// </summary>
    public class fqyFiveCheckTests : IDisposable
    {
        private readonly Dictionary<string, string> shipped = new Dictionary<string, string>();

        public fqyFiveCheckTests()
        {
            WorkingFolder.Enter();
        }

        // The bench keys are written through INIIO, whose lock the stand-ins' readers share; the
        // shipped values come back afterwards.
        public void Dispose()
        {
            foreach (KeyValuePair<string, string> k in shipped)
                INIIO.WritePrivateProfileString(k.Key.Split('/')[0], k.Key.Split('/')[1], k.Value, "instruments.ini");
        }

        private void Set(string section, string key, string value)
        {
            if (!shipped.ContainsKey(section + "/" + key))
            {
                StringBuilder old = new StringBuilder(64);
                INIIO.GetPrivateProfileString(section, key, "", old, 64, "instruments.ini");
                shipped[section + "/" + key] = old.ToString();
            }
            INIIO.WritePrivateProfileString(section, key, value, "instruments.ini");
        }

        // The bench: gas at the probe, ambient air, leak; zeroing, leak test and calibration take 1 s.
        private void Bench(string c3h8, string co, string co2, string no, string no2, string airO2 = "20.80", string leak = "N")
        {
            Set("gas", "C3H8", c3h8);
            Set("gas", "CO", co);
            Set("gas", "CO2", co2);
            Set("gas", "NO", no);
            Set("gas", "NO2", no2);
            Set("gas", "PEF", "0.520");
            Set("air", "O2", airO2);
            Set("leak", "Leak", leak);
            Set("timing", "StatusSeconds", "1");
        }

        // The bench gas equal to the bottle values of a level as the form shows them.
        private void BenchAtLevel(FormRunner r, string x)
        {
            Bench(r.Text("tbxC3H8_" + x + "_bzz"), r.Text("tbxCO_" + x + "_bzz"), r.Text("tbxCO2_" + x + "_bzz"), r.Text("tbxNO_" + x + "_bzz"), r.Text("tbxNO2_" + x + "_bzz"));
        }

        private static FormRunner Start()
        {
            return FormRunner.Start(() => new global::fqyFiveCheck.fqyFiveCheck());
        }

        private static bool Shows(FormRunner r, string control, string text, int ms = 30000)
        {
            return r.WaitFor(() => r.Field<Control>(control).Text == text, ms);
        }

        // Closes the form as its close box does, with ManualSaveData off: unsaved results are saved.
        private static void CloseSaving(FormRunner r)
        {
            r.Field<carinfor.equipmentConfigInfdata>("equipconfig").ManualSaveData = false;
            r.Do(() => r.form.Close());
            Assert.True(SpinWait.SpinUntil(() => r.form.IsDisposed, 10000));
        }

        // A button the worker shows must get its window on the form's own thread: one made on the
        // worker's thread is mapped but never drawn, and takes no clicks.
        private static void AssertUsable(FormRunner r, string button)
        {
            Assert.True(r.WaitFor(() => r.Field<Button>(button).IsHandleCreated, 5000));
            Assert.False(r.Get(() => r.Field<Button>(button).InvokeRequired), button);
        }

        private static string Record(string file)
        {
            return File.ReadAllText("D:/环检配置文件/" + file);
        }

        [Fact]
        public void LiveReadingsAndClock()
        {
            Bench("200", "0.50", "3.60", "300", "0");
            using (FormRunner r = Start())
            {
                Assert.True(Shows(r, "labelFxy_HC", "104"));
                Assert.Equal("0.50", r.Text("labelFxy_CO"));
                Assert.Equal("3.60", r.Text("labelFxy_CO2"));
                Assert.Equal("300", r.Text("labelFxy_NO"));
                Assert.Equal("0.520", r.Text("labelFxy_PEF"));
                Assert.StartsWith("当前时间：" + DateTime.Now.ToString("yyyy-MM-dd"), r.Text("labelDateTime"));
                Bench("200", "1.20", "3.60", "300", "0");
                Assert.True(Shows(r, "labelFxy_CO", "1.20"));
            }
        }

        [Fact]
        public void ZeroingAndGasPathCommands()
        {
            Bench("200", "0.50", "3.60", "300", "0");
            using (FormRunner r = Start())
            {
                r.Click("buttonAnalyzerZeroing");
                Assert.True(Shows(r, "labelTs", "调零成功", 15000));
                Assert.True(r.WaitFor(() => !r.Field<bool>("isBusy"), 5000));
                // zero gas, check gas, back-flush, span gas, pipe air: the probe sees air or the bench gas
                string[] buttons = { "buttonZeroGas", "buttonTestGas", "buttonBlowback", "buttonStandardGas", "buttonPumpPipeAir", "buttonStopBlowback" };
                string[] o2 = { "20.80", "0.00", "20.80", "0.00", "20.80", "20.80" };
                for (int i = 0; i < buttons.Length; i++)
                {
                    r.Click(buttons[i]);
                    Assert.True(Shows(r, "labelFxy_O2", o2[i], 5000), buttons[i]);
                }
            }
        }

        [Fact]
        public void LeakTestPassesAndFails()
        {
            Bench("200", "0.50", "3.60", "300", "0", leak: "N");
            using (FormRunner r = Start())
            {
                r.Click("buttonLeakCheck");
                Assert.True(Shows(r, "LabelFQYJL", "合格", 15000));
                Assert.Equal("无泄漏", r.Text("textBoxFxy_jljg"));
                Assert.True(r.WaitFor(() => !r.Field<bool>("isBusy"), 5000));

                Bench("200", "0.50", "3.60", "300", "0", leak: "Y");
                r.Click("buttonLeakCheck");
                Assert.True(Shows(r, "LabelFQYJL", "不合格", 15000));
                Assert.Equal("泄漏超标", r.Text("textBoxFxy_jljg"));
                Assert.True(Shows(r, "labelTs", "检漏完毕", 5000));
            }
        }

        // Low gas ended early by its button: CO 20 % high fails, the other gases pass.
        [Fact]
        public void LowGasCheckEndedEarlyJudgesEachGas()
        {
            Bench("200", "0.60", "3.60", "300", "0");
            using (FormRunner r = Start())
            {
                Assert.Equal("0.50", r.Text("tbxCO_l_bzz"));
                r.Click("buttonLow");
                Assert.True(r.WaitFor(() => r.Field<Button>("buttonlowcali").Visible, 40000));
                AssertUsable(r, "buttonlowcali");
                r.Click("buttonlowcali");
                Assert.True(Shows(r, "labelLow", "低气：完毕", 10000));
                Assert.Equal("104", r.Text("tbxHC_l_bzz"));
                Assert.Equal("20.0%,0.10", r.Text("tbxCO_l_wc"));
                Assert.Equal("不合格", r.Text("tbxCO_l_pd"));
                Assert.Equal("合格", r.Text("tbxHC_l_pd"));
                Assert.Equal("合格", r.Text("tbxCO2_l_pd"));
                Assert.Equal("合格", r.Text("tbxNO_l_pd"));
                Assert.True(r.Field<System.Collections.Generic.List<string>>("L_fqy_Time_list").Count < 40);

                // A bottle box left empty is reported, and the check still ends and frees the form.
                r.SetText("tbxCO_l_bzz", "");
                r.Click("buttonLow");
                Assert.True(r.WaitFor(() => r.Field<Button>("buttonlowcali").Visible, 40000));
                r.Click("buttonlowcali");
                Assert.StartsWith("标准值输入有误:", r.Dialog());
                Assert.True(Shows(r, "labelTs", "低气查完毕", 5000));
                Assert.True(r.WaitFor(() => !r.Field<bool>("isBusy") && r.Field<Button>("buttonLow").Enabled, 5000));
            }
        }

        // An O2 reference left empty is reported after the zero gas, and the check still ends.
        [Fact]
        public void ZeroCheckWithAnEmptyReferenceReportsIt()
        {
            Bench("200", "0.50", "3.60", "300", "0");
            using (FormRunner r = Start())
            {
                r.SetText("textBoxO2_bzz", "");
                r.Click("buttonZero");
                Assert.StartsWith("标准值输入有误:", r.Dialog(DialogResult.OK, 75000));
                Assert.True(Shows(r, "labelTs", "零点检查完毕", 5000));
                Assert.True(r.WaitFor(() => !r.Field<bool>("isBusy") && r.Field<Button>("buttonZero").Enabled, 5000));
                Assert.Equal("", r.Text("textBoxO2pd"));
            }
        }

        // The whole sequence from its button, each step after its message box. The zero check
        // fails on O2 19.50 (off by more than 5 %), the operator calibrates O2 and the recheck
        // reads the calibrated analyzer, after which all seven start buttons are free; each gas
        // level is ended early. Closing the form then saves every result with its samples.
        [Fact]
        public void FivepointSequenceWithO2CalibrationAndClosingSavesIt()
        {
            Bench("200", "0.50", "3.60", "300", "0", airO2: "19.50");
            string[] levels = { "l", "ml", "mh", "h" };
            string[] cali = { "buttonO2_cali", "buttonlowcali", "buttonmidlowcali", "buttonmidhighcali", "buttonhighcali" };
            string[] steps = { "即将开始零气检查", "即将开始低气检查", "即将开始中低气检查", "即将开始中高气检查", "即将开始高气检查" };
            foreach (string f in Directory.GetFiles("C:/jcdatatxt", "fqywdjcdata*.csv")) File.Delete(f);
            using (FormRunner r = Start())
            {
                r.Click("buttonTest");
                int boxes = 0;
                bool calibrated = false;
                DateTime end = DateTime.Now.AddSeconds(300);
                while (r.Text("labelHigh") != "高气：完毕" && DateTime.Now < end)
                {
                    string box = boxes < 5 ? r.Dialog(DialogResult.OK, 100) : null;
                    if (box != null)
                    {
                        Assert.Equal(steps[boxes], box);
                        boxes++;
                        if (boxes > 1) BenchAtLevel(r, levels[boxes - 2]);
                        if (boxes == 2)
                        {
                            Assert.Equal("合格", r.Text("textBoxO2pd"));
                            Assert.True(r.Get(() => r.Field<Button>("buttonMidLow").Enabled && r.Field<Button>("buttonMidHigh").Enabled));
                        }
                    }
                    foreach (string b in cali)
                        if (r.Get(() => r.Field<Button>(b).Visible) && (b != "buttonO2_cali" || !calibrated))
                        {
                            if (b == "buttonO2_cali")
                            {
                                Assert.Equal("不合格", r.Text("textBoxO2pd"));
                                Assert.Equal("-6.7%,-1.40", r.Text("textBoxO2_wc"));
                                calibrated = true;
                            }
                            AssertUsable(r, b);
                            r.Click(b);
                        }
                    Thread.Sleep(200);
                }
                Assert.True(calibrated);
                Assert.Equal(5, boxes);
                Assert.True(Shows(r, "tbxNO2_h_pd", "合格", 5000));
                foreach (string x in levels)
                    foreach (string g in new[] { "HC", "CO", "CO2", "NO", "NO2" })
                        Assert.Equal("合格", r.Text("tbx" + g + "_" + x + "_pd"));
                CloseSaving(r);
            }
            foreach (string x in new[] { "Z", "L", "ML", "MH", "H" })
                Assert.StartsWith("Time,TimeCount,HC,CO,CO2,O2,NO,NO2,PEF,Status", File.ReadAllText("C:/jcdatatxt/fqywdjcdata" + x + ".csv"));
            Assert.Equal(63, File.ReadAllLines("C:/jcdatatxt/fqywdjcdataZ.csv").Length);
            Assert.Contains("Bdjg=合格", Record("fxyfivehigh.ini"));
            Assert.Contains("o2pd=合格", Record("fxyfivezero.ini"));
        }

        private static void TypeLevel(FormRunner r, string x, string hc, string co, string co2, string no, string no2)
        {
            r.SetText("tbxpef_" + x + "_bzz", "0.520");
            r.SetText("tbxHC_" + x + "_scz", hc);
            r.SetText("tbxCO_" + x + "_scz", co);
            r.SetText("tbxCO2_" + x + "_scz", co2);
            r.SetText("tbxNO_" + x + "_scz", no);
            r.SetText("tbxNO2_" + x + "_scz", no2);
        }

        // F5-F10 judge what is typed into the boxes, with the bare limits.
        [Fact]
        public void FunctionKeysJudgeTypedValues()
        {
            using (FormRunner r = Start())
            {
                r.Key(Keys.F5);
                Assert.Equal("合格", r.Text("LabelFQYJL"));
                Assert.Equal("无泄漏", r.Text("textBoxFxy_jljg"));

                r.SetText("textBoxO2_bzz", "20.90");
                r.SetText("textBoxO2_clz", "20.00");
                r.Key(Keys.F6);
                Assert.Equal("-4.3%,-0.90", r.Text("textBoxO2_wc"));
                Assert.Equal("合格", r.Text("textBoxO2pd"));   // steady state: 5 %
                r.SetText("textBoxO2_clz", "19.50");
                r.Key(Keys.F6);
                Assert.Equal("不合格", r.Text("textBoxO2pd"));

                // low: C3H8 200 x PEF 0.520 = HC 104; HC +4 passes, CO +0.03 (6 %) fails, NO -12 passes
                TypeLevel(r, "l", "108", "0.53", "3.60", "288", "0");
                r.Key(Keys.F7);
                Assert.Equal("3.8%,4", r.Text("tbxHC_l_wc"));
                Assert.Equal("合格", r.Text("tbxHC_l_pd"));
                Assert.Equal("不合格", r.Text("tbxCO_l_pd"));
                Assert.Equal("合格", r.Text("tbxNO_l_pd"));

                string[] keys = { "ml", "mh", "h" };
                Keys[] fk = { Keys.F8, Keys.F9, Keys.F10 };
                for (int i = 0; i < 3; i++)
                {
                    TypeAtLevel(r, keys[i]);
                    r.Key(fk[i]);
                    Assert.Equal("合格", r.Text("tbxCO2_" + keys[i] + "_pd"));
                    Assert.Equal("不合格", r.Text("tbxNO_" + keys[i] + "_pd"));
                }
            }
        }

        // The measured boxes of a level typed equal to its bottle values, NO 10 % high.
        private static void TypeAtLevel(FormRunner r, string x)
        {
            double c3h8 = double.Parse(r.Text("tbxC3H8_" + x + "_bzz"));
            TypeLevel(r, x, Math.Round(c3h8 * 0.52).ToString(), r.Text("tbxCO_" + x + "_bzz"), r.Text("tbxCO2_" + x + "_bzz"),
                (double.Parse(r.Text("tbxNO_" + x + "_bzz")) * 1.1).ToString("0"), r.Text("tbxNO2_" + x + "_bzz"));
        }

        // The save button writes the leak, zero and low records; the low record carries the NO2
        // verdict (not the NO one). A later result is saved when the form closes.
        [Fact]
        public void SaveButtonAndClosingWriteTheRecords()
        {
            foreach (string f in new[] { "fxyleakcheck.ini", "fxyfivezero.ini", "fxyfivelow.ini", "fxyfivemidlow.ini" })
                File.Delete("D:/环检配置文件/" + f);
            using (FormRunner r = Start())
            {
                r.Key(Keys.F5);
                r.SetText("textBoxO2_bzz", "20.90");
                r.SetText("textBoxO2_clz", "20.80");
                r.Key(Keys.F6);
                r.SetText("tbxNO2_l_bzz", "150");
                TypeLevel(r, "l", "104", "0.50", "3.60", "400", "150");
                r.Key(Keys.F7);
                r.Click("buttonSavedata");
                Assert.Equal("保存泄漏检查结果成功.\r\n保存零点检查结果成功.\r\n保存低气检查结果成功.\r\n", r.Dialog());
                Assert.Contains("leakresult=1", Record("fxyleakcheck.ini"));
                Assert.Contains("o2pd=合格", Record("fxyfivezero.ini"));
                string low = Record("fxyfivelow.ini");
                Assert.Contains("nopd=不合格", low);
                Assert.Contains("no2pd=合格", low);
                Assert.Contains("Bdjg=不合格", low);
                Assert.False(File.Exists("D:/环检配置文件/fxyfivemidlow.ini"));

                TypeAtLevel(r, "ml");
                r.Key(Keys.F8);
                CloseSaving(r);
            }
            Assert.Contains("nopd=不合格", Record("fxyfivemidlow.ini"));
        }

        // Stop ends a running check and frees the start buttons.
        [Fact]
        public void StopEndsARunningCheck()
        {
            Bench("200", "0.50", "3.60", "300", "0");
            using (FormRunner r = Start())
            {
                r.Click("buttonMidHigh");
                Assert.True(r.WaitFor(() => r.Field<Control>("labelTs").Text.StartsWith("开始通入检查气"), 5000));
                r.Click("buttonStop");
                Assert.True(r.WaitFor(() => !r.Field<Thread>("th_midhigh").IsAlive, 5000));
                Assert.False(r.Field<bool>("isBusy"));
                Assert.True(r.Get(() => r.Field<Button>("buttonTest").Enabled && r.Field<Button>("buttonMidHigh").Enabled));
                Assert.Equal("", r.Text("tbxHC_mh_pd"));
            }
        }
    }
}
