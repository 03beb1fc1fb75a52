/*
 * Runs an exhaust analyzer's gas checks against reference values typed into the form: a high check
 * that times each gas's rise and fall and can start a calibration, a low check that judges
 * accuracy only, a sequence that chains them, and the close handler. The checks block their thread
 * with Thread.Sleep, read the live fxy_realdata_ fields at each tick, and append each sample with
 * a timestamp and status text to the H_ or L_ lists. Gas switching goes to fla_501 when UseFqy is
 * "fla_501" and to fla_502 for any other value. Results reach the form through setControlText,
 * setControlVisible and Msg.
 */
using System;
using Exhaust;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using System.Timers;

namespace FqySingleCheck
{
    public partial class fqySingleCheck : Form
    {
        /// <summary>
        /// Runs the high check in stages. It feeds standard gas for about 60 s and times each gas's
        /// rise. It judges the settled readings, offers a calibration when any gas fails, and
        /// judges again. It then draws air for about 60 s, times the fall, and rates each gas's
        /// response times. Every recording step adds one value to each of the nine H_ lists
        /// together, so the lists stay the same length and index-aligned with H_fqy_Time_list and
        /// H_fqy_Status_list.
        /// </summary>
        private void high_process()
        {
            // These lists are cleared outside the try, so even a run that fails on its first parse
            // leaves the H_ lists empty and not holding an older run.
            H_fqy_HC_list.Clear();
            H_fqy_CO_list.Clear();
            H_fqy_CO2_list.Clear();
            H_fqy_O2_list.Clear();
            H_fqy_NO_list.Clear();
            H_fqy_NO2_list.Clear();
            H_fqy_pef_list.Clear();
            H_fqy_Time_list.Clear();
            H_fqy_Status_list.Clear();
            // The rise and fall times start at zero and stay zero for any gas whose threshold is
            // never crossed during this run.
            hct90 = 0;
            hct95 = 0;
            cot90 = 0;
            cot95 = 0;
            co2t90 = 0;
            co2t95 = 0;
            not90 = 0;
            not95 = 0;
            hct5 = 0;
            hct10 = 0;
            cot5 = 0;
            cot10 = 0;
            co2t5 = 0;
            co2t10 = 0;
            not5 = 0;
            not10 = 0;
            // A reference that is no number is reported by the catch below, and the check still
            // runs its ending; the abort of 停止 is not caught.
            try
            {
                // Double.Parse uses the current culture and throws on an empty or malformed text box.
                // That skips the check, before any gas is switched, to the catch below.
                double b_HC = Double.Parse(textBoxFxy_caliC3H8.Text);
                double b_PEF = fxy_realdata_pef;
                // HC is judged against the C3H8 reference times the live PEF, rounded to a whole
                // number. For example, 1600 × 0.520 gives 832. The product is shown in
                // textBoxFxy_caliHC and used in every HC comparison below.
                double b_HC_value = Math.Round(b_HC * b_PEF, 0);
                setControlText(textBoxFxy_caliHC, b_HC_value.ToString("0"));
                // The other references are used as entered, with no factor. Any of these parses
                // can still throw before the gas is switched.
                double b_CO = Double.Parse(textBoxFxy_caliCO.Text);
                double b_CO2 = Double.Parse(textBoxFxy_caliCO2.Text);
                double b_NO = Double.Parse(textBoxFxy_caliNO.Text);
                double b_NO2 = Double.Parse(textBoxFxy_caliNO2.Text);
                highstarttime = DateTime.Now;
                Msg(labelItem, panelItem, "高气检查", false);
                // isCali is reset here so that a value left over from an earlier run cannot end
                // the calibration wait further down at once.
                isCali = false;
                setControlVisible(buttonFxy_cali, false);
                // Only openbang is ever called on fla_501, here and again before the air phase.
                // Every other UseFqy value, including unknown names, goes through fla_502.
                if (UseFqy == "fla_501")
                {
                    fla_501.openbang();
                }
                else
                {
                    fla_502.Open_standardGas();
                }
                // HC_de_time is the common start mark for all rise times, including CO2 and NO. It
                // is set once, when HC or CO first reaches 10% of its reference.
                DateTime HC_de_time = DateTime.Now;
                bool isdevalue = false;
                bool ishc90yet = false;
                bool iscot90yet = false;
                bool isco2t90yet = false;
                bool isnot90yet = false;
                bool ishc95yet = false;
                bool iscot95yet = false;
                bool isco2t95yet = false;
                bool isnot95yet = false;
                bool ishc5yet = false;
                bool iscot5yet = false;
                bool isco2t5yet = false;
                bool isnot5yet = false;
                bool ishc10yet = false;
                bool iscot10yet = false;
                bool isco2t10yet = false;
                bool isnot10yet = false;
                // Each ispd_ flag starts false and is set only at its own crossing, so a gas that
                // never reaches a threshold fails that time check.
                bool ispd_T90HC = false;
                bool ispd_T95HC = false;
                bool ispd_T90CO = false;
                bool ispd_T95CO = false;
                bool ispd_T90CO2 = false;
                bool ispd_T95CO2 = false;
                bool ispd_T90NO = false;
                bool ispd_T95NO = false;
                bool ispd_T10HC = false;
                bool ispd_T5HC = false;
                bool ispd_T10CO = false;
                bool ispd_T5CO = false;
                bool ispd_T10CO2 = false;
                bool ispd_T5CO2 = false;
                bool ispd_T10NO = false;
                bool ispd_T5NO = false;
                bool ispd_CO_day5_10 = false;
                bool ispd_NO_day5_10 = false;
                //响应时间一般要求：（FID法）对于HC：0～20×10-6C 当量时＜4 s 20×10-6C＜量程≤100×10-6C当量时＜5 s
                //（NDIR法）对于CO：0～0.5%＜4 s 0.5%＜量程≤5.0%＜6 s 对于CO2：0～2%＜4 s 2%＜量程≤16.0%＜6 s 对于O2：4 s
                double reaction_hc_day4min = 3.50;
                // The limits are in seconds. Rise times use the day4 pair and fall times the day5
                // pair. HC and CO2 use the hc limits as they stand, CO adds 2 s to the hc limits,
                // and NO adds 2 s to the default limits. For example, the rise limits are HC T90 ≤
                // 3.5, CO T90 ≤ 5.5 and NO T95 ≤ 7.5.
                double reaction_hc_day4max = 4.50;
                double reaction_hc_day5min = 3.70;
                double reaction_hc_day5max = 4.70;
                double reaction_default_day4min = 4.50;//根据反应器厚度不同，低浓度可能会稍微长
                double reaction_default_day4max = 5.50;
                double reaction_default_day5min = 4.70;
                double reaction_default_day5max = 5.70;
                // This loop runs 601 ticks of 100 ms plus each tick's own work, so the rise phase
                // lasts at least 60 s. It always runs to the end, even after every threshold has
                // been crossed.
                for (int i = 600; i >= 0; i--)
                {
                    H_fqy_HC_list.Add(fxy_realdata_HC);
                    H_fqy_CO_list.Add(fxy_realdata_CO);
                    H_fqy_CO2_list.Add(fxy_realdata_CO2);
                    H_fqy_O2_list.Add(fxy_realdata_O2);
                    H_fqy_NO_list.Add(fxy_realdata_NO);
                    H_fqy_NO2_list.Add(fxy_realdata_NO2);
                    H_fqy_pef_list.Add(fxy_realdata_pef);
                    H_fqy_Time_list.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                    H_fqy_Status_list.Add("通高标气检查中");
              
                    // No threshold is tested until the start mark is set. On the tick that sets it
                    // the else branch is skipped, so the shortest time that can be measured is
                    // about one tick, 0.1 s.
                    if (!isdevalue)
                    {
                        // Either gas can start the clock, whichever is seen first. With an HC
                        // reference of 832 and a CO reference of 0.50, it starts at HC ≥ 83.2 or
                        // CO ≥ 0.05.
                        if (fxy_realdata_HC >= b_HC_value * 0.1 || fxy_realdata_CO >= b_CO * 0.1)
                        {
                            isdevalue = true;
                            HC_de_time = DateTime.Now;
                        }
                    }
                    else
                    {
                        // Each threshold is taken once, at its first crossing, and the yet flag
                        // stops later ticks from overwriting it. The time is now minus the start
                        // mark in seconds: for example, 3200 ms gives 3.2, shown to one decimal.
                        // With 100 ms sampling, a time can be up to about a tick late.
                        if (!ishc90yet && fxy_realdata_HC >= b_HC_value * 0.9)
                        {
                            DateTime HC_de_time_temp = DateTime.Now;
                            ishc90yet = true;
                            TimeSpan timediff = HC_de_time_temp - HC_de_time;
                            hct90 = timediff.TotalMilliseconds * 0.001;
                            setControlText(textBoxT90HC, hct90.ToString("0.0"));
                            ispd_T90HC = hct90 <= reaction_hc_day4min;
                        }
                        if (!ishc95yet && fxy_realdata_HC >= b_HC_value * 0.95)
                        {
                            DateTime HC_de_time_temp = DateTime.Now;
                            ishc95yet = true;
                            TimeSpan timediff = HC_de_time_temp - HC_de_time;
                            hct95 = timediff.TotalMilliseconds * 0.001;
                            setControlText(textBoxT95HC, hct95.ToString("0.0"));
                            ispd_T95HC = hct95 <= reaction_hc_day4max;
                        }
                        if (!iscot90yet && fxy_realdata_CO >= b_CO * 0.9)
                        {
                             DateTime CO_de_time_temp = DateTime.Now;
                             iscot90yet = true;
                             TimeSpan timediff = CO_de_time_temp - HC_de_time;
                             cot90 = timediff.TotalMilliseconds * 0.001;
                             setControlText(textBoxT90CO, cot90.ToString("0.0"));
                             // The CO T90 step also sets ispd_CO_day5_10 when T90 is at least 4.5
                             // s, that is 1 s under its 5.5 s limit or more. The fall phase may
                             // overwrite this flag.
                             ispd_T90CO = cot90 <= reaction_hc_day4min + 2;
                             ispd_CO_day5_10 = cot90 >= (reaction_hc_day4min + 1);
                        }
                        if(!iscot95yet && fxy_realdata_CO >= b_CO*0.95)
                        {
                            DateTime CO_de_time_temp = DateTime.Now;
                            iscot95yet = true;
                            TimeSpan timediff = CO_de_time_temp - HC_de_time;
                            cot95 = timediff.TotalMilliseconds * 0.001;
                            setControlText(textBoxT95CO, cot95.ToString("0.0"));
                            ispd_T95CO = cot95 <= reaction_hc_day4max + 2;
                        }
                        if (!isco2t90yet && fxy_realdata_CO2 >= b_CO2 * 0.9)
                        {
                            DateTime CO2_de_time_temp = DateTime.Now;
                            isco2t90yet = true;
                            TimeSpan timediff = CO2_de_time_temp - HC_de_time;
                            co2t90 = timediff.TotalMilliseconds * 0.001;
                            setControlText(textBoxT90CO2, co2t90.ToString("0.0"));
                            // CO2 has no 2 s offset: T90 passes at ≤ 3.5 s and T95 at ≤ 4.5 s.
                            ispd_T90CO2 = co2t90 <= reaction_hc_day4min;
                        }
                        if (!isco2t95yet && fxy_realdata_CO2 >= b_CO2 * 0.95)
                        {
                            DateTime CO2_de_time_temp = DateTime.Now;
                            isco2t95yet = true;
                            TimeSpan timediff = CO2_de_time_temp - HC_de_time;
                            co2t95 = timediff.TotalMilliseconds * 0.001;
                            setControlText(textBoxT95CO2, co2t95.ToString("0.0"));
                            ispd_T95CO2 = co2t95 <= reaction_hc_day4max;
                        }
                        if (!isnot90yet && fxy_realdata_NO >= b_NO * 0.9)
                        {
                            DateTime NO_de_time_temp = DateTime.Now;
                            isnot90yet = true;
                            TimeSpan timediff = NO_de_time_temp - HC_de_time;
                            not90 = timediff.TotalMilliseconds * 0.001;
                            setControlText(textBoxT90NO, not90.ToString("0.0"));
                            // As for CO, ispd_NO_day5_10 is set when NO's T90 reaches 5.5 s, 1 s
                            // under its 6.5 s limit.
                            ispd_T90NO = not90 <= (reaction_default_day4min + 2);
                            ispd_NO_day5_10 = not90 >= (reaction_default_day4min + 1);
                        }
                        if (!isnot95yet && fxy_realdata_NO >= b_NO * 0.95)
                        {
                            DateTime NO_de_time_temp = DateTime.Now;
                            isnot95yet = true;
                            TimeSpan timediff = NO_de_time_temp - HC_de_time;
                            not95 = timediff.TotalMilliseconds * 0.001;
                            setControlText(textBoxT95NO, not95.ToString("0.0"));
                            ispd_T95NO = not95 <= (reaction_default_day4max+2);
                        }

                    }
                    // i / 10 is integer division. The countdown shows 60 once and then each lower
                    // whole number for ten ticks, down to 0.
                    Msg(labelTs, panelTs, "开始通入检查气，等待数据稳定 " + (i / 10).ToString(), false);

                    System.Threading.Thread.Sleep(100);
                }
                // One extra sample marks the end of the gas phase in the status list.
                H_fqy_HC_list.Add(fxy_realdata_HC);
                H_fqy_CO_list.Add(fxy_realdata_CO);
                H_fqy_CO2_list.Add(fxy_realdata_CO2);
                H_fqy_O2_list.Add(fxy_realdata_O2);
                H_fqy_NO_list.Add(fxy_realdata_NO);
                H_fqy_NO2_list.Add(fxy_realdata_NO2);
                H_fqy_pef_list.Add(fxy_realdata_pef);
                H_fqy_Time_list.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                H_fqy_Status_list.Add("通高标气检查完毕");
           
                // These single readings, taken right after the phase, are the settled values
                // judged below; the recorded lists are not averaged.
                double b_realdata_hc = fxy_realdata_HC;
                double b_realdata_co = fxy_realdata_CO;
                double p_realdata_co2 = fxy_realdata_CO2;
                double b_realdata_no = fxy_realdata_NO;
                double b_realdata_no2 = fxy_realdata_NO2;
                setControlText(textBoxFxy_caliHC_clz, b_realdata_hc.ToString("0"));
                setControlText(textBoxFxy_caliCO_clz, b_realdata_co.ToString("0.00"));
                setControlText(textBoxFxy_caliCO2_clz, p_realdata_co2.ToString("0.00"));
                setControlText(textBoxFxy_caliNO_clz, b_realdata_no.ToString("0"));
                setControlText(textBoxFxy_caliNO2_clz, b_realdata_no2.ToString("0"));
                setControlText(textBoxFxy_calipef, b_PEF.ToString("0.000"));

                // calculate the error
                double b_HC_error_value = b_realdata_hc - b_HC_value;
                // The error is reading minus reference. The percentage is error × 100 / reference,
                // rounded to one decimal. For example, 850 against 832 gives 18 and 2.2%. A zero
                // reference does not throw with double; it gives an infinite or NaN percentage.
                double b_HC_error_percentage = Math.Round(b_HC_error_value * 100.0 / b_HC_value, 1);
                double b_CO_error_value = b_realdata_co - b_CO;
                double b_CO_error_percentage = Math.Round(b_CO_error_value * 100 / b_CO, 1);
                double p_CO2_error_value = p_realdata_co2 - b_CO2;
                double p_CO2_error_percentage = Math.Round(p_CO2_error_value * 100 / b_CO2, 1);
                double b_NO_error_value = b_realdata_no - b_NO;
                double b_NO_error_percentage = Math.Round(b_NO_error_value * 100 / b_NO, 1);
                double b_NO2_error_value = b_realdata_no2 - b_NO2;
                double b_NO2_error_percentage = Math.Round(b_NO2_error_value * 100 / b_NO2, 1);
                // Only NO2 has its zero reference handled: both values are forced to 0, so NO2
                // shows 0.0%,0 and passes.
                if (b_NO2 == 0)
                {
                    b_NO2_error_value = 0;
                    b_NO2_error_percentage = 0;
                }
                // Each error box shows the percentage and then the absolute error, for example
                // "2.2%,18".
                setControlText(textBoxFxy_caliHC_wc, b_HC_error_percentage.ToString("0.0") + "%," + b_HC_error_value.ToString("0"));
                setControlText(textBoxFxy_caliCO_wc, b_CO_error_percentage.ToString("0.0") + "%," + b_CO_error_value.ToString("0.00"));
                setControlText(textBoxFxy_caliCO2_wc, p_CO2_error_percentage.ToString("0.0") + "%," + p_CO2_error_value.ToString("0.00"));
                setControlText(textBoxFxy_caliNO_wc, b_NO_error_percentage.ToString("0.0") + "%," + b_NO_error_value.ToString("0"));
                setControlText(textBoxFxy_caliNO2_wc, b_NO2_error_percentage.ToString("0.0") + "%," + b_NO2_error_value.ToString("0"));

                // if the error is larger than pecification
                bool caliHCpd = (Math.Abs(b_HC_error_value) <= 4.001) || (Math.Abs(b_HC_error_percentage) <= 3.01);
                // A gas passes if either its absolute or its relative error is within limit: HC 4
                // or 3%, CO 0.02 or 3%, CO2 0.3 or 3%, NO and NO2 25 or 4%. The small margins,
                // such as 4.001 and 3.01, let an error sitting exactly on the limit pass despite
                // floating-point rounding. For example, CO at 0.52 against 0.50 is 4% off but
                // passes on its 0.02 absolute error.
                bool caliCOpd = (Math.Abs(b_CO_error_value) <= 0.021) || (Math.Abs(b_CO_error_percentage) <= 3.01);
                bool caliCO2pd = (Math.Abs(p_CO2_error_value) <= 0.301) || (Math.Abs(p_CO2_error_percentage) <= 3.01);
                bool caliNOpd = (Math.Abs(b_NO_error_value) <= 25.001) || (Math.Abs(b_NO_error_percentage) <= 4.01);
                bool caliNO2pd = (Math.Abs(b_NO2_error_value) <= 25.001) || (Math.Abs(b_NO2_error_percentage) <= 4.01);
                if (caliHCpd) setControlText(textBoxCaliHCpd, "合格");
                else setControlText(textBoxCaliHCpd, "不合格");
                if (caliCOpd) setControlText(textBoxCaliCOpd, "合格");
                else setControlText(textBoxCaliCOpd, "不合格");
                if (caliCO2pd) setControlText(textBoxCaliCO2pd, "合格");
                else setControlText(textBoxCaliCO2pd, "不合格");
                if (caliNOpd) setControlText(textBoxCaliNOpd, "合格");
                else setControlText(textBoxCaliNOpd, "不合格");
                if (caliNO2pd) setControlText(textBoxCaliNO2pd, "合格");
                else setControlText(textBoxCaliNO2pd, "不合格");
                // do calibration
                if (!(caliHCpd && caliCOpd && caliCO2pd && caliNOpd && caliNO2pd))
                {
                    // The operator has 31 one-second ticks. isCali is checked after each sleep, so
                    // the wait ends within about a second of it turning true. If it never does,
                    // nothing is calibrated.
                    for (int i = 30; i >= 0; i--)
                    {
                        setControlVisible(buttonFxy_cali, true);
                        Msg(labelTs, panelTs, "数值不在规定中差范围内，请进行调整 " + i.ToString(), false);
                        System.Threading.Thread.Sleep(1000);
                        if (isCali)
                        {
                            break;
                        }
                    }
                    setControlVisible(buttonFxy_cali, false);
                    if (isCali)
                    {
                        // Three models use fla_502 with Demarcate polling, and five others only
                        // send the gas values through Set_standardGas. Any other name, fla_501
                        // included, only gets a message that it cannot be calibrated.
                        if (UseFqy == "fla_502" || UseFqy == "cdf5000" || UseFqy == "nha_503")
                        {
                            //标定废气仪
                            fq_Status = false;
                            // Set_standardGas receives the C3H8 reference b_HC, not the PEF-scaled
                            // HC value judged above, with 0 in its fourth and sixth places.
                            fla_502.Set_standardGas(b_HC, b_CO, b_CO2, 0, b_NO, 0);
                            Msg(labelTs, panelTs, "开始标定气体", false);
                            // The first Demarcate result is overwritten by the first poll, so only
                            // the polled results decide when the loop ends.
                            string status = fla_502.Demarcate();
                            System.Threading.Thread.Sleep(100);
                            int polls = 0;
                            while (true)
                            {
                                System.Threading.Thread.Sleep(100);
                                status = fla_502.Demarcate();
                                // The loop polls every 100 ms and keeps waiting while the status is
                                // either of these two strings. Any other string ends it, and so do
                                // 600 polls (about a minute), after which the calibration is shown
                                // as failed.
                                if ((status == "标定中" || status == "仪器通讯失败") && ++polls < 600)//原本应该是"标定通气中"
                                {
                                    Msg(labelTs, panelTs, "正在标定", false);
                                }
                                else
                                {
                                    break;
                                }
                            }
                            // polls reaches 600 only when the loop ran out of time. Any other
                            // ending, whatever status string it returned, is shown as 标定完成.
                            Msg(labelTs, panelTs, polls < 600 ? "标定完成" : "标定失败", false);
                            // After this branch, standard gas is opened again and fq_Status
                            // restored before the 31 s settle wait. Unlike the other branch, this
                            // wait records no samples.
                            fla_502.Open_standardGas();
                            System.Threading.Thread.Sleep(1000);
                            fq_Status = true;
                            for (int i = 30; i >= 0; i--)
                            {
                                Msg(labelTs, panelTs, "标定完成等待数据稳定 " + i.ToString(), false);
                                System.Threading.Thread.Sleep(1000);
                            }
                        }
                        else if (UseFqy == "fasm_5000" || UseFqy == "mqw_50a" || UseFqy == "mqw_50b" || UseFqy == "mka_504" || UseFqy == "vgt_100")
                        {
                            // In this branch the bool that Set_standardGas returns alone decides
                            // the message; there is no Demarcate polling. Half-second pauses
                            // bracket the call while fq_Status is false.
                            fq_Status = false;
                            Thread.Sleep(500);
                            if (fla_502.Set_standardGas(b_HC, b_CO, b_CO2, 0, b_NO, 0)) Msg(labelTs, panelTs, "标定成功", true);
                            else Msg(labelTs, panelTs, "标定失败", true);

                            //back to prevous
                            fq_Status = true;
                            Thread.Sleep(500);
                            // This settle wait records one sample per second with the status
                            // 通高标气标定中.
                            for (int i = 30; i >= 0; i--)
                            {
                                //add list
                                H_fqy_HC_list.Add(fxy_realdata_HC);
                                H_fqy_CO_list.Add(fxy_realdata_CO);
                                H_fqy_CO2_list.Add(fxy_realdata_CO2);
                                H_fqy_O2_list.Add(fxy_realdata_O2);
                                H_fqy_NO_list.Add(fxy_realdata_NO);
                                H_fqy_NO2_list.Add(fxy_realdata_NO2);
                                H_fqy_pef_list.Add(fxy_realdata_pef);
                                H_fqy_Time_list.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                                H_fqy_Status_list.Add("通高标气标定中");

                                Msg(labelTs, panelTs, "标定完成等待数据稳定 " + i.ToString(), false);
                                System.Threading.Thread.Sleep(1000);
                            }
                        }
                        else
                        {
                            Msg(labelTs, panelTs, "该型号无法进行标定", true);
                        }
                        // This closing sample is recorded whenever isCali was set, even for a
                        // model that could not be calibrated.
                        H_fqy_HC_list.Add(fxy_realdata_HC);
                        H_fqy_CO_list.Add(fxy_realdata_CO);
                        H_fqy_CO2_list.Add(fxy_realdata_CO2);
                        H_fqy_O2_list.Add(fxy_realdata_O2);
                        H_fqy_NO_list.Add(fxy_realdata_NO);
                        H_fqy_NO2_list.Add(fxy_realdata_NO2);
                        H_fqy_pef_list.Add(fxy_realdata_pef);
                        H_fqy_Time_list.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                        H_fqy_Status_list.Add("通高标气标定完毕");
                    }
                }

                // The second judgement runs whether or not a calibration happened. It takes fresh
                // readings, re-reads the references from the text boxes and applies the same
                // limits. b_HC_value is not recomputed, so HC keeps the reference and PEF from the
                // start of the method.
                b_realdata_hc = fxy_realdata_HC;
                b_realdata_co = fxy_realdata_CO;
                p_realdata_co2 = fxy_realdata_CO2;
                b_realdata_no = fxy_realdata_NO;
                b_realdata_no2 = fxy_realdata_NO2;
                setControlText(textBoxFxy_caliHC_clz, b_realdata_hc.ToString("0"));
                setControlText(textBoxFxy_caliCO_clz, b_realdata_co.ToString("0.00"));
                setControlText(textBoxFxy_caliCO2_clz, p_realdata_co2.ToString("0.00"));
                setControlText(textBoxFxy_caliNO_clz, b_realdata_no.ToString("0"));
                setControlText(textBoxFxy_caliNO2_clz, b_realdata_no2.ToString("0"));
                setControlText(textBoxFxy_calipef, b_PEF.ToString("0.000"));

                // A parse failure here lands in the catch after the gas has been fed, so the air
                // phase and response-time ratings are skipped.
                b_CO = Double.Parse(textBoxFxy_caliCO.Text);
                b_CO2 = Double.Parse(textBoxFxy_caliCO2.Text);
                b_NO = Double.Parse(textBoxFxy_caliNO.Text);
                b_NO2 = Double.Parse(textBoxFxy_caliNO2.Text);
                // calculate the error
                b_HC_error_value = b_realdata_hc - b_HC_value;
                b_HC_error_percentage = Math.Round(b_HC_error_value * 100.0 / b_HC_value, 1);
                b_CO_error_value = b_realdata_co - b_CO;
                b_CO_error_percentage = Math.Round(b_CO_error_value * 100 / b_CO, 1);
                p_CO2_error_value = p_realdata_co2 - b_CO2;
                p_CO2_error_percentage = Math.Round(p_CO2_error_value * 100 / b_CO2, 1);
                b_NO_error_value = b_realdata_no - b_NO;
                b_NO_error_percentage = Math.Round(b_NO_error_value * 100 / b_NO, 1);
                b_NO2_error_value = b_realdata_no2 - b_NO2;
                b_NO2_error_percentage = Math.Round(b_NO2_error_value * 100 / b_NO2, 1);
                if (b_NO2 == 0)
                {
                    b_NO2_error_value = 0;
                    b_NO2_error_percentage = 0;
                }
                setControlText(textBoxFxy_caliHC_wc, b_HC_error_percentage.ToString("0.0") + "%," + b_HC_error_value.ToString("0"));
                setControlText(textBoxFxy_caliCO_wc, b_CO_error_percentage.ToString("0.0") + "%," + b_CO_error_value.ToString("0.00"));
                setControlText(textBoxFxy_caliCO2_wc, p_CO2_error_percentage.ToString("0.0") + "%," + p_CO2_error_value.ToString("0.00"));
                setControlText(textBoxFxy_caliNO_wc, b_NO_error_percentage.ToString("0.0") + "%," + b_NO_error_value.ToString("0"));
                setControlText(textBoxFxy_caliNO2_wc, b_NO2_error_percentage.ToString("0.0") + "%," + b_NO2_error_value.ToString("0"));

                // if the error is larger than pecification
                caliHCpd = (Math.Abs(b_HC_error_value) <= 4.001) || (Math.Abs(b_HC_error_percentage) <= 3.01);
                caliCOpd = (Math.Abs(b_CO_error_value) <= 0.021) || (Math.Abs(b_CO_error_percentage) <= 3.01);
                caliCO2pd = (Math.Abs(p_CO2_error_value) <= 0.301) || (Math.Abs(p_CO2_error_percentage) <= 3.01);
                caliNOpd = (Math.Abs(b_NO_error_value) <= 25.001) || (Math.Abs(b_NO_error_percentage) <= 4.01);
                caliNO2pd = (Math.Abs(b_NO2_error_value) <= 25.001) || (Math.Abs(b_NO2_error_percentage) <= 4.01);
                if (caliHCpd) setControlText(textBoxCaliHCpd, "合格");
                else setControlText(textBoxCaliHCpd, "不合格");
                if (caliCOpd) setControlText(textBoxCaliCOpd, "合格");
                else setControlText(textBoxCaliCOpd, "不合格");
                if (caliCO2pd) setControlText(textBoxCaliCO2pd, "合格");
                else setControlText(textBoxCaliCO2pd, "不合格");
                if (caliNOpd) setControlText(textBoxCaliNOpd, "合格");
                else setControlText(textBoxCaliNOpd, "不合格");
                if (caliNO2pd) setControlText(textBoxCaliNO2pd, "合格");
                else setControlText(textBoxCaliNO2pd, "不合格");

                // Before the air phase, every model other than fla_501 gets StopBlowback. Then
                // openbang or Pump_Pipeair switches to drawing air.
                if (UseFqy != "fla_501") fla_502.StopBlowback();
                if (UseFqy == "fla_501")
                {
                    fla_501.openbang();
                }
                else
                {
                    fla_502.Pump_Pipeair();
                }

                Msg(labelTs, panelTs, "开始抽空气检查下降响应时间", true);
                // The yet flags are reset so the fall thresholds are taken fresh, and HC_de_time
                // is replaced when the fall start is seen. ispd_CO_day5_10 and ispd_NO_day5_10 are
                // not reset; they keep their rise values unless a fall 10% crossing overwrites
                // them.
                HC_de_time = DateTime.Now;
                ishc90yet = false;
                iscot90yet = false;
                isco2t90yet = false;
                isnot90yet = false;
                ishc95yet = false;
                iscot95yet = false;
                isco2t95yet = false;
                isnot95yet = false;
                ishc5yet = false;
                iscot5yet = false;
                isco2t5yet = false;
                isnot5yet = false;
                ishc10yet = false;
                iscot10yet = false;
                isco2t10yet = false;
                isnot10yet = false;
                isdevalue = false;
                // The fall phase uses the same 601 ticks of 100 ms as the rise.
                for (int i = 600; i >= 0; --i)
                {
                    H_fqy_HC_list.Add(fxy_realdata_HC);
                    H_fqy_CO_list.Add(fxy_realdata_CO);
                    H_fqy_CO2_list.Add(fxy_realdata_CO2);
                    H_fqy_O2_list.Add(fxy_realdata_O2);
                    H_fqy_NO_list.Add(fxy_realdata_NO);
                    H_fqy_NO2_list.Add(fxy_realdata_NO2);
                    H_fqy_pef_list.Add(fxy_realdata_pef);
                    H_fqy_Time_list.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                    H_fqy_Status_list.Add("抽空气检查下降时间");
                    if (!isdevalue)
                    {
                        // The fall clock starts when HC or CO drops to 90% of its reference, for
                        // example CO ≤ 0.45 with a reference of 0.50. If a reading is already that
                        // low on the first tick, the clock starts at once.
                        if (fxy_realdata_HC <= b_HC_value * 0.9 || fxy_realdata_CO <= b_CO * 0.9)
                        {
                            isdevalue = true;
                            HC_de_time = DateTime.Now;
                        }
                    }
                    else
                    {
                        // T10 is the time to fall to 10% of the reference and T5 the time to 5%.
                        // With an HC reference of 832, those are 83.2 and 41.6.
                        if (!ishc10yet && fxy_realdata_HC <= b_HC_value * 0.1)
                        {
                            DateTime HC_de_time_temp = DateTime.Now;
                            ishc10yet = true;
                            TimeSpan timediff = HC_de_time_temp - HC_de_time;
                            hct10 = timediff.TotalMilliseconds * 0.001;
                            setControlText(textBoxT10HC, hct10.ToString("0.0"));
                            ispd_T10HC = hct10 <= reaction_hc_day5min;
                        }
                        if (!ishc5yet && fxy_realdata_HC <= b_HC_value * 0.05)
                        {
                            DateTime HC_de_time_temp = DateTime.Now;
                            ishc5yet = true;
                            TimeSpan timediff = HC_de_time_temp - HC_de_time;
                            hct5 = timediff.TotalMilliseconds * 0.001;
                            setControlText(textBoxT5HC, hct5.ToString("0.0"));
                            ispd_T5HC = hct5 <= reaction_hc_day5max;
                        }
                        if (!iscot10yet && fxy_realdata_CO <= b_CO * 0.1)
                        {
                            DateTime CO_de_time_temp = DateTime.Now;
                            iscot10yet = true;
                            TimeSpan timediff = CO_de_time_temp - HC_de_time;
                            cot10 = timediff.TotalMilliseconds * 0.001;
                            setControlText(textBoxT10CO, cot10.ToString("0.0"));
                            // The CO fall limits are T10 ≤ 5.7 s and T5 ≤ 6.7 s. ispd_CO_day5_10
                            // becomes true when T10 is at least 4.7 s.
                            ispd_T10CO = cot10 <= reaction_hc_day5min + 2;
                            ispd_CO_day5_10 = cot10 >= (reaction_hc_day5min + 1);
                        }
                        if (!iscot5yet && fxy_realdata_CO <= b_CO * 0.05)
                        {
                            DateTime CO_de_time_temp = DateTime.Now;
                            iscot5yet = true;
                            TimeSpan timediff = CO_de_time_temp - HC_de_time;
                            cot5 = timediff.TotalMilliseconds * 0.001;
                            setControlText(textBoxT5CO, cot5.ToString("0.0"));
                            ispd_T5CO = cot5 <= reaction_hc_day5max + 2;
                        }
                        if (!isco2t10yet && fxy_realdata_CO2 <= b_CO2 * 0.1)
                        {
                            DateTime CO2_de_time_temp = DateTime.Now;
                            isco2t10yet = true;
                            TimeSpan timediff = CO2_de_time_temp - HC_de_time;
                            co2t10 = timediff.TotalMilliseconds * 0.001;
                            setControlText(textBoxT10CO2, co2t10.ToString("0.0"));
                            ispd_T10CO2 = co2t10 <= reaction_hc_day5min;
                        }
                        if (!isco2t5yet && fxy_realdata_CO2 <= b_CO2 * 0.05)
                        {
                            DateTime CO2_de_time_temp = DateTime.Now;
                            isco2t5yet = true;
                            TimeSpan timediff = CO2_de_time_temp - HC_de_time;
                            co2t5 = timediff.TotalMilliseconds * 0.001;
                            setControlText(textBoxT5CO2, co2t5.ToString("0.0"));
                            ispd_T5CO2 = co2t5 <= reaction_hc_day5max;
                        }
                        if (!isnot10yet && fxy_realdata_NO <= b_NO * 0.1)
                        {
                            DateTime NO_de_time_temp = DateTime.Now;
                            isnot10yet = true;
                            TimeSpan timediff = NO_de_time_temp - HC_de_time;
                            not10 = timediff.TotalMilliseconds * 0.001;
                            setControlText(textBoxT10NO, not10.ToString("0.0"));
                            // The NO fall limits are T10 ≤ 6.7 s and T5 ≤ 7.7 s, with the day5_10
                            // flag set at T10 ≥ 5.7 s.
                            ispd_T10NO = not10 <= (reaction_default_day5min + 2);
                            ispd_NO_day5_10 = not10 >= (reaction_default_day5min + 1);
                        }
                        if (!isnot5yet && fxy_realdata_NO <= b_NO * 0.05)
                        {
                            DateTime NO_de_time_temp = DateTime.Now;
                            isnot5yet = true;
                            TimeSpan timediff = NO_de_time_temp - HC_de_time;
                            not5 = timediff.TotalMilliseconds * 0.001;
                            setControlText(textBoxT5NO, not5.ToString("0.0"));
                            ispd_T5NO = not5 <= (reaction_default_day5max + 2);
                        }

                    }
                    Msg(labelTs, panelTs, "抽空气中 " + (i / 10).ToString(), false);
                    System.Threading.Thread.Sleep(100);
                }
                // A CO or NO line is added only when all four of that gas's time checks passed and
                // its day5_10 flag is true. The label is written even when the text is empty,
                // which clears any older message.
                string reactionmsg = "";
                if (ispd_T90CO && ispd_T95CO && ispd_T10CO && ispd_T5CO && ispd_CO_day5_10)
                {
                    reactionmsg += "CO响应时间超出规定值1s，需维修" + "\r\n";
                }
                if (ispd_T90NO && ispd_T95NO && ispd_T10NO && ispd_T5NO && ispd_NO_day5_10)
                {
                    reactionmsg += "NO响应时间超出规定值1s，需维修" + "\r\n";
                }
                setControlText(labelXYSJ_TS, reactionmsg);
                // Each gas passes only when all four of its times were reached and within limit.
                // O2 and NO2 are recorded but never timed.
                setControlText(textBoxTHCPD, (ispd_T90HC && ispd_T95HC && ispd_T10HC && ispd_T5HC) ? "合格" : "不合格");
                setControlText(textBoxTCOPD, (ispd_T90CO && ispd_T95CO && ispd_T10CO && ispd_T5CO) ? "合格" : "不合格");
                setControlText(textBoxTCO2PD, (ispd_T90CO2 && ispd_T95CO2 && ispd_T10CO2 && ispd_T5CO2) ? "合格" : "不合格");
                setControlText(textBoxTNOPD, (ispd_T90NO && ispd_T95NO && ispd_T10NO && ispd_T5NO) ? "合格" : "不合格");
            }
            catch (Exception er) when (!(er is ThreadAbortException))
            {
                // Exceptions thrown by the analyzer calls also land here, under the same
                // input-error prefix. The H_ lists keep whatever was recorded up to that point.
                MessageBox.Show("标准值输入有误:" + er.Message);
            }
            // fla_501 has no valves to close and no fla_502 object.
            if (UseFqy != "fla_501") fla_502.StopBlowback();

            Msg(labelTs, panelTs, "高气检查完毕", true);

            // As in zero_process: within 开始检查 the sequence keeps the form locked and busy.
            bool alone = Thread.CurrentThread != th_singlecheck;
            setControlEnable(buttonStart, alone);
            setControlEnable(buttonZero, alone);
            setControlEnable(buttonHigh, alone);
            setControlEnable(buttonLow, alone);
            Msg(labelHigh, panelHigh, "高气检查：完毕", false);
            // hassaved_high is cleared after every run, including one that ended in the catch.
            hassaved_high = false;
            isBusy = !alone;
        }
        /// <summary>
        /// Feeds the low check gas for up to about 60 s, then judges one set of readings with the
        /// same formulas and limits as high_process. The AND of all five gases goes to
        /// lowcheckresult, which single_process reads. There is no response timing and no
        /// calibration.
        /// </summary>
        private void low_process()
        {
            // lowcheckresult is set true before the try. A run that ends in the catch leaves it
            // true, and single_process then does not start the high check.
            lowcheckresult=true;
            // As in high_process, a reference that is no number is reported by the catch below.
            try
            {
                // The C3H8 reference is parsed before the L_ lists are cleared. A bad value
                // therefore leaves the previous run's samples in them.
                double b_HC = Double.Parse(textBoxFxy_checkC3H8_bzz.Text);
                double b_PEF = fxy_realdata_pef;
                double b_HC_value = Math.Round(b_HC * b_PEF, 0);
                setControlText(textBoxFxy_checkHC_bzz, b_HC_value.ToString("0"));
                L_fqy_HC_list.Clear();
                L_fqy_CO_list.Clear();
                L_fqy_CO2_list.Clear();
                L_fqy_O2_list.Clear();
                L_fqy_NO_list.Clear();
                L_fqy_NO2_list.Clear();
                L_fqy_pef_list.Clear();
                L_fqy_Time_list.Clear();
                L_fqy_Status_list.Clear();
                lowstarttime = DateTime.Now;
                Msg(labelItem, panelItem, "低气检查", false);
                isCali = false;
                setControlVisible(buttonFxy_check, false);

                if (UseFqy == "fla_501")
                {
                    fla_501.openbang();
                }
                else
                {
                    fla_502.Open_testGas();
                }

                // This loop runs 61 one-second ticks, each recording a sample. These timestamps
                // carry no milliseconds, unlike those in the H_ lists.
                for (int i = 60; i >= 0; i--)
                {
                    L_fqy_HC_list.Add(fxy_realdata_HC);
                    L_fqy_CO_list.Add(fxy_realdata_CO);
                    L_fqy_CO2_list.Add(fxy_realdata_CO2);
                    L_fqy_O2_list.Add(fxy_realdata_O2);
                    L_fqy_NO_list.Add(fxy_realdata_NO);
                    L_fqy_NO2_list.Add(fxy_realdata_NO2);
                    L_fqy_pef_list.Add(fxy_realdata_pef);
                    L_fqy_Time_list.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    L_fqy_Status_list.Add("通低标气中");
                    // The check button stays hidden for the first 21 ticks and appears from i = 39
                    // on, after about 21 s.
                    if (i < 40) setControlVisible(buttonFxy_check, true);
                    Msg(labelTs, panelTs, "开始通入检查气，等待数据稳定 " + i.ToString(), false);
                    // isCali is tested before the sleep, so a wait that ends early records its
                    // last sample without the pause.
                    if (isCali)
                    {
                        break;
                    }
                    System.Threading.Thread.Sleep(1000);

                }
                setControlVisible(buttonFxy_check, false);

                L_fqy_HC_list.Add(fxy_realdata_HC);
                L_fqy_CO_list.Add(fxy_realdata_CO);
                L_fqy_CO2_list.Add(fxy_realdata_CO2);
                L_fqy_O2_list.Add(fxy_realdata_O2);
                L_fqy_NO_list.Add(fxy_realdata_NO);
                L_fqy_NO2_list.Add(fxy_realdata_NO2);
                L_fqy_pef_list.Add(fxy_realdata_pef);
                L_fqy_Time_list.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                L_fqy_Status_list.Add("通低标气完毕");
                // As in high_process, single readings taken right after the wait are what gets
                // judged.
                double b_realdata_hc = fxy_realdata_HC;
                double b_realdata_co = fxy_realdata_CO;
                double p_realdata_co2 = fxy_realdata_CO2;
                double b_realdata_no = fxy_realdata_NO;
                double b_realdata_no2 = fxy_realdata_NO2;

                //原有废气仪数据显示
                setControlText(textBoxFxy_checkHC_clz, b_realdata_hc.ToString("0"));
                setControlText(textBoxFxy_checkCO_clz, b_realdata_co.ToString("0.00"));
                setControlText(textBoxFxy_checkCO2_clz, p_realdata_co2.ToString("0.00"));
                setControlText(textBoxFxy_checkNO_clz, b_realdata_no.ToString("0"));
                setControlText(textBoxFxy_checkNO2_clz, b_realdata_no2.ToString("0"));
                setControlText(textBoxFxy_checkpef, b_PEF.ToString("0.000"));

                // These references are parsed only after the gas phase. Edits made during the wait
                // are used, and a bad value is reported only after the gas has been fed.
                double b_CO = Double.Parse(textBoxFxy_checkCO_bzz.Text);
                double b_CO2 = Double.Parse(textBoxFxy_checkCO2_bzz.Text);
                double b_NO = Double.Parse(textBoxFxy_checkNO_bzz.Text);
                double b_NO2 = Double.Parse(textBoxFxy_checkNO2_bzz.Text);
                // calculate the error
                double b_HC_error_value = b_realdata_hc - b_HC_value;
                double b_HC_error_percentage = Math.Round(b_HC_error_value * 100.0 / b_HC_value, 1);
                double b_CO_error_value = b_realdata_co - b_CO;
                double b_CO_error_percentage = Math.Round(b_CO_error_value * 100 / b_CO, 1);
                double p_CO2_error_value = p_realdata_co2 - b_CO2;
                double p_CO2_error_percentage = Math.Round(p_CO2_error_value * 100 / b_CO2, 1);
                double b_NO_error_value = b_realdata_no - b_NO;
                double b_NO_error_percentage = Math.Round(b_NO_error_value * 100 / b_NO, 1);
                double b_NO2_error_value = b_realdata_no2 - b_NO2;
                double b_NO2_error_percentage = Math.Round(b_NO2_error_value * 100 / b_NO2, 1);
                // As in high_process, a zero NO2 reference forces its errors to 0, so NO2 passes.
                if (b_NO2 == 0)
                {
                    b_NO2_error_value = 0;
                    b_NO2_error_percentage = 0;
                }
                setControlText(textBoxFxy_wc_HC, b_HC_error_percentage.ToString("0.0") + "%," + b_HC_error_value.ToString("0"));
                setControlText(textBoxFxy_wc_CO, b_CO_error_percentage.ToString("0.0") + "%," + b_CO_error_value.ToString("0.00"));
                setControlText(textBoxFxy_wc_CO2, p_CO2_error_percentage.ToString("0.0") + "%," + p_CO2_error_value.ToString("0.00"));
                setControlText(textBoxFxy_wc_NO, b_NO_error_percentage.ToString("0.0") + "%," + b_NO_error_value.ToString("0"));
                setControlText(textBoxFxy_wc_NO2, b_NO2_error_percentage.ToString("0.0") + "%," + b_NO2_error_value.ToString("0"));

                // if the error is larger than pecification
                bool hcresult = (Math.Abs(b_HC_error_value) <= 4.001) || (Math.Abs(b_HC_error_percentage) <= 3.01);
                // A gas passes on either its absolute or its relative error, with the same limits
                // as the high check.
                bool coresult = (Math.Abs(b_CO_error_value) <= 0.021) || (Math.Abs(b_CO_error_percentage) <= 3.01);
                bool co2result = (Math.Abs(p_CO2_error_value) <= 0.301) || (Math.Abs(p_CO2_error_percentage) <= 3.01);
                bool noresult = (Math.Abs(b_NO_error_value) <= 25.001) || (Math.Abs(b_NO_error_percentage) <= 4.01);
                bool no2result = (Math.Abs(b_NO2_error_value) <= 25.001) || (Math.Abs(b_NO2_error_percentage) <= 4.01);
                if (hcresult) setControlText(textBoxCheckHCpd, "合格");
                else setControlText(textBoxCheckHCpd, "不合格");
                if (coresult) setControlText(textBoxCheckCOpd, "合格");
                else setControlText(textBoxCheckCOpd, "不合格");
                if (co2result) setControlText(textBoxCheckCO2pd, "合格");
                else setControlText(textBoxCheckCO2pd, "不合格");
                if (noresult) setControlText(textBoxCheckNOpd, "合格");
                else setControlText(textBoxCheckNOpd, "不合格");
                if (no2result) setControlText(textBoxCheckNO2pd, "合格");
                else setControlText(textBoxCheckNO2pd, "不合格");
                // lowcheckresult is true only when all five gases pass.
                lowcheckresult = hcresult && coresult && co2result && noresult && no2result;
            }
            catch (Exception er) when (!(er is ThreadAbortException))
            {
                MessageBox.Show("标准值输入有误:" + er.Message);
            }
            
            // As in high_process, these steps run whether or not the try ended in the catch.
            if (UseFqy != "fla_501") fla_502.StopBlowback();
            Msg(labelTs, panelTs, "低气查完毕", true);

            // As in zero_process: within 开始检查 the sequence keeps the form locked and busy.
            bool alone = Thread.CurrentThread != th_singlecheck;
            setControlEnable(buttonStart, alone);
            setControlEnable(buttonZero, alone);
            setControlEnable(buttonHigh, alone);
            setControlEnable(buttonLow, alone);
            Msg(labelLow, panelLow, "低气检查：完毕", false);
            // hassaved_low is cleared after every run, including one that ended in the catch.
            hassaved_low = false;
            isBusy = !alone;

        }
        /// <summary>
        /// The zero check always runs first. The high check runs only when the low check fails, and
        /// the low check is then repeated. The second low run clears the L_ lists and overwrites
        /// lowcheckresult. Each MessageBox blocks until the operator closes it. The steps leave the
        /// form locked and busy; the sequence frees it at its end.
        /// </summary>
        private void single_process()
        {
            //开始标高标低之前需要先归零
            MessageBox.Show("即将开始零气检查");
            // Each MessageBox waits for the operator before the next step starts, so the steps
            // never overlap.
            zero_process();
            MessageBox.Show("即将开始低气检查");
            low_process();
            if (!lowcheckresult)
            {
                MessageBox.Show("低气检查未通过，即将开始高气标定");
                high_process();
                MessageBox.Show("高气标定完毕，即将开始低气检查");
                low_process();
            }
            // This unlocking is reached only after the last step returns. A ThreadAbortException,
            // which the steps do not catch, skips it.
            setControlEnable(buttonStart, true);
            setControlEnable(buttonZero, true);
            setControlEnable(buttonHigh, true);
            setControlEnable(buttonLow, true);
            isBusy = false;
        }

        /// <summary>
        /// With ManualSaveData set, closing only asks for confirmation. Otherwise saveData is
        /// called on every close attempt, and the prompt appears only when it returns an empty
        /// string. Any other result lets the form close normally.
        /// </summary>
        private void fqySingleCheck_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (equipconfig.ManualSaveData)
            {
                if (MessageBox.Show("确认退出？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
                {
                    // Environment.Exit(0) ends the whole process at once instead of letting this
                    // form finish its own closing.
                    System.Environment.Exit(0);
                }
                else
                {
                    // Setting Cancel keeps the form open, and any check in progress continues.
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                // In this mode saveData runs on every close attempt, including one the operator
                // then cancels.
                if (saveData() == "")
                {
                    if (MessageBox.Show("未完成单点检查，确认退出？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
                    {
                        // As in the other branch, confirming ends the whole process at once.
                        System.Environment.Exit(0);
                    }
                    else
                    {
                        // Cancelling keeps the form open; saveData will run again on the next
                        // close attempt.
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }
    }
}
