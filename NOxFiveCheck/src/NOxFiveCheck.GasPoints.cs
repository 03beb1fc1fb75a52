/*
 * Runs five gas-point checks, zero, low, mid-low, mid-high and high, each as one blocking routine
 * on this form. Every routine opens the test gas through noxtest and samples the live
 * ydj_realdata_CO2, NO and NO2 fields once a second into its own five lists, for up to 61 rounds.
 * It stops early once isCali becomes true, then compares the last readings with reference values
 * typed into the form and writes the measured value, the error and a pass or fail verdict to text
 * boxes. Each routine then stops the gas, re-enables the seven test buttons, records its end time,
 * resets its hassaved flag and clears isBusy last.
 */
using System;
using System.Windows.Forms;
using carinfor;
using System.Threading;
using CSVcontrol;
using Exhaust;




namespace NOxFiveCheck
{
    public partial class NOxFiveCheck : Form
    {
        /// <summary>
        /// Zero-gas point. Samples go into the Z_ lists, and only the absolute difference from the
        /// typed reference is judged, because no relative error is computed here. The one-second
        /// sleeps in the loop block the calling thread for up to about 61 seconds.
        /// </summary>
        void zero_process()
        {
            // The five lists are cleared together and then appended in lockstep, so index k in
            // each list describes the same sample. zerostarttime is taken after clearing and
            // before the gas is opened.
            Z_nox_CO2_list.Clear();
            Z_nox_NO_list.Clear();
            Z_nox_NO2_list.Clear();
            Z_nox_Time_list.Clear();
            Z_nox_Status_list.Clear();
            zerostarttime = DateTime.Now;

            Msg(labelItem, panelItem, "零气检查", false);
            // isCali is reset before the loop so that a flag left over from an earlier point
            // cannot end this one at once. The calibrate button stays hidden until the countdown
            // drops below 40.
            isCali = false;
            setControlVisible(buttonzerocali, false);
            noxtest.Open_testGas();
            // Counts i from 60 down to 0, which is 61 rounds. Each round appends one sample before
            // checking isCali, so an early stop still records that round's sample and skips its
            // sleep. The button appears at i = 39, about 21 seconds in, after 21 sleeps.
            for (int i = 60; i >= 0; i--)
            {
                Z_nox_CO2_list.Add(ydj_realdata_CO2);
                Z_nox_NO_list.Add(ydj_realdata_NO);
                Z_nox_NO2_list.Add(ydj_realdata_NO2);
                Z_nox_Time_list.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                Z_nox_Status_list.Add("通零气中");
                if (i < 40)
                    setControlVisible(buttonzerocali, true);
                Msg(labelTs, panelTs, "开始通入检查气，等待数据稳定 " + i.ToString(), false);
                if (isCali)
                {
                    break;
                }
                Thread.Sleep(1000);
            }
            // One more sample is appended after the loop with the end-of-flow status. A full run
            // therefore leaves 62 entries in each list, and an early stop after k rounds leaves k
            // + 1.
            Z_nox_CO2_list.Add(ydj_realdata_CO2);
            Z_nox_NO_list.Add(ydj_realdata_NO);
            Z_nox_NO2_list.Add(ydj_realdata_NO2);
            Z_nox_Time_list.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
            Z_nox_Status_list.Add("通气结束");
            setControlVisible(buttonzerocali, false);


            // The readings are taken again from the live fields rather than from the last list
            // entry, so they hold whatever those fields contain at this moment. Zero is the only
            // point that displays them before parsing the references, so here they appear even
            // when parsing fails.
            double CO2_measure = ydj_realdata_CO2;
            double NO_measure = ydj_realdata_NO;
            double NO2_measure = ydj_realdata_NO2;
            setControlText(tbxCO2_0_scz, CO2_measure.ToString("0.00"));
            setControlText(tbxNO_0_scz, NO_measure.ToString("0"));
            setControlText(tbxNO2_0_scz, NO2_measure.ToString("0"));


            // double.Parse uses the current culture and throws on an empty or non-numeric
            // reference box. The catch reports it and leaves the verdicts unwritten, and the gas is
            // still stopped and the buttons and isBusy reset below.
            try
            {
                double CO2_base = double.Parse(tbxCO2_0_bzz.Text);
                double NO_base = double.Parse(tbxNO_0_bzz.Text);
                double NO2_base = double.Parse(tbxNO2_0_bzz.Text);


                // The error is plain measured minus reference. The wc boxes get an empty part
                // before the comma, which keeps the same "percent,difference" layout that the
                // other points fill with a relative error.
                double cha_CO2 = CO2_measure - CO2_base;
                double cha_NO = NO_measure - NO_base;
                double cha_NO2 = NO2_measure - NO2_base;

                setControlText(tbxCO2_0_wc, "%," + cha_CO2.ToString("0.00"));
                setControlText(tbxNO_0_wc, "%," + cha_NO.ToString("0"));
                setControlText(tbxNO2_0_wc, "%," + cha_NO2.ToString("0"));


                // CO2 is always judged a pass at the zero point. NO and NO2 pass when the absolute
                // difference is at most 25.001. Example: with reference 0, a measured NO of 18
                // gives 18, a pass, and a measured 30 gives 30, a fail. A difference of exactly 25
                // passes.
                bool hege_CO2 = true;
                bool hege_NO = Math.Abs(cha_NO) <= 25.001;
                bool hege_NO2 = Math.Abs(cha_NO2) <= 25.001;

                if (hege_CO2)
                    setControlText(tbxCO2_0_pd, "合格");
                else
                    setControlText(tbxCO2_0_pd, "不合格");

                if (hege_NO)
                    setControlText(tbxNO_0_pd, "合格");
                else
                    setControlText(tbxNO_0_pd, "不合格");

                if (hege_NO2)
                    setControlText(tbxNO2_0_pd, "合格");
                else
                    setControlText(tbxNO2_0_pd, "不合格");
            }
            catch (Exception er)
            {
                // MessageBox.Show waits until the user closes the box. StopAction and the
                // re-enabling below therefore run only after that.
                MessageBox.Show("标准值输入有误:" + er.Message);
            }


            noxtest.StopAction();
            Msg(labelTs, panelTs, "零气查完毕", true);

            // All seven test buttons are re-enabled, not only buttonZero.
            setControlEnable(buttonTest, true);
            setControlEnable(buttonLeakCheck, true);
            setControlEnable(buttonZero, true);
            setControlEnable(buttonMidLow, true);
            setControlEnable(buttonMidHigh, true);
            setControlEnable(buttonHigh, true);
            setControlEnable(buttonLow, true);
            Msg(labelDone, panelDone, "零气检查：完毕", false);
            // isBusy is cleared last, after zeroendtime and hassaved_zero have been set, so both
            // are already in place once isBusy reads false.
            zeroendtime = DateTime.Now;
            // hassaved_zero is reset after every run, including one where the references failed to
            // parse. The Z_ lists still hold this run's samples at that point.
            hassaved_zero = false;
            isBusy = false;
        }
        /// <summary>
        /// Low-gas point. It uses the same flow and logging as zero_process, writing into the L_
        /// lists, but judges by relative or absolute error and only for the gases that
        /// radioButtonCO2NO selects.
        /// </summary>
        void low_process()
        {
            // Follows the same list, timing and early-stop handling as zero_process, but writes
            // into the L_ lists with the in-progress status used by the non-zero points.
            // lowstarttime and lowendtime bracket the run.
            L_nox_CO2_list.Clear();
            L_nox_NO_list.Clear();
            L_nox_NO2_list.Clear();
            L_nox_Time_list.Clear();
            L_nox_Status_list.Clear();
            lowstarttime = DateTime.Now;

            Msg(labelItem, panelItem, "低气检查", false);
            isCali = false;
            setControlVisible(buttonlowcali, false);
            noxtest.Open_testGas();
            // Runs at most 61 rounds, one second apart. An early stop and the extra final sample
            // affect the list lengths exactly as at the zero point.
            for (int i = 60; i >= 0; i--)
            {
                L_nox_CO2_list.Add(ydj_realdata_CO2);
                L_nox_NO_list.Add(ydj_realdata_NO);
                L_nox_NO2_list.Add(ydj_realdata_NO2);
                L_nox_Time_list.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                L_nox_Status_list.Add("通检测气中");
                if (i < 40)
                    setControlVisible(buttonlowcali, true);
                Msg(labelTs, panelTs, "开始通入检查气，等待数据稳定 " + i.ToString(), false);
                if (isCali)
                {
                    break;
                }
                Thread.Sleep(1000);
            }
            L_nox_CO2_list.Add(ydj_realdata_CO2);
            L_nox_NO_list.Add(ydj_realdata_NO);
            L_nox_NO2_list.Add(ydj_realdata_NO2);
            L_nox_Time_list.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
            L_nox_Status_list.Add("通气结束");
            setControlVisible(buttonlowcali, false);

            // Unlike the zero point, the measured values are displayed only inside the try. A
            // parse failure therefore leaves all of this point's measured, error and verdict boxes
            // untouched.
            double CO2_measure = ydj_realdata_CO2;
            double NO_measure = ydj_realdata_NO;
            double NO2_measure = ydj_realdata_NO2;

            try
            {
                double CO2_base = double.Parse(tbxCO2_l_bzz.Text);
                double NO_base = double.Parse(tbxNO_l_bzz.Text);
                double NO2_base = double.Parse(tbxNO2_l_bzz.Text);


                double cha_CO2 = CO2_measure - CO2_base;
                // Relative error in percent, rounded to one decimal with Math.Round's default
                // half-to-even mode. Example: reference CO2 12.0 and measured 12.5 give a
                // difference of 0.5, and 100 * 0.5 / 12.0 = 4.1666 is stored as 4.2. A reference
                // of 0 throws nothing in double arithmetic: it yields infinity, or NaN when the
                // difference is also 0, and both fail the relative test.
                double xdwc_CO2 = Math.Round(100 * cha_CO2 / CO2_base, 1);
                double cha_NO = NO_measure - NO_base;
                double xdwc_NO = Math.Round(100 * cha_NO / NO_base, 1);
                double cha_NO2 = NO2_measure - NO2_base;
                double xdwc_NO2 = Math.Round(100 * cha_NO2 / NO2_base, 1);


                // CO2 passes only on a relative error within 5.01 percent. NO and NO2 pass on
                // either an absolute difference within 25.001 or a relative error within 4.01
                // percent. Example: NO reference 1000 and measured 1035 give 35, which fails the
                // absolute test, but 3.5 percent passes. Reference 300 and measured 330 give 30
                // and 10.0 percent, a fail. Because the relative error is rounded first, a value
                // that rounds to 5.0 or 4.0 passes.
                bool hege_CO2 = Math.Abs(xdwc_CO2) <= 5.01;
                bool hege_NO = (Math.Abs(cha_NO) <= 25.001) || (Math.Abs(xdwc_NO) <= 4.01);
                bool hege_NO2 = (Math.Abs(cha_NO2) <= 25.001) || (Math.Abs(xdwc_NO2) <= 4.01);
                // With radioButtonCO2NO checked, only CO2 and NO are shown and judged here; otherwise
                // only NO2 is. All three verdicts are computed either way and the unused ones are
                // dropped. The zero point shows all three regardless.
                if (this.radioButtonCO2NO.Checked)
                {
                    setControlText(tbxCO2_l_scz, CO2_measure.ToString("0.00"));
                    setControlText(tbxNO_l_scz, NO_measure.ToString("0"));
                    // The wc text is "relative%,difference", for example "4.2%,0.50" for the CO2
                    // case above.
                    setControlText(tbxCO2_l_wc, xdwc_CO2.ToString("0.0") + "%," + cha_CO2.ToString("0.00"));
                    setControlText(tbxNO_l_wc, xdwc_NO.ToString("0.0") + "%," + cha_NO.ToString("0"));


                    if (hege_CO2)
                        setControlText(tbxCO2_l_pd, "合格");
                    else
                        setControlText(tbxCO2_l_pd, "不合格");

                    if (hege_NO)
                        setControlText(tbxNO_l_pd, "合格");
                    else
                        setControlText(tbxNO_l_pd, "不合格");

                }
                else
                {
                    // Only NO2 is written in this branch, so the CO2 and NO boxes of this point
                    // keep whatever they held before.
                    setControlText(tbxNO2_l_scz, NO2_measure.ToString("0"));
                    setControlText(tbxNO2_l_wc, xdwc_NO2.ToString("0.0") + "%," + cha_NO2.ToString("0"));

                    if (hege_NO2)
                        setControlText(tbxNO2_l_pd, "合格");
                    else
                        setControlText(tbxNO2_l_pd, "不合格");
                }
            }
            catch (Exception er)
            {
                MessageBox.Show("标准值输入有误:" + er.Message);
            }
            // Cleanup follows the same order as at the zero point: the gas is stopped first, then
            // the buttons are re-enabled, and isBusy is cleared last, after lowendtime and
            // hassaved_low have been set.
            noxtest.StopAction();
            Msg(labelTs, panelTs, "低气查完毕", true);

            setControlEnable(buttonTest, true);
            setControlEnable(buttonLeakCheck, true);
            setControlEnable(buttonZero, true);
            setControlEnable(buttonMidLow, true);
            setControlEnable(buttonMidHigh, true);
            setControlEnable(buttonHigh, true);
            setControlEnable(buttonLow, true);
            Msg(labelDone, panelDone, "低气检查：完毕", false);
            lowendtime = DateTime.Now;
            hassaved_low = false;
            isBusy = false;
        }
        /// <summary>
        /// Mid-low point. It uses the same sampling, the same relative and absolute judgement and
        /// the same radioButtonCO2NO split as low_process, with the ML_ lists, the ml reference
        /// boxes and midlowstarttime and midlowendtime.
        /// </summary>
        void midlow_process()
        {
            ML_nox_CO2_list.Clear();
            ML_nox_NO_list.Clear();
            ML_nox_NO2_list.Clear();
            ML_nox_Time_list.Clear();
            ML_nox_Status_list.Clear();
            midlowstarttime = DateTime.Now;

            Msg(labelItem, panelItem, "中低气检查", false);
            isCali = false;
            setControlVisible(buttonmidlowcali, false);
            noxtest.Open_testGas();
            for (int i = 60; i >= 0; i--)
            {
                ML_nox_CO2_list.Add(ydj_realdata_CO2);
                ML_nox_NO_list.Add(ydj_realdata_NO);
                ML_nox_NO2_list.Add(ydj_realdata_NO2);
                ML_nox_Time_list.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                ML_nox_Status_list.Add("通检测气中");
                if (i < 40)
                    setControlVisible(buttonmidlowcali, true);
                Msg(labelTs, panelTs, "开始通入检查气，等待数据稳定 " + i.ToString(), false);
                if (isCali)
                {
                    break;
                }
                Thread.Sleep(1000);
            }
            ML_nox_CO2_list.Add(ydj_realdata_CO2);
            ML_nox_NO_list.Add(ydj_realdata_NO);
            ML_nox_NO2_list.Add(ydj_realdata_NO2);
            ML_nox_Time_list.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
            ML_nox_Status_list.Add("通气结束");
            setControlVisible(buttonmidlowcali, false);

            double CO2_measure = ydj_realdata_CO2;
            double NO_measure = ydj_realdata_NO;
            double NO2_measure = ydj_realdata_NO2;

            try
            {
                double CO2_base = double.Parse(tbxCO2_ml_bzz.Text);
                double NO_base = double.Parse(tbxNO_ml_bzz.Text);
                double NO2_base = double.Parse(tbxNO2_ml_bzz.Text);


                double cha_CO2 = CO2_measure - CO2_base;
                // Uses the same rounding as the low point. A zero in any ml reference box gives
                // infinity or NaN rather than an exception, so that gas can pass only through the
                // absolute test, and CO2 cannot pass at all.
                double xdwc_CO2 = Math.Round(100 * cha_CO2 / CO2_base, 1);
                double cha_NO = NO_measure - NO_base;
                double xdwc_NO = Math.Round(100 * cha_NO / NO_base, 1);
                double cha_NO2 = NO2_measure - NO2_base;
                double xdwc_NO2 = Math.Round(100 * cha_NO2 / NO2_base, 1);


                bool hege_CO2 = Math.Abs(xdwc_CO2) <= 5.01;
                bool hege_NO = (Math.Abs(cha_NO) <= 25.001) || (Math.Abs(xdwc_NO) <= 4.01);
                bool hege_NO2 = (Math.Abs(cha_NO2) <= 25.001) || (Math.Abs(xdwc_NO2) <= 4.01);
                // Follows the same branch rule as the low point. The boxes of the gases that are
                // not selected are left as they were.
                if (this.radioButtonCO2NO.Checked)
                {
                    setControlText(tbxCO2_ml_scz, CO2_measure.ToString("0.00"));
                    setControlText(tbxNO_ml_scz, NO_measure.ToString("0"));
                    setControlText(tbxCO2_ml_wc, xdwc_CO2.ToString("0.0") + "%," + cha_CO2.ToString("0.00"));
                    setControlText(tbxNO_ml_wc, xdwc_NO.ToString("0.0") + "%," + cha_NO.ToString("0"));


                    if (hege_CO2)
                        setControlText(tbxCO2_ml_pd, "合格");
                    else
                        setControlText(tbxCO2_ml_pd, "不合格");

                    if (hege_NO)
                        setControlText(tbxNO_ml_pd, "合格");
                    else
                        setControlText(tbxNO_ml_pd, "不合格");

                }
                else
                {
                    setControlText(tbxNO2_ml_scz, NO2_measure.ToString("0"));
                    setControlText(tbxNO2_ml_wc, xdwc_NO2.ToString("0.0") + "%," + cha_NO2.ToString("0"));

                    if (hege_NO2)
                        setControlText(tbxNO2_ml_pd, "合格");
                    else
                        setControlText(tbxNO2_ml_pd, "不合格");
                }
            }
            catch (Exception er)
            {
                MessageBox.Show("标准值输入有误:" + er.Message);
            }
            noxtest.StopAction();
            Msg(labelTs, panelTs, "中低气查完毕", true);

            setControlEnable(buttonTest, true);
            setControlEnable(buttonLeakCheck, true);
            setControlEnable(buttonZero, true);
            setControlEnable(buttonMidLow, true);
            setControlEnable(buttonMidHigh, true);
            setControlEnable(buttonHigh, true);
            setControlEnable(buttonLow, true);
            Msg(labelDone, panelDone, "中低气检查：完毕", false);
            midlowendtime = DateTime.Now;
            // hassaved_midlow is reset and isBusy released only after the end time has been
            // recorded, as at every other point.
            hassaved_midlow = false;
            isBusy = false;
        }
        /// <summary>
        /// High point. It runs the same flow as low_process on the H_ lists and the h reference
        /// boxes. Its limits are the same constants: 5.01 percent for CO2, and 25.001 absolute or
        /// 4.01 percent for NO and NO2.
        /// </summary>
        void high_process()
        {
            H_nox_CO2_list.Clear();
            H_nox_NO_list.Clear();
            H_nox_NO2_list.Clear();
            H_nox_Time_list.Clear();
            H_nox_Status_list.Clear();
            highstarttime = DateTime.Now;

            Msg(labelItem, panelItem, "高气检查", false);
            isCali = false;
            setControlVisible(buttonhighcali, false);
            noxtest.Open_testGas();
            // The countdown and the early stop on isCali behave as at the zero point. Here
            // buttonhighcali is the button shown once i drops below 40.
            for (int i = 60; i >= 0; i--)
            {
                H_nox_CO2_list.Add(ydj_realdata_CO2);
                H_nox_NO_list.Add(ydj_realdata_NO);
                H_nox_NO2_list.Add(ydj_realdata_NO2);
                H_nox_Time_list.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                H_nox_Status_list.Add("通检测气中");
                if (i < 40)
                    setControlVisible(buttonhighcali, true);
                Msg(labelTs, panelTs, "开始通入检查气，等待数据稳定 " + i.ToString(), false);
                if (isCali)
                {
                    break;
                }
                Thread.Sleep(1000);
            }
            H_nox_CO2_list.Add(ydj_realdata_CO2);
            H_nox_NO_list.Add(ydj_realdata_NO);
            H_nox_NO2_list.Add(ydj_realdata_NO2);
            H_nox_Time_list.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
            H_nox_Status_list.Add("通气结束");
            setControlVisible(buttonhighcali, false);

            double CO2_measure = ydj_realdata_CO2;
            double NO_measure = ydj_realdata_NO;
            double NO2_measure = ydj_realdata_NO2;

            try
            {
                // A blank or non-numeric h reference box throws here, before any high-point box is
                // written. The catch then shows a message box, and cleanup waits until it is
                // closed.
                double CO2_base = double.Parse(tbxCO2_h_bzz.Text);
                double NO_base = double.Parse(tbxNO_h_bzz.Text);
                double NO2_base = double.Parse(tbxNO2_h_bzz.Text);


                double cha_CO2 = CO2_measure - CO2_base;
                double xdwc_CO2 = Math.Round(100 * cha_CO2 / CO2_base, 1);
                double cha_NO = NO_measure - NO_base;
                double xdwc_NO = Math.Round(100 * cha_NO / NO_base, 1);
                double cha_NO2 = NO2_measure - NO2_base;
                double xdwc_NO2 = Math.Round(100 * cha_NO2 / NO2_base, 1);


                bool hege_CO2 = Math.Abs(xdwc_CO2) <= 5.01;
                bool hege_NO = (Math.Abs(cha_NO) <= 25.001) || (Math.Abs(xdwc_NO) <= 4.01);
                bool hege_NO2 = (Math.Abs(cha_NO2) <= 25.001) || (Math.Abs(xdwc_NO2) <= 4.01);
                // Only the boxes of the gases selected by radioButtonCO2NO are filled, as at the
                // low point.
                if (this.radioButtonCO2NO.Checked)
                {
                    setControlText(tbxCO2_h_scz, CO2_measure.ToString("0.00"));
                    setControlText(tbxNO_h_scz, NO_measure.ToString("0"));
                    setControlText(tbxCO2_h_wc, xdwc_CO2.ToString("0.0") + "%," + cha_CO2.ToString("0.00"));
                    setControlText(tbxNO_h_wc, xdwc_NO.ToString("0.0") + "%," + cha_NO.ToString("0"));


                    if (hege_CO2)
                        setControlText(tbxCO2_h_pd, "合格");
                    else
                        setControlText(tbxCO2_h_pd, "不合格");

                    if (hege_NO)
                        setControlText(tbxNO_h_pd, "合格");
                    else
                        setControlText(tbxNO_h_pd, "不合格");

                }
                else
                {
                    setControlText(tbxNO2_h_scz, NO2_measure.ToString("0"));
                    setControlText(tbxNO2_h_wc, xdwc_NO2.ToString("0.0") + "%," + cha_NO2.ToString("0"));

                    if (hege_NO2)
                        setControlText(tbxNO2_h_pd, "合格");
                    else
                        setControlText(tbxNO2_h_pd, "不合格");
                }
            }
            catch (Exception er)
            {
                MessageBox.Show("标准值输入有误:" + er.Message);
            }
            noxtest.StopAction();
            Msg(labelTs, panelTs, "高气查完毕", true);

            setControlEnable(buttonTest, true);
            setControlEnable(buttonLeakCheck, true);
            setControlEnable(buttonZero, true);
            setControlEnable(buttonMidLow, true);
            setControlEnable(buttonMidHigh, true);
            setControlEnable(buttonHigh, true);
            setControlEnable(buttonLow, true);
            Msg(labelDone, panelDone, "高气检查：完毕", false);
            highendtime = DateTime.Now;
            // hassaved_high is reset even when no verdict was written, and isBusy is released
            // after it.
            hassaved_high = false;
            isBusy = false;
        }
        /// <summary>
        /// Mid-high point. It runs the same flow as low_process on the MH_ lists, the mh reference
        /// boxes and midhighstarttime and midhighendtime.
        /// </summary>
        void midhigh_process()
        {
            MH_nox_CO2_list.Clear();
            MH_nox_NO_list.Clear();
            MH_nox_NO2_list.Clear();
            MH_nox_Time_list.Clear();
            MH_nox_Status_list.Clear();
            midhighstarttime = DateTime.Now;

            Msg(labelItem, panelItem, "中高气检查", false);
            isCali = false;
            setControlVisible(buttonmidhighcali, false);
            noxtest.Open_testGas();
            // At most 61 one-second rounds. buttonmidhighcali is shown from i = 39 until the loop
            // ends.
            for (int i = 60; i >= 0; i--)
            {
                MH_nox_CO2_list.Add(ydj_realdata_CO2);
                MH_nox_NO_list.Add(ydj_realdata_NO);
                MH_nox_NO2_list.Add(ydj_realdata_NO2);
                MH_nox_Time_list.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                MH_nox_Status_list.Add("通检测气中");
                if (i < 40)
                    setControlVisible(buttonmidhighcali, true);
                Msg(labelTs, panelTs, "开始通入检查气，等待数据稳定 " + i.ToString(), false);
                if (isCali)
                {
                    break;
                }
                Thread.Sleep(1000);
            }
            MH_nox_CO2_list.Add(ydj_realdata_CO2);
            MH_nox_NO_list.Add(ydj_realdata_NO);
            MH_nox_NO2_list.Add(ydj_realdata_NO2);
            MH_nox_Time_list.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
            MH_nox_Status_list.Add("通气结束");
            setControlVisible(buttonmidhighcali, false);

            double CO2_measure = ydj_realdata_CO2;
            double NO_measure = ydj_realdata_NO;
            double NO2_measure = ydj_realdata_NO2;

            // As at the other non-zero points, the measured values are read before the try but
            // displayed only inside it.
            try
            {
                double CO2_base = double.Parse(tbxCO2_mh_bzz.Text);
                double NO_base = double.Parse(tbxNO_mh_bzz.Text);
                double NO2_base = double.Parse(tbxNO2_mh_bzz.Text);


                double cha_CO2 = CO2_measure - CO2_base;
                double xdwc_CO2 = Math.Round(100 * cha_CO2 / CO2_base, 1);
                double cha_NO = NO_measure - NO_base;
                double xdwc_NO = Math.Round(100 * cha_NO / NO_base, 1);
                double cha_NO2 = NO2_measure - NO2_base;
                double xdwc_NO2 = Math.Round(100 * cha_NO2 / NO2_base, 1);


                bool hege_CO2 = Math.Abs(xdwc_CO2) <= 5.01;
                // Either test is enough for NO and NO2. A large absolute difference still passes
                // when the relative error rounds to 4.0 or less.
                bool hege_NO = (Math.Abs(cha_NO) <= 25.001) || (Math.Abs(xdwc_NO) <= 4.01);
                bool hege_NO2 = (Math.Abs(cha_NO2) <= 25.001) || (Math.Abs(xdwc_NO2) <= 4.01);
                if (this.radioButtonCO2NO.Checked)
                {
                    setControlText(tbxCO2_mh_scz, CO2_measure.ToString("0.00"));
                    setControlText(tbxNO_mh_scz, NO_measure.ToString("0"));
                    setControlText(tbxCO2_mh_wc, xdwc_CO2.ToString("0.0") + "%," + cha_CO2.ToString("0.00"));
                    setControlText(tbxNO_mh_wc, xdwc_NO.ToString("0.0") + "%," + cha_NO.ToString("0"));


                    if (hege_CO2)
                        setControlText(tbxCO2_mh_pd, "合格");
                    else
                        setControlText(tbxCO2_mh_pd, "不合格");

                    if (hege_NO)
                        setControlText(tbxNO_mh_pd, "合格");
                    else
                        setControlText(tbxNO_mh_pd, "不合格");

                }
                else
                {
                    setControlText(tbxNO2_mh_scz, NO2_measure.ToString("0"));
                    setControlText(tbxNO2_mh_wc, xdwc_NO2.ToString("0.0") + "%," + cha_NO2.ToString("0"));

                    if (hege_NO2)
                        setControlText(tbxNO2_mh_pd, "合格");
                    else
                        setControlText(tbxNO2_mh_pd, "不合格");
                }
            }
            catch (Exception er)
            {
                MessageBox.Show("标准值输入有误:" + er.Message);
            }
            noxtest.StopAction();
            Msg(labelTs, panelTs, "中高气查完毕", true);

            setControlEnable(buttonTest, true);
            setControlEnable(buttonLeakCheck, true);
            setControlEnable(buttonZero, true);
            setControlEnable(buttonMidLow, true);
            setControlEnable(buttonMidHigh, true);
            setControlEnable(buttonHigh, true);
            setControlEnable(buttonLow, true);
            Msg(labelDone, panelDone, "中高气检查：完毕", false);
            midhighendtime = DateTime.Now;
            // hassaved_midhigh is reset and isBusy cleared last, so the end time is already
            // recorded by then.
            hassaved_midhigh = false;
            isBusy = false;
        }

        /// <summary>
        /// Standard form disposal. When disposing is true and the components container exists, it
        /// is disposed first, and base.Dispose always runs afterwards for the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
