using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Calibration;
using controller;
using carinfor;
using System.Timers;
using System.Threading;
using System.Linq;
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
            if (igbt.igbt.realdata.workmode == (byte)WORK_MODE.HX_JSGLHX)
            {
                switch (jsgl_item)
                {
                    case igbtParent.PLHP_STYLE.PLHP_GB3847:
                        if (plhpCyQj == PLHP_CY_QJ.PLHP_80_10)
                            Msg(labelItem, panelItem, "80km/h~10km/h", true);
                        else
                            Msg(labelItem, panelItem, "100km/h~10km/h", true);
                        break;
                    case igbtParent.PLHP_STYLE.PLHP_HJT_HZ:
                        Msg(labelItem, panelItem, "92km/h~12km/h", true);
                        break;
                    case igbtParent.PLHP_STYLE.PLHP_GB18285_ASM:
                        Msg(labelItem, panelItem, "60km/h~8km/h", true);
                        break;
                    case igbtParent.PLHP_STYLE.PLHP_GB18285_VMAS:
                        Msg(labelItem, panelItem, "60km/h~8km/h", true);
                        break;
                    case igbtParent.PLHP_STYLE.PLHP_JJF:
                        Msg(labelItem, panelItem, "54km/h~46km/h", true);
                        break;
                    default:
                        break;
                }

                Msg(labelTs, panelTs, "等待开始", true);
                while (igbt.igbt.realdata.workstate == (int)WORK_STATE.JSGLHX_0)
                {
                    Thread.Sleep(100);//保证按标准准备就绪的要求
                }
                Msg(labelTs, panelTs, "加速中", true);
                while (igbt.igbt.realdata.workstate == (int)WORK_STATE.JSGLHX_1)
                {
                    Thread.Sleep(100);
                }
                Msg(labelTs, panelTs, "减速", true);
                while (igbt.igbt.realdata.workstate == (int)WORK_STATE.JSGLHX_2)
                {
                    Thread.Sleep(100);
                }
                Msg(labelTs, panelTs, "计时中", true);
                while (igbt.igbt.realdata.workstate == (int)WORK_STATE.JSGLHX_3)
                {
                    jsgl_force_list.Add(realdata_force);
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
                    case igbtParent.PLHP_STYLE.PLHP_GB3847:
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
                            // A band with no sample gives 0: its loss is then left uncorrected.
                            vibrationdata.vbration_gb3847_20 = force_speed10_20.DefaultIfEmpty().Average();
                            vibrationdata.vbration_gb3847_30 = force_speed20_30.DefaultIfEmpty().Average();
                            vibrationdata.vbration_gb3847_40 = force_speed30_40.DefaultIfEmpty().Average();
                            vibrationdata.vbration_gb3847_50 = force_speed40_50.DefaultIfEmpty().Average();
                            vibrationdata.vbration_gb3847_60 = force_speed50_60.DefaultIfEmpty().Average();
                            vibrationdata.vbration_gb3847_70 = force_speed60_70.DefaultIfEmpty().Average();

                            vibrationdata.vbration_gb3847_20_max = force_speed10_20.DefaultIfEmpty().Max();
                            vibrationdata.vbration_gb3847_30_max = force_speed20_30.DefaultIfEmpty().Max();
                            vibrationdata.vbration_gb3847_40_max = force_speed30_40.DefaultIfEmpty().Max();
                            vibrationdata.vbration_gb3847_50_max = force_speed40_50.DefaultIfEmpty().Max();
                            vibrationdata.vbration_gb3847_60_max = force_speed50_60.DefaultIfEmpty().Max();
                            vibrationdata.vbration_gb3847_70_max = force_speed60_70.DefaultIfEmpty().Max();
                            
                            vibrationdata.vbration_gb3847_20_min = force_speed10_20.DefaultIfEmpty().Min();
                            vibrationdata.vbration_gb3847_30_min = force_speed20_30.DefaultIfEmpty().Min();
                            vibrationdata.vbration_gb3847_40_min = force_speed30_40.DefaultIfEmpty().Min();
                            vibrationdata.vbration_gb3847_50_min = force_speed40_50.DefaultIfEmpty().Min();
                            vibrationdata.vbration_gb3847_60_min = force_speed50_60.DefaultIfEmpty().Min();
                            vibrationdata.vbration_gb3847_70_min = force_speed60_70.DefaultIfEmpty().Min();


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

                            vibrationdata.vbration_gb3847_20 = force_speed10_20.DefaultIfEmpty().Average();
                            vibrationdata.vbration_gb3847_30 = force_speed20_30.DefaultIfEmpty().Average();
                            vibrationdata.vbration_gb3847_40 = force_speed30_40.DefaultIfEmpty().Average();
                            vibrationdata.vbration_gb3847_50 = force_speed40_50.DefaultIfEmpty().Average();
                            vibrationdata.vbration_gb3847_60 = force_speed50_60.DefaultIfEmpty().Average();
                            vibrationdata.vbration_gb3847_70 = force_speed60_70.DefaultIfEmpty().Average();

                            vibrationdata.vbration_gb3847_80 = force_speed70_80.DefaultIfEmpty().Average();
                            vibrationdata.vbration_gb3847_90 = force_speed80_90.DefaultIfEmpty().Average();
                            vibrationdata.vbration_gb3847_20_max = force_speed10_20.DefaultIfEmpty().Max();
                            vibrationdata.vbration_gb3847_30_max = force_speed20_30.DefaultIfEmpty().Max();
                            vibrationdata.vbration_gb3847_40_max = force_speed30_40.DefaultIfEmpty().Max();
                            vibrationdata.vbration_gb3847_50_max = force_speed40_50.DefaultIfEmpty().Max();
                            vibrationdata.vbration_gb3847_60_max = force_speed50_60.DefaultIfEmpty().Max();
                            vibrationdata.vbration_gb3847_70_max = force_speed60_70.DefaultIfEmpty().Max();
                            vibrationdata.vbration_gb3847_80_max = force_speed70_80.DefaultIfEmpty().Max();
                            vibrationdata.vbration_gb3847_90_max = force_speed80_90.DefaultIfEmpty().Max();

                            vibrationdata.vbration_gb3847_20_min = force_speed10_20.DefaultIfEmpty().Min();
                            vibrationdata.vbration_gb3847_30_min = force_speed20_30.DefaultIfEmpty().Min();
                            vibrationdata.vbration_gb3847_40_min = force_speed30_40.DefaultIfEmpty().Min();
                            vibrationdata.vbration_gb3847_50_min = force_speed40_50.DefaultIfEmpty().Min();
                            vibrationdata.vbration_gb3847_60_min = force_speed50_60.DefaultIfEmpty().Min();
                            vibrationdata.vbration_gb3847_70_min = force_speed60_70.DefaultIfEmpty().Min();
                            vibrationdata.vbration_gb3847_80_min = force_speed70_80.DefaultIfEmpty().Min();
                            vibrationdata.vbration_gb3847_90_min = force_speed80_90.DefaultIfEmpty().Min();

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
                                Iplhp10 = DIW_SC * 3600 / (2000 * time1 * 3.6 * 3.6) - vibrationdata.vbration_gb3847_90 * 0.09 / 3.6;
                                Iplhp20 = DIW_SC * 3200 / (2000 * time2 * 3.6 * 3.6) - vibrationdata.vbration_gb3847_80 * 0.08 / 3.6;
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
                    case igbtParent.PLHP_STYLE.PLHP_HJT_HZ:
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

                    case igbtParent.PLHP_STYLE.PLHP_GB18285_ASM:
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
                        vibrationdata.vbration_gb18285_50 = force_speed40_50_CCC.DefaultIfEmpty().Average();
                        vibrationdata.vbration_gb18285_48 = force_speed38_48_CCC.DefaultIfEmpty().Average();
                        vibrationdata.vbration_gb18285_40 = force_speed30_40_CCC.DefaultIfEmpty().Average();
                        vibrationdata.vbration_gb18285_32 = force_speed22_32_CCC.DefaultIfEmpty().Average();
                        vibrationdata.vbration_gb18285_25 = force_speed15_25_CCC.DefaultIfEmpty().Average();
                        vibrationdata.vbration_gb18285_16 = force_speed8_16_CCC.DefaultIfEmpty().Average();
                        vibrationdata.vbration_gb18285_50_max = force_speed40_50_CCC.DefaultIfEmpty().Max();
                        vibrationdata.vbration_gb18285_48_max = force_speed38_48_CCC.DefaultIfEmpty().Max();
                        vibrationdata.vbration_gb18285_40_max = force_speed30_40_CCC.DefaultIfEmpty().Max();
                        vibrationdata.vbration_gb18285_32_max = force_speed22_32_CCC.DefaultIfEmpty().Max();
                        vibrationdata.vbration_gb18285_25_max = force_speed15_25_CCC.DefaultIfEmpty().Max();
                        vibrationdata.vbration_gb18285_16_max = force_speed8_16_CCC.DefaultIfEmpty().Max();
                        vibrationdata.vbration_gb18285_50_min = force_speed40_50_CCC.DefaultIfEmpty().Min();
                        vibrationdata.vbration_gb18285_48_min = force_speed38_48_CCC.DefaultIfEmpty().Min();
                        vibrationdata.vbration_gb18285_40_min = force_speed30_40_CCC.DefaultIfEmpty().Min();
                        vibrationdata.vbration_gb18285_32_min = force_speed22_32_CCC.DefaultIfEmpty().Min();
                        vibrationdata.vbration_gb18285_25_min = force_speed15_25_CCC.DefaultIfEmpty().Min();
                        vibrationdata.vbration_gb18285_16_min = force_speed8_16_CCC.DefaultIfEmpty().Min();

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
                    case igbtParent.PLHP_STYLE.PLHP_GB18285_VMAS:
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
                        vibrationdata.vbration_gb18285_50 = force_speed40_50_DCC.DefaultIfEmpty().Average();
                        vibrationdata.vbration_gb18285_48 = force_speed38_48_DCC.DefaultIfEmpty().Average();
                        vibrationdata.vbration_gb18285_40 = force_speed30_40_DCC.DefaultIfEmpty().Average();
                        vibrationdata.vbration_gb18285_32 = force_speed22_32_DCC.DefaultIfEmpty().Average();
                        vibrationdata.vbration_gb18285_25 = force_speed15_25_DCC.DefaultIfEmpty().Average();
                        vibrationdata.vbration_gb18285_16 = force_speed8_16_DCC.DefaultIfEmpty().Average();
                        vibrationdata.vbration_gb18285_50_max = force_speed40_50_DCC.DefaultIfEmpty().Max();
                        vibrationdata.vbration_gb18285_48_max = force_speed38_48_DCC.DefaultIfEmpty().Max();
                        vibrationdata.vbration_gb18285_40_max = force_speed30_40_DCC.DefaultIfEmpty().Max();
                        vibrationdata.vbration_gb18285_32_max = force_speed22_32_DCC.DefaultIfEmpty().Max();
                        vibrationdata.vbration_gb18285_25_max = force_speed15_25_DCC.DefaultIfEmpty().Max();
                        vibrationdata.vbration_gb18285_16_max = force_speed8_16_DCC.DefaultIfEmpty().Max();
                        vibrationdata.vbration_gb18285_50_min = force_speed40_50_DCC.DefaultIfEmpty().Min();
                        vibrationdata.vbration_gb18285_48_min = force_speed38_48_DCC.DefaultIfEmpty().Min();
                        vibrationdata.vbration_gb18285_40_min = force_speed30_40_DCC.DefaultIfEmpty().Min();
                        vibrationdata.vbration_gb18285_32_min = force_speed22_32_DCC.DefaultIfEmpty().Min();
                        vibrationdata.vbration_gb18285_25_min = force_speed15_25_DCC.DefaultIfEmpty().Min();
                        vibrationdata.vbration_gb18285_16_min = force_speed8_16_DCC.DefaultIfEmpty().Min();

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
                    case  igbtParent.PLHP_STYLE.PLHP_JJF:
                        double time_asm30 = igbt.igbt.plhp_t11;
                        double Iplhp_asm30 = DIW_SC * 800 / (2000 * time_asm30 * 3.6 * 3.6);
                        setDataGridCellValue(dataGridViewJsgl, 0, 3, time_asm30.ToString("0.00"));
                        setDataGridCellValue(dataGridViewJsgl, 0, 4, Iplhp_asm30.ToString("0.00"));
                        break;
                }
                while (igbt.igbt.realdata.workstate == (int)WORK_STATE.JSGLHX_14)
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

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码
        private T put<T>(Control parent, T c, string text, int x, int y, int w, int h) where T : Control
        {
            c.Text = text;
            c.Location = new System.Drawing.Point(x, y);
            c.Size = new System.Drawing.Size(w, h);
            parent.Controls.Add(c);
            return c;
        }

        private Label cap(Control parent, string text, int x, int y)
        {
            Label l = put(parent, new Label(), text, x, y + 4, 10, 10);
            l.AutoSize = true;
            return l;
        }

        private Button btn(Control parent, string text, int x, int y, int w, EventHandler click)
        {
            Button b = put(parent, new Button(), text, x, y - 2, w, 28);
            if (click != null) b.Click += click;
            return b;
        }

        private TextBox box(Control parent, int x, int y, int w, string text = "")
        {
            return put(parent, new TextBox(), text, x, y, w, 24);
        }

        private ComboBox combo(Control parent, int x, int y, int w, params string[] items)
        {
            ComboBox c = put(parent, new ComboBox(), "", x, y, w, 24);
            if (items.Length > 0) c.DropDownStyle = ComboBoxStyle.DropDownList;
            c.Items.AddRange(items);
            return c;
        }

        /// <summary>
        /// 带标题的显示框：标题在上，数值标签在面板中（Msg居中显示）
        /// </summary>
        private Panel show(Control parent, string caption, int x, int y, int w, out Label value)
        {
            cap(parent, caption, x, y - 4);
            Panel p = put(parent, new Panel(), "", x, y + 18, w, 34);
            p.BorderStyle = BorderStyle.FixedSingle;
            p.BackColor = System.Drawing.Color.Black;
            value = put(p, new Label(), "", 0, 6, 10, 20);
            value.AutoSize = true;
            value.ForeColor = System.Drawing.Color.Lime;
            value.Font = new System.Drawing.Font("宋体", 12F);
            return p;
        }

        private DataGridView grid(Control parent, int x, int y, int w, int h, params string[] columns)
        {
            DataGridView g = put(parent, new DataGridView(), "", x, y, w, h);
            g.AllowUserToAddRows = false;
            g.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g.MultiSelect = false;
            g.RowHeadersVisible = false;
            g.RowTemplate.Height = 26;      // 宋体12号的行高（Load中设置），行矮了Mono不画单元格文字
            g.ColumnHeadersHeight = 30;     // 表头同为宋体12号，矮了Mono不画表头文字
            g.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            foreach (string c in columns)
            {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.Name = c;
                col.HeaderText = c;
                g.Columns.Add(col);
            }
            return g;
        }

        private Chart chart(Control parent, int x, int y, int w, int h, params string[] series)
        {
            Chart c = put(parent, new Chart(), "", x, y, w, h);
            c.ChartAreas.Add(new ChartArea());
            foreach (string s in series)
                c.Series.Add(new Series(s));
            return c;
        }

        /// <summary>
        /// 设计器支持所需的方法：列表框逐项对应隐藏标题的选项卡页，每页一项。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();
            this.Text = "设备标定";
            this.StartPosition = FormStartPosition.Manual;
            this.Location = new System.Drawing.Point(0, 0);
            this.ClientSize = new System.Drawing.Size(1270, 960);
            this.Load += new EventHandler(this.设备标定_Load);
            this.FormClosing += new FormClosingEventHandler(this.设备标定_FormClosing);

            // 左侧：页面列表与公共按钮
            this.listBox1 = put(this, new ListBox(), "", 5, 5, 160, 500);
            this.listBox1.Font = new System.Drawing.Font("宋体", 12F);
            this.listBox1.Items.AddRange(new object[] { "力标定", "速度标定", "惯量标定", "寄生功率", "加载滑行", "变载荷滑行", "稳定车速准备", "稳定车速试验", "手动控制", "参数设置", "寄存器" });
            this.listBox1.SelectedIndexChanged += new EventHandler(this.listBox1_SelectedIndexChanged);
            this.listBox1.DrawItem += new DrawItemEventHandler(this.listBox1_DrawItem);
            this.listBox1.MeasureItem += new MeasureItemEventHandler(this.listBox1_MeasureItem);
            this.buttonClearForce = btn(this, "力清零", 5, 520, 160, this.buttonClearForce_Click);
            this.buttonLiftUp = btn(this, "举升上升", 5, 555, 160, this.buttonLiftUp_Click);
            this.buttonLiftDown = btn(this, "举升下降", 5, 590, 160, this.buttonLiftDown_Click);
            this.buttonBrake = btn(this, "快速停机", 5, 625, 160, this.buttonBrake_Click);
            this.buttonExit = btn(this, "退出", 5, 660, 160, this.buttonExit_Click);
            this.labelDateTime = cap(this, "", 5, 930);

            // 上方：实时数据
            this.mySpeedMeter1 = put(this, new controller.mySpeedMeter(), "", 175, 5, 180, 180);
            this.mySpeedMeter1.BackColor = System.Drawing.Color.Black;
            this.mySpeedMeter1.MaxValue = 120D;
            this.mySpeedMeter1.ScaleMajor = 6;
            this.mySpeedMeter1.Title = "km/h";
            this.label2 = cap(this, "车速(km/h)", 230, 185);
            this.myProgress1 = put(this, new controller.myProgress(), "", 365, 25, 30, 160);
            cap(this, "占空比", 355, 1);
            this.panelForce = show(this, "力(N)", 410, 5, 150, out this.labelForce);
            this.panelPower = show(this, "功率(kW)", 570, 5, 150, out this.labelPower);
            this.panelSlideTime = show(this, "滑行时间(s)", 730, 5, 150, out this.labelSlideTime);
            this.panelWorkMode = show(this, "工作模式", 890, 5, 150, out this.labelWorkMode);
            this.panelWorkState = show(this, "工作状态", 1050, 5, 150, out this.labelWorkState);
            this.panelItem = show(this, "当前项目", 410, 75, 390, out this.labelItem);
            this.panelTs = show(this, "提示", 810, 75, 450, out this.labelTs);

            this.tabControl1 = put(this, new TabControl(), "", 175, 210, 1090, 745);
            this.tabPage1 = new TabPage("力标定");
            this.tabPage2 = new TabPage("速度标定");
            this.tabPage3 = new TabPage("惯量标定");
            this.tabPage4 = new TabPage("寄生功率");
            this.tabPage5 = new TabPage("加载滑行");
            this.tabPage6 = new TabPage("变载荷滑行");
            this.tabPage7 = new TabPage("稳定车速准备");
            this.tabPage8 = new TabPage("稳定车速试验");
            this.tabPage9 = new TabPage("手动控制");
            this.tabPage10 = new TabPage("参数设置");
            this.tabPage11 = new TabPage("寄存器");
            this.tabControl1.TabPages.AddRange(new TabPage[] { tabPage1, tabPage2, tabPage3, tabPage4, tabPage5, tabPage6, tabPage7, tabPage8, tabPage9, tabPage10, tabPage11 });
            this.tabPage1.Enter += new EventHandler(this.tabPage1_Enter);
            this.tabPage1.Leave += new EventHandler(this.tabPage1_Leave);
            this.tabPage5.Enter += new EventHandler(this.tabPage5_Enter);

            // 力标定
            cap(tabPage1, "通道", 10, 10);
            this.comboBoxForce_chanel = combo(tabPage1, 50, 10, 120, "通道1", "通道2", "通道3", "通道4", "通道3(kg)", "通道4(kg)");
            this.comboBoxForce_chanel.SelectedIndexChanged += new EventHandler(this.comboBoxForce_chanel_SelectedIndexChanged);
            this.labelForce_unit = cap(tabPage1, "标准值(N)", 185, 10);
            this.textBoxForce_bzz = box(tabPage1, 280, 10, 90);
            this.buttonForce_cali = btn(tabPage1, "标定", 380, 10, 90, this.buttonForce_cali_Click);
            this.buttonForce_readxs = btn(tabPage1, "读取系数", 480, 10, 90, this.buttonForce_readxs_Click);
            this.panelForce_scz = show(tabPage1, "实测力(N)", 600, 0, 150, out this.labelForce_scz);
            this.textBoxForce_xs1 = box(tabPage1, 60, 55, 100);
            this.textBoxForce_xs2 = box(tabPage1, 320, 55, 100);
            this.textBoxForce_xs3 = box(tabPage1, 580, 55, 100);
            this.textBoxForce_xs4 = box(tabPage1, 840, 55, 100);
            this.buttonForce_writexs1 = btn(tabPage1, "写入", 165, 55, 70, this.buttonForce_writexs1_Click);
            this.buttonForce_writexs2 = btn(tabPage1, "写入", 425, 55, 70, this.buttonForce_writexs2_Click);
            this.buttonForce_writexs3 = btn(tabPage1, "写入", 685, 55, 70, this.buttonForce_writexs3_Click);
            this.buttonForce_writexs4 = btn(tabPage1, "写入", 945, 55, 70, this.buttonForce_writexs4_Click);
            cap(tabPage1, "系数1", 10, 55);
            cap(tabPage1, "系数2", 270, 55);
            cap(tabPage1, "系数3", 530, 55);
            cap(tabPage1, "系数4", 790, 55);
            cap(tabPage1, "限值", 10, 95);
            this.comboBoxForceItem = combo(tabPage1, 50, 95, 120, "±1.0%", "±2.0%");
            this.buttonForce_add = btn(tabPage1, "添加", 185, 95, 90, this.buttonForce_add_Click);
            this.buttonForce_delete = btn(tabPage1, "删除", 285, 95, 90, this.buttonForce_delete_Click);
            this.buttonForce_deleteall = btn(tabPage1, "全部删除", 385, 95, 90, this.buttonForce_deleteall_Click);
            this.buttonForce_savedata = btn(tabPage1, "保存", 485, 95, 90, this.buttonForce_savedata_Click);
            this.dataGridViewForce = grid(tabPage1, 10, 135, 1060, 570, "序号", "标准值", "实测值", "误差(N)", "误差(%)", "限值(%)", "结果", "系数1", "系数2", "系数3");

            // 速度标定
            cap(tabPage2, "电机速度(km/h)", 10, 10);
            this.textBoxSpeed_sdz = box(tabPage2, 130, 10, 80, "40");
            this.buttonSpeed_start = btn(tabPage2, "启动电机", 220, 10, 90, this.buttonSpeed_start_Click);
            this.buttonSpeed_stop = btn(tabPage2, "停止电机", 320, 10, 90, this.buttonSpeed_stop_Click);
            cap(tabPage2, "标准值(km/h)", 10, 50);
            this.textBoxSpeed_bzz = box(tabPage2, 130, 50, 80);
            cap(tabPage2, "限值", 220, 50);
            this.comboBoxSpeedItem = combo(tabPage2, 260, 50, 120, "±0.2km/h", "±0.5km/h", "±0.2km/h ");
            this.buttonSpeed_add = btn(tabPage2, "添加", 390, 50, 90, this.buttonSpeed_add_Click);
            this.buttonSpeed_delete = btn(tabPage2, "删除", 490, 50, 90, this.buttonSpeed_delete_Click);
            this.buttonSpeed_deleteall = btn(tabPage2, "全部删除", 590, 50, 90, this.buttonSpeed_deleteall_Click);
            this.buttonSpeed_savedata = btn(tabPage2, "保存", 690, 50, 90, this.buttonSpeed_savedata_Click);
            cap(tabPage2, "滚筒直径(mm)", 10, 90);
            this.textBoxSpeed_d = box(tabPage2, 130, 90, 80);
            cap(tabPage2, "转速(r/min)", 220, 90);
            this.textBoxSpeed_n = box(tabPage2, 310, 90, 80);
            this.buttonSpeed_calcu = btn(tabPage2, "计算", 400, 90, 90, this.buttonSpeed_calcu_Click);
            cap(tabPage2, "速度(km/h)", 500, 90);
            this.textBoxSpeed_v = box(tabPage2, 590, 90, 80);
            this.dataGridViewSpeed = grid(tabPage2, 10, 135, 1060, 570, "序号", "标准值(km/h)", "实测值(km/h)", "误差(km/h)", "误差(%)", "限值(km/h)", "结果");

            // 惯量标定
            cap(tabPage3, "次数", 10, 10);
            this.comboBoxGl_xh = combo(tabPage3, 50, 10, 110, "第一次", "第二次", "第三次");
            this.buttonGl_start0N = btn(tabPage3, "空载滑行", 170, 10, 100, this.buttonGl_start0N_Click);
            this.buttonGl_start1170N = btn(tabPage3, "1170N加载滑行", 280, 10, 120, this.buttonGl_start1170N_Click);
            this.buttonGl_startonce = btn(tabPage3, "本次测试", 410, 10, 100, this.buttonGl_startonce_Click);
            this.buttonGl_startall = btn(tabPage3, "三次测试", 520, 10, 100, this.buttonGl_startall_Click);
            this.buttonGl_stop = btn(tabPage3, "停止", 630, 10, 90, this.buttonGl_stop_Click);
            cap(tabPage3, "DIW(kg)", 10, 50);
            this.textBoxGl_averageDIW = box(tabPage3, 70, 50, 100);
            this.buttonGl_saveDIW = btn(tabPage3, "保存DIW", 180, 50, 100, this.buttonGl_saveDIW_Click);
            this.buttonGl_readDIW = btn(tabPage3, "读取DIW", 290, 50, 100, this.buttonGl_readDIW_Click);
            this.buttonGl_savedata = btn(tabPage3, "保存结果", 400, 50, 100, this.buttonGl_savedata_Click);
            this.dataGridViewGl = grid(tabPage3, 10, 90, 1060, 260, "项目", "力(N)", "滑行时间(s)", "DIW(kg)", "DIW标准(kg)", "DIW铭牌(kg)", "误差(%)", "误差(kg)", "限值", "结果");

            // 寄生功率
            cap(tabPage4, "标准", 10, 10);
            this.comboBoxJsgl_xh = combo(tabPage4, 50, 10, 160, "GB3847", "HJT", "GB18285 ASM", "GB18285 VMAS", "JJF");
            this.comboBoxJsgl_xh.SelectedIndexChanged += new EventHandler(this.comboBoxJsgl_xh_SelectedIndexChanged);
            this.buttonJsgl_start = btn(tabPage4, "开始", 220, 10, 90, this.buttonJsgl_start_Click);
            this.buttonJsgl_stop = btn(tabPage4, "停止", 320, 10, 90, this.buttonJsgl_stop_Click);
            this.buttonJsgl_savedata = btn(tabPage4, "保存", 420, 10, 90, this.buttonJsgl_savedata_Click);
            this.buttonJsgl_predata = btn(tabPage4, "读取数据", 520, 10, 90, this.buttonJsgl_predata_Click);
            this.buttonJsgl_calcu = btn(tabPage4, "拟合曲线", 10, 50, 90, this.buttonJsgl_calcu_Click);
            cap(tabPage4, "a", 110, 50);
            this.textBoxJsgl_a = box(tabPage4, 125, 50, 100);
            cap(tabPage4, "b", 235, 50);
            this.textBoxJsgl_b = box(tabPage4, 250, 50, 100);
            cap(tabPage4, "c", 360, 50);
            this.textBoxJsgl_c = box(tabPage4, 375, 50, 100);
            this.buttonJsgl_readpara = btn(tabPage4, "读取系数", 485, 50, 90, this.buttonJsgl_readpara_Click);
            this.buttonJsgl_savepara = btn(tabPage4, "保存系数", 585, 50, 90, this.buttonJsgl_savepara_Click);
            this.dataGridViewJsgl = grid(tabPage4, 10, 90, 520, 610);
            this.chartJsgl = chart(tabPage4, 540, 90, 530, 610, "实际曲线", "拟合曲线");

            // 加载滑行
            this.groupBoxJzhx_xh = put(tabPage5, new GroupBox(), "方式", 10, 0, 250, 50);
            this.radioButtonJzhx_cy = put(groupBoxJzhx_xh, new RadioButton(), "柴油", 10, 20, 70, 24);
            this.radioButtonJzhx_qyl = put(groupBoxJzhx_xh, new RadioButton(), "汽油", 85, 20, 70, 24);
            this.radioButtonJzhx_input = put(groupBoxJzhx_xh, new RadioButton(), "输入", 160, 20, 70, 24);
            this.radioButtonJzhx_cy.CheckedChanged += new EventHandler(this.radioButtonJzhx_cy_CheckedChanged);
            this.radioButtonJzhx_qyl.CheckedChanged += new EventHandler(this.radioButtonJzhx_qyl_CheckedChanged);
            this.radioButtonJzhx_input.CheckedChanged += new EventHandler(this.radioButtonJzhx_input_CheckedChanged);
            cap(tabPage5, "IHP(kW)", 270, 20);
            this.comboBoxJzhx_CyIHP = combo(tabPage5, 330, 20, 70, "10", "20", "30");
            this.comboBoxJzhx_QyIHP = combo(tabPage5, 330, 20, 70, "4", "11", "15");
            this.textBoxJzhx_InputIHP = box(tabPage5, 330, 20, 70);
            this.comboBoxJzhx_CyIHP.SelectedIndexChanged += new EventHandler(this.comboBoxJzhx_CyIHP_SelectedIndexChanged);
            this.comboBoxJzhx_QyIHP.SelectedIndexChanged += new EventHandler(this.comboBoxJzhx_QyIHP_SelectedIndexChanged);
            this.textBoxJzhx_InputIHP.Validated += new EventHandler(this.textBoxJzhx_InputIHP_Validated);
            cap(tabPage5, "初速度(km/h)", 410, 20);
            this.textBoxJzhx_startspeed = box(tabPage5, 500, 20, 60);
            this.textBoxJzhx_startspeed.Validated += new EventHandler(this.textBoxJzhx_startspeed_Validated);
            cap(tabPage5, "末速度(km/h)", 570, 20);
            this.textBoxJzhx_endspeed = box(tabPage5, 660, 20, 60);
            this.textBoxJzhx_endspeed.Validated += new EventHandler(this.textBoxJzhx_endspeed_Validated);
            this.checkBoxJzhx_yjz = put(tabPage5, new CheckBox(), "预加载(N)", 730, 20, 90, 24);
            this.checkBoxJzhx_yjz.CheckedChanged += new EventHandler(this.checkBoxJzhx_yjz_CheckedChanged);
            this.textBoxJzhx_yjzvalue = box(tabPage5, 825, 20, 60);
            this.textBoxJzhx_yjzvalue.Validated += new EventHandler(this.textBoxJzhx_yjzvalue_Validated);
            this.buttonJzhx_start = btn(tabPage5, "开始", 10, 65, 90, this.buttonJzhx_start_Click);
            this.buttonJzhx_stop = btn(tabPage5, "停止", 110, 65, 90, this.buttonJzhx_stop_Click);
            this.buttonJzhx_savedata = btn(tabPage5, "保存", 210, 65, 90, this.buttonJzhx_savedata_Click);
            this.dataGridViewJzhx = grid(tabPage5, 10, 100, 1060, 250, "序号", "速度区间(km/h)", "寄生功率(kW)", "IHP(kW)", "CCDT(s)", "ACDT(s)", "误差(%)", "限值(%)", "结果");
            this.chartJzhx = chart(tabPage5, 10, 360, 1060, 340, "速度", "功率");

            // 变载荷滑行
            cap(tabPage6, "标准", 10, 10);
            this.comboBoxBzh_xh = combo(tabPage6, 50, 10, 160, "GB18285", "JJF柴油", "JJF汽油");
            this.comboBoxBzh_xh.SelectedIndexChanged += new EventHandler(this.comboBoxBzh_xh_SelectedIndexChanged);
            cap(tabPage6, "区间", 220, 10);
            this.comboBoxBzh_QJ = combo(tabPage6, 260, 10, 160, "全部区间", "80.5-8.0", "72.4-16.1", "61.1-43.4");
            this.buttonBzh_start = btn(tabPage6, "开始", 430, 10, 90, this.buttonBzh_start_Click);
            this.buttonBzh_stop = btn(tabPage6, "停止", 530, 10, 90, this.buttonBzh_stop_Click);
            this.buttonBzh_savedata = btn(tabPage6, "保存", 630, 10, 90, this.buttonBzh_savedata_Click);
            this.dataGridBzh = grid(tabPage6, 10, 50, 1060, 180);
            this.chartBzh = chart(tabPage6, 10, 240, 1060, 460, "速度", "功率");

            // 稳定车速准备
            cap(tabPage7, "标准", 10, 10);
            this.comboBoxXysj_xh = combo(tabPage7, 50, 10, 160, "GB18285", "JJF", "GB3847");
            this.comboBoxXysj_xh.SelectedIndexChanged += new EventHandler(this.comboBoxXysj_xh_SelectedIndexChanged);
            this.buttonXysj_start = btn(tabPage7, "开始", 220, 10, 90, this.buttonXysj_start_Click);
            this.buttonXysj_stop = btn(tabPage7, "停止", 320, 10, 90, this.buttonXysj_stop_Click);
            this.buttonXysj_savedata = btn(tabPage7, "保存", 420, 10, 90, this.buttonXysj_savedata_Click);
            this.dataGridViewXysj = grid(tabPage7, 10, 50, 700, 300);
            cap(tabPage7, "90%响应时间", 10, 365);
            this.labelXz90 = cap(tabPage7, "≤300ms", 340, 365);
            this.labelItem95 = cap(tabPage7, "95%响应时间(ms)", 10, 400);
            this.textBoxXysj_xysj = box(tabPage7, 140, 400, 90);
            this.textBoxXysj_xysjpd = box(tabPage7, 240, 400, 90);
            this.labelXz95 = cap(tabPage7, "≤300ms", 340, 400);
            cap(tabPage7, "稳定时间(ms)", 10, 435);
            this.textBoxXysj_wdsj = box(tabPage7, 140, 435, 90);
            this.textBoxXysj_wdsjpd = box(tabPage7, 240, 435, 90);
            cap(tabPage7, "≤600ms", 340, 435);
            this.labelItemMaxForce = cap(tabPage7, "最大力(N)", 10, 470);
            this.labelItemMaxForce.Click += new EventHandler(this.labelItemMaxForce_Click);
            this.textBoxXysj_maxf = box(tabPage7, 140, 470, 90);
            this.labelXysj_maxforcerate = cap(tabPage7, "最大力比率(%)", 240, 470);
            this.textBoxXysj_maxforcerate = box(tabPage7, 350, 470, 90);
            this.labelXysj_maxfxz = cap(tabPage7, "限值", 450, 470);
            this.textBoxXysj_maxfpd = box(tabPage7, 500, 470, 90);

            // 稳定车速试验
            this.groupBoxXsgl = put(tabPage8, new GroupBox(), "设定功率", 10, 0, 220, 50);
            this.radioButtonXsgl_Zx = put(groupBoxXsgl, new RadioButton(), "120kW", 10, 20, 90, 24);
            this.radioButtonXsgl_Qx = put(groupBoxXsgl, new RadioButton(), "56kW", 110, 20, 90, 24);
            this.radioButtonXsgl_Zx.CheckedChanged += new EventHandler(this.radioButtonXsgl_Zx_CheckedChanged);
            this.buttonXsgl_start = btn(tabPage8, "开始", 240, 20, 90, this.buttonXsgl_start_Click);
            this.buttonXsgl_stop = btn(tabPage8, "停止", 340, 20, 90, this.buttonXsgl_stop_Click);
            this.buttonXsgl_savedata = btn(tabPage8, "保存", 440, 20, 90, this.buttonXsgl_savedata_Click);
            this.panelStep1 = put(tabPage8, new Panel(), "", 10, 65, 200, 40);
            this.panelStep2 = put(tabPage8, new Panel(), "", 220, 65, 200, 40);
            this.panelStep3 = put(tabPage8, new Panel(), "", 430, 65, 200, 40);
            this.panelStep4 = put(tabPage8, new Panel(), "", 640, 65, 200, 40);
            this.panelStep5 = put(tabPage8, new Panel(), "", 850, 65, 200, 40);
            foreach (Panel step in new Panel[] { panelStep1, panelStep2, panelStep3, panelStep4, panelStep5 })
                step.BackColor = System.Drawing.Color.Gray;
            cap(panelStep1, "1.加速至70km/h以上", 5, 8);
            cap(panelStep2, "2.逐步加载", 5, 8);
            cap(panelStep3, "3.稳定300s", 5, 8);
            cap(panelStep4, "4.逐步卸载", 5, 8);
            cap(panelStep5, "5.试验结束", 5, 8);
            this.panelXsgl_time = show(tabPage8, "剩余时间", 10, 115, 150, out this.labelXsgl_time);
            this.panelXsgl_gl = show(tabPage8, "设定功率(kW)", 170, 115, 150, out this.labelXsgl_gl);
            this.dataGridViewXsgl = grid(tabPage8, 10, 180, 1060, 300, "序号", "车速(km/h)", "设定功率(kW)", "吸收功率(kW)", "时间(s)", "结果", "试验时间");

            // 手动控制
            cap(tabPage9, "目标速度(km/h)", 10, 10);
            this.textBoxSpeedValue = box(tabPage9, 130, 10, 80, "30");
            this.buttonStartSpeedControl = btn(tabPage9, "开始调速", 220, 10, 90, this.buttonStartSpeedControl_Click);
            this.buttonSetSpeedValue = btn(tabPage9, "设定速度", 320, 10, 90, this.buttonSetSpeedValue_Click);
            this.buttonExitSpeedControl = btn(tabPage9, "退出控制", 420, 10, 90, this.buttonExitSpeedControl_Click);
            cap(tabPage9, "目标力(N)", 10, 50);
            this.textBoxForceValue = box(tabPage9, 130, 50, 80, "1000");
            this.buttonStartForceControl = btn(tabPage9, "开始调力", 220, 50, 90, this.buttonStartForceControl_Click);
            this.buttonSetForceValue = btn(tabPage9, "设定力", 320, 50, 90, this.buttonSetForceValue_Click);
            this.buttonExitForceControl = btn(tabPage9, "退出控制", 420, 50, 90, this.buttonExitForceControl_Click);

            // 参数设置
            cap(tabPage10, "柴油滑行区间", 10, 10);
            this.comboBoxSet_PlhpCyQj = combo(tabPage10, 170, 10, 120, "80-10km/h", "100-10km/h");
            this.buttonSet_PlhpCyQj = btn(tabPage10, "保存", 300, 10, 80, this.buttonSet_PlhpCyQj_Click);
            cap(tabPage10, "DIW标准值(kg)", 10, 45);
            this.textBoxSet_DIW_BZ = box(tabPage10, 170, 45, 120);
            this.buttonSet_DIW_BZ = btn(tabPage10, "保存", 300, 45, 80, this.buttonSet_DIW_BZ_Click);
            cap(tabPage10, "DIW铭牌值(kg)", 10, 80);
            this.textBoxSet_DIW_MP = box(tabPage10, 170, 80, 120);
            this.buttonSet_DIW_MP = btn(tabPage10, "保存", 300, 80, 80, this.buttonSet_DIW_MP_Click);
            cap(tabPage10, "10CB-ZX DIW标准值(kg)", 10, 115);
            this.textBoxSet_DIW_10CBBZ = box(tabPage10, 170, 115, 120);
            this.buttonSet_DIW_10CBBZ = btn(tabPage10, "保存", 300, 115, 80, this.buttonSet_DIW_10CBBZ_Click);
            cap(tabPage10, "10CB-ZX DIW铭牌值(kg)", 10, 150);
            this.textBoxSet_DIW_10CBMP = box(tabPage10, 170, 150, 120);
            this.buttonSet_DIW_10CBMP = btn(tabPage10, "保存", 300, 150, 80, this.buttonSet_DIW_10CBMP_Click);
            cap(tabPage10, "10CB类型", 10, 185);
            this.comboBox10CBLX = combo(tabPage10, 170, 185, 120, "QX", "ZX");
            this.buttonSet_10CBLX = btn(tabPage10, "保存", 300, 185, 80, this.buttonSet_10CBLX_Click);

            // 寄存器：每行 名称、数值、读取、写入
            Control r = tabPage11;
            cap(r, "举升上升继电器", 10, 10); this.cbxRelay_liftup = combo(r, 150, 10, 90);
            this.buttonReadRelay_liftup = btn(r, "读取", 245, 10, 50, this.buttonReadRelay_liftup_Click); this.buttonWriteRelay_liftup = btn(r, "写入", 300, 10, 50, this.buttonWriteRelay_liftup_Click);
            cap(r, "举升下降继电器", 10, 42); this.cbxRelay_liftdown = combo(r, 150, 42, 90);
            this.buttonReadRelay_liftdown = btn(r, "读取", 245, 42, 50, this.buttonReadRelay_liftdown_Click); this.buttonWriteRelay_liftdown = btn(r, "写入", 300, 42, 50, this.buttonWriteRelay_liftdown_Click);
            cap(r, "电机启动继电器", 10, 74); this.cbxRelay_motorstart = combo(r, 150, 74, 90);
            this.buttonReadRelay_motorstart = btn(r, "读取", 245, 74, 50, this.buttonReadRelay_motorstart_Click); this.buttonWriteRelay_motorstart = btn(r, "写入", 300, 74, 50, this.buttonWriteRelay_motorstart_Click);
            cap(r, "电机电源继电器", 10, 106); this.cbxRelay_motorpower = combo(r, 150, 106, 90);
            this.buttonReadRelay_motorpower = btn(r, "读取", 245, 106, 50, this.buttonReadRelay_motorpower_Click); this.buttonWriteRelay_motorpower = btn(r, "写入", 300, 106, 50, this.buttonWriteRelay_motorpower_Click);
            cap(r, "风机继电器", 10, 138); this.cbxRelay_fan = combo(r, 150, 138, 90);
            this.buttonReadRelay_fan = btn(r, "读取", 245, 138, 50, this.buttonReadRelay_fan_Click); this.buttonWriteRelay_fan = btn(r, "写入", 300, 138, 50, this.buttonWriteRelay_fan_Click);
            cap(r, "制动继电器1", 10, 170); this.cbxRelay_force1 = combo(r, 150, 170, 90);
            this.buttonReadRelay_force1 = btn(r, "读取", 245, 170, 50, this.buttonReadRelay_force1_Click); this.buttonWriteRelay_force1 = btn(r, "写入", 300, 170, 50, this.buttonWriteRelay_force1_Click);
            cap(r, "制动继电器2", 10, 202); this.cbxRelay_force2 = combo(r, 150, 202, 90);
            this.buttonReadRelay_force2 = btn(r, "读取", 245, 202, 50, this.buttonReadRelay_force2_Click); this.buttonWriteRelay_force2 = btn(r, "写入", 300, 202, 50, this.buttonWriteRelay_force2_Click);
            cap(r, "制动继电器3", 10, 234); this.cbxRelay_force3 = combo(r, 150, 234, 90);
            this.buttonReadRelay_force3 = btn(r, "读取", 245, 234, 50, this.buttonReadRelay_force3_Click); this.buttonWriteRelay_force3 = btn(r, "写入", 300, 234, 50, this.buttonWriteRelay_force3_Click);
            cap(r, "制动继电器4", 10, 266); this.cbxRelay_force4 = combo(r, 150, 266, 90);
            this.buttonReadRelay_force4 = btn(r, "读取", 245, 266, 50, this.buttonReadRelay_force4_Click); this.buttonWriteRelay_force4 = btn(r, "写入", 300, 266, 50, this.buttonWriteRelay_force4_Click);
            cap(r, "速度PID", 10, 298); this.tbxControl_speedkp = box(r, 70, 298, 55); this.tbxControl_speedki = box(r, 128, 298, 55); this.tbxControl_speedkd = box(r, 186, 298, 54);
            this.buttonReadControl_speedpid = btn(r, "读取", 245, 298, 50, this.buttonReadControl_speedpid_Click); this.buttonWriteControl_speedpid = btn(r, "写入", 300, 298, 50, this.buttonWriteControl_speedpid_Click);
            cap(r, "力PID", 10, 330); this.tbxControl_forcekp = box(r, 70, 330, 55); this.tbxControl_forceki = box(r, 128, 330, 55); this.tbxControl_forcekd = box(r, 186, 330, 54);
            this.buttonReadControl_forcepid = btn(r, "读取", 245, 330, 50, this.buttonReadControl_forcepid_Click); this.buttonWriteControl_forcepid = btn(r, "写入", 300, 330, 50, this.buttonWriteControl_forcepid_Click);
            cap(r, "模块启动值", 10, 362); this.tbxControl_modulestartvalue = box(r, 150, 362, 90);
            this.buttonReadControl_modulestartvalue = btn(r, "读取", 245, 362, 50, this.buttonReadControl_modulestartvalue_Click); this.buttonWriteControl_modulestartvalue = btn(r, "写入", 300, 362, 50, this.buttonWriteControl_modulestartvalue_Click);
            cap(r, "最低速度(km/h)", 10, 394); this.tbxControl_minspeed = box(r, 150, 394, 90);
            this.buttonReadControl_minspeed = btn(r, "读取", 245, 394, 50, this.buttonReadControl_minspeed_Click); this.buttonWriteControl_minspeed = btn(r, "写入", 300, 394, 50, this.buttonWriteControl_minspeed_Click);
            cap(r, "最大占空比", 10, 426); this.tbxControl_maxpwmduty = box(r, 150, 426, 90);
            this.buttonReadControl_maxpwmduty = btn(r, "读取", 245, 426, 50, this.buttonReadControl_maxpwmduty_Click); this.buttonWriteControl_maxpwmduty = btn(r, "写入", 300, 426, 50, this.buttonWriteControl_maxpwmduty_Click);
            cap(r, "最大电流(A)", 10, 458); this.tbxControl_maxA = box(r, 150, 458, 90);
            this.buttonReadControl_maxA = btn(r, "读取", 245, 458, 50, this.buttonReadControl_maxA_Click); this.buttonWriteControl_maxA = btn(r, "写入", 300, 458, 50, this.buttonWriteControl_maxA_Click);
            cap(r, "举升时间(s)", 10, 490); this.tbxControl_lifttime = box(r, 150, 490, 90);
            this.buttonReadControl_lifttime = btn(r, "读取", 245, 490, 50, this.buttonReadControl_lifttime_Click); this.buttonWriteControl_lifttime = btn(r, "写入", 300, 490, 50, this.buttonWriteControl_lifttime_Click);

            cap(r, "电机控制方式", 370, 10); this.cbxControl_motorstyle = combo(r, 510, 10, 90, "0", "1", "2 变频器");
            this.buttonReadControl_motorstyle = btn(r, "读取", 605, 10, 50, this.buttonReadControl_motorstyle_Click); this.buttonWriteControl_motorstyle = btn(r, "写入", 660, 10, 50, this.buttonWriteControl_motorstyle_Click);
            cap(r, "变频器型号", 370, 42); this.cbxControl_motorxh = combo(r, 510, 42, 90, "0", "1");
            this.buttonReadControl_motorxh = btn(r, "读取", 605, 42, 50, this.buttonReadControl_motorxh_Click); this.buttonWriteControl_motorxh = btn(r, "写入", 660, 42, 50, this.buttonWriteControl_motorxh_Click);
            cap(r, "变频器串口", 370, 74); this.tbxControl_motorCOM = box(r, 510, 74, 90);
            this.buttonReadControl_motorCOM = btn(r, "读取", 605, 74, 50, this.buttonReadControl_motorCOM_Click); this.buttonWriteControl_motorCOM = btn(r, "写入", 660, 74, 50, this.buttonWriteControl_motorCOM_Click);
            cap(r, "变频器通讯参数", 370, 106); this.tbxControl_motorBaudrate = box(r, 510, 106, 90);
            this.buttonReadControl_motorBaudrate = btn(r, "读取", 605, 106, 50, this.buttonReadControl_motorBaudrate_Click); this.buttonWriteControl_motorBaudrate = btn(r, "写入", 660, 106, 50, this.buttonWriteControl_motorBaudrate_Click);
            cap(r, "变频器系数", 370, 138); this.tbxControl_motorxs = box(r, 510, 138, 90);
            this.buttonReadControl_motorxs = btn(r, "读取", 605, 138, 50, this.buttonReadControl_motorxs_Click); this.buttonWriteControl_motorxs = btn(r, "写入", 660, 138, 50, this.buttonWriteControl_motorxs_Click);
            cap(r, "DIW(kg)", 370, 170); this.tbxMachine_DIW = box(r, 510, 170, 90);
            this.buttonReadMachine_DIW = btn(r, "读取", 605, 170, 50, this.buttonReadMachine_DIW_Click); this.buttonWriteMachine_DIW = btn(r, "写入", 660, 170, 50, this.buttonWriteMachine_DIW_Click);
            cap(r, "寄生功率abc", 370, 202); this.tbxMachine_plhpa = box(r, 450, 202, 50); this.tbxMachine_plhpb = box(r, 502, 202, 50); this.tbxMachine_plhpc = box(r, 554, 202, 46);
            this.buttonReadMachine_plhp = btn(r, "读取", 605, 202, 50, this.buttonReadMachine_plhp_Click); this.buttonWriteMachine_plhp = btn(r, "写入", 660, 202, 50, this.buttonWriteMachine_plhp_Click);
            cap(r, "滚筒直径/脉冲数", 370, 234); this.tbxSpeed_diameter = box(r, 480, 234, 58); this.tbxSpeed_pulse = box(r, 542, 234, 58);
            this.buttonReadSpeed_para = btn(r, "读取", 605, 234, 50, this.buttonReadSpeed_para_Click); this.buttonWriteSpeed_para = btn(r, "写入", 660, 234, 50, this.buttonWriteSpeed_para_Click);
            cap(r, "速度系数", 370, 266); this.tbxSpeed_xs = box(r, 510, 266, 90);
            this.buttonReadSpeed_xs = btn(r, "读取", 605, 266, 50, this.buttonReadSpeed_xs_Click); this.buttonWriteSpeed_xs = btn(r, "写入", 660, 266, 50, this.buttonWriteSpeed_xs_Click);
            cap(r, "通讯频率", 370, 298); this.tbxControl_comfreq = box(r, 510, 298, 90);
            this.buttonReadControl_comfreq = btn(r, "读取", 605, 298, 50, this.buttonReadControl_comfreq_Click); this.buttonWriteControl_comfreq = btn(r, "写入", 660, 298, 50, this.buttonWriteControl_comfreq_Click);
            cap(r, "版本", 370, 330); this.tbxVersion_inf = box(r, 510, 330, 90);
            this.buttonReadVersion_inf = btn(r, "读取", 605, 330, 50, this.buttonReadVersion_inf_Click);
            this.buttonStartContinuousRead = btn(r, "连续读取数据", 370, 362, 140, this.buttonStartContinuousRead_Click);
            this.buttonSaveRegToEEPROM = btn(r, "寄存器固化", 520, 362, 140, this.buttonSaveRegToEEPROM_Click);
            this.checkBoxSaveDyn = put(r, new CheckBox(), "保存通讯记录", 370, 394, 200, 24);
            this.checkBoxSaveDyn.CheckedChanged += new EventHandler(this.checkBoxSaveDyn_CheckedChanged);

            cap(r, "力通道数", 730, 10); this.cbxForce_count = combo(r, 850, 10, 90);
            this.buttonReadForce_count = btn(r, "读取", 945, 10, 50, this.buttonReadForce_count_Click); this.buttonWriteForce_count = btn(r, "写入", 1000, 10, 50, this.buttonWriteForce_count_Click);
            cap(r, "力通道1", 730, 42); this.cbxForce_ch1 = combo(r, 850, 42, 90);
            this.buttonReadForce_ch1 = btn(r, "读取", 945, 42, 50, this.buttonReadForce_ch1_Click); this.buttonWriteForce_ch1 = btn(r, "写入", 1000, 42, 50, this.buttonWriteForce_ch1_Click);
            cap(r, "力通道2", 730, 74); this.cbxForce_ch2 = combo(r, 850, 74, 90);
            this.buttonReadForce_ch2 = btn(r, "读取", 945, 74, 50, this.buttonReadForce_ch2_Click); this.buttonWriteForce_ch2 = btn(r, "写入", 1000, 74, 50, this.buttonWriteForce_ch2_Click);
            cap(r, "力通道3", 730, 106); this.cbxForce_ch3 = combo(r, 850, 106, 90);
            this.buttonReadForce_ch3 = btn(r, "读取", 945, 106, 50, this.buttonReadForce_ch3_Click); this.buttonWriteForce_ch3 = btn(r, "写入", 1000, 106, 50, this.buttonWriteForce_ch3_Click);
            cap(r, "力通道4", 730, 138); this.cbxForce_ch4 = combo(r, 850, 138, 90);
            this.buttonReadForce_ch4 = btn(r, "读取", 945, 138, 50, this.buttonReadForce_ch4_Click); this.buttonWriteForce_ch4 = btn(r, "写入", 1000, 138, 50, this.buttonWriteForce_ch4_Click);
            cap(r, "力系数1", 730, 170); this.cbxForce_xs1 = combo(r, 850, 170, 90);
            this.buttonReadForce_xs1 = btn(r, "读取", 945, 170, 50, this.buttonReadForce_xs1_Click); this.buttonWriteForce_xs1 = btn(r, "写入", 1000, 170, 50, this.buttonWriteForce_xs1_Click);
            cap(r, "力系数2", 730, 202); this.cbxForce_xs2 = combo(r, 850, 202, 90);
            this.buttonReadForce_xs2 = btn(r, "读取", 945, 202, 50, this.buttonReadForce_xs2_Click); this.buttonWriteForce_xs2 = btn(r, "写入", 1000, 202, 50, this.buttonWriteForce_xs2_Click);
            cap(r, "力系数3", 730, 234); this.cbxForce_xs3 = combo(r, 850, 234, 90);
            this.buttonReadForce_xs3 = btn(r, "读取", 945, 234, 50, this.buttonReadForce_xs3_Click); this.buttonWriteForce_xs3 = btn(r, "写入", 1000, 234, 50, this.buttonWriteForce_xs3_Click);
            cap(r, "力系数4", 730, 266); this.cbxForce_xs4 = combo(r, 850, 266, 90);
            this.buttonReadForce_xs4 = btn(r, "读取", 945, 266, 50, this.buttonReadForce_xs4_Click); this.buttonWriteForce_xs4 = btn(r, "写入", 1000, 266, 50, this.buttonWriteForce_xs4_Click);
            cap(r, "力零点1", 730, 298); this.cbxForce_zero1 = combo(r, 850, 298, 90);
            this.buttonReadForce_zero1 = btn(r, "读取", 945, 298, 50, this.buttonReadForce_zero1_Click); this.buttonWriteForce_zero1 = btn(r, "写入", 1000, 298, 50, this.buttonWriteForce_zero1_Click);
            cap(r, "力零点2", 730, 330); this.cbxForce_zero2 = combo(r, 850, 330, 90);
            this.buttonReadForce_zero2 = btn(r, "读取", 945, 330, 50, this.buttonReadForce_zero2_Click); this.buttonWriteForce_zero2 = btn(r, "写入", 1000, 330, 50, this.buttonWriteForce_zero2_Click);
            cap(r, "力零点3", 730, 362); this.cbxForce_zero3 = combo(r, 850, 362, 90);
            this.buttonReadForce_zero3 = btn(r, "读取", 945, 362, 50, this.buttonReadForce_zero3_Click); this.buttonWriteForce_zero3 = btn(r, "写入", 1000, 362, 50, this.buttonWriteForce_zero3_Click);
            cap(r, "力零点4", 730, 394); this.cbxForce_zero4 = combo(r, 850, 394, 90);
            this.buttonReadForce_zero4 = btn(r, "读取", 945, 394, 50, this.buttonReadForce_zero4_Click); this.buttonWriteForce_zero4 = btn(r, "写入", 1000, 394, 50, this.buttonWriteForce_zero4_Click);

            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer1.Interval = 100;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer2.Interval = 500;
            this.timer2.Tick += new EventHandler(this.timer2_Tick);
            this.timer2.Enabled = true;
            this.ResumeLayout(false);
        }
        #endregion

        private TabControl tabControl1;
        private TabPage tabPage1, tabPage2, tabPage3, tabPage4, tabPage5, tabPage6, tabPage7, tabPage8, tabPage9, tabPage10, tabPage11;
        private System.Windows.Forms.Timer timer1, timer2;
        private controller.mySpeedMeter mySpeedMeter1;
        private controller.myProgress myProgress1;
        private Label label2, labelDateTime, labelForce, labelPower, labelSlideTime, labelWorkMode, labelWorkState, labelItem, labelForce_scz, labelForce_unit;
        private Label labelXz90, labelItem95, labelXz95, labelItemMaxForce, labelXysj_maxforcerate, labelXysj_maxfxz, labelXsgl_time, labelXsgl_gl;
        private Panel panelForce, panelPower, panelSlideTime, panelWorkMode, panelWorkState, panelItem, panelForce_scz;
        private Panel panelStep1, panelStep2, panelStep3, panelStep4, panelStep5, panelXsgl_time, panelXsgl_gl;
        private Button buttonClearForce, buttonLiftDown, buttonBrake, buttonExit;
        private Button buttonForce_cali, buttonForce_readxs, buttonForce_writexs1, buttonForce_writexs2, buttonForce_writexs3, buttonForce_writexs4, buttonForce_add, buttonForce_delete, buttonForce_deleteall, buttonForce_savedata;
        private Button buttonSpeed_start, buttonSpeed_stop, buttonSpeed_add, buttonSpeed_delete, buttonSpeed_deleteall, buttonSpeed_savedata, buttonSpeed_calcu;
        private Button buttonGl_start0N, buttonGl_start1170N, buttonGl_startonce, buttonGl_startall, buttonGl_stop, buttonGl_saveDIW, buttonGl_readDIW, buttonGl_savedata;
        private Button buttonJsgl_stop, buttonJsgl_savedata, buttonJsgl_predata, buttonJsgl_calcu, buttonJsgl_readpara, buttonJsgl_savepara;
        private Button buttonJzhx_start, buttonJzhx_stop, buttonJzhx_savedata, buttonBzh_start, buttonBzh_stop, buttonBzh_savedata, buttonXysj_start, buttonXysj_stop, buttonXysj_savedata;
        private Button buttonXsgl_start, buttonXsgl_stop, buttonXsgl_savedata;
        private Button buttonStartSpeedControl, buttonSetSpeedValue, buttonExitSpeedControl, buttonStartForceControl, buttonSetForceValue, buttonExitForceControl;
        private Button buttonSet_PlhpCyQj, buttonSet_DIW_BZ, buttonSet_DIW_MP, buttonSet_10CBLX, buttonSet_DIW_10CBMP, buttonSet_DIW_10CBBZ;
        private Button buttonReadControl_motorxs, buttonWriteControl_motorxs, buttonStartContinuousRead, buttonSaveRegToEEPROM, buttonReadControl_comfreq, buttonWriteControl_comfreq, buttonReadForce_xs4, buttonWriteForce_xs4, buttonReadForce_xs3, buttonWriteForce_xs3, buttonReadForce_xs2, buttonWriteForce_xs2, buttonReadForce_xs1, buttonWriteForce_xs1, buttonReadForce_ch4, buttonWriteForce_ch4, buttonReadForce_ch3, buttonWriteForce_ch3;
        private Button buttonReadForce_count, buttonWriteForce_count, buttonReadForce_ch2, buttonReadForce_ch1, buttonWriteForce_ch2, buttonWriteForce_ch1, buttonReadForce_zero4, buttonWriteForce_zero4, buttonReadForce_zero3, buttonWriteForce_zero3, buttonReadForce_zero2, buttonWriteForce_zero2, buttonReadForce_zero1, buttonWriteForce_zero1, buttonReadSpeed_xs, buttonWriteSpeed_xs, buttonReadSpeed_para, buttonWriteSpeed_para;
        private Button buttonReadRelay_fan, buttonWriteRelay_fan, buttonReadRelay_motorpower, buttonWriteRelay_motorpower, buttonReadRelay_liftup, buttonWriteRelay_liftup, buttonReadRelay_motorstart, buttonReadRelay_liftdown, buttonWriteRelay_motorstart, buttonWriteRelay_liftdown, buttonReadRelay_force1, buttonWriteRelay_force1, buttonReadRelay_force2, buttonWriteRelay_force2, buttonReadRelay_force3, buttonWriteRelay_force3, buttonReadRelay_force4, buttonWriteRelay_force4;
        private Button buttonReadControl_speedpid, buttonWriteControl_speedpid, buttonReadControl_forcepid, buttonWriteControl_forcepid, buttonReadControl_lifttime, buttonWriteControl_lifttime, buttonReadControl_maxA, buttonReadControl_maxpwmduty, buttonWriteControl_maxA, buttonWriteControl_maxpwmduty, buttonReadControl_minspeed, buttonWriteControl_minspeed, buttonReadControl_modulestartvalue, buttonWriteControl_modulestartvalue;
        private Button buttonReadControl_motorCOM, buttonWriteControl_motorCOM, buttonReadControl_motorxh, buttonReadControl_motorstyle, buttonWriteControl_motorxh, buttonWriteControl_motorstyle, buttonReadMachine_plhp, buttonWriteMachine_plhp, buttonReadMachine_DIW, buttonWriteMachine_DIW, buttonReadVersion_inf, buttonReadControl_motorBaudrate, buttonWriteControl_motorBaudrate;
        private ComboBox comboBoxForce_chanel, comboBoxForceItem, comboBoxSpeedItem, comboBoxGl_xh, comboBoxJzhx_CyIHP, comboBoxJzhx_QyIHP, comboBoxBzh_xh, comboBoxBzh_QJ, comboBoxXysj_xh, comboBoxSet_PlhpCyQj, comboBox10CBLX;
        private ComboBox cbxControl_motorstyle, cbxControl_motorxh, cbxForce_count, cbxForce_ch1, cbxForce_ch2, cbxForce_ch3, cbxForce_ch4, cbxForce_xs1, cbxForce_xs2, cbxForce_xs3, cbxForce_xs4;
        private ComboBox cbxForce_zero1, cbxForce_zero2, cbxForce_zero3, cbxForce_zero4, cbxRelay_liftup, cbxRelay_liftdown, cbxRelay_motorstart, cbxRelay_motorpower, cbxRelay_fan, cbxRelay_force1, cbxRelay_force2, cbxRelay_force3, cbxRelay_force4;
        private TextBox textBoxForce_bzz, textBoxForce_xs1, textBoxForce_xs2, textBoxForce_xs3, textBoxForce_xs4, textBoxSpeed_sdz, textBoxSpeed_bzz, textBoxSpeed_d, textBoxSpeed_n, textBoxSpeed_v;
        private TextBox textBoxGl_averageDIW, textBoxJsgl_a, textBoxJsgl_b, textBoxJsgl_c, textBoxJzhx_InputIHP, textBoxJzhx_startspeed, textBoxJzhx_endspeed, textBoxJzhx_yjzvalue;
        private TextBox textBoxXysj_xysj, textBoxXysj_xysjpd, textBoxXysj_wdsj, textBoxXysj_wdsjpd, textBoxXysj_maxf, textBoxXysj_maxforcerate, textBoxXysj_maxfpd;
        private TextBox textBoxSpeedValue, textBoxForceValue, textBoxSet_DIW_BZ, textBoxSet_DIW_MP, textBoxSet_DIW_10CBBZ, textBoxSet_DIW_10CBMP;
        private TextBox tbxControl_speedkp, tbxControl_speedki, tbxControl_speedkd, tbxControl_forcekp, tbxControl_forceki, tbxControl_forcekd, tbxControl_modulestartvalue, tbxControl_minspeed, tbxControl_maxpwmduty, tbxControl_maxA, tbxControl_lifttime;
        private TextBox tbxControl_motorCOM, tbxControl_motorBaudrate, tbxControl_motorxs, tbxMachine_DIW, tbxMachine_plhpa, tbxMachine_plhpb, tbxMachine_plhpc, tbxSpeed_diameter, tbxSpeed_pulse, tbxSpeed_xs, tbxControl_comfreq, tbxVersion_inf;
        private CheckBox checkBoxJzhx_yjz, checkBoxSaveDyn;
        private RadioButton radioButtonJzhx_cy, radioButtonJzhx_qyl, radioButtonJzhx_input, radioButtonXsgl_Zx, radioButtonXsgl_Qx;
        private GroupBox groupBoxJzhx_xh, groupBoxXsgl;
        private DataGridView dataGridViewForce, dataGridViewSpeed, dataGridViewGl, dataGridViewJzhx, dataGridBzh, dataGridViewXysj, dataGridViewXsgl;
        private Chart chartJsgl, chartJzhx, chartBzh;
    }
}
