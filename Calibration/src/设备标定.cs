/*
 * Runs the dynamometer calibration window, which shows one page per calibration item. On load it
 * reads the line configuration and opens the dynamometer link through igbt. If that fails, it
 * disables the pages and stops. Otherwise it fills the settings, inertia and parasitic-loss values
 * from the device and from dyn.ini, then builds each page. The init order matters: initDIW sets
 * Dcg10cb_lx, which initGl needs. initGl then sets DIW_SC and isDCG10CBZX, which the coast-down
 * and parasitic pages read. The form's fields are shared between the UI and the worker threads
 * held in the Thread fields, and cross-thread control checks are turned off.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Microsoft.Win32;
using System.Media;
using carinfor;
using static Dynamometer.igbtParent;

namespace Calibration
{
    public partial class 设备标定 : Form
    {
        #region 全局变量
        /// <summary>
        /// Base folder for dyn.ini, read by initDIW, and for PLHP.ini, read by initDataGridJzhx.
        /// </summary>
        public string startUpPath = "D:/环检配置文件";
        configIni configini = new configIni();
        equipmentConfigInfdata equipconfig;                    //检测线配置
        Dynamometer.DynCompentData dyncompentdata;              //测功机误差补偿数据
        Dynamometer.DynVbrationData vibrationdata;              //测功机振动参数
        /// <summary>
        /// Delegate signatures for routines that write a message into a Label, optionally with a
        /// database-update flag or a parent Panel.
        /// </summary>
        public delegate void wtlsb(Label Msgowner, String Msgstr, bool Update_DB);
        public delegate void wtlp(Label Msgowner, Panel Msgfather);
        public delegate void wtlm(Label Msgowner, String Msgstr);
        #endregion

        #region 选项变量
        #region DIW
        //不同10CB类型惯量基准
        private double DIW_SC = 907;                       //10CB初始设备惯量
        /// <summary>
        /// DIW_MP and DIW_BZ are overwritten in initGl with either the QX or the ZX pair, and are
        /// then shown in the inertia grid.
        /// </summary>
        private double DIW_MP = 900;
        private double DIW_BZ = 907;
        /// <summary>
        /// Defaults only; initDIW replaces both QX values with DIWBZ and DIWMP from the [DIW]
        /// section of dyn.ini.
        /// </summary>
        private double DIW_10CBQX_MP = 900;           //10CB-QX设备惯量基准
        private double DIW_10CBQX_BZ = 907;
        /// <summary>
        /// Defaults only; initDIW replaces both ZX values with 10CB_ZX_DIWBZ and 10CB_ZX_DIWMP from
        /// dyn.ini, each defaulting to 1452.
        /// </summary>
        private double DIW_10CBZX_MP = 1452;          //10CB-ZX设备惯量基准
        private double DIW_10CBZX_BZ = 1452;
        /// <summary>
        /// Set in initGl, then passed to getDIW and getPLHPxs. initDataGridJzhx also uses it to
        /// pick the _DCG10CBZX sections of PLHP.ini.
        /// </summary>
        private Boolean isDCG10CBZX = false;           //10CB类型是否为ZX
        #endregion
        #region 力
        private double force_compent_xs = 1;                //测功机力分量系数
        private short realdata_force = 0;
        private double realdata_power = 0;
        private double realdata_speed = 0;
        private Boolean caculate_vibrationForce = true;
        private Boolean isReadingForce = false;             //读取力值数据停止判别
        private List<int> gl_force_list = new List<int>();  //力校准数据记录
        #endregion
        #region 惯量
        private double gl_t1_1 = 0;        //第一次取加载和空载时惯量参数
        private double gl_f1_1 = 0, gl_t2_1 = 0, gl_f2_1 = 0;
        private double DIW1 = 0;
        private double gl_t1_2 = 0;        //第二次取加载和空载时惯量参数
        private double gl_f1_2 = 0, gl_t2_2 = 0, gl_f2_2 = 0;
        private double DIW2 = 0;
        private int gl_item = 0;           //惯量标定时步骤选项
        private double gl_t1_3 = 0;        //第三次取加载和空载时惯量参数
        private double gl_f1_3 = 0, gl_t2_3 = 0, gl_f2_3 = 0;
        private double DIW3 = 0;
        private bool gl_pd = false;        //惯量标定结果判定
        System.Threading.Thread th_gl_0N, th_gl_1170N, th_gl_once, th_gl_all;   //惯量标定线程
        #endregion
        #region 寄生功率
        /// <summary>
        /// The enum value is used directly as comboBox10CBLX's index and is read back from dyn.ini
        /// as an int, so the member order must match the combo items (QX = 0, ZX = 1).
        /// </summary>
        public enum DCG10CB_LX { DCG10CB_QX, DCG10CB_ZX }       //10CB类型定义
        /// <summary>
        /// Chooses the loaded coast-down table for the cy mode: PLHP_80_10 gives six intervals
        /// starting at 80 km/h, and PLHP_100_10 gives eight starting at 100.
        /// </summary>
        public enum PLHP_CY_QJ { PLHP_80_10, PLHP_100_10}       //寄生功率台体使用范围
        private DCG10CB_LX Dcg10cb_lx = DCG10CB_LX.DCG10CB_QX;  //10CB及附属设备类型标志
        private PLHP_CY_QJ plhpCyQj = PLHP_CY_QJ.PLHP_80_10;    //寄生功率台体使用范围标志
        /// <summary>
        /// Slot i holds the PLHP.ini value under key 90 − 10·i, so slots 0..7 are the keys 90, 80,
        /// …, 20.
        /// </summary>
        double[] plhp_cy = new double[8];                       //寄生功率指定车阻值库
        /// <summary>
        /// Only slots 0 and 1 are filled by initDataGridJzhx, from keys 40 and 25. These are the
        /// midpoints of the 50–30 and 35–15 intervals.
        /// </summary>
        double[] plhp_qy = new double[6];                       //寄生功率指定汽油车阻值库
        double jsglGlideTime;                            //寄生功率滑行时间记录
        DateTime jsglStarttime = DateTime.Now;                  //寄生功率滑行开始时间记录
        List<double> jsgl_speed_list = new List<double>();      //寄生功率标定速度记录
        List<int> jsgl_force_list = new List<int>();            //寄生功率标定力记录
        List<double> jsgl_power_list = new List<double>();      //寄生功率标定功率记录
        List<double> jsgl_IHP_list = new List<double>();        //寄生功率标定惯功率记录
        List<double> jsgl_PLHP_list = new List<double>();       //寄生功率标定寄生功率记录
        List<string> jsgl_Time_list = new List<string>();       //寄生功率标定运行时间记录
        List<string> jsgl_Status_list = new List<string>();     //寄生功率标定运行方式记录
        parasitic parasiticdata = null;                         //寄生功率系数文件读取类
        parasiticControl parasiticcontrol = new parasiticControl();  //寄生功率系数文件控制类
        MatrixEquation.MatrixEquation jsglqx_matrix = null;     //寄生功率系数求解矩阵
        /// <summary>
        /// Read from the device in initJsgl. initDataGridJzhx evaluates them as a quadratic in
        /// speed for the custom interval.
        /// </summary>
        float plhp_a = 0, plhp_b = 0, plhp_c = 0;               //寄生功率曲线系数
        double gl_t1_a = 0, gl_f1_a = 0, gl_t2_a = 0, gl_f2_a = 0;  //惯性系数求解惯性模式下数据
        double DIW_average = 0;                                     //设备平均惯量
        #endregion
        #region 加载滑行
        List<double> jzhx_speed_list = new List<double>();      //加载滑行时速度记录
        List<int> jzhx_force_list = new List<int>();            //加载滑行时力记录
        List<double> jzhx_power_list = new List<double>();      //加载滑行时功率记录
        List<double> jzhx_IHP_list = new List<double>();        //加载滑行时惯功率记录
        List<double> jzhx_PLHP_list = new List<double>();       //加载滑行时寄生功率记录
        List<string> jzhx_Time_list = new List<string>();       //加载滑行时运行时间记录
        List<string> jzhx_Status_list = new List<string>();     //加载滑行时运行方式记录
        float jzhx_startv = 0;                                  //加载滑行试验开始速度
        float jzhx_starttimerv = 0;                             //加载滑行开始检测时间
        float jzhx_endv = 0;                                    //加载滑行试验结束速度
        float jzhx_ihp = 0;                                     //加载滑行试验惯功率
        double[] jzhx_acdt = new double[8];                     //由输入条件所得加载滑行初选阻值
        /// <summary>
        /// Filled by initDataGridJzhx, with a layout that depends on the mode. The 80–10 table
        /// fills slots 2..7, the 100–10 table fills 0..7, the qyl mode fills 0..1 and the custom
        /// mode fills 0 only.
        /// </summary>
        double[] jzhx_ccdt = new double[8];                     //加载滑行实验中间阻值
        Dynamometer.igbtParent.JZHX_STYLE jzhx_style = Dynamometer.igbtParent.JZHX_STYLE.JZHX_CUSTOMIZE;     //加载滑行试验方式
        /// <summary>
        /// Set per mode in initDataGridJzhx: 4 when the cy inertia power is 30, otherwise 2; 2 when
        /// the qyl inertia power is 11, otherwise 4; always 4 in custom mode. Shown in grid column
        /// 7.
        /// </summary>
        double jzhx_xz = 4;          //滑行台滑行余量值
        DateTime jzhxStarttime = DateTime.Now;                  //加载滑行滑行开始时间记录
        double jzhxglidetime;                            //加载滑行滑行时间记录
        System.Threading.Thread th_jzhx, th_brake;              //加载滑行与停机线程
        #endregion
        #region 标准滑行
        Dynamometer.igbtParent.BZH_STYLE bzh_item = Dynamometer.igbtParent.BZH_STYLE.BZH_GB18285;     //标准滑行方式标志
        /// <summary>
        /// Computed in initBzh as DIW_SC times fixed factors. Because initBzh runs after initGl,
        /// they follow the inertia read from the device when that read succeeded.
        /// </summary>
        double bzh_ccdt1 = 0;                //标准滑行阻值求解参数
        double bzh_ccdt2 = 0;
        double bzh_ccdt3 = 0;
        double bzh_ccdt4 = 0;
        double bzh_acdt1 = 0;                //标准滑行理论滑行法滑行时间参数
        double bzh_acdt2 = 0;
        double bzh_acdt3 = 0;
        double bzh_acdt4 = 0;
        List<double> bzh_speed_list = new List<double>();      //标准滑行速度记录
        List<int> bzh_force_list = new List<int>();            //标准滑行力记录
        List<double> bzh_power_list = new List<double>();      //标准滑行功率记录
        List<double> bzh_IHP_list = new List<double>();        //标准滑行惯功率记录
        List<double> bzh_PLHP_list = new List<double>();       //标准滑行寄生功率记录
        List<string> bzh_Time_list = new List<string>();       //标准滑行运行时间记录
        List<string> bzh_Status_list = new List<string>();     //标准滑行试验方式记录
        CSVcontrol.CSVwriter csvwriter = new CSVcontrol.CSVwriter();             //标准滑行csv报表创建类
        inertness inertnessdata = null;                            //标准滑行系数表读取类
        inertnessControl inertnesscontrol = new inertnessControl();               //标准滑行系数表控制类
        glide glidedata = null;                                    //滑行系数表（访问数据库）
        glideControl glidecontrol = new glideControl();                  //滑行系数表控制类（访问数据库）
        bzglide bzglidedata = null;                                //标准滑行数据表（访问数据库）
        bzglideControl bzglidecontrol = new bzglideControl();                  //标准滑行数据表控制类（访问数据库）
        xysjData xysjdata = null;                                           //稳定车速准备滑行车速车阻数据表（访问数据库）
        DateTime bzhstarttime = DateTime.Now;                  //标准滑行到滑行开始时间记录
        double bzhglidetime;                            //标准滑行到滑行时间记录
        System.Threading.Thread th_bzh;                         //标准滑行线程
        #endregion
        #region 稳定车速准备和稳定车速
        /// <summary>
        /// Default item 5; the trailing comment reads it as option 5-0.
        /// </summary>
        byte xysj_item = 5;                         //稳定车速准备滑行选项,默认为5-0
        double xysj_xysj = 0;                       //稳定车速准备滑行一倍稳定车速
        double xysj_xysj90 = 0;                     //稳定车速准备滑行十分之九倍稳定车速
        int now_forcechanel = 0;                    //当前扭力板安装位置
        #endregion
        #region 稳定车速试验用
        /// <summary>
        /// 5 × 60 = 300 seconds of test time remaining at start.
        /// </summary>
        int xsgl_seconds_left = 5 * 60;             //稳定车速试验剩下试验时间
        DateTime xsgl_starttime = System.DateTime.Now;   //稳定车速试验整个试验过程开始时间
        DateTime xsgl_nowtime = System.DateTime.Now;     //稳定车速试验一个试验过程开始时间
        List<double> list_xsgl_speed = new List<double>(); //记录稳定车速试验车速，50次平均值判断是否稳定
        List<double> list_xsgl_power = new List<double>(); //记录稳定车速试验车功率，50次平均值判断是否稳定
        /// <summary>
        /// Counts the steady-speed runs, starting at 1.
        /// </summary>
        int xsgl_index = 1;                         //记录是第几次稳定车速试验
        double xsgl_power_set = 120;                //记录稳定车速试验设定初始功率值
        System.Threading.Thread th_xsgl, th_xysj;               //稳定车速试验与稳定车速准备线程
        #endregion
        #region 稳定车速试验数据使用
        double xysj_wdsj = 0;                       //稳定时间
        double xysj_startforce = 0;                 //稳定车速初始时刻力
        double xysj_endforce = 0;                   //稳定车速结束时刻力
        double xysj_xyforce = 0;                    //辨识的稳定车速时摩擦力
        double xysj_maxfxz = 0;                     //一倍稳定车速所用最大阻值
        double xysj_speed = 0;                      //实际的一倍稳定车速
        double xysj_startpower = 0;                 //稳定车速初始时刻功率
        double xysj_endpower = 0;                   //稳定车速结束时刻功率
        List<double> xysj_speed_list = new List<double>();      //记录稳定车速过程车速
        List<int> xysj_force_list = new List<int>();            //记录稳定车速过程力
        List<double> xysj_power_list = new List<double>();      //记录稳定车速过程功率
        List<int> xysj_time_list = new List<int>();             //记录稳定车速过程时间
        List<double> xysj_IHP_list = new List<double>();        //记录稳定车速过程惯功率
        List<double> xysj_PLHP_list = new List<double>();       //记录稳定车速过程寄生功率
        List<string> xysj_Time_list = new List<string>();       //记录稳定车速过程运行时间
        List<string> xysj_Status_list = new List<string>();     //记录稳定车速过程运行方式
        //进过判断后得到的稳定车速试验过程参数列表
        List<double> xysj_speed_list2 = new List<double>();      //记录稳定车速过程车速
        List<int> xysj_force_list2 = new List<int>();            //记录稳定车速过程力
        List<double> xysj_power_list2 = new List<double>();      //记录稳定车速过程功率
        List<int> xysj_time_list2 = new List<int>();             //记录稳定车速过程时间
        List<double> xysj_IHP_list2 = new List<double>();        //记录稳定车速过程惯功率
        List<double> xysj_PLHP_list2 = new List<double>();       //记录稳定车速过程寄生功率
        List<string> xysj_Time_list2 = new List<string>();       //记录稳定车速过程运行时间
        List<string> xysj_Status_list2 = new List<string>();     //记录稳定车速过程运行方式

        List<int> xysj_chart_force = new List<int>();           //记录稳定车速过程力绘图数据
        List<double> xysj_chart_time = new List<double>();       //记录稳定车速过程运行时间绘图数据

        /// <summary>
        /// Lock object to be held by whichever code draws the steady-speed chart from
        /// xysj_chart_force and xysj_chart_time.
        /// </summary>
        object lock_showxysj = new object();                    // 绘图互斥量
        #endregion

        /// <summary>
        /// Designer-owned container for components that need disposal.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region 一般函数
        /// <summary>
        /// InitializeComponent must run first so the controls exist before anything touches them.
        /// </summary>
        public 设备标定()
        {
            InitializeComponent();
            // With this false, WinForms does not throw when a control is used from a thread other
            // than the one that created it. Code running on the Thread fields relies on this to
            // update controls directly.
            CheckForIllegalCrossThreadCalls = false;
        }
        
        /// <summary>
        /// Load order: config, then device link, then settings and per-page initialisation, then
        /// the timer. Every step after initEquipment dereferences igbt, so the early return on
        /// failure keeps them from running.
        /// </summary>
        private void 设备标定_Load(object sender, EventArgs e)
        {
            #region 控件加载
            // Sets a 12-point 宋体 font for headers and cells of every grid on the calibration
            // pages.
            foreach (DataGridView dgv in new DataGridView[] {dataGridViewForce, dataGridViewSpeed, dataGridViewGl, dataGridViewJsgl,
                                                            dataGridViewJzhx, dataGridBzh, dataGridViewXysj})
            {
                dgv.ColumnHeadersDefaultCellStyle.Font = new Font("宋体", 12);
                dgv.DefaultCellStyle.Font = new Font("宋体", 12);
            }

            // Owner-draw variable mode makes the control call listBox1_MeasureItem and
            // listBox1_DrawItem for each item.
            listBox1.DrawMode = DrawMode.OwnerDrawVariable;
            tabControl1.SizeMode = TabSizeMode.Fixed;
            // With a fixed item size 1 pixel high the tab headers are effectively hidden. Pages
            // can then only be switched through listBox1.
            tabControl1.ItemSize = new Size(0, 1); //Tab页首部隐藏
            #endregion 

            // equipconfig must be loaded before initEquipment, which reads Cgjifpz and the port
            // settings from it.
            initConfigInfo();   //配置设备信息

            // On failure every page and hardware button is disabled and Load returns before any
            // code that needs igbt.
            if (initEquipment())
            {
                tabControl1.Enabled = true;
                listBox1.Enabled = true;
            }
            else
            {
                tabControl1.Enabled = false;
                listBox1.Enabled = false;
                buttonClearForce.Enabled = false;
                buttonLiftUp.Enabled = false;
                buttonLiftDown.Enabled = false;
                buttonBrake.Enabled = false;
                return;
            }

            initSetting();   // 设备参数读取

            // Selecting index 0 raises SelectedIndexChanged when the index changes, which brings
            // up the first tab page.
            listBox1.SelectedIndex = 0;
            initPlhpCyQj();

            initDynData();   //读取测功机标定数据

            // initDIW must precede initGl, because initGl branches on the Dcg10cb_lx value read
            // here.
            initDIW(); //读取惯量基准
            initGl();  //初始化惯量界面

            // Runs after initGl, so the grid built when the radio button is checked already sees
            // the final DIW_SC and isDCG10CBZX.
            initJzhx();   //初始化加载滑行

            initBzh();    //初始化标准滑行

            initJsgl();  //初始化寄生功率

            initXysj();  //初始化稳定车速准备

            init_Xsgl();  //初始化稳定车速试验

            // Reads the force-channel register, so it needs the open link from initEquipment.
            initForce(sender, e);  //初始化力相关的硬件信号

            timer1.Start();   //开启定时控件
            // Set only after all initialisation, so force reading starts once the pages are ready.
            isReadingForce = true;  //开启读取力值数据判别量
            // Setting SelectedIndex raises the combo's SelectedIndexChanged when the index
            // actually changes.
            comboBoxForceItem.SelectedIndex = 0;  //选择力校准项目
            comboBoxSpeedItem.SelectedIndex = 0;    //选择速度校准项目
        }

        /// <summary>
        /// 读取测功机标定数据
        /// </summary>
        private void initDynData()
        {
            // Fetches compensation and vibration data through the link opened in initEquipment; it
            // is called only after that succeeded.
            dyncompentdata = igbt.igbt.getDynCompentData();
            vibrationdata = igbt.igbt.getDynVbrationData();
        }

        /// <summary>
        /// 读取测功机配置
        /// </summary>
        private void initConfigInfo()
        {
            // The returned configuration is later read by initEquipment, initGl and initJzhx.
            equipconfig = configini.getEquipConfigIni();
        }

        /// <summary>
        /// Shows the motor-control registers read through igbt. ComboBox.SelectedIndex throws if
        /// the register value is outside the combo's item range.
        /// </summary>
        private void initSetting()
        {
            //电机控制
            cbxControl_motorxh.SelectedIndex = igbt.igbt.regcontrolmotorxh;       //电机名称                                                     
            cbxControl_motorstyle.SelectedIndex = igbt.igbt.regcontrolmotormode;  //控加载台模式方式
            tbxControl_motorCOM.Text = igbt.igbt.bpq_COM;      //BPQ-110系列变频器（2#驱动器）通讯串口号
            tbxControl_motorBaudrate.Text = igbt.igbt.bpq_Baudrate; //BPQ-110系列变频器（2#驱动器）通讯波特率
            // The speed coefficient is shown with three decimals.
            tbxControl_motorxs.Text = igbt.igbt.bpqxs.ToString("0.000");   //速度系数
            //电磁阀设置
            cbxRelay_motorpower.Text = igbt.igbt.regrelaymotorpower.ToString(); //电机动力电源
        }


        /// <summary>
        /// 设备初始化
        /// </summary>
        public Boolean initEquipment()
        {
            // A failure is reported in a message box and returns false, so Load disables the pages.
            try
            {
                //打开测功机相关串口
                if (equipconfig.Cgjifpz)
                {
                    //根据不同的型号，分为不同的类打开
                    try
                    {
                        // Creates the controller for the configured igbtVersion; the class behind
                        // igbt depends on that version.
                        igbt = new Dynamometer.igbtControl(equipconfig.igbtVersion, false);
                        // Opens the serial or network link with the configured port, port
                        // settings, server/local IPs and ports. A false result aborts
                        // initialisation.
                        if (!igbt.igbt.Init_Comm(equipconfig.Cgjck, equipconfig.cgjckpzz, equipconfig.CGJ_ServerIP, equipconfig.CGJ_LocalIP, equipconfig.CGJ_ServerPort, equipconfig.CGJ_LocalPort))
                        {
                            MessageBox.Show("打开测功机串口失败"); return false;
                        }//打开测功机相关串口
                        // A failure here only shows a message; the method still returns true and
                        // the pages stay usable.
                        if (!igbt.igbt.Init_Bpq())  //新增测功机串口，如DCG10CBZX测功机的lcs-DA40串口
                        {
                            MessageBox.Show("打开变频器串口失败");
                        }
                    }
                    catch (Exception ex) { MessageBox.Show("打开测功机串口失败：" + ex.Message); igbt = null; return false; }
                }
                else { MessageBox.Show("该检测线未配置测功机"); igbt = null; return false; }
            }
            catch (Exception ex) { MessageBox.Show("打开测功机串口失败：" + ex.Message); igbt = null; return false; }
            // Reached only when a dynamometer is configured and Init_Comm succeeded.
            return true;
        }

        /// <summary>
        /// 小侧栏选择
        /// </summary>
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list index is used directly as the tab index, so the list items must be in the
            // same order as the tab pages.
            tabControl1.SelectedIndex = listBox1.SelectedIndex;
            Msg(labelItem, panelItem, listBox1.Items[listBox1.SelectedIndex].ToString(), true);
        }
        #endregion

        #region 加载滑行
        /// <summary>
        /// 初始化加载滑行
        /// </summary>
        private void initJzhx()
        {
            // Three inertia-power inputs share one location. The radio-button handlers make
            // exactly one of them visible at a time.
            comboBoxJzhx_CyIHP.SelectedIndex = 0;
            comboBoxJzhx_QyIHP.SelectedIndex = 0;
            comboBoxJzhx_QyIHP.Location = comboBoxJzhx_CyIHP.Location;
            textBoxJzhx_InputIHP.Location = comboBoxJzhx_CyIHP.Location;
            // JCXLX 0 checks the qyl mode and any other value checks cy. The matching
            // CheckedChanged handler then fills the grid.
            if (equipconfig.JCXLX == 0) radioButtonJzhx_qyl.Checked = true;
            else radioButtonJzhx_cy.Checked = true;
        }


        private void initForce(object sender, EventArgs e)
        {
            // Channel 1 is preselected before the device register is consulted.
            comboBoxForce_chanel.SelectedIndex = 0;
            buttonForce_readxs_Click(sender, e);
            //第二次进入程序后，初始化力值（查看）
            if (igbt != null)
            {
                // Clears the force limit before the channel register is read.
                igbt.igbt.clearForce();  //力限幅清除
                byte ch1_value = 1;
                // A register value of 1..4 selects combo index 0..3. If the read fails or the
                // value is out of range, index 0 stays selected.
                if (igbt.igbt.readReg(FORCE_CONTENT, FORCE_CH1))
                {
                    ch1_value = igbt.igbt.regforcech1;
                    if (ch1_value > 0 && ch1_value < 5) comboBoxForce_chanel.SelectedIndex = ch1_value - 1;
                }
            }
        }

        #endregion

        #region 通用函数
 
        /// <summary>
        /// Reads dyn.ini values into the 10CB type and the QX/ZX inertia pairs. Nothing here
        /// catches parse errors, so a non-numeric entry throws out of initDIW.
        /// </summary>
        private void initDIW()
        {
            System.Text.StringBuilder temp = new System.Text.StringBuilder(); temp.Length = 100;
            // The default "0" makes a missing key mean DCG10CB_QX.
            ini.INIIO.GetPrivateProfileString("DIW", "DCG10CB_LX", "0", temp, 2048, startUpPath + "/dyn.ini");
            Dcg10cb_lx = (DCG10CB_LX)int.Parse(temp.ToString());
            // An integer other than 0 or 1 survives the enum cast but makes this SelectedIndex
            // assignment throw.
            comboBox10CBLX.SelectedIndex = (int)Dcg10cb_lx;
            ini.INIIO.GetPrivateProfileString("DIW", "DIWBZ", "907", temp, 2048, startUpPath + "/dyn.ini");
            DIW_10CBQX_BZ = double.Parse(temp.ToString());
            ini.INIIO.GetPrivateProfileString("DIW", "DIWMP", "907", temp, 2048, startUpPath + "/dyn.ini");
            DIW_10CBQX_MP = double.Parse(temp.ToString());
            textBoxSet_DIW_BZ.Text = DIW_10CBQX_BZ.ToString();
            textBoxSet_DIW_MP.Text = DIW_10CBQX_MP.ToString();
            ini.INIIO.GetPrivateProfileString("DIW", "10CB_ZX_DIWBZ", "1452", temp, 2048, startUpPath + "/dyn.ini");
            DIW_10CBZX_BZ = double.Parse(temp.ToString());
            ini.INIIO.GetPrivateProfileString("DIW", "10CB_ZX_DIWMP", "1452", temp, 2048, startUpPath + "/dyn.ini");
            DIW_10CBZX_MP = double.Parse(temp.ToString());
            textBoxSet_DIW_10CBBZ.Text = DIW_10CBZX_BZ.ToString();
            textBoxSet_DIW_10CBMP.Text = DIW_10CBZX_MP.ToString();
        }

        /// <summary>
        /// 初始化惯量界面
        /// </summary>
        private void initGl()
        {
            // The ZX path needs both the DCG-10CB model and the ZX type from dyn.ini; every other
            // combination uses the QX values.
            if(equipconfig.Cgjxh == "DCG-10CB" && Dcg10cb_lx == DCG10CB_LX.DCG10CB_ZX)
            {
                isDCG10CBZX = true;
                DIW_BZ = DIW_10CBZX_BZ;
                DIW_MP = DIW_10CBZX_MP;
                // Switches the relay numbered CGJ10CB_FL on for ZX and off otherwise.
                igbt.igbt.turnOnRelay((byte)equipconfig.CGJ10CB_FL);
            }
            else
            {
                isDCG10CBZX = false;
                DIW_BZ = DIW_10CBQX_BZ;
                DIW_MP = DIW_10CBQX_MP;
                igbt.igbt.turnOffRelay((byte)equipconfig.CGJ10CB_FL);
            }
            // On success, DIW_SC becomes the device's inertia value. On failure it keeps its
            // previous value (907 on first load) and a message is shown.
            if (igbt.igbt.getDIW(isDCG10CBZX))
            {
                DIW_SC = igbt.igbt.regmachineInertness;
                textBoxGl_averageDIW.Text = DIW_SC.ToString("0.000");
            }
            else { MessageBox.Show("读取惯量参数失败", "提示"); }
            comboBoxGl_xh.SelectedIndex = 0;
            dataGridViewGl.Rows.Clear();
            // Seven rows: three no-load/load pairs (rows 0–5) and an average row (6). DIW_BZ goes
            // in column 4 and DIW_MP in column 5 of each loaded row and the average row.
            dataGridViewGl.Rows.Add(7);
            setDataGridCellValue(dataGridViewGl, 0, 0, "第一次空载");
            setDataGridCellValue(dataGridViewGl, 1, 0, "第一次加载");
            setDataGridCellValue(dataGridViewGl, 2, 0, "第二次空载");
            setDataGridCellValue(dataGridViewGl, 3, 0, "第二次加载");
            setDataGridCellValue(dataGridViewGl, 4, 0, "第三次空载");
            setDataGridCellValue(dataGridViewGl, 5, 0, "第三次加载");
            setDataGridCellValue(dataGridViewGl, 6, 0, "平均值");
            setDataGridCellValue(dataGridViewGl, 1, 4, DIW_BZ.ToString("0.0"));
            setDataGridCellValue(dataGridViewGl, 1, 5, DIW_MP.ToString("0.0"));
            setDataGridCellValue(dataGridViewGl, 3, 4, DIW_BZ.ToString("0.0"));
            setDataGridCellValue(dataGridViewGl, 3, 5, DIW_MP.ToString("0.0"));
            setDataGridCellValue(dataGridViewGl, 5, 4, DIW_BZ.ToString("0.0"));
            setDataGridCellValue(dataGridViewGl, 5, 5, DIW_MP.ToString("0.0"));
            setDataGridCellValue(dataGridViewGl, 6, 4, DIW_BZ.ToString("0.0"));
            setDataGridCellValue(dataGridViewGl, 6, 5, DIW_MP.ToString("0.0"));
            // Tolerance text in column 8 of the average row: ±2% for JCXLX 1 or the 简易瞬态 standard,
            // otherwise ±4.5kg.
            if (equipconfig.JCXLX == 1 || equipconfig.TestStandard == "简易瞬态")
            {
                setDataGridCellValue(dataGridViewGl, 6, 8, "±2%");
            }
            else
            {
                setDataGridCellValue(dataGridViewGl, 6, 8, "±4.5kg");
            }
           
        }

        /// <summary>
        /// 初始化标准滑行界面
        /// </summary>
        private void initBzh()
        {
            // Each value is DIW_SC times a fixed factor, rounded to 2 decimals. With DIW_SC = 907
            // this gives 25.75, 15.54, 3.98 and 6.41.
            bzh_ccdt1 = System.Math.Round(0.028394 * DIW_SC, 2);
            bzh_ccdt2 = System.Math.Round(0.01713 * DIW_SC, 2);
            bzh_ccdt3 = System.Math.Round(0.0043866 * DIW_SC, 2);
            bzh_ccdt4 = System.Math.Round(0.00707 * DIW_SC, 2);
            comboBoxBzh_xh.SelectedIndex = 0;
            comboBoxBzh_QJ.SelectedIndex = 0;
        }

        /// <summary>
        /// 初始化寄生功率标定界面
        /// </summary>
        private void initJsgl()
        {
            comboBoxJsgl_xh.SelectedIndex = 0;
            // If the read fails, a, b and c keep their previous values (0 on first load), and
            // custom-mode parasitic estimates use them.
            if (igbt.igbt.getPLHPxs(isDCG10CBZX))
            {
                plhp_a = igbt.igbt.regmachineLossA;
                plhp_b = igbt.igbt.regmachineLossB;
                plhp_c = igbt.igbt.regmachineLossC;
                textBoxJsgl_a.Text = plhp_a.ToString("0.00000");
                textBoxJsgl_b.Text = plhp_b.ToString("0.00000");
                textBoxJsgl_c.Text = plhp_c.ToString("0.00000");
            }
            else { MessageBox.Show("读取寄生功率参数失败", "提示"); }
        }

        /// <summary>
        /// 初始化稳定车速
        /// </summary>
        private void initXysj()
        {
            comboBoxXysj_xh.SelectedIndex = 0;
        }

        /// <summary>
        /// Disabling the side list stops the page from being changed until unlockPanel is called.
        /// </summary>
        private void lockPanel()
        {
            listBox1.Enabled = false;
        }

        private void unlockPanel()
        {
            listBox1.Enabled = true;
        }
        #endregion

        #region 加载滑行实验函数
        /// <summary>
        /// 初始化显示加载滑行数据表格中表格内容
        /// </summary>
        private void initDataGridJzhx()
        {
            // Any exception, such as a non-numeric text box, is swallowed by the empty catch at
            // the end, so the grid stays as far as it was built.
            try
            {
                System.Text.StringBuilder temp = new System.Text.StringBuilder(); temp.Length = 100;
                // i = 0..7 reads keys 90 down to 20 into plhp_cy. Missing keys become 0.0.
                for (int i = 0; i < 8; i++)
                {
                    string str = (90 - i * 10).ToString();
                    if (isDCG10CBZX)
                    {
                        ini.INIIO.GetPrivateProfileString("GB3847_DCG10CBZX", str, "0.0", temp, 100, startUpPath + "/PLHP.ini");
                        plhp_cy[i] = double.Parse(temp.ToString());
                    }
                    else
                    {
                        ini.INIIO.GetPrivateProfileString("GB3847", str, "0.0", temp, 100, startUpPath + "/PLHP.ini");
                        plhp_cy[i] = double.Parse(temp.ToString());
                    }
                }
                // Keys 40 and 25 are the midpoint speeds of the two qyl intervals 50–30 and 35–15.
                if (isDCG10CBZX)
                {
                    ini.INIIO.GetPrivateProfileString("GB18285_DCG10CBZX", "40", "0.0", temp, 100, startUpPath + "/PLHP.ini");
                    plhp_qy[0] = double.Parse(temp.ToString());
                    ini.INIIO.GetPrivateProfileString("GB18285_DCG10CBZX", "25", "0.0", temp, 100, startUpPath + "/PLHP.ini");
                    plhp_qy[1] = double.Parse(temp.ToString());
                }
                else
                {
                    ini.INIIO.GetPrivateProfileString("GB18285", "40", "0.0", temp, 100, startUpPath + "/PLHP.ini");
                    plhp_qy[0] = double.Parse(temp.ToString());
                    ini.INIIO.GetPrivateProfileString("GB18285", "25", "0.0", temp, 100, startUpPath + "/PLHP.ini");
                    plhp_qy[1] = double.Parse(temp.ToString());
                }
                if (radioButtonJzhx_cy.Checked)
                {
                    // The combo text must parse as a number. A value of 30 gives a margin of 4;
                    // anything else gives 2.
                    double JzhxIHP = double.Parse(comboBoxJzhx_CyIHP.Text);
                    if (JzhxIHP == 30) jzhx_xz = 4;
                    else jzhx_xz = 2;
                    dataGridViewJzhx.Rows.Clear();
                    // Row i covers (80−10i) to (60−10i) and uses plhp_cy[i+2], which is key
                    // 70−10i, the interval's midpoint. The result goes in jzhx_ccdt[i+2], so slots
                    // 0 and 1 are not written here.
                    if (plhpCyQj == PLHP_CY_QJ.PLHP_80_10)
                    {
                        dataGridViewJzhx.Rows.Add(6);
                        for (int i = 0; i < 6; i++)
                        {
                            setDataGridCellValue(dataGridViewJzhx, i, 0, (i + 1).ToString());
                            setDataGridCellValue(dataGridViewJzhx, i, 1, (80 - i * 10).ToString() + "-" + (80 - (i + 2) * 10).ToString());
                            // The time has the form DIW·(V1²−V2²)/(2000·(IHP+PLHP)·3.6²), rounded
                            // to 2 decimals. For DIW 907, 80→60, IHP 30 and PLHP 2:
                            // 907·2800/829440 = 3.06.
                            jzhx_ccdt[i + 2] = System.Math.Round(DIW_SC * ((80 - i * 10) * (80 - i * 10) - (80 - (i + 2) * 10) * (80 - (i + 2) * 10)) / (2000 * (JzhxIHP + plhp_cy[i + 2]) * 3.6 * 3.6), 2);
                            setDataGridCellValue(dataGridViewJzhx, i, 2, plhp_cy[i + 2].ToString());
                            setDataGridCellValue(dataGridViewJzhx, i, 3, JzhxIHP.ToString());
                            setDataGridCellValue(dataGridViewJzhx, i, 4, jzhx_ccdt[i + 2].ToString());
                            setDataGridCellValue(dataGridViewJzhx, i, 7, jzhx_xz.ToString("0.0"));
                        }
                    }
                    else
                    {
                        // Row i covers (100−10i) to (80−10i) and uses plhp_cy[i], which is key
                        // 90−10i, again the interval's midpoint. Slot i of jzhx_ccdt is written.
                        dataGridViewJzhx.Rows.Add(8);
                        for (int i = 0; i < 8; i++)
                        {
                            setDataGridCellValue(dataGridViewJzhx, i, 0, (i + 1).ToString());
                            setDataGridCellValue(dataGridViewJzhx, i, 1, (100 - i * 10).ToString() + "-" + (100 - (i + 2) * 10).ToString());
                            jzhx_ccdt[i] = System.Math.Round(DIW_SC * ((100 - i * 10) * (100 - i * 10) - (100 - (i + 2) * 10) * (100 - (i + 2) * 10)) / (2000 * (JzhxIHP + plhp_cy[i]) * 3.6 * 3.6), 2);
                            setDataGridCellValue(dataGridViewJzhx, i, 2, plhp_cy[i].ToString());
                            setDataGridCellValue(dataGridViewJzhx, i, 3, JzhxIHP.ToString());
                            setDataGridCellValue(dataGridViewJzhx, i, 4, jzhx_ccdt[i].ToString());
                            setDataGridCellValue(dataGridViewJzhx, i, 7, jzhx_xz.ToString("0.0"));
                        }
                    }
                }
                else if (radioButtonJzhx_qyl.Checked)
                {
                    // An inertia power of 11 gives a margin of 2; any other value gives 4.
                    double JzhxIHP = double.Parse(comboBoxJzhx_QyIHP.Text);
                    if (JzhxIHP == 11) jzhx_xz = 2;
                    else jzhx_xz = 4;
                    dataGridViewJzhx.Rows.Clear();
                    dataGridViewJzhx.Rows.Add(2);
                    setDataGridCellValue(dataGridViewJzhx, 0, 0, "1");
                    setDataGridCellValue(dataGridViewJzhx, 0, 1, "50-30");
                    // Same formula as the table rows. 50²−30² = 1600 uses plhp_qy[0], and 35²−15²
                    // = 1000 on the next row uses plhp_qy[1].
                    jzhx_ccdt[0] = System.Math.Round(DIW_SC * (50 * 50 - 30 * 30) / (2000 * (JzhxIHP + plhp_qy[0]) * 3.6 * 3.6), 2);
                    setDataGridCellValue(dataGridViewJzhx, 0, 2, plhp_qy[0].ToString());
                    setDataGridCellValue(dataGridViewJzhx, 0, 3, JzhxIHP.ToString());
                    setDataGridCellValue(dataGridViewJzhx, 0, 4, jzhx_ccdt[0].ToString());
                    setDataGridCellValue(dataGridViewJzhx, 0, 7, jzhx_xz.ToString("0.0"));
                    setDataGridCellValue(dataGridViewJzhx, 1, 0, "2");
                    setDataGridCellValue(dataGridViewJzhx, 1, 1, "35-15");
                    jzhx_ccdt[1] = System.Math.Round(DIW_SC * (35 * 35 - 15 * 15) / (2000 * (JzhxIHP + plhp_qy[1]) * 3.6 * 3.6), 2);
                    setDataGridCellValue(dataGridViewJzhx, 1, 2, plhp_qy[1].ToString());
                    setDataGridCellValue(dataGridViewJzhx, 1, 3, JzhxIHP.ToString());
                    setDataGridCellValue(dataGridViewJzhx, 1, 4, jzhx_ccdt[1].ToString());
                    setDataGridCellValue(dataGridViewJzhx, 1, 7, jzhx_xz.ToString("0.0"));
                }
                else
                {
                    // Custom mode: one row whose speeds and inertia power come from text boxes.
                    // Each must parse, or the catch ends the build.
                    double JzhxIHP = double.Parse(textBoxJzhx_InputIHP.Text);
                    dataGridViewJzhx.Rows.Clear();
                    dataGridViewJzhx.Rows.Add(1);
                    setDataGridCellValue(dataGridViewJzhx, 0, 0, "1");
                    setDataGridCellValue(dataGridViewJzhx, 0, 1, textBoxJzhx_startspeed.Text + "-" + textBoxJzhx_endspeed.Text);
                    double JzhxInputS = double.Parse(textBoxJzhx_startspeed.Text);
                    double JzhxInputE = double.Parse(textBoxJzhx_endspeed.Text);
                    // (S+E)²/4 is the square of the midpoint m = (S+E)/2, so this is a·m² + b·m +
                    // c. For 64 and 48, m = 56.
                    double tempPLHP = System.Math.Round(plhp_a * (JzhxInputS + JzhxInputE) * (JzhxInputS + JzhxInputE) / 4 + plhp_b * (JzhxInputS + JzhxInputE) / 2 + plhp_c, 2);
                    double yjzvalue = 0;
                    // With the box checked, the time is DIW_SC times the sum of four reciprocals.
                    // With the defaults IHP 6 and 200 the denominators are 240, 282, 330 and 390,
                    // giving 907·0.013307 = 12.07. A zero denominator yields infinity, not an
                    // exception.
                    if (checkBoxJzhx_yjz.Checked)
                    {
                        yjzvalue = double.Parse(textBoxJzhx_yjzvalue.Text);
                        jzhx_ccdt[0] = System.Math.Round(DIW_SC * (1 / (70 * JzhxIHP - 0.9 * yjzvalue) + 1 / (77 * JzhxIHP - 0.9 * yjzvalue) + 1 / (85 * JzhxIHP - 0.9 * yjzvalue) + 1 / (95 * JzhxIHP - 0.9 * yjzvalue)), 2);
                    }
                    else
                    {
                        // Uses IHP alone, without parasitic power. For the defaults 64→48 and IHP
                        // 6: 907·1792/155520 = 10.45.
                        jzhx_ccdt[0] = System.Math.Round(DIW_SC * (JzhxInputS * JzhxInputS - JzhxInputE * JzhxInputE) / (2000 * JzhxIHP * 3.6 * 3.6), 2);
                    }
                    jzhx_xz = 4;
                    // tempPLHP is only displayed; it does not enter jzhx_ccdt[0].
                    setDataGridCellValue(dataGridViewJzhx, 0, 2, tempPLHP.ToString("0.00"));
                    setDataGridCellValue(dataGridViewJzhx, 0, 3, JzhxIHP.ToString());
                    setDataGridCellValue(dataGridViewJzhx, 0, 4, jzhx_ccdt[0].ToString());
                    setDataGridCellValue(dataGridViewJzhx, 0, 7, jzhx_xz.ToString("0.0"));
                }
            }
            catch { }
        }

        private void radioButtonJzhx_cy_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires on the button that loses its check, so the guard rebuilds
            // the grid only once, for the newly checked mode.
            if (radioButtonJzhx_cy.Checked)
            {
                comboBoxJzhx_CyIHP.Visible = true;
                comboBoxJzhx_QyIHP.Visible = false;
                textBoxJzhx_InputIHP.Visible = false;
                // The fixed start speed follows the table range: 80 for PLHP_80_10, otherwise 100.
                textBoxJzhx_startspeed.Text = plhpCyQj == PLHP_CY_QJ.PLHP_80_10 ? "80" : "100";
                textBoxJzhx_endspeed.Text = "10";
                textBoxJzhx_startspeed.ReadOnly = true;
                textBoxJzhx_endspeed.ReadOnly = true;
                // The checkbox is cleared and locked because only the custom mode reads it.
                checkBoxJzhx_yjz.Checked = false;
                checkBoxJzhx_yjz.Enabled = false;
                initDataGridJzhx();
            }
        }

        private void radioButtonJzhx_qyl_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonJzhx_qyl.Checked)
            {
                comboBoxJzhx_CyIHP.Visible = false;
                comboBoxJzhx_QyIHP.Visible = true;
                textBoxJzhx_InputIHP.Visible = false;
                textBoxJzhx_startspeed.Text = "50";
                textBoxJzhx_endspeed.Text = "15";
                textBoxJzhx_startspeed.ReadOnly = true;
                textBoxJzhx_endspeed.ReadOnly = true;
                checkBoxJzhx_yjz.Checked = false;
                checkBoxJzhx_yjz.Enabled = false;
                initDataGridJzhx();
            }
        }

        private void radioButtonJzhx_input_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonJzhx_input.Checked)
            {
                comboBoxJzhx_CyIHP.Visible = false;
                comboBoxJzhx_QyIHP.Visible = false;
                textBoxJzhx_InputIHP.Visible = true;
                // Custom mode starts from editable defaults: 64→48 km/h, inertia power 6 and 200
                // for the checkbox value. These produce the 10.45 and 12.07 examples above.
                textBoxJzhx_startspeed.Text = "64";
                textBoxJzhx_endspeed.Text = "48";
                textBoxJzhx_startspeed.ReadOnly = false;
                textBoxJzhx_endspeed.ReadOnly = false;
                textBoxJzhx_yjzvalue.ReadOnly = false;
                textBoxJzhx_InputIHP.Text = "6";
                textBoxJzhx_yjzvalue.Text = "200";
                checkBoxJzhx_yjz.Checked = false;
                checkBoxJzhx_yjz.Enabled = true;
                initDataGridJzhx();
            }
        }
        #endregion

        #region 滑行medio函数控制类型


        #region 控件渲染
        private void listBox1_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The background is painted for every call, including Index −1, which the control
            // passes when it has no item to draw.
            e.Graphics.FillRectangle(new SolidBrush(e.BackColor), e.Bounds);
            if (e.Index >= 0)
            {
                StringFormat sf = new StringFormat();
                sf.LineAlignment = StringAlignment.Center;
                // Text is centred vertically within the taller bounds set in MeasureItem.
                e.Graphics.DrawString(((ListBox)sender).Items[e.Index].ToString(), e.Font, new SolidBrush(e.ForeColor), e.Bounds, sf);
            }
            e.DrawFocusRectangle();
        }

        private void listBox1_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // Adds 12 pixels to each item's default height. This only takes effect because
            // DrawMode is OwnerDrawVariable.
            e.ItemHeight += 12;
        }
        #endregion

        #endregion

    }
}
