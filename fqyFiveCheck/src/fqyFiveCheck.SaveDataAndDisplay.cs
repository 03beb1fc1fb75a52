/*
 * Saves finished analyser check results and gives the form helpers to update controls from other
 * threads. saveData looks at the leak, zero (O2), low, mid-low, mid-high and high sections. It
 * saves each one whose verdict box is filled and whose hassaved_* flag is still false. A saved
 * section writes its sampled readings to a fixed CSV path and one record through analysismeterini,
 * then sets its flag so later calls skip it. The calibration-button handlers only raise the shared
 * isCali flag. Msg, Label_Msg and the setControl* methods post their changes to the UI thread when
 * needed.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using carinfor;
using CSVcontrol;
using Exhaust;
namespace fqyFiveCheck
{
    public partial class fqyFiveCheck:Form
    {
        /// <summary>
        /// Returns one success line for each section saved by this call, or an empty string when
        /// nothing was new. On any exception it shows a message box and returns "". Sections saved
        /// earlier in the same call stay flagged. The failing section keeps its flag false, so the
        /// next call tries it again.
        /// </summary>
        private string saveData()
        {
            try
            {
                string result = "";

                // A non-empty LabelFQYJL means a leak verdict exists. hassaved_leak stops the same
                // result from being written twice when the user saves again.
                if (LabelFQYJL.Text != "" && !hassaved_leak)
                {
                    // The success line is added before the write. If the write throws, the catch
                    // returns "", so this line is never shown.
                    result += "保存泄漏检查结果成功.\r\n";
                    fxyLeakCheckData fylinfor = new fxyLeakCheckData();
                    fylinfor.starttime = leakstarttime.ToString("yyyy-MM-dd HH:mm:ss");
                    // leakresult is "1" only when the verdict text is exactly "合格". Any other
                    // non-empty text, such as "不合格", gives "0".
                    fylinfor.leakresult = (LabelFQYJL.Text == "合格") ? "1" : "0";
                    fylinfor.checkresult = LabelFQYJL.Text;
                    analysismeterini.writeFxyLeakCheckIni(fylinfor,"fxyleakcheck.ini");
                    hassaved_leak = true;
                }

                // The zero section is saved once the O2 verdict box has text. The other three O2
                // boxes are read without any check.
                if (textBoxO2pd.Text != "" && !hassaved_zero)
                {
                    result += "保存零点检查结果成功.\r\n";

                    // The CSV is skipped when no samples were recorded. The ini record below is
                    // written either way.
                    if (Z_fqy_Time_list.Count > 0)
                    {
                        // Column order sets the CSV layout. O2 sits between CO2 and NO even though
                        // the row fills it later. Every column is untyped, so each cell holds a
                        // string that is formatted by hand.
                        DataTable csvz = new DataTable();
                        csvz.Columns.Add("Time");
                        csvz.Columns.Add("TimeCount");
                        csvz.Columns.Add("HC");
                        csvz.Columns.Add("CO");
                        csvz.Columns.Add("CO2");
                        csvz.Columns.Add("O2");
                        csvz.Columns.Add("NO");
                        csvz.Columns.Add("NO2");
                        csvz.Columns.Add("PEF");
                        csvz.Columns.Add("Status");
                        DataRow adrz = null;
                        // Every Z_ list is read by the index of Z_fqy_Time_list. Each parallel
                        // list must be at least that long, or the catch below aborts the whole
                        // save. TimeCount is the 0-based row index.
                        for (int tempint = 0; tempint < Z_fqy_Time_list.Count; tempint++)
                        {
                            adrz = csvz.NewRow();
                            adrz["Time"] = Z_fqy_Time_list[tempint];
                            adrz["TimeCount"] = tempint.ToString();
                            // HC, NO and NO2 are written as whole numbers, CO, CO2 and O2 with two
                            // decimals, and PEF with three. For example, an HC of 12.6 is stored
                            // as "13".
                            adrz["HC"] = Z_fqy_HC_list[tempint].ToString("0");
                            adrz["CO"] = Z_fqy_CO_list[tempint].ToString("0.00");
                            adrz["CO2"] = Z_fqy_CO2_list[tempint].ToString("0.00");
                            adrz["NO"] = Z_fqy_NO_list[tempint].ToString("0");
                            adrz["NO2"] = Z_fqy_NO2_list[tempint].ToString("0");
                            adrz["O2"] = Z_fqy_O2_list[tempint].ToString("0.00");
                            adrz["PEF"] = Z_fqy_pef_list[tempint].ToString("0.000");
                            adrz["Status"] = Z_fqy_Status_list[tempint];
                            csvz.Rows.Add(adrz);
                        }
                        // The zero-gas samples always go to this fixed file name. Each level below
                        // has its own suffix (L, ML, MH, H).
                        csvwriter.SaveCSV(csvz, "C:/jcdatatxt/fqywdjcdataZ.csv");
                    }
                    
                    // The zero record keeps every gas standard and measured value at 0 and the PEF
                    // and C3H8 text empty or "0". Only the O2 fields carry data. lx is "1" here,
                    // while the four gas-level records use "0".
                    analysismeterInidata fylinforz = new analysismeterInidata();
                    fylinforz.BqNo = fqyconfigdata.BqNO_zero;
                    fylinforz.Pef = "";
                    fylinforz.c3h8 = "0";
                    fylinforz.Cobz = 0;
                    fylinforz.Coclz = 0;
                    fylinforz.Co2bz = 0;
                    fylinforz.Co2clz = 0;
                    fylinforz.Nobz = 0;
                    fylinforz.Noclz = 0;
                    fylinforz.No2bz = 0;
                    fylinforz.No2clz = 0;
                    fylinforz.Hcbz = 0;
                    fylinforz.Hcclz = 0;
                    fylinforz.lx = "1";
                    fylinforz.o2bz = textBoxO2_bzz.Text;
                    fylinforz.o2clz = textBoxO2_clz.Text;
                    // The O2 error box holds relative and absolute errors, as its column heading
                    // shows. For "1.2%,0.05", the part before the first '%' gives "1.2" and the
                    // part after the first ',' gives "0.05". Text with no comma makes [1] throw,
                    // which ends the save through the catch.
                    fylinforz.o2pc = textBoxO2_wc.Text.Split('%')[0];
                    fylinforz.o2abswc = textBoxO2_wc.Text.Split(',')[1];
                    fylinforz.o2pd = textBoxO2pd.Text;
                    // The limit values are fixed strings repeated in all five records. Changing a
                    // limit means editing every section, not just this one.
                    fylinforz.o2absxz = "0.1";
                    fylinforz.o2relxz = "";
                    fylinforz.hcabsxz = "4";
                    fylinforz.hcrelxz = "3.0";
                    fylinforz.coabsxz = "0.02";
                    fylinforz.corelxz = "3.0";
                    fylinforz.co2absxz = "0.3";
                    fylinforz.co2relxz = "3.0";
                    fylinforz.noabsxz = "25";
                    fylinforz.norelxz = "4.0";
                    fylinforz.no2absxz = "25";
                    fylinforz.no2relxz = "4.0";
                    // Jzds and Gdjz are written with the same constants in every record.
                    fylinforz.Jzds = 4;
                    fylinforz.Gdjz = "1";
                    // Bzsm starts with the time of saving, not of the check. Here nothing follows
                    // the comma, while the gas-level records append the PEF value.
                    fylinforz.Bzsm =DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ",";
                    fylinforz.Copc = "";
                    fylinforz.Co2pc = "";
                    fylinforz.Hcpc = "";
                    fylinforz.Nopc = "";
                    fylinforz.No2pc = "";
                    fylinforz.coabswc = "";
                    fylinforz.co2abswc = "";
                    fylinforz.hcabswc = "";
                    fylinforz.noabswc = "";
                    fylinforz.no2abswc ="" ;
                    fylinforz.copd = "";
                    fylinforz.co2pd = "";
                    fylinforz.hcpd = "";
                    fylinforz.nopd = "";
                    fylinforz.no2pd = "";
                    // For the zero check, the overall result Bdjg is the O2 verdict text itself.
                    // The gas levels derive theirs from five verdicts.
                    fylinforz.Bdjg = textBoxO2pd.Text;
                    // Starttime comes from zerostarttime, so the record keeps when the check began
                    // even if the save happens much later.
                    fylinforz.Starttime = zerostarttime.ToString("yyyy-MM-dd HH:mm:ss");
                    analysismeterini.writeanalysismeterIni(fylinforz, "fxyfivezero.ini");
                   
                    hassaved_zero = true;
                }

                //低气
                if (tbxHC_l_pd.Text != "" && !hassaved_low)
                {
                    // Only the HC verdict box gates this section. Every other low-gas box is
                    // parsed below, and an empty or non-numeric one throws FormatException, which
                    // aborts the save.
                    result += "保存低气检查结果成功.\r\n";

                    //保存csv
                    if (L_fqy_Time_list.Count > 0)
                    {
                        // The same ten-column layout and formats as the zero CSV, filled from the
                        // L_ lists.
                        DataTable csvl = new DataTable();
                        csvl.Columns.Add("Time");
                        csvl.Columns.Add("TimeCount");
                        csvl.Columns.Add("HC");
                        csvl.Columns.Add("CO");
                        csvl.Columns.Add("CO2");
                        csvl.Columns.Add("O2");
                        csvl.Columns.Add("NO");
                        csvl.Columns.Add("NO2");
                        csvl.Columns.Add("PEF");
                        csvl.Columns.Add("Status");
                        DataRow adrl = null;
                        for (int tempint = 0; tempint < L_fqy_Time_list.Count; tempint++)
                        {
                            adrl = csvl.NewRow();
                            adrl["Time"] = L_fqy_Time_list[tempint];
                            adrl["TimeCount"] = tempint.ToString();
                            adrl["HC"] = L_fqy_HC_list[tempint].ToString("0");
                            adrl["CO"] = L_fqy_CO_list[tempint].ToString("0.00");
                            adrl["CO2"] = L_fqy_CO2_list[tempint].ToString("0.00");
                            adrl["NO"] = L_fqy_NO_list[tempint].ToString("0");
                            adrl["NO2"] = L_fqy_NO2_list[tempint].ToString("0");
                            adrl["O2"] = L_fqy_O2_list[tempint].ToString("0.00");
                            adrl["PEF"] = L_fqy_pef_list[tempint].ToString("0.000");
                            adrl["Status"] = L_fqy_Status_list[tempint];
                            csvl.Rows.Add(adrl);
                        }
                        // The low-gas samples go to the file with the L suffix.
                        csvwriter.SaveCSV(csvl, "C:/jcdatatxt/fqywdjcdataL.csv");
                    }

                    //保存ini
                    analysismeterInidata fylinforl = new analysismeterInidata();
                    // The low record uses its own cylinder number from the config. Each level
                    // reads a different BqNO_* field.
                    fylinforl.BqNo = fqyconfigdata.BqNO_low;
                    fylinforl.Pef = tbxpef_l_bzz.Text;
                    fylinforl.c3h8 = tbxC3H8_l_bzz.Text;
                    // CO and CO2 are kept as parsed floats with their decimals. NO and NO2 go
                    // through Math.Round, which rounds ties to even. For example, 120.5 becomes
                    // 120 and 121.5 becomes 122.
                    fylinforl.Cobz = float.Parse(tbxCO_l_bzz.Text.Trim());
                    fylinforl.Coclz = float.Parse(tbxCO_l_scz.Text.Trim());
                    fylinforl.Co2bz = float.Parse(tbxCO2_l_bzz.Text.Trim());
                    fylinforl.Co2clz = float.Parse(tbxCO2_l_scz.Text.Trim());
                    fylinforl.Nobz = (float)Math.Round(double.Parse(tbxNO_l_bzz.Text.Trim()));
                    fylinforl.Noclz = (float)Math.Round(double.Parse(tbxNO_l_scz.Text.Trim()));
                    fylinforl.No2bz = (float)Math.Round(double.Parse(tbxNO2_l_bzz.Text.Trim()));
                    fylinforl.No2clz = (float)Math.Round(double.Parse(tbxNO2_l_scz.Text.Trim()));
                    // The HC standard is not read from tbxHC_l_bzz. It is the C3H8 standard times
                    // PEF, rounded. For example, C3H8 200 × PEF 0.520 = 104.0, stored as 104.
                    fylinforl.Hcbz = (float)Math.Round(double.Parse(tbxC3H8_l_bzz.Text.Trim()) * double.Parse(tbxpef_l_bzz.Text.Trim()));
                    // The HC measured value comes from its own box and is rounded like NO.
                    fylinforl.Hcclz = (float)Math.Round(double.Parse(tbxHC_l_scz.Text.Trim()));
                    // The O2 fields stay empty because this level has no O2 check.
                    fylinforl.lx = "0";
                    fylinforl.o2bz = "";
                    fylinforl.o2clz = "";
                    fylinforl.o2pc = "";
                    fylinforl.o2abswc = "";
                    fylinforl.o2pd = "";
                    fylinforl.hcabsxz = "4";
                    fylinforl.hcrelxz = "3.0";
                    fylinforl.coabsxz = "0.02";
                    fylinforl.corelxz = "3.0";
                    fylinforl.co2absxz = "0.3";
                    fylinforl.co2relxz = "3.0";
                    fylinforl.noabsxz = "25";
                    fylinforl.norelxz = "4.0";
                    fylinforl.no2absxz = "25";
                    fylinforl.no2relxz = "4.0";
                    fylinforl.Jzds = 4;
                    fylinforl.Gdjz = "1";
                    // PEF is parsed and then turned back into text through float's default
                    // formatting. So "0.520" appears as "0.52" after the timestamp and comma.
                    fylinforl.Bzsm = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "," + float.Parse(tbxpef_l_bzz.Text.Trim());
                    // Each error box must hold "relative%...,absolute". For "2.1%,0.03", Copc gets
                    // "2.1" and coabswc gets "0.03". If the text has no '%', the whole text
                    // becomes the relative part.
                    fylinforl.Copc = tbxCO_l_wc.Text.Split('%')[0];
                    fylinforl.Co2pc = tbxCO2_l_wc.Text.Split('%')[0];
                    fylinforl.Hcpc = tbxHC_l_wc.Text.Split('%')[0];
                    fylinforl.Nopc = tbxNO_l_wc.Text.Split('%')[0];
                    fylinforl.No2pc = tbxNO2_l_wc.Text.Split('%')[0];
                    // Index [1] needs at least one comma in each error box. Otherwise
                    // IndexOutOfRangeException aborts the save and no ini is written for this
                    // level.
                    fylinforl.coabswc = tbxCO_l_wc.Text.Split(',')[1];
                    fylinforl.co2abswc = tbxCO2_l_wc.Text.Split(',')[1];
                    fylinforl.hcabswc = tbxHC_l_wc.Text.Split(',')[1];
                    fylinforl.noabswc = tbxNO_l_wc.Text.Split(',')[1];
                    fylinforl.no2abswc = tbxNO2_l_wc.Text.Split(',')[1];
                    // The verdict texts are copied unchanged into the record.
                    fylinforl.copd = tbxCO_l_pd.Text;
                    fylinforl.co2pd = tbxCO2_l_pd.Text;
                    fylinforl.hcpd = tbxHC_l_pd.Text;
                    fylinforl.nopd = tbxNO_l_pd.Text;
                    fylinforl.no2pd = tbxNO2_l_pd.Text;

                    // The level passes only when all five gas verdicts read exactly "合格". An empty
                    // box or any other text makes Bdjg "不合格". C3H8 and PEF carry no verdict and do
                    // not count.
                    if (fylinforl.copd == "合格" && fylinforl.co2pd == "合格" && fylinforl.hcpd == "合格" && fylinforl.nopd == "合格" && fylinforl.no2pd == "合格")
                    {
                        fylinforl.Bdjg = "合格";
                    }
                    else
                    {
                        fylinforl.Bdjg = "不合格";
                    }
                    // lowstarttime is written as the start of this level's check, in the same
                    // format as the other levels.
                    fylinforl.Starttime = lowstarttime.ToString("yyyy-MM-dd HH:mm:ss");
                    // Each level writes a record of the same shape to its own ini file name.
                    analysismeterini.writeanalysismeterIni(fylinforl, "fxyfivelow.ini");
                    // The flag is set only after the ini write returns. A failure anywhere above
                    // leaves this level unsaved so it can be retried.
                    hassaved_low = true;
                }

                //中低气
                if (tbxHC_ml_pd.Text != "" && !hassaved_midlow)
                {
                    // Mid-low repeats the low-gas steps with the _ml boxes, the ML_ lists,
                    // BqNO_midlow and midlowstarttime.
                    result += "保存中低气检查结果成功.\r\n";

                    //保存csv
                    if (ML_fqy_Time_list.Count > 0)
                    {
                        // The mid-low CSV needs every ML_ list to be at least as long as
                        // ML_fqy_Time_list.
                        DataTable csvml = new DataTable();
                        csvml.Columns.Add("Time");
                        csvml.Columns.Add("TimeCount");
                        csvml.Columns.Add("HC");
                        csvml.Columns.Add("CO");
                        csvml.Columns.Add("CO2");
                        csvml.Columns.Add("O2");
                        csvml.Columns.Add("NO");
                        csvml.Columns.Add("NO2");
                        csvml.Columns.Add("PEF");
                        csvml.Columns.Add("Status");
                        DataRow adrml = null;
                        for (int tempint = 0; tempint < ML_fqy_Time_list.Count; tempint++)
                        {
                            adrml = csvml.NewRow();
                            adrml["Time"] = ML_fqy_Time_list[tempint];
                            adrml["TimeCount"] = tempint.ToString();
                            adrml["HC"] = ML_fqy_HC_list[tempint].ToString("0");
                            adrml["CO"] = ML_fqy_CO_list[tempint].ToString("0.00");
                            adrml["CO2"] = ML_fqy_CO2_list[tempint].ToString("0.00");
                            adrml["NO"] = ML_fqy_NO_list[tempint].ToString("0");
                            adrml["NO2"] = ML_fqy_NO2_list[tempint].ToString("0");
                            adrml["O2"] = ML_fqy_O2_list[tempint].ToString("0.00");
                            adrml["PEF"] = ML_fqy_pef_list[tempint].ToString("0.000");
                            adrml["Status"] = ML_fqy_Status_list[tempint];
                            csvml.Rows.Add(adrml);
                        }
                        // The mid-low samples go to the file with the ML suffix.
                        csvwriter.SaveCSV(csvml, "C:/jcdatatxt/fqywdjcdataML.csv");
                    }

                    //保存ini
                    analysismeterInidata fylinforml = new analysismeterInidata();
                    fylinforml.BqNo = fqyconfigdata.BqNO_midlow;
                    fylinforml.Pef = tbxpef_ml_bzz.Text;
                    fylinforml.c3h8 = tbxC3H8_ml_bzz.Text;
                    fylinforml.Cobz = float.Parse(tbxCO_ml_bzz.Text.Trim());
                    fylinforml.Coclz = float.Parse(tbxCO_ml_scz.Text.Trim());
                    fylinforml.Co2bz = float.Parse(tbxCO2_ml_bzz.Text.Trim());
                    fylinforml.Co2clz = float.Parse(tbxCO2_ml_scz.Text.Trim());
                    fylinforml.Nobz = (float)Math.Round(double.Parse(tbxNO_ml_bzz.Text.Trim()));
                    fylinforml.Noclz = (float)Math.Round(double.Parse(tbxNO_ml_scz.Text.Trim()));
                    fylinforml.No2bz = (float)Math.Round(double.Parse(tbxNO2_ml_bzz.Text.Trim()));
                    fylinforml.No2clz = (float)Math.Round(double.Parse(tbxNO2_ml_scz.Text.Trim()));
                    // The HC standard is again C3H8 × PEF, rounded, taken from the mid-low boxes.
                    fylinforml.Hcbz = (float)Math.Round(double.Parse(tbxC3H8_ml_bzz.Text.Trim()) * double.Parse(tbxpef_ml_bzz.Text.Trim()));
                    fylinforml.Hcclz = (float)Math.Round(double.Parse(tbxHC_ml_scz.Text.Trim()));
                    fylinforml.lx = "0";
                    fylinforml.o2bz = "";
                    fylinforml.o2clz = "";
                    fylinforml.o2pc = "";
                    fylinforml.o2abswc = "";
                    fylinforml.o2pd = "";
                    fylinforml.hcabsxz = "4";
                    fylinforml.hcrelxz = "3.0";
                    fylinforml.coabsxz = "0.02";
                    fylinforml.corelxz = "3.0";
                    fylinforml.co2absxz = "0.3";
                    fylinforml.co2relxz = "3.0";
                    fylinforml.noabsxz = "25";
                    fylinforml.norelxz = "4.0";
                    fylinforml.no2absxz = "25";
                    fylinforml.no2relxz = "4.0";
                    fylinforml.Jzds = 4;
                    fylinforml.Gdjz = "1";
                    fylinforml.Bzsm = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "," + float.Parse(tbxpef_ml_bzz.Text.Trim());
                    // The same "relative%,absolute" split, so the mid-low error boxes must follow
                    // that form.
                    fylinforml.Copc = tbxCO_ml_wc.Text.Split('%')[0];
                    fylinforml.Co2pc = tbxCO2_ml_wc.Text.Split('%')[0];
                    fylinforml.Hcpc = tbxHC_ml_wc.Text.Split('%')[0];
                    fylinforml.Nopc = tbxNO_ml_wc.Text.Split('%')[0];
                    fylinforml.No2pc = tbxNO2_ml_wc.Text.Split('%')[0];
                    fylinforml.coabswc = tbxCO_ml_wc.Text.Split(',')[1];
                    fylinforml.co2abswc = tbxCO2_ml_wc.Text.Split(',')[1];
                    fylinforml.hcabswc = tbxHC_ml_wc.Text.Split(',')[1];
                    fylinforml.noabswc = tbxNO_ml_wc.Text.Split(',')[1];
                    fylinforml.no2abswc = tbxNO2_ml_wc.Text.Split(',')[1];
                    fylinforml.copd = tbxCO_ml_pd.Text;
                    fylinforml.co2pd = tbxCO2_ml_pd.Text;
                    fylinforml.hcpd = tbxHC_ml_pd.Text;
                    fylinforml.nopd = tbxNO_ml_pd.Text;
                    fylinforml.no2pd = tbxNO2_ml_pd.Text;

                    // Mid-low passes only when all five verdicts are exactly "合格".
                    if (fylinforml.copd == "合格" && fylinforml.co2pd == "合格" && fylinforml.hcpd == "合格" && fylinforml.nopd == "合格" && fylinforml.no2pd == "合格")
                    {
                        fylinforml.Bdjg = "合格";
                    }
                    else
                    {
                        fylinforml.Bdjg = "不合格";
                    }
                    fylinforml.Starttime = midlowstarttime.ToString("yyyy-MM-dd HH:mm:ss");
                    // The mid-low record goes to its own ini file, and its flag is set after the
                    // write.
                    analysismeterini.writeanalysismeterIni(fylinforml, "fxyfivemidlow.ini");
                    hassaved_midlow = true;
                }

                //中高气
                if (tbxHC_mh_pd.Text != "" && !hassaved_midhigh)
                {
                    // Mid-high repeats the steps with the _mh boxes, the MH_ lists, BqNO_midhigh
                    // and midhighstarttime.
                    result += "保存中高气检查结果成功.\r\n";

                    //保存csv
                    if (MH_fqy_Time_list.Count > 0)
                    {
                        DataTable csvmh = new DataTable();
                        csvmh.Columns.Add("Time");
                        csvmh.Columns.Add("TimeCount");
                        csvmh.Columns.Add("HC");
                        csvmh.Columns.Add("CO");
                        csvmh.Columns.Add("CO2");
                        csvmh.Columns.Add("O2");
                        csvmh.Columns.Add("NO");
                        csvmh.Columns.Add("NO2");
                        csvmh.Columns.Add("PEF");
                        csvmh.Columns.Add("Status");
                        DataRow adrmh = null;
                        for (int tempint = 0; tempint < MH_fqy_Time_list.Count; tempint++)
                        {
                            adrmh = csvmh.NewRow();
                            adrmh["Time"] = MH_fqy_Time_list[tempint];
                            adrmh["TimeCount"] = tempint.ToString();
                            adrmh["HC"] = MH_fqy_HC_list[tempint].ToString("0");
                            adrmh["CO"] = MH_fqy_CO_list[tempint].ToString("0.00");
                            adrmh["CO2"] = MH_fqy_CO2_list[tempint].ToString("0.00");
                            adrmh["NO"] = MH_fqy_NO_list[tempint].ToString("0");
                            adrmh["NO2"] = MH_fqy_NO2_list[tempint].ToString("0");
                            adrmh["O2"] = MH_fqy_O2_list[tempint].ToString("0.00");
                            adrmh["PEF"] = MH_fqy_pef_list[tempint].ToString("0.000");
                            adrmh["Status"] = MH_fqy_Status_list[tempint];
                            csvmh.Rows.Add(adrmh);
                        }
                        // The mid-high samples go to the file with the MH suffix.
                        csvwriter.SaveCSV(csvmh, "C:/jcdatatxt/fqywdjcdataMH.csv");
                    }

                    //保存ini
                    analysismeterInidata fylinformh = new analysismeterInidata();
                    fylinformh.BqNo = fqyconfigdata.BqNO_midhigh;
                    fylinformh.Pef = tbxpef_mh_bzz.Text;
                    fylinformh.c3h8 = tbxC3H8_mh_bzz.Text;
                    fylinformh.Cobz = float.Parse(tbxCO_mh_bzz.Text.Trim());
                    fylinformh.Coclz = float.Parse(tbxCO_mh_scz.Text.Trim());
                    fylinformh.Co2bz = float.Parse(tbxCO2_mh_bzz.Text.Trim());
                    fylinformh.Co2clz = float.Parse(tbxCO2_mh_scz.Text.Trim());
                    fylinformh.Nobz = (float)Math.Round(double.Parse(tbxNO_mh_bzz.Text.Trim()));
                    fylinformh.Noclz = (float)Math.Round(double.Parse(tbxNO_mh_scz.Text.Trim()));
                    fylinformh.No2bz = (float)Math.Round(double.Parse(tbxNO2_mh_bzz.Text.Trim()));
                    fylinformh.No2clz = (float)Math.Round(double.Parse(tbxNO2_mh_scz.Text.Trim()));
                    // The HC standard is C3H8 × PEF from the mid-high boxes, rounded to a whole
                    // number.
                    fylinformh.Hcbz = (float)Math.Round(double.Parse(tbxC3H8_mh_bzz.Text.Trim()) * double.Parse(tbxpef_mh_bzz.Text.Trim()));
                    fylinformh.Hcclz = (float)Math.Round(double.Parse(tbxHC_mh_scz.Text.Trim()));
                    fylinformh.lx = "0";
                    fylinformh.o2bz = "";
                    fylinformh.o2clz = "";
                    fylinformh.o2pc = "";
                    fylinformh.o2abswc = "";
                    fylinformh.o2pd = "";
                    fylinformh.hcabsxz = "4";
                    fylinformh.hcrelxz = "3.0";
                    fylinformh.coabsxz = "0.02";
                    fylinformh.corelxz = "3.0";
                    fylinformh.co2absxz = "0.3";
                    fylinformh.co2relxz = "3.0";
                    fylinformh.noabsxz = "25";
                    fylinformh.norelxz = "4.0";
                    fylinformh.no2absxz = "25";
                    fylinformh.no2relxz = "4.0";
                    fylinformh.Jzds = 4;
                    fylinformh.Gdjz = "1";
                    fylinformh.Bzsm = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "," + float.Parse(tbxpef_mh_bzz.Text.Trim());
                    // The mid-high error boxes are split the same way. Missing separators abort
                    // the save through the catch.
                    fylinformh.Copc = tbxCO_mh_wc.Text.Split('%')[0];
                    fylinformh.Co2pc = tbxCO2_mh_wc.Text.Split('%')[0];
                    fylinformh.Hcpc = tbxHC_mh_wc.Text.Split('%')[0];
                    fylinformh.Nopc = tbxNO_mh_wc.Text.Split('%')[0];
                    fylinformh.No2pc = tbxNO2_mh_wc.Text.Split('%')[0];
                    fylinformh.coabswc = tbxCO_mh_wc.Text.Split(',')[1];
                    fylinformh.co2abswc = tbxCO2_mh_wc.Text.Split(',')[1];
                    fylinformh.hcabswc = tbxHC_mh_wc.Text.Split(',')[1];
                    fylinformh.noabswc = tbxNO_mh_wc.Text.Split(',')[1];
                    fylinformh.no2abswc = tbxNO2_mh_wc.Text.Split(',')[1];
                    fylinformh.copd = tbxCO_mh_pd.Text;
                    fylinformh.co2pd = tbxCO2_mh_pd.Text;
                    fylinformh.hcpd = tbxHC_mh_pd.Text;
                    fylinformh.nopd = tbxNO_mh_pd.Text;
                    fylinformh.no2pd = tbxNO2_mh_pd.Text;

                    // Mid-high passes only when every gas verdict is exactly "合格".
                    if (fylinformh.copd == "合格" && fylinformh.co2pd == "合格" && fylinformh.hcpd == "合格" && fylinformh.nopd == "合格" && fylinformh.no2pd == "合格")
                    {
                        fylinformh.Bdjg = "合格";
                    }
                    else
                    {
                        fylinformh.Bdjg = "不合格";
                    }
                    fylinformh.Starttime = midhighstarttime.ToString("yyyy-MM-dd HH:mm:ss");
                    // The mid-high record goes to its own ini file before the flag is set.
                    analysismeterini.writeanalysismeterIni(fylinformh, "fxyfivemidhigh.ini");
                    hassaved_midhigh = true;
                }
                // High gas is the last section and follows the same steps with the _h boxes, the
                // H_ lists, BqNO_high and highstarttime.
                if (tbxHC_h_pd.Text != "" && !hassaved_high)
                {
                    result += "保存高气检查结果成功.\r\n";

                    //保存csv
                    if (H_fqy_Time_list.Count > 0)
                    {
                        DataTable csvh = new DataTable();
                        csvh.Columns.Add("Time");
                        csvh.Columns.Add("TimeCount");
                        csvh.Columns.Add("HC");
                        csvh.Columns.Add("CO");
                        csvh.Columns.Add("CO2");
                        csvh.Columns.Add("O2");
                        csvh.Columns.Add("NO");
                        csvh.Columns.Add("NO2");
                        csvh.Columns.Add("PEF");
                        csvh.Columns.Add("Status");
                        DataRow adrh = null;
                        for (int tempint = 0; tempint < H_fqy_Time_list.Count; tempint++)
                        {
                            adrh = csvh.NewRow();
                            adrh["Time"] = H_fqy_Time_list[tempint];
                            adrh["TimeCount"] = tempint.ToString();
                            adrh["HC"] = H_fqy_HC_list[tempint].ToString("0");
                            adrh["CO"] = H_fqy_CO_list[tempint].ToString("0.00");
                            adrh["CO2"] = H_fqy_CO2_list[tempint].ToString("0.00");
                            adrh["NO"] = H_fqy_NO_list[tempint].ToString("0");
                            adrh["NO2"] = H_fqy_NO2_list[tempint].ToString("0");
                            adrh["O2"] = H_fqy_O2_list[tempint].ToString("0.00");
                            adrh["PEF"] = H_fqy_pef_list[tempint].ToString("0.000");
                            adrh["Status"] = H_fqy_Status_list[tempint];
                            csvh.Rows.Add(adrh);
                        }
                        // The high-gas samples go to the file with the H suffix.
                        csvwriter.SaveCSV(csvh, "C:/jcdatatxt/fqywdjcdataH.csv");
                    }

                    //保存ini
                    analysismeterInidata fylinforh = new analysismeterInidata();
                    fylinforh.BqNo = fqyconfigdata.BqNO_high;
                    fylinforh.Pef = tbxpef_h_bzz.Text;
                    fylinforh.c3h8 = tbxC3H8_h_bzz.Text;
                    fylinforh.Cobz = float.Parse(tbxCO_h_bzz.Text.Trim());
                    fylinforh.Coclz = float.Parse(tbxCO_h_scz.Text.Trim());
                    fylinforh.Co2bz = float.Parse(tbxCO2_h_bzz.Text.Trim());
                    fylinforh.Co2clz = float.Parse(tbxCO2_h_scz.Text.Trim());
                    fylinforh.Nobz = (float)Math.Round(double.Parse(tbxNO_h_bzz.Text.Trim()));
                    fylinforh.Noclz = (float)Math.Round(double.Parse(tbxNO_h_scz.Text.Trim()));
                    fylinforh.No2bz = (float)Math.Round(double.Parse(tbxNO2_h_bzz.Text.Trim()));
                    fylinforh.No2clz = (float)Math.Round(double.Parse(tbxNO2_h_scz.Text.Trim()));
                    // The high HC standard is C3H8 × PEF, rounded. For example, 3200 × 0.505 =
                    // 1616.
                    fylinforh.Hcbz = (float)Math.Round(double.Parse(tbxC3H8_h_bzz.Text.Trim()) * double.Parse(tbxpef_h_bzz.Text.Trim()));
                    fylinforh.Hcclz = (float)Math.Round(double.Parse(tbxHC_h_scz.Text.Trim()));
                    fylinforh.lx = "0";
                    fylinforh.o2bz = "";
                    fylinforh.o2clz = "";
                    fylinforh.o2pc = "";
                    fylinforh.o2abswc = "";
                    fylinforh.o2pd = "";
                    fylinforh.hcabsxz = "4";
                    fylinforh.hcrelxz = "3.0";
                    fylinforh.coabsxz = "0.02";
                    fylinforh.corelxz = "3.0";
                    fylinforh.co2absxz = "0.3";
                    fylinforh.co2relxz = "3.0";
                    fylinforh.noabsxz = "25";
                    fylinforh.norelxz = "4.0";
                    fylinforh.no2absxz = "25";
                    fylinforh.no2relxz = "4.0";
                    fylinforh.Jzds = 4;
                    fylinforh.Gdjz = "1";
                    fylinforh.Bzsm = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "," + float.Parse(tbxpef_h_bzz.Text.Trim());
                    // The high-level error boxes need both a '%' and a comma for the relative and
                    // absolute parts.
                    fylinforh.Copc = tbxCO_h_wc.Text.Split('%')[0];
                    fylinforh.Co2pc = tbxCO2_h_wc.Text.Split('%')[0];
                    fylinforh.Hcpc = tbxHC_h_wc.Text.Split('%')[0];
                    fylinforh.Nopc = tbxNO_h_wc.Text.Split('%')[0];
                    fylinforh.No2pc = tbxNO2_h_wc.Text.Split('%')[0];
                    fylinforh.coabswc = tbxCO_h_wc.Text.Split(',')[1];
                    fylinforh.co2abswc = tbxCO2_h_wc.Text.Split(',')[1];
                    fylinforh.hcabswc = tbxHC_h_wc.Text.Split(',')[1];
                    fylinforh.noabswc = tbxNO_h_wc.Text.Split(',')[1];
                    fylinforh.no2abswc = tbxNO2_h_wc.Text.Split(',')[1];
                    fylinforh.copd = tbxCO_h_pd.Text;
                    fylinforh.co2pd = tbxCO2_h_pd.Text;
                    fylinforh.hcpd = tbxHC_h_pd.Text;
                    fylinforh.nopd = tbxNO_h_pd.Text;
                    fylinforh.no2pd = tbxNO2_h_pd.Text;

                    // High passes only when all five verdicts are exactly "合格".
                    if (fylinforh.copd == "合格" && fylinforh.co2pd == "合格" && fylinforh.hcpd == "合格" && fylinforh.nopd == "合格" && fylinforh.no2pd == "合格")
                    {
                        fylinforh.Bdjg = "合格";
                    }
                    else
                    {
                        fylinforh.Bdjg = "不合格";
                    }
                    fylinforh.Starttime = highstarttime.ToString("yyyy-MM-dd HH:mm:ss");
                    analysismeterini.writeanalysismeterIni(fylinforh, "fxyfivehigh.ini");
                    hassaved_high = true;
                }
                // Holds only the lines for sections saved in this call, in the order leak, zero,
                // low, mid-low, mid-high, high.
                return result;
            }
            catch (Exception ex) { MessageBox.Show("保存结果出错:" + ex.Message); return ""; }
            
        }

        /// <summary>
        /// The layout starts this button hidden. The handler only sets isCali to true and never
        /// clears it.
        /// </summary>
        private void buttonhighcali_Click(object sender, EventArgs e)
        {
            isCali = true;
        }
        /// <summary>
        /// Also starts hidden in the layout. It sets the same isCali flag as the high-gas button,
        /// so the flag alone does not tell which button was pressed.
        /// </summary>
        private void buttonO2_cali_Click(object sender, EventArgs e)
        {
            isCali = true;
        }
        /// <summary>
        /// Both updates are posted to the form's UI thread with BeginInvoke, so this method returns
        /// at once and can be called from any thread. The text is queued before the centering, so
        /// the centering runs after the text change and can use the label's new width. BeginInvoke
        /// needs the form's window handle to exist.
        /// </summary>
        public void Msg(Label Msgowner, Panel Msgfather, string Msgstr, bool IsDisplay = false)
        {  //对标签实现局中显示
            this.BeginInvoke(new wtlsb(Msg_Show), Msgowner, Msgstr, IsDisplay);     //在线程中更改显示信息
            this.BeginInvoke(new wtlp(Msg_Position), Msgowner, Msgfather);//在线程中更改位置
        }

        public void Label_Msg(Label Msgowner, string Msgstr)
        {
            // Posts the text change with no repositioning, so the label keeps its current
            // location.
            this.BeginInvoke(new wtlm(Label_Show), Msgowner, Msgstr);     //在线程中更改显示信息
        }
        #region "委托定义区域"

        public void Label_Show(Label Msgowner, string Msgstr)
        {
            // Runs on the UI thread when reached through Label_Msg's BeginInvoke.
            Msgowner.Text = Msgstr;
        }
        public void Msg_Show(Label Msgowner, string Msgstr, bool Update_DB)
        {
            // Runs on the UI thread and sets only the label's text.
            Msgowner.Text = Msgstr;
        }
        public void Msg_Position(Label Msgowner, Panel Msgfather)
        {
            // Centres the label horizontally and leaves its Y unchanged. For example, a 200-wide
            // label in the 760-wide prompt panel moves to x = 280. A label as wide as the panel or
            // wider is pinned to x = 0.
            if (Msgowner.Width < Msgfather.Width)
                Msgowner.Location = new Point((Msgfather.Width - Msgowner.Width) / 2, Msgowner.Location.Y);
            else
                Msgowner.Location = new Point(0, Msgowner.Location.Y);
        }
        public void setControlText(Control control, string text)
        {
            // Off the UI thread the change is posted and applied later, so the caller must not
            // read the text back right away. On the UI thread it is set immediately.
            if (control.InvokeRequired)
            {
                // The lambda captures the control and receives the text through BeginInvoke's
                // argument array.
                Action<string> actionDelegate = (x) => { control.Text = x; };
                control.BeginInvoke(actionDelegate, text);
            }
            else
            {
                control.Text = text;
            }
        }

        public void setControlEnable(Control control, bool enable)
        {
            // Follows the same rule as setControlText: posted from other threads, applied at once
            // on the UI thread.
            if (control.InvokeRequired)
            {
                // The enabled state arrives as the delegate's argument, so only the value passed
                // at the time of the call is applied.
                Action<bool> actionDelegate = (x) => { control.Enabled = x; };
                control.BeginInvoke(actionDelegate, enable);
            }
            else
            {
                control.Enabled = enable;
            }
        }

        /// <summary>
        /// Same threading rule as setControlText: posted from other threads, applied at once on the
        /// UI thread. Asked of the form: a control never shown yet has no window of its own (under
        /// Mono it then reports no invoke needed and would get its window on the calling thread).
        /// </summary>
        public void setControlVisible(Control control, bool visible)
        {
            if (this.InvokeRequired)
            {
                Action<bool> actionDelegate = (x) => { control.Visible = x; };
                this.BeginInvoke(actionDelegate, visible);
            }
            else
            {
                control.Visible = visible;
            }
        }
        #endregion
    }
}
