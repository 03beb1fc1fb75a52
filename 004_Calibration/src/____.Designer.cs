using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Calibration;
using controller;
using carinfor;
using System.Timers;
using System.Threading;
using System.Linq;
using INIIO;
using CSVcontrol;
using System.Data.OleDb;
using MatrixEquation;
using System.Windows.Forms.DataVisualization.Charting;
using Dynamometer;
namespace Calibration
{
    partial class 设备标定
    {
        private void thread_jsgl_process()
        {
            jsglStarttime = DateTime.Now;
            jsgl_speed_list.Clear();
            jsgl_force_list.Clear();
            jsgl_power_list.Clear();
            jsgl_Time_list.Clear();
            jsgl_IHP_list.Clear();
            jsgl_PLHP_list.Clear();
            jsgl_Status_list.Clear();
            if (igbt.igbt.realdata.workmode == 18)
            {
                switch (jsgl_item)
                {
                    case igbtParent.PLHP_STYLE.PCC:
                        if (plhpCyQj == PLHP_CY_QJ.PLHP_80_10)
                            Msg(labelItem, panelItem, "80km/h~10km/h", true);
                        else
                            Msg(labelItem, panelItem, "100km/h~10km/h", true);
                        break;
                    case igbtParent.PLHP_STYLE.PCD:
                        Msg(labelItem, panelItem, "92km/h~12km/h", true);
                        break;
                    case igbtParent.PLHP_STYLE.CCC:
                        Msg(labelItem, panelItem, "60km/h~8km/h", true);
                        break;
                    case igbtParent.PLHP_STYLE.DCC:
                        Msg(labelItem, panelItem, "60km/h~8km/h", true);
                        break;
                    case igbtParent.PLHP_STYLE.ASM30:
                        Msg(labelItem, panelItem, "60km/h~8km/h", true);
                        break;
                    default:
                        break;
                }

                Msg(labelTs, panelTs, "等待开始", true);
                while (igbt.igbt.realdata.workstate == 0)
                {
                    Thread.Sleep(100);//保证按标准准备就绪的要求
                }
                Msg(labelTs, panelTs, "加速中", true);
                while (igbt.igbt.realdata.workstate == 1)
                {
                    Thread.Sleep(100);
                }
                Msg(labelTs, panelTs, "减速", true);
                while (igbt.igbt.realdata.workstate == 2)
                {
                    Thread.Sleep(100);
                }
                Msg(labelTs, panelTs, "计时中", true);
                while (igbt.igbt.realdata.workstate == 3)
                {
                    jsgl_force_list.Add((int)realdata_force);
                    jsgl_speed_list.Add(realdata_speed);
                    jsgl_power_list.Add(igbt.igbt.realdata.thp);
                    jsgl_Status_list.Add("计时中");
                    jsgl_Time_list.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                    jsgl_IHP_list.Add(igbt.igbt.realdata.ihp);
                    jsgl_PLHP_list.Add(igbt.igbt.realdata.plhp);
                    Thread.Sleep(20);
                }
                Msg(labelTs, panelTs, "等待滚筒停止", true);
                jsglGlideTime = igbt.igbt.realdata.glidetime * 0.001;
                switch (jsgl_item)
                {
                    case igbtParent.PLHP_STYLE.PCC:
                        if (plhpCyQj == PLHP_CY_QJ.PLHP_80_10)
                        {
                            List<int> force_speed10_20 = new List<int>();
                            List<int> force_speed20_30 = new List<int>();
                            List<int> force_speed30_40 = new List<int>();
                            List<int> force_speed40_50 = new List<int>();
                            List<int> force_speed50_60 = new List<int>();
                            List<int> force_speed60_70 = new List<int>();

                            for (int i = 0; i < jsgl_speed_list.Count; i++)
                            {
                                if ((jsgl_speed_list[i] > 10) && (jsgl_speed_list[i] < 30))
                                {
                                    force_speed10_20.Add(jsgl_force_list[i]);
                                }
                                else if ((jsgl_speed_list[i] > 20) && (jsgl_speed_list[i] < 40))
                                {
                                    force_speed20_30.Add(jsgl_force_list[i]);
                                }
                                else if ((jsgl_speed_list[i] > 30) && (jsgl_speed_list[i] < 50))
                                {
                                    force_speed30_40.Add(jsgl_force_list[i]);
                                }
                                else if ((jsgl_speed_list[i] > 40) && (jsgl_speed_list[i] < 60))
                                {
                                    force_speed40_50.Add(jsgl_force_list[i]);
                                }
                                else if ((jsgl_speed_list[i] > 50) && (jsgl_speed_list[i] < 70))
                                {
                                    force_speed50_60.Add(jsgl_force_list[i]);
                                }
                                else if ((jsgl_speed_list[i] > 60) && (jsgl_speed_list[i] < 80))
                                {
                                    force_speed60_70.Add(jsgl_force_list[i]);
                                }
                            }
                            vibrationdata.vbration_gb3847_20 = force_speed10_20.Average();
                            vibrationdata.vbration_gb3847_30 = force_speed20_30.Average();
                            vibrationdata.vbration_gb3847_40 = force_speed30_40.Average();
                            vibrationdata.vbration_gb3847_50 = force_speed40_50.Average();
                            vibrationdata.vbration_gb3847_60 = force_speed50_60.Average();
                            vibrationdata.vbration_gb3847_70 = force_speed60_70.Average();

                            vibrationdata.vbration_gb3847_20_max = force_speed10_20.Max();
                            vibrationdata.vbration_gb3847_30_max = force_speed20_30.Max();
                            vibrationdata.vbration_gb3847_40_max = force_speed30_40.Max();
                            vibrationdata.vbration_gb3847_50_max = force_speed40_50.Max();
                            vibrationdata.vbration_gb3847_60_max = force_speed50_60.Max();
                            vibrationdata.vbration_gb3847_70_max = force_speed60_70.Max();
                            
                            vibrationdata.vbration_gb3847_20_min = force_speed10_20.Min();
                            vibrationdata.vbration_gb3847_30_min = force_speed20_30.Min();
                            vibrationdata.vbration_gb3847_40_min = force_speed30_40.Min();
                            vibrationdata.vbration_gb3847_50_min = force_speed40_50.Min();
                            vibrationdata.vbration_gb3847_60_min = force_speed50_60.Min();
                            vibrationdata.vbration_gb3847_70_min = force_speed60_70.Min();


                            double time1 = igbt.igbt.plhp_t3;
                            double time2 = igbt.igbt.plhp_t4;
                            double time3 = igbt.igbt.plhp_t5;
                            double time4 = igbt.igbt.plhp_t6;
                            double time5 = igbt.igbt.plhp_t7;
                            double time6 = igbt.igbt.plhp_t8;
                            
                            double Iplhp10 = DIW_SC * 2800 / (2000 * time1 * 3.6 * 3.6);
                            double Iplhp20 = DIW_SC * 2400 / (2000 * time2 * 3.6 * 3.6);
                            double Iplhp30 = DIW_SC * 2000 / (2000 * time3 * 3.6 * 3.6);
                            double Iplhp40 = DIW_SC * 1600 / (2000 * time4 * 3.6 * 3.6);
                            double Iplhp50 = DIW_SC * 1200 / (2000 * time5 * 3.6 * 3.6);
                            double Iplhp60 = DIW_SC * 800 / (2000 * time6 * 3.6 * 3.6);
                            if (caculate_vibrationForce)
                            {
                                Iplhp10 = DIW_SC * 2800 / (2000 * time1 * 3.6 * 3.6) - vibrationdata.vbration_gb3847_70 * 0.07 / 3.6;
                                Iplhp20 = DIW_SC * 2400 / (2000 * time2 * 3.6 * 3.6) - vibrationdata.vbration_gb3847_60 * 0.06 / 3.6;
                                Iplhp30 = DIW_SC * 2000 / (2000 * time3 * 3.6 * 3.6) - vibrationdata.vbration_gb3847_50 * 0.05 / 3.6;
                                Iplhp40 = DIW_SC * 1600 / (2000 * time4 * 3.6 * 3.6) - vibrationdata.vbration_gb3847_40 * 0.04 / 3.6;
                                Iplhp50 = DIW_SC * 1200 / (2000 * time5 * 3.6 * 3.6) - vibrationdata.vbration_gb3847_30 * 0.03 / 3.6;
                                Iplhp60 = DIW_SC * 800 / (2000 * time6 * 3.6 * 3.6) - vibrationdata.vbration_gb3847_20 * 0.02 / 3.6;

                                time1 = Math.Round(DIW_SC * 2800 / (2000 * Iplhp10 * 3.6 * 3.6), 2);
                                time2 = Math.Round(DIW_SC * 2400 / (2000 * Iplhp20 * 3.6 * 3.6), 2);
                                time3 = Math.Round(DIW_SC * 2000 / (2000 * Iplhp30 * 3.6 * 3.6), 2);
                                time4 = Math.Round(DIW_SC * 1600 / (2000 * Iplhp40 * 3.6 * 3.6), 2);
                                time5 = Math.Round(DIW_SC * 1200 / (2000 * Iplhp50 * 3.6 * 3.6), 2);
                                time6 = Math.Round(DIW_SC * 800 / (2000 * Iplhp60 * 3.6 * 3.6), 2);
                            }

                            setDataGridCellValue(dataGridViewJsgl, 0, 3, time1.ToString("0.00"));
                            setDataGridCellValue(dataGridViewJsgl, 0, 4, Iplhp10.ToString("0.00"));

                            setDataGridCellValue(dataGridViewJsgl, 1, 3, time2.ToString("0.00"));
                            setDataGridCellValue(dataGridViewJsgl, 1, 4, Iplhp20.ToString("0.00"));

                            setDataGridCellValue(dataGridViewJsgl, 2, 3, time3.ToString("0.00"));
                            setDataGridCellValue(dataGridViewJsgl, 2, 4, Iplhp30.ToString("0.00"));

                            setDataGridCellValue(dataGridViewJsgl, 3, 3, time4.ToString("0.00"));
                            setDataGridCellValue(dataGridViewJsgl, 3, 4, Iplhp40.ToString("0.00"));

                            setDataGridCellValue(dataGridViewJsgl, 4, 3, time5.ToString("0.00"));
                            setDataGridCellValue(dataGridViewJsgl, 4, 4, Iplhp50.ToString("0.00"));

                            setDataGridCellValue(dataGridViewJsgl, 5, 3, time6.ToString("0.00"));
                            setDataGridCellValue(dataGridViewJsgl, 5, 4, Iplhp60.ToString("0.00"));
                        }
                        else
                        {
                            List<int> force_speed10_20 = new List<int>();
                            List<int> force_speed20_30 = new List<int>();
                            List<int> force_speed30_40 = new List<int>();
                            List<int> force_speed40_50 = new List<int>();
                            List<int> force_speed50_60 = new List<int>();
                            List<int> force_speed60_70 = new List<int>();
                            List<int> force_speed70_80 = new List<int>();
                            List<int> force_speed80_90 = new List<int>();
                            for (int i = 0; i < jsgl_speed_list.Count; i++)
                            {
                                if ((jsgl_speed_list[i] > 10) && (jsgl_speed_list[i] < 30))
                                {
                                    force_speed10_20.Add(jsgl_force_list[i]);
                                }
                                else if ((jsgl_speed_list[i] > 20) && (jsgl_speed_list[i] < 40))
                                {
                                    force_speed20_30.Add(jsgl_force_list[i]);
                                }
                                else if ((jsgl_speed_list[i] > 30) && (jsgl_speed_list[i] < 50))
                                {
                                    force_speed30_40.Add(jsgl_force_list[i]);
                                }
                                else if ((jsgl_speed_list[i] > 40) && (jsgl_speed_list[i] < 60))
                                {
                                    force_speed40_50.Add(jsgl_force_list[i]);
                                }
                                else if ((jsgl_speed_list[i] > 50) && (jsgl_speed_list[i] < 70))
                                {
                                    force_speed50_60.Add(jsgl_force_list[i]);
                                }
                                else if ((jsgl_speed_list[i] > 60) && (jsgl_speed_list[i] < 80))
                                {
                                    force_speed60_70.Add(jsgl_force_list[i]);
                                }
                                else if ((jsgl_speed_list[i] > 70) && (jsgl_speed_list[i] < 90))
                                {
                                    force_speed70_80.Add(jsgl_force_list[i]);
                                }
                                else if ((jsgl_speed_list[i] > 80) && (jsgl_speed_list[i] < 100))
                                {
                                    force_speed80_90.Add(jsgl_force_list[i]);
                                }
                            }

                            vibrationdata.vbration_gb3847_20 = force_speed10_20.Average();
                            vibrationdata.vbration_gb3847_30 = force_speed20_30.Average();
                            vibrationdata.vbration_gb3847_40 = force_speed30_40.Average();
                            vibrationdata.vbration_gb3847_50 = force_speed40_50.Average();
                            vibrationdata.vbration_gb3847_60 = force_speed50_60.Average();
                            vibrationdata.vbration_gb3847_70 = force_speed60_70.Average();

                            vibrationdata.vbration_gb3847_80 = force_speed70_80.Average();
                            vibrationdata.vbration_gb3847_90 = force_speed80_90.Average();
                            vibrationdata.vbration_gb3847_20_max = force_speed10_20.Max();
                            vibrationdata.vbration_gb3847_30_max = force_speed20_30.Max();
                            vibrationdata.vbration_gb3847_40_max = force_speed30_40.Max();
                            vibrationdata.vbration_gb3847_50_max = force_speed40_50.Max();
                            vibrationdata.vbration_gb3847_60_max = force_speed50_60.Max();
                            vibrationdata.vbration_gb3847_70_max = force_speed60_70.Max();
                            vibrationdata.vbration_gb3847_80_max = force_speed70_80.Max();
                            vibrationdata.vbration_gb3847_90_max = force_speed80_90.Max();

                            vibrationdata.vbration_gb3847_20_min = force_speed10_20.Min();
                            vibrationdata.vbration_gb3847_30_min = force_speed20_30.Min();
                            vibrationdata.vbration_gb3847_40_min = force_speed30_40.Min();
                            vibrationdata.vbration_gb3847_50_min = force_speed40_50.Min();
                            vibrationdata.vbration_gb3847_60_min = force_speed50_60.Min();
                            vibrationdata.vbration_gb3847_70_min = force_speed60_70.Min();
                            vibrationdata.vbration_gb3847_80_min = force_speed70_80.Min();
                            vibrationdata.vbration_gb3847_90_min = force_speed80_90.Min();

                            double time1 = igbt.igbt.plhp_t1;
                            double time2 = igbt.igbt.plhp_t2;
                            double time3 = igbt.igbt.plhp_t3;
                            double time4 = igbt.igbt.plhp_t4;
                            double time5 = igbt.igbt.plhp_t5;
                            double time6 = igbt.igbt.plhp_t6;
                            double time7 = igbt.igbt.plhp_t7;
                            double time8 = igbt.igbt.plhp_t8;

                            double Iplhp10 = DIW_SC * 3600 / (2000 * time1 * 3.6 * 3.6);
                            double Iplhp20 = DIW_SC * 3200 / (2000 * time2 * 3.6 * 3.6);
                            double Iplhp30 = DIW_SC * 2800 / (2000 * time3 * 3.6 * 3.6);
                            double Iplhp40 = DIW_SC * 2400 / (2000 * time4 * 3.6 * 3.6);
                            double Iplhp50 = DIW_SC * 2000 / (2000 * time5 * 3.6 * 3.6);
                            double Iplhp60 = DIW_SC * 1600 / (2000 * time6 * 3.6 * 3.6);
                            double Iplhp70 = DIW_SC * 1200 / (2000 * time7 * 3.6 * 3.6);
                            double Iplhp80 = DIW_SC * 800 / (2000 * time8 * 3.6 * 3.6);
                            if (caculate_vibrationForce)
                            {
                                Iplhp10 = DIW_SC * 3600 / (2000 * time1 * 3.6 * 3.6) - vibrationdata.vbration_gb3847_90 * 0.07 / 3.6;
                                Iplhp20 = DIW_SC * 3200 / (2000 * time2 * 3.6 * 3.6) - vibrationdata.vbration_gb3847_80 * 0.06 / 3.6;
                                Iplhp30 = DIW_SC * 2800 / (2000 * time3 * 3.6 * 3.6) - vibrationdata.vbration_gb3847_70 * 0.07 / 3.6;
                                Iplhp40 = DIW_SC * 2400 / (2000 * time4 * 3.6 * 3.6) - vibrationdata.vbration_gb3847_60 * 0.06 / 3.6;
                                Iplhp50 = DIW_SC * 2000 / (2000 * time5 * 3.6 * 3.6) - vibrationdata.vbration_gb3847_50 * 0.05 / 3.6;
                                Iplhp60 = DIW_SC * 1600 / (2000 * time6 * 3.6 * 3.6) - vibrationdata.vbration_gb3847_40 * 0.04 / 3.6;
                                Iplhp70 = DIW_SC * 1200 / (2000 * time7 * 3.6 * 3.6) - vibrationdata.vbration_gb3847_30 * 0.03 / 3.6;
                                Iplhp80 = DIW_SC * 800 / (2000 * time8 * 3.6 * 3.6) - vibrationdata.vbration_gb3847_20 * 0.02 / 3.6;

                                time1 = Math.Round(DIW_SC * 3600 / (2000 * Iplhp10 * 3.6 * 3.6), 2);
                                time2 = Math.Round(DIW_SC * 3200 / (2000 * Iplhp20 * 3.6 * 3.6), 2);
                                time3 = Math.Round(DIW_SC * 2800 / (2000 * Iplhp30 * 3.6 * 3.6), 2);
                                time4 = Math.Round(DIW_SC * 2400 / (2000 * Iplhp40 * 3.6 * 3.6), 2);
                                time5 = Math.Round(DIW_SC * 2000 / (2000 * Iplhp50 * 3.6 * 3.6), 2);
                                time6 = Math.Round(DIW_SC * 1600 / (2000 * Iplhp60 * 3.6 * 3.6), 2);
                                time7 = Math.Round(DIW_SC * 1200 / (2000 * Iplhp70 * 3.6 * 3.6), 2);
                                time8 = Math.Round(DIW_SC * 800 / (2000 * Iplhp80 * 3.6 * 3.6), 2);



                            }

                            setDataGridCellValue(dataGridViewJsgl, 0, 3, time1.ToString("0.00"));
                            setDataGridCellValue(dataGridViewJsgl, 0, 4, Iplhp10.ToString("0.00"));

                            setDataGridCellValue(dataGridViewJsgl, 1, 3, time2.ToString("0.00"));
                            setDataGridCellValue(dataGridViewJsgl, 1, 4, Iplhp20.ToString("0.00"));

                            setDataGridCellValue(dataGridViewJsgl, 2, 3, time3.ToString("0.00"));
                            setDataGridCellValue(dataGridViewJsgl, 2, 4, Iplhp30.ToString("0.00"));

                            setDataGridCellValue(dataGridViewJsgl, 3, 3, time4.ToString("0.00"));
                            setDataGridCellValue(dataGridViewJsgl, 3, 4, Iplhp40.ToString("0.00"));

                            setDataGridCellValue(dataGridViewJsgl, 4, 3, time5.ToString("0.00"));
                            setDataGridCellValue(dataGridViewJsgl, 4, 4, Iplhp50.ToString("0.00"));

                            setDataGridCellValue(dataGridViewJsgl, 5, 3, time6.ToString("0.00"));
                            setDataGridCellValue(dataGridViewJsgl, 5, 4, Iplhp60.ToString("0.00"));

                            setDataGridCellValue(dataGridViewJsgl, 6, 3, time7.ToString("0.00"));
                            setDataGridCellValue(dataGridViewJsgl, 6, 4, Iplhp70.ToString("0.00"));

                            setDataGridCellValue(dataGridViewJsgl, 7, 3, time8.ToString("0.00"));
                            setDataGridCellValue(dataGridViewJsgl, 7, 4, Iplhp80.ToString("0.00"));
                        }
                        break;
                    case igbtParent.PLHP_STYLE.PCD:
                        double time1_pcd = igbt.igbt.plhp_t1;
                        double time2_pcd = igbt.igbt.plhp_t2;
                        double time3_pcd = igbt.igbt.plhp_t3;
                        double time4_pcd = igbt.igbt.plhp_t4;
                        double time5_pcd = igbt.igbt.plhp_t5;
                        double time6_pcd = igbt.igbt.plhp_t6;
                        double time7_pcd = igbt.igbt.plhp_t7;
                        double time8_pcd = igbt.igbt.plhp_t8;
                        double time9_pcd = igbt.igbt.plhp_t9;
                        double time10_pcd = igbt.igbt.plhp_t10;
                        double Iplhp10_pcd = DIW_SC * 1408 / (2000 * time1_pcd * 3.6 * 3.6);
                        double Iplhp20_pcd = DIW_SC * 1280 / (2000 * time2_pcd * 3.6 * 3.6);
                        double Iplhp30_pcd = DIW_SC * 1152 / (2000 * time3_pcd * 3.6 * 3.6);
                        double Iplhp40_pcd = DIW_SC * 1024 / (2000 * time4_pcd * 3.6 * 3.6);
                        double Iplhp50_pcd = DIW_SC * 896 / (2000 * time5_pcd * 3.6 * 3.6);
                        double Iplhp60_pcd = DIW_SC * 768 / (2000 * time6_pcd * 3.6 * 3.6);
                        double Iplhp70_pcd = DIW_SC * 640 / (2000 * time7_pcd * 3.6 * 3.6);
                        double Iplhp80_pcd = DIW_SC * 512 / (2000 * time8_pcd * 3.6 * 3.6);
                        double Iplhp90_pcd = DIW_SC * 384 / (2000 * time9_pcd * 3.6 * 3.6);
                        double Iplhp100_pcd = DIW_SC * 256 / (2000 * time10_pcd * 3.6 * 3.6);

                        setDataGridCellValue(dataGridViewJsgl, 0, 3, time1_pcd.ToString("0.00"));
                        setDataGridCellValue(dataGridViewJsgl, 0, 4, Iplhp10_pcd.ToString("0.00"));

                        setDataGridCellValue(dataGridViewJsgl, 1, 3, time2_pcd.ToString("0.00"));
                        setDataGridCellValue(dataGridViewJsgl, 1, 4, Iplhp20_pcd.ToString("0.00"));

                        setDataGridCellValue(dataGridViewJsgl, 2, 3, time3_pcd.ToString("0.00"));
                        setDataGridCellValue(dataGridViewJsgl, 2, 4, Iplhp30_pcd.ToString("0.00"));

                        setDataGridCellValue(dataGridViewJsgl, 3, 3, time4_pcd.ToString("0.00"));
                        setDataGridCellValue(dataGridViewJsgl, 3, 4, Iplhp40_pcd.ToString("0.00"));

                        setDataGridCellValue(dataGridViewJsgl, 4, 3, time5_pcd.ToString("0.00"));
                        setDataGridCellValue(dataGridViewJsgl, 4, 4, Iplhp50_pcd.ToString("0.00"));

                        setDataGridCellValue(dataGridViewJsgl, 5, 3, time6_pcd.ToString("0.00"));
                        setDataGridCellValue(dataGridViewJsgl, 5, 4, Iplhp60_pcd.ToString("0.00"));

                        setDataGridCellValue(dataGridViewJsgl, 6, 3, time7_pcd.ToString("0.00"));
                        setDataGridCellValue(dataGridViewJsgl, 6, 4, Iplhp70_pcd.ToString("0.00"));

                        setDataGridCellValue(dataGridViewJsgl, 7, 3, time8_pcd.ToString("0.00"));
                        setDataGridCellValue(dataGridViewJsgl, 7, 4, Iplhp80_pcd.ToString("0.00"));

                        setDataGridCellValue(dataGridViewJsgl, 8, 3, time9_pcd.ToString("0.00"));
                        setDataGridCellValue(dataGridViewJsgl, 8, 4, Iplhp90_pcd.ToString("0.00"));

                        setDataGridCellValue(dataGridViewJsgl, 9, 3, time10_pcd.ToString("0.00"));
                        setDataGridCellValue(dataGridViewJsgl, 9, 4, Iplhp100_pcd.ToString("0.00"));
                        break;

                    case igbtParent.PLHP_STYLE.CCC:
                        List<int> force_speed8_16_CCC = new List<int>();
                        List<int> force_speed15_25_CCC = new List<int>();
                        List<int> force_speed22_32_CCC = new List<int>();
                        List<int> force_speed30_40_CCC = new List<int>();
                        List<int> force_speed38_48_CCC = new List<int>();
                        List<int> force_speed40_50_CCC = new List<int>();
                        for (int i = 0; i < jsgl_speed_list.Count; i++)
                        {
                            if ((jsgl_speed_list[i] > 8) && (jsgl_speed_list[i] < 24))
                            {
                                force_speed8_16_CCC.Add(jsgl_force_list[i]);
                            }
                            else if ((jsgl_speed_list[i] > 15) && (jsgl_speed_list[i] < 35))
                            {

                                force_speed15_25_CCC.Add(jsgl_force_list[i]);
                            }
                            else if ((jsgl_speed_list[i] > 22) && (jsgl_speed_list[i] < 42))
                            {

                                force_speed22_32_CCC.Add(jsgl_force_list[i]);
                            }
                            else if ((jsgl_speed_list[i] > 30) && (jsgl_speed_list[i] < 50))
                            {

                                force_speed30_40_CCC.Add(jsgl_force_list[i]);
                            }
                            else if ((jsgl_speed_list[i] > 38) && (jsgl_speed_list[i] < 58))
                            {

                                force_speed38_48_CCC.Add(jsgl_force_list[i]);
                            }
                            else if ((jsgl_speed_list[i] > 40) && (jsgl_speed_list[i] < 60))
                            {

                                force_speed40_50_CCC.Add(jsgl_force_list[i]);
                            }
                        }
                        vibrationdata.vbration_gb18285_50 = force_speed40_50_CCC.Average();
                        vibrationdata.vbration_gb18285_48 = force_speed38_48_CCC.Average();
                        vibrationdata.vbration_gb18285_40 = force_speed30_40_CCC.Average();
                        vibrationdata.vbration_gb18285_32 = force_speed22_32_CCC.Average();
                        vibrationdata.vbration_gb18285_25 = force_speed15_25_CCC.Average();
                        vibrationdata.vbration_gb18285_16 = force_speed8_16_CCC.Average();
                        vibrationdata.vbration_gb18285_50_max = force_speed40_50_CCC.Max();
                        vibrationdata.vbration_gb18285_48_max = force_speed38_48_CCC.Max();
                        vibrationdata.vbration_gb18285_40_max = force_speed30_40_CCC.Max();
                        vibrationdata.vbration_gb18285_32_max = force_speed22_32_CCC.Max();
                        vibrationdata.vbration_gb18285_25_max = force_speed15_25_CCC.Max();
                        vibrationdata.vbration_gb18285_16_max = force_speed8_16_CCC.Max();
                        vibrationdata.vbration_gb18285_50_min = force_speed40_50_CCC.Min();
                        vibrationdata.vbration_gb18285_48_min = force_speed38_48_CCC.Min();
                        vibrationdata.vbration_gb18285_40_min = force_speed30_40_CCC.Min();
                        vibrationdata.vbration_gb18285_32_min = force_speed22_32_CCC.Min();
                        vibrationdata.vbration_gb18285_25_min = force_speed15_25_CCC.Min();
                        vibrationdata.vbration_gb18285_16_min = force_speed8_16_CCC.Min();

                        double time1_ccc = igbt.igbt.plhp_t1;
                        double time2_ccc = igbt.igbt.plhp_t2;
                        double time3_ccc = igbt.igbt.plhp_t3;
                        double time4_ccc = igbt.igbt.plhp_t4;
                        double time5_ccc = igbt.igbt.plhp_t5;
                        double time6_ccc = igbt.igbt.plhp_t6;

                        double Iplhp10_ccc = DIW_SC * 2000 / (2000 * time1_ccc * 3.6 * 3.6);
                        double Iplhp20_ccc = DIW_SC * 1920 / (2000 * time2_ccc * 3.6 * 3.6);
                        double Iplhp30_ccc = DIW_SC * 1600 / (2000 * time3_ccc * 3.6 * 3.6);
                        double Iplhp40_ccc = DIW_SC * 1280 / (2000 * time4_ccc * 3.6 * 3.6);
                        double Iplhp50_ccc = DIW_SC * 1000 / (2000 * time5_ccc * 3.6 * 3.6);
                        double Iplhp60_ccc = DIW_SC * 512 / (2000 * time6_ccc * 3.6 * 3.6);
                        if (caculate_vibrationForce)
                        {
                            Iplhp10_ccc = DIW_SC * 2000 / (2000 * time1_ccc * 3.6 * 3.6) - vibrationdata.vbration_gb18285_50 * 0.05 / 3.6;
                            Iplhp20_ccc = DIW_SC * 1920 / (2000 * time2_ccc * 3.6 * 3.6) - vibrationdata.vbration_gb18285_48 * 0.048 / 3.6;
                            Iplhp30_ccc = DIW_SC * 1600 / (2000 * time3_ccc * 3.6 * 3.6) - vibrationdata.vbration_gb18285_40 * 0.04 / 3.6;
                            Iplhp40_ccc = DIW_SC * 1280 / (2000 * time4_ccc * 3.6 * 3.6) - vibrationdata.vbration_gb18285_32 * 0.032 / 3.6;
                            Iplhp50_ccc = DIW_SC * 1000 / (2000 * time5_ccc * 3.6 * 3.6) - vibrationdata.vbration_gb18285_25 * 0.025 / 3.6;
                            Iplhp60_ccc = DIW_SC * 512 / (2000 * time6_ccc * 3.6 * 3.6) - vibrationdata.vbration_gb18285_16 * 0.016 / 3.6;

                            time1_ccc = Math.Round(DIW_SC * 2000 / (2000 * Iplhp10_ccc * 3.6 * 3.6), 2);
                            time2_ccc = Math.Round(DIW_SC * 1920 / (2000 * Iplhp20_ccc * 3.6 * 3.6), 2);
                            time3_ccc = Math.Round(DIW_SC * 1600 / (2000 * Iplhp30_ccc * 3.6 * 3.6), 2);
                            time4_ccc = Math.Round(DIW_SC * 1280 / (2000 * Iplhp40_ccc * 3.6 * 3.6), 2);
                            time5_ccc = Math.Round(DIW_SC * 1000 / (2000 * Iplhp50_ccc * 3.6 * 3.6), 2);
                            time6_ccc = Math.Round(DIW_SC * 512 / (2000 * Iplhp60_ccc * 3.6 * 3.6), 2);
                        }

                        setDataGridCellValue(dataGridViewJsgl, 0, 3, time1_ccc.ToString("0.00"));
                        setDataGridCellValue(dataGridViewJsgl, 0, 4, Iplhp10_ccc.ToString("0.00"));

                        setDataGridCellValue(dataGridViewJsgl, 1, 3, time2_ccc.ToString("0.00"));
                        setDataGridCellValue(dataGridViewJsgl, 1, 4, Iplhp20_ccc.ToString("0.00"));

                        setDataGridCellValue(dataGridViewJsgl, 2, 3, time3_ccc.ToString("0.00"));
                        setDataGridCellValue(dataGridViewJsgl, 2, 4, Iplhp30_ccc.ToString("0.00"));

                        setDataGridCellValue(dataGridViewJsgl, 3, 3, time4_ccc.ToString("0.00"));
                        setDataGridCellValue(dataGridViewJsgl, 3, 4, Iplhp40_ccc.ToString("0.00"));

                        setDataGridCellValue(dataGridViewJsgl, 4, 3, time5_ccc.ToString("0.00"));
                        setDataGridCellValue(dataGridViewJsgl, 4, 4, Iplhp50_ccc.ToString("0.00"));

                        setDataGridCellValue(dataGridViewJsgl, 5, 3, time6_ccc.ToString("0.00"));
                        setDataGridCellValue(dataGridViewJsgl, 5, 4, Iplhp60_ccc.ToString("0.00"));
                        break;
                    case igbtParent.PLHP_STYLE.DCC:
                        List<int> force_speed8_16_DCC = new List<int>();
                        List<int> force_speed15_25_DCC = new List<int>();
                        List<int> force_speed22_32_DCC = new List<int>();
                        List<int> force_speed30_40_DCC = new List<int>();
                        List<int> force_speed38_48_DCC = new List<int>();
                        List<int> force_speed40_50_DCC = new List<int>();
                        for (int i = 0; i < jsgl_speed_list.Count; i++)
                        {
                            if ((jsgl_speed_list[i] > 10) && (jsgl_speed_list[i] < 22))
                            {
                                force_speed8_16_DCC.Add(jsgl_force_list[i]);
                            }
                            else if ((jsgl_speed_list[i] > 15) && (jsgl_speed_list[i] < 35))
                            {

                                force_speed15_25_DCC.Add(jsgl_force_list[i]);
                            }
                            else if ((jsgl_speed_list[i] > 22) && (jsgl_speed_list[i] < 42))
                            {

                                force_speed22_32_DCC.Add(jsgl_force_list[i]);
                            }
                            else if ((jsgl_speed_list[i] > 30) && (jsgl_speed_list[i] < 50))
                            {

                                force_speed30_40_DCC.Add(jsgl_force_list[i]);
                            }
                            else if ((jsgl_speed_list[i] > 38) && (jsgl_speed_list[i] < 58))
                            {

                                force_speed38_48_DCC.Add(jsgl_force_list[i]);
                            }
                            else if ((jsgl_speed_list[i] > 40) && (jsgl_speed_list[i] < 60))
                            {

                                force_speed40_50_DCC.Add(jsgl_force_list[i]);
                            }
                        }
                        vibrationdata.vbration_gb18285_50 = force_speed40_50_DCC.Average();
                        vibrationdata.vbration_gb18285_48 = force_speed38_48_DCC.Average();
                        vibrationdata.vbration_gb18285_40 = force_speed30_40_DCC.Average();
                        vibrationdata.vbration_gb18285_32 = force_speed22_32_DCC.Average();
                        vibrationdata.vbration_gb18285_25 = force_speed15_25_DCC.Average();
                        vibrationdata.vbration_gb18285_16 = force_speed8_16_DCC.Average();
                        vibrationdata.vbration_gb18285_50_max = force_speed40_50_DCC.Max();
                        vibrationdata.vbration_gb18285_48_max = force_speed38_48_DCC.Max();
                        vibrationdata.vbration_gb18285_40_max = force_speed30_40_DCC.Max();
                        vibrationdata.vbration_gb18285_32_max = force_speed22_32_DCC.Max();
                        vibrationdata.vbration_gb18285_25_max = force_speed15_25_DCC.Max();
                        vibrationdata.vbration_gb18285_16_max = force_speed8_16_DCC.Max();
                        vibrationdata.vbration_gb18285_50_min = force_speed40_50_DCC.Min();
                        vibrationdata.vbration_gb18285_48_min = force_speed38_48_DCC.Min();
                        vibrationdata.vbration_gb18285_40_min = force_speed30_40_DCC.Min();
                        vibrationdata.vbration_gb18285_32_min = force_speed22_32_DCC.Min();
                        vibrationdata.vbration_gb18285_25_min = force_speed15_25_DCC.Min();
                        vibrationdata.vbration_gb18285_16_min = force_speed8_16_DCC.Min();

                        double time1_dcc = igbt.igbt.plhp_t1;
                        double time2_dcc = igbt.igbt.plhp_t2;
                        double time3_dcc = igbt.igbt.plhp_t3;
                        double time4_dcc = igbt.igbt.plhp_t4;
                        double time5_dcc = igbt.igbt.plhp_t5;
                        double time6_dcc = igbt.igbt.plhp_t6;

                        double Iplhp10_dcc = DIW_SC * 2000 / (2000 * time1_dcc * 3.6 * 3.6);
                        double Iplhp20_dcc = DIW_SC * 1920 / (2000 * time2_dcc * 3.6 * 3.6);
                        double Iplhp30_dcc = DIW_SC * 1600 / (2000 * time3_dcc * 3.6 * 3.6);
                        double Iplhp40_dcc = DIW_SC * 1280 / (2000 * time4_dcc * 3.6 * 3.6);
                        double Iplhp50_dcc = DIW_SC * 1000 / (2000 * time5_dcc * 3.6 * 3.6);
                        double Iplhp60_dcc = DIW_SC * 384 / (2000 * time6_dcc * 3.6 * 3.6);
                        if (caculate_vibrationForce)
                        {
                            Iplhp10_dcc = DIW_SC * 2000 / (2000 * time1_dcc * 3.6 * 3.6) - vibrationdata.vbration_gb18285_50 * 0.05 / 3.6;
                            Iplhp20_dcc = DIW_SC * 1920 / (2000 * time2_dcc * 3.6 * 3.6) - vibrationdata.vbration_gb18285_48 * 0.048 / 3.6;
                            Iplhp30_dcc = DIW_SC * 1600 / (2000 * time3_dcc * 3.6 * 3.6) - vibrationdata.vbration_gb18285_40 * 0.04 / 3.6;
                            Iplhp40_dcc = DIW_SC * 1280 / (2000 * time4_dcc * 3.6 * 3.6) - vibrationdata.vbration_gb18285_32 * 0.032 / 3.6;
                            Iplhp50_dcc = DIW_SC * 1000 / (2000 * time5_dcc * 3.6 * 3.6) - vibrationdata.vbration_gb18285_25 * 0.025 / 3.6;
                            Iplhp60_dcc = DIW_SC * 384 / (2000 * time6_dcc * 3.6 * 3.6) - vibrationdata.vbration_gb18285_16 * 0.016 / 3.6;

                            time1_dcc = Math.Round(DIW_SC * 2000 / (2000 * Iplhp10_dcc * 3.6 * 3.6), 2);
                            time2_dcc = Math.Round(DIW_SC * 1920 / (2000 * Iplhp20_dcc * 3.6 * 3.6), 2);
                            time3_dcc = Math.Round(DIW_SC * 1600 / (2000 * Iplhp30_dcc * 3.6 * 3.6), 2);
                            time4_dcc = Math.Round(DIW_SC * 1280 / (2000 * Iplhp40_dcc * 3.6 * 3.6), 2);
                            time5_dcc = Math.Round(DIW_SC * 1000 / (2000 * Iplhp50_dcc * 3.6 * 3.6), 2);
                            time6_dcc = Math.Round(DIW_SC * 384 / (2000 * Iplhp60_dcc * 3.6 * 3.6), 2);
                        }

                        setDataGridCellValue(dataGridViewJsgl, 0, 3, time1_dcc.ToString("0.00"));
                        setDataGridCellValue(dataGridViewJsgl, 0, 4, Iplhp10_dcc.ToString("0.00"));

                        setDataGridCellValue(dataGridViewJsgl, 1, 3, time2_dcc.ToString("0.00"));
                        setDataGridCellValue(dataGridViewJsgl, 1, 4, Iplhp20_dcc.ToString("0.00"));

                        setDataGridCellValue(dataGridViewJsgl, 2, 3, time3_dcc.ToString("0.00"));
                        setDataGridCellValue(dataGridViewJsgl, 2, 4, Iplhp30_dcc.ToString("0.00"));

                        setDataGridCellValue(dataGridViewJsgl, 3, 3, time4_dcc.ToString("0.00"));
                        setDataGridCellValue(dataGridViewJsgl, 3, 4, Iplhp40_dcc.ToString("0.00"));

                        setDataGridCellValue(dataGridViewJsgl, 4, 3, time5_dcc.ToString("0.00"));
                        setDataGridCellValue(dataGridViewJsgl, 4, 4, Iplhp50_dcc.ToString("0.00"));

                        setDataGridCellValue(dataGridViewJsgl, 5, 3, time6_dcc.ToString("0.00"));
                        setDataGridCellValue(dataGridViewJsgl, 5, 4, Iplhp60_dcc.ToString("0.00"));
                        break;
                    case  igbtParent.PLHP_STYLE.ASM30:
                        double time_asm30 = igbt.igbt.plhp_t11;
                        double Iplhp_asm30 = DIW_SC * 800 / (2000 * time_asm30 * 3.6 * 3.6);
                        setDataGridCellValue(dataGridViewJsgl, 0, 3, time_asm30.ToString("0.00"));
                        setDataGridCellValue(dataGridViewJsgl, 0, 4, Iplhp_asm30.ToString("0.00"));
                        break;
                }
                while (igbt.igbt.realdata.workstate == 14)
                {
                    Thread.Sleep(100);
                }
                Msg(labelTs, panelTs, "测试结束", true);
                igbt.igbt.exitCalibration();
                setControlEnable(listBox1, true);
                setControlEnable(comboBoxJsgl_xh, true);
                setControlEnable(buttonJsgl_start, true);
                setControlEnable(buttonLiftUp, true);
            }
        }
    }
}
