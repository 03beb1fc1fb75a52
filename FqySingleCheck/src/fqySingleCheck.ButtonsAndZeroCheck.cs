/*
 * Runs the gas-analyser single-check form's button handlers and its zero check. The start, high
 * and low buttons refuse to start while isBusy is set. Otherwise they set it, lock the four test
 * buttons and run a worker method on its own thread. 停止 aborts every live worker, unlocks and
 * clears isBusy. zero_process samples the analyser for about a minute on zero gas and compares its
 * oxygen reading with the reference typed in the form. If the reading is out of range, it offers a
 * 31-second window to calibrate, then reads and judges again.
 */
using System;
using Exhaust;
using System.Threading;
using System.Windows.Forms;
using CSVcontrol;
using carinfor;

namespace FqySingleCheck
{
    public partial class fqySingleCheck : Form
    {
//载气通标气
        private void buttonLowGas_Click(object sender, EventArgs e)
        {
            // The null guard makes these valve buttons do nothing when no fla_502 object exists,
            // as with the fla_501 model, which zero_process drives through openbang instead.
            if (fla_502 != null) fla_502.Open_testGas();
        }
//载气通标准气
        private void buttonHighGas_Click(object sender, EventArgs e)
        {
            if (fla_502 != null) fla_502.Open_standardGas();
        }
//载气通零气
        private void buttonZeroGas_Click(object sender, EventArgs e)
        {
            if (fla_502 != null) fla_502.Open_zeroGas();
        }
//关标准气
        private void buttonCloseGas_Click(object sender, EventArgs e)
        {
            if (fla_502 != null) fla_502.StopBlowback();
        }             
        private void buttonZHNO2_Click(object sender, EventArgs e)
        {
        }
//高标
        private void buttonHigh_Click(object sender, EventArgs e)
        {
            // isBusy is set here on the UI thread before the worker starts, so a second click is
            // refused at once; it is cleared by the worker's own ending or by 停止.
            if (isBusy == true)
            {
                MessageBox.Show("不能开始测试，其他测试正在进行");
            }
            else
            {
                isBusy = true;
                //界面全部锁死
                setControlEnable(buttonStart, false);
                setControlEnable(buttonZero, false);
                setControlEnable(buttonHigh, false);
                setControlEnable(buttonLow, false);

                // The test runs on its own thread so the form keeps handling clicks, including 停止,
                // which needs this handle to abort it.
                th_high = new Thread(new ThreadStart(high_process));
                th_high.Start();              
            }
        }
        
//低标
        private void buttonLow_Click(object sender, EventArgs e)
        {
            if (isBusy == true)
            {
                MessageBox.Show("不能开始测试，其他测试正在进行");
            }
            else
            {
                isBusy = true;
                //界面全部锁死
                setControlEnable(buttonStart, false);
                setControlEnable(buttonZero, false);
                setControlEnable(buttonHigh, false);
                setControlEnable(buttonLow, false);

                th_low = new Thread(new ThreadStart(low_process));
                th_low.Start();
            }
        }
//开始测试
        private void buttonStart_Click(object sender, EventArgs e)
        {
            if (isBusy == true)
            {
                MessageBox.Show("不能开始测试，其他测试正在进行");
            }
            else
            {
                isBusy = true;
                //界面全部锁死
                setControlEnable(buttonStart, false);
                setControlEnable(buttonZero, false);
                setControlEnable(buttonHigh, false);
                setControlEnable(buttonLow, false);

                th_singlecheck = new Thread(new ThreadStart(single_process));
                th_singlecheck.Start();
            }

        }
//停止
        private void buttonStop_Click(object sender, EventArgs e)
        {
            // Each of the five thread fields is checked for a live thread before Abort, so a
            // handle that is null or already finished is skipped.
            if (th_zero != null && th_zero.IsAlive)
            {
                th_zero.Abort();
            }
            if (th_high != null && th_high.IsAlive)
            {
                th_high.Abort();
            }
            if (th_low != null && th_low.IsAlive)
            {
                th_low.Abort();
            }
            if (th_singlecheck != null && th_singlecheck.IsAlive)
            {
                th_singlecheck.Abort();
            }
            if (tl_fq != null && tl_fq.IsAlive)
            {
                tl_fq.Abort();
            }
            // An aborted worker does not reach its own unlock code, so 停止 clears isBusy and
            // re-enables the buttons itself.
            isBusy = false;
            setControlEnable(buttonStart, true);
            setControlEnable(buttonZero, true);
            setControlEnable(buttonHigh, true);
            setControlEnable(buttonLow, true);
            // fq_Status is held false while calibration commands run; setting it true here also
            // covers a check aborted during that span.
            fq_Status = true;
        }
         private void buttonQuit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void textBoxFxy_caliC3H8_TextChanged(object sender, EventArgs e)
        {

        }

//零点检查
        private void zero_process()
        {
            //初始化储存数据容器
            Z_fqy_HC_list.Clear();
            Z_fqy_CO_list.Clear();
            Z_fqy_CO2_list.Clear();
            Z_fqy_O2_list.Clear();
            Z_fqy_NO_list.Clear();
            Z_fqy_NO2_list.Clear();
            Z_fqy_pef_list.Clear();
            Z_fqy_Time_list.Clear();
            Z_fqy_Status_list.Clear(); 
            // zerostarttime is taken after the lists are cleared, so it marks the start of this
            // run's samples.
            zerostarttime= DateTime.Now;
        
            Msg(labelItem, panelItem, "零点检查", false);
            //通入氮气
            isCali = false;
            setControlVisible(buttonO2_cali, false);
            if (UseFqy == "fla_501")
            {
                fla_501.openbang();
            }
            else
            {
                fla_502.Open_zeroGas();
            }
            // i runs from 60 down to 0, giving 61 one-second samples; the extra sample after the
            // loop makes 62, and only that last one is marked 通零气完毕.
            for (int i = 60; i >= 0; i--)
            {
                Z_fqy_HC_list.Add( fxy_realdata_HC);
                Z_fqy_CO_list.Add( fxy_realdata_CO);
                Z_fqy_CO2_list.Add( fxy_realdata_CO2);
                Z_fqy_O2_list.Add( fxy_realdata_O2);
                Z_fqy_NO_list.Add( fxy_realdata_NO);
                Z_fqy_NO2_list.Add( fxy_realdata_NO2);
                Z_fqy_pef_list.Add( fxy_realdata_pef);
                Z_fqy_Time_list.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                Z_fqy_Status_list.Add("通零气中");
                Msg(labelTs, panelTs, "开始通入零气，等待数据稳定 " + i.ToString(), false);
                Thread.Sleep(1000);
            }
            Z_fqy_HC_list.Add(fxy_realdata_HC);
            Z_fqy_CO_list.Add(fxy_realdata_CO);
            Z_fqy_CO2_list.Add(fxy_realdata_CO2);
            Z_fqy_O2_list.Add(fxy_realdata_O2);
            Z_fqy_NO_list.Add(fxy_realdata_NO);
            Z_fqy_NO2_list.Add(fxy_realdata_NO2);
            Z_fqy_pef_list.Add(fxy_realdata_pef);
            Z_fqy_Time_list.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            Z_fqy_Status_list.Add("通零气完毕");

            // A reference that is no number is reported by the catch below, and the check still
            // runs its ending; the abort of 停止 is not caught.
            try
            {
                //计算示值误差
                double o2 = this.fxy_realdata_O2;
                // Parsed fresh on each check, so a reference edited in the text box during the
                // countdown is used; a non-numeric entry throws, to the catch below.
                double o2_bz = double.Parse(textBoxO2_bzz.Text);
                double o2_wc = o2 - o2_bz;
                // Worked example: a reading of 20.5 against a reference of 20.9 gives o2_wc = -0.4
                // and o2_wcb = Round(-40/20.9, 1) = -1.9. A reference of 0 throws nothing, but the
                // percentage becomes infinite or NaN, so only the absolute test can pass.
                double o2_wcb = Math.Round(o2_wc *100.0/o2_bz, 1);
                setControlText(textBoxO2_clz , o2.ToString("0.00"));
                setControlText(textBoxO2_wc, o2_wcb.ToString("0.0") + "%," + o2_wc.ToString("0.00"));

                //判断是否合格
                bool O2pd = true;
                // A reading passes if the error is within 5.01 percent (稳态工况) or 1.51 percent (any
                // other standard), or within 0.101 absolute. In the example above, -1.9% passes
                // under 稳态工况 but fails otherwise, since 0.4 also exceeds 0.101.
                if (equipconfig.TestStandard == "稳态工况")
                {
                    O2pd = Math.Abs(o2_wcb) <= 5.01 || Math.Abs(o2_wc) <= 0.101;
                } 
                else 
                {
                    O2pd = Math.Abs(o2_wcb) <= 1.51 || Math.Abs(o2_wc) <= 0.101;
                } 
                if (O2pd) setControlText(textBoxO2pd, "合格"); else setControlText(textBoxO2pd, "不合格");

                //若出现偏差进行标定
                if (!O2pd)
                {
                    // This offers a 31-second window. isCali is checked after each one-second
                    // sleep, so the loop ends within about a second of it becoming true.
                    for (int i = 30; i >= 0; i--)
                    {
                        setControlVisible(buttonO2_cali, true);                  
                        Msg(labelTs, panelTs, "数值"+ o2.ToString()+"不在规定中差范围内，请进行调整 " + i.ToString(), false);
                        Thread.Sleep(1000);
                        if(isCali)
                        {
                            break;
                        }
                    }
                    // The button is hidden on both exits, whether calibration was chosen or the
                    // time ran out.
                    setControlVisible(buttonO2_cali, false);
 
                    if(isCali)
                    {
                        // These models take the reference gas values first and then run the
                        // calibration command, which is polled until it stops reporting in progress
                        // (a minute at most).
                        if (UseFqy == "fla_502" || UseFqy == "cdf5000" || UseFqy == "nha_503") //均需要先通气再标定
                        {
                            fq_Status = false;
                            // Only the fourth argument carries a value, the oxygen reference
                            // o2_bz; the other gases are sent as 0.0.
                            fla_502.Set_standardGas(0.0, 0.0, 0.0, o2_bz, 0.0, 0.0);
                            Msg(labelTs, panelTs, "开始标定氧气", false);
                            string jg = fla_502.Demarcate();
                            Thread.Sleep(100);
                            int polls = 0;
                            while (true)
                            {
                                Thread.Sleep(100);
                                jg = fla_502.Demarcate();
                                // A communication failure is treated like an ongoing calibration, so
                                // the loop keeps polling until a different reply ends it, or 600
                                // polls (about a minute) do and the calibration is shown as failed.
                                if ((jg == "标定中" || jg == "仪器通讯失败") && ++polls < 600)
                                {
                                    Msg(labelTs, panelTs, "正在标定", false);
                                }
                                else
                                {
                                    break;
                                }
                            }				
                            // Any reply other than the two in-progress ones, arriving before the
                            // 600th poll, is reported as complete.
                            Msg(labelTs, panelTs, polls < 600 ? "标定完成" : "标定失败", false);
        
                            // Zero gas is switched on again after calibration, and the 31-second
                            // wait below lets the reading settle before it is judged again.
                            fla_502.Open_zeroGas();
                            Thread.Sleep(1000);

                            fq_Status = true;
                            for (int i = 30; i >= 0; i--)
                            {
                                Msg(labelTs, panelTs, "标定完成等待数据稳定 " + i.ToString(), false);
                                Thread.Sleep(1000);
                            }
                        }
                        else if (UseFqy == "fasm_5000" || UseFqy == "mqw_50a" || UseFqy == "mqw_50b" || UseFqy == "mka_504" || UseFqy == "vgt_100") //单组分直接标定
                        {
                            fq_Status = false;
                            Thread.Sleep(500);
                            // For these models, the bool returned by Set_standardGas alone decides
                            // between success and failure; no polling follows.
                            if (fla_502.Set_standardGas(0.0, 0.0, 0.0, o2_bz, 0.0, 0.0))
                               Msg(labelTs, panelTs, "标定成功", true);
                            else
                               Msg(labelTs, panelTs, "标定失败", true);

                            fq_Status = true;
                            Thread.Sleep(500);

                            for (int i = 30; i >= 0; i--)
                            {
                                Msg(labelTs, panelTs, "标定完成等待数据稳定 " + i.ToString(), false);
                                Thread.Sleep(1000);
                            }
                        }
                        else
                        {
                            // Models in neither list get only this message, and the reading is
                            // then judged again unchanged.
                            Msg(labelTs, panelTs, "该型号无法进行标定" , true);
                        }
                    }
                }
                // The second judgement runs whether or not calibration happened. It re-reads the
                // live oxygen value and re-parses the reference, so the result shown is the one at
                // the end of any wait.
                o2 = this.fxy_realdata_O2;
                o2_bz = double.Parse(textBoxO2_bzz.Text);
                o2_wc = o2 - o2_bz;
                o2_wcb = Math.Round(o2_wc * 100.0 / o2_bz, 1);
                setControlText(textBoxO2_clz, o2.ToString("0.00"));
                setControlText(textBoxO2_wc, o2_wcb.ToString("0.0") + "%," + o2_wc.ToString("0.00"));
                //判断是否合格
                O2pd = true;
                if (equipconfig.TestStandard == "稳态工况")
                {
                    O2pd = Math.Abs(o2_wcb) <= 5.01 || Math.Abs(o2_wc) <= 0.101;
                } 
                else 
                {
                    O2pd = Math.Abs(o2_wcb) <= 1.51 || Math.Abs(o2_wc) <= 0.101;
                }
                if (O2pd) setControlText(textBoxO2pd, "合格"); else setControlText(textBoxO2pd, "不合格");
            }
            catch (Exception er) when (!(er is ThreadAbortException))
            {
                // Only a failed parse or another non-abort exception lands here. The code after
                // the catch still runs, so the gas is stopped and the form is unlocked.
                MessageBox.Show("标准值输入有误:" + er.Message);
            }
            // Gas is turned off only after the final oxygen reading has been taken, and also when
            // the reference was no number (fla_501 has no valves and no fla_502 object).
            if (UseFqy != "fla_501") fla_502.StopBlowback();

            Msg(labelTs, panelTs, "零点检查完毕", true);

            //界面全部解锁
            // Run as a step of 开始检查 (single_process), the form stays locked and busy until the
            // sequence itself ends.
            bool alone = Thread.CurrentThread != th_singlecheck;
            // When alone is true, the four buttons are re-enabled; when run inside single_process,
            // they stay locked.
            setControlEnable(buttonStart, alone);
            setControlEnable(buttonZero, alone);
            setControlEnable(buttonHigh, alone);
            setControlEnable(buttonLow, alone);
            Msg(labelZero, panelZero, "零气检查：完毕", false);
            // hassaved_zero is cleared on every completed zero check, including one whose
            // reference failed to parse.
            hassaved_zero = false;
            // isBusy stays true only when the check ran as a step of single_process, which clears
            // it at its own end.
            isBusy = !alone;

        }

    }
}
