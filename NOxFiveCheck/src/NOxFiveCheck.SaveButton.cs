/*
 * Saves the results of a NOx analyser check form when the save button is clicked. It covers a leak
 * check and then five gas-level checks (zero, low, mid-low, mid-high and high), always in that
 * order. A step is saved only when its verdict box has text and its hassaved flag is still false.
 * Each gas-level step writes its sampled time series to a CSV file through csvwriter, then builds
 * a carinfor.noxMeter record from the form's text boxes and passes it to noxini.writeCheckIni; the
 * leak check goes through analysismeterini instead. The saved flags, sample lists, start and end
 * times and needCheckNO2 are form state shared with the rest of the class.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace NOxFiveCheck
{
    public partial class NOxFiveCheck : Form
    {
        /// <summary>
        /// Each section is independent: it is skipped when its verdict is empty or already saved.
        /// Clicking again therefore saves only the steps finished since the last click. The
        /// per-level result files get fixed names, so a later save of the same level writes to the
        /// same file name.
        /// </summary>
        private void buttonSavedata_Click(object sender, EventArgs e)
        {
            // One try covers every section. A parse or write failure in a later section stops the
            // rest and shows only the error text. Sections already written keep their files and
            // their set flags.
            try
            {
                // Gathers one success line per section saved on this click. At the end, an empty
                // string means nothing was saved.
                string datasaved = "";
                #region 保存泄漏检查数据
                // The leak check counts as done once its result label has any text. The flag stops
                // it from being saved twice.
                if (LabelFQYJL.Text != ""&&!hassaved_leak)
                {
                    // The success line is added before the write. If the write throws, the catch
                    // shows the error instead, so this text is never displayed.
                    datasaved += "保存泄漏检查结果成功.\r\n";
                    carinfor.fxyLeakCheckData leakcheckdata = new carinfor.fxyLeakCheckData();
                    // The start time is written as text with a 24-hour clock, for example
                    // 2020-01-05 14:03:09.
                    leakcheckdata.starttime = leakstarttime.ToString("yyyy-MM-dd HH:mm:ss");
                    // Only the exact label text "合格" gives leakresult "1"; any other non-empty
                    // text gives "0". The raw label text is also kept in checkresult.
                    leakcheckdata.leakresult = LabelFQYJL.Text == "合格" ? "1" : "0";
                    leakcheckdata.checkresult = LabelFQYJL.Text;
                    analysismeterini.writeFxyLeakCheckIni(leakcheckdata, "noxleakcheck.ini");
                    // Set only after the write returns, so a failed write leaves the leak check
                    // open to be saved on the next click.
                    hassaved_leak = true;
                }
                #endregion
                #region 保存零气检查结果
                // The zero step is treated as finished once its NO verdict box is non-empty. The
                // CO2 and NO2 boxes read below are expected to be filled as well; an empty one
                // makes double.Parse throw.
                if (tbxNO_0_pd.Text != ""&&!hassaved_zero)
                {
                    datasaved += "保存零点检查结果成功.\r\n";
                    // With no samples recorded, no CSV is written, but the result record below is
                    // still built and saved.
                    if (Z_nox_Time_list.Count > 0)
                    {
                        // The same six-column layout is used for all five levels, so their CSV
                        // files share one format.
                        DataTable datatable = new DataTable();
                        datatable.Columns.Add("Time");
                        datatable.Columns.Add("TimeCount");
                        datatable.Columns.Add("CO2");
                        datatable.Columns.Add("NO");
                        datatable.Columns.Add("NO2");
                        datatable.Columns.Add("Status");
                        DataRow dtrow = null;
                        // The CO2, NO, NO2 and Status lists are read at the same index as the time
                        // list. If any of them is shorter, the indexer throws and the catch
                        // reports it.
                        for (int i = 0; i < Z_nox_Time_list.Count; i++)
                        {
                            dtrow = datatable.NewRow();
                            dtrow["Time"] = Z_nox_Time_list[i];
                            // TimeCount is the zero-based sample index, not a time value: the
                            // first sample gets 0.
                            dtrow["TimeCount"] = i.ToString();
                            // CO2 is written with two decimals and NO and NO2 as whole numbers.
                            // For example, 0.456 becomes "0.46" and 12.7 becomes "13".
                            dtrow["CO2"] = Z_nox_CO2_list[i].ToString("0.00");
                            dtrow["NO"] = Z_nox_NO_list[i].ToString("0");
                            dtrow["NO2"] = Z_nox_NO2_list[i].ToString("0");
                            dtrow["Status"] = Z_nox_Status_list[i];
                            datatable.Rows.Add(dtrow);
                        }
                        // Each level writes to its own fixed file name with suffix Z, L, ML, MH or
                        // H.
                        csvwriter.SaveCSV(datatable, "C:/jcdatatxt/nofxywdjcdataZ.csv");
                    }
                    carinfor.noxMeter zeroresult = new carinfor.noxMeter();
                    // The cylinder identifier comes from the shared configuration object, with one
                    // field per gas level.
                    zeroresult.BqNo = NOfxyconfigdata.BqNO_zero;
                    zeroresult.co2bz = double.Parse(tbxCO2_0_bzz.Text.Trim());
                    zeroresult.co2clz = double.Parse(tbxCO2_0_scz.Text.Trim());
                    // Math.Round with zero digits uses banker's rounding, so 12.5 becomes 12 and
                    // 13.5 becomes 14.
                    zeroresult.nobz = Math.Round(double.Parse(tbxNO_0_bzz.Text.Trim()), 0);
                    zeroresult.noclz = Math.Round(double.Parse(tbxNO_0_scz.Text.Trim()), 0);
                    zeroresult.no2bz = Math.Round(double.Parse(tbxNO2_0_bzz.Text.Trim()), 0);
                    // The limit strings are constants written into every level's record: no
                    // absolute limit for CO2, 5.0 relative for CO2, and 25 absolute and 4.0
                    // relative for NO and NO2.
                    zeroresult.co2absxz = "";
                    zeroresult.co2relxz = "5.0";
                    zeroresult.noabsxz = "25";
                    zeroresult.norelxz = "4.0";
                    zeroresult.no2absxz = "25";
                    zeroresult.no2relxz = "4.0";
                    // The zero step stores relative errors as 0 and reads only the absolute part
                    // of each error box.
                    zeroresult.co2relwc = 0;
                    // The error box text is split on commas and the second piece is parsed. For a
                    // text such as "0.0%,0.3" this gives 0.3. A text with no comma throws
                    // IndexOutOfRangeException, which is reported by the catch.
                    zeroresult.co2abswc = double.Parse(tbxCO2_0_wc.Text.Split(',')[1]);
                    // Each verdict is true only when its box holds exactly "合格".
                    zeroresult.co2pd = tbxCO2_0_pd.Text=="合格"?true:false;
                    zeroresult.norelwc = 0;
                    zeroresult.noabswc = double.Parse(tbxNO_0_wc.Text.Split(',')[1]);
                    zeroresult.nopd = tbxNO_0_pd.Text=="合格"?true:false;
                    // The zero step reads the measured NO2 value regardless of needCheckNO2,
                    // unlike the other four levels.
                    zeroresult.no2clz = Math.Round(double.Parse(tbxNO2_0_scz.Text.Trim()), 0);
                    zeroresult.no2relwc = 0;
                    zeroresult.no2abswc = double.Parse(tbxNO2_0_wc.Text.Split(',')[1]);
                    zeroresult.no2pd = tbxNO2_0_pd.Text == "合格" ? true : false;
                    // The overall verdict passes only if the CO2, NO and NO2 verdicts all pass.
                    if (zeroresult.co2pd && zeroresult.nopd && zeroresult.no2pd)
                        zeroresult.bdjg = true;
                    else zeroresult.bdjg = false;
                    // The start and end times are taken unchanged from form fields set elsewhere
                    // in the class.
                    zeroresult.starttime = zerostarttime;
                    zeroresult.endtime = zeroendtime;
                    // The INI write happens after the CSV. If it throws, the CSV is already
                    // written but the flag stays false, so the next click repeats both writes.
                    noxini.writeCheckIni(zeroresult, "noxfivezero.ini");
                    hassaved_zero = true;
                }
                #endregion
                #region 保存低气检查结果
                // The low step has the same structure as the zero step, but it also reads relative
                // errors and depends on needCheckNO2 for the NO2 fields.
                if (tbxNO_l_pd.Text != ""&&!hassaved_low)
                {
                    datasaved += "保存低气检查结果成功.\r\n";
                    if (L_nox_Time_list.Count > 0)
                    {
                        DataTable datatable = new DataTable();
                        datatable.Columns.Add("Time");
                        datatable.Columns.Add("TimeCount");
                        datatable.Columns.Add("CO2");
                        datatable.Columns.Add("NO");
                        datatable.Columns.Add("NO2");
                        datatable.Columns.Add("Status");
                        DataRow dtrow = null;
                        for (int i = 0; i < L_nox_Time_list.Count; i++)
                        {
                            dtrow = datatable.NewRow();
                            dtrow["Time"] = L_nox_Time_list[i];
                            dtrow["TimeCount"] = i.ToString();
                            dtrow["CO2"] = L_nox_CO2_list[i].ToString("0.00");
                            dtrow["NO"] = L_nox_NO_list[i].ToString("0");
                            dtrow["NO2"] = L_nox_NO2_list[i].ToString("0");
                            dtrow["Status"] = L_nox_Status_list[i];
                            datatable.Rows.Add(dtrow);
                        }
                        csvwriter.SaveCSV(datatable, "C:/jcdatatxt/nofxywdjcdataL.csv");
                    }
                    carinfor.noxMeter lowresult = new carinfor.noxMeter();
                    lowresult.BqNo = NOfxyconfigdata.BqNO_low;
                    lowresult.co2bz = double.Parse(tbxCO2_l_bzz.Text.Trim());
                    lowresult.co2clz = double.Parse(tbxCO2_l_scz.Text.Trim());
                    lowresult.nobz = Math.Round(double.Parse(tbxNO_l_bzz.Text.Trim()), 0);
                    lowresult.noclz = Math.Round(double.Parse(tbxNO_l_scz.Text.Trim()), 0);
                    lowresult.no2bz = Math.Round(double.Parse(tbxNO2_l_bzz.Text.Trim()), 0);
                    lowresult.co2absxz = "";
                    lowresult.co2relxz = "5.0";
                    lowresult.noabsxz = "25";
                    lowresult.norelxz = "4.0";
                    lowresult.no2absxz = "25";
                    lowresult.no2relxz = "4.0";
                    // Relative and absolute errors come from the same box text. For "2.5%,3", the
                    // text before '%' gives 2.5 and the text after ',' gives 3.
                    lowresult.co2relwc = double.Parse(tbxCO2_l_wc.Text.Split('%')[0]);
                    lowresult.co2abswc = double.Parse(tbxCO2_l_wc.Text.Split(',')[1]);
                    lowresult.co2pd = tbxCO2_l_pd.Text == "合格" ? true : false;
                    lowresult.norelwc = double.Parse(tbxNO_l_wc.Text.Split('%')[0]);
                    lowresult.noabswc = double.Parse(tbxNO_l_wc.Text.Split(',')[1]);
                    lowresult.nopd = tbxNO_l_pd.Text == "合格" ? true : false;
                    // When NO2 must be checked, its measured value, errors and verdict come from
                    // the NO2 boxes; otherwise fixed values are filled in.
                    if (needCheckNO2)
                    {
                        if (tbxNO2_l_pd.Text == "")
                        {
                            // Returning here skips the summary message and every later section.
                            // Sections saved earlier on this click stay written and flagged, and
                            // this level's CSV is already written while its record is not, so its
                            // flag stays false.
                            MessageBox.Show("请先完成低气NO2检测");
                            return;
                        }
                        lowresult.no2clz = Math.Round(double.Parse(tbxNO2_l_scz.Text.Trim()), 0);
                        lowresult.no2relwc = double.Parse(tbxNO2_l_wc.Text.Split('%')[0]);
                        lowresult.no2abswc = double.Parse(tbxNO2_l_wc.Text.Split(',')[1]);
                        lowresult.no2pd = tbxNO2_l_pd.Text == "合格" ? true : false;
                    }
                    else
                    {
                        // Without an NO2 check, the standard value is stored as the measured
                        // value, both errors are 0 and the verdict is true. NO2 then never causes
                        // the overall verdict to fail.
                        lowresult.no2clz = Math.Round(double.Parse(tbxNO2_l_bzz.Text.Trim()), 0);
                        lowresult.no2relwc = 0;
                        lowresult.no2abswc = 0;
                        lowresult.no2pd = true;
                    }
                    // The combined verdict follows the same rule as the zero step, with NO2
                    // already forced to pass when it is not checked.
                    if (lowresult.co2pd && lowresult.nopd && lowresult.no2pd)
                        lowresult.bdjg = true;
                    else lowresult.bdjg = false;
                    lowresult.starttime = lowstarttime;
                    lowresult.endtime = lowendtime;
                    // The low record goes to its own INI file name, separate from the zero, mid
                    // and high records.
                    noxini.writeCheckIni(lowresult, "noxfivelow.ini");
                    hassaved_low = true;
                }
                #endregion
                #region 保存中低气检查结果
                // The mid-low step uses the same steps as the low step, with ML-prefixed sample
                // lists and _ml text boxes.
                if (tbxNO_ml_pd.Text != ""&&!hassaved_midlow)
                {
                    datasaved += "保存中低气检查结果成功.\r\n";
                    if (ML_nox_Time_list.Count > 0)
                    {
                        DataTable datatable = new DataTable();
                        datatable.Columns.Add("Time");
                        datatable.Columns.Add("TimeCount");
                        datatable.Columns.Add("CO2");
                        datatable.Columns.Add("NO");
                        datatable.Columns.Add("NO2");
                        datatable.Columns.Add("Status");
                        DataRow dtrow = null;
                        for (int i = 0; i < ML_nox_Time_list.Count; i++)
                        {
                            dtrow = datatable.NewRow();
                            dtrow["Time"] = ML_nox_Time_list[i];
                            dtrow["TimeCount"] = i.ToString();
                            dtrow["CO2"] = ML_nox_CO2_list[i].ToString("0.00");
                            dtrow["NO"] = ML_nox_NO_list[i].ToString("0");
                            dtrow["NO2"] = ML_nox_NO2_list[i].ToString("0");
                            dtrow["Status"] = ML_nox_Status_list[i];
                            datatable.Rows.Add(dtrow);
                        }
                        csvwriter.SaveCSV(datatable, "C:/jcdatatxt/nofxywdjcdataML.csv");
                    }
                    // The record fields are filled in the same order and with the same constant
                    // limits as the other levels, so every saved record has the same set of
                    // fields.
                    carinfor.noxMeter midlowresult = new carinfor.noxMeter();
                    midlowresult.BqNo = NOfxyconfigdata.BqNO_midlow;
                    midlowresult.co2bz = double.Parse(tbxCO2_ml_bzz.Text.Trim());
                    midlowresult.co2clz = double.Parse(tbxCO2_ml_scz.Text.Trim());
                    midlowresult.nobz = Math.Round(double.Parse(tbxNO_ml_bzz.Text.Trim()), 0);
                    midlowresult.noclz = Math.Round(double.Parse(tbxNO_ml_scz.Text.Trim()), 0);
                    midlowresult.no2bz = Math.Round(double.Parse(tbxNO2_ml_bzz.Text.Trim()), 0);
                    midlowresult.co2absxz = "";
                    midlowresult.co2relxz = "5.0";
                    midlowresult.noabsxz = "25";
                    midlowresult.norelxz = "4.0";
                    midlowresult.no2absxz = "25";
                    midlowresult.no2relxz = "4.0";
                    midlowresult.co2relwc = double.Parse(tbxCO2_ml_wc.Text.Split('%')[0]);
                    midlowresult.co2abswc = double.Parse(tbxCO2_ml_wc.Text.Split(',')[1]);
                    midlowresult.co2pd = tbxCO2_ml_pd.Text == "合格" ? true : false;
                    midlowresult.norelwc = double.Parse(tbxNO_ml_wc.Text.Split('%')[0]);
                    midlowresult.noabswc = double.Parse(tbxNO_ml_wc.Text.Split(',')[1]);
                    midlowresult.nopd = tbxNO_ml_pd.Text == "合格" ? true : false;
                    // The same NO2 gate as the low step applies here. An empty mid-low NO2 verdict
                    // stops the whole save at this point.
                    if (needCheckNO2)
                    {
                        if (tbxNO2_ml_pd.Text == "")
                        {
                            MessageBox.Show("请先完成中低气NO2检测");
                            return;
                        }
                        midlowresult.no2clz = Math.Round(double.Parse(tbxNO2_ml_scz.Text.Trim()), 0);
                        midlowresult.no2relwc = double.Parse(tbxNO2_ml_wc.Text.Split('%')[0]);
                        midlowresult.no2abswc = double.Parse(tbxNO2_ml_wc.Text.Split(',')[1]);
                        midlowresult.no2pd = tbxNO2_ml_pd.Text == "合格" ? true : false;
                    }
                    else
                    {
                        midlowresult.no2clz = Math.Round(double.Parse(tbxNO2_ml_bzz.Text.Trim()), 0);
                        midlowresult.no2relwc = 0;
                        midlowresult.no2abswc = 0;
                        midlowresult.no2pd = true;
                    }
                    if (midlowresult.co2pd && midlowresult.nopd && midlowresult.no2pd)
                        midlowresult.bdjg = true;
                    else midlowresult.bdjg = false;
                    midlowresult.starttime = midlowstarttime;
                    midlowresult.endtime = midlowendtime;
                    // The mid-low record is written to its own INI file, and the flag below is set
                    // only after this call returns.
                    noxini.writeCheckIni(midlowresult, "noxfivemidlow.ini");
                    hassaved_midlow = true;
                }
                #endregion
                #region 保存中高气检查结果
                // The mid-high step repeats the mid-low steps with MH-prefixed sample lists and
                // _mh text boxes.
                if (tbxNO_mh_pd.Text != ""&&!hassaved_midhigh)
                {
                    datasaved += "保存中高气检查结果成功.\r\n";
                    if (MH_nox_Time_list.Count > 0)
                    {
                        DataTable datatable = new DataTable();
                        datatable.Columns.Add("Time");
                        datatable.Columns.Add("TimeCount");
                        datatable.Columns.Add("CO2");
                        datatable.Columns.Add("NO");
                        datatable.Columns.Add("NO2");
                        datatable.Columns.Add("Status");
                        DataRow dtrow = null;
                        for (int i = 0; i < MH_nox_Time_list.Count; i++)
                        {
                            dtrow = datatable.NewRow();
                            dtrow["Time"] = MH_nox_Time_list[i];
                            dtrow["TimeCount"] = i.ToString();
                            dtrow["CO2"] = MH_nox_CO2_list[i].ToString("0.00");
                            dtrow["NO"] = MH_nox_NO_list[i].ToString("0");
                            dtrow["NO2"] = MH_nox_NO2_list[i].ToString("0");
                            dtrow["Status"] = MH_nox_Status_list[i];
                            datatable.Rows.Add(dtrow);
                        }
                        csvwriter.SaveCSV(datatable, "C:/jcdatatxt/nofxywdjcdataMH.csv");
                    }
                    carinfor.noxMeter midhighresult = new carinfor.noxMeter();
                    midhighresult.BqNo = NOfxyconfigdata.BqNO_midhigh;
                    midhighresult.co2bz = double.Parse(tbxCO2_mh_bzz.Text.Trim());
                    midhighresult.co2clz = double.Parse(tbxCO2_mh_scz.Text.Trim());
                    midhighresult.nobz = Math.Round(double.Parse(tbxNO_mh_bzz.Text.Trim()), 0);
                    midhighresult.noclz = Math.Round(double.Parse(tbxNO_mh_scz.Text.Trim()), 0);
                    midhighresult.no2bz = Math.Round(double.Parse(tbxNO2_mh_bzz.Text.Trim()), 0);
                    midhighresult.co2absxz = "";
                    midhighresult.co2relxz = "5.0";
                    midhighresult.noabsxz = "25";
                    midhighresult.norelxz = "4.0";
                    midhighresult.no2absxz = "25";
                    midhighresult.no2relxz = "4.0";
                    midhighresult.co2relwc = double.Parse(tbxCO2_mh_wc.Text.Split('%')[0]);
                    midhighresult.co2abswc = double.Parse(tbxCO2_mh_wc.Text.Split(',')[1]);
                    midhighresult.co2pd = tbxCO2_mh_pd.Text == "合格" ? true : false;
                    midhighresult.norelwc = double.Parse(tbxNO_mh_wc.Text.Split('%')[0]);
                    midhighresult.noabswc = double.Parse(tbxNO_mh_wc.Text.Split(',')[1]);
                    midhighresult.nopd = tbxNO_mh_pd.Text == "合格" ? true : false;
                    // The NO2 gate again: returning here leaves the zero, low and mid-low results
                    // that were saved earlier in place.
                    if (needCheckNO2)
                    {
                        if (tbxNO2_mh_pd.Text == "")
                        {
                            MessageBox.Show("请先完成中高气NO2检测");
                            return;
                        }
                        midhighresult.no2clz = Math.Round(double.Parse(tbxNO2_mh_scz.Text.Trim()), 0);
                        midhighresult.no2relwc = double.Parse(tbxNO2_mh_wc.Text.Split('%')[0]);
                        midhighresult.no2abswc = double.Parse(tbxNO2_mh_wc.Text.Split(',')[1]);
                        midhighresult.no2pd = tbxNO2_mh_pd.Text == "合格" ? true : false;
                    }
                    else
                    {
                        midhighresult.no2clz = Math.Round(double.Parse(tbxNO2_mh_bzz.Text.Trim()), 0);
                        midhighresult.no2relwc = 0;
                        midhighresult.no2abswc = 0;
                        midhighresult.no2pd = true;
                    }
                    if (midhighresult.co2pd && midhighresult.nopd && midhighresult.no2pd)
                        midhighresult.bdjg = true;
                    else midhighresult.bdjg = false;
                    midhighresult.starttime = midhighstarttime;
                    midhighresult.endtime = midhighendtime;
                    // The flag below is set only after a successful write, so a failure leaves
                    // this level to be saved again later.
                    noxini.writeCheckIni(midhighresult, "noxfivemidhigh.ini");
                    hassaved_midhigh = true;
                }
                #endregion
                #region 保存高气检查结果
                // The high step is the last section, with H-prefixed sample lists and _h text
                // boxes.
                if (tbxNO_h_pd.Text != ""&&!hassaved_high)
                {
                    datasaved += "保存高气检查结果成功.\r\n";
                    if (H_nox_Time_list.Count > 0)
                    {
                        DataTable datatable = new DataTable();
                        datatable.Columns.Add("Time");
                        datatable.Columns.Add("TimeCount");
                        datatable.Columns.Add("CO2");
                        datatable.Columns.Add("NO");
                        datatable.Columns.Add("NO2");
                        datatable.Columns.Add("Status");
                        DataRow dtrow = null;
                        for (int i = 0; i < H_nox_Time_list.Count; i++)
                        {
                            dtrow = datatable.NewRow();
                            dtrow["Time"] = H_nox_Time_list[i];
                            dtrow["TimeCount"] = i.ToString();
                            dtrow["CO2"] = H_nox_CO2_list[i].ToString("0.00");
                            dtrow["NO"] = H_nox_NO_list[i].ToString("0");
                            dtrow["NO2"] = H_nox_NO2_list[i].ToString("0");
                            dtrow["Status"] = H_nox_Status_list[i];
                            datatable.Rows.Add(dtrow);
                        }
                        csvwriter.SaveCSV(datatable, "C:/jcdatatxt/nofxywdjcdataH.csv");
                    }
                    carinfor.noxMeter highresult = new carinfor.noxMeter();
                    highresult.BqNo = NOfxyconfigdata.BqNO_high;
                    highresult.co2bz = double.Parse(tbxCO2_h_bzz.Text.Trim());
                    highresult.co2clz = double.Parse(tbxCO2_h_scz.Text.Trim());
                    highresult.nobz = Math.Round(double.Parse(tbxNO_h_bzz.Text.Trim()), 0);
                    highresult.noclz = Math.Round(double.Parse(tbxNO_h_scz.Text.Trim()), 0);
                    highresult.no2bz = Math.Round(double.Parse(tbxNO2_h_bzz.Text.Trim()), 0);
                    highresult.co2absxz = "";
                    highresult.co2relxz = "5.0";
                    highresult.noabsxz = "25";
                    highresult.norelxz = "4.0";
                    highresult.no2absxz = "25";
                    highresult.no2relxz = "4.0";
                    highresult.co2relwc = double.Parse(tbxCO2_h_wc.Text.Split('%')[0]);
                    highresult.co2abswc = double.Parse(tbxCO2_h_wc.Text.Split(',')[1]);
                    highresult.co2pd = tbxCO2_h_pd.Text == "合格" ? true : false;
                    highresult.norelwc = double.Parse(tbxNO_h_wc.Text.Split('%')[0]);
                    highresult.noabswc = double.Parse(tbxNO_h_wc.Text.Split(',')[1]);
                    highresult.nopd = tbxNO_h_pd.Text == "合格" ? true : false;
                    // An empty high NO2 verdict stops the save here, after every other section has
                    // already been handled.
                    if (needCheckNO2)
                    {
                        if (tbxNO2_h_pd.Text == "")
                        {
                            MessageBox.Show("请先完成高气NO2检测");
                            return;
                        }
                        highresult.no2clz = Math.Round(double.Parse(tbxNO2_h_scz.Text.Trim()), 0);
                        highresult.no2relwc = double.Parse(tbxNO2_h_wc.Text.Split('%')[0]);
                        highresult.no2abswc = double.Parse(tbxNO2_h_wc.Text.Split(',')[1]);
                        highresult.no2pd = tbxNO2_h_pd.Text == "合格" ? true : false;
                    }
                    else
                    {
                        highresult.no2clz = Math.Round(double.Parse(tbxNO2_h_bzz.Text.Trim()), 0);
                        highresult.no2relwc = 0;
                        highresult.no2abswc = 0;
                        highresult.no2pd = true;
                    }
                    // The overall verdict needs all three gas verdicts to pass.
                    if (highresult.co2pd && highresult.nopd && highresult.no2pd)
                        highresult.bdjg = true;
                    else highresult.bdjg = false;
                    highresult.starttime = highstarttime;
                    highresult.endtime = highendtime;
                    // The high record is written to its own INI file, completing the fixed set of
                    // five level files.
                    noxini.writeCheckIni(highresult, "noxfivehigh.ini");
                    hassaved_high = true;
                }
                #endregion
                // This point is reached only when no section returned early. An empty summary
                // means every section was either unfinished or already saved.
                if (datasaved == "")
                    MessageBox.Show("没有可保存的结果，请先进行相关测试");
                else
                    MessageBox.Show(datasaved);
            }
            catch (Exception ex)
            {
                // Every exception from parsing, list indexing or file writing ends up here. Only
                // its message is shown, and flags already set are not rolled back.
                MessageBox.Show("保存结果出错:"+ex.Message);
            }
        }
    }
}
