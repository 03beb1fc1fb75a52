/*
 * Hosts a tachometer check with nine fixed speed checkpoints. On load it reads the equipment and
 * tachometer settings, limits the source list to configured devices, fills a nine-row grid and
 * opens the serial devices. A timer polls whichever source is selected, keeps the latest speed in
 * realdata_Zs and shows it on the gauge. The Add button compares that live speed with the
 * checkpoint's standard speed and writes one grid row. Save exports the grid to CSV only after all
 * nine rows have a result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using carinfor;
using CSVcontrol;
using Exhaust;

namespace 转速计校准
{
    public partial class rotateMeterCali : Form
    {
        /// <summary>
        /// Every speed read in getrealdata_ZsData switches on rmeterName, so the item text shown
        /// here decides which device is polled from the next timer tick onward.
        /// </summary>
        private void comboBoxZSJ_SelectedIndexChanged(object sender, EventArgs e)
        {
            rmeterName = comboBoxZSJ.Text;
        }


        configIni configini = new configIni();
        /// <summary>
        /// Loaded from the equipment ini in rotateMeterCali_Load; initZsj, initEquipment and
        /// getrealdata_ZsData all read it, so it must be loaded before any of them run.
        /// </summary>
        public static equipmentConfigInfdata equipconfig = new equipmentConfigInfdata();
        /// <summary>
        /// Replaced by the ini values in initZsj; initEquipment reads the enable flags, models,
        /// ports and port settings from it, so initZsj has to run first.
        /// </summary>
        RotateConfigData rotateconfig = new RotateConfigData();

        /// <summary>
        /// The three tachometer readers are set only when the matching source is enabled and its
        /// port opens; otherwise they stay or become null, and the reader checks null before
        /// polling.
        /// </summary>
        Exhaust.rotateMeter rmeter_zd = null;
        Exhaust.rotateMeter rmeter_dy = null;
        Exhaust.rotateMeter rmeter_obd = null;
        string rmeterName = "";

        /// <summary>
        /// Set to a group name for the exhaust analyzer model while the analyzer is being opened.
        /// </summary>
        string UseFqy = "";
        Fla501 fla_501 = null;
        Fla502 fla_502 = null;
        YDJParent flb_100 = null;
        NOxParent noxtest = null;

        /// <summary>
        /// Latest speed in r/min, shared by the timer tick, which writes it, and the Add button,
        /// which takes a copy; if a read is skipped or fails, the previous value stays in place.
        /// </summary>
        int realdata_Zs = 0;
        /// <summary>
        /// Reused as the buffer for smoke meter and NOx analyzer readings, passed by ref or out on
        /// every poll.
        /// </summary>
        public Flb_100_smoke smoke = new Flb_100_smoke();
        public NOxrealdata nosmoke = new NOxrealdata();

        /// <summary>
        /// Nine checkpoints going up and back down. The index order must stay the same as the
        /// comboBoxZs_checkpoint items and the nine grid rows.
        /// </summary>
        int[] zs_standard_arry = new int[] { 700, 1500, 2000, 2500, 3000, 2500, 2000, 1500, 700 };
        /// <summary>
        /// Writes the exported grid table to a fixed CSV path when Save is pressed.
        /// </summary>
        CSVwriter csvwriter = new CSVwriter();
       
        public rotateMeterCali()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here. initZsj needs equipconfig and loads rotateconfig. initEquipment
        /// needs both configs. The timer starts last, so the first poll sees the device objects.
        /// </summary>
        private void rotateMeterCali_Load(object sender, EventArgs e)
        {
            equipconfig = configini.getEquipConfigIni();
            initZsj();
            initDataGrid();
            // Selecting index 0 fires comboBoxZs_checkpoint_SelectedIndexChanged, which puts the
            // idle standard speed, 700, into the text box.
            comboBoxZs_checkpoint.SelectedIndex = 0;
            initEquipment();
            timer1.Start();
        }
        /// <summary>
        /// Picks the configured default source, then removes sources that are not configured. A
        /// removed source can no longer be chosen, so getrealdata_ZsData never has to handle it.
        /// </summary>
        private void initZsj()
        {
            rotateconfig = configini.getRotateConfigIni();
            rmeterName = rotateconfig.CyZsjDefault;
            // With a DropDownList combo, setting Text selects the item with the same text, if one
            // exists, which also raises SelectedIndexChanged.
            comboBoxZSJ.Text = rmeterName;
            if (!equipconfig.Fqyifpz)
                comboBoxZSJ.Items.Remove("废气仪");
            if (!equipconfig.Ydjifpz)
                comboBoxZSJ.Items.Remove("烟度计");
            if (!rotateconfig.ZsjIsEnable_ZD)
                comboBoxZSJ.Items.Remove("振动式");
            if (!rotateconfig.ZsjIsEnable_DY)
                comboBoxZSJ.Items.Remove("点烟器");
            if (!rotateconfig.ZsjIsEnable_OBD)
                comboBoxZSJ.Items.Remove("OBD转速计");
        }

        #region 初始化设备
        /// <summary>
        /// Opens every configured serial device and collects all failures into one message box at
        /// the end. When a device fails, its field is set back to null, so polling later skips it
        /// instead of calling into a closed port.
        /// </summary>
        public void initEquipment()
        {
            bool success = true;
            string errMsg = "";
            try
            {
                if (equipconfig.Fqyifpz)    //废气仪
                {
                    // The model name is lower-cased before matching, so the case labels are all
                    // lower case. A model with no case here creates no analyzer and reports no
                    // error.
                    switch (equipconfig.Fqyxh.ToLower())
                    {
                        case "fla_512":
                        case "fla_612":
                        case "fla_502":
                            try
                            {
                                UseFqy = "fla_502";
                                fla_502 = new Fla502(equipconfig.Fqyxh);
                                if (!fla_502.Init_Comm(equipconfig.Fqyck, equipconfig.Fqyckpzz))
                                {
                                    fla_502 = null;
                                    success = false;
                                    errMsg += "废气仪串口打开失败.\r\n";
                                }
                            }
                            catch (Exception ex)
                            {
                                errMsg += "废气仪串口打开失败.\r\n";
                                fla_502 = null;
                                success = false;
                            }
                            break;
                        // These models also copy the isFqyNhSelfUse flag onto the analyzer before
                        // the port is opened.
                        case "nha_509":
                        case "nha_503":
                            try
                            {
                                UseFqy = "fla_502";
                                fla_502 = new Fla502(equipconfig.Fqyxh);
                                fla_502.isNhSelfUse = equipconfig.isFqyNhSelfUse;
                                if (!fla_502.Init_Comm(equipconfig.Fqyck, equipconfig.Fqyckpzz))
                                {
                                    fla_502 = null;
                                    success = false;
                                    errMsg += "废气仪串口打开失败.\r\n";
                                }
                            }
                            catch (Exception ex)
                            {
                                errMsg += "废气仪串口打开失败.\r\n";
                                fla_502 = null;
                                success = false;
                            }
                            break;
                        case "fasm_5000":
                            try
                            {
                                UseFqy = "fasm_5000";
                                fla_502 = new Fla502(equipconfig.Fqyxh);
                                if (!fla_502.Init_Comm(equipconfig.Fqyck, equipconfig.Fqyckpzz))
                                {
                                    fla_502 = null;
                                    success = false;
                                    errMsg += "废气仪串口打开失败.\r\n";
                                }
                            }
                            catch (Exception ex)
                            {
                                errMsg += "废气仪串口打开失败.\r\n";
                                fla_502 = null;
                                success = false;
                            }
                            break;
                        // All of these models use the Fla502 class, constructed with the model
                        // string.
                        case "mqw_50a":
                        case "mqw_50b":
                        case "mka_504":
                        case "vgt_100":
                            try
                            {
                                UseFqy = "mqw_50a";
                                fla_502 = new Fla502(equipconfig.Fqyxh);
                                if (!fla_502.Init_Comm(equipconfig.Fqyck, equipconfig.Fqyckpzz))
                                {
                                    fla_502 = null;
                                    success = false;
                                    errMsg += "废气仪串口打开失败.\r\n";
                                }
                            }
                            catch (Exception ex)
                            {
                                errMsg += "废气仪串口打开失败.\r\n";
                                fla_502 = null;
                                success = false;
                            }
                            break;
                        case "cdf5000":
                            try
                            {
                                UseFqy = "fla_502";
                                fla_502 = new Fla502(equipconfig.Fqyxh);
                                fla_502.isNhSelfUse = equipconfig.isFqyNhSelfUse;
                                if (!fla_502.Init_Comm(equipconfig.Fqyck, equipconfig.Fqyckpzz))
                                {
                                    fla_502 = null;
                                    success = false;
                                    errMsg += "废气仪串口打开失败.\r\n";
                                }
                            }
                            catch (Exception ex)
                            {
                                errMsg += "废气仪串口打开失败.\r\n";
                                fla_502 = null;
                                success = false;
                            }
                            break;
                        // This is the only model that uses the Fla501 class instead of Fla502.
                        case "fla_501":
                            try
                            {
                                UseFqy = "fla_501";
                                fla_501 = new Fla501();
                                if (!fla_501.Init_Comm(equipconfig.Fqyck, equipconfig.Fqyckpzz))
                                {
                                    fla_501 = null;
                                    success = false;
                                    errMsg += "废气仪串口打开失败.\r\n";
                                }
                            }
                            catch (Exception ex)
                            {
                                errMsg += "废气仪串口打开失败.\r\n";
                                fla_501 = null;
                                success = false;
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {

            }
            // The NOx analyzer must also be opened when the smoke meter is part of it, because
            // speed for the smoke meter source is then read from noxtest.
            if (equipconfig.NOxifpz)
            {
                try
                {
                    if (equipconfig.NOxXh == "mqw_5102")
                    {
                        noxtest = new NOxMq5102();
                    }
                    else if (equipconfig.NOxXh == "fln_210")
                    {
                        noxtest = new NOxFln210();
                    }
                    else if (equipconfig.NOxXh == "nht_610")
                    {
                        noxtest = new NOxNHT610();
                    }
                    else if (equipconfig.NOxXh == "mka_503")
                    {
                        noxtest = new NOxMKA503();
                    }
                    else if (equipconfig.NOxXh == "vgt_100")
                    {
                        noxtest = new NOxVGT100();
                    }
                    // If the model string matched none of the branches above, noxtest is null, so
                    // this call throws; the catch below then reports it with the same port-open
                    // message.
                    if (!noxtest.init_equipment(equipconfig.NOxCk, equipconfig.NOxCkpz))
                    {
                        noxtest = null;
                        success = false;
                        errMsg += "NOx分析仪串口打开失败.\r\n";
                    }
                }
                catch
                {
                    noxtest = null;
                    success = false;
                    errMsg += "NOx分析仪串口打开失败.\r\n";
                }
            }
            // No separate smoke meter is opened when its readings come through the NOx analyzer,
            // matching the NOxIsContainYDJ branch in getrealdata_ZsData.
            if (equipconfig.Ydjifpz && equipconfig.Ydjxh != "CDF5000" && !equipconfig.NOxIsContainYDJ)  //烟度计
            {
                try
                {
                    if (equipconfig.Ydjxh == "mqy_200")
                    {
                        flb_100 = new YDJMQY200();
                    }
                    else if (equipconfig.Ydjxh == "mqy_201")
                    {
                        flb_100 = new YDJMQY201();
                    }
                    else if (equipconfig.Ydjxh == "mqy_202")
                    {
                        flb_100 = new YDJMQY202();
                    }
                    else if (equipconfig.Ydjxh == "flb_100")
                    {
                        flb_100 = new YDJFLB100();
                    }
                    else if (equipconfig.Ydjxh == "fty_100")
                    {
                        flb_100 = new YDJFTY100();
                    }
                    else if (equipconfig.Ydjxh == "nht_1")
                    {
                        flb_100 = new YDJNHT1();
                    }
                    else if (equipconfig.Ydjxh == "EMS_100")
                    {
                        flb_100 = new YDJEMS100();
                    }
                    // If no model branch matched, flb_100 is null here, so this throws and is
                    // reported by the catch below as a port-open failure.
                    flb_100.isNhSelfUse = equipconfig.isYdjNhSelfUse;
                    if (!flb_100.init_equipment(equipconfig.Ydjck, equipconfig.Ydjckpzz))
                    {
                        flb_100 = null;
                        success = false;
                        errMsg += "烟度计串口打开失败.\r\n";
                    }
                }
                catch (Exception ex)
                {
                    flb_100 = null;
                    success = false;
                    errMsg += "烟度计串口打开失败.\r\n";
                }
            }
            #region
            // The vibration, cigarette-lighter and OBD tachometers all follow the same pattern.
            // Pick a reader class by model name, open its port, and on failure or exception null
            // it and add a message.
            if (rotateconfig.ZsjIsEnable_ZD)    //振动式转速计
            {
                if (rotateconfig.ZsjXh_ZD == "鸣泉转速计")
                {
                    rmeter_zd = new rotateMqz();
                }
                else if (rotateconfig.ZsjXh_ZD == "福立转速计")
                {
                    rmeter_zd = new rotateVmt();
                }
                else if (rotateconfig.ZsjXh_ZD == "福立转速计2")
                {
                    rmeter_zd = new rotateVmt2();
                }
                else if (rotateconfig.ZsjXh_ZD == "佛分转速计")
                {
                    rmeter_zd = new rotateFf();
                }
                try
                {
                    // If the model name matched none of the branches, rmeter_zd is null and this
                    // call throws; that lands in the catch and shows as a port-open failure.
                    if (!rmeter_zd.init_equipment(rotateconfig.ZsjCom_ZD, rotateconfig.ZsjPz_ZD))
                    {
                        rmeter_zd = null;
                        success = false;
                        errMsg += "振动转速计串口打开失败.\r\n";
                    }
                }
                catch (Exception ex)
                {
                    rmeter_zd = null;
                    success = false;
                    errMsg += "振动转速计串口打开失败.\r\n";
                }
            }
            #endregion
            if (rotateconfig.ZsjIsEnable_DY)    //点烟器式转速计
            {
                if (rotateconfig.ZsjXh_DY == "鸣泉转速计")
                {
                    rmeter_dy = new rotateMqz();
                }
                else if (rotateconfig.ZsjXh_DY == "福立转速计")
                {
                    rmeter_dy = new rotateVmt();
                }
                else if (rotateconfig.ZsjXh_DY == "福立转速计2")
                {
                    rmeter_dy = new rotateVmt2();
                }
                else if (rotateconfig.ZsjXh_DY == "佛分转速计")
                {
                    rmeter_dy = new rotateFf();
                }
                try
                {
                    if (!rmeter_dy.init_equipment(rotateconfig.ZsjCom_DY, rotateconfig.ZsjPz_DY))
                    {
                        rmeter_dy = null;
                        success = false;
                        errMsg += "点烟器转速计串口打开失败.\r\n";
                    }
                }
                catch (Exception ex)
                {
                    rmeter_dy = null;
                    success = false;
                    errMsg += "点烟器转速计串口打开失败.\r\n";
                }
            }
            if (rotateconfig.ZsjIsEnable_OBD)    //OBD转速计
            {
                if (rotateconfig.ZsjXh_OBD == "鸣泉转速计")
                {
                    rmeter_obd = new rotateMqz();
                }
                else if (rotateconfig.ZsjXh_OBD == "福立转速计")
                {
                    rmeter_obd = new rotateVmt();
                }
                else if (rotateconfig.ZsjXh_OBD == "福立转速计2")
                {
                    rmeter_obd = new rotateVmt2();
                }
                else if (rotateconfig.ZsjXh_OBD == "佛分转速计")
                {
                    rmeter_obd = new rotateFf();
                }
                try
                {
                    if (!rmeter_obd.init_equipment(rotateconfig.ZsjCom_OBD, rotateconfig.ZsjPz_OBD))
                    {
                        rmeter_obd = null;
                        success = false;
                        errMsg += "OBD转速计串口打开失败.\r\n";
                    }
                }
                catch (Exception ex)
                {
                    rmeter_obd = null;
                    success = false;
                    errMsg += "OBD转速计串口打开失败.\r\n";
                }
            }
            // One message box lists every device that failed, one line per device, instead of one
            // box for each failure.
            if (!success)
                MessageBox.Show(errMsg);
        }
        #endregion

        /// <summary>
        /// 得到实时数据
        /// </summary> 
        private void getrealdata_ZsData()
        {
            // Called on every timer tick. It only updates realdata_Zs when the chosen device
            // exists and, for the smoke paths, when its read returns true; in every other case the
            // last value is kept.
            switch (rmeterName)
            {
                case "废气仪":
                    if (fla_502 != null)
                    {
                        realdata_Zs = (int)fla_502.GetData().ZS;
                    }
                    break;
                // The smoke meter source reads speed from the NOx analyzer when the two are
                // combined, and from flb_100 otherwise.
                case "烟度计":
                    if (equipconfig.NOxIsContainYDJ)
                    {
                        if (noxtest != null)
                        {
                            if (noxtest.getRealData(equipconfig.NOxIsContainYDJ, out nosmoke))
                                realdata_Zs = (int)nosmoke.zs;
                        }
                    }
                    else
                    {
                        if (flb_100 != null)
                        {
                            if (flb_100.getRealData(ref smoke, false))
                                realdata_Zs = (int)smoke.Zs;
                        }
                    }
                    break;
                case "振动式":
                    if (rmeter_zd != null)
                        realdata_Zs = rmeter_zd.getRotateValue();
                    break;
                case "点烟器":
                    if (rmeter_dy != null)
                        realdata_Zs = rmeter_dy.getRotateValue();
                    break;
                case "OBD转速计":
                    if (rmeter_obd != null)
                        realdata_Zs = rmeter_obd.getRotateValue();
                    break;
                case "OBD诊断仪":
                    break;
                default:
                    break;
            }           
        }
        /// <summary>
        /// SelectedIndex indexes straight into zs_standard_arry, so the combo must keep exactly
        /// nine items in the same order as the array.
        /// </summary>
        private void comboBoxZs_checkpoint_SelectedIndexChanged(object sender, EventArgs e)
        {
            textBoxZs_bzz.Text = zs_standard_arry[comboBoxZs_checkpoint.SelectedIndex].ToString();
        }

        /// <summary>
        /// Runs when focus leaves the box. It warns about non-numbers. For checkpoints 1 to 7 it
        /// also puts back the table speed when the entry is more than 50 away, but it does not stop
        /// the user.
        /// </summary>
        private void textBoxZs_bzz_Validated(object sender, EventArgs e)
        {
            int zsbzz;
            if (!int.TryParse(textBoxZs_bzz.Text, out zsbzz))
            {
                MessageBox.Show("标准转速输入有误");
                return;
            }
            int zsindex = comboBoxZs_checkpoint.SelectedIndex;
            // Indexes 0 and 8 are the two idle points, which have no ±50 window; every other
            // checkpoint must stay within 50 of its table value. Example: at index 1 (1500), 1560
            // is rejected and 1540 is accepted.
            if (zsindex > 0 && zsindex < 8)
            {
                if (Math.Abs(zsbzz - zs_standard_arry[zsindex]) > 50)
                {
                    MessageBox.Show("请将转速控制到目标转速±50/min范围内");
                    textBoxZs_bzz.Text = zs_standard_arry[comboBoxZs_checkpoint.SelectedIndex].ToString();
                }
            }
        }

        /// <summary>
        /// Records one checkpoint from a snapshot of the live speed. Adding the same checkpoint
        /// again overwrites its row, because the row index is the checkpoint index.
        /// </summary>
        private void buttonZs_add_Click(object sender, EventArgs e)
        {
            // The value is copied once, so a timer tick during this handler cannot change the
            // reading halfway through the calculation.
            int zsreal = realdata_Zs;
            int zsbzz;
            if (!int.TryParse(textBoxZs_bzz.Text, out zsbzz))
            {
                MessageBox.Show("标准转速输入有误");
                return;
            }
            int zsindex = comboBoxZs_checkpoint.SelectedIndex;
            if (zsindex >0 && zsindex <8)
            {
                if (Math.Abs(zsbzz - zs_standard_arry[zsindex]) > 50)
                {
                    MessageBox.Show("请将转速控制到目标转速±50/min范围内");
                    textBoxZs_bzz.Text = zs_standard_arry[comboBoxZs_checkpoint.SelectedIndex].ToString();
                    return;
                }
            }
            // Absolute error = measured − standard. Example: standard 1500 and measured 1512 give
            // 12.
            int zs_deviation = zsreal - zsbzz;
            // Relative error in percent, rounded to one decimal. From the example: 12 × 100 / 1500
            // = 0.8.
            double zs_relative = Math.Round(zs_deviation*100.00 / zsbzz, 1);
            bool zs_res = true;
            {
                // The 1 % limit is applied to the rounded value. For a standard of 1500, a reading
                // of 1515 gives 1.0 and passes, while 1516 gives 1.0667, which rounds to 1.1 and
                // fails.
                if (Math.Abs(zs_relative) > 1)
                    zs_res = false;
            }
            // The grid row is the checkpoint index, so rows 0..8 line up with zs_standard_arry and
            // the comboBoxZs_checkpoint entries.
            setDataGridCellValue(dataGridViewZs, zsindex, 1, zsbzz.ToString());
            setDataGridCellValue(dataGridViewZs, zsindex, 2, zsreal.ToString());
            setDataGridCellValue(dataGridViewZs, zsindex, 3, zs_deviation.ToString());
            setDataGridCellValue(dataGridViewZs, zsindex, 4, zs_relative.ToString());
            // The limit text written to the grid is the same 1 % that the check above uses.
            setDataGridCellValue(dataGridViewZs, zsindex, 5, "1.0");
            setDataGridCellValue(dataGridViewZs, zsindex, 6, zs_res ? "合格" : "不合格");
        }
        /// <summary>
        /// 设置datagrid指定单元格的值
        /// </summary>
        /// <param name="dgv">datagridview</param>
        /// <param name="rowindx">行数</param>
        /// <param name="cellindex">列数</param>
        /// <param name="value">内容</param>
        public void setDataGridCellValue(DataGridView dgv, int rowindx, int cellindex, string value)
        {
            // All calls shown come from UI event handlers, so they take the direct branch. From
            // another thread, the update is queued through label2, which belongs to the same form
            // thread, and this method returns before the cell changes.
            if (dgv.InvokeRequired)
            {
                Action<int, int, string> actionDelegate = (r, c, x) => { dgv.Rows[r].Cells[c].Value = x; };
                this.label2.BeginInvoke(actionDelegate, rowindx, cellindex, value);
            }
            else
            {
                dgv.Rows[rowindx].Cells[cellindex].Value = value;
            }
        }
        /// <summary>
        /// Creates exactly the nine rows that the checkpoint indexes and the Save check expect, and
        /// numbers them 1 to 9 in column 0.
        /// </summary>
        private void initDataGrid()
        {
            dataGridViewZs.Rows.Add(9);
            for (int i = 1; i < 10; i++)
            {
                setDataGridCellValue(dataGridViewZs, i - 1, 0, i.ToString());
            }

        }
        #region
        /// <summary>
        /// DataGrid数据导入DataTable
        /// </summary>
        /// <param name="dgv">传入DataGrid控件</param>
        /// <returns>返回一个DataTable</returns>
        public DataTable GetDgvToTable(DataGridView dgv)
        {
            // Every column is copied as text, and each column takes its name from the grid
            // column's Name, not its HeaderText, so those names become the table column names.
            DataTable dt = new DataTable();
            // 列强制转换
            for (int count = 0; count < dgv.Columns.Count; count++)
            {
                DataColumn dc = new DataColumn(dgv.Columns[count].Name.ToString());
                dt.Columns.Add(dc);
            }
            // 循环行
            for (int count = 0; count < dgv.Rows.Count; count++)
            {
                DataRow dr = dt.NewRow();
                for (int countsub = 0; countsub < dgv.Columns.Count; countsub++)
                {
                    // Convert.ToString returns an empty string for a null cell, so cells that were
                    // never filled export as empty text.
                    dr[countsub] = Convert.ToString(dgv.Rows[count].Cells[countsub].Value);
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }
        #endregion
        /// <summary>
        /// Saving is blocked until all nine checkpoints have a result, then the whole grid is
        /// written out as one CSV.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            for (int i = 1; i < 10; i++)
            {
                // Column 6 holds the pass/fail result and is only written by
                // buttonZs_add_Click, so an empty result means that checkpoint was never added.
                if (Convert.ToString(dataGridViewZs.Rows[i - 1].Cells[6].Value) == "")
                {
                    MessageBox.Show(string.Format("项目{0}还未完成测试，不能保存结果", i));
                    return;
                }
            }
            DataTable dt = GetDgvToTable(dataGridViewZs);
            csvwriter.SaveCSV(dt, "C:/jcdatatxt/rotatespeed.csv");
            MessageBox.Show("保存成功", "系统提示！");
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Closing this form ends the whole process with exit code 0, not just this window.
        /// </summary>
        private void rotateMeterCali_FormClosing(object sender, FormClosingEventArgs e)
        {
           
            System.Environment.Exit(0);
        }

        /// <summary>
        /// The interval is not set in the designer, so the WinForms default of 100 ms applies. Each
        /// tick polls the device, refreshes the gauge and updates the clock label.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            getrealdata_ZsData();
            // The gauge is scaled in thousands of r/min (range 0 to 4), so a reading of 1500 is
            // shown as 1.5.
            mySpeedMeterZS.Metervalue = realdata_Zs * 0.001;
            labelDateTime.Text = "当前时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }
    }
}
