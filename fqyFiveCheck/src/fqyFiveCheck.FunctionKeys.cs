/*
 * Turns function-key presses into calibration-check results on the form, and starts a separate
 * single-check worker from a button. F5 records a leak-check result, and F6 compares a measured
 * oxygen value with its standard. F7 to F10 run the same five-gas comparison for four standard-gas
 * levels, each reading measured and standard values from its own set of text boxes. Each key
 * branch stamps its own start-time field, writes a percent error and an absolute difference into
 * "_wc" boxes and a pass or fail verdict into "_pd" boxes, then sets that branch's hassaved flag
 * to false. buttonTest_Click checks the shared isBusy flag, disables the check buttons and runs
 * single_process on a new thread.
 */
using System;
using System.Windows.Forms;
using System.Threading;

using Exhaust;
using carinfor;
using CSVcontrol;


namespace fqyFiveCheck
{
    public partial class fqyFiveCheck : Form
    {
        /// <summary>
        /// Compares e.KeyData exactly, so a function key pressed with Shift, Ctrl or Alt matches no
        /// branch and nothing happens. Each branch uses only values parsed inside that branch, so
        /// the keys can be pressed in any order, and all output goes through setControlText.
        /// </summary>
        private void fqyFiveCheck_KeyDown(object sender, KeyEventArgs e)
        {
            // Any parse failure (empty or non-numeric box) ends the handler with a message box.
            // Results already written before the failing step stay on screen, but the branch's
            // saved flag is not cleared and the verdicts that follow are not updated.
            try
            {
                // F5 does no arithmetic: it writes fixed no-leak and pass texts and reads no
                // input, so this branch cannot reach the catch block.
                if (e.KeyData == Keys.F5)
                {
                    leakstarttime = DateTime.Now;
                    setControlText(textBoxFxy_jljg, "无泄漏");
                    setControlText(LabelFQYJL, "合格");
                    // Setting the flag to false marks the freshly written leak result as not yet
                    // saved.
                    hassaved_leak = false;
                }
                else if (e.KeyData == Keys.F6)
                {
                    // The start time is stamped before any text box is parsed, so a parse failure
                    // still moves zerostarttime to this key press while the verdict stays from the
                    // previous run.
                    zerostarttime = DateTime.Now;
                    double realvalue = Double.Parse(textBoxO2_clz.Text);
                    double setvalue = Double.Parse(textBoxO2_bzz.Text);
                    double dvalue = realvalue - setvalue;
                    // wc is the percent error relative to the standard, rounded to one decimal.
                    // For example, measured 20.9 and standard 20.8 give dvalue 0.1 and wc 0.5,
                    // shown as "0.5%,0.10". A standard of 0 yields an infinite or NaN wc rather
                    // than an exception, since this is double division.
                    double wc = Math.Round(dvalue * 100 / setvalue, 1);

                    setControlText(textBoxO2_wc, wc.ToString("0.0") + "%," + dvalue.ToString("0.00"));
                    bool ispass = true;
                    // The test standard picks the percent band: the steady-state setting allows
                    // 5%, and any other value allows 1.5%. In both cases an absolute difference
                    // within 0.1 also passes. The extra fraction in 5.01, 1.51 and 0.101 means a
                    // value that differs from the limit only by floating-point error still passes.
                    if (equipconfig.TestStandard == "稳态工况")
                    {
                        ispass = ((Math.Abs(wc) <= 5.01 || Math.Abs(dvalue) <= 0.101));
                    }
                    else
                    {
                        ispass = ((Math.Abs(wc) <= 1.51 || Math.Abs(dvalue) <= 0.101));
                    }
                    if (ispass)
                        setControlText(textBoxO2pd, "合格");
                    else
                        setControlText(textBoxO2pd, "不合格");
                    hassaved_zero = false;
                }
                else if (e.KeyData == Keys.F7)
                {
                    //低标
                    lowstarttime = DateTime.Now;
                    // Each level reads five measured values (suffix scz) and six standard entries.
                    // The first unparsable box stops the branch before any result text for this
                    // level is written.
                    double realhc = Double.Parse(tbxHC_l_scz.Text);
                    double realco = Double.Parse(tbxCO_l_scz.Text);
                    double realco2 = Double.Parse(tbxCO2_l_scz.Text);
                    double realno = Double.Parse(tbxNO_l_scz.Text);
                    double realno2 = Double.Parse(tbxNO2_l_scz.Text);
                    double lb = Double.Parse(tbxpef_l_bzz.Text);
                    double setc3h8 = Double.Parse(tbxC3H8_l_bzz.Text);
                    // The HC standard is not typed in directly. It is the propane standard times
                    // the factor from tbxpef_l_bzz, rounded to a whole number; for example, 200
                    // times 0.52 gives 104. Math.Round uses banker's rounding by default, so an
                    // exact .5 product goes to the even neighbour.
                    double sethc = Math.Round(setc3h8 * lb, 0);
                    double setco = Double.Parse(tbxCO_l_bzz.Text);
                    double setco2 = Double.Parse(tbxCO2_l_bzz.Text);
                    double setno = Double.Parse(tbxNO_l_bzz.Text);
                    double setno2 = Double.Parse(tbxNO2_l_bzz.Text);
                    
                    double dhc = realhc - sethc;
                    // Each gas gets a signed difference and a percent of its standard rounded to
                    // one place. With the HC standard 104 and a measured 107, dhc is 3 and whc is
                    // 2.9, shown as "2.9%,3".
                    double whc = Math.Round(dhc * 100 / sethc, 1);
                    double dco = realco - setco;
                    double wco = Math.Round(dco * 100 / setco, 1);
                    double dco2 = realco2 - setco2;
                    double wco2 = Math.Round(dco2 * 100 / setco2, 1);
                    double dno = realno - setno;
                    double wno = Math.Round(dno * 100 / setno, 1);
                    double dno2 = realno2 - setno2;
                    double wno2 = Math.Round(dno2 * 100 / setno2, 1);
                    // Zeroing both figures after a zero NO2 standard replaces the infinite or NaN
                    // percent with 0. The NO2 box then shows "0.0%,0" and the NO2 verdict is pass
                    // whatever was measured. The other gases have no such guard.
                    if(setno2==0)
                    {
                        dno2 = 0;
                        wno2 = 0;
                    }
                    // HC and NO differences are shown as whole numbers, and CO and CO2 to two
                    // decimals. The verdicts below use the unrounded differences, not the
                    // displayed text.
                    setControlText(tbxHC_l_wc, whc.ToString("0.0") + "%," + dhc.ToString("0"));
                    setControlText(tbxCO_l_wc, wco.ToString("0.0") + "%," + dco.ToString("0.00"));
                    setControlText(tbxCO2_l_wc, wco2.ToString("0.0") + "%," + dco2.ToString("0.00"));
                    setControlText(tbxNO_l_wc, wno.ToString("0.0") + "%," + dno.ToString("0"));
                    setControlText(tbxNO2_l_wc, wno2.ToString("0.0") + "%," + dno2.ToString("0"));
                    // A gas passes if either its absolute difference or its percent error is
                    // within the limit: HC 4 or 3%, CO 0.02 or 3%, CO2 0.3 or 3%, NO and NO2 25 or
                    // 4%. For NO with standard 300 and measured 320, the difference of 20 passes
                    // even though the percent is 6.7. A NaN percent from a zero standard fails its
                    // test, so the verdict rests on the difference.
                    bool hcpass = ((Math.Abs(dhc) <= 4) || (Math.Abs(whc) <= 3));
                    bool copass = ((Math.Abs(dco) <= 0.02) || (Math.Abs(wco) <= 3));
                    bool co2pass = ((Math.Abs(dco2) <= 0.3) || (Math.Abs(wco2) <= 3));
                    bool nopass = ((Math.Abs(dno) <= 25) || (Math.Abs(wno) <= 4));
                    bool no2pass = ((Math.Abs(dno2) <= 25) || (Math.Abs(wno2) <= 4));
                    // Each verdict box gets either pass or fail text on its own. No overall result
                    // for the level is combined here.
                    if (hcpass)
                        setControlText(tbxHC_l_pd, "合格");
                    else
                        setControlText(tbxHC_l_pd, "不合格");
                    if (copass)
                        setControlText(tbxCO_l_pd, "合格");
                    else
                        setControlText(tbxCO_l_pd, "不合格");
                    if (co2pass)
                        setControlText(tbxCO2_l_pd, "合格");
                    else
                        setControlText(tbxCO2_l_pd, "不合格");
                    if (nopass)
                        setControlText(tbxNO_l_pd, "合格");
                    else
                        setControlText(tbxNO_l_pd, "不合格");
                    if (no2pass)
                        setControlText(tbxNO2_l_pd, "合格");
                    else
                        setControlText(tbxNO2_l_pd, "不合格");
                    // The flag is cleared only after all five verdicts are written, so it changes
                    // only when the whole level finished without a parse error.
                    hassaved_low = false;
                }
                else if (e.KeyData == Keys.F8)
                {
                    // F8 repeats the F7 calculation and limits unchanged, reading the "_ml" boxes
                    // and writing midlowstarttime and hassaved_midlow.
                    midlowstarttime = DateTime.Now;
                    double realhc = Double.Parse(tbxHC_ml_scz.Text);
                    double realco = Double.Parse(tbxCO_ml_scz.Text);
                    double realco2 = Double.Parse(tbxCO2_ml_scz.Text);
                    double realno = Double.Parse(tbxNO_ml_scz.Text);
                    double realno2 = Double.Parse(tbxNO2_ml_scz.Text);
                    double lb = Double.Parse(tbxpef_ml_bzz.Text);
                    double setc3h8 = Double.Parse(tbxC3H8_ml_bzz.Text);
                    // As for the low level, the HC standard is the mid-low propane value times the
                    // mid-low factor, rounded to an integer.
                    double sethc = Math.Round(setc3h8 * lb, 0);
                    double setco = Double.Parse(tbxCO_ml_bzz.Text);
                    double setco2 = Double.Parse(tbxCO2_ml_bzz.Text);
                    double setno = Double.Parse(tbxNO_ml_bzz.Text);
                    double setno2 = Double.Parse(tbxNO2_ml_bzz.Text);
                    
                    double dhc = realhc - sethc;
                    double whc = Math.Round(dhc * 100 / sethc, 1);
                    double dco = realco - setco;
                    double wco = Math.Round(dco * 100 / setco, 1);
                    double dco2 = realco2 - setco2;
                    double wco2 = Math.Round(dco2 * 100 / setco2, 1);
                    double dno = realno - setno;
                    double wno = Math.Round(dno * 100 / setno, 1);
                    double dno2 = realno2 - setno2;
                    double wno2 = Math.Round(dno2 * 100 / setno2, 1);
                    if (setno2 == 0)
                    {
                        dno2 = 0;
                        wno2 = 0;
                    }
                    setControlText(tbxHC_ml_wc, whc.ToString("0.0") + "%," + dhc.ToString("0"));
                    setControlText(tbxCO_ml_wc, wco.ToString("0.0") + "%," + dco.ToString("0.00"));
                    setControlText(tbxCO2_ml_wc, wco2.ToString("0.0") + "%," + dco2.ToString("0.00"));
                    setControlText(tbxNO_ml_wc, wno.ToString("0.0") + "%," + dno.ToString("0"));
                    setControlText(tbxNO2_ml_wc, wno2.ToString("0.0") + "%," + dno2.ToString("0"));
                    bool hcpass = ((Math.Abs(dhc) <= 4) || (Math.Abs(whc) <= 3));
                    bool copass = ((Math.Abs(dco) <= 0.02) || (Math.Abs(wco) <= 3));
                    bool co2pass = ((Math.Abs(dco2) <= 0.3) || (Math.Abs(wco2) <= 3));
                    bool nopass = ((Math.Abs(dno) <= 25) || (Math.Abs(wno) <= 4));
                    bool no2pass = ((Math.Abs(dno2) <= 25) || (Math.Abs(wno2) <= 4));
                    if (hcpass)
                        setControlText(tbxHC_ml_pd, "合格");
                    else
                        setControlText(tbxHC_ml_pd, "不合格");
                    if (copass)
                        setControlText(tbxCO_ml_pd, "合格");
                    else
                        setControlText(tbxCO_ml_pd, "不合格");
                    if (co2pass)
                        setControlText(tbxCO2_ml_pd, "合格");
                    else
                        setControlText(tbxCO2_ml_pd, "不合格");
                    if (nopass)
                        setControlText(tbxNO_ml_pd, "合格");
                    else
                        setControlText(tbxNO_ml_pd, "不合格");
                    if (no2pass)
                        setControlText(tbxNO2_ml_pd, "合格");
                    else
                        setControlText(tbxNO2_ml_pd, "不合格");
                    hassaved_midlow = false;
                }
                else if (e.KeyData == Keys.F9)
                {
                    // F9 is the same calculation again for the "_mh" boxes, writing
                    // midhighstarttime and hassaved_midhigh. A change to a limit or a display
                    // format has to be made in all four level branches to keep them consistent.
                    midhighstarttime = DateTime.Now;
                    double realhc = Double.Parse(tbxHC_mh_scz.Text);
                    double realco = Double.Parse(tbxCO_mh_scz.Text);
                    double realco2 = Double.Parse(tbxCO2_mh_scz.Text);
                    double realno = Double.Parse(tbxNO_mh_scz.Text);
                    double realno2 = Double.Parse(tbxNO2_mh_scz.Text);
                    double lb = Double.Parse(tbxpef_mh_bzz.Text);
                    double setc3h8 = Double.Parse(tbxC3H8_mh_bzz.Text);
                    double sethc = Math.Round(setc3h8 * lb, 0);
                    double setco = Double.Parse(tbxCO_mh_bzz.Text);
                    double setco2 = Double.Parse(tbxCO2_mh_bzz.Text);
                    double setno = Double.Parse(tbxNO_mh_bzz.Text);
                    double setno2 = Double.Parse(tbxNO2_mh_bzz.Text);
                    
                    double dhc = realhc - sethc;
                    double whc = Math.Round(dhc * 100 / sethc, 1);
                    double dco = realco - setco;
                    double wco = Math.Round(dco * 100 / setco, 1);
                    double dco2 = realco2 - setco2;
                    double wco2 = Math.Round(dco2 * 100 / setco2, 1);
                    double dno = realno - setno;
                    double wno = Math.Round(dno * 100 / setno, 1);
                    double dno2 = realno2 - setno2;
                    double wno2 = Math.Round(dno2 * 100 / setno2, 1);
                    if (setno2 == 0)
                    {
                        dno2 = 0;
                        wno2 = 0;
                    }

                    setControlText(tbxHC_mh_wc, whc.ToString("0.0") + "%," + dhc.ToString("0"));
                    setControlText(tbxCO_mh_wc, wco.ToString("0.0") + "%," + dco.ToString("0.00"));
                    setControlText(tbxCO2_mh_wc, wco2.ToString("0.0") + "%," + dco2.ToString("0.00"));
                    setControlText(tbxNO_mh_wc, wno.ToString("0.0") + "%," + dno.ToString("0"));
                    setControlText(tbxNO2_mh_wc, wno2.ToString("0.0") + "%," + dno2.ToString("0"));
                    bool hcpass = ((Math.Abs(dhc) <= 4) || (Math.Abs(whc) <= 3));
                    bool copass = ((Math.Abs(dco) <= 0.02) || (Math.Abs(wco) <= 3));
                    bool co2pass = ((Math.Abs(dco2) <= 0.3) || (Math.Abs(wco2) <= 3));
                    bool nopass = ((Math.Abs(dno) <= 25) || (Math.Abs(wno) <= 4));
                    bool no2pass = ((Math.Abs(dno2) <= 25) || (Math.Abs(wno2) <= 4));
                    if (hcpass)
                        setControlText(tbxHC_mh_pd, "合格");
                    else
                        setControlText(tbxHC_mh_pd, "不合格");
                    if (copass)
                        setControlText(tbxCO_mh_pd, "合格");
                    else
                        setControlText(tbxCO_mh_pd, "不合格");
                    if (co2pass)
                        setControlText(tbxCO2_mh_pd, "合格");
                    else
                        setControlText(tbxCO2_mh_pd, "不合格");
                    if (nopass)
                        setControlText(tbxNO_mh_pd, "合格");
                    else
                        setControlText(tbxNO_mh_pd, "不合格");
                    if (no2pass)
                        setControlText(tbxNO2_mh_pd, "合格");
                    else
                        setControlText(tbxNO2_mh_pd, "不合格");
                    hassaved_midhigh = false;
                }
                else if (e.KeyData == Keys.F10)
                {
                    // F10 applies the same steps to the "_h" boxes, with highstarttime and
                    // hassaved_high.
                    highstarttime = DateTime.Now;
                    double realhc = Double.Parse(tbxHC_h_scz.Text);
                    double realco = Double.Parse(tbxCO_h_scz.Text);
                    double realco2 = Double.Parse(tbxCO2_h_scz.Text);
                    double realno = Double.Parse(tbxNO_h_scz.Text);
                    double realno2 = Double.Parse(tbxNO2_h_scz.Text);
                    double lb = Double.Parse(tbxpef_h_bzz.Text);
                    double setc3h8 = Double.Parse(tbxC3H8_h_bzz.Text);
                    double sethc = Math.Round(setc3h8 * lb, 0);
                    double setco = Double.Parse(tbxCO_h_bzz.Text);
                    double setco2 = Double.Parse(tbxCO2_h_bzz.Text);
                    double setno = Double.Parse(tbxNO_h_bzz.Text);
                    double setno2 = Double.Parse(tbxNO2_h_bzz.Text);
                    
                    double dhc = realhc - sethc;
                    double whc = Math.Round(dhc * 100 / sethc, 1);
                    double dco = realco - setco;
                    double wco = Math.Round(dco * 100 / setco, 1);
                    double dco2 = realco2 - setco2;
                    double wco2 = Math.Round(dco2 * 100 / setco2, 1);
                    double dno = realno - setno;
                    double wno = Math.Round(dno * 100 / setno, 1);
                    double dno2 = realno2 - setno2;
                    double wno2 = Math.Round(dno2 * 100 / setno2, 1);
                    if (setno2 == 0)
                    {
                        dno2 = 0;
                        wno2 = 0;
                    }
                    setControlText(tbxHC_h_wc, whc.ToString("0.0") + "%," + dhc.ToString("0"));
                    setControlText(tbxCO_h_wc, wco.ToString("0.0") + "%," + dco.ToString("0.00"));
                    setControlText(tbxCO2_h_wc, wco2.ToString("0.0") + "%," + dco2.ToString("0.00"));
                    setControlText(tbxNO_h_wc, wno.ToString("0.0") + "%," + dno.ToString("0"));
                    setControlText(tbxNO2_h_wc, wno2.ToString("0.0") + "%," + dno2.ToString("0"));
                    bool hcpass = ((Math.Abs(dhc) <= 4) || (Math.Abs(whc) <= 3));
                    bool copass = ((Math.Abs(dco) <= 0.02) || (Math.Abs(wco) <= 3));
                    bool co2pass = ((Math.Abs(dco2) <= 0.3) || (Math.Abs(wco2) <= 3));
                    bool nopass = ((Math.Abs(dno) <= 25) || (Math.Abs(wno) <= 4));
                    bool no2pass = ((Math.Abs(dno2) <= 25) || (Math.Abs(wno2) <= 4));
                    if (hcpass)
                        setControlText(tbxHC_h_pd, "合格");
                    else
                        setControlText(tbxHC_h_pd, "不合格");
                    if (copass)
                        setControlText(tbxCO_h_pd, "合格");
                    else
                        setControlText(tbxCO_h_pd, "不合格");
                    if (co2pass)
                        setControlText(tbxCO2_h_pd, "合格");
                    else
                        setControlText(tbxCO2_h_pd, "不合格");
                    if (nopass)
                        setControlText(tbxNO_h_pd, "合格");
                    else
                        setControlText(tbxNO_h_pd, "不合格");
                    if (no2pass)
                        setControlText(tbxNO2_h_pd, "合格");
                    else
                        setControlText(tbxNO2_h_pd, "不合格");
                    hassaved_high = false;
                }
            }
            catch (Exception er)
            {
                // Every Double.Parse in the branches lands here, whether it reads a measured box
                // or a standard box. The exception message is appended after the fixed prefix.
                MessageBox.Show("标准值输入有误:" + er.Message);
            }
        }


        /// <summary>
        /// Starts a single check on a worker thread. Only one check may run at a time, tracked by
        /// isBusy.
        /// </summary>
        private void buttonTest_Click(object sender, EventArgs e)
        {
            // isBusy is read and set on the UI thread within this handler, so two clicks cannot
            // both get past this check.
            if (isBusy)
            {
                MessageBox.Show("不能开始测试，其他测试正在进行");
                return;
            }
            isBusy = true;
            // Disabling all seven check buttons, this one included, keeps the user from starting
            // another check from the form while the worker runs.
            setControlEnable(buttonTest, false);
            setControlEnable(buttonLeakCheck, false);
            setControlEnable(buttonZero, false);
            setControlEnable(buttonHigh, false);
            setControlEnable(buttonLow, false);
            setControlEnable(buttonMidHigh, false);
            setControlEnable(buttonMidLow, false);
            // A new Thread is created on each start. It is a foreground thread by default, so it
            // keeps the process alive until single_process returns. Because single_process runs
            // off the UI thread, the form stays responsive meanwhile.
            th_singlecheck = new Thread(single_process);
            th_singlecheck.Start();
        }
    }
}
