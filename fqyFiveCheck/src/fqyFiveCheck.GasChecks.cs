/*
 * Runs three gas checks (mid-low, mid-high and high) on worker threads started by the button
 * handlers below, which refuse to start while isBusy is true and otherwise set it and disable the
 * seven test buttons. Each check clears its own parallel sample lists, opens the test gas on the
 * analyser chosen by UseFqy, and records the shared fxy_realdata_* readings about once a second
 * for up to 61 rounds, or until a calibrate button sets the shared isCali flag. It then records
 * one closing sample, shows one read of the readings, and compares them with the bottle values
 * typed into the form to write an error and a pass or fail verdict per gas. Finally it stops the
 * gas, re-enables the buttons and clears isBusy. The three checks differ in the lists, controls,
 * texts and timestamp format they use.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace fqyFiveCheck
{
    public partial class fqyFiveCheck : Form
    {
        /// <summary>
        /// Runs on the thread started by buttonMidLow_Click and must end by re-enabling the buttons
        /// and clearing isBusy, because that handler disabled them and refuses new tests while
        /// isBusy stays true.
        /// </summary>
        private void midlow_process()
        {
            // The nine ML lists are parallel: each sample appends one entry to every list, so
            // index k in any list belongs to the same moment. Clearing them all here drops the
            // previous run before any new entry is added.
            ML_fqy_HC_list.Clear();
            ML_fqy_CO_list.Clear();
            ML_fqy_CO2_list.Clear();
            ML_fqy_O2_list.Clear();
            ML_fqy_NO_list.Clear();
            ML_fqy_NO2_list.Clear();
            ML_fqy_pef_list.Clear();
            ML_fqy_Time_list.Clear();
            ML_fqy_Status_list.Clear();

            midlowstarttime = DateTime.Now;

            Msg(labelItem, panelItem, "中低气检查", false);
            // Reset before the loop so that a press left over from an earlier check cannot end
            // this one at once; all three calibrate handlers below set this same flag.
            isCali = false;
            // Kept hidden until the countdown drops below 40, so the early stop is not offered
            // during the first 21 samples.
            setControlVisible(buttonmidlowcali, false);
            // Any UseFqy value other than "fla_501" sends the gas-open command to fla_502.
            if (UseFqy == "fla_501")
            {
                fla_501.openbang();
            }
            else
            {
                fla_502.Open_testGas();
            }

            // Counts i from 60 down to 0, at most 61 rounds; Thread.Sleep blocks only this worker
            // thread. Each round records a sample first, so a run that is never cut short leaves
            // 61 loop entries plus the closing one, 62 per list.
            for (int i = 60; i >= 0; i--)
            {
                ML_fqy_HC_list.Add(fxy_realdata_HC);
                ML_fqy_CO_list.Add(fxy_realdata_CO);
                ML_fqy_CO2_list.Add(fxy_realdata_CO2);
                ML_fqy_O2_list.Add(fxy_realdata_O2);
                ML_fqy_NO_list.Add(fxy_realdata_NO);
                ML_fqy_NO2_list.Add(fxy_realdata_NO2);
                ML_fqy_pef_list.Add(fxy_realdata_pef);
                ML_fqy_Time_list.Add(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                ML_fqy_Status_list.Add("通中低标气中");
                // First true at i = 39, the 22nd round; the call repeats every round after that.
                if (i < 40)
                    setControlVisible(buttonmidlowcali, true);
                Msg(labelTs, panelTs, "开始通入检查气，等待数据稳定 " + i.ToString(), false);
                // Checked after the sample and message but before the sleep, so a press ends the
                // wait within about a second. Example: a press while i is 30 is seen at the i = 30
                // or i = 29 check, leaving 31 or 32 loop samples.
                if (isCali)
                {
                    break;
                }
                Thread.Sleep(1000);
            }
            setControlVisible(buttonmidlowcali, false);
            //最后一秒数据
            ML_fqy_HC_list.Add(fxy_realdata_HC);
            ML_fqy_CO_list.Add(fxy_realdata_CO);
            ML_fqy_CO2_list.Add(fxy_realdata_CO2);
            ML_fqy_O2_list.Add(fxy_realdata_O2);
            ML_fqy_NO_list.Add(fxy_realdata_NO);
            ML_fqy_NO2_list.Add(fxy_realdata_NO2);
            ML_fqy_pef_list.Add(fxy_realdata_pef);
            ML_fqy_Time_list.Add(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            // Only the closing entry of a run carries this status text, which marks it apart from
            // the loop entries before it.
            ML_fqy_Status_list.Add("通中低标气完毕");

            // The readings are copied into locals once, so the shown and the judged values come
            // from one read of the shared fields, separate from the reads for the closing sample
            // above. O2 is recorded in the lists but is neither shown nor judged.
            double _realdata_HC = fxy_realdata_HC;
            double _realdata_CO = fxy_realdata_CO;
            double _realdata_CO2 = fxy_realdata_CO2;
            double _realdata_NO = fxy_realdata_NO;
            double _realdata_NO2 = fxy_realdata_NO2;
            double _realdata_pef = fxy_realdata_pef;

            // Display precision differs per gas: HC, NO and NO2 as whole numbers, CO and CO2 with
            // two decimals, pef with three. ToString rounds only the text; the comparison uses the
            // unrounded locals, so HC 519.6 shows "520" but is judged as 519.6.
            setControlText(tbxHC_ml_scz, _realdata_HC.ToString("0"));
            setControlText(tbxCO_ml_scz, _realdata_CO.ToString("0.00"));
            setControlText(tbxCO2_ml_scz, _realdata_CO2.ToString("0.00"));
            setControlText(tbxNO_ml_scz, _realdata_NO.ToString("0"));
            setControlText(tbxNO2_ml_scz, _realdata_NO2.ToString("0"));
            setControlText(tbxpef_ml_bzz, _realdata_pef.ToString("0.000"));

            #region 比较
            try
            {
                // The bottle values come straight from the text boxes with double.Parse, using the
                // current culture. Text that does not parse ends the judgement with a message box;
                // the verdict boxes keep what they showed, and the gas stop and unlocking still run.
                double _标准值_C3H8 = double.Parse(tbxC3H8_ml_bzz.Text);

                // The HC reference is derived from the C3H8 bottle value times the current pef
                // reading, rounded to a whole number with Math.Round's default round-half-to-even.
                // Example: C3H8 1041 and pef 0.5 give 520.5, which rounds to 520; C3H8 1043 gives
                // 521.5, which rounds to 522. Because pef is read live, the same bottle can yield
                // a different HC reference from run to run.
                double _标准值_HC = Math.Round(_标准值_C3H8 * _realdata_pef, 0);
                setControlText(tbxHC_ml_bzz, _标准值_HC.ToString("0"));

                double _标准值_CO = double.Parse(tbxCO_ml_bzz.Text);
                double _标准值_CO2 = double.Parse(tbxCO2_ml_bzz.Text);

                double _标准值_NO = double.Parse(tbxNO_ml_bzz.Text);
                double _标准值_NO2 = double.Parse(tbxNO2_ml_bzz.Text);

                // Each gas gets an absolute error, reading minus reference, and a relative error
                // in percent rounded to one decimal. Example: reference 520 and reading 535 give
                // 15 and 15 × 100 / 520 = 2.88..., rounded to 2.9.
                double _误差数_HC = _realdata_HC - _标准值_HC;
                double _误差_HC = Math.Round(_误差数_HC * 100.0 / _标准值_HC, 1);

                double _误差数_CO = _realdata_CO - _标准值_CO;
                double _误差_CO = Math.Round(_误差数_CO * 100.0 / _标准值_CO, 1);

                double _误差数_CO2 = _realdata_CO2 - _标准值_CO2;
                double _误差_CO2 = Math.Round(_误差数_CO2 * 100.0 / _标准值_CO2, 1);

                double _误差数_NO = _realdata_NO - _标准值_NO;
                double _误差_NO = Math.Round(_误差数_NO * 100.0 / _标准值_NO, 1);

                double _误差数_NO2 = _realdata_NO2 - _标准值_NO2;
                double _误差_NO2 = Math.Round(_误差数_NO2 * 100.0 / _标准值_NO2, 1);

                // These are double divisions, so a zero reference yields infinity or NaN rather
                // than an exception. For NO2 alone, a zero bottle value forces both errors to 0,
                // which then passes; for the other gases such a percent fails its test, since
                // comparisons with infinity or NaN here are false, and only the absolute bound can
                // pass.
                if (_标准值_NO2 == 0)
                {
                    _误差数_NO2 = 0;
                    _误差_NO2 = 0;
                }

                // Each error box reads "percent%,absolute", e.g. "2.9%,15" for HC; the absolute
                // part uses the same decimals as that gas's reading box.
                setControlText(tbxHC_ml_wc, _误差_HC.ToString("0.0") + "%," + _误差数_HC.ToString("0"));
                setControlText(tbxCO_ml_wc, _误差_CO.ToString("0.0") + "%," + _误差数_CO.ToString("0.00"));
                setControlText(tbxCO2_ml_wc, _误差_CO2.ToString("0.0") + "%," + _误差数_CO2.ToString("0.00"));
                setControlText(tbxNO_ml_wc, _误差_NO.ToString("0.0") + "%," + _误差数_NO.ToString("0"));
                setControlText(tbxNO2_ml_wc, _误差_NO2.ToString("0.0") + "%," + _误差数_NO2.ToString("0"));

                // A gas passes when either bound holds: HC within 4 or 3 percent, CO within 0.02
                // or 3 percent, CO2 within 0.3 or 3 percent, NO and NO2 within 25 or 4 percent.
                // The small margins absorb floating-point error at the exact limits. Since the
                // percent is already rounded, a raw 3.04 becomes 3.0 and passes while 3.06 becomes
                // 3.1 and fails. Example: reference 520 and reading 537 give 17 and 3.27, rounded
                // to 3.3, so HC fails.
                Boolean _合格_HC = (Math.Abs(_误差数_HC) <= 4 + 0.001) || (Math.Abs(_误差_HC) <= 3 + 0.01);
                Boolean _合格_CO = (Math.Abs(_误差数_CO) <= 0.02 + 0.001) || (Math.Abs(_误差_CO) <= 3 + 0.01);
                Boolean _合格_CO2 = (Math.Abs(_误差数_CO2) <= 0.3 + 0.001) || (Math.Abs(_误差_CO2) <= 3 + 0.01);
                Boolean _合格_NO = (Math.Abs(_误差数_NO) <= 25 + 0.001) || (Math.Abs(_误差_NO) <= 4 + 0.01);
                Boolean _合格_NO2 = (Math.Abs(_误差数_NO2) <= 25 + 0.001) || (Math.Abs(_误差_NO2) <= 4 + 0.01);


                // The five verdicts are set independently, so one gas failing leaves the others'
                // verdicts as computed.
                if (_合格_HC) setControlText(tbxHC_ml_pd, "合格");
                else setControlText(tbxHC_ml_pd, "不合格");

                if (_合格_CO) setControlText(tbxCO_ml_pd, "合格");
                else setControlText(tbxCO_ml_pd, "不合格");

                if (_合格_CO2) setControlText(tbxCO2_ml_pd, "合格");
                else setControlText(tbxCO2_ml_pd, "不合格");

                if (_合格_NO) setControlText(tbxNO_ml_pd, "合格");
                else setControlText(tbxNO_ml_pd, "不合格");

                if (_合格_NO2) setControlText(tbxNO2_ml_pd, "合格");
                else setControlText(tbxNO2_ml_pd, "不合格");
            }
            catch (Exception er)
            {
                // Any exception raised in the try lands here, not only a parse failure.
                // MessageBox.Show blocks this worker thread until the box is closed, so the gas
                // stop and unlocking below wait for that.
                MessageBox.Show("标准值输入有误:" + er.Message);
            }

            #endregion

            fla_502.StopBlowback();

            Msg(labelTs, panelTs, "中低气查完毕", true);

            // Re-enables the same seven buttons that the start handlers disable, before isBusy is
            // cleared.
            setControlEnable(buttonTest, true);
            setControlEnable(buttonLeakCheck, true);
            setControlEnable(buttonZero, true);
            setControlEnable(buttonHigh, true);
            setControlEnable(buttonLow, true);
            setControlEnable(buttonMidHigh, true);
            setControlEnable(buttonMidLow, true);

            Msg(labelMidLow, panelMidLow, "中低气：完毕", false);
            hassaved_midlow = false;
            // Cleared last, after every result and button update, so the busy guard in the start
            // handlers holds until this run has written all its output.
            isBusy = false;
        }
        /// <summary>
        /// Same sequence as midlow_process on the MH lists and _mh_ controls, started by
        /// buttonMidHigh_Click. Its timestamps carry milliseconds, which tells the closing sample
        /// apart from the last loop sample when a press cuts the loop short, since no sleep
        /// separates those two.
        /// </summary>
        private void midhigh_process()
        {
            MH_fqy_HC_list.Clear();
            MH_fqy_CO_list.Clear();
            MH_fqy_CO2_list.Clear();
            MH_fqy_O2_list.Clear();
            MH_fqy_NO_list.Clear();
            MH_fqy_NO2_list.Clear();
            MH_fqy_pef_list.Clear();
            MH_fqy_Time_list.Clear();
            MH_fqy_Status_list.Clear();

            midhighstarttime = DateTime.Now;

            Msg(labelItem, panelItem, "中高气检查", false);
            // The same shared flag as the other checks; buttonmidhighcali_Click sets it once the
            // button below is shown.
            isCali = false;
            setControlVisible(buttonmidhighcali, false);
            if (UseFqy == "fla_501")
            {
                fla_501.openbang();
            }
            else
            {
                fla_502.Open_testGas();
            }

            // Up to 61 rounds about a second apart; the calibrate button is offered from i = 39
            // and a press ends the wait at the next check.
            for (int i = 60; i >= 0; i--)
            {
                MH_fqy_HC_list.Add(fxy_realdata_HC);
                MH_fqy_CO_list.Add(fxy_realdata_CO);
                MH_fqy_CO2_list.Add(fxy_realdata_CO2);
                MH_fqy_O2_list.Add(fxy_realdata_O2);
                MH_fqy_NO_list.Add(fxy_realdata_NO);
                MH_fqy_NO2_list.Add(fxy_realdata_NO2);
                MH_fqy_pef_list.Add(fxy_realdata_pef);
                MH_fqy_Time_list.Add(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                MH_fqy_Status_list.Add("通中高标气检查中");
                if (i < 40)
                    setControlVisible(buttonmidhighcali, true);
                Msg(labelTs, panelTs, "开始通入检查气，等待数据稳定 " + i.ToString(), false);
                if (isCali)
                {
                    break;
                }

                Thread.Sleep(1000);
            }
            // Hidden here before the closing sample, while high_process hides its button only
            // after it.
            setControlVisible(buttonmidhighcali, false);
            //最后一秒数据
            MH_fqy_HC_list.Add(fxy_realdata_HC);
            MH_fqy_CO_list.Add(fxy_realdata_CO);
            MH_fqy_CO2_list.Add(fxy_realdata_CO2);
            MH_fqy_O2_list.Add(fxy_realdata_O2);
            MH_fqy_NO_list.Add(fxy_realdata_NO);
            MH_fqy_NO2_list.Add(fxy_realdata_NO2);
            MH_fqy_pef_list.Add(fxy_realdata_pef);
            MH_fqy_Time_list.Add(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
            MH_fqy_Status_list.Add("通中高标气检查完毕");

            // One read of the shared readings feeds both the result boxes and the judgement below.
            double _realdata_HC = fxy_realdata_HC;
            double _realdata_CO = fxy_realdata_CO;
            double _realdata_CO2 = fxy_realdata_CO2;
            double _realdata_NO = fxy_realdata_NO;
            double _realdata_NO2 = fxy_realdata_NO2;
            double _realdata_pef = fxy_realdata_pef;

            setControlText(tbxHC_mh_scz, _realdata_HC.ToString("0"));
            setControlText(tbxCO_mh_scz, _realdata_CO.ToString("0.00"));
            setControlText(tbxCO2_mh_scz, _realdata_CO2.ToString("0.00"));
            setControlText(tbxNO_mh_scz, _realdata_NO.ToString("0"));
            setControlText(tbxNO2_mh_scz, _realdata_NO2.ToString("0"));
            setControlText(tbxpef_mh_bzz, _realdata_pef.ToString("0.000"));

            #region 比较
            try
            {
                double _标准值_C3H8 = double.Parse(tbxC3H8_mh_bzz.Text);

                // Same derived reference as in the mid-low check. Example: C3H8 3000 and pef 0.5
                // give exactly 1500, which is written back to tbxHC_mh_bzz, replacing what that
                // box showed.
                double _标准值_HC = Math.Round(_标准值_C3H8 * _realdata_pef, 0);
                setControlText(tbxHC_mh_bzz, _标准值_HC.ToString("0"));

                double _标准值_CO = double.Parse(tbxCO_mh_bzz.Text);
                double _标准值_CO2 = double.Parse(tbxCO2_mh_bzz.Text);

                double _标准值_NO = double.Parse(tbxNO_mh_bzz.Text);
                double _标准值_NO2 = double.Parse(tbxNO2_mh_bzz.Text);

                double _误差数_HC = _realdata_HC - _标准值_HC;
                double _误差_HC = Math.Round(_误差数_HC * 100.0 / _标准值_HC, 1);

                double _误差数_CO = _realdata_CO - _标准值_CO;
                // Example for CO: reference 2.00 and reading 2.05 give about 0.05 and 2.5 percent;
                // 0.05 exceeds 0.021 but 2.5 is within 3.01, so CO passes on the relative bound.
                double _误差_CO = Math.Round(_误差数_CO * 100.0 / _标准值_CO, 1);

                double _误差数_CO2 = _realdata_CO2 - _标准值_CO2;
                double _误差_CO2 = Math.Round(_误差数_CO2 * 100.0 / _标准值_CO2, 1);

                double _误差数_NO = _realdata_NO - _标准值_NO;
                double _误差_NO = Math.Round(_误差数_NO * 100.0 / _标准值_NO, 1);

                double _误差数_NO2 = _realdata_NO2 - _标准值_NO2;
                double _误差_NO2 = Math.Round(_误差数_NO2 * 100.0 / _标准值_NO2, 1);

                // Same zero-NO2 rule as the mid-low check; the other gases keep whatever the
                // division gave.
                if (_标准值_NO2 == 0)
                {
                    _误差数_NO2 = 0;
                    _误差_NO2 = 0;
                }

                setControlText(tbxHC_mh_wc, _误差_HC.ToString("0.0") + "%," + _误差数_HC.ToString("0"));
                setControlText(tbxCO_mh_wc, _误差_CO.ToString("0.0") + "%," + _误差数_CO.ToString("0.00"));
                setControlText(tbxCO2_mh_wc, _误差_CO2.ToString("0.0") + "%," + _误差数_CO2.ToString("0.00"));
                setControlText(tbxNO_mh_wc, _误差_NO.ToString("0.0") + "%," + _误差数_NO.ToString("0"));
                setControlText(tbxNO2_mh_wc, _误差_NO2.ToString("0.0") + "%," + _误差数_NO2.ToString("0"));

                Boolean _合格_HC = (Math.Abs(_误差数_HC) <= 4 + 0.001) || (Math.Abs(_误差_HC) <= 3 + 0.01);
                Boolean _合格_CO = (Math.Abs(_误差数_CO) <= 0.02 + 0.001) || (Math.Abs(_误差_CO) <= 3 + 0.01);
                Boolean _合格_CO2 = (Math.Abs(_误差数_CO2) <= 0.3 + 0.001) || (Math.Abs(_误差_CO2) <= 3 + 0.01);
                // Example for NO: reference 500 and reading 520 give 20 and 4.0 percent, passing
                // both bounds; reading 530 gives 30 and 6.0 percent, failing both.
                Boolean _合格_NO = (Math.Abs(_误差数_NO) <= 25 + 0.001) || (Math.Abs(_误差_NO) <= 4 + 0.01);
                Boolean _合格_NO2 = (Math.Abs(_误差数_NO2) <= 25 + 0.001) || (Math.Abs(_误差_NO2) <= 4 + 0.01);


                if (_合格_HC) setControlText(tbxHC_mh_pd, "合格");
                else setControlText(tbxHC_mh_pd, "不合格");

                if (_合格_CO) setControlText(tbxCO_mh_pd, "合格");
                else setControlText(tbxCO_mh_pd, "不合格");

                if (_合格_CO2) setControlText(tbxCO2_mh_pd, "合格");
                else setControlText(tbxCO2_mh_pd, "不合格");

                if (_合格_NO) setControlText(tbxNO_mh_pd, "合格");
                else setControlText(tbxNO_mh_pd, "不合格");

                if (_合格_NO2) setControlText(tbxNO2_mh_pd, "合格");
                else setControlText(tbxNO2_mh_pd, "不合格");
            }
            catch (Exception er)
            {
                // As in the mid-low check, this shows the error and waits for the box to close
                // before the cleanup below.
                MessageBox.Show("标准值输入有误:" + er.Message);
            }

            #endregion

            fla_502.StopBlowback();

            Msg(labelTs, panelTs, "中高气查完毕", true);

            setControlEnable(buttonTest, true);
            setControlEnable(buttonLeakCheck, true);
            setControlEnable(buttonZero, true);
            setControlEnable(buttonHigh, true);
            setControlEnable(buttonLow, true);
            setControlEnable(buttonMidHigh, true);
            setControlEnable(buttonMidLow, true);

            Msg(labelMidHigh, panelMidHigh, "中高气：完毕", false);
            hassaved_midhigh = false;
            // Cleared only after all results and the re-enabled buttons are written, which keeps
            // the start handlers' guard in force until then.
            isBusy = false;
        }
        /// <summary>
        /// Same sequence for the high check on the H lists and _h_ controls, started by
        /// buttonHigh_Click; here the calibrate button is hidden only after the closing sample has
        /// been recorded.
        /// </summary>
        private void high_process()
        {
            H_fqy_HC_list.Clear();
            H_fqy_CO_list.Clear();
            H_fqy_CO2_list.Clear();
            H_fqy_O2_list.Clear();
            H_fqy_NO_list.Clear();
            H_fqy_NO2_list.Clear();
            H_fqy_pef_list.Clear();
            H_fqy_Time_list.Clear();
            H_fqy_Status_list.Clear();

            highstarttime = DateTime.Now;

            Msg(labelItem, panelItem, "高气检查", false);
            // Reset so that a press from an earlier check does not end this one at once;
            // buttonhighcali is offered from i = 39 like the others.
            isCali = false;
            setControlVisible(buttonhighcali, false);
            if (UseFqy == "fla_501")
            {
                fla_501.openbang();
            }
            else
            {
                fla_502.Open_testGas();
            }

            // Up to 61 rounds; a set isCali ends the wait before the next sleep.
            for (int i = 60; i >= 0; i--)
            {
                H_fqy_HC_list.Add(fxy_realdata_HC);
                H_fqy_CO_list.Add(fxy_realdata_CO);
                H_fqy_CO2_list.Add(fxy_realdata_CO2);
                H_fqy_O2_list.Add(fxy_realdata_O2);
                H_fqy_NO_list.Add(fxy_realdata_NO);
                H_fqy_NO2_list.Add(fxy_realdata_NO2);
                H_fqy_pef_list.Add(fxy_realdata_pef);
                H_fqy_Time_list.Add(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                H_fqy_Status_list.Add("通高标气检查中");
                if (i < 40)
                    setControlVisible(buttonhighcali, true);
                Msg(labelTs, panelTs, "开始通入检查气，等待数据稳定 " + i.ToString(), false);
                if (isCali)
                {
                    break;
                }

                Thread.Sleep(1000);
            }
            //最后一秒数据
            H_fqy_HC_list.Add(fxy_realdata_HC);
            H_fqy_CO_list.Add(fxy_realdata_CO);
            H_fqy_CO2_list.Add(fxy_realdata_CO2);
            H_fqy_O2_list.Add(fxy_realdata_O2);
            H_fqy_NO_list.Add(fxy_realdata_NO);
            H_fqy_NO2_list.Add(fxy_realdata_NO2);
            H_fqy_pef_list.Add(fxy_realdata_pef);
            H_fqy_Time_list.Add(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
            H_fqy_Status_list.Add("通高标气检查完毕");
            setControlVisible(buttonhighcali, false);
            // One read of the readings, taken after the closing sample and the button hide, is
            // used for both display and judgement.
            double _realdata_HC = fxy_realdata_HC;
            double _realdata_CO = fxy_realdata_CO;
            double _realdata_CO2 = fxy_realdata_CO2;
            double _realdata_NO = fxy_realdata_NO;
            double _realdata_NO2 = fxy_realdata_NO2;
            double _realdata_pef = fxy_realdata_pef;

            setControlText(tbxHC_h_scz, _realdata_HC.ToString("0"));
            setControlText(tbxCO_h_scz, _realdata_CO.ToString("0.00"));
            setControlText(tbxCO2_h_scz, _realdata_CO2.ToString("0.00"));
            setControlText(tbxNO_h_scz, _realdata_NO.ToString("0"));
            setControlText(tbxNO2_h_scz, _realdata_NO2.ToString("0"));
            setControlText(tbxpef_h_bzz, _realdata_pef.ToString("0.000"));

            #region 比较
            try
            {
                double _标准值_C3H8 = double.Parse(tbxC3H8_h_bzz.Text);

                // Same derived HC reference, from tbxC3H8_h_bzz and the live pef, written back to
                // tbxHC_h_bzz.
                double _标准值_HC = Math.Round(_标准值_C3H8 * _realdata_pef, 0);
                setControlText(tbxHC_h_bzz, _标准值_HC.ToString("0"));

                double _标准值_CO = double.Parse(tbxCO_h_bzz.Text);
                double _标准值_CO2 = double.Parse(tbxCO2_h_bzz.Text);

                double _标准值_NO = double.Parse(tbxNO_h_bzz.Text);
                double _标准值_NO2 = double.Parse(tbxNO2_h_bzz.Text);

                double _误差数_HC = _realdata_HC - _标准值_HC;
                double _误差_HC = Math.Round(_误差数_HC * 100.0 / _标准值_HC, 1);

                double _误差数_CO = _realdata_CO - _标准值_CO;
                double _误差_CO = Math.Round(_误差数_CO * 100.0 / _标准值_CO, 1);

                // Example for CO2: reference 12.00 and reading 12.25 give about 0.25 and 2.1
                // percent, passing on either bound; reading 12.40 gives 0.40 and 3.3 percent,
                // failing both.
                double _误差数_CO2 = _realdata_CO2 - _标准值_CO2;
                double _误差_CO2 = Math.Round(_误差数_CO2 * 100.0 / _标准值_CO2, 1);

                double _误差数_NO = _realdata_NO - _标准值_NO;
                double _误差_NO = Math.Round(_误差数_NO * 100.0 / _标准值_NO, 1);

                double _误差数_NO2 = _realdata_NO2 - _标准值_NO2;
                double _误差_NO2 = Math.Round(_误差数_NO2 * 100.0 / _标准值_NO2, 1);

                // Same zero-NO2 rule as the other two checks.
                if (_标准值_NO2 == 0)
                {
                    _误差数_NO2 = 0;
                    _误差_NO2 = 0;
                }

                setControlText(tbxHC_h_wc, _误差_HC.ToString("0.0") + "%," + _误差数_HC.ToString("0"));
                setControlText(tbxCO_h_wc, _误差_CO.ToString("0.0") + "%," + _误差数_CO.ToString("0.00"));
                setControlText(tbxCO2_h_wc, _误差_CO2.ToString("0.0") + "%," + _误差数_CO2.ToString("0.00"));
                setControlText(tbxNO_h_wc, _误差_NO.ToString("0.0") + "%," + _误差数_NO.ToString("0"));
                setControlText(tbxNO2_h_wc, _误差_NO2.ToString("0.0") + "%," + _误差数_NO2.ToString("0"));

                Boolean _合格_HC = (Math.Abs(_误差数_HC) <= 4 + 0.001) || (Math.Abs(_误差_HC) <= 3 + 0.01);
                Boolean _合格_CO = (Math.Abs(_误差数_CO) <= 0.02 + 0.001) || (Math.Abs(_误差_CO) <= 3 + 0.01);
                Boolean _合格_CO2 = (Math.Abs(_误差数_CO2) <= 0.3 + 0.001) || (Math.Abs(_误差_CO2) <= 3 + 0.01);
                Boolean _合格_NO = (Math.Abs(_误差数_NO) <= 25 + 0.001) || (Math.Abs(_误差_NO) <= 4 + 0.01);
                Boolean _合格_NO2 = (Math.Abs(_误差数_NO2) <= 25 + 0.001) || (Math.Abs(_误差_NO2) <= 4 + 0.01);


                if (_合格_HC) setControlText(tbxHC_h_pd, "合格");
                else setControlText(tbxHC_h_pd, "不合格");

                if (_合格_CO) setControlText(tbxCO_h_pd, "合格");
                else setControlText(tbxCO_h_pd, "不合格");

                if (_合格_CO2) setControlText(tbxCO2_h_pd, "合格");
                else setControlText(tbxCO2_h_pd, "不合格");

                if (_合格_NO) setControlText(tbxNO_h_pd, "合格");
                else setControlText(tbxNO_h_pd, "不合格");

                if (_合格_NO2) setControlText(tbxNO2_h_pd, "合格");
                else setControlText(tbxNO2_h_pd, "不合格");
            }
            catch (Exception er)
            {
                // As in the other checks, the worker waits here until the box is closed.
                MessageBox.Show("标准值输入有误:" + er.Message);
            }

            #endregion

            fla_502.StopBlowback();

            Msg(labelTs, panelTs, "高气查完毕", true);

            setControlEnable(buttonTest, true);
            setControlEnable(buttonLeakCheck, true);
            setControlEnable(buttonZero, true);
            setControlEnable(buttonHigh, true);
            setControlEnable(buttonLow, true);
            setControlEnable(buttonMidHigh, true);
            setControlEnable(buttonMidLow, true);

            Msg(labelHigh, panelHigh, "高气：完毕", false);
            hassaved_high = false;
            // Cleared last so that no new check can start before this run's output and button
            // updates are done.
            isBusy = false;
        }
        /// <summary>
        /// Because the busy check and the setting of isBusy both run on the UI thread, two quick
        /// clicks cannot both pass the guard; the second sees isBusy and only gets the message.
        /// </summary>
        private void buttonZero_Click(object sender, EventArgs e)
        {
            if (isBusy)
                MessageBox.Show("不能开始测试，其他测试正在进行");
            else
            {
                isBusy = true;
                setControlEnable(buttonTest, false);
                setControlEnable(buttonLeakCheck, false);
                setControlEnable(buttonZero, false);
                setControlEnable(buttonHigh, false);
                setControlEnable(buttonLow, false);
                setControlEnable(buttonMidHigh, false);
                setControlEnable(buttonMidLow, false);
                // A new thread is created on every start; th_zero keeps only the latest one and is
                // not joined here.
                th_zero = new Thread(new ThreadStart(zero_process));
                th_zero.Start();
            }
        }
        /// <summary>
        /// The calibrate handlers only raise the shared isCali flag; the check that is running sees
        /// it at its next loop check and stops waiting.
        /// </summary>
        private void buttonlowcali_Click(object sender, EventArgs e)
        {
            isCali = true;
        }
        private void buttonmidlowcali_Click(object sender, EventArgs e)
        {
            isCali = true;
        }
        private void buttonmidhighcali_Click(object sender, EventArgs e)
        {
            isCali = true;
        }
        /// <summary>
        /// Same guard and button disabling as buttonZero_Click, then starts low_process on its own
        /// thread.
        /// </summary>
        private void buttonLow_Click(object sender, EventArgs e)
        {
            if (isBusy)
                MessageBox.Show("不能开始测试，其他测试正在进行");
            else
            {
                isBusy = true;
                setControlEnable(buttonTest, false);
                setControlEnable(buttonLeakCheck, false);
                setControlEnable(buttonZero, false);
                setControlEnable(buttonHigh, false);
                setControlEnable(buttonLow, false);
                setControlEnable(buttonMidHigh, false);
                setControlEnable(buttonMidLow, false);
                th_low = new Thread(new ThreadStart(low_process));
                th_low.Start();
            }
        }

        /// <summary>
        /// Starts midlow_process, which re-enables the buttons and clears isBusy when it finishes.
        /// </summary>
        private void buttonMidLow_Click(object sender, EventArgs e)
        {
            if (isBusy)
                MessageBox.Show("不能开始测试，其他测试正在进行");
            else
            {
                isBusy = true;
                setControlEnable(buttonTest, false);
                setControlEnable(buttonLeakCheck, false);
                setControlEnable(buttonZero, false);
                setControlEnable(buttonHigh, false);
                setControlEnable(buttonLow, false);
                setControlEnable(buttonMidHigh, false);
                setControlEnable(buttonMidLow, false);
                th_midlow = new Thread(new ThreadStart(midlow_process));
                th_midlow.Start();
            }
        }

        /// <summary>
        /// Starts midhigh_process under the same guard; that process undoes the disabling when it
        /// ends.
        /// </summary>
        private void buttonMidHigh_Click(object sender, EventArgs e)
        {
            if (isBusy)
                MessageBox.Show("不能开始测试，其他测试正在进行");
            else
            {
                isBusy = true;
                setControlEnable(buttonTest, false);
                setControlEnable(buttonLeakCheck, false);
                setControlEnable(buttonZero, false);
                setControlEnable(buttonHigh, false);
                setControlEnable(buttonLow, false);
                setControlEnable(buttonMidHigh, false);
                setControlEnable(buttonMidLow, false);
                th_midhigh = new Thread(new ThreadStart(midhigh_process));
                th_midhigh.Start();
            }
        }

        /// <summary>
        /// Starts high_process under the same guard; the run ends by re-enabling the seven buttons
        /// and clearing isBusy.
        /// </summary>
        private void buttonHigh_Click(object sender, EventArgs e)
        {
            if (isBusy)
                MessageBox.Show("不能开始测试，其他测试正在进行");
            else
            {
                isBusy = true;
                setControlEnable(buttonTest, false);
                setControlEnable(buttonLeakCheck, false);
                setControlEnable(buttonZero, false);
                setControlEnable(buttonHigh, false);
                setControlEnable(buttonLow, false);
                setControlEnable(buttonMidHigh, false);
                setControlEnable(buttonMidLow, false);
                th_high = new Thread(new ThreadStart(high_process));
                th_high.Start();
            }
        }
    }
}
