/*
 * Saves up to six finished analyzer checks: leak, zero, low, mid-low, mid-high and high. Each
 * check is saved only when its result box on the form is non-empty and its saved flag is still
 * false, so clicking again skips checks already written. For each gas level, the parallel sample
 * lists collected during the test become a DataTable written to that level's CSV. An
 * analysismeterInidata record is then built from the form's textboxes plus fixed tolerance strings
 * and written to that level's INI file. Success messages pile up in one string shown at the end,
 * and any exception stops the remaining checks and shows only the error text.
 */
using System;
using System.IO.Ports;

using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using carinfor;
using CSVcontrol;
using Exhaust;




namespace fqyFiveCheck
{
	public partial class fqyFiveCheck : Form
	{
		/// <summary>
		/// Click handler that runs the checks in fixed order: leak, zero, low, mid-low, mid-high,
		/// high. A later check is reached only if every earlier one finished without throwing.
		/// </summary>
		private void buttonSavedata_Click(object sender, EventArgs e)
		{
			try
			{
				// Collects one success line per check that passes its gate. It stays empty when
				// nothing qualifies, which picks the "nothing to save" message at the end.
				string stSavedataresult = "";
				
				
				// The success line is appended before the INI write. If the write throws, the
				// catch shows only the exception text, so lines gathered so far are never
				// displayed.
				if (LabelFQYJL.Text != "" && !hassaved_leak)
				{
					stSavedataresult = stSavedataresult + "保存泄漏检查结果成功.\r\n";
					fxyLeakCheckData dt = new fxyLeakCheckData();
					  dt.starttime = leakstarttime.ToString("yyyy-MM-dd HH:mm:ss");
					  // The flag is "1" only when the label text is exactly 合格 (pass). Any other
					  // non-empty text, such as 不合格, gives "0".
					  dt.leakresult = LabelFQYJL.Text == "合格" ? "1" : "0";
					  dt.checkresult = LabelFQYJL.Text;
					  analysismeterini.writeFxyLeakCheckIni(dt, "fxyleakcheck.ini");
					// The flag is set only after the write returns. A write that throws leaves it
					// false, so the next click retries this check.
					hassaved_leak = true;
				}
				//zero
				if (textBoxO2pd.Text != "" && !hassaved_zero)
				{
					stSavedataresult = stSavedataresult + "保存零点检查结果成功.\r\n";
					// The CSV is skipped when no samples were recorded, but the INI record below
					// is still written.
					if (Z_fqy_Time_list.Count > 0)
					{
						// Cells are filled by column name, so the O2 column can sit before NO here
						// even though it is assigned later.
						DataTable detail = new DataTable();
						detail.Columns.Add("Time");
						detail.Columns.Add("TimeCount");
						detail.Columns.Add("HC");
						detail.Columns.Add("CO");
						detail.Columns.Add("CO2");
						detail.Columns.Add("O2");
						detail.Columns.Add("NO");
						detail.Columns.Add("NO2");
						detail.Columns.Add("PEF");
						detail.Columns.Add("Status");

						DataRow drow = null;
						// The one index i reads every Z_ list. Each list must hold at least as
						// many items as the time list, or the indexer throws and the catch reports
						// it.
						for (int i = 0; i < Z_fqy_Time_list.Count; i++)
						{
							drow = detail.NewRow();
							drow["Time"] = Z_fqy_Time_list[i];
							// TimeCount is the zero-based row index, so the first sample gets "0",
							// not an elapsed time.
							drow["TimeCount"] = i.ToString();
							// The "0" format rounds to a whole number, so 12.6 is written as "13".
							// The "0.00" and "0.000" formats fix two and three decimals.
							drow["HC"] = Z_fqy_HC_list[i].ToString("0");
							drow["CO"] = Z_fqy_CO_list[i].ToString("0.00");
							drow["CO2"] = Z_fqy_CO2_list[i].ToString("0.00");
							drow["NO"] = Z_fqy_NO_list[i].ToString("0");
							drow["NO2"] = Z_fqy_NO2_list[i].ToString("0");
							drow["O2"] = Z_fqy_O2_list[i].ToString("0.00");
							drow["PEF"] = Z_fqy_pef_list[i].ToString("0.000");
							drow["Status"] = Z_fqy_Status_list[i];

							detail.Rows.Add(drow);
						}
						// Each level writes to its own fixed file name, and only the letter suffix
						// Z, L, ML, MH or H differs.
						CSVcontrol.csvwriter.SaveCSV(detail, "C:/jcdatatxt/fqywdjcdataZ.csv");
					}
					// The zero record leaves every CO, CO2, NO, NO2 and HC number at 0 and every
					// text field empty. Only the O2 fields carry data, and lx is "1" here but "0"
					// in the four gas-level records.
					analysismeterInidata dt = new analysismeterInidata();
					  dt.BqNo = fqyconfigdata.BqNO_zero;
					  dt.Pef = "";
					  dt.c3h8 = "0";
					  dt.Cobz = 0.0f;
					  dt.Coclz = 0.0f;
					  dt.Co2bz = 0.0f;
					  dt.Co2clz = 0.0f;
					  dt.Nobz = 0;
					  dt.Noclz = 0;
					  dt.No2bz = 0;
					  dt.No2clz = 0;
					  dt.Hcbz = 0;
					  dt.Hcclz = 0;
					  dt.lx = "1";
					  dt.o2bz = textBoxO2_bzz.Text;
					  dt.o2clz = textBoxO2_clz.Text;
					  // The error box is expected to look like "1.2%,0.05". Text before the first
					  // '%' is kept as the relative error ("1.2") and text after the first ',' as
					  // the absolute error ("0.05"). With no comma, index [1] throws
					  // IndexOutOfRangeException, which the catch reports.
					  dt.o2pc = textBoxO2_wc.Text.Split('%')[0];
					  dt.o2abswc = textBoxO2_wc.Text.Split(',')[1];
					  dt.o2pd = textBoxO2pd.Text;
					  // These tolerance strings are the same constants written into every level's
					  // record. Only o2relxz stays empty.
					  dt.o2absxz = "0.1";
					  dt.o2relxz = "";
					  dt.hcabsxz = "4";
					  dt.hcrelxz = "3.0";
					  dt.coabsxz = "0.02";
					  dt.corelxz = "3.0";
					  dt.co2absxz = "0.3";
					  dt.co2relxz = "3.0";
					  dt.noabsxz = "25";
					  dt.norelxz = "4.0";
					  dt.no2absxz = "25";
					  dt.no2relxz = "4.0";
					  dt.Jzds = 4;
					  dt.Gdjz = "1";
					  // The timestamp is saved time, not start time. The trailing comma leaves the
					  // PEF slot empty, while the gas levels append the PEF value after it.
					  dt.Bzsm = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ",";
					  dt.Copc = "";
					  dt.Co2pc = "";
					  dt.Hcpc = "";
					  dt.Nopc = "";
					  dt.No2pc = "";
					  dt.coabswc = "";
					  dt.co2abswc = "";
					  dt.hcabswc = "";
					  dt.noabswc = "";
					  dt.no2abswc = "";
					  dt.copd = "";
					  dt.co2pd = "";
					  dt.hcpd = "";
					  dt.nopd = "";
					  dt.no2pd = "";
					  // For zero, the overall result is the O2 judgment text as shown, not
					  // recomputed.
					  dt.Bdjg = textBoxO2pd.Text;
					  // Start time comes from zerostarttime, which is recorded elsewhere in the
					  // class; only the save time uses DateTime.Now.
					  dt.Starttime = zerostarttime.ToString("yyyy-MM-dd HH:mm:ss");
					analysismeterini.writeanalysismeterIni(dt, "fxyfivezero.ini");
					hassaved_zero = true;
				}
				//low
				if (tbxHC_l_pd.Text != "" && !hassaved_low)
				{
					stSavedataresult = stSavedataresult + "保存低气检查结果成功.\r\n";
					if (L_fqy_Time_list.Count > 0)
					{
						DataTable detail = new DataTable();
						detail.Columns.Add("Time");
						detail.Columns.Add("TimeCount");
						detail.Columns.Add("HC");
						detail.Columns.Add("CO");
						detail.Columns.Add("CO2");
						detail.Columns.Add("O2");
						detail.Columns.Add("NO");
						detail.Columns.Add("NO2");
						detail.Columns.Add("PEF");
						detail.Columns.Add("Status");
						
						DataRow drow = null;
						for (int i = 0; i < L_fqy_Time_list.Count; i++)
						{
							drow = detail.NewRow();
							drow["Time"] = L_fqy_Time_list[i];
							drow["TimeCount"] = i.ToString();
							drow["HC"] = L_fqy_HC_list[i].ToString("0");
							drow["CO"] = L_fqy_CO_list[i].ToString("0.00");
							drow["CO2"] = L_fqy_CO2_list[i].ToString("0.00");
							drow["NO"] = L_fqy_NO_list[i].ToString("0");
							drow["NO2"] = L_fqy_NO2_list[i].ToString("0");
							drow["O2"] = L_fqy_O2_list[i].ToString("0.00");
							drow["PEF"] = L_fqy_pef_list[i].ToString("0.000");
							drow["Status"] = L_fqy_Status_list[i];
							
							detail.Rows.Add(drow);
						}		
						CSVcontrol.csvwriter.SaveCSV(detail, "C:/jcdatatxt/fqywdjcdataL.csv");
					}
					analysismeterInidata dt = new analysismeterInidata();
					  dt.BqNo = fqyconfigdata.BqNO_low;
					  dt.Pef = tbxpef_l_bzz.Text;
					  dt.c3h8 = tbxC3H8_l_bzz.Text;
					  // float.Parse uses the current culture and throws FormatException on empty
					  // or non-numeric text. That aborts this and every later check, but leaves
					  // earlier ones marked saved.
					  dt.Cobz = float.Parse( tbxCO_l_bzz.Text.Trim());
					  dt.Coclz = float.Parse(tbxCO_l_scz.Text.Trim());
					  dt.Co2bz = float.Parse(tbxCO2_l_bzz.Text.Trim());
					  dt.Co2clz = float.Parse(tbxCO2_l_scz.Text.Trim());
					  // NO and NO2 are rounded to whole numbers. Math.Round with 0 digits rounds
					  // halves to even, so 12.5 gives 12 and 13.5 gives 14.
					  dt.Nobz = (float)Math.Round(double.Parse(tbxNO_l_bzz.Text.Trim()),0);
					  dt.Noclz = (float)Math.Round(double.Parse(tbxNO_l_scz.Text.Trim()), 0);
					  dt.No2bz = (float)Math.Round(double.Parse(tbxNO2_l_bzz.Text.Trim()), 0);
					  dt.No2clz = (float)Math.Round(double.Parse(tbxNO2_l_scz.Text.Trim()), 0); 
					              // The HC standard value is derived, not read: C3H8 standard ×
					              // PEF, rounded. For example, 200 × 0.52 = 104.
					              dt.Hcbz = (float)Math.Round(double.Parse(tbxC3H8_l_bzz.Text.Trim()) * double.Parse(tbxpef_l_bzz.Text.Trim()), 0);
					              dt.Hcclz = (float)Math.Round(double.Parse(tbxHC_l_scz.Text.Trim()), 0);
					              dt.lx = "0";
					              dt.o2bz = "";
					              dt.o2clz = "";
					              dt.o2pc = "";
					              dt.o2abswc = "";
					              dt.o2pd = "";
					              dt.hcabsxz = "4";
					              dt.hcrelxz = "3.0";
					              dt.coabsxz = "0.02";
					              dt.corelxz = "3.0";
					              dt.co2absxz = "0.3";
					              dt.co2relxz = "3.0";
					              dt.noabsxz = "25";
					              dt.norelxz = "4.0";
					              dt.no2absxz = "25";
					              dt.no2relxz = "4.0";
					              dt.Jzds = 4;
					              dt.Gdjz = "1";
					              // PEF is parsed to float and turned back into text, so an entry
					              // like "0.520" is saved as "0.52" after the comma.
					              dt.Bzsm = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "," + float.Parse(tbxpef_l_bzz.Text.Trim());
					              // Each gas's error box is split the same way as the O2 box. The
					              // part before '%' is the relative error and the part after ','
					              // the absolute one, and a missing comma throws.
					              dt.Copc = tbxCO_l_wc.Text.Split('%')[0];
					              dt.Co2pc = tbxCO2_l_wc.Text.Split('%')[0];
					              dt.Hcpc = tbxHC_l_wc.Text.Split('%')[0];
					              dt.Nopc = tbxNO_l_wc.Text.Split('%')[0];
					              dt.No2pc = tbxNO2_l_wc.Text.Split('%')[0];
					              dt.coabswc = tbxCO_l_wc.Text.Split(',')[1];
					              dt.co2abswc = tbxCO2_l_wc.Text.Split(',')[1];
					              dt.hcabswc = tbxHC_l_wc.Text.Split(',')[1];
					              dt.noabswc = tbxNO_l_wc.Text.Split(',')[1];
					              dt.no2abswc = tbxNO2_l_wc.Text.Split(',')[1];
					              dt.copd = tbxCO_l_pd.Text;
					              dt.co2pd = tbxCO2_l_pd.Text;
					              dt.hcpd = tbxHC_l_pd.Text;
					              dt.nopd = tbxNO_l_pd.Text;
					              dt.no2pd = tbxNO2_l_pd.Text;
					              // The level passes only if all five per-gas judgments read
					              // exactly 合格. An empty box or any other text makes it 不合格.
					              if (dt.copd == "合格" && dt.co2pd == "合格" && dt.hcpd == "合格" && dt.nopd == "合格" && dt.no2pd == "合格")
						{
							dt.Bdjg = "合格"; 
						}
						else
						{
							dt.Bdjg = "不合格"; 
						}
						// Uses the low level's own start time, recorded elsewhere when that test
						// began.
						dt.Starttime = lowstarttime.ToString("yyyy-MM-dd HH:mm:ss");
					// The file name is fixed per level, so levels never share a file.
					analysismeterini.writeanalysismeterIni(dt, "fxyfivelow.ini");
					
					hassaved_low = true;
				}
				
				//mid-low
				if (tbxHC_ml_pd.Text != "" && !hassaved_midlow)
				{
					stSavedataresult = stSavedataresult + "保存中低气检查结果成功.\r\n";
					// The CSV depends only on ML_fqy_Time_list having items. The other ML lists
					// are indexed in step with it.
					if (ML_fqy_Time_list.Count > 0)
					{
						DataTable detail = new DataTable();
						detail.Columns.Add("Time");
						detail.Columns.Add("TimeCount");
						detail.Columns.Add("HC");
						detail.Columns.Add("CO");
						detail.Columns.Add("CO2");
						detail.Columns.Add("O2");
						detail.Columns.Add("NO");
						detail.Columns.Add("NO2");
						detail.Columns.Add("PEF");
						detail.Columns.Add("Status");

						DataRow drow = null;
						for (int i = 0; i < ML_fqy_Time_list.Count; i++)
						{
							drow = detail.NewRow();
							drow["Time"] = ML_fqy_Time_list[i];
							drow["TimeCount"] = i.ToString();
							drow["HC"] = ML_fqy_HC_list[i].ToString("0");
							drow["CO"] = ML_fqy_CO_list[i].ToString("0.00");
							drow["CO2"] = ML_fqy_CO2_list[i].ToString("0.00");
							drow["NO"] = ML_fqy_NO_list[i].ToString("0");
							drow["NO2"] = ML_fqy_NO2_list[i].ToString("0");
							drow["O2"] = ML_fqy_O2_list[i].ToString("0.00");
							drow["PEF"] = ML_fqy_pef_list[i].ToString("0.000");
							drow["Status"] = ML_fqy_Status_list[i];

							detail.Rows.Add(drow);
						}
						CSVcontrol.csvwriter.SaveCSV(detail, "C:/jcdatatxt/fqywdjcdataML.csv");
					}
					analysismeterInidata dt = new analysismeterInidata();
					  dt.BqNo = fqyconfigdata.BqNO_midlow;
					  dt.Pef = tbxpef_ml_bzz.Text;
					  dt.c3h8 = tbxC3H8_ml_bzz.Text;
					  dt.Cobz = float.Parse(tbxCO_ml_bzz.Text.Trim());
					  dt.Coclz = float.Parse(tbxCO_ml_scz.Text.Trim());
					  dt.Co2bz = float.Parse(tbxCO2_ml_bzz.Text.Trim());
					  dt.Co2clz = float.Parse(tbxCO2_ml_scz.Text.Trim());
					  dt.Nobz = (float)Math.Round(double.Parse(tbxNO_ml_bzz.Text.Trim()), 0);
					  dt.Noclz = (float)Math.Round(double.Parse(tbxNO_ml_scz.Text.Trim()), 0);
					  dt.No2bz = (float)Math.Round(double.Parse(tbxNO2_ml_bzz.Text.Trim()), 0);
					  dt.No2clz = (float)Math.Round(double.Parse(tbxNO2_ml_scz.Text.Trim()), 0);
					  // Same derivation as low: C3H8 standard × PEF, rounded half to even to a
					  // whole number.
					  dt.Hcbz = (float)Math.Round(double.Parse(tbxC3H8_ml_bzz.Text.Trim()) * double.Parse(tbxpef_ml_bzz.Text.Trim()), 0);
					  dt.Hcclz = (float)Math.Round(double.Parse(tbxHC_ml_scz.Text.Trim()), 0);
					  dt.lx = "0";
					  dt.o2bz = "";
					  dt.o2clz = "";
					  dt.o2pc = "";
					  dt.o2abswc = "";
					  dt.o2pd = "";
					  dt.hcabsxz = "4";
					  dt.hcrelxz = "3.0";
					  dt.coabsxz = "0.02";
					  dt.corelxz = "3.0";
					  dt.co2absxz = "0.3";
					  dt.co2relxz = "3.0";
					  dt.noabsxz = "25";
					  dt.norelxz = "4.0";
					  dt.no2absxz = "25";
					  dt.no2relxz = "4.0";
					  dt.Jzds = 4;
					  dt.Gdjz = "1";
					  dt.Bzsm = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "," + float.Parse(tbxpef_ml_bzz.Text.Trim());
					  dt.Copc = tbxCO_ml_wc.Text.Split('%')[0];
					  dt.Co2pc = tbxCO2_ml_wc.Text.Split('%')[0];
					  dt.Hcpc = tbxHC_ml_wc.Text.Split('%')[0];
					  dt.Nopc = tbxNO_ml_wc.Text.Split('%')[0];
					  dt.No2pc = tbxNO2_ml_wc.Text.Split('%')[0];
					  // A missing comma in any of these five boxes throws here, before the INI
					  // write and before hassaved_midlow is set.
					  dt.coabswc = tbxCO_ml_wc.Text.Split(',')[1];
					  dt.co2abswc = tbxCO2_ml_wc.Text.Split(',')[1];
					  dt.hcabswc = tbxHC_ml_wc.Text.Split(',')[1];
					  dt.noabswc = tbxNO_ml_wc.Text.Split(',')[1];
					  dt.no2abswc = tbxNO2_ml_wc.Text.Split(',')[1];
					  dt.copd = tbxCO_ml_pd.Text;
					  dt.co2pd = tbxCO2_ml_pd.Text;
					  dt.hcpd = tbxHC_ml_pd.Text;
					  dt.nopd = tbxNO_ml_pd.Text;
					  dt.no2pd = tbxNO2_ml_pd.Text;
					  // All five judgments must equal 合格 exactly for an overall pass.
					  if (dt.copd == "合格" && dt.co2pd == "合格" && dt.hcpd == "合格" && dt.nopd == "合格" && dt.no2pd == "合格")
						{
							dt.Bdjg = "合格"; 
						}
						else
						{
							dt.Bdjg = "不合格"; 
						}
						
						dt.Starttime = midlowstarttime.ToString("yyyy-MM-dd HH:mm:ss");
					analysismeterini.writeanalysismeterIni(dt, "fxyfivemidlow.ini");
					
					// Setting the flag last means a second click after success skips mid-low
					// entirely.
					hassaved_midlow = true;
				}
				
				//mid-high
				if (tbxHC_mh_pd.Text != "" && !hassaved_midhigh)
				{
					stSavedataresult = stSavedataresult + "保存中高气检查结果成功.\r\n";
					if (MH_fqy_Time_list.Count > 0)
					{
						DataTable detail = new DataTable();
						detail.Columns.Add("Time");
						detail.Columns.Add("TimeCount");
						detail.Columns.Add("HC");
						detail.Columns.Add("CO");
						detail.Columns.Add("CO2");
						detail.Columns.Add("O2");
						detail.Columns.Add("NO");
						detail.Columns.Add("NO2");
						detail.Columns.Add("PEF");
						detail.Columns.Add("Status");

						DataRow drow = null;
						for (int i = 0; i < MH_fqy_Time_list.Count; i++)
						{
							drow = detail.NewRow();
							drow["Time"] = MH_fqy_Time_list[i];
							drow["TimeCount"] = i.ToString();
							drow["HC"] = MH_fqy_HC_list[i].ToString("0");
							drow["CO"] = MH_fqy_CO_list[i].ToString("0.00");
							drow["CO2"] = MH_fqy_CO2_list[i].ToString("0.00");
							drow["NO"] = MH_fqy_NO_list[i].ToString("0");
							drow["NO2"] = MH_fqy_NO2_list[i].ToString("0");
							drow["O2"] = MH_fqy_O2_list[i].ToString("0.00");
							drow["PEF"] = MH_fqy_pef_list[i].ToString("0.000");
							drow["Status"] = MH_fqy_Status_list[i];

							detail.Rows.Add(drow);
						}
						CSVcontrol.csvwriter.SaveCSV(detail, "C:/jcdatatxt/fqywdjcdataMH.csv");
					}
					analysismeterInidata dt = new analysismeterInidata();
					  dt.BqNo = fqyconfigdata.BqNO_midhigh;
					  dt.Pef = tbxpef_mh_bzz.Text;
					  dt.c3h8 = tbxC3H8_mh_bzz.Text;
					  dt.Cobz = float.Parse(tbxCO_mh_bzz.Text.Trim());
					  dt.Coclz = float.Parse(tbxCO_mh_scz.Text.Trim());
					  dt.Co2bz = float.Parse(tbxCO2_mh_bzz.Text.Trim());
					  dt.Co2clz = float.Parse(tbxCO2_mh_scz.Text.Trim());
					  dt.Nobz = (float)Math.Round(double.Parse(tbxNO_mh_bzz.Text.Trim()), 0);
					  dt.Noclz = (float)Math.Round(double.Parse(tbxNO_mh_scz.Text.Trim()), 0);
					  dt.No2bz = (float)Math.Round(double.Parse(tbxNO2_mh_bzz.Text.Trim()), 0);
					  dt.No2clz = (float)Math.Round(double.Parse(tbxNO2_mh_scz.Text.Trim()), 0);
					  // HC standard value again equals C3H8 × PEF, rounded.
					  dt.Hcbz = (float)Math.Round(double.Parse(tbxC3H8_mh_bzz.Text.Trim()) * double.Parse(tbxpef_mh_bzz.Text.Trim()), 0);
					  dt.Hcclz = (float)Math.Round(double.Parse(tbxHC_mh_scz.Text.Trim()), 0);
					  dt.lx = "0";
					  dt.o2bz = "";
					  dt.o2clz = "";
					  dt.o2pc = "";
					  dt.o2abswc = "";
					  dt.o2pd = "";
					  dt.hcabsxz = "4";
					  dt.hcrelxz = "3.0";
					  dt.coabsxz = "0.02";
					  dt.corelxz = "3.0";
					  dt.co2absxz = "0.3";
					  dt.co2relxz = "3.0";
					  dt.noabsxz = "25";
					  dt.norelxz = "4.0";
					  dt.no2absxz = "25";
					  dt.no2relxz = "4.0";
					  dt.Jzds = 4;
					  dt.Gdjz = "1";
					  dt.Bzsm = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "," + float.Parse(tbxpef_mh_bzz.Text.Trim());
					  dt.Copc = tbxCO_mh_wc.Text.Split('%')[0];
					  dt.Co2pc = tbxCO2_mh_wc.Text.Split('%')[0];
					  dt.Hcpc = tbxHC_mh_wc.Text.Split('%')[0];
					  dt.Nopc = tbxNO_mh_wc.Text.Split('%')[0];
					  dt.No2pc = tbxNO2_mh_wc.Text.Split('%')[0];
					  dt.coabswc = tbxCO_mh_wc.Text.Split(',')[1];
					  dt.co2abswc = tbxCO2_mh_wc.Text.Split(',')[1];
					  dt.hcabswc = tbxHC_mh_wc.Text.Split(',')[1];
					  dt.noabswc = tbxNO_mh_wc.Text.Split(',')[1];
					  dt.no2abswc = tbxNO2_mh_wc.Text.Split(',')[1];
					  dt.copd = tbxCO_mh_pd.Text;
					  dt.co2pd = tbxCO2_mh_pd.Text;
					  dt.hcpd = tbxHC_mh_pd.Text;
					  dt.nopd = tbxNO_mh_pd.Text;
					  dt.no2pd = tbxNO2_mh_pd.Text;
					  // Overall pass requires all five gas judgments to read exactly 合格.
					  if (dt.copd == "合格" && dt.co2pd == "合格" && dt.hcpd == "合格" && dt.nopd == "合格" && dt.no2pd == "合格")
						{
							dt.Bdjg = "合格"; 
						}
						else
						{
							dt.Bdjg = "不合格"; 
						}
						dt.Starttime = midhighstarttime.ToString("yyyy-MM-dd HH:mm:ss");
					analysismeterini.writeanalysismeterIni(dt, "fxyfivemidhigh.ini");
					
					hassaved_midhigh = true;
				}
				
				//high
				if (tbxHC_h_pd.Text != "" && !hassaved_high)
				{
					stSavedataresult = stSavedataresult + "保存高气检查结果成功.\r\n";
					if (H_fqy_Time_list.Count > 0)
					{
						DataTable detail = new DataTable();
						detail.Columns.Add("Time");
						detail.Columns.Add("TimeCount");
						detail.Columns.Add("HC");
						detail.Columns.Add("CO");
						detail.Columns.Add("CO2");
						detail.Columns.Add("O2");
						detail.Columns.Add("NO");
						detail.Columns.Add("NO2");
						detail.Columns.Add("PEF");
						detail.Columns.Add("Status");

						DataRow drow = null;
						for (int i = 0; i < H_fqy_Time_list.Count; i++)
						{
							drow = detail.NewRow();
							drow["Time"] = H_fqy_Time_list[i];
							drow["TimeCount"] = i.ToString();
							drow["HC"] = H_fqy_HC_list[i].ToString("0");
							drow["CO"] = H_fqy_CO_list[i].ToString("0.00");
							drow["CO2"] = H_fqy_CO2_list[i].ToString("0.00");
							drow["NO"] = H_fqy_NO_list[i].ToString("0");
							drow["NO2"] = H_fqy_NO2_list[i].ToString("0");
							drow["O2"] = H_fqy_O2_list[i].ToString("0.00");
							drow["PEF"] = H_fqy_pef_list[i].ToString("0.000");
							drow["Status"] = H_fqy_Status_list[i];

							detail.Rows.Add(drow);
						}
						CSVcontrol.csvwriter.SaveCSV(detail, "C:/jcdatatxt/fqywdjcdataH.csv");
					}
					analysismeterInidata dt = new analysismeterInidata();
					  dt.BqNo = fqyconfigdata.BqNO_high;
					  dt.Pef = tbxpef_h_bzz.Text;
					  dt.c3h8 = tbxC3H8_h_bzz.Text;
					  dt.Cobz = float.Parse(tbxCO_h_bzz.Text.Trim());
					  dt.Coclz = float.Parse(tbxCO_h_scz.Text.Trim());
					  dt.Co2bz = float.Parse(tbxCO2_h_bzz.Text.Trim());
					  dt.Co2clz = float.Parse(tbxCO2_h_scz.Text.Trim());
					  dt.Nobz = (float)Math.Round(double.Parse(tbxNO_h_bzz.Text.Trim()), 0);
					  dt.Noclz = (float)Math.Round(double.Parse(tbxNO_h_scz.Text.Trim()), 0);
					  dt.No2bz = (float)Math.Round(double.Parse(tbxNO2_h_bzz.Text.Trim()), 0);
					  dt.No2clz = (float)Math.Round(double.Parse(tbxNO2_h_scz.Text.Trim()), 0);
					  // HC standard value equals C3H8 × PEF, rounded half to even.
					  dt.Hcbz = (float)Math.Round(double.Parse(tbxC3H8_h_bzz.Text.Trim()) * double.Parse(tbxpef_h_bzz.Text.Trim()), 0);
					  dt.Hcclz = (float)Math.Round(double.Parse(tbxHC_h_scz.Text.Trim()), 0);
					  dt.lx = "0";
					  dt.o2bz = "";
					  dt.o2clz = "";
					  dt.o2pc = "";
					  dt.o2abswc = "";
					  dt.o2pd = "";
					  dt.hcabsxz = "4";
					  dt.hcrelxz = "3.0";
					  dt.coabsxz = "0.02";
					  dt.corelxz = "3.0";
					  dt.co2absxz = "0.3";
					  dt.co2relxz = "3.0";
					  dt.noabsxz = "25";
					  dt.norelxz = "4.0";
					  dt.no2absxz = "25";
					  dt.no2relxz = "4.0";
					  dt.Jzds = 4;
					  dt.Gdjz = "1";
					  dt.Bzsm = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "," + float.Parse(tbxpef_h_bzz.Text.Trim());
					  dt.Copc = tbxCO_h_wc.Text.Split('%')[0];
					  dt.Co2pc = tbxCO2_h_wc.Text.Split('%')[0];
					  dt.Hcpc = tbxHC_h_wc.Text.Split('%')[0];
					  dt.Nopc = tbxNO_h_wc.Text.Split('%')[0];
					  dt.No2pc = tbxNO2_h_wc.Text.Split('%')[0];
					  dt.coabswc = tbxCO_h_wc.Text.Split(',')[1];
					  dt.co2abswc = tbxCO2_h_wc.Text.Split(',')[1];
					  dt.hcabswc = tbxHC_h_wc.Text.Split(',')[1];
					  dt.noabswc = tbxNO_h_wc.Text.Split(',')[1];
					  dt.no2abswc = tbxNO2_h_wc.Text.Split(',')[1];
					  dt.copd = tbxCO_h_pd.Text;
					  dt.co2pd = tbxCO2_h_pd.Text;
					  dt.hcpd = tbxHC_h_pd.Text;
					  dt.nopd = tbxNO_h_pd.Text;
					  dt.no2pd = tbxNO2_h_pd.Text;
					  // Any judgment other than exactly 合格, including empty, makes the high level
					  // 不合格.
					  if (dt.copd == "合格" && dt.co2pd == "合格" && dt.hcpd == "合格" && dt.nopd == "合格" && dt.no2pd == "合格")
						{
							dt.Bdjg = "合格"; 
						}
						else
						{
							dt.Bdjg = "不合格"; 
						}
						dt.Starttime = highstarttime.ToString("yyyy-MM-dd HH:mm:ss");
					analysismeterini.writeanalysismeterIni(dt, "fxyfivehigh.ini");
					
					hassaved_high = true;
				}


				// An empty string means no check passed its gate: either no results are shown yet,
				// or every shown result was already saved.
				if (stSavedataresult == "")
					MessageBox.Show("没有可保存的结果，请先进行相关测试");
				else
					MessageBox.Show(stSavedataresult);
			}
			catch (Exception ex)
			{
				// Checks finished before the failure keep their saved flags, so a retry resumes at
				// the check that threw.
				MessageBox.Show("保存结果出错:" + ex.Message);
			}
		}
		
	}
}
