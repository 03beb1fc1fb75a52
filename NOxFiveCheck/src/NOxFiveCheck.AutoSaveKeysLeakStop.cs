/*
 * Records and saves the results of an NOx analyser's leak check and its five gas checks (zero,
 * low, mid-low, mid-high and high) on this form. Function keys F6 to F10 take each level's
 * measured and standard values from the boxes, compute the errors, write them as
 * "relative%,absolute" text with a 合格 or 不合格 judgement, and clear that level's saved flag; F5
 * marks the leak check as passed by hand. saveData later reads those same boxes back, splitting
 * the error text apart again. For each result not yet saved it writes one INI file, plus a CSV of
 * sampled readings when any were collected. The leak-check button runs a polling worker thread
 * guarded by isBusy, and the stop button aborts the worker threads it knows of and turns the
 * buttons back on.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using Exhaust;
using carinfor;
using CSVcontrol;

namespace NOxFiveCheck
{
    public partial class NOxFiveCheck : Form
    {

        /// <summary>
        /// Saves each section that has a judgement and has not been saved since it last changed, in
        /// the fixed order leak, zero, low, mid-low, mid-high, high. Returns one message line per
        /// section written, or "" when nothing was pending. It also returns "" when a required NO2
        /// result is missing or any exception is caught. In those two cases, sections earlier in
        /// the order have already been written and flagged, so a repeat call only writes the rest.
        /// </summary>
        private string saveData()
        {
            try
            {
                string msg="";

                // The leak section runs only when the judgement label is non-empty and
                // hassaved_leak is false; F5 and leakcheck_process clear that flag each time they
                // set a new result.
                if (LabelFQYJL.Text != "" && hassaved_leak==false)
                {
                    msg += "保存泄漏检查结果成功.\r\n";
                    fxyLeakCheckData fxyleakcheckdata = new fxyLeakCheckData();

                    fxyleakcheckdata.starttime = leakstarttime.ToString("yyyy-MM-dd HH:mm:ss");
                    // leakresult is "1" only for the exact text 合格; any other non-empty text, 不合格
                    // included, gives "0", while checkresult keeps the label text as it is.
                    fxyleakcheckdata.leakresult = LabelFQYJL.Text == "合格" ? "1" : "0";
                    fxyleakcheckdata.checkresult = LabelFQYJL.Text;

                    analysismeterini.writeFxyLeakCheckIni(fxyleakcheckdata,"noxleakcheck.ini");
                    // The flag is set after the write, so if the write throws, control jumps to
                    // the catch with the flag still false and the next call tries this section
                    // again.
                    hassaved_leak = true;
                }


                // The zero section is keyed on the NO judgement box, which only the F6 handler
                // fills, so it runs once per F6 press that completed.
                if (tbxNO_0_pd.Text != "" && hassaved_zero == false)
                {
                    msg += "保存零点检查结果成功.\r\n";
                    noxMeter meter;
                    // Raw samples are exported only when some were collected. The time list sets
                    // the row count and the four other lists are indexed in step with it, so each
                    // must hold at least as many entries, or an out-of-range exception ends the
                    // whole save in the catch.
                    if (Z_nox_Time_list.Count > 0)
                    {
                        DataTable dt = new DataTable();
                        dt.Columns.Add("Time");
                        dt.Columns.Add("TimeCount");
                        dt.Columns.Add("CO2");
                        dt.Columns.Add("NO");
                        dt.Columns.Add("NO2");
                        dt.Columns.Add("Status");
                        DataRow dataRow = null;
                        for (int count = 0; count < Z_nox_Time_list.Count; count++)
                        {
                            dataRow = dt.NewRow();
                            dataRow["Time"] = Z_nox_Time_list[count];
                            // TimeCount is the zero-based sample index, so the first row holds 0
                            // and the tenth holds 9.
                            dataRow["TimeCount"] = count.ToString();
                            dataRow["CO2"] = Z_nox_CO2_list[count].ToString("0.00");
                            dataRow["NO"] = Z_nox_NO_list[count].ToString("0");
                            dataRow["NO2"] = Z_nox_NO2_list[count].ToString("0");
                            dataRow["Status"] = Z_nox_Status_list[count];
                            dt.Rows.Add(dataRow);
                        }
                        // Each level writes its own fixed path, with suffix Z, L, ML, MH or H, and
                        // each export replaces the sample set for that level.
                        CSVcontrol.csvwriter.SaveCSV(dt, "C:/jcdatatxt/nofxywdjcdataZ.csv");
                    }
                    meter = new noxMeter();
                    meter.BqNo = NOfxyconfigdata.BqNO_zero;
                    meter.co2bz = double.Parse(tbxCO2_0_bzz.Text.Trim());
                    meter.co2clz = double.Parse(tbxCO2_0_scz.Text.Trim());
                    // Math.Round with no mode rounds midpoints to even, so a standard of 202.5 is
                    // stored as 202 and 203.5 as 204; CO2 values are stored unrounded.
                    meter.nobz = Math.Round(double.Parse(tbxNO_0_bzz.Text.Trim()),0);
                    meter.noclz = Math.Round(double.Parse(tbxNO_0_scz.Text.Trim()),0);
                    meter.no2bz = Math.Round(double.Parse(tbxNO2_0_bzz.Text.Trim()),0);

                    // These limit strings match the thresholds the KeyDown handler judges with:
                    // CO2 5 percent relative, NO and NO2 25 absolute or 4 percent relative. Change
                    // both places together, or the saved limits will not match the saved
                    // judgement.
                    meter.co2absxz = "";
                    meter.co2relxz = "5.0";
                    meter.noabsxz = "25";
                    meter.norelxz = "4.0";
                    meter.no2absxz = "25";
                    meter.no2relxz = "4.0";

                    // The zero level has no relative error. F6 writes the error box as
                    // "%,absolute", so only the part after the comma is parsed: "%,0.10" splits to
                    // "%" and "0.10", giving 0.1.
                    meter.co2relwc = 0;
                    // Error text with no comma has no element at index 1, which throws and sends
                    // the whole save to the catch.
                    meter.co2abswc = double.Parse(tbxCO2_0_wc.Text.Split(',')[1]);
                    // A judgement counts as passed only when its box holds exactly 合格.
                    meter.co2pd = tbxCO2_0_pd.Text == "合格";
                    meter.norelwc = 0;
                    meter.noabswc = double.Parse(tbxNO_0_wc.Text.Split(',')[1]);
                    meter.nopd = tbxNO_0_pd.Text == "合格";
                    meter.no2clz = Math.Round(double.Parse(tbxNO2_0_scz.Text.Trim()),0);
                    meter.no2relwc = 0;
                    meter.no2abswc = double.Parse(tbxNO2_0_wc.Text.Split(',')[1]);
                    meter.no2pd = tbxNO2_0_pd.Text == "合格";
                    // The overall result is true only when all three gas judgements pass; one 不合格
                    // makes it false.
                    if (meter.co2pd && meter.nopd && meter.no2pd)
                    {
                        meter.bdjg = true;
                    }
                    else
                    {
                        meter.bdjg = false;
                    }
                    // Both times come from the F6 handler, which sets them at the start and end of
                    // the same calculation, so they usually differ by very little.
                    meter.starttime = zerostarttime;
                    meter.endtime = zeroendtime;
                    noxini.writeCheckIni(meter, "noxfivezero.ini");
                    hassaved_zero = true;
                }

                // The low section follows the zero pattern, but its error boxes carry a relative
                // part as well, and its NO2 handling depends on needCheckNO2.
                if (tbxNO_l_pd.Text != "" && hassaved_low == false)
                {
                    msg += "保存低气检查结果成功.\r\n";
                    noxMeter meter;
                    if (L_nox_Time_list.Count > 0)
                    {
                        DataTable dt = new DataTable();
                        dt.Columns.Add("Time");
                        dt.Columns.Add("TimeCount");
                        dt.Columns.Add("CO2");
                        dt.Columns.Add("NO");
                        dt.Columns.Add("NO2");
                        dt.Columns.Add("Status");
                        DataRow dataRow = null;
                        for (int count = 0; count < L_nox_Time_list.Count; count++)
                        {
                            dataRow = dt.NewRow();
                            dataRow["Time"] = L_nox_Time_list[count];
                            dataRow["TimeCount"] = count.ToString();
                            dataRow["CO2"] = L_nox_CO2_list[count].ToString("0.00");
                            dataRow["NO"] = L_nox_NO_list[count].ToString("0");
                            dataRow["NO2"] = L_nox_NO2_list[count].ToString("0");
                            dataRow["Status"] = L_nox_Status_list[count];
                            dt.Rows.Add(dataRow);
                        }
                        CSVcontrol.csvwriter.SaveCSV(dt, "C:/jcdatatxt/nofxywdjcdataL.csv");
                    }
                    meter = new noxMeter();
                    meter.BqNo = NOfxyconfigdata.BqNO_low;
                    meter.co2bz = double.Parse(tbxCO2_l_bzz.Text.Trim());
                    meter.co2clz = double.Parse(tbxCO2_l_scz.Text.Trim());
                    meter.nobz = Math.Round(double.Parse(tbxNO_l_bzz.Text.Trim()),0);
                    meter.noclz = Math.Round(double.Parse(tbxNO_l_scz.Text.Trim()),0);
                    meter.no2bz = Math.Round(double.Parse(tbxNO2_l_bzz.Text.Trim()),0);

                    meter.co2absxz = "";
                    meter.co2relxz = "5.0";
                    meter.noabsxz = "25";
                    meter.norelxz = "4.0";
                    meter.no2absxz = "25";
                    meter.no2relxz = "4.0";

                    // Split('%')[0] takes the relative error before the percent sign and
                    // Split(',')[1] the absolute error after the comma: "6.7%,0.20" gives 6.7 and
                    // 0.20.
                    meter.co2relwc = double.Parse(tbxCO2_l_wc.Text.Split('%')[0]);
                    meter.co2abswc = double.Parse(tbxCO2_l_wc.Text.Split(',')[1]);
                    meter.co2pd = tbxCO2_l_pd.Text == "合格";
                    meter.norelwc = double.Parse(tbxNO_l_wc.Text.Split('%')[0]);
                    meter.noabswc = double.Parse(tbxNO_l_wc.Text.Split(',')[1]);
                    meter.nopd = tbxNO_l_pd.Text == "合格";
                    // When NO2 is required and its judgement box is still empty, the save stops
                    // here and returns "". Leak and zero sections already handled in this call
                    // stay written and flagged.
                    if (needCheckNO2==true)
                    {
                        if (tbxNO2_l_pd.Text == "")
                        {
                            MessageBox.Show("请先完成低气NO2检测");
                            return "";
                        }
                        meter.no2clz = Math.Round(double.Parse(tbxNO2_l_scz.Text.Trim()),0);
                        meter.no2relwc = double.Parse(tbxNO2_l_wc.Text.Split('%')[0]);
                        meter.no2abswc = double.Parse(tbxNO2_l_wc.Text.Split(',')[1]);
                        meter.no2pd = tbxNO2_l_pd.Text == "合格";
                    }
                    else
                    {
                        // When NO2 is not required, the standard value is stored as the measured
                        // value with zero errors and a pass. NO2 therefore never turns the overall
                        // result for this level to false.
                        meter.no2clz = Math.Round(double.Parse(tbxNO2_l_bzz.Text.Trim()),0);
                        meter.no2relwc = 0;
                        meter.no2abswc = 0;
                        meter.no2pd = true;
                    }
                    // With NO2 not required, this reduces to CO2 and NO both passing.
                    if (meter.co2pd && meter.nopd && meter.no2pd)
                    {
                        meter.bdjg = true;
                    }
                    else
                    {
                        meter.bdjg = false;
                    }
                    meter.starttime = lowstarttime;
                    meter.endtime = lowendtime;
                    noxini.writeCheckIni(meter, "noxfivelow.ini");
                    hassaved_low = true;
                }


                // The mid-low section repeats the low section's steps against the ml boxes, the ML
                // sample lists and noxfivemidlow.ini.
                if (tbxNO_ml_pd.Text != "" && hassaved_midlow == false)
                {
                    msg += "保存中低气检查结果成功.\r\n";
                    noxMeter meter;
                    if (ML_nox_Time_list.Count > 0)
                    {
                        DataTable dt = new DataTable();
                        dt.Columns.Add("Time");
                        dt.Columns.Add("TimeCount");
                        dt.Columns.Add("CO2");
                        dt.Columns.Add("NO");
                        dt.Columns.Add("NO2");
                        dt.Columns.Add("Status");
                        DataRow dataRow = null;
                        for (int count = 0; count < ML_nox_Time_list.Count; count++)
                        {
                            dataRow = dt.NewRow();
                            dataRow["Time"] = ML_nox_Time_list[count];
                            dataRow["TimeCount"] = count.ToString();
                            dataRow["CO2"] = ML_nox_CO2_list[count].ToString("0.00");
                            dataRow["NO"] = ML_nox_NO_list[count].ToString("0");
                            dataRow["NO2"] = ML_nox_NO2_list[count].ToString("0");
                            dataRow["Status"] = ML_nox_Status_list[count];
                            dt.Rows.Add(dataRow);
                        }
                        CSVcontrol.csvwriter.SaveCSV(dt, "C:/jcdatatxt/nofxywdjcdataML.csv");
                    }
                    meter = new noxMeter();
                    meter.BqNo = NOfxyconfigdata.BqNO_midlow;
                    meter.co2bz = double.Parse(tbxCO2_ml_bzz.Text.Trim());
                    meter.co2clz = double.Parse(tbxCO2_ml_scz.Text.Trim());
                    meter.nobz = Math.Round(double.Parse(tbxNO_ml_bzz.Text.Trim()),0);
                    meter.noclz = Math.Round(double.Parse(tbxNO_ml_scz.Text.Trim()),0);
                    meter.no2bz = Math.Round(double.Parse(tbxNO2_ml_bzz.Text.Trim()),0);

                    meter.co2absxz = "";
                    meter.co2relxz = "5.0";
                    meter.noabsxz = "25";
                    meter.norelxz = "4.0";
                    meter.no2absxz = "25";
                    meter.no2relxz = "4.0";

                    // The same relative and absolute split as the low level: "-3.2%,-0.05" gives
                    // -3.2 and -0.05.
                    meter.co2relwc = double.Parse(tbxCO2_ml_wc.Text.Split('%')[0]);
                    meter.co2abswc = double.Parse(tbxCO2_ml_wc.Text.Split(',')[1]);
                    meter.co2pd = tbxCO2_ml_pd.Text == "合格";
                    meter.norelwc = double.Parse(tbxNO_ml_wc.Text.Split('%')[0]);
                    meter.noabswc = double.Parse(tbxNO_ml_wc.Text.Split(',')[1]);
                    meter.nopd = tbxNO_ml_pd.Text == "合格";
                    // A missing mid-low NO2 judgement stops here after the sections before it have
                    // been written; later levels are not reached in this call.
                    if (needCheckNO2==true)
                    {
                        if (tbxNO2_ml_pd.Text == "")
                        {
                            MessageBox.Show("请先完成中低气NO2检测");
                            return "";
                        }
                        meter.no2clz = Math.Round(double.Parse(tbxNO2_ml_scz.Text.Trim()),0);
                        meter.no2relwc = double.Parse(tbxNO2_ml_wc.Text.Split('%')[0]);
                        meter.no2abswc = double.Parse(tbxNO2_ml_wc.Text.Split(',')[1]);
                        meter.no2pd = tbxNO2_ml_pd.Text == "合格";
                    }
                    else
                    {
                        meter.no2clz = Math.Round(double.Parse(tbxNO2_ml_bzz.Text.Trim()),0);
                        meter.no2relwc = 0;
                        meter.no2abswc = 0;
                        meter.no2pd = true;
                    }
                    if (meter.co2pd && meter.nopd && meter.no2pd)
                    {
                        meter.bdjg = true;
                    }
                    else
                    {
                        meter.bdjg = false;
                    }
                    meter.starttime = midlowstarttime;
                    meter.endtime = midlowendtime;
                    noxini.writeCheckIni(meter, "noxfivemidlow.ini");
                    hassaved_midlow = true;
                }

                // The mid-high section repeats the same steps against the mh boxes, the MH sample
                // lists and noxfivemidhigh.ini.
                if (tbxNO_mh_pd.Text != "" && hassaved_midhigh == false)
                {
                    msg += "保存中高气检查结果成功.\r\n";
                    noxMeter meter;
                    if (MH_nox_Time_list.Count > 0)
                    {
                        DataTable dt = new DataTable();
                        dt.Columns.Add("Time");
                        dt.Columns.Add("TimeCount");
                        dt.Columns.Add("CO2");
                        dt.Columns.Add("NO");
                        dt.Columns.Add("NO2");
                        dt.Columns.Add("Status");
                        DataRow dataRow = null;
                        for (int count = 0; count < MH_nox_Time_list.Count; count++)
                        {
                            dataRow = dt.NewRow();
                            dataRow["Time"] = MH_nox_Time_list[count];
                            dataRow["TimeCount"] = count.ToString();
                            dataRow["CO2"] = MH_nox_CO2_list[count].ToString("0.00");
                            dataRow["NO"] = MH_nox_NO_list[count].ToString("0");
                            dataRow["NO2"] = MH_nox_NO2_list[count].ToString("0");
                            dataRow["Status"] = MH_nox_Status_list[count];
                            dt.Rows.Add(dataRow);
                        }
                        CSVcontrol.csvwriter.SaveCSV(dt, "C:/jcdatatxt/nofxywdjcdataMH.csv");
                    }
                    meter = new noxMeter();
                    meter.BqNo = NOfxyconfigdata.BqNO_midhigh;
                    meter.co2bz = double.Parse(tbxCO2_mh_bzz.Text.Trim());
                    meter.co2clz = double.Parse(tbxCO2_mh_scz.Text.Trim());
                    meter.nobz = Math.Round(double.Parse(tbxNO_mh_bzz.Text.Trim()),0);
                    meter.noclz = Math.Round(double.Parse(tbxNO_mh_scz.Text.Trim()), 0);
                    meter.no2bz = Math.Round(double.Parse(tbxNO2_mh_bzz.Text.Trim()),0);

                    meter.co2absxz = "";
                    meter.co2relxz = "5.0";
                    meter.noabsxz = "25";
                    meter.norelxz = "4.0";
                    meter.no2absxz = "25";
                    meter.no2relxz = "4.0";

                    meter.co2relwc = double.Parse(tbxCO2_mh_wc.Text.Split('%')[0]);
                    meter.co2abswc = double.Parse(tbxCO2_mh_wc.Text.Split(',')[1]);
                    meter.co2pd = tbxCO2_mh_pd.Text == "合格";
                    meter.norelwc = double.Parse(tbxNO_mh_wc.Text.Split('%')[0]);
                    meter.noabswc = double.Parse(tbxNO_mh_wc.Text.Split(',')[1]);
                    meter.nopd = tbxNO_mh_pd.Text == "合格";
                    // The same NO2 rule as the lower levels: required and empty stops the save,
                    // not required stores the standard value with a pass.
                    if (needCheckNO2==true)
                    {
                        if (tbxNO2_mh_pd.Text == "")
                        {
                            MessageBox.Show("请先完成中高气NO2检测");
                            return "";
                        }
                        meter.no2clz = Math.Round(double.Parse(tbxNO2_mh_scz.Text.Trim()),0);
                        meter.no2relwc = double.Parse(tbxNO2_mh_wc.Text.Split('%')[0]);
                        meter.no2abswc = double.Parse(tbxNO2_mh_wc.Text.Split(',')[1]);
                        meter.no2pd = tbxNO2_mh_pd.Text == "合格";
                    }
                    else
                    {
                        meter.no2clz = Math.Round(double.Parse(tbxNO2_mh_bzz.Text.Trim()),0);
                        meter.no2relwc = 0;
                        meter.no2abswc = 0;
                        meter.no2pd = true;
                    }
                    if (meter.co2pd && meter.nopd && meter.no2pd)
                    {
                        meter.bdjg = true;
                    }
                    else
                    {
                        meter.bdjg = false;
                    }
                    meter.starttime = midhighstarttime;
                    meter.endtime = midhighendtime;
                    noxini.writeCheckIni(meter, "noxfivemidhigh.ini");
                    hassaved_midhigh = true;
                }

                // The high section is last in the order, so an early return here comes after every
                // other pending section has been saved.
                if (tbxNO_h_pd.Text != "" && hassaved_high == false)
                {
                    msg += "保存高气检查结果成功.\r\n";
                    noxMeter meter;
                    if (H_nox_Time_list.Count > 0)
                    {
                        DataTable dt = new DataTable();
                        dt.Columns.Add("Time");
                        dt.Columns.Add("TimeCount");
                        dt.Columns.Add("CO2");
                        dt.Columns.Add("NO");
                        dt.Columns.Add("NO2");
                        dt.Columns.Add("Status");
                        DataRow dataRow = null;
                        for (int count = 0; count < H_nox_Time_list.Count; count++)
                        {
                            dataRow = dt.NewRow();
                            dataRow["Time"] = H_nox_Time_list[count];
                            dataRow["TimeCount"] = count.ToString();
                            dataRow["CO2"] = H_nox_CO2_list[count].ToString("0.00");
                            dataRow["NO"] = H_nox_NO_list[count].ToString("0");
                            dataRow["NO2"] = H_nox_NO2_list[count].ToString("0");
                            dataRow["Status"] = H_nox_Status_list[count];
                            dt.Rows.Add(dataRow);
                        }
                        CSVcontrol.csvwriter.SaveCSV(dt, "C:/jcdatatxt/nofxywdjcdataH.csv");
                    }
                    meter = new noxMeter();
                    meter.BqNo = NOfxyconfigdata.BqNO_high;
                    meter.co2bz = double.Parse(tbxCO2_h_bzz.Text.Trim());
                    meter.co2clz = double.Parse(tbxCO2_h_scz.Text.Trim());
                    meter.nobz = Math.Round(double.Parse(tbxNO_h_bzz.Text.Trim()),0);
                    meter.noclz = Math.Round(double.Parse(tbxNO_h_scz.Text.Trim()), 0);
                    meter.no2bz = Math.Round(double.Parse(tbxNO2_h_bzz.Text.Trim()),0);

                    meter.co2absxz = "";
                    meter.co2relxz = "5.0";
                    meter.noabsxz = "25";
                    meter.norelxz = "4.0";
                    meter.no2absxz = "25";
                    meter.no2relxz = "4.0";

                    meter.co2relwc = double.Parse(tbxCO2_h_wc.Text.Split('%')[0]);
                    meter.co2abswc = double.Parse(tbxCO2_h_wc.Text.Split(',')[1]);
                    meter.co2pd = tbxCO2_h_pd.Text == "合格";
                    meter.norelwc = double.Parse(tbxNO_h_wc.Text.Split('%')[0]);
                    meter.noabswc = double.Parse(tbxNO_h_wc.Text.Split(',')[1]);
                    meter.nopd = tbxNO_h_pd.Text == "合格";
                    // If this return is reached, msg holds lines for the sections already written,
                    // but the caller receives "".
                    if (needCheckNO2==true)
                    {
                        if (tbxNO2_h_pd.Text == "")
                        {
                            MessageBox.Show("请先完成高气NO2检测");
                            return "";
                        }
                        meter.no2clz = Math.Round(double.Parse(tbxNO2_h_scz.Text.Trim()),0);
                        meter.no2relwc = double.Parse(tbxNO2_h_wc.Text.Split('%')[0]);
                        meter.no2abswc = double.Parse(tbxNO2_h_wc.Text.Split(',')[1]);
                        meter.no2pd = tbxNO2_h_pd.Text == "合格";
                    }
                    else
                    {
                        meter.no2clz = Math.Round(double.Parse(tbxNO2_h_bzz.Text.Trim()),0);
                        meter.no2relwc = 0;
                        meter.no2abswc = 0;
                        meter.no2pd = true;
                    }
                    if (meter.co2pd && meter.nopd && meter.no2pd)
                    {
                        meter.bdjg = true;
                    }
                    else
                    {
                        meter.bdjg = false;
                    }
                    meter.starttime = highstarttime;
                    meter.endtime = highendtime;
                    noxini.writeCheckIni(meter, "noxfivehigh.ini");
                    hassaved_high = true;
                }
                // Several lines may be returned, one per section saved in this call, each ending
                // in CRLF.
                return msg;
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存结果出错:" + ex.Message);
                return "";
            }
        }

        /// <summary>
        /// Each function key from F5 to F10 produces the judgement for one check. Keys with
        /// modifiers do not match, because KeyData includes them, and all other keys are ignored.
        /// Any exception, mostly from parsing, is shown with the prefix 输入有误 and stops that key's
        /// handling.
        /// </summary>
        private void NOxFiveCheck_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.F5)
                {
                    // F5 sets the leak result by hand without touching the analyser. It fills the
                    // same boxes leakcheck_process fills and clears hassaved_leak, so the next
                    // saveData writes a pass.
                    leakstarttime = DateTime.Now;
                    setControlText(textBoxFxy_jljg, "无泄漏");
                    setControlText(LabelFQYJL, "合格");
                    hassaved_leak = false;
                }
                else if (e.KeyData == Keys.F6)
                {
                    zerostarttime = DateTime.Now;
                    // All parsing happens before any box is updated. A value that cannot be parsed
                    // therefore lands in the catch below, which reports it, and leaves the earlier
                    // error and judgement text unchanged, apart from the start time already set.
                    double sc_co2 = double.Parse(tbxCO2_0_scz.Text);
                    double sc_no = double.Parse(tbxNO_0_scz.Text);
                    double sc_no2 = double.Parse(tbxNO2_0_scz.Text);
                    double bz_co2 = double.Parse(tbxCO2_0_bzz.Text);
                    double bz_no = double.Parse(tbxNO_0_bzz.Text);
                    double bz_no2 = double.Parse(tbxNO2_0_bzz.Text);
                    // Absolute errors are measured minus standard, so a reading below the standard
                    // gives a negative error; later judgements compare absolute values.
                    double co2_abswc = sc_co2 - bz_co2;
                    double nowc = sc_no - bz_no;
                    double no2wc = sc_no2 - bz_no2;
                    // The zero level leaves the relative part empty, yet keeps "%," so saveData's
                    // comma split still finds the absolute value: measured NO 12 against standard
                    // 0 gives "%,12".
                    setControlText(tbxCO2_0_wc, "%," + co2_abswc.ToString("0.00"));
                    setControlText(tbxNO_0_wc, "%," + nowc.ToString("0"));
                    setControlText(tbxNO2_0_wc, "%," + no2wc.ToString("0"));
                    // At the zero level CO2 always passes, and NO and NO2 pass when their absolute
                    // error is at most 25: NO 30 against 0 gives 不合格, and 25 gives 合格.
                    bool co2pd = true;
                    bool nopd = Math.Abs(nowc) <= 25;
                    bool no2pd = Math.Abs(no2wc) <= 25;
                    if (co2pd) setControlText(tbxCO2_0_pd, "合格");
                    else setControlText(tbxCO2_0_pd, "不合格");
                    if (nopd) setControlText(tbxNO_0_pd, "合格");
                    else setControlText(tbxNO_0_pd, "不合格");
                    if (no2pd) setControlText(tbxNO2_0_pd, "合格");
                     else setControlText(tbxNO2_0_pd, "不合格");
                    // Both times are set before the saved flag is cleared, so a later saveData
                    // stores the times of this press.
                    zeroendtime = DateTime.Now;
                    // Clearing the flag makes the next saveData write the zero result again, CSV
                    // included.
                    hassaved_zero = false;
                }
                else if (e.KeyData == Keys.F7)
                {
                    lowstarttime = DateTime.Now;
                    double sc_co2 = double.Parse(tbxCO2_l_scz.Text);
                    double sc_no = double.Parse(tbxNO_l_scz.Text);
                    double sc_no2 = double.Parse(tbxNO2_l_scz.Text);
                    double bz_co2 = double.Parse(tbxCO2_l_bzz.Text);
                    double bz_no = double.Parse(tbxNO_l_bzz.Text);
                    double bz_no2 = double.Parse(tbxNO2_l_bzz.Text);
                    double co2_abswc = sc_co2 - bz_co2;
                    // The relative error is the absolute error as a percentage of the standard,
                    // rounded to one decimal: measured 3.2 against standard 3.0 gives 0.2 and 6.7.
                    // A standard of 0 makes the double division give infinity or NaN instead of
                    // throwing. Either fails the CO2 test below.
                    double co2_relwc = Math.Round(co2_abswc * 100 / bz_co2, 1);
                    double nowc = sc_no - bz_no;
                    double no_relwc = Math.Round(nowc * 100 / bz_no, 1);
                    double no2wc = sc_no2 - bz_no2;
                    double no2_relwc = Math.Round(no2wc * 100 / bz_no2, 1);
                    // Each error box gets "relative%,absolute", the exact shape saveData splits:
                    // the CO2 example above becomes "6.7%,0.20".
                    setControlText(tbxCO2_l_wc, co2_relwc.ToString("0.0") + "%," + co2_abswc.ToString("0.00"));
                    setControlText(tbxNO_l_wc, no_relwc.ToString("0.0") + "%," + nowc.ToString("0"));
                    setControlText(tbxNO2_l_wc, no2_relwc.ToString("0.0") + "%," + no2wc.ToString("0"));
                    // CO2 is judged on the rounded relative error alone, so 5.04 rounds to 5.0 and
                    // passes, while 5.05 rounds to 5.1 and fails.
                    bool co2pd = Math.Abs(co2_relwc) <= 5;
                    // Either limit is enough for NO. Measured 230 against 200 gives 30 and 15.0
                    // percent and fails. Measured 1040 against 1000 gives 40 but 4.0 percent and
                    // passes.
                    bool nopd = Math.Abs(nowc) <= 25 || Math.Abs(no_relwc) <= 4;
                    bool no2pd = Math.Abs(no2wc) <= 25 || Math.Abs(no2_relwc) <= 4;
                    if (co2pd) setControlText(tbxCO2_l_pd, "合格");
                    else setControlText(tbxCO2_l_pd, "不合格");
                    if (nopd) setControlText(tbxNO_l_pd, "合格");
                    else setControlText(tbxNO_l_pd, "不合格");
                    if (no2pd) setControlText(tbxNO2_l_pd, "合格");
                    else setControlText(tbxNO2_l_pd, "不合格");

                    lowendtime = DateTime.Now;

                    // Clearing the flag makes saveData write the new low result, even if an
                    // earlier one was already saved.
                    hassaved_low = false;
                }
                else if (e.KeyData == Keys.F8)
                {
                    // F8 does the low-level calculation against the mid-low boxes and times.
                    midlowstarttime = DateTime.Now;
                    double sc_co2 = double.Parse(tbxCO2_ml_scz.Text);
                    double sc_no = double.Parse(tbxNO_ml_scz.Text);
                    double sc_no2 = double.Parse(tbxNO2_ml_scz.Text);
                    double bz_co2 = double.Parse(tbxCO2_ml_bzz.Text);
                    double bz_no = double.Parse(tbxNO_ml_bzz.Text);
                    double bz_no2 = double.Parse(tbxNO2_ml_bzz.Text);
                    double co2_abswc = sc_co2 - bz_co2;
                    double co2_relwc = Math.Round(co2_abswc * 100 / bz_co2, 1);
                    double nowc = sc_no - bz_no;
                    double no_relwc = Math.Round(nowc * 100 / bz_no, 1);
                    double no2wc = sc_no2 - bz_no2;
                    double no2_relwc = Math.Round(no2wc * 100 / bz_no2, 1);
                    setControlText(tbxCO2_ml_wc, co2_relwc.ToString("0.0") + "%," + co2_abswc.ToString("0.00"));
                    setControlText(tbxNO_ml_wc, no_relwc.ToString("0.0") + "%," + nowc.ToString("0"));
                    setControlText(tbxNO2_ml_wc, no2_relwc.ToString("0.0") + "%," + no2wc.ToString("0"));
                    bool co2pd = Math.Abs(co2_relwc) <= 5;
                    bool nopd = Math.Abs(nowc) <= 25 || Math.Abs(no_relwc) <= 4;
                    bool no2pd = Math.Abs(no2wc) <= 25 || Math.Abs(no2_relwc) <= 4;
                    if (co2pd) setControlText(tbxCO2_ml_pd, "合格");
                    else setControlText(tbxCO2_ml_pd, "不合格");
                    if (nopd) setControlText(tbxNO_ml_pd, "合格");
                    else setControlText(tbxNO_ml_pd, "不合格");
                    if (no2pd) setControlText(tbxNO2_ml_pd, "合格");
                    else setControlText(tbxNO2_ml_pd, "不合格");

                    midlowendtime = DateTime.Now;

                    hassaved_midlow = false;
                }
                else if (e.KeyData == Keys.F9)
                {
                    // F9 does the same calculation against the mid-high boxes and times.
                    midhighstarttime = DateTime.Now;
                    double sc_co2 = double.Parse(tbxCO2_mh_scz.Text);
                    double sc_no = double.Parse(tbxNO_mh_scz.Text);
                    double sc_no2 = double.Parse(tbxNO2_mh_scz.Text);
                    double bz_co2 = double.Parse(tbxCO2_mh_bzz.Text);
                    double bz_no = double.Parse(tbxNO_mh_bzz.Text);
                    double bz_no2 = double.Parse(tbxNO2_mh_bzz.Text);
                    double co2_abswc = sc_co2 - bz_co2;
                    double co2_relwc = Math.Round(co2_abswc * 100 / bz_co2, 1);
                    double nowc = sc_no - bz_no;
                    double no_relwc = Math.Round(nowc * 100 / bz_no, 1);
                    double no2wc = sc_no2 - bz_no2;
                    double no2_relwc = Math.Round(no2wc * 100 / bz_no2, 1);
                    setControlText(tbxCO2_mh_wc, co2_relwc.ToString("0.0") + "%," + co2_abswc.ToString("0.00"));
                    setControlText(tbxNO_mh_wc, no_relwc.ToString("0.0") + "%," + nowc.ToString("0"));
                    setControlText(tbxNO2_mh_wc, no2_relwc.ToString("0.0") + "%," + no2wc.ToString("0"));
                    bool co2pd = Math.Abs(co2_relwc) <= 5;
                    bool nopd = Math.Abs(nowc) <= 25 || Math.Abs(no_relwc) <= 4;
                    bool no2pd = Math.Abs(no2wc) <= 25 || Math.Abs(no2_relwc) <= 4;
                    if (co2pd) setControlText(tbxCO2_mh_pd, "合格");
                    else setControlText(tbxCO2_mh_pd, "不合格");
                    if (nopd) setControlText(tbxNO_mh_pd, "合格");
                    else setControlText(tbxNO_mh_pd, "不合格");
                    if (no2pd) setControlText(tbxNO2_mh_pd, "合格");
                    else setControlText(tbxNO2_mh_pd, "不合格");

                    midhighendtime = DateTime.Now;

                    hassaved_midhigh = false;
                }
                else if (e.KeyData == Keys.F10)
                {
                    // F10 does the same calculation against the high boxes and times; its limits
                    // match the lower levels.
                    highstarttime = DateTime.Now;
                    double sc_co2 = double.Parse(tbxCO2_h_scz.Text);
                    double sc_no = double.Parse(tbxNO_h_scz.Text);
                    double sc_no2 = double.Parse(tbxNO2_h_scz.Text);
                    double bz_co2 = double.Parse(tbxCO2_h_bzz.Text);
                    double bz_no = double.Parse(tbxNO_h_bzz.Text);
                    double bz_no2 = double.Parse(tbxNO2_h_bzz.Text);
                    double co2_abswc = sc_co2 - bz_co2;
                    double co2_relwc = Math.Round(co2_abswc * 100 / bz_co2, 1);
                    double nowc = sc_no - bz_no;
                    double no_relwc = Math.Round(nowc * 100 / bz_no, 1);
                    double no2wc = sc_no2 - bz_no2;
                    double no2_relwc = Math.Round(no2wc * 100 / bz_no2, 1);
                    setControlText(tbxCO2_h_wc, co2_relwc.ToString("0.0") + "%," + co2_abswc.ToString("0.00"));
                    setControlText(tbxNO_h_wc, no_relwc.ToString("0.0") + "%," + nowc.ToString("0"));
                    setControlText(tbxNO2_h_wc, no2_relwc.ToString("0.0") + "%," + no2wc.ToString("0"));
                    bool co2pd = Math.Abs(co2_relwc) <= 5;
                    bool nopd = Math.Abs(nowc) <= 25 || Math.Abs(no_relwc) <= 4;
                    bool no2pd = Math.Abs(no2wc) <= 25 || Math.Abs(no2_relwc) <= 4;
                    if (co2pd) setControlText(tbxCO2_h_pd, "合格");
                    else setControlText(tbxCO2_h_pd, "不合格");
                    if (nopd) setControlText(tbxNO_h_pd, "合格");
                    else setControlText(tbxNO_h_pd, "不合格");
                    if (no2pd) setControlText(tbxNO2_h_pd, "合格");
                    else setControlText(tbxNO2_h_pd, "不合格");
                    highendtime = DateTime.Now;
                    hassaved_high = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("输入有误:" + ex.Message);
            }

        }

		/// <summary>
		/// The leak check runs on its own thread so the form stays responsive while the device is
		/// polled. The busy flag is set here, before the worker starts, so a second click cannot
		/// start a second check.
		/// </summary>
		private void buttonLeakCheck_Click(object sender, EventArgs e)
		{
			// With no analyser object there is nothing to poll, so only a message is shown and
			// isBusy is left unchanged.
			if (this.noxtest == null)
			{
				MessageBox.Show("NOx分析仪串口打开失败.");
			}
			else if (isBusy == false)
			{
				// isBusy is set on the UI thread before the worker exists. A second click that
				// arrives before the worker starts therefore already sees the form as busy.
				this.isBusy = true;
				this.th_leak = new Thread(new ThreadStart(this.leakcheck_process));
				this.th_leak.Start();
			}
			else
			{
				MessageBox.Show("系统正忙");
			}
		}

		/// <summary>
		/// The worker body for the leak check. It starts the analyser's test, polls the analyser's
		/// status until it stops reporting a test in progress, and then publishes the result to the
		/// text box, the judgement label and the prompt panel. The leak result is left unsaved
		/// until saveData runs.
		/// </summary>
		private void leakcheck_process()
		{
			// The start time is taken when the worker runs, not when the button was clicked;
			// saveData writes it as leakstarttime.
			this.leakstarttime = DateTime.Now;
			this.isBusy = true;
			// yd_Status stays false for the whole test and is set back to true only at the end, or
			// by buttonStop.
			this.yd_Status = false;
			this.Msg(this.labelTs, this.panelTs, "开始检漏", false);
			this.noxtest.Leak_check();
			// A short pause gives the analyser time to enter its test state before the first
			// status read, so the loop does not end at once.
			Thread.Sleep(100);
			int num = 0;
			Exhaust.NOxrealstatus status = default(Exhaust.NOxrealstatus);
			this.noxtest.getRealStatus(out status);
			// The loop has no limit of its own and ends only when the status stops reporting a
			// test, or when the thread is aborted. num counts passes, and each pass sleeps 900 ms
			// plus the time the status call takes, so the seconds shown are approximate.
			while (status.isLeakTesting)
			{
				this.noxtest.getRealStatus(out status);
				// The first update shows "0s", the next "1s", and so on, in both the result box
				// and the prompt panel.
				this.setControlText(this.textBoxFxy_jljg, "检漏中..." + num.ToString() + "s");
				this.Msg(this.labelTs, this.panelTs, "检漏中..." + num.ToString() + "s", false);
				num++;
				Thread.Sleep(900);
			}
			// The status is read once more after the loop so the pass or fail decision uses the
			// final state, not the last reading from inside the loop.
			this.noxtest.getRealStatus(out status);
			// Only isNoLeak decides the result; any other final state is reported as 泄漏超标 with
			// 不合格.
			if (status.isNoLeak)
			{
				this.setControlText(this.textBoxFxy_jljg, "无泄漏");
				this.setControlText(this.LabelFQYJL, "合格");
				this.Msg(this.labelTs, this.panelTs, "检漏完毕", false);
			}
			else
			{
				this.setControlText(this.textBoxFxy_jljg, "泄漏超标");
				this.setControlText(this.LabelFQYJL, "不合格");
				this.Msg(this.labelTs, this.panelTs, "检漏完毕", false);
			}
			// Clearing the flag makes the next saveData write this result, as F5 does.
			this.hassaved_leak = false;
			// isBusy and yd_Status are reset only when the worker reaches its end. If buttonStop
			// aborts it first, these lines never run, and buttonStop resets both itself.
			this.isBusy = false;
			this.yd_Status = true;
		}

		/// <summary>
		/// Aborts every worker thread it holds that is still running: zero, low, mid-low, mid-high,
		/// high, tl_fq, leak and single check. It then turns the seven buttons back on and clears
		/// isBusy, so another check can start.
		/// </summary>
		private void buttonStop_Click(object sender, EventArgs e)
		{
			if (this.th_zero != null && this.th_zero.IsAlive)
			{
				// A thread that was never created, or has already ended, is skipped by the null
				// and IsAlive checks.
				this.th_zero.Abort();
			}
			if (this.th_low != null && this.th_low.IsAlive)
			{
				this.th_low.Abort();
			}
			if (this.th_midlow != null && this.th_midlow.IsAlive)
			{
				this.th_midlow.Abort();
			}
			if (this.th_midhigh != null && this.th_midhigh.IsAlive)
			{
				this.th_midhigh.Abort();
			}
			if (this.th_high != null && this.th_high.IsAlive)
			{
				this.th_high.Abort();
			}
			if (this.tl_fq != null && this.tl_fq.IsAlive)
			{
				this.tl_fq.Abort();
			}
			if (this.th_leak != null && this.th_leak.IsAlive)
			{
				this.th_leak.Abort();
			}
			if (this.th_singlecheck != null && this.th_singlecheck.IsAlive)
			{
				this.th_singlecheck.Abort();
			}
			// The buttons are re-enabled whether or not any thread was running, so Stop also acts
			// as a reset for the buttons.
			this.setControlEnable(this.buttonTest, true);
			this.setControlEnable(this.buttonLeakCheck, true);
			this.setControlEnable(this.buttonZero, true);
			this.setControlEnable(this.buttonHigh, true);
			this.setControlEnable(this.buttonLow, true);
			this.setControlEnable(this.buttonMidHigh, true);
			this.setControlEnable(this.buttonMidLow, true);
			// This is what frees the form for a new check after an abort, because an aborted
			// leakcheck_process never reaches its own reset.
			this.isBusy = false;
			this.yd_Status = true;
		}
    }
}
