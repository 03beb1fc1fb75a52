/*
 * Drives a roller bench's absorption unit over one serial port. It decodes the unit's speed, force
 * and duty frames into averaged readings and power figures, and it steps timed coast-down, braking
 * and road-load sequences by sending short checksummed commands. Init_Comm opens the port and
 * starts Resolve on its own thread. Each decoded frame updates realdata and then calls doIGBT,
 * which reads workMode and workState; the public start and exit methods write those two fields
 * from the caller's thread. Command methods clear an acknowledge flag, send, sleep and return the
 * flag, and only the reader thread sets it. Calibration, loss coefficients and inverter settings
 * are read from and written to one INI file.
 */
using BpqFl;
using ini;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;

namespace Dynamometer
{
    /// <summary>
    /// Talks to the power-absorption unit over one serial port. A background thread (Resolve)
    /// parses incoming frames into realdata and advances the selected test sequence once per speed
    /// frame. Public start methods only pick a work mode and state and load set points. Serial
    /// commands for a sequence are sent from the reader thread as the speed crosses each threshold.
    /// </summary>
    public class IgbtController : igbtParent
    {
        /// <summary>
        /// Created only inside Init_Comm, so it is null until then. closeIgbt tests for null before
        /// closing it. SendData and ReadData use it only once isInitSuucess is true, which happens
        /// after a successful open.
        /// </summary>
        public System.IO.Ports.SerialPort ComPort;
        /// <summary>
        /// Holds the last framed command: the payload plus checksum and terminator. Every SendData
        /// call replaces it, whether the call comes from the reader thread's sequence steps or from
        /// a caller's thread.
        /// </summary>
        public byte[] Send_Buffer;
        /// <summary>
        /// Reallocated on each read to exactly the number of bytes waiting. Its contents are
        /// appended straight to All_Content_byte, so nothing else depends on it afterwards.
        /// </summary>
        public byte[] Read_Buffer;
        /// <summary>
        /// Power sent while the VMAS road-load mode sees 48 to 55 km/h. startVmas picks it from
        /// _vmasPowerAt50 by the vehicle mass class, and it is passed through startPowerControl
        /// unchanged.
        /// </summary>
        private float _vmaspowerset;

        /// <summary>
        /// Every INI read and write in this class goes to this one file, so the two DIW key sets
        /// (plain and DCG10CB_) share it.
        /// </summary>
        private String configfile = "D:/环检配置文件/dyn.ini";
        /// <summary>
        /// Follows the type of the latest control frame: BS, BP, BF, BI and II set it to SPEED,
        /// POWER, FORCE, CURRENT and IDLE. Parameter replies and unknown frame types leave it as it
        /// was.
        /// </summary>
        public IGBT_STATUS igbt_status_now = IGBT_STATUS.IDLE;
        /// <summary>
        /// One value per control-frame type the decoder recognises. IDLE matches the II frame,
        /// which is also the frame that acknowledges exitControl.
        /// </summary>
        public enum IGBT_STATUS
        {
            IDLE,
            FORCE,
            POWER,
            SPEED,
            CURRENT,
        };
        /// <summary>
        /// Static, so every instance shares it. Clearing it from any instance ends the read loop of
        /// every instance at its next check.
        /// </summary>
        private static bool _continue = false;

        /// <summary>
        /// Receive accumulator. ReadData appends to it and Resolve consumes it from the front.
        /// Bytes stay here until a whole frame is found, so a frame split across two reads is still
        /// parsed.
        /// </summary>
        public List<byte> All_Content_byte = new List<byte>();
        /// <summary>
        /// Rolling windows of raw speed and force samples, one entry per parsed frame. They hold 20
        /// samples, or 100 when enableFilter is set, and feed the averages and the acceleration in
        /// Resolve.
        /// </summary>
        public List<float> speed_list = new List<float>();
        public List<float> force_list = new List<float>();
        /// <summary>
        /// Last decoded speed, force and duty. They persist between frames, so a frame that carries
        /// no speed data (a parameter reply) repeats the previous sample into the windows and the
        /// log.
        /// </summary>
        float speed_temp = 0, force_temp = 0;
        /// <summary>
        /// Duty of the last control frame, scaled by 16384. It is copied to realdata.pwmvalue on
        /// every decoded frame, including frames that carry no new duty.
        /// </summary>
        int duty_temp = 0;
        /// <summary>
        /// Set true on every pass that finds more than a frame's length buffered, even if those
        /// bytes later fail to parse. It becomes false only after a long run of passes with too few
        /// bytes.
        /// </summary>
        public bool isComSuccess = true;
        /// <summary>
        /// Counts read-loop passes that end without a full frame. It resets on every frame, and the
        /// link is flagged failed once it reaches framelength * 100.
        /// </summary>
        public int noDataTimeCount = 0;
        /// <summary>
        /// Text of the last reply frame, taken from the bytes between the 'D' header and the first
        /// 'C'. Each new reply overwrites it, and nothing in this class clears it.
        /// </summary>
        public String Msg_received = "";
        public Boolean isGetForceXs = false;
        /// <summary>
        /// Created by Init_Comm before the port opens and aborted by closeIgbt if it is still
        /// alive. It runs Resolve for as long as the link is up.
        /// </summary>
        public Thread readThread = null;
        /// <summary>
        /// True while the frame being parsed starts with the reply header rather than the data
        /// header.
        /// </summary>
        public Boolean msg_back = false;

        /// <summary>
        /// One-shot guard for the state machine. A command inside a state is sent on the first
        /// frame that meets its condition and is not resent on later frames. Every state change
        /// that needs a fresh command clears it.
        /// </summary>
        Boolean hasSendCmd = false;
        /// <summary>
        /// Frame counter, copied into realdata.id after each frame's sequence step. Being a ushort,
        /// it wraps from 65535 to 0, so a consumer should test it for change rather than for order.
        /// </summary>
        ushort id = 0;
        #region 工作模式状态定义
        /// <summary>
        /// Chooses which sequence doIGBT runs. The start and exit methods write it on the caller's
        /// thread, and the reader thread reads it once per frame. IDLE, and any value without a
        /// case, makes doIGBT do nothing.
        /// </summary>
        private byte workMode = (byte)WORK_MODE.IDLE;
        #endregion

        #region 工作状态机
        /// <summary>
        /// Step inside the current sequence. Start methods reset it to the sequence's first state;
        /// after that only doIGBT moves it, by at most one step per frame.
        /// </summary>
        private byte workState = (byte)WORK_STATE.IDLE;
        #endregion

        /// <summary>
        /// Coast-down time in milliseconds. While caculateSlideTimeFlag is set it grows by timeSpan
        /// * 1000 per frame: 10 ms per frame at timeSpan 0.01.
        /// </summary>
        private int slidetime = 0;
        /// <summary>
        /// Set on entering a sequence's timed state and cleared on leaving it. Resolve checks it on
        /// every frame to decide whether slidetime grows.
        /// </summary>
        private bool caculateSlideTimeFlag = false;
        /// <summary>
        /// Speed thresholds in km/h for a coast. The motor drives to startHxSpeed, timing starts at
        /// startTimerSpeed and stops below endTimerSpeed. The sequences assume startHxSpeed &gt;
        /// startTimerSpeed &gt; endTimerSpeed.
        /// </summary>
        private float startHxSpeed = 0;
        private float startTimerSpeed = 0;
        private float endTimerSpeed = 0;
        /// <summary>
        /// Force for the constant-force coast. startHlhx sets it from a ushort, and it is cast back
        /// to ushort when force control starts, so no fraction is lost.
        /// </summary>
        private float hlhxForceValue = 0;
        /// <summary>
        /// Power set point for the constant-power coast. In mode 0 it is treated as total power,
        /// and the loss at the middle of the timed range is subtracted from it. Any other mode
        /// sends it as given.
        /// </summary>
        private float hglhxPowerValue = 0;
        /// <summary>
        /// 0 makes the constant-power coast set total power through startTHPControl; any other
        /// value sends the raw power value with startPowerControl.
        /// </summary>
        private byte hglhxModeFlag = 0;
        /// <summary>
        /// Selects the force pair and switch speed of the speed-curve sequence; values outside
        /// 1..10 fall back to the same pair as 9.
        /// </summary>
        private byte xysjProjectNumber = 5;
        /// <summary>
        /// Force applied from 56.3 km/h down to the switch speed in the speed-curve sequence. State
        /// 0 fills it from xysjProjectNumber before the motor starts.
        /// </summary>
        private float xysjFirstForce = 0;
        /// <summary>
        /// Force set at the switch speed and held until control is exited at 5 km/h.
        /// </summary>
        private float xysjSecondForce = 0;
        private bool isBrakeFlag = false;

        /// <summary>
        /// When true, a coast ends by braking at brakeDuty percent until the rollers stop;
        /// otherwise control is simply exited.
        /// </summary>
        private bool isBrakeAfterHx = false;
        /// <summary>
        /// Brake duty in percent. startDutyControl scales it by 0.01, so the default 10 is sent as
        /// 0.1.
        /// </summary>
        private ushort brakeDuty = 10;
        #region 各项滑行用到的内部变量

        /// <summary>
        /// One-shot flags for the standard coast, one per 1.6 km/h speed band, so each band's power
        /// set point is sent once. Indices 0 to 44 are used.
        /// </summary>
        private bool[] hasSendCmd_bzhhx = new bool[46];
        #endregion



        #region 【第三部分】命令定义
        #region 转速控制

        /// <summary>
        /// Every command is a three-character ASCII code followed by four payload bytes (usually a
        /// float), then a checksum and a terminator added by SendData.
        /// </summary>
        private String PELNEVEL_Cmd_Set_Speed = "XSS";//设置转速
        #endregion

        #region 力控制
        /// <summary>
        /// XSK is sent by clearKey, and XSF by Set_Control_Force with the force as a float. XSB is
        /// the version 4 calibration command; demarcateForce builds it with a channel-and-value
        /// payload instead of a float.
        /// </summary>
        private String PELNEVEL_Cmd_Set_Carjzzl = "XSM";//设置车辆技术质量
        private String PELNEVEL_Cmd_Set_CgjInertness = "XSN";//设置惯性
        private String PELNEVEL_Cmd_Set_ClearKey = "XSK";//清除键盘模拟值
        private String PELNEVEL_Cmd_Set_Force = "XSF";//设置力
        private String PELNEVEL_Cmd_Cali_Force = "XSB";//标定力
        #endregion

        #region 功率控制
        /// <summary>
        /// Power set-point code, sent by Set_Control_Power. startPowerControl, startTHPControl,
        /// startIHPControl and setPowerControlValue all go through that method.
        /// </summary>
        private String PELNEVEL_Cmd_Set_Power = "XSP";//设置功率
        #endregion 

        #region 占空比
        /// <summary>
        /// Duty set-point code. Set_Duty sends a fraction, so startDutyControl first turns a
        /// percent such as 10 into 0.1.
        /// </summary>
        private String PELNEVEL_Cmd_Set_Duty = "XSI";//设置占空比
        #endregion

        #region 设置力的通道
        /// <summary>
        /// Sent by writeForceChanel with a payload of three zero bytes and the channel number, not
        /// a float.
        /// </summary>
        private String PELNEVEL_Cmd_Set_Force_Aisle = "XSC";//设置力的通道
        #endregion

        #region 清零
        /// <summary>
        /// Sent by clearForce with a zero float payload and no wait for a reply.
        /// </summary>
        private String PELNEVEL_Cmd_Set_Clear_Force = "XSZ";//清零
        #endregion

        #region 设置直径和脉冲数
        /// <summary>
        /// writeSpeedPara sends the diameter divided by 10 and the pulse count converted to a
        /// float, then stores both with XMS.
        /// </summary>
        private String PELNEVEL_Cmd_Set_Diameter = "XCG";//直径
        private String PELNEVEL_Cmd_Set_Pulse = "XCP";//脉冲数
        #endregion

        #region 设置力通道1,2,3的修正系数
        /// <summary>
        /// Solidify_Force_Modulus sends XCA, XCC or XCE for channels 1, 2 or 3, each with the
        /// factor as a float, and follows it with the store command.
        /// </summary>
        private String PELNEVEL_Cmd_Set_Force_b0 = "XCA";//标定值1
        private String PELNEVEL_Cmd_Set_Force_c0 = "XCB";//零点1
        private String PELNEVEL_Cmd_Set_Force_b1 = "XCC";//标定值2
        private String PELNEVEL_Cmd_Set_Force_c1 = "XCD";//零点2
        private String PELNEVEL_Cmd_Set_Force_b2 = "XCE";//标定值3
        private String PELNEVEL_Cmd_Set_Force_c2 = "XCF";//零点3
        #endregion

        #region 设置占空比pid
        /// <summary>
        /// writeSpeedPID sends these three codes 10 ms apart and then stores the gains with XMs.
        /// </summary>
        private String PELNEVEL_Cmd_Set_Duty_kp = "XCH";//速度kp
        private String PELNEVEL_Cmd_Set_Duty_ki = "XCI";//速度ki
        private String PELNEVEL_Cmd_Set_Duty_kd = "XCJ";//速度kd

        /// <summary>
        /// writeForcePID sends these three codes 10 ms apart and then stores the gains with XMf.
        /// </summary>
        private String PELNEVEL_Cmd_Set_Duty_kp_force = "XCK";//力kp
        private String PELNEVEL_Cmd_Set_Duty_ki_force = "XCL";//力ki
        private String PELNEVEL_Cmd_Set_Duty_kd_force = "XCM";//力kd
        #endregion


        #region 控制开始和停止
        /// <summary>
        /// XBS, XBF, XBP and XBI start the speed, force, power and duty loops. Each goes out with a
        /// zero float after its set point, and a BS, BF, BP or BI frame then sets the matching
        /// acknowledge.
        /// </summary>
        private String PELNEVEL_Cmd_Control_Start_Speed = "XBS";//控制开始
        private String PELNEVEL_Cmd_Control_Start_Force = "XBF";//控制开始
        private String PELNEVEL_Cmd_Control_Start_Power = "XBP";//控制开始
        private String PELNEVEL_Cmd_Control_Start_Duty = "XBI";//按占空比控制开始
        private String PELNEVEL_Cmd_Control_Start_InertnessPower = "XBM";//惯性补偿然后发送功率值进行控制
        /// <summary>
        /// Sent by exitControl; an II frame sets its acknowledge. The sequences use it to release
        /// the load and repeat it in their final state until duty reads zero.
        /// </summary>
        private String PELNEVEL_Cmd_Control_Stop_Quit = "XBQ";//控制退出
        #endregion

        #region 控制电机起停
        /// <summary>
        /// Used only when regcontrolmotormode is not 2. XEB carries the target speed as its float,
        /// so the unit is given a speed rather than a frequency; XES carries zero.
        /// </summary>
        private String PELNEVEL_Cmd_Control_Motor_Start = "XEB";//电机开始运转
        private String PELNEVEL_Cmd_Control_Motor_Stop = "XES";//电机停止运转
        #endregion

        #region 控制举升
        /// <summary>
        /// Sent by liftup and liftdown with a zero float; neither method waits for a reply.
        /// </summary>
        private String PELNEVEL_Cmd_Lifting_Up = "XJU";//举升上升
        private String PELNEVEL_Cmd_Lifting_Down = "XJD";//举升下降
        #endregion




        #region 标定
        private String PELNEVEL_Cmd_Demarcate = "XDF";//进入标定
        #endregion

        #region 退出标定
        private String PELNEVEL_Cmd_Demarcate_Exit = "XDS";//退出标定
        #endregion

        #region 读惯性
        private String PELNEVEL_Cmd_Read_Inertness = "XRI";//读惯性
        #endregion

        #region 读环境
        private String PELNEVEL_Cmd_Read_Environment = "XRT";//读环境
        #endregion



        #region 【固化值与读取】
        #region 读取力修正系数
        /// <summary>
        /// Force-factor read for every protocol version except 4, which uses XRA. For these
        /// versions, readForceData waits on the acknowledge that only the RB reply raises.
        /// </summary>
        private String PELNEVEL_Cmd_Read_Force_Modulus = "XRF";//读力修正系数
        #endregion


        #region 读转速设定与反馈偏差Kp,Ki
        /// <summary>
        /// Reads the speed-loop gains; the Rs reply fills regcontrolspeedkp, ki and kd.
        /// </summary>
        private String PELNEVEL_Cmd_Read_Speed_PID = "XRs";//读转速设定与反馈偏差Kp,Ki值
        #endregion

        #region 读力设定与反馈偏差Kp,Ki
        /// <summary>
        /// Reads the force-loop gains; the Rf reply fills regcontrolforcekp, ki and kd.
        /// </summary>
        private String PELNEVEL_Cmd_Read_Force_PID = "XRf";//读力设定与反馈偏差Kp,Ki值
        #endregion

        #region 读转速修正系数   轮胎直径 脉冲数 工作通道        
        /// <summary>
        /// Reads diameter and pulse count. The RS reply carries both, so getDiameter and
        /// getPulseCount send this same request.
        /// </summary>
        private String PELNEVEL_Cmd_Read_Speed_Modulus = "XRS";//读转速修正系数&轮胎直径&脉冲数&
        #endregion

        #region 读力修正系数 工作通道       
        /// <summary>
        /// Reads the working force channel; the RC reply carries it as a single byte.
        /// </summary>
        private String PELNEVEL_Cmd_Read_Force_Chanel = "XRC";//读力修正系数&工作通道


        #endregion


        #region 固化力修正系数
        /// <summary>
        /// Stores the force factors on the unit. It is sent after a new factor by
        /// Solidify_Force_Modulus, after the version 4 calibration in demarcateForce, and on its
        /// own by Solidify_ForcePara.
        /// </summary>
        private String PELNEVEL_Cmd_Solidify_Force_Modulus = "XMF";//固化力修正系数
        #endregion

        #region 固化速度的Kp,Ki值
        /// <summary>
        /// Stores the speed-loop gains; Solidify_SpeedPid sends it at the end of writeSpeedPID.
        /// </summary>
        private String PELNEVEL_Cmd_Solidify_Speed_Duty_Modulus = "XMs";//固化速度Kp，Ki 值
        #endregion

        #region 固化力的Kp,Ki值
        /// <summary>
        /// Stores the force-loop gains; Solidify_ForcePid sends it at the end of writeForcePID.
        /// </summary>
        private String PELNEVEL_Cmd_Solidify_Force_Duty_Modulus = "XMf";//固化力Kp，Ki 值
        #endregion

        #region 固化转速修正,轮胎直径，脉冲数
        /// <summary>
        /// Stores speed factor, diameter and pulse count. writeSpeedPara sends it last, and
        /// Solidify_SpeedPara sends it alone.
        /// </summary>
        private String PELNEVEL_Cmd_Solidify_Speed_Modulus = "XMS";//固化转速修正系数,轮胎直径，脉冲数
        #endregion

        #region 固化惯性(主要是主控设备中的惯性值)
        private String PELNEVEL_Cmd_Solidify_Inertness = "XMI";//固化主控设备中的惯性值
        #endregion

        #region 固化工作通道
        /// <summary>
        /// Stores the working force channel; Solidify_Force_Chanel sends it with a zero float.
        /// </summary>
        private String PELNEVEL_Cmd_Solidify_Force_Chanel = "XMC";//工作通道
        #endregion

        #region 控制继电器开&关
        /// <summary>
        /// Both relay codes carry three zero bytes and then the relay number. turnOnMotor and
        /// turnOffMotor switch regrelaymotorpower with them when the inverter drives the motor.
        /// </summary>
        private String PELNEVEL_Cmd_Control_Relay_TurnOn = "XEY";//XEY 0 0 0 c1~c8 控制开继电器c1_口
        private String PELNEVEL_Cmd_Control_Relay_TurnOff = "XEN";//XEN 0 0 0 c1~c8 控制关继电器c1_口
        #endregion
        #endregion

        #region 里程命令
        /// <summary>
        /// Distance-counting controls, each sent with a zero float. Only version 2 frames bring a
        /// distance back; other versions report distance as 0.
        /// </summary>
        private String PELNEVEL_Cmd_Control_Start_Distance = "XBD";//开始记录里程
        private String PELNEVEL_Cmd_Control_Stop_Distance = "XBd";//停止记录里程
        private String PELNEVEL_Cmd_Set_Clear_Distance = "XSD";//清除记录里程
        #endregion

        #region 读V91的力修正系数
        /// <summary>
        /// Version 4 force-factor read. Its RA reply carries all three channel factors and raises
        /// the acknowledge by itself.
        /// </summary>
        private String PELNEVEL_Cmd_Read_ForceA_ModulusV91 = "XRA";//读A通道力修正系数
        private String PELNEVEL_Cmd_Read_ForceB_ModulusV91 = "XRB";//读B通道力修正系数
        #endregion
        #endregion

        #region 【第五部分】命令应答定义
        /// <summary>
        /// Acknowledge flags. The read thread sets them when the matching reply frame arrives. A
        /// command method clears its flag, sends, sleeps, and returns the flag. A false result can
        /// mean the reply has not been parsed yet rather than that it was refused.
        /// </summary>
        private bool is_CmdGetOnceData_Ack = false;//远程单召应答
        private bool is_CmdGetContinueData_Ack = false;//远程连续召应
        private bool is_CmdStopContinueData_Ack = false;//停止上报应答
        /// <summary>
        /// Start-control acknowledges. The decoder sets each one from any frame of the matching
        /// control type, so once a flag is cleared, any later BS, BP, BF or BI frame counts,
        /// whether or not it answers this command.
        /// </summary>
        private bool is_CmdStartSpeedControl_Ack = false;//开始转速控制
        private bool is_CmdStartForceControl_Ack = false;//开始牵引力控制
        private bool is_CmdStartPowerControl_Ack = false;//开始功率控制
        private bool is_CmdStartDutyControl_Ack = false;//按占空比控制

        /// <summary>
        /// Set by II frames. exitControl clears it, sends, waits 10 ms and returns it.
        /// </summary>
        private bool is_CmdExitControl_Ack = false;//退出控制
        /// <summary>
        /// Set by DF frames, which carry the three raw channel readings.
        /// </summary>
        private bool is_CmdReadForceData_Ack = false;//读单通道力修正系数



        private bool is_CmdDemarcateForce_Ack = false;//标定力
        /// <summary>
        /// Result text of the last force calibration: empty while one runs, then the success text.
        /// Failures return their text only through the out parameter and leave this field empty.
        /// </summary>
        private String forceDemarcateResult = "";



        private bool is_CmdStartMotor_Ack = false;
        private bool is_CmdDemarcateSpeed_Ack = false;//标定速度
        private String speedDemarcateResult = "";

        private bool is_CmdStopMotor_Ack = false;
        private bool is_CmdStartGlkzhx_Ack = false;//开始惯量控制滑行
        private bool is_CmdStartGljzhx_Ack = false;//开始惯量检查滑行
        private bool is_CmdStartJsglhx_Ack = false;//开始计算功率滑行
        private bool is_CmdStartHlhx_Ack = false;//开始力滑行
        private bool is_CmdStartHglhx_Ack = false;//开始恒功率滑行
        private bool is_CmdStartBzhhx_Ack = false;//开始标准滑行
        private bool is_CMdStartXysjHx_Ack = false;//开始巡游速度滑行
        private bool is_CmdBrake_Ack = false;//开始制动
        private bool is_CmdExitDemarcate_Ack = false;//退出标定
        private bool is_CmdStartVmas_Ack = false;//开始VMAS
        private bool is_CmdExitVmas_Ack = false;//退出VMAS
        private bool is_CmdStartLugdownAccelerate_Ack = false;//开始加速阶段
        private bool is_CmdStartLugdownGlsm_Ack = false;//开始滑行
        private bool is_CmdStartLugdownWriteResult_Ack = false;//开始陆上降扭
        private bool is_CmdStartLugdownHK_Ack = false;//开始滑行
        private bool is_CmdStartLugdownNK_Ack = false;//开始陆上降扭
        private bool is_CmdStartLugdownEK_Ack = false;//开始滑行
        private bool is_CmdExitLugdown_Ack = false;//退出行驶阻力
        private bool is_CmdStartDynjz_Ack = false;//开始动力经济性
        private bool is_CmdExitDynjz_Ack = false;//退出动力经济性
        private bool is_CmdStartFuelTest_Ack = false;//开始燃料消耗量
        private bool is_CmdExitFuelTest_Ack = false;//退出燃料消耗量
        private bool is_CmdLiftUp_Ack = false;//举升器报告
        private bool is_CmdLiftDown_Ack = false;//降下器报告
        private bool is_CmdTurnOnFan_Ack = false;//打开风机报告
        private bool is_CmdTurnOffFan_Ack = false;//关闭风机报告
        private bool is_CmdTurnOnRelay_Ack = false;
        private bool is_CmdTurnOffRelay_Ack = false;
        private bool is_CmdSetReg_Ack = false;
        private bool is_CmdReadReg_Ack = false;
        /// <summary>
        /// Set by Rf replies to getForcePID.
        /// </summary>
        private bool is_CmdReadForcePID_Ack = false;
        /// <summary>
        /// Set by Rs replies to getSpeedPID.
        /// </summary>
        private bool is_CmdReadSpeedPID_Ack = false;
        /// <summary>
        /// Set after all three factors are decoded: by RB in versions other than 4, and by RA in
        /// version 4.
        /// </summary>
        private bool is_CmdReadForcePara_Ack = false;
        /// <summary>
        /// Set by RS replies to getDiameter and getPulseCount.
        /// </summary>
        private bool is_CmdReadSpeedPara_Ack = false;
        /// <summary>
        /// Set by RC replies to getForceChanel.
        /// </summary>
        private bool is_CmdReadForceChanel_Ack = false;
        /// <summary>
        /// Protocol version from the constructor. Besides frame length and period, it picks the
        /// framing rules in Resolve, where the status byte sits, how RA and RB are split, which
        /// read command readForceData sends, and how demarcateForce calibrates.
        /// </summary>
        private int version = 0;

        /// <summary>
        /// Selects the 100-sample window over the 20-sample one in Resolve: smoother speed and
        /// force, but a longer lag.
        /// </summary>
        private bool enableFilter = false;//adcfilter
        /// <summary>
        /// Frame length in bytes and frame period in seconds for the default protocol version. The
        /// constructors overwrite both from the version number.
        /// </summary>
        int framelength = 16;
        /// <summary>
        /// Frame period used to turn sample counts into time. It drives the acceleration divisor,
        /// slidetime and every band-time total.
        /// </summary>
        double timeSpan = 0.01;

        #endregion


        #region 【第六部分】WORKMODE_BACK工作模式
        /// <summary>
        /// 滑行模式设定值
        /// </summary>
        private float[] _vmasPowerAt50=new float[]{1.30f, 1.40f, 1.50f, 1.70f, 1.80f,
            2.00f, 2.10f, 2.30f, 2.40f, 2.60f, 2.70f};
        /// <summary>
        /// Mass to be simulated beyond the bench's own inertia: vehicle mass minus
        /// regmachineInertness, never below 0. Zero disables force compensation while accelerating.
        /// </summary>
        private float _vmasRmBc = 0f;
        /// <summary>
        /// Frame counter so the VMAS mode sends a new set point only on every 20th frame, about
        /// every 0.2 s at a 10 ms frame.
        /// </summary>
        int vmas_sendCmdCount = 0;
        #endregion

        #region igbt主控

        /// <summary>
        /// Mass passed to the last startVmas call. It decides the compensation mass and the power
        /// class, and it is not read after that.
        /// </summary>
        private float vehicleRM = 0f;

        /// <summary>
        /// Raw samples recorded during the timed part of the standard coast. They are cleared once
        /// the rollers stop in state 14.
        /// </summary>
        private List<double> speed_list_record = new List<double>();
        /// <summary>
        /// Force of each timed frame, truncated to a short. It stays in step with speed_list_record
        /// and duty_list_record, which each get one entry per frame in the same order.
        /// </summary>
        private List<short> force_list_record = new List<short>();
        private List<double> duty_list_record = new List<double>();

        #endregion



        /// <summary>
        /// Speed|force log lines, flushed to the log file in batches of 500 and then cleared.
        /// </summary>
        public List<String> HisInf = new List<string>();

        /// <summary>
        /// Serialises turnOffMotor. The reader thread calls it repeatedly in state 2 while callers
        /// such as exitCalibration may call it at the same time, and the lock keeps the relay and
        /// inverter steps of two calls from interleaving.
        /// </summary>
        private object locker_turnoffmotor = new object();
        /// <summary>
        /// Scale factor applied to every power step of the standard coast; 1 uses the table values
        /// as written.
        /// </summary>
        private float bzh_force_xs = 1f;

        /// <summary>
        /// Uses protocol version 0 (16-byte frames, 10 ms period) with filtering off.
        /// </summary>
        public IgbtController()
        {
            // Version decides the frame length and period used by the parser. 1 adds a status
            // byte, 2 adds a distance float and a status byte with a 20 ms period, 4 adds two
            // weight words and a status byte. Unlisted versions keep 16-byte frames and the 10 ms
            // period.
            version = 0;
            // Reads the INI values before the version switch. A non-numeric entry throws here, so
            // the constructor fails.
            init_Para();
            switch (version)
            {
                // Version 0 frames hold the header, two type letters, three floats at +3 to +14
                // and one last byte at +15.
                case 0:
                    framelength = 16;
                    timeSpan = 0.01;
                    break;
                // Version 1 adds the status byte at +15, which moves the last byte to +16.
                case 1:
                    framelength = 17;
                    timeSpan = 0.01;
                    break;
                // At a 20 ms period each frame counts for twice the time: slidetime grows by 20 ms
                // per frame, and the 20-sample acceleration divisor becomes 100 × 0.02 = 2,
                // matching half-window means 0.2 s apart.
                case 2:
                    framelength = 26;
                    timeSpan = 0.02;
                    break;
                // Version 4 frames are 21 bytes: header, two type letters, three floats at +3 to
                // +14, two weight words at +15 to +18, the status byte at +19 and the 0x43 end
                // byte at +20.
                case 4:
                    framelength = 21;
                    timeSpan = 0.01;
                    break;
                default:
                    framelength = 16;
                    break;
            }
        }

        /// <summary>
        /// Same as the default constructor, but for a chosen protocol version and averaging window.
        /// </summary>
        public IgbtController(int ver, Boolean enabelfilter = false)
        {
            // Stored first, because the switch below reads it to set framelength and timeSpan.
            version = ver;
            enableFilter = enabelfilter;
            init_Para();
            switch (version)
            {
                case 0:
                    framelength = 16;
                    timeSpan = 0.01;
                    break;
                case 1:
                    framelength = 17;
                    timeSpan = 0.01;
                    break;
                case 2:
                    framelength = 26;
                    timeSpan = 0.02;
                    break;
                case 4:
                    framelength = 21;
                    timeSpan = 0.01;
                    break;
                default:
                    framelength = 16;
                    break;
            }
        }
        /// <summary>
        /// Loads machine inertia, the speed factor and the three parasitic-loss coefficients.
        /// Inertia defaults to 1452, the speed factor to 1.0, and the coefficients to 0.
        /// float.Parse throws on a non-numeric entry, so a malformed INI value fails construction.
        /// </summary>
        private void init_Para()
        {
            // Setting Length to 2048 pads the builder with null characters, so it has room for the
            // longest value the call is allowed to write.
            StringBuilder temp = new StringBuilder();
            temp.Length = 2048;

            // The buffer is refilled on each call. The returned length sets the string, so a
            // shorter value does not keep old characters.
            INIIO.GetPrivateProfileString("DIW", "DIW", "1452", temp, 2048, configfile);
            // A missing key gives 1452. startVmas subtracts this value from the vehicle mass to
            // get the compensation mass.
            regmachineInertness = float.Parse(temp.ToString());

            INIIO.GetPrivateProfileString("DIW", "SPEEDXS", "1.0", temp, 2048, configfile);
            // regspeedxs multiplies the averaged raw speed in Resolve, so 1.0 shows the unit's
            // speed unchanged.
            regspeedxs = float.Parse(temp.ToString());

            INIIO.GetPrivateProfileString("DIW", "plhp_a", "0", temp, 2048, configfile);
            // a, b and c are the quadratic, linear and constant terms of the parasitic loss in
            // km/h. Resolve evaluates them for display and startTHPControl for set points.
            regmachineLossA = float.Parse(temp.ToString());

            INIIO.GetPrivateProfileString("DIW", "plhp_b", "0", temp, 2048, configfile);
            regmachineLossB = float.Parse(temp.ToString());


            INIIO.GetPrivateProfileString("DIW", "plhp_c", "0", temp, 2048, configfile);
            regmachineLossC = float.Parse(temp.ToString());
        }

        /// <summary>
        /// LinkString is "baud,parity,databits,stopbits", e.g. "9600,N,8,1". Parity is N, O, E, M
        /// or S (case-insensitive) and stop bits is 1 or 2; anything else falls back to None and
        /// One. The network parameters are not used here. Any parse or open failure returns false.
        /// </summary>
        public override Boolean Init_Comm(String PortName, string LinkString, String serverIP = "192.168.22.230", String localIP = "192.168.22.237", int serverPort = 10012, int localPort = 10013)
        {
            try
            {
                ComPort = new System.IO.Ports.SerialPort();
                if (ComPort.IsOpen) ComPort.Close();
                ComPort.PortName = PortName;
                //波特率
                ComPort.BaudRate = int.Parse(LinkString.Split(',').GetValue(0).ToString());
                //校验位
                switch (LinkString.Split(',').GetValue(1).ToString().ToUpper())
                {
                    case "N":
                        ComPort.Parity = System.IO.Ports.Parity.None;
                        break;
                    case "O":
                        ComPort.Parity = System.IO.Ports.Parity.Odd;
                        break;
                    case "E":
                        ComPort.Parity = System.IO.Ports.Parity.Even;
                        break;
                    case "M":
                        ComPort.Parity = System.IO.Ports.Parity.Mark;
                        break;
                    case "S":
                        ComPort.Parity = System.IO.Ports.Parity.Space;
                        break;
                    default:
                        ComPort.Parity = System.IO.Ports.Parity.None;
                        break;
                }
                //数据位
                ComPort.DataBits = int.Parse(LinkString.Split(',').GetValue(2).ToString());
                //停止位
                switch (LinkString.Split(',').GetValue(3).ToString())
                {
                    case "1":
                        ComPort.StopBits = System.IO.Ports.StopBits.One;
                        break;
                    case "2":
                        ComPort.StopBits = System.IO.Ports.StopBits.Two;
                        break;
                    default:
                        ComPort.StopBits = System.IO.Ports.StopBits.One;
                        break;
                }
                // The thread is created before the port opens but started after _continue is set.
                // Starting it first would let the loop see false and exit at once.
                readThread = new Thread(Resolve);
                // If Open throws, for a missing or busy port, the reader thread is never started
                // and _continue keeps its old value.
                ComPort.Open();
                _continue = true;
                readThread.Start();
                if (ComPort.IsOpen)
                {
                    // Set only after a successful open. SendData and ReadData do nothing until
                    // then.
                    isInitSuucess = true;
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Exits control on the unit first, while the link is still up. It then ends the read loop
        /// and closes the inverter link and the port. The 5 ms pause gives the loop a chance to
        /// leave its current pass before the abort.
        /// </summary>
        public override Boolean closeIgbt()
        {
            // Runs before _continue is cleared, so the exit command is written while the port is
            // still open. Without a successful open, SendData writes nothing.
            exitControl();
            _continue = false;
            Thread.Sleep(5);
            // bpq is the inverter link used when regcontrolmotormode is 2. It is closed here
            // whenever it exists, even if the motor was driven by serial commands.
            if (bpq != null)
                bpq.Close_Com();
            if (readThread != null && readThread.IsAlive)
            {
                try
                {
                    readThread.Abort();
                }
                catch
                { }
            }
            // Closed after the loop has been told to stop. A read still in progress ends in
            // ReadData's catch and returns false.
            if (ComPort != null && ComPort.IsOpen)
                ComPort.Close();


            return true;
        }



        /// <summary>
        /// Reader loop. It polls the port, extracts one frame per pass, decodes it and updates
        /// realdata, then runs doIGBT on the same thread. Anything the state machine sends
        /// therefore waits on this loop. The sleeps in command methods also delay the next frame,
        /// about 100 ms for startForceControl.
        /// </summary>
        private void Resolve()
        {
            while (_continue)
            {
                // Its result is ignored; only the buffer length decides whether a frame is
                // attempted.
                ReadData();
                // Waits until more than one frame length is buffered. At least one full frame is
                // then present once its header is found at position 0.
                if (All_Content_byte.Count > framelength)
                {
                    // Having more than a frame's length buffered counts as proof the link is
                    // alive, whether or not those bytes hold a valid frame.
                    noDataTimeCount = 0;
                    isComSuccess = true;

                    // Declared outside the try so the catch can drop the failed frame. If parsing
                    // fails before endpos is set, it is still 0 and the catch removes just the
                    // first byte.
                    int headpos = 0, endpos = 0;
                    msg_back = false;
                    try
                    {
                        if (All_Content_byte == null)
                        {
                            continue;
                        }
                        if (All_Content_byte.Count > 0)
                        {
                            int firstpos1 = 0, firstpos2 = 0;
                            // Version 4 frames are fixed length, start with 'A' (65) and must end
                            // with 0x43. A bad end byte drops everything up to and including that
                            // header, so the search resyncs on the next 'A'.
                            if (version == 4)
                            {
                                firstpos1 = All_Content_byte.IndexOf(65);//寻找帧头1
                                if (firstpos1 != -1)
                                {
                                    headpos = firstpos1;
                                    // A header without a full frame behind it stays in the buffer,
                                    // and the loop goes round again for more bytes.
                                    if (All_Content_byte.Count >= headpos + framelength)
                                        endpos = headpos + framelength - 1;
                                    else
                                        continue;
                                }
                                else
                                {
                                    // With no 'A' anywhere, nothing buffered can start a version 4
                                    // frame, so all of it is discarded.
                                    All_Content_byte.Clear();
                                    continue;
                                }
                                if (All_Content_byte[endpos] != 0x43)
                                {
                                    All_Content_byte.RemoveRange(0, headpos + 1);
                                    continue;
                                }
                            }
                            else
                            {
                                // Other versions have two frame kinds. Data frames start with 'A'
                                // (65) and have a fixed length. Reply frames start with 'D' (68)
                                // and run to the first 'C' (67). Whichever header comes first in
                                // the buffer is handled first.
                                firstpos1 = All_Content_byte.IndexOf(65);//寻找帧头1
                                firstpos2 = All_Content_byte.IndexOf(68);//寻找帧头2
                                // The reply branch needs both headers present, with 'D' first.
                                // With a 'D' but no 'A', no branch is taken: headpos and endpos
                                // stay 0, the removal below drops zero bytes, and the reply waits
                                // in the buffer until an 'A' arrives behind it.
                                if (firstpos2 < firstpos1 && firstpos2 != -1)
                                {
                                    headpos = firstpos2;
                                    msg_back = true;
                                    // This searches from the buffer start, not from headpos. A 'C'
                                    // earlier than the header gives endpos < headpos, which drops
                                    // the bytes before the header.
                                    endpos = All_Content_byte.IndexOf(67);
                                }
                                else if (firstpos1 != -1)
                                {
                                    // A data header came first. The frame is its fixed length
                                    // counted from the 'A', and a header too near the buffer end
                                    // waits for more bytes.
                                    headpos = firstpos1;
                                    if (All_Content_byte.Count >= headpos + framelength)
                                        endpos = headpos + framelength - 1;
                                    else
                                        continue;
                                }
                                else if (firstpos2 == -1)
                                    headpos = -1;
                                // No header of either kind: everything buffered is noise and is
                                // discarded.
                                if (headpos == -1)
                                {
                                    All_Content_byte.Clear();
                                    continue;
                                }
                                else if (endpos == -1)
                                {
                                    // A reply header with no 'C' after it yet; the bytes stay
                                    // until the rest of the reply arrives.
                                    continue;
                                }
                                else
                                {
                                    // For a data frame, endpos is headpos + framelength - 1 and so
                                    // always greater, which means only a reply can fail this test.
                                    // A data frame falls through to the decoder below.
                                    if (endpos > headpos)
                                    {
                                        if (msg_back)
                                        {
                                            try
                                            {
                                                // Reply text is the bytes between 'D' and 'C',
                                                // decoded with the system code page. It ends up in
                                                // Msg_received and not in realdata.
                                                Msg_received = Encoding.Default.GetString(All_Content_byte.ToArray(), headpos + 1, endpos - headpos - 1);
                                                // Removes the reply together with anything before
                                                // it.
                                                All_Content_byte.RemoveRange(0, endpos + 1);
                                                // Reply frames skip realdata, the log, the averaging
                                                // and doIGBT.
                                                continue;
                                            }
                                            catch (Exception)
                                            {

                                            }
                                        }

                                    }
                                    else
                                    {
                                        All_Content_byte.RemoveRange(0, headpos);
                                        continue;
                                    }
                                }
                            }

                            // Bytes 1–2 after the header are the two-letter frame type. The data
                            // starts at offset 3 as little-endian floats at +3, +7 and +11.
                            String head = Encoding.Default.GetString(All_Content_byte.ToArray(), headpos + 1, 2);
                            #region 解析返回状态
                            if (version == 1)
                            {
                                try
                                {
                                    // Version 1 status byte at +15: low nibble is the photo-switch
                                    // state, high nibble the key code.
                                    realdata.photostatus = (byte)(All_Content_byte[headpos + 15] & 0x0f);
                                    realdata.key = (byte)((All_Content_byte[headpos + 15] >> 4) & 0x0f);
                                    // Version 1 has no distance field, so distance is reported as
                                    // 0.
                                    realdata.distance = 0;
                                }
                                catch (Exception)
                                {
                                }
                            }
                            else if (version == 2)
                            {
                                // Unlike versions 1 and 4, this is not wrapped in its own try. An
                                // exception here goes to the outer catch, which drops the frame.
                                realdata.photostatus = (byte)(All_Content_byte[headpos + 19] & 0x0f);
                                realdata.key = (byte)((All_Content_byte[headpos + 19] >> 4) & 0x0f);
                                // Version 2 carries distance as a float at +15 and the status byte
                                // at +19.
                                realdata.distance = BitConverter.ToSingle(All_Content_byte.ToArray(), headpos + 15);
                            }
                            else if (version == 4)
                            {
                                try
                                {
                                    realdata.photostatus = (byte)(All_Content_byte[headpos + 19] & 0x0f);
                                    realdata.key = (byte)((All_Content_byte[headpos + 19] >> 4) & 0x0f);
                                    realdata.distance = 0;
                                    // Version 4 weights are big-endian 16-bit values at +15/+16
                                    // and +17/+18, unlike the little-endian floats before them.
                                    realdata.leftWeight = (short)((All_Content_byte[headpos + 15] << 8) | All_Content_byte[headpos + 16]);
                                    realdata.rightWeight = (short)((All_Content_byte[headpos + 17] << 8) | All_Content_byte[headpos + 18]);

                                }
                                catch
                                {
                                }
                            }
                            else
                            {
                                // Versions without a status byte report the photo switch and the
                                // key as 0.
                                realdata.photostatus = 0;
                                realdata.key = 0;
                                realdata.distance = 0;
                            }
                            #endregion

                            // Each known frame type decodes its fields, removes exactly one frame
                            // from the buffer and sets its acknowledge flag. Unknown types are
                            // just removed.
                            switch (head)
                            {
                                case "DF":
                                    // Raw channel readings are scaled by 3276.8 to short counts:
                                    // 1.0 becomes 3276, and a reading above about 10.0 exceeds the
                                    // short range.
                                    forcedata.ad1 = (short)(BitConverter.ToSingle(All_Content_byte.ToArray(), headpos + 3) * 3276.8);
                                    forcedata.ad2 = (short)(BitConverter.ToSingle(All_Content_byte.ToArray(), headpos + 7) * 3276.8);
                                    forcedata.ad3 = (short)(BitConverter.ToSingle(All_Content_byte.ToArray(), headpos + 11) * 3276.8);
                                    All_Content_byte.RemoveRange(0, endpos + 1);
                                    is_CmdReadForceData_Ack = true;
                                    break;
                                // Control-state frames (BS/BP/BF/BI/II) carry speed, force and
                                // duty. The frame type also says which control loop the unit is
                                // running, recorded in igbt_status_now.
                                case "BS":
                                    igbt_status_now = IGBT_STATUS.SPEED;
                                    speed_temp = BitConverter.ToSingle(All_Content_byte.ToArray(), headpos + 3);
                                    // The int cast drops the fraction before the value is stored
                                    // back in a float, so 123.7 N is kept as 123.
                                    force_temp = (int)BitConverter.ToSingle(All_Content_byte.ToArray(), headpos + 7);
                                    // Duty arrives as a fraction and is stored scaled by 16384:
                                    // 0.5 gives 8192. Only zero versus non-zero is tested by the
                                    // sequences.
                                    duty_temp = (int)(BitConverter.ToSingle(All_Content_byte.ToArray(), headpos + 11) * (16384f));
                                    All_Content_byte.RemoveRange(0, endpos + 1);
                                    is_CmdStartSpeedControl_Ack = true;
                                    break;
                                case "BP":
                                    igbt_status_now = IGBT_STATUS.POWER;
                                    speed_temp = BitConverter.ToSingle(All_Content_byte.ToArray(), headpos + 3);
                                    force_temp = (int)BitConverter.ToSingle(All_Content_byte.ToArray(), headpos + 7);
                                    duty_temp = (int)(BitConverter.ToSingle(All_Content_byte.ToArray(), headpos + 11) * (16384f));
                                    All_Content_byte.RemoveRange(0, endpos + 1);
                                    is_CmdStartPowerControl_Ack = true;
                                    break;
                                case "BF":
                                    igbt_status_now = IGBT_STATUS.FORCE;
                                    speed_temp = BitConverter.ToSingle(All_Content_byte.ToArray(), headpos + 3);
                                    force_temp = (int)BitConverter.ToSingle(All_Content_byte.ToArray(), headpos + 7);
                                    duty_temp = (int)(BitConverter.ToSingle(All_Content_byte.ToArray(), headpos + 11) * (16384f));
                                    All_Content_byte.RemoveRange(0, endpos + 1);
                                    is_CmdStartForceControl_Ack = true;
                                    break;
                                case "BI":
                                    igbt_status_now = IGBT_STATUS.CURRENT;
                                    speed_temp = BitConverter.ToSingle(All_Content_byte.ToArray(), headpos + 3);
                                    force_temp = (int)BitConverter.ToSingle(All_Content_byte.ToArray(), headpos + 7);
                                    duty_temp = (int)(BitConverter.ToSingle(All_Content_byte.ToArray(), headpos + 11) * (16384f));
                                    All_Content_byte.RemoveRange(0, endpos + 1);
                                    is_CmdStartDutyControl_Ack = true;
                                    break;
                                case "II":
                                    // II frames still carry speed, force and duty, so the readings
                                    // keep updating while no control loop runs.
                                    igbt_status_now = IGBT_STATUS.IDLE;
                                    speed_temp = BitConverter.ToSingle(All_Content_byte.ToArray(), headpos + 3);
                                    force_temp = (int)BitConverter.ToSingle(All_Content_byte.ToArray(), headpos + 7);
                                    duty_temp = (int)(BitConverter.ToSingle(All_Content_byte.ToArray(), headpos + 11) * (16384f));
                                    All_Content_byte.RemoveRange(0, endpos + 1);
                                    is_CmdExitControl_Ack = true;
                                    break;
                                case "Rs":
                                    // Parameter replies share the data-frame layout: three floats
                                    // at +3, +7 and +11.
                                    regcontrolspeedkp = BitConverter.ToSingle(All_Content_byte.ToArray(), headpos + 3);
                                    regcontrolspeedki = BitConverter.ToSingle(All_Content_byte.ToArray(), headpos + 7);
                                    regcontrolspeedkd = BitConverter.ToSingle(All_Content_byte.ToArray(), headpos + 11);
                                    All_Content_byte.RemoveRange(0, endpos + 1);
                                    is_CmdReadSpeedPID_Ack = true;
                                    break;
                                case "Rf":
                                    regcontrolforcekp = BitConverter.ToSingle(All_Content_byte.ToArray(), headpos + 3);
                                    regcontrolforceki = BitConverter.ToSingle(All_Content_byte.ToArray(), headpos + 7);
                                    regcontrolforcekd = BitConverter.ToSingle(All_Content_byte.ToArray(), headpos + 11);
                                    All_Content_byte.RemoveRange(0, endpos + 1);
                                    is_CmdReadForcePID_Ack = true;
                                    break;
                                case "RS":
                                    Single t = BitConverter.ToSingle(All_Content_byte.ToArray(), headpos + 3);
                                    // The unit reports diameter in tenths of the unit used here;
                                    // writeSpeedPara divides by 10 on the way out, so the two
                                    // round-trip.
                                    t *= 10f;
                                    regspeeddiameter = t;
                                    // The pulse count arrives as a float and is truncated to
                                    // ushort: 60.0 becomes 60.
                                    regspeedpulsecount = (ushort)BitConverter.ToSingle(All_Content_byte.ToArray(), headpos + 7);
                                    All_Content_byte.RemoveRange(0, endpos + 1);
                                    is_CmdReadSpeedPara_Ack = true;
                                    break;
                                // In version 4, RA carries all three channel factors. In other
                                // versions the coefficients are split across RA and RB, each
                                // mixing factors and zero offsets, and only RB raises the
                                // acknowledge.
                                case "RA":
                                    if (version == 4)
                                    {
                                        regforcexs1 = BitConverter.ToSingle(All_Content_byte.ToArray(), headpos + 3);
                                        regforcexs2 = BitConverter.ToSingle(All_Content_byte.ToArray(), headpos + 7);
                                        regforcexs3 = BitConverter.ToSingle(All_Content_byte.ToArray(), headpos + 11);
                                        is_CmdReadForcePara_Ack = true;
                                    }
                                    else
                                    {
                                        regforcexs1 = BitConverter.ToSingle(All_Content_byte.ToArray(), headpos + 3);
                                        regforcexs2 = BitConverter.ToSingle(All_Content_byte.ToArray(), headpos + 11);
                                        // Zero offsets use the same 3276.8 scaling as the DF
                                        // channel readings.
                                        regforcezero1 = (short)(BitConverter.ToSingle(All_Content_byte.ToArray(), headpos + 7) * 3276.8);
                                    }
                                    All_Content_byte.RemoveRange(0, endpos + 1);
                                    break;
                                case "RB":
                                    if (version == 4)
                                    {

                                    }
                                    else
                                    {
                                        regforcexs3 = BitConverter.ToSingle(All_Content_byte.ToArray(), headpos + 7);
                                        regforcezero2 = (short)(BitConverter.ToSingle(All_Content_byte.ToArray(), headpos + 3) * 3276.8);
                                        regforcezero3 = (short)(BitConverter.ToSingle(All_Content_byte.ToArray(), headpos + 11) * 3276.8);
                                    }
                                    All_Content_byte.RemoveRange(0, endpos + 1);
                                    is_CmdReadForcePara_Ack = true;
                                    break;
                                case "RC":
                                    // Force channel is the single byte at +14.
                                    regforcech1 = All_Content_byte.ToArray().ElementAt(headpos + 14);
                                    All_Content_byte.RemoveRange(0, endpos + 1);
                                    is_CmdReadForceChanel_Ack = true;
                                    break;
                                // Unknown types are removed but still go on to the log, the
                                // averaging and the sequence step below, repeating the last speed
                                // and force.
                                default:
                                    All_Content_byte.RemoveRange(0, endpos + 1);
                                    break;
                            }
                        }
                        // Raised on every frame that reaches this point; nothing in this class
                        // lowers it.
                        realdata.csright = true;

                        // Logged even for frames that carried no new speed, repeating the last
                        // sample.
                        HisInf.Add(String.Format("{0:0.00}|{1:0.0}", speed_temp, force_temp));
                        // At 10 ms per frame, 500 lines hold about 5 s of data per write.
                        if (HisInf.Count >= 500)
                        {
                            // The file write runs on the reader thread, so slow output delays
                            // parsing of the next frame.
                            INIIO.saveDynLogInf(string.Join("\r\n", HisInf));
                            HisInf.Clear();
                        }

                        speed_list.Add(speed_temp);
                        force_list.Add(force_temp);
                        if (enableFilter)
                        {
                            // Both windows drop one entry per frame. The averages are only
                            // recomputed once a window is full, so realdata.speed and force keep
                            // their old values for the first 99 frames after startup, or 19 with
                            // the short window.
                            if (speed_list.Count > 100) speed_list.RemoveAt(0);
                            if (force_list.Count > 100) force_list.RemoveAt(0);
                            // Acceleration compares the sum of the newer half of the window with
                            // the sum of the older half. It uses raw speeds without regspeedxs,
                            // while the displayed speed is scaled.
                            if (force_list.Count >= 100)
                            {
                                double speed_1_50 = 0, speed_51_100 = 0;
                                for (int i = 0; i < 50; i++)
                                {
                                    speed_1_50 += speed_list[i];
                                }
                                for (int i = 50; i < 100; i++)
                                {
                                    speed_51_100 += speed_list[i];
                                }
                                // Worked example, 100 samples at 10 ms: the half means differ by
                                // (sum2 - sum1)/50 and sit 0.5 s apart, so the divisor 2500 × 0.01
                                // = 25 gives km/h per second. A sum difference of 25 gives 1.0
                                // km/h/s.
                                realdata.accelerate = (speed_51_100 - speed_1_50) / (2500 * timeSpan);
                                // Speed is the window mean scaled by regspeedxs and rounded to two
                                // places; force is the plain mean truncated to an int.
                                realdata.speed = Math.Round(regspeedxs * speed_list.Average(), 2);
                                realdata.force = (int)(force_list.Average());
                            }
                        }
                        else
                        {
                            if (speed_list.Count > 20) speed_list.RemoveAt(0);
                            if (force_list.Count > 20) force_list.RemoveAt(0);
                            if (force_list.Count >= 20)
                            {
                                // Worked example, 20 samples at 10 ms. The half means differ by
                                // (sum2 - sum1)/10 and sit 10 samples (0.1 s) apart, so the
                                // divisor 100 * timeSpan gives km/h per second. With sum1 = 500
                                // and sum2 = 501, the result is 1.0 km/h/s.
                                double speed_1_10 = 0, speed_11_20 = 0;
                                for (int i = 0; i < 10; i++)
                                {
                                    speed_1_10 += speed_list[i];
                                }
                                for (int i = 10; i < 20; i++)
                                {
                                    speed_11_20 += speed_list[i];
                                }
                                realdata.accelerate = (speed_11_20 - speed_1_10) / (100 * timeSpan);
                                realdata.speed = Math.Round(regspeedxs * speed_list.Average(), 2);
                                realdata.force = (int)(force_list.Average());
                            }
                        }
                        // slidetime only advances on frames that reach this point, so it measures
                        // frames seen rather than wall time.
                        if (caculateSlideTimeFlag)
                            slidetime += (int)(timeSpan * 1000);
                        // Published on every frame. After timing stops it holds its final value
                        // until a sequence's state 0 sets slidetime back to 0.
                        realdata.glidetime = slidetime;
                        // This is the scaled duty, not a percent. State 15 of every sequence
                        // compares it with 0.
                        realdata.pwmvalue = duty_temp;

                        // Parasitic loss a·v² + b·v + c in kW. It is forced to 0 below 1 km/h and
                        // never goes negative, so a negative constant term does not show as power
                        // while stopped.
                        if (realdata.speed < 1.0) realdata.plhp = 0;
                        else
                        {
                            // Worked example: a = 0.0001, b = 0.01 and c = 0.5 at 50 km/h give
                            // 0.25 + 0.5 + 0.5 = 1.25 kW.
                            double plhptemp = Math.Round(regmachineLossA * realdata.speed * realdata.speed + regmachineLossB * realdata.speed + regmachineLossC, 3);
                            if (plhptemp > 0) realdata.plhp = plhptemp;
                            else realdata.plhp = 0;
                        }

                        // Indicated power in kW from km/h and N: 36 km/h with 1000 N gives 10 m/s
                        // · 1000 N = 10 kW.
                        realdata.ihp = Math.Round((realdata.speed / 3.6f) * realdata.force * 0.001f, 3);
                        // Total power is what the unit absorbs plus the bench's own losses.
                        realdata.thp = realdata.ihp + realdata.plhp;
                        // Relays, equipment status and the maximum-power fields are not decoded
                        // from these frames, so they are set to 0 on every frame.
                        realdata.relay1 = 0;
                        realdata.relay2 = 0;
                        realdata.equipstatus = 0;

                        realdata.velmaxhp = 0;
                        realdata.maxhp = 0;
                        // The sequence step runs after realdata is fully updated, so every
                        // threshold test sees this frame's averaged speed.
                        doIGBT();
                        // Published after doIGBT, so realdata shows the state reached by this
                        // frame's step.
                        realdata.workmode = workMode;
                        realdata.workstate = workState;
                        realdata.id = id;
                        // Frame counter for consumers to detect new data; it wraps at 65535.
                        id++;

                    }
                    catch (Exception)
                    {
                        // On a decode failure the frame is dropped. If even that fails, the whole
                        // buffer is cleared so the loop cannot stall on the same bytes.
                        try
                        {
                            All_Content_byte.RemoveRange(0, endpos + 1);
                        }
                        catch (Exception)
                        {
                            All_Content_byte.Clear();
                        }

                    }
                }
                else
                {
                    // Each pass without a frame counts once. The loop does not sleep, so the time
                    // to flag a failure depends on loop speed, not just on the 1600 passes at
                    // 16-byte frames.
                    if (++noDataTimeCount >= framelength * 100)
                    {
                        // The counter restarts after raising the failure, so the flag is raised
                        // again after each further framelength × 100 empty passes. Once more than
                        // a frame's length is buffered, it goes back to true.
                        isComSuccess = false;
                        noDataTimeCount = 0;
                    }


                }
            }
        }



        /// <summary>
        /// Advances the active test sequence by at most one state per frame. Each coast mode shares
        /// one shape: drive up with the motor, release, coast with a load, time between two speeds,
        /// then brake or exit and wait for the duty to read zero.
        /// </summary>
        private void doIGBT()
        {
            // There is no default case, so IDLE or an unknown mode does nothing. A finished
            // sequence stays in its state 15 until a start or exit method changes the mode.
            switch (workMode)
            {
                #region 滑行服务 慢滑行模式

                #region 滑行模式
                #region 工作状态0
                // Free coast: after the release only an exit command is sent, so the timed part
                // from startTimerSpeed to endTimerSpeed runs with no load command.
                case (byte)WORK_MODE.HX_GLKZHX:
                    switch (workState)
                    {
                        #region 工作状态0
                        /// <summary>
                        /// 工作状态0-启动电动机加速
                        /// </summary>
                        case (byte)WORK_STATE.JJHX_GLKZHX_0:
                            // Resets the timer and one-shot guard so a repeated run starts clean.
                            hasSendCmd = false;
                            slidetime = 0;
                            caculateSlideTimeFlag = false;
                            // The motor is asked for 10 km/h above the coast start, so the start
                            // speed is crossed while still accelerating. The state only moves on
                            // if the command was issued.
                            if (turnOnMotor(startHxSpeed + 10.0f))
                            {
                                // turnOnMotor returns false only when the inverter is selected and
                                // bpq is null. The sequence then stays in state 0 and retries on
                                // every frame.
                                workState = (byte)WORK_STATE.JJHX_GLKZHX_1;
                            }
                            break;
                        #endregion

                        #region 工作状态1
                        /// <summary>
                        /// 工作状态1 电动机加速 - 等待控制速度
                        /// </summary>
                        case (byte)WORK_STATE.JJHX_GLKZHX_1:
                            // The motor is released once the start speed is reached; the state
                            // stays here until the stop command is accepted.
                            if (realdata.speed >= startHxSpeed)
                            {
                                // As with turnOnMotor, this is false only with the inverter
                                // selected and no bpq; the release is then retried on each frame
                                // at or above startHxSpeed.
                                if (turnOffMotor())
                                {
                                    workState = (byte)WORK_STATE.JJHX_GLKZHX_2;
                                }
                            }
                            break;
                        #endregion

                        #region 工作状态2
                        /// <summary>
                        /// 工作状态2 维持 - 等待进行功率控制（大于2kmh)
                        /// </summary>
                        case (byte)WORK_STATE.JJHX_GLKZHX_2:
                            //由于开启但未设值的转速环每秒超了0.1km/h，所以这里再次关一次
                            if (realdata.speed > startHxSpeed + 0.5)
                            {
                                // Not guarded by hasSendCmd, so every frame above the limit sends
                                // another stop.
                                turnOffMotor();
                            }
                            if (realdata.speed <= startHxSpeed - 0.5)
                            {
                                // Below start - 0.5 km/h the unit is told, once, to leave any
                                // control so the rollers coast freely.
                                if (!hasSendCmd)
                                {
                                    exitControl();
                                    hasSendCmd = true;
                                }
                            }
                            // Timing starts at startTimerSpeed. The guard is cleared so the
                            // end-of-coast step can send its own command.
                            if (realdata.speed <= startTimerSpeed)
                            {
                                workState = (byte)WORK_STATE.JJHX_GLKZHX_3;
                                caculateSlideTimeFlag = true;
                                hasSendCmd = false;
                            }
                            break;
                        #endregion

                        #region 工作状态3
                        /// <summary>
                        /// 工作状态3 控制计时器计时 - 等待速度到达end_speed
                        /// </summary>
                        case (byte)WORK_STATE.JJHX_GLKZHX_3:
                            // Strict less-than: a speed exactly at endTimerSpeed keeps timing.
                            if (realdata.speed < endTimerSpeed)
                            {
                                caculateSlideTimeFlag = false;
                                workState = (byte)WORK_STATE.JJHX_GLKZHX_14;
                            }
                            break;
                        #endregion

                        #region 工作状态14
                        /// <summary>
                        /// 工作状态14 计时器停止计时 - 根据之前设定的制动参数来选择制动方式
                        /// </summary>
                        case (byte)WORK_STATE.JJHX_GLKZHX_14:
                            // Braking is sent only while still moving at 0.5 km/h or more.
                            // Otherwise control is exited once.
                            if (isBrakeAfterHx)
                            {
                                if (realdata.speed >= 0.5)
                                {
                                    if (!hasSendCmd)
                                    {
                                        // startDutyControl sleeps 10 ms on the reader thread
                                        // before it returns, so the next frame is parsed that much
                                        // later.
                                        startDutyControl(brakeDuty);
                                        hasSendCmd = true;
                                    }
                                }
                            }
                            else
                            {
                                if (!hasSendCmd)
                                {
                                    exitControl();
                                    hasSendCmd = true;
                                }
                            }
                            // 0.4 km/h counts as stopped. The gap to 0.5 leaves no speed at which
                            // braking would be started again after the stop is reached.
                            if (realdata.speed <= 0.4)
                            {
                                hasSendCmd = false;
                                workState = (byte)WORK_STATE.JJHX_GLKZHX_15;
                            }
                            break;
                        #endregion

                        #region 工作状态15

                        case (byte)WORK_STATE.JJHX_GLKZHX_15:
                            // Final state. exitControl is repeated on every frame until the unit
                            // reports zero duty, so one lost exit command does not leave the load
                            // applied.
                            if (realdata.pwmvalue != 0)
                            {
                                exitControl();
                            }
                            break;
                            #endregion
                    }
                    break;
                #endregion

                #endregion

                #region 惯量检查模式
                #region 工作状态0
                // Same steps as the free coast, except that the coast below startHxSpeed - 0.5
                // km/h runs under force control.
                case (byte)WORK_MODE.HX_GLJZHX:
                    switch (workState)
                    {
                        #region 工作状态0
                        /// <summary>
                        /// 工作状态0-启动电动机加速
                        /// </summary>
                        case (byte)WORK_STATE.JJHX_GLJZHX_0:
                            hasSendCmd = false;
                            slidetime = 0;
                            caculateSlideTimeFlag = false;
                            if (turnOnMotor(startHxSpeed + 10.0f))
                            {
                                workState = (byte)WORK_STATE.JJHX_GLJZHX_1;
                            }
                            break;
                        #endregion

                        #region 工作状态1
                        /// <summary>
                        /// 工作状态1 电动机加速 - 等待控制速度
                        /// </summary>
                        case (byte)WORK_STATE.JJHX_GLJZHX_1:
                            if (realdata.speed >= startHxSpeed)
                            {
                                if (turnOffMotor())
                                {
                                    workState = (byte)WORK_STATE.JJHX_GLJZHX_2;
                                }
                            }
                            break;
                        #endregion

                        #region 工作状态2
                        /// <summary>
                        /// 工作状态2 维持 - 等待进行功率控制（大于2kmh)
                        /// </summary>
                        case (byte)WORK_STATE.JJHX_GLJZHX_2:
                            //由于开启但未设值的转速环每秒超了0.1km/h，所以这里再次关一次
                            if (realdata.speed > startHxSpeed + 0.5)
                            {
                                turnOffMotor();
                            }
                            //在这里检验惯量机的惯量
                            if (realdata.speed <= startHxSpeed - 0.5)
                            {
                                if (!hasSendCmd)
                                {
                                    // Inertia check coasts under a constant force of 1170 N
                                    // instead of free coasting.
                                    startForceControl(1170);
                                    hasSendCmd = true;
                                }
                            }
                            if (realdata.speed <= startTimerSpeed)
                            {
                                workState = (byte)WORK_STATE.JJHX_GLJZHX_3;
                                caculateSlideTimeFlag = true;
                                hasSendCmd = false;
                            }
                            break;
                        #endregion

                        #region 工作状态3
                        /// <summary>
                        /// 工作状态3 控制计时器计时 - 等待速度到达end_speed
                        /// </summary>
                        case (byte)WORK_STATE.JJHX_GLJZHX_3:
                            if (realdata.speed < endTimerSpeed)
                            {
                                caculateSlideTimeFlag = false;
                                workState = (byte)WORK_STATE.JJHX_GLJZHX_14;
                            }
                            break;
                        #endregion

                        #region 工作状态14
                        /// <summary>
                        /// 工作状态14 计时器停止计时 - 根据之前设定的制动参数来选择制动方式
                        /// </summary>
                        case (byte)WORK_STATE.JJHX_GLJZHX_14:
                            if (isBrakeAfterHx)
                            {
                                if (realdata.speed >= 0.5)
                                {
                                    if (!hasSendCmd)
                                    {
                                        startDutyControl(brakeDuty);
                                        hasSendCmd = true;
                                    }
                                }
                            }
                            else
                            {
                                if (!hasSendCmd)
                                {
                                    exitControl();
                                    hasSendCmd = true;
                                }
                            }
                            if (realdata.speed <= 0.4)
                            {
                                hasSendCmd = false;
                                workState = (byte)WORK_STATE.JJHX_GLJZHX_15;
                            }
                            break;
                        #endregion

                        #region 工作状态15

                        case (byte)WORK_STATE.JJHX_GLJZHX_15:
                            if (realdata.pwmvalue != 0)
                            {
                                exitControl();
                            }
                            break;
                            #endregion
                    }
                    break;
                #endregion

                #endregion

                #region 计算功率模式
                #region 工作状态0
                // Same drive-up and release as the other coasts, but the timed state also collects
                // coast times per speed band for the loss calculation chosen by plhpStyle.
                case (byte)WORK_MODE.HX_JSGLHX:
                    switch (workState)
                    {
                        #region 工作状态0
                        /// <summary>
                        /// 工作状态0-启动电动机加速
                        /// </summary>
                        case (byte)WORK_STATE.JSGLHX_0:
                            hasSendCmd = false;
                            slidetime = 0;
                            caculateSlideTimeFlag = false;
                            if (turnOnMotor(startHxSpeed + 10.0f))
                            {
                                workState = (byte)WORK_STATE.JSGLHX_1;
                            }
                            break;
                        #endregion

                        #region 工作状态1
                        /// <summary>
                        /// 工作状态1 电动机加速 - 等待控制速度
                        /// </summary>
                        case (byte)WORK_STATE.JSGLHX_1:
                            if (realdata.speed >= startHxSpeed)
                            {
                                if (turnOffMotor())
                                {
                                    workState = (byte)WORK_STATE.JSGLHX_2;
                                }
                            }
                            break;
                        #endregion

                        #region 工作状态2
                        /// <summary>
                        /// 工作状态2 维持 - 等待速度到达开始计时速度
                        /// </summary>
                        case (byte)WORK_STATE.JSGLHX_2:
                            //由于开启但未设值的转速环每秒超了0.1km/h，所以这里再次关一次
                            if (realdata.speed > startHxSpeed + 0.5)
                            {
                                turnOffMotor();
                            }
                            // This sequence coasts with no load command at all; only the motor is
                            // kept off.
                            if (realdata.speed <= startTimerSpeed)
                            {
                                workState = (byte)WORK_STATE.JSGLHX_3;
                                caculateSlideTimeFlag = true;
                            }
                            break;
                        #endregion

                        #region 工作状态3
                        /// <summary>
                        /// 工作状态3 控制计时器计时 - 等待速度到达end_speed
                        /// </summary>
                        case (byte)WORK_STATE.JSGLHX_3:
                            // Per-standard speed bands. Each one adds timeSpan for every frame
                            // inside it, so its plhp_t total is the time taken to coast through
                            // that band. The start and end stamps catch the first frame in the
                            // band and the first frame below it.
                            if (plhpStyle == PLHP_STYLE.PLHP_GB3847)
                            {
                                // GB3847 bands are 20 km/h wide and step by 10, so neighbours
                                // overlap: a frame at 75 km/h adds to both the 70–90 and the 60–80
                                // totals. Worked example: 500 frames inside 80–100 at 10 ms give
                                // plhp_t1 = 5.0 s.
                                if (realdata.speed >= 80 && realdata.speed <= 100)
                                {
                                    // The first frame inside the band stamps the start. MinValue
                                    // is the "not yet" marker that startJsglhx sets.
                                    if (plhp_starttime1 == DateTime.MinValue) plhp_starttime1 = DateTime.Now;
                                    plhp_t1 += timeSpan;
                                }
                                if (realdata.speed < 80)
                                {
                                    if (plhp_endtime1 == DateTime.MinValue) plhp_endtime1 = DateTime.Now;
                                }
                                if (realdata.speed >= 70 && realdata.speed <= 90)
                                {
                                    if (plhp_starttime2 == DateTime.MinValue) plhp_starttime2 = DateTime.Now;
                                    plhp_t2 += timeSpan;
                                }
                                if (realdata.speed < 70)
                                {
                                    if (plhp_endtime2 == DateTime.MinValue) plhp_endtime2 = DateTime.Now;
                                }
                                if (realdata.speed >= 60 && realdata.speed <= 80)
                                {
                                    if (plhp_starttime3 == DateTime.MinValue) plhp_starttime3 = DateTime.Now;
                                    plhp_t3 += timeSpan;
                                }
                                if (realdata.speed < 60)
                                {
                                    if (plhp_endtime3 == DateTime.MinValue) plhp_endtime3 = DateTime.Now;
                                }
                                if (realdata.speed >= 50 && realdata.speed <= 70)
                                {
                                    if (plhp_starttime4 == DateTime.MinValue) plhp_starttime4 = DateTime.Now;
                                    plhp_t4 += timeSpan;
                                }
                                if (realdata.speed < 50)
                                {
                                    if (plhp_endtime4 == DateTime.MinValue) plhp_endtime4 = DateTime.Now;
                                }
                                if (realdata.speed >= 40 && realdata.speed <= 60)
                                {
                                    if (plhp_starttime5 == DateTime.MinValue) plhp_starttime5 = DateTime.Now;
                                    plhp_t5 += timeSpan;
                                }
                                if (realdata.speed < 40)
                                {
                                    if (plhp_endtime5 == DateTime.MinValue) plhp_endtime5 = DateTime.Now;
                                }
                                if (realdata.speed >= 30 && realdata.speed <= 50)
                                {
                                    if (plhp_starttime6 == DateTime.MinValue) plhp_starttime6 = DateTime.Now;
                                    plhp_t6 += timeSpan;
                                }
                                if (realdata.speed < 30)
                                {
                                    if (plhp_endtime6 == DateTime.MinValue) plhp_endtime6 = DateTime.Now;
                                }
                                if (realdata.speed >= 20 && realdata.speed <= 40)
                                {
                                    if (plhp_starttime7 == DateTime.MinValue) plhp_starttime7 = DateTime.Now;
                                    plhp_t7 += timeSpan;
                                }
                                if (realdata.speed < 20)
                                {
                                    if (plhp_endtime7 == DateTime.MinValue) plhp_endtime7 = DateTime.Now;
                                }
                                // The lowest band stamps its end time on every frame inside it, so
                                // its end is the last in-band frame rather than the first below
                                // it.
                                if (realdata.speed >= 10 && realdata.speed <= 30)
                                {
                                    plhp_endtime8 = DateTime.Now;
                                    if (plhp_starttime8 == DateTime.MinValue) plhp_starttime8 = DateTime.Now;
                                    plhp_t8 += timeSpan;
                                }
                            }
                            else if (plhpStyle == PLHP_STYLE.PLHP_HJT_HZ)
                            {
                                // Contiguous 8 km/h bands from 92 down to 12 km/h. Frames exactly
                                // on a shared edge count in both bands.
                                if (realdata.speed >= 84 && realdata.speed <= 92)
                                {
                                    // This style records no timestamps, only the ten totals.
                                    plhp_t1 += timeSpan;
                                }
                                if (realdata.speed >= 76 && realdata.speed <= 84)
                                {
                                    plhp_t2 += timeSpan;
                                }
                                if (realdata.speed >= 68 && realdata.speed <= 76)
                                {
                                    plhp_t3 += timeSpan;
                                }
                                if (realdata.speed >= 60 && realdata.speed <= 68)
                                {
                                    plhp_t4 += timeSpan;
                                }
                                if (realdata.speed >= 52 && realdata.speed <= 60)
                                {
                                    plhp_t5 += timeSpan;
                                }
                                if (realdata.speed >= 44 && realdata.speed <= 52)
                                {
                                    plhp_t6 += timeSpan;
                                }
                                if (realdata.speed >= 36 && realdata.speed <= 44)
                                {
                                    plhp_t7 += timeSpan;
                                }
                                if (realdata.speed >= 28 && realdata.speed <= 36)
                                {
                                    plhp_t8 += timeSpan;
                                }
                                if (realdata.speed >= 20 && realdata.speed <= 28)
                                {
                                    plhp_t9 += timeSpan;
                                }
                                if (realdata.speed >= 12 && realdata.speed <= 20)
                                {
                                    plhp_t10 += timeSpan;
                                }
                            }
                            else if (plhpStyle == PLHP_STYLE.PLHP_GB18285_ASM)
                            {
                                // The bands here are 40–60, 38–58, 30–50, 22–42 and 15–35 km/h,
                                // then a last 8–24 band. A frame at 45 km/h adds to the first
                                // three totals.
                                if (realdata.speed >= 40d && realdata.speed <= 60d)
                                {
                                    if (plhp_starttime1 == DateTime.MinValue) plhp_starttime1 = DateTime.Now;
                                    plhp_t1 += timeSpan;
                                }
                                if (realdata.speed < 40)
                                {
                                    if (plhp_endtime1 == DateTime.MinValue) plhp_endtime1 = DateTime.Now;
                                }
                                if (realdata.speed >= 38 && realdata.speed <= 58)
                                {
                                    if (plhp_starttime2 == DateTime.MinValue) plhp_starttime2 = DateTime.Now;
                                    plhp_t2 += timeSpan;
                                }
                                if (realdata.speed < 38)
                                {
                                    if (plhp_endtime2 == DateTime.MinValue) plhp_endtime2 = DateTime.Now;
                                }
                                if (realdata.speed >= 30 && realdata.speed <= 50)
                                {
                                    if (plhp_starttime3 == DateTime.MinValue) plhp_starttime3 = DateTime.Now;
                                    plhp_t3 += timeSpan;
                                }
                                if (realdata.speed < 30)
                                {
                                    if (plhp_endtime3 == DateTime.MinValue) plhp_endtime3 = DateTime.Now;
                                }
                                if (realdata.speed >= 22 && realdata.speed <= 42)
                                {
                                    if (plhp_starttime4 == DateTime.MinValue) plhp_starttime4 = DateTime.Now;
                                    plhp_t4 += timeSpan;
                                }
                                if (realdata.speed < 22)
                                {
                                    if (plhp_endtime4 == DateTime.MinValue) plhp_endtime4 = DateTime.Now;
                                }
                                if (realdata.speed >= 15 && realdata.speed <= 35)
                                {
                                    if (plhp_starttime5 == DateTime.MinValue) plhp_starttime5 = DateTime.Now;
                                    plhp_t5 += timeSpan;
                                }
                                if (realdata.speed < 15)
                                {
                                    if (plhp_endtime5 == DateTime.MinValue) plhp_endtime5 = DateTime.Now;
                                }
                                if (realdata.speed >= 8 && realdata.speed <= 24)
                                {
                                    // As in the lowest GB3847 band, this end time follows every
                                    // frame inside the band rather than the first frame below it.
                                    plhp_endtime6 = DateTime.Now;
                                    if (plhp_starttime6 == DateTime.MinValue) plhp_starttime6 = DateTime.Now;
                                    plhp_t6 += timeSpan;
                                }
                            }
                            else if (plhpStyle == PLHP_STYLE.PLHP_GB18285_VMAS)
                            {
                                // The first five bands match the ASM style; only the last band
                                // differs, at 10–22 km/h.
                                if (realdata.speed >= 40d && realdata.speed <= 60d)
                                {
                                    if (plhp_starttime1 == DateTime.MinValue) plhp_starttime1 = DateTime.Now;
                                    plhp_t1 += timeSpan;
                                }
                                if (realdata.speed < 40)
                                {
                                    if (plhp_endtime1 == DateTime.MinValue) plhp_endtime1 = DateTime.Now;
                                }
                                if (realdata.speed >= 38 && realdata.speed <= 58)
                                {
                                    if (plhp_starttime2 == DateTime.MinValue) plhp_starttime2 = DateTime.Now;
                                    plhp_t2 += timeSpan;
                                }
                                if (realdata.speed < 38)
                                {
                                    if (plhp_endtime2 == DateTime.MinValue) plhp_endtime2 = DateTime.Now;
                                }
                                if (realdata.speed >= 30 && realdata.speed <= 50)
                                {
                                    if (plhp_starttime3 == DateTime.MinValue) plhp_starttime3 = DateTime.Now;
                                    plhp_t3 += timeSpan;
                                }
                                if (realdata.speed < 30)
                                {
                                    if (plhp_endtime3 == DateTime.MinValue) plhp_endtime3 = DateTime.Now;
                                }
                                if (realdata.speed >= 22 && realdata.speed <= 42)
                                {
                                    if (plhp_starttime4 == DateTime.MinValue) plhp_starttime4 = DateTime.Now;
                                    plhp_t4 += timeSpan;
                                }
                                if (realdata.speed < 22)
                                {
                                    if (plhp_endtime4 == DateTime.MinValue) plhp_endtime4 = DateTime.Now;
                                }
                                if (realdata.speed >= 15 && realdata.speed <= 35)
                                {
                                    if (plhp_starttime5 == DateTime.MinValue) plhp_starttime5 = DateTime.Now;
                                    plhp_t5 += timeSpan;
                                }
                                if (realdata.speed < 15)
                                {
                                    if (plhp_endtime5 == DateTime.MinValue) plhp_endtime5 = DateTime.Now;
                                }
                                if (realdata.speed >= 10 && realdata.speed <= 22)
                                {
                                    if (plhp_starttime6 == DateTime.MinValue) plhp_starttime6 = DateTime.Now;
                                    plhp_endtime6 = DateTime.Now;
                                    plhp_t6 += timeSpan;
                                }
                            }
                            else if (plhpStyle == PLHP_STYLE.PLHP_JJF)
                            {
                                // JJF style totals the whole timed coast in one value.
                                plhp_t11 += timeSpan;
                            }

                            // The band sums above run first, so the frame that ends timing is
                            // still counted if it falls inside a band.
                            if (realdata.speed < endTimerSpeed)
                            {
                                caculateSlideTimeFlag = false;
                                workState = (byte)WORK_STATE.JSGLHX_14;
                            }
                            break;
                        #endregion

                        #region 工作状态14
                        /// <summary>
                        /// 工作状态14 计时器停止计时 - 根据之前设定的制动参数来选择制动方式
                        /// </summary>
                        case (byte)WORK_STATE.JSGLHX_14:
                            if (isBrakeAfterHx)
                            {
                                if (realdata.speed >= 0.5)
                                {
                                    if (!hasSendCmd)
                                    {
                                        startDutyControl(brakeDuty);
                                        hasSendCmd = true;
                                    }
                                }
                            }
                            else
                            {
                                if (!hasSendCmd)
                                {
                                    exitControl();
                                    hasSendCmd = true;
                                }
                            }
                            if (realdata.speed <= 0.4)
                            {
                                hasSendCmd = false;
                                workState = (byte)WORK_STATE.JSGLHX_15;
                            }
                            break;
                        #endregion

                        #region 工作状态15

                        case (byte)WORK_STATE.JSGLHX_15:
                            if (realdata.pwmvalue != 0)
                            {
                                exitControl();
                            }
                            break;
                            #endregion
                    }
                    break;
                #endregion

                #endregion

                #region 速度功率曲线功能

                #region 工作状态0
                // The speed-curve sequence ignores startTimerSpeed, endTimerSpeed and slidetime.
                // caculateSlideTimeFlag is never set here, so glidetime stays 0 for the whole run.
                case (byte)WORK_MODE.HX_XYSJHX:
                    switch (workState)
                    {
                        #region 工作状态0
                        /// <summary>
                        /// 工作状态0-启动电动机加速
                        /// </summary>
                        case (byte)WORK_STATE.XYSJHX_0:
                            hasSendCmd = false;
                            slidetime = 0;
                            caculateSlideTimeFlag = false;
                            // Each project number pairs a switch speed with the forces before and
                            // after it. Odd and even numbers share the same two forces in opposite
                            // order.
                            switch (xysjProjectNumber)
                            {
                                case 1:
                                    // Worked example, project 1: force control starts at 900 N at
                                    // 56.3 km/h and switches to 1575 N at 16 km/h.
                                    startHxSpeed = 16; xysjFirstForce = 900; xysjSecondForce = 1575;
                                    break;
                                case 2:
                                    startHxSpeed = 16; xysjFirstForce = 1575; xysjSecondForce = 900;
                                    break;
                                case 3:
                                    startHxSpeed = 24; xysjFirstForce = 1800; xysjSecondForce = 2400;
                                    break;
                                case 4:
                                    startHxSpeed = 24; xysjFirstForce = 2400; xysjSecondForce = 1800;
                                    break;
                                case 5:
                                    startHxSpeed = 40; xysjFirstForce = 1350; xysjSecondForce = 1710;
                                    break;
                                case 6:
                                    startHxSpeed = 40; xysjFirstForce = 1710; xysjSecondForce = 1350;
                                    break;
                                case 7:
                                    startHxSpeed = 48; xysjFirstForce = 300; xysjSecondForce = 900;
                                    break;
                                case 8:
                                    startHxSpeed = 48; xysjFirstForce = 900; xysjSecondForce = 300;
                                    break;
                                case 9:
                                    startHxSpeed = 40; xysjFirstForce = 1323; xysjSecondForce = 1719;
                                    break;
                                case 10:
                                    startHxSpeed = 40; xysjFirstForce = 1719; xysjSecondForce = 1323;
                                    break;
                                default:
                                    startHxSpeed = 40; xysjFirstForce = 1323; xysjSecondForce = 1719;
                                    break;
                            }
                            // The speed curve always starts from a fixed 74.4 km/h drive-up and
                            // releases at 64.4 km/h, whatever startHxSpeed is. startHxSpeed is
                            // only the force switch point here.
                            if (turnOnMotor(74.4f))
                            {
                                workState = (byte)WORK_STATE.XYSJHX_1;
                            }
                            break;
                        #endregion

                        #region 工作状态1
                        /// <summary>
                        /// 工作状态1 电动机加速 - 等待控制速度
                        /// </summary>
                        case (byte)WORK_STATE.XYSJHX_1:
                            if (realdata.speed >= 64.4)
                            {
                                if (turnOffMotor())
                                {
                                    workState = (byte)WORK_STATE.XYSJHX_2;
                                }
                            }
                            break;
                        #endregion

                        #region 工作状态2
                        /// <summary>
                        /// 工作状态2 维持 - 等待进行功率控制
                        /// </summary>
                        case (byte)WORK_STATE.XYSJHX_2:
                            //由于开启但未设值的转速环每秒超了0.1km/h，所以这里再次关一次
                            if (realdata.speed >= 65.0)
                            {
                                turnOffMotor();
                            }
                            // First force is applied once at 56.3 km/h. The state changes in the
                            // same step, so no one-shot guard is needed.
                            if (realdata.speed <= 56.3)//最大速度范围
                            {
                                // startForceControl blocks the reader thread for about 110 ms, so
                                // the frames after this one are parsed late.
                                startForceControl((ushort)xysjFirstForce);
                                workState = (byte)WORK_STATE.XYSJHX_3;
                            }
                            break;
                        #endregion

                        #region 工作状态3
                        /// <summary>
                        /// 工作状态3 第一段力控制 - 等待速度到达切换速度
                        /// </summary>
                        case (byte)WORK_STATE.XYSJHX_3:
                            // Only the set point changes at the switch speed; force control stays
                            // running.
                            if (realdata.speed <= startHxSpeed)
                            {
                                // setForceControlValue sends only the XSF set point and returns
                                // true without waiting for a reply.
                                setForceControlValue((ushort)xysjSecondForce);
                                workState = (byte)WORK_STATE.XYSJHX_4;
                            }
                            break;
                        #endregion

                        #region 工作状态4
                        /// <summary>
                        /// 工作状态4 第二段力控制 - 速度低于5km/h时退出控制
                        /// </summary>
                        case (byte)WORK_STATE.XYSJHX_4:
                            // Control ends at 5 km/h, and the shared braking step follows.
                            if (realdata.speed <= 5)
                            {
                                // This exit goes out once. State 14 then sends either the brake or
                                // a second exit, since hasSendCmd is still false from state 0.
                                exitControl();
                                workState = (byte)WORK_STATE.XYSJHX_14;

                            }
                            break;
                        #endregion

                        #region 工作状态14
                        /// <summary>
                        /// 工作状态14 计时器停止计时 - 根据之前设定的制动参数来选择制动方式
                        /// </summary>
                        case (byte)WORK_STATE.XYSJHX_14:
                            if (isBrakeAfterHx)
                            {
                                if (realdata.speed >= 0.5)
                                {
                                    if (!hasSendCmd)
                                    {
                                        startDutyControl(brakeDuty);
                                        hasSendCmd = true;
                                    }
                                }
                            }
                            else
                            {
                                if (!hasSendCmd)
                                {
                                    exitControl();
                                    hasSendCmd = true;
                                }
                            }
                            if (realdata.speed <= 0.4)
                            {
                                hasSendCmd = false;
                                workState = (byte)WORK_STATE.XYSJHX_15;
                            }
                            break;
                        #endregion

                        #region 工作状态15

                        case (byte)WORK_STATE.XYSJHX_15:
                            if (realdata.pwmvalue != 0)
                            {
                                exitControl();
                            }
                            break;
                            #endregion
                    }
                    break;
                #endregion

                #endregion

                #endregion

                #region 恒力滑行曲线功能
                #region 工作状态0
                // Constant-force coast: the same steps as the inertia check, with hlhxForceValue
                // in place of the fixed force.
                case (byte)WORK_MODE.HX_HLHX:
                    switch (workState)
                    {
                        #region 工作状态0
                        /// <summary>
                        /// 工作状态0-启动电动机加速
                        /// </summary>
                        case (byte)WORK_STATE.HLHX_0:
                            hasSendCmd = false;
                            slidetime = 0;
                            caculateSlideTimeFlag = false;
                            if (turnOnMotor(startHxSpeed + 10.0f))
                            {
                                workState = (byte)WORK_STATE.HLHX_1;
                            }
                            break;
                        #endregion

                        #region 工作状态1
                        /// <summary>
                        /// 工作状态1 电动机加速 - 等待控制速度
                        /// </summary>
                        case (byte)WORK_STATE.HLHX_1:
                            if (realdata.speed >= startHxSpeed)
                            {
                                if (turnOffMotor())
                                {
                                    workState = (byte)WORK_STATE.HLHX_2;
                                }
                            }
                            break;
                        #endregion

                        #region 工作状态2
                        /// <summary>
                        /// 工作状态2 维持 - 等待进行力控制
                        /// </summary>
                        case (byte)WORK_STATE.HLHX_2:
                            //由于开启但未设值的转速环每秒超了0.1km/h，所以这里再次关一次
                            if (realdata.speed > startHxSpeed + 0.5)
                            {
                                turnOffMotor();
                            }
                            if (realdata.speed <= startHxSpeed - 0.5)
                            {
                                if (!hasSendCmd)
                                {
                                    startForceControl((ushort)hlhxForceValue);
                                    hasSendCmd = true;
                                }
                            }
                            if (realdata.speed <= startTimerSpeed)
                            {
                                workState = (byte)WORK_STATE.HLHX_3;
                                caculateSlideTimeFlag = true;
                                hasSendCmd = false;
                            }
                            break;
                        #endregion

                        #region 工作状态3
                        /// <summary>
                        /// 工作状态3 控制计时器计时 - 等待速度到达end_speed
                        /// </summary>
                        case (byte)WORK_STATE.HLHX_3:
                            if (realdata.speed < endTimerSpeed)
                            {
                                caculateSlideTimeFlag = false;
                                workState = (byte)WORK_STATE.HLHX_14;
                            }
                            break;
                        #endregion

                        #region 工作状态14
                        /// <summary>
                        /// 工作状态14 计时器停止计时 - 根据之前设定的制动参数来选择制动方式
                        /// </summary>
                        case (byte)WORK_STATE.HLHX_14:
                            if (isBrakeAfterHx)
                            {
                                if (realdata.speed >= 0.5)
                                {
                                    if (!hasSendCmd)
                                    {
                                        startDutyControl(brakeDuty);
                                        hasSendCmd = true;
                                    }
                                }
                            }
                            else
                            {
                                if (!hasSendCmd)
                                {
                                    exitControl();
                                    hasSendCmd = true;
                                }
                            }
                            if (realdata.speed <= 0.4)
                            {
                                hasSendCmd = false;
                                workState = (byte)WORK_STATE.HLHX_15;
                            }
                            break;
                        #endregion

                        #region 工作状态15

                        case (byte)WORK_STATE.HLHX_15:
                            if (realdata.pwmvalue != 0)
                            {
                                exitControl();
                            }
                            break;
                            #endregion
                    }
                    break;
                #endregion

                #endregion


                #region 恒功率滑行
                #region 工作状态0
                // Constant-power coast. The load goes on below startHxSpeed - 0.5 km/h, and the
                // timed state collects the band times chosen by jzhxStyle.
                case (byte)WORK_MODE.HX_HGLHX:
                    switch (workState)
                    {
                        #region 工作状态0
                        /// <summary>
                        /// 工作状态0-启动电动机加速
                        /// </summary>
                        case (byte)WORK_STATE.HGLHX_0:
                            hasSendCmd = false;
                            slidetime = 0;
                            caculateSlideTimeFlag = false;
                            if (turnOnMotor(startHxSpeed + 10.0f))
                            {
                                workState = (byte)WORK_STATE.HGLHX_1;
                            }
                            break;
                        #endregion

                        #region 工作状态1
                        /// <summary>
                        /// 工作状态1 电动机加速 - 等待控制速度
                        /// </summary>
                        case (byte)WORK_STATE.HGLHX_1:
                            if (realdata.speed >= startHxSpeed)
                            {
                                if (turnOffMotor())
                                {
                                    workState = (byte)WORK_STATE.HGLHX_2;
                                }
                            }
                            break;
                        #endregion

                        #region 工作状态2
                        /// <summary>
                        /// 工作状态2 维持 - 等待进行功率控制（大于2kmh)
                        /// </summary>
                        case (byte)WORK_STATE.HGLHX_2:
                            //由于开启但未设值的转速环每秒超了0.1km/h，所以这里再次关一次
                            if (realdata.speed > startHxSpeed + 0.5)
                            {
                                turnOffMotor();
                            }
                            //下发功控命令至igbt
                            if (realdata.speed <= startHxSpeed - 0.5)
                            {
                                if (!hasSendCmd)
                                {
                                    hasSendCmd = true;
                                    // Mode 0 asks for total power at the midpoint of the timed
                                    // range, so the parasitic loss at that speed is subtracted.
                                    // Example: timing from 50 to 15 km/h uses 32.5 km/h.
                                    // Start_Control_Power then switches the unit into power
                                    // control with that set point.
                                    if (hglhxModeFlag == 0)
                                    {
                                        startTHPControl(hglhxPowerValue, (startTimerSpeed + endTimerSpeed) / 2f);//最大速度范围 
                                    }
                                    else
                                        startPowerControl(hglhxPowerValue);

                                    Start_Control_Power();
                                }
                            }
                            if (realdata.speed <= startTimerSpeed)
                            {
                                workState = (byte)WORK_STATE.HGLHX_3;
                                caculateSlideTimeFlag = true;
                                hasSendCmd = false;
                            }
                            break;
                        #endregion

                        #region 工作状态3
                        /// <summary>
                        /// 工作状态3 控制计时器计时 - 等待速度到达end_speed
                        /// </summary>
                        case (byte)WORK_STATE.HGLHX_3:
                            // Band times for the constant-power check. In GB3847 only the 60–80
                            // and 40–60 bands get timestamps, and jzhx_endtime2 is stamped when
                            // the coast ends.
                            if (jzhxStyle == JZHX_STYLE.JZHX_GB3847)
                            {
                                // GB3847 uses the same eight overlapping bands as the loss coast,
                                // from 80–100 down to 10–30 km/h, but keeps timestamps for only
                                // two of them.
                                if (realdata.speed >= 80 && realdata.speed <= 100)
                                {
                                    jzhx_t1 += timeSpan;
                                }
                                if (realdata.speed >= 70 && realdata.speed <= 90)
                                {
                                    jzhx_t2 += timeSpan;
                                }
                                if (realdata.speed >= 60 && realdata.speed <= 80)
                                {
                                    if (jzhx_starttime1 == DateTime.MinValue) jzhx_starttime1 = DateTime.Now;
                                    jzhx_t3 += timeSpan;
                                }
                                if (realdata.speed < 60)
                                {
                                    if (jzhx_endtime1 == DateTime.MinValue) jzhx_endtime1 = DateTime.Now;
                                }
                                if (realdata.speed >= 50 && realdata.speed <= 70)
                                {
                                    jzhx_t4 += timeSpan;
                                }
                                if (realdata.speed >= 40 && realdata.speed <= 60)
                                {
                                    if (jzhx_starttime2 == DateTime.MinValue) jzhx_starttime2 = DateTime.Now;
                                    jzhx_t5 += timeSpan;
                                }
                                if (realdata.speed >= 30 && realdata.speed <= 50)
                                {
                                    jzhx_t6 += timeSpan;
                                }
                                if (realdata.speed >= 20 && realdata.speed <= 40)
                                {
                                    jzhx_t7 += timeSpan;
                                }
                                if (realdata.speed >= 10 && realdata.speed <= 30)
                                {
                                    jzhx_t8 += timeSpan;
                                }
                            }
                            else if (jzhxStyle == JZHX_STYLE.JZHX_GB18285)
                            {
                                // GB18285 keeps two band totals, 30–50 and 15–35 km/h. The second
                                // band stamps only its start.
                                if (realdata.speed >= 30 && realdata.speed <= 50)
                                {
                                    if (jzhx_starttime1 == DateTime.MinValue) jzhx_starttime1 = DateTime.Now;
                                    jzhx_t1 += timeSpan;
                                }
                                if (realdata.speed < 30)
                                {
                                    if (jzhx_endtime1 == DateTime.MinValue) jzhx_endtime1 = DateTime.Now;
                                }
                                if (realdata.speed >= 15 && realdata.speed <= 35)
                                {
                                    if (jzhx_starttime2 == DateTime.MinValue) jzhx_starttime2 = DateTime.Now;
                                    jzhx_t2 += timeSpan;
                                }
                            }
                            if (realdata.speed < endTimerSpeed)
                            {
                                // Stamped on the last timed frame whatever the style, so GB18285's
                                // second band ends at the end of the coast.
                                jzhx_endtime2 = DateTime.Now;
                                caculateSlideTimeFlag = false;
                                workState = (byte)WORK_STATE.HGLHX_14;
                            }
                            break;
                        #endregion

                        #region 工作状态14
                        /// <summary>
                        /// 工作状态14 计时器停止计时 - 根据之前设定的制动参数来选择制动方式
                        /// </summary>
                        case (byte)WORK_STATE.HGLHX_14:
                            if (isBrakeAfterHx)
                            {
                                if (realdata.speed >= 0.5)
                                {
                                    if (!hasSendCmd)
                                    {
                                        startDutyControl(brakeDuty);
                                        hasSendCmd = true;
                                    }
                                }
                            }
                            else
                            {
                                if (!hasSendCmd)
                                {
                                    exitControl();
                                    hasSendCmd = true;
                                }
                            }
                            if (realdata.speed <= 0.4)
                            {
                                hasSendCmd = false;
                                workState = (byte)WORK_STATE.HGLHX_15;
                            }
                            break;
                        #endregion

                        #region 工作状态15

                        case (byte)WORK_STATE.HGLHX_15:
                            if (realdata.pwmvalue != 0)
                            {
                                exitControl();
                            }
                            break;
                            #endregion
                    }
                    break;
                #endregion

                #endregion

                #region 标准滑行曲线
                #region 工作状态0
                // Standard coast: power control with set point 0 starts below startHxSpeed - 0.5
                // km/h, and during the timed part the power follows a table of 1.6 km/h bands.
                case (byte)WORK_MODE.HX_WHBZH:
                    switch (workState)
                    {

                        #region 工作状态0
                        /// <summary>
                        /// 工作状态0-启动电动机加速
                        /// </summary>
                        case (byte)WORK_STATE.BZH_0:
                            // Clears every band's one-shot flag for a new standard coast.
                            for (int i = 0; i < 46; i++) hasSendCmd_bzhhx[i] = false;
                            hasSendCmd = false;
                            slidetime = 0;
                            caculateSlideTimeFlag = false;
                            if (turnOnMotor(startHxSpeed + 10.0f))
                            {
                                workState = (byte)WORK_STATE.BZH_1;
                            }
                            break;
                        #endregion

                        #region 工作状态1
                        /// <summary>
                        /// 工作状态1 电动机加速 - 等待控制速度
                        /// </summary>
                        case (byte)WORK_STATE.BZH_1:
                            if (realdata.speed >= startHxSpeed)
                            {
                                if (turnOffMotor())
                                {
                                    workState = (byte)WORK_STATE.BZH_2;
                                }
                            }
                            break;
                        #endregion

                        #region 工作状态2
                        /// <summary>
                        /// 工作状态2 维持 - 等待进行功率控制（大于2kmh)
                        /// </summary>
                        case (byte)WORK_STATE.BZH_2:
                            //由于开启但未设值的转速环每秒超了0.1km/h，所以这里再次关一次
                            if (realdata.speed > startHxSpeed + 0.5)
                            {
                                turnOffMotor();
                            }
                            //下发功控命令至igbt
                            if (realdata.speed <= startHxSpeed - 0.5)//滑行最大速度力控后
                            {
                                if (!hasSendCmd)
                                {
                                    // Worked example, GB18285 style: the motor is released at 88.5
                                    // km/h, power control starts at 0 kW from 88.0, and timing
                                    // starts at 80.5 km/h.
                                    startPowerControl(0);
                                    Start_Control_Power();
                                    hasSendCmd = true;
                                }
                                if (realdata.speed <= startTimerSpeed)
                                {
                                    workState = (byte)WORK_STATE.BZH_3;
                                    caculateSlideTimeFlag = true;
                                    hasSendCmd = false;
                                }
                            }
                            break;
                        #endregion

                        #region 工作状态3
                        /// <summary>
                        /// 工作状态3 控制计时器计时 - 等待速度到达end_speed
                        /// </summary>
                        case (byte)WORK_STATE.BZH_3:
                            // Standard band totals, overlapping ranges timed at the same time.
                            if (realdata.speed >= 8 && realdata.speed <= 80.5)
                            {
                                // A frame at 45 km/h adds to all four totals, because 8–80.5,
                                // 16.1–72.4, 43.4–61.1 and 16.1–48.3 all contain it.
                                bzh_t1 += timeSpan;
                            }
                            if (realdata.speed >= 16.1 && realdata.speed <= 72.4)
                            {
                                bzh_t2 += timeSpan;
                            }
                            if (realdata.speed >= 43.4 && realdata.speed <= 61.1)
                            {
                                bzh_t3 += timeSpan;
                            }
                            if (realdata.speed >= 16.1 && realdata.speed <= 48.3)
                            {
                                bzh_t4 += timeSpan;
                            }

                            // Records the raw, unscaled speed, force and duty of each timed frame.
                            speed_list_record.Add(speed_temp);
                            force_list_record.Add((short)force_temp);
                            duty_list_record.Add(duty_temp);

                            // The frame that ends timing sends no band power; state 14 takes over
                            // on the next frame.
                            if (realdata.speed < endTimerSpeed)
                            {
                                caculateSlideTimeFlag = false;
                                workState = (byte)WORK_STATE.BZH_14;
                                hasSendCmd = false;
                            }
                            else
                            {
                                // The speed is split into 1.6 km/h bands from 80.5 down to 8 km/h.
                                // On entering a band, the table power (times bzh_force_xs) is sent
                                // once as total power at the band's midpoint. Example: at 50.5
                                // km/h the 49.9 band sends 17.6 kW less the parasitic loss at 50.7
                                // km/h. The bands are tested from the top, so only the highest
                                // matching band fires.
                                if (realdata.speed >= 78.8)
                                {
                                    // The top band has no upper limit, so a timer start above 80.5
                                    // km/h also sends this step first.
                                    if (!hasSendCmd_bzhhx[0])
                                    {
                                        startTHPControl(3.7f * bzh_force_xs, 79.7f);
                                        hasSendCmd_bzhhx[0] = true;
                                    }
                                }
                                else if (realdata.speed >= 77.2)
                                {
                                    if (!hasSendCmd_bzhhx[1])
                                    {
                                        startTHPControl(4.4f * bzh_force_xs, 78f);
                                        hasSendCmd_bzhhx[1] = true;
                                    }
                                }
                                else if (realdata.speed >= 75.6)
                                {
                                    if (!hasSendCmd_bzhhx[2])
                                    {
                                        startTHPControl(5.1f * bzh_force_xs, 76.4f);
                                        hasSendCmd_bzhhx[2] = true;
                                    }
                                }
                                else if (realdata.speed >= 74)
                                {
                                    if (!hasSendCmd_bzhhx[3])
                                    {
                                        startTHPControl(5.9f * bzh_force_xs, 74.8f);
                                        hasSendCmd_bzhhx[3] = true;
                                    }
                                }
                                else if (realdata.speed >= 72.4)
                                {
                                    if (!hasSendCmd_bzhhx[4])
                                    {
                                        startTHPControl(6.6f * bzh_force_xs, 73.2f);
                                        hasSendCmd_bzhhx[4] = true;
                                    }
                                }
                                else if (realdata.speed >= 70.8)
                                {
                                    if (!hasSendCmd_bzhhx[5])
                                    {
                                        startTHPControl(7.4f * bzh_force_xs, 71.6f);
                                        hasSendCmd_bzhhx[5] = true;
                                    }
                                }
                                else if (realdata.speed >= 69.2)
                                {
                                    if (!hasSendCmd_bzhhx[6])
                                    {
                                        startTHPControl(5.9f * bzh_force_xs, 70f);
                                        hasSendCmd_bzhhx[6] = true;
                                    }
                                }
                                else if (realdata.speed >= 67.6)
                                {
                                    if (!hasSendCmd_bzhhx[7])
                                    {
                                        startTHPControl(7.4f * bzh_force_xs, 68.4f);
                                        hasSendCmd_bzhhx[7] = true;
                                    }
                                }
                                else if (realdata.speed >= 66)
                                {
                                    if (!hasSendCmd_bzhhx[8])
                                    {
                                        startTHPControl(8.8f * bzh_force_xs, 66.8f);
                                        hasSendCmd_bzhhx[8] = true;
                                    }
                                }
                                else if (realdata.speed >= 64.4)
                                {
                                    if (!hasSendCmd_bzhhx[9])
                                    {
                                        startTHPControl(10.3f * bzh_force_xs, 65.2f);
                                        hasSendCmd_bzhhx[9] = true;
                                    }
                                }
                                else if (realdata.speed >= 62.8)
                                {
                                    if (!hasSendCmd_bzhhx[10])
                                    {
                                        startTHPControl(11.8f * bzh_force_xs, 63.6f);
                                        hasSendCmd_bzhhx[10] = true;
                                    }
                                }
                                else if (realdata.speed >= 61.1)
                                {
                                    if (!hasSendCmd_bzhhx[11])
                                    {
                                        startTHPControl(13.2f * bzh_force_xs, 62f);
                                        hasSendCmd_bzhhx[11] = true;
                                    }
                                }
                                else if (realdata.speed >= 59.5)
                                {
                                    if (!hasSendCmd_bzhhx[12])
                                    {
                                        startTHPControl(14.7f * bzh_force_xs, 60.3f);
                                        hasSendCmd_bzhhx[12] = true;
                                    }
                                }
                                else if (realdata.speed >= 57.9)
                                {
                                    if (!hasSendCmd_bzhhx[13])
                                    {
                                        startTHPControl(15.4f * bzh_force_xs, 58.7f);
                                        hasSendCmd_bzhhx[13] = true;
                                    }
                                }
                                else if (realdata.speed >= 56.3)
                                {
                                    if (!hasSendCmd_bzhhx[14])
                                    {
                                        startTHPControl(16.2f * bzh_force_xs, 57.1f);
                                        hasSendCmd_bzhhx[14] = true;
                                    }
                                }
                                else if (realdata.speed >= 54.7)
                                {
                                    if (!hasSendCmd_bzhhx[15])
                                    {
                                        startTHPControl(16.9f * bzh_force_xs, 55.5f);
                                        hasSendCmd_bzhhx[15] = true;
                                    }
                                }
                                else if (realdata.speed >= 53.1)
                                {
                                    if (!hasSendCmd_bzhhx[16])
                                    {
                                        startTHPControl(17.6f * bzh_force_xs, 53.9f);
                                        hasSendCmd_bzhhx[16] = true;
                                    }
                                }
                                else if (realdata.speed >= 51.5)
                                {
                                    if (!hasSendCmd_bzhhx[17])
                                    {
                                        // Peak of the table: 18.4 kW between 51.5 and 53.1 km/h.
                                        // The values fall off on both sides.
                                        startTHPControl(18.4f * bzh_force_xs, 52.3f);
                                        hasSendCmd_bzhhx[17] = true;
                                    }
                                }
                                else if (realdata.speed >= 49.9)
                                {
                                    if (!hasSendCmd_bzhhx[18])
                                    {
                                        startTHPControl(17.6f * bzh_force_xs, 50.7f);
                                        hasSendCmd_bzhhx[18] = true;
                                    }
                                }
                                else if (realdata.speed >= 48.3)
                                {
                                    if (!hasSendCmd_bzhhx[19])
                                    {
                                        startTHPControl(16.9f * bzh_force_xs, 49.1f);
                                        hasSendCmd_bzhhx[19] = true;
                                    }
                                }
                                else if (realdata.speed >= 46.7)
                                {
                                    if (!hasSendCmd_bzhhx[20])
                                    {
                                        // Worked example, JJF_QY style: timing starts at or below
                                        // 48.3 km/h, so the 48.3 band fires only if the speed sits
                                        // exactly there. Otherwise the 46.7 band is the first,
                                        // sending 16.2 kW times bzh_force_xs, and every band above
                                        // it is skipped.
                                        startTHPControl(16.2f * bzh_force_xs, 47.5f);
                                        hasSendCmd_bzhhx[20] = true;
                                    }
                                }
                                else if (realdata.speed >= 45.1)
                                {
                                    if (!hasSendCmd_bzhhx[21])
                                    {
                                        startTHPControl(15.4f * bzh_force_xs, 45.9f);
                                        hasSendCmd_bzhhx[21] = true;
                                    }
                                }
                                else if (realdata.speed >= 43.4)
                                {
                                    if (!hasSendCmd_bzhhx[22])
                                    {
                                        startTHPControl(14.7f * bzh_force_xs, 44.3f);
                                        hasSendCmd_bzhhx[22] = true;
                                    }
                                }
                                else if (realdata.speed >= 41.8)
                                {
                                    if (!hasSendCmd_bzhhx[23])
                                    {
                                        startTHPControl(13.2f * bzh_force_xs, 42.6f);
                                        hasSendCmd_bzhhx[23] = true;
                                    }
                                }
                                else if (realdata.speed >= 40.2)
                                {
                                    if (!hasSendCmd_bzhhx[24])
                                    {
                                        startTHPControl(11.8f * bzh_force_xs, 41f);
                                        hasSendCmd_bzhhx[24] = true;
                                    }
                                }
                                else if (realdata.speed >= 38.6)
                                {
                                    if (!hasSendCmd_bzhhx[25])
                                    {
                                        startTHPControl(10.3f * bzh_force_xs, 39.4f);
                                        hasSendCmd_bzhhx[25] = true;
                                    }
                                }
                                else if (realdata.speed >= 37)
                                {
                                    if (!hasSendCmd_bzhhx[26])
                                    {
                                        startTHPControl(11f * bzh_force_xs, 37.8f);
                                        hasSendCmd_bzhhx[26] = true;
                                    }
                                }
                                else if (realdata.speed >= 35.4)
                                {
                                    if (!hasSendCmd_bzhhx[27])
                                    {
                                        startTHPControl(11.8f * bzh_force_xs, 36.2f);
                                        hasSendCmd_bzhhx[27] = true;
                                    }
                                }
                                else if (realdata.speed >= 33.8)
                                {
                                    if (!hasSendCmd_bzhhx[28])
                                    {
                                        startTHPControl(12.5f * bzh_force_xs, 34.6f);
                                        hasSendCmd_bzhhx[28] = true;
                                    }
                                }
                                else if (realdata.speed >= 32.2)
                                {
                                    if (!hasSendCmd_bzhhx[29])
                                    {
                                        startTHPControl(13.2f * bzh_force_xs, 33f);
                                        hasSendCmd_bzhhx[29] = true;
                                    }
                                }
                                else if (realdata.speed >= 30.6)
                                {
                                    if (!hasSendCmd_bzhhx[30])
                                    {
                                        startTHPControl(12.5f * bzh_force_xs, 31.4f);
                                        hasSendCmd_bzhhx[30] = true;
                                    }
                                }
                                else if (realdata.speed >= 29)
                                {
                                    if (!hasSendCmd_bzhhx[31])
                                    {
                                        startTHPControl(11.8f * bzh_force_xs, 29.8f);
                                        hasSendCmd_bzhhx[31] = true;
                                    }
                                }
                                else if (realdata.speed >= 27.4)
                                {
                                    if (!hasSendCmd_bzhhx[32])
                                    {
                                        startTHPControl(11f * bzh_force_xs, 28.2f);
                                        hasSendCmd_bzhhx[32] = true;
                                    }
                                }
                                else if (realdata.speed >= 25.7)
                                {
                                    if (!hasSendCmd_bzhhx[33])
                                    {
                                        startTHPControl(10.3f * bzh_force_xs, 26.6f);
                                        hasSendCmd_bzhhx[33] = true;
                                    }
                                }
                                else if (realdata.speed >= 24.1)
                                {
                                    if (!hasSendCmd_bzhhx[34])
                                    {
                                        startTHPControl(8.8f * bzh_force_xs, 24.9f);
                                        hasSendCmd_bzhhx[34] = true;
                                    }
                                }
                                else if (realdata.speed >= 22.5)
                                {
                                    if (!hasSendCmd_bzhhx[35])
                                    {
                                        startTHPControl(7.4f * bzh_force_xs, 23.3f);
                                        hasSendCmd_bzhhx[35] = true;
                                    }
                                }
                                else if (realdata.speed >= 20.9)
                                {
                                    if (!hasSendCmd_bzhhx[36])
                                    {
                                        startTHPControl(8.1f * bzh_force_xs, 21.7f);
                                        hasSendCmd_bzhhx[36] = true;
                                    }
                                }
                                else if (realdata.speed >= 19.3)
                                {
                                    if (!hasSendCmd_bzhhx[37])
                                    {
                                        startTHPControl(8.8f * bzh_force_xs, 20.1f);
                                        hasSendCmd_bzhhx[37] = true;
                                    }
                                }
                                else if (realdata.speed >= 17.7)
                                {
                                    if (!hasSendCmd_bzhhx[38])
                                    {
                                        startTHPControl(8.1f * bzh_force_xs, 18.5f);
                                        hasSendCmd_bzhhx[38] = true;
                                    }
                                }
                                else if (realdata.speed >= 16.1)
                                {
                                    if (!hasSendCmd_bzhhx[39])
                                    {
                                        startTHPControl(7.4f * bzh_force_xs, 16.9f);
                                        hasSendCmd_bzhhx[39] = true;
                                    }
                                }
                                else if (realdata.speed >= 14.5)
                                {
                                    if (!hasSendCmd_bzhhx[40])
                                    {
                                        startTHPControl(6.6f * bzh_force_xs, 15.3f);
                                        hasSendCmd_bzhhx[40] = true;
                                    }
                                }
                                else if (realdata.speed >= 12.9)
                                {
                                    if (!hasSendCmd_bzhhx[41])
                                    {
                                        startTHPControl(5.9f * bzh_force_xs, 13.7f);
                                        hasSendCmd_bzhhx[41] = true;
                                    }
                                }
                                else if (realdata.speed >= 11.3)
                                {
                                    if (!hasSendCmd_bzhhx[42])
                                    {
                                        startTHPControl(5.1f * bzh_force_xs, 12.1f);
                                        hasSendCmd_bzhhx[42] = true;
                                    }
                                }
                                else if (realdata.speed >= 9.7)
                                {
                                    if (!hasSendCmd_bzhhx[43])
                                    {
                                        startTHPControl(4.4f * bzh_force_xs, 10.5f);
                                        hasSendCmd_bzhhx[43] = true;
                                    }
                                }
                                else if (realdata.speed >= 8)
                                {
                                    if (!hasSendCmd_bzhhx[44])
                                    {
                                        // The last band ends at 8 km/h, below which no table step
                                        // matches. For the GB18285 style, 8 km/h is also
                                        // endTimerSpeed.
                                        startTHPControl(3.7f * bzh_force_xs, 8.9f);
                                        hasSendCmd_bzhhx[44] = true;
                                    }
                                }


                            }
                            break;
                        #endregion

                        #region 工作状态14
                        /// <summary>
                        /// 工作状态14 计时器停止计时 - 根据之前设定的制动参数来选择制动方式
                        /// </summary>
                        case (byte)WORK_STATE.BZH_14:
                            if (isBrakeAfterHx)
                            {
                                if (realdata.speed >= 0.5)
                                {
                                    if (!hasSendCmd)
                                    {
                                        startDutyControl(brakeDuty);
                                        hasSendCmd = true;
                                    }
                                }
                            }
                            else
                            {
                                if (!hasSendCmd)
                                {
                                    exitControl();
                                    hasSendCmd = true;
                                }
                            }
                            if (realdata.speed <= 0.4)
                            {
                                // Cleared here so each standard coast's records cover one run;
                                // state 0 does not clear them.
                                speed_list_record.Clear();
                                force_list_record.Clear();
                                duty_list_record.Clear();
                                hasSendCmd = false;
                                workState = (byte)WORK_STATE.BZH_15;
                            }
                            break;
                        #endregion

                        #region 工作状态15

                        case (byte)WORK_STATE.BZH_15:
                            if (realdata.pwmvalue != 0)
                            {
                                exitControl();
                            }
                            break;
                            #endregion
                    }
                    break;
                #endregion

                #endregion
                #region 刹车
                #region 工作状态0

                // Braking from any speed: there is no drive-up, duty control runs at brakeDuty
                // until the rollers stop, then exit is sent until duty reads zero.
                case (byte)WORK_MODE.BRAK_CAL:
                    switch (workState)
                    {
                        #region 工作状态0
                        /// <summary>
                        /// 工作状态0-进入制动
                        /// </summary>

                        case (byte)WORK_STATE.Brake_0:
                            // Braking skips the drive-up and goes straight to the shared brake
                            // step.
                            workState = (byte)WORK_STATE.Brake_14;
                            hasSendCmd = false;
                            break;
                        #endregion

                        #region 工作状态14
                        /// <summary>
                        /// 工作状态14 按设定占空比制动
                        /// </summary>
                        case (byte)WORK_STATE.Brake_14:
                            // There is no exit branch here. If speed is already below 0.5 km/h
                            // nothing is sent, and the state moves on once speed is at or below
                            // 0.4.
                            if (realdata.speed >= 0.5)
                            {
                                if (!hasSendCmd)
                                {
                                    startDutyControl(brakeDuty);
                                    hasSendCmd = true;
                                }
                            }
                            if (realdata.speed <= 0.4)
                            {
                                hasSendCmd = false;
                                workState = (byte)WORK_STATE.Brake_15;
                            }
                            break;
                        #endregion

                        #region 工作状态15

                        case (byte)WORK_STATE.Brake_15:
                            if (realdata.pwmvalue != 0)
                            {
                                exitControl();
                            }
                            break;
                            #endregion
                    }
                    break;
                #endregion
                #endregion

                #region VMAS滑行模式控制
                // A road-load mode with no states. workState stays at VMAS_0, and on every 20th
                // frame the mode chooses power, force or exit from the current speed and
                // acceleration.
                case (byte)WORK_MODE.HX_WHDPVMAS://滑行工作状态模式

                    // Sets the load only every 20th frame, so the unit is not flooded with
                    // commands.
                    if (++vmas_sendCmdCount % 20 == 0)
                    {
                        // Near 50 km/h a fixed power from the mass class holds the road-load
                        // point.
                        if (realdata.speed >= 48 && realdata.speed <= 55)
                        {
                            //保持恒定50KMH功率输出
                            startPowerControl(_vmaspowerset);
                        }
                        else if (realdata.accelerate > 0)
                        {
                            if (_vmasRmBc > 0)
                            {
                                //减速度值
                                double accdm = realdata.accelerate * 0.277778;
                                // The cap limits the force set point to 1.1 × _vmasRmBc.
                                if (accdm > 1.1) accdm = 1.1;
                                // Worked example: an 1800 kg vehicle on a 1452 bench gives 348 kg,
                                // so at 1.0 m/s² the force set point is 348 N.
                                double forceset = accdm * _vmasRmBc;
                                // Below 5 km/h the force is scaled down by 0.2 times the speed. At
                                // 2.5 km/h it is halved, and it reaches zero at standstill.
                                if (realdata.speed < 5)
                                {
                                    forceset = forceset * 0.2 * realdata.speed;
                                }
                                // The cast to ushort drops any fraction: 299.9 N becomes 299.
                                startForceControl((ushort)(forceset));
                            }
                            else
                            {
                                exitControl();
                            }
                        }
                        else
                        {
                            // When the rollers are steady or slowing outside 48–55 km/h, the load
                            // is released, and exitControl is sent again on every 20th frame while
                            // that holds.
                            exitControl();
                        }
                    }

                    break;

                #endregion

            }
        }




        /// <summary>
        /// Appends the byte sum modulo 256 and the 0x43 terminator. Example: payload bytes summing
        /// to 300 get checksum 44. Nothing is written before Init_Comm succeeds, and write errors
        /// are swallowed, so a lost command is only seen through a missing acknowledge.
        /// </summary>
        public void SendData(byte[] Content)
        {
            try
            {

                byte[] SendContent = Content;
                int Sum = 0;
                // The checksum covers the three code letters and the four payload bytes; the
                // terminator is not included.
                foreach (byte item in SendContent)
                    Sum += item;
                Sum %= 256;
                byte[] newSendContent = new byte[SendContent.Length + 2];
                for (int i = 0; i < SendContent.Length; i++)
                    newSendContent[i] = SendContent[i];
                newSendContent[SendContent.Length] = Convert.ToByte(Sum);
                newSendContent[SendContent.Length + 1] = 0x43;
                Send_Buffer = newSendContent;
                if (isInitSuucess)
                {
                    ComPort.Write(Send_Buffer, 0, Send_Buffer.Length);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Moves all bytes currently waiting on the port into the accumulator. Returns false when
        /// nothing was waiting, before initialisation, or on a read error.
        /// </summary>
        public bool ReadData()
        {
            try
            {
                if (isInitSuucess)
                {
                    if (ComPort.BytesToRead > 0)
                    {
                        // BytesToRead is sampled once. Bytes that arrive between the check and the
                        // read wait for the next pass.
                        int bufferLength = ComPort.BytesToRead;
                        Read_Buffer = new byte[bufferLength];
                        ComPort.Read(Read_Buffer, 0, bufferLength);
                        All_Content_byte.AddRange(Read_Buffer);
                        return true;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            catch (Exception)
            {
                return false;
            }
        }


        /// <summary>
        /// 连续召
        /// </summary>
        /// <returns></returns>
        public override bool getContinousRealData()
        {
            is_CmdGetContinueData_Ack = false;
            byte[] tempContent = null;
            List<byte> tempBytesList = System.Linq.Enumerable.ToList(Encoding.Default.GetBytes(PELNEVEL_Cmd_Demarcate_Exit));
            tempBytesList.AddRange(BitConverter.GetBytes((float)0));
            tempContent = tempBytesList.ToArray();
            SendData(tempContent);
            Thread.Sleep(50);
            return is_CmdGetContinueData_Ack;
        }

        /// <summary>
        /// 牵引力招测
        /// </summary>
        /// <returns></returns>
        public override bool getForceRealData()
        {
            return false;
        }

        /// <summary>
        /// 设定速度
        /// </summary>
        /// <param name="Speed"></param>
        public void Set_Speed(float Speed)
        {
            byte[] tempContent = null;

            List<byte> tempBytesList = System.Linq.Enumerable.ToList(Encoding.Default.GetBytes(PELNEVEL_Cmd_Set_Speed));
            // BitConverter uses the machine's byte order, the same order the decoder assumes when
            // it reads floats back.
            tempBytesList.AddRange(BitConverter.GetBytes(Speed));
            tempContent = tempBytesList.ToArray();
            SendData(tempContent);
        }

        /// <summary>
        /// 开始控制速度
        /// </summary>
        public void Start_Control_Speed()
        {
            byte[] tempContent = null;
            List<byte> tempBytesList = System.Linq.Enumerable.ToList(Encoding.Default.GetBytes(PELNEVEL_Cmd_Control_Start_Speed));
            // Start codes carry a zero float only to fill the four-byte payload.
            tempBytesList.AddRange(BitConverter.GetBytes((float)0));
            tempContent = tempBytesList.ToArray();
            SendData(tempContent);
        }

        /// <summary>
        /// 开始速度控制
        /// </summary>
        /// <param name="speed"> speed</param>
        /// <returns></returns>
        public override bool startSpeedControl(float speed)
        {
            // Clears the acknowledge before sending, so only a BS frame parsed during the 10 ms
            // wait counts.
            is_CmdStartSpeedControl_Ack = false;
            Set_Speed(speed);
            // Unlike force and power, the start follows the set point with no pause.
            Start_Control_Speed();
            Thread.Sleep(10);
            return is_CmdStartSpeedControl_Ack;
        }

        #region 力控制
        /// <summary>
        /// The set-value methods send only the set-point code and always return true, so a running
        /// loop takes the new value without a restart.
        /// </summary>
        public override bool setSpeedControlValue(float speed)
        {
            Set_Speed(speed);
            return true;
        }
        public override bool setForceControlValue(float force)
        {
            Set_Control_Force(force);
            return true;
        }
        public override bool setPowerControlValue(float power)
        {
            Set_Control_Power(power);
            return true;
        }
        /// <summary>
        /// 设置力控制的目标值
        /// </summary>
        /// <param name="Force">力目标值</param>
        public void Set_Control_Force(float Force)
        {
            byte[] tempContent = null;

            List<byte> tempBytesList = System.Linq.Enumerable.ToList(Encoding.Default.GetBytes(PELNEVEL_Cmd_Set_Force));
            tempBytesList.AddRange(BitConverter.GetBytes(Force));
            tempContent = tempBytesList.ToArray();
            SendData(tempContent);
        }
        /// <summary>
        /// 开始力控制
        /// </summary>
        public void Start_Control_Force()
        {
            byte[] tempContent = null;
            List<byte> tempBytesList = System.Linq.Enumerable.ToList(Encoding.Default.GetBytes(PELNEVEL_Cmd_Control_Start_Force));
            tempBytesList.AddRange(BitConverter.GetBytes((float)0));
            tempContent = tempBytesList.ToArray();
            SendData(tempContent);
        }
        /// <summary>
        /// The set point is sent first and the start 100 ms later, so the unit starts force control
        /// with the new value rather than an old one. The result reflects only a BF frame seen
        /// within the final 10 ms.
        /// </summary>
        public override bool startForceControl(ushort force)
        {
            is_CmdStartForceControl_Ack = false;
            Set_Control_Force(force);

            Thread.Sleep(100);
            Start_Control_Force();
            Thread.Sleep(10);
            return is_CmdStartForceControl_Ack;
        }
        #endregion

        #region 功率控制
        /// <summary>
        /// 设置功率控制设定值
        /// </summary>
        /// <param name="Power">功率设定值</param>
        public void Set_Control_Power(float Power)
        {
            byte[] tempContent = null;

            List<byte> tempBytesList = System.Linq.Enumerable.ToList(Encoding.Default.GetBytes(PELNEVEL_Cmd_Set_Power));
            tempBytesList.AddRange(BitConverter.GetBytes(Power));
            tempContent = tempBytesList.ToArray();
            SendData(tempContent);
        }
        /// <summary>
        /// 开始功率控制
        /// </summary>
        public void Start_Control_Power()
        {
            byte[] tempContent = null;
            List<byte> tempBytesList = System.Linq.Enumerable.ToList(Encoding.Default.GetBytes(PELNEVEL_Cmd_Control_Start_Power));
            tempBytesList.AddRange(BitConverter.GetBytes((float)0));
            tempContent = tempBytesList.ToArray();
            SendData(tempContent);
        }
        /// <summary>
        /// 开始功率控制
        /// </summary>
        /// <param name="power">功率值</param>
        /// <returns></returns>
        public override bool startPowerControl(float power)
        {
            is_CmdStartPowerControl_Ack = false;
            Set_Control_Power(power);
            Thread.Sleep(100);
            Start_Control_Power();
            Thread.Sleep(10);
            return is_CmdStartPowerControl_Ack;
        }
        /// <summary>
        /// 设置指示功率
        /// </summary>
        /// <param name="power">功率值</param>
        /// <returns></returns>
        public bool startIHPControl(float power, float speedMy)
        {
            // Sends the power unchanged and sends no start code, so it only changes the set point
            // of power control that is already running. The result is whether a BP frame arrived
            // within 10 ms.
            is_CmdStartPowerControl_Ack = false;
            Set_Control_Power(power);
            Thread.Sleep(10);
            return is_CmdStartPowerControl_Ack;
        }
        /// <summary>
        /// 设置总功率（扣除该速度点的寄生功率）
        /// </summary>
        /// <param name="power">功率值</param>
        /// <returns></returns>
        public bool startTHPControl(float power, float speedMy)
        {
            // Worked example: a = 0.0002, b = 0.01 and c = 0.3 at 32.5 km/h give 0.211 + 0.325 +
            // 0.3 = 0.836 kW, so a 10 kW request goes out as 9.164. Unlike realdata.plhp, this
            // loss is not clamped at 0.
            double PLHP = (regmachineLossA * speedMy * speedMy + regmachineLossB * speedMy + regmachineLossC);
            is_CmdStartPowerControl_Ack = false;
            // Only the set point is sent. The sequences pair it with Start_Control_Power or rely
            // on power control that is already running.
            Set_Control_Power((float)(power - PLHP));
            Thread.Sleep(10);
            return is_CmdStartPowerControl_Ack;
        }
        #endregion

        #region 占空比控制
        /// <summary>
        /// 设置占空比控制设定值
        /// </summary>
        /// <param name="duty">占空比设定值</param>
        public void Set_Duty(float duty)
        {
            byte[] tempContent = null;

            List<byte> tempBytesList = System.Linq.Enumerable.ToList(Encoding.Default.GetBytes(PELNEVEL_Cmd_Set_Duty));
            tempBytesList.AddRange(BitConverter.GetBytes(duty));
            tempContent = tempBytesList.ToArray();
            SendData(tempContent);
        }
        /// <summary>
        /// 开始按占空比控制
        /// </summary>
        public void Start_Control_Duty()
        {
            byte[] tempContent = null;
            List<byte> tempBytesList = System.Linq.Enumerable.ToList(Encoding.Default.GetBytes(PELNEVEL_Cmd_Control_Start_Duty));
            tempBytesList.AddRange(BitConverter.GetBytes((float)0));
            tempContent = tempBytesList.ToArray();
            SendData(tempContent);
        }
        /// <summary>
        /// 开始占空比控制
        /// </summary>
        /// <param name="duty">占空比值</param>
        /// <returns></returns>
        public override bool startDutyControl(ushort duty)
        {
            is_CmdStartDutyControl_Ack = false;
            // The set point and the start go out back to back, without the 100 ms gap used for
            // force and power.
            Set_Duty(duty * 0.01f);
            Start_Control_Duty();
            Thread.Sleep(10);
            return is_CmdStartDutyControl_Ack;
        }
        #endregion

        /// <summary>
        /// Serialises exit commands from the state machine thread and from callers.
        /// </summary>
        private object locker_exitcontrol = new object();

        /// <summary>
        /// 退出控制
        /// </summary>
        /// <returns></returns>
        public override bool exitControl()
        {
            // The lock is held through the 10 ms wait, so two exits from different threads go out
            // at least 10 ms apart.
            lock (locker_exitcontrol)
            {
                is_CmdExitControl_Ack = false;
                byte[] tempContent = null;
                List<byte> tempBytesList = System.Linq.Enumerable.ToList(Encoding.Default.GetBytes(PELNEVEL_Cmd_Control_Stop_Quit));
                tempBytesList.AddRange(BitConverter.GetBytes((float)0));
                tempContent = tempBytesList.ToArray();
                SendData(tempContent);
                Thread.Sleep(10);
                return is_CmdExitControl_Ack;
            }
        }


        /// <summary>
        /// 读力修正系数
        /// </summary>
        /// <returns></returns>
        public override bool readForceData()
        {
            is_CmdReadForcePara_Ack = false;
            // Version 4 asks with XRA, whose RA reply raises the acknowledge; other versions ask
            // with XRF and wait for RB. The 1000 ms wait is the longest in the class and blocks
            // the caller.
            List<Byte> tempBytesList = System.Linq.Enumerable.ToList(Encoding.Default.GetBytes(version == 4 ? PELNEVEL_Cmd_Read_ForceA_ModulusV91 : PELNEVEL_Cmd_Read_Force_Modulus));//读力修正系数
            tempBytesList.AddRange(BitConverter.GetBytes((float)0));
            Byte[] tempContent = tempBytesList.ToArray();
            SendData(tempContent);
            Thread.Sleep(1000);
            return is_CmdReadForcePara_Ack;
        }

        /// <summary>
        /// 标定力
        /// </summary>
        /// <param name="demarcatechanel">标定通道 1,2,3</param>
        /// <param name="demarcateforcevalue">标定值</param>
        /// <param name="demarcateresult">标定结果</param>
        /// <returns></returns>
        public override Boolean demarcateForce(byte demarcatechanel, short demarcateforcevalue, out String demarcateresult)
        {
            forceDemarcateResult = "";

            //保护判断
            try
            {
                double demarcateval = demarcateforcevalue;
                // A reference below 100 N is refused before anything is sent.
                if (demarcateval < 100)
                {
                    demarcateresult = "标定值太小，请重新选择标定点";
                    return false;
                }
                double rdvalue = realdata.force;
                // realdata.force is the averaged reading. Below 10 N it is refused, which also
                // keeps the divisor used below at 10 or more.
                if (rdvalue < 10)
                {
                    demarcateresult = "实测值太小，请重新选择标定点或者原始系数是否正常";
                    return false;
                }
                if (version == 4)
                {
                    List<byte> templist2 = null;
                    Byte[] tempcontent2 = null;
                    if (demarcatechanel < 0 && demarcatechanel > 8)
                    {
                        demarcateresult = "通道不正常";
                        return false;
                    }
                    //XSB 1  3 4-5
                    templist2 = System.Linq.Enumerable.ToList(Encoding.Default.GetBytes(PELNEVEL_Cmd_Cali_Force));
                    // Version 4 payload: channel number plus one, a zero byte, then the reference
                    // force big-endian in two bytes.
                    templist2.Add((Byte)(demarcatechanel + 1));
                    templist2.Add((Byte)(0X0));
                    // Worked example: 1500 N goes out as 0x05 then 0xDC.
                    templist2.Add((Byte)(demarcateforcevalue >> 8));
                    templist2.Add((Byte)(demarcateforcevalue));
                    tempcontent2 = templist2.ToArray();
                    SendData(tempcontent2);
                    // The calibration command gets 500 ms before the store command, so the new
                    // factor exists before it is made permanent.
                    Thread.Sleep(500);
                    templist2 = null;

                    //发送固化力修正系数命令
                    templist2 = System.Linq.Enumerable.ToList(Encoding.Default.GetBytes(PELNEVEL_Cmd_Solidify_Force_Modulus));
                    templist2.AddRange(BitConverter.GetBytes((float)0));
                    tempcontent2 = templist2.ToArray();
                    SendData(tempcontent2);
                    Thread.Sleep(10);
                }
                else
                {
                    float xs = 0;
                    switch (demarcatechanel)
                    {

                        case 1:
                            // The new factor is the old factor × reference / measured. Worked
                            // example: factor 1000, reference 1500 N and reading 1200 N give 1250,
                            // inside the accepted 100 to 20000.
                            xs = (float)((regforcexs1 * demarcateval) / rdvalue);
                            if (xs < 100 || xs > 20000)
                            {
                                demarcateresult = "系数不正常:" + regforcexs1.ToString("0.000") + "，请检查标定点或者原始系数是否正常";
                                return false;
                            }
                            // The new factor is kept in memory before it is sent, so regforcexs1
                            // changes even if nothing reaches the unit.
                            regforcexs1 = xs;
                            Solidify_Force_Modulus(1, regforcexs1);
                            break;
                        case 2:
                            xs = (float)((regforcexs2 * demarcateval) / rdvalue);
                            if (xs < 100 || xs > 20000)
                            {
                                demarcateresult = "系数不正常:" + regforcexs2.ToString("0.000") + "，请检查标定点或者原始系数是否正常";
                                return false;
                            }
                            regforcexs2 = xs;
                            Solidify_Force_Modulus(2, regforcexs2);
                            break;
                        case 3:
                            xs = (float)((regforcexs3 * demarcateval) / rdvalue);
                            if (xs < 100 || xs > 20000)
                            {
                                demarcateresult = "系数不正常:" + regforcexs3.ToString("0.000") + "，请检查标定点或者原始系数是否正常";
                                return false;
                            }
                            regforcexs3 = xs;
                            Solidify_Force_Modulus(3, regforcexs3);
                            break;
                        // A channel outside 1–3 sends nothing, yet still reports success.
                        default:
                            break;
                    }
                }
            }
            catch (Exception)
            {
                demarcateresult = "标定点可能有误，请重新选择标定点";
                return false;
            }
            forceDemarcateResult = "标定成功";
            demarcateresult = forceDemarcateResult;
            return true;
        }

        /// <summary>
        /// 开始电机运行
        /// </summary>
        /// <returns></returns>
        public override Boolean turnOnMotor(float speedvalue)
        {
            // Value 2 drives the motor through the inverter; any other value sends XEB to the
            // unit.
            if (regcontrolmotormode == 2)
            {
                if (bpq != null)
                {
                    // Worked example: 66 km/h with bpqxs 0.82 sets 54.12. The 20 ms pause
                    // separates the frequency from the run command, and the power relay is
                    // switched on last.
                    bpq.setMotorFre(speedvalue * bpqxs);
                    Thread.Sleep(20);
                    bpq.turnOnMotor();
                    turnOnRelay(regrelaymotorpower);
                    return true;
                }
                else
                    return false;
            }
            else
            {
                byte[] tempContent = null;

                List<byte> tempBytesList = System.Linq.Enumerable.ToList(Encoding.Default.GetBytes(PELNEVEL_Cmd_Control_Motor_Start));
                tempBytesList.AddRange(BitConverter.GetBytes(speedvalue));
                tempContent = tempBytesList.ToArray();
                SendData(tempContent);
                // Returns true without waiting for a reply, so in this mode each sequence's state
                // 0 always moves on.
                return true;
            }
        }

        /// <summary>
        /// 标定速度
        /// </summary>
        /// <param name="speedvalue">标定值</param>
        /// <param name="demarcateresult">标定结果</param>
        /// <returns></returns>
        public override Boolean demarcateSpeed(float speedvalue, out String demarcateresult)
        {
            demarcateresult = "";

            // realdata.speed already includes regspeedxs, so the new factor is old × reference /
            // shown. Worked example: factor 1.0, reference 40 km/h and shown 40.8 give 0.980. With
            // the rollers at rest and a non-zero reference, the ratio is infinite and fails the
            // range test.
            double speedxs = regspeedxs * speedvalue / realdata.speed;
            if (speedxs > 10 || speedxs < 0.1)
            {
                demarcateresult = "系数不正常";
                return false;
            }
            // Only the in-memory factor changes; nothing here writes it to the INI file or to the
            // unit.
            regspeedxs = (float)speedxs;
            Thread.Sleep(50);
            return true;
        }

        /// <summary>
        /// 电机停止运行
        /// </summary>
        /// <returns></returns>
        public override Boolean turnOffMotor()
        {
            lock (locker_turnoffmotor)
            {
                if (regcontrolmotormode == 2)
                {
                    if (bpq != null)
                    {
                        // The relay goes off before the inverter is told to stop, the reverse of
                        // the order in turnOnMotor.
                        turnOffRelay(regrelaymotorpower);
                        bpq.turnOffMotor();
                        return true;
                    }
                    else
                        return false;
                }
                else
                {
                    byte[] tempContent = null;

                    List<byte> tempBytesList = System.Linq.Enumerable.ToList(Encoding.Default.GetBytes(PELNEVEL_Cmd_Control_Motor_Stop));
                    tempBytesList.AddRange(BitConverter.GetBytes((float)0));
                    tempContent = tempBytesList.ToArray();
                    SendData(tempContent);
                    return true;
                }
            }
        }

        /// <summary>
        /// 开启惯量控制滑行
        /// </summary>
        /// <returns></returns>
        public override Boolean startGlKzhx()
        {            
            // Fixed thresholds. Worked example: the motor is asked for 66 km/h, released at 56,
            // exit is sent once below 55.5, and timing runs from 48 down to below 16 km/h,
            // followed by braking at 10 percent.
            startHxSpeed = 56;
            startTimerSpeed = 48;
            endTimerSpeed = 16;
            // The state is written before the mode, as in every start method. Both are copied to
            // realdata so readers see the change before the next frame.
            workState = (byte)WORK_STATE.JJHX_GLKZHX_0;
            workMode = (byte)WORK_MODE.HX_GLKZHX;
            realdata.workmode = workMode;
            realdata.workstate = workState;
            isBrakeAfterHx = true;
            brakeDuty = 10;
            return true;
        }

        /// <summary>
        /// 开启惯量检查滑行
        /// </summary>
        /// <returns></returns>
        public override Boolean startGlJzhx()
        {
            // Same speeds and brake as startGlKzhx; only the mode differs, and that mode adds the
            // 1170 N load.
            startHxSpeed = 56;
            startTimerSpeed = 48;
            endTimerSpeed = 16;
            workState = (byte)WORK_STATE.JJHX_GLJZHX_0;
            workMode = (byte)WORK_MODE.HX_GLJZHX;
            realdata.workmode = workMode;
            realdata.workstate = workState;
            isBrakeAfterHx = true;
            brakeDuty = 10;
            return true;

        }

        /// <summary>
        /// 开始计算功率滑行
        /// </summary>
        /// <param name="style">计算功率类型</param>
        /// <param name="starthxspeed">慢滑行开始速度</param>
        /// <param name="starttimerspeed">开始计算速度</param>
        /// <param name="endspeed">结束速度</param>
        /// <param name="isbrake">是否刹车</param>
        /// <param name="brakeduty">刹车力</param>
        /// <returns></returns>
        public override Boolean startJsglhx(PLHP_STYLE style, float starthxspeed, float starttimerspeed, float endspeed, Boolean isbrake, ushort brakeduty)
        {
            // Clears all band totals and timestamps. DateTime.MinValue marks "not reached", which
            // the band code tests before stamping.
            plhpStyle = style;
            plhp_t1 = 0;
            plhp_t2 = 0;
            plhp_t3 = 0;
            plhp_t4 = 0;
            plhp_t5 = 0;
            plhp_t6 = 0;
            plhp_t7 = 0;
            plhp_t8 = 0;
            plhp_t9 = 0;
            plhp_t10 = 0;
            plhp_t11 = 0;
            plhp_starttime1 = DateTime.MinValue;
            plhp_starttime2 = DateTime.MinValue;
            plhp_starttime3 = DateTime.MinValue;
            plhp_starttime4 = DateTime.MinValue;
            plhp_starttime5 = DateTime.MinValue;
            plhp_starttime6 = DateTime.MinValue;
            plhp_starttime7 = DateTime.MinValue;
            plhp_starttime8 = DateTime.MinValue;
            plhp_endtime1 = DateTime.MinValue;
            plhp_endtime2 = DateTime.MinValue;
            plhp_endtime3 = DateTime.MinValue;
            plhp_endtime4 = DateTime.MinValue;
            plhp_endtime5 = DateTime.MinValue;
            plhp_endtime6 = DateTime.MinValue;
            plhp_endtime7 = DateTime.MinValue;
            plhp_endtime8 = DateTime.MinValue;
            // Sets thresholds and brake options before the mode, so the reader thread never runs
            // the new mode with old set points.
            startHxSpeed = starthxspeed;
            startTimerSpeed = starttimerspeed;
            endTimerSpeed = endspeed;
            isBrakeAfterHx = isbrake;
            brakeDuty = brakeduty;
            workState = (byte)WORK_STATE.JSGLHX_0;
            workMode = (byte)WORK_MODE.HX_JSGLHX;
            realdata.workmode = workMode;
            realdata.workstate = workState;
            return true;
        }
        /// <summary>
        ///开始恒力滑行
        /// </summary>
        /// <param name="starthxspeed">慢滑行开始速度</param>
        /// <param name="starttimerspeed">开始计算速度</param>
        /// <param name="endtimerspeed">结束速度</param>
        /// <param name="forcevalue">力值 N</param>
        /// <param name="isbrake">是否刹车</param>
        /// <param name="brakeduty">刹车力</param>
        /// <returns></returns>
        public override Boolean startHlhx(float starthxspeed, float starttimerspeed, float endtimerspeed, ushort forcevalue, Boolean isbrake, ushort brakeduty)
        {
            // No check is made on the order of the three speeds; the caller's values are used as
            // they are.
            startHxSpeed = starthxspeed;
            startTimerSpeed = starttimerspeed;
            endTimerSpeed = endtimerspeed;
            hlhxForceValue = forcevalue;
            isBrakeAfterHx = isbrake;
            brakeDuty = brakeduty;
            workState = (byte)WORK_STATE.HLHX_0;
            workMode = (byte)WORK_MODE.HX_HLHX;
            realdata.workmode = workMode;
            realdata.workstate = workState;
            return true;
        }
        /// <summary>
        /// 开始恒功率滑行
        /// </summary>
        /// <param name="starthxspeed">慢滑行开始速度</param>
        /// <param name="starttimerspeed">开始计算速度</param>
        /// <param name="endtimerspeed">结束速度</param>
        /// <param name="powermode">输出功率模式</param>
        /// <param name="powervalue">功率值</param>
        /// <param name="isbrake">是否刹车</param>
        /// <param name="brakeduty">刹车力</param>
        /// <returns></returns>
        public override Boolean startHglhx(JZHX_STYLE style, float starthxspeed, float starttimerspeed, float endtimerspeed, Byte powermode, float powervalue, Boolean isbrake, ushort brakeduty)
        {
            jzhxStyle = style;
            jzhx_t1 = 0;
            jzhx_t2 = 0;
            jzhx_t3 = 0;
            jzhx_t4 = 0;
            jzhx_t5 = 0;
            jzhx_t6 = 0;
            jzhx_t7 = 0;
            jzhx_t8 = 0;
            jzhx_starttime1 = DateTime.MinValue;
            jzhx_starttime2 = DateTime.MinValue;
            jzhx_endtime1 = DateTime.MinValue;
            jzhx_endtime2 = DateTime.MinValue;
            hglhxPowerValue = powervalue;
            // GB18285 ignores the passed speeds and uses 60 / 50 / 15 km/h. The customised style
            // sends a total-power set point right away, before the motor starts. Any other style
            // returns false and leaves the current mode running.
            if (jzhxStyle == JZHX_STYLE.JZHX_GB3847)
            {
                startHxSpeed = starthxspeed;
                startTimerSpeed = starttimerspeed;
                endTimerSpeed = endtimerspeed;
            }
            else if (jzhxStyle == JZHX_STYLE.JZHX_GB18285)
            {
                startHxSpeed = 60;
                startTimerSpeed = 50;
                endTimerSpeed = 15;
            }
            else if (jzhxStyle == JZHX_STYLE.JZHX_CUSTOMIZE)
            {
                startHxSpeed = starthxspeed;
                startTimerSpeed = starttimerspeed;
                endTimerSpeed = endtimerspeed;
                startTHPControl(hglhxPowerValue, (startTimerSpeed + endTimerSpeed) / 2f);//最大速度范围                
            }
            else
                return false;
            // Stored only after the style check. A rejected style leaves the previous power mode,
            // brake settings and sequence in place, but the band totals, jzhxStyle and
            // hglhxPowerValue have already been reset.
            hglhxModeFlag = powermode;
            isBrakeAfterHx = isbrake;
            brakeDuty = brakeduty;
            workState = (byte)WORK_STATE.HGLHX_0;
            workMode = (byte)WORK_MODE.HX_HGLHX;
            realdata.workmode = workMode;
            realdata.workstate = workState;
            return true;
        }


        /// <summary>
        /// 开始标准滑行
        /// </summary>
        /// <param name="style"></param>
        /// <param name="starthxspeed"></param>
        /// <param name="starttimerspeed"></param>
        /// <param name="endtimerspeed"></param>
        /// <param name="isbrake"></param>
        /// <param name="brakeduty"></param>
        /// <param name="xs"></param>
        /// <returns></returns>
        public override Boolean startBzhhx(BZH_STYLE style, float starthxspeed, float starttimerspeed, float endtimerspeed, Boolean isbrake, ushort brakeduty, float xs)
        {
            bzhStyle = style;
            bzh_t1 = 0;
            bzh_t2 = 0;
            bzh_t3 = 0;
            bzh_t4 = 0;
            // Scales every table power step. For example, 1.1 turns the 18.4 kW peak into 20.24
            // kW.
            bzh_force_xs = xs;
            isBrakeAfterHx = isbrake;
            // Each fixed style overrides the passed speeds. An unlisted style returns false
            // without changing the mode. isBrakeAfterHx and the band totals are changed before
            // that check.
            if (style == BZH_STYLE.BZH_GB18285)
            {
                startHxSpeed = 88.5f;
                startTimerSpeed = 80.5f;
                endTimerSpeed = 8f;
                brakeDuty = brakeduty;
                workState = (byte)WORK_STATE.BZH_0;
                workMode = (byte)WORK_MODE.HX_WHBZH;
                realdata.workmode = workMode;
                realdata.workstate = workState;
            }
            else if (style == BZH_STYLE.BZH_JJF_CY)
            {
                startHxSpeed = 80.5f;
                startTimerSpeed = 72.4f;
                endTimerSpeed = 16.1f;
                brakeDuty = brakeduty;
                workState = (byte)WORK_STATE.BZH_0;
                workMode = (byte)WORK_MODE.HX_WHBZH;
                realdata.workmode = workMode;
                realdata.workstate = workState;
            }
            else if (style == BZH_STYLE.BZH_JJF_QY)
            {
                startHxSpeed = 56f;
                startTimerSpeed = 48.3f;
                endTimerSpeed = 16.1f;
                brakeDuty = brakeduty;
                workState = (byte)WORK_STATE.BZH_0;
                workMode = (byte)WORK_MODE.HX_WHBZH;
                realdata.workmode = workMode;
                realdata.workstate = workState;
            }
            else if (style == BZH_STYLE.BZH_CUSTOMIZE)
            {
                startHxSpeed = starthxspeed;
                startTimerSpeed = starttimerspeed;
                endTimerSpeed = endtimerspeed;
                brakeDuty = brakeduty;
                workState = (byte)WORK_STATE.BZH_0;
                workMode = (byte)WORK_MODE.HX_WHBZH;
                realdata.workmode = workMode;
                realdata.workstate = workState;
            }
            else
                return false;

            return true;
        }

        /// <summary>
        /// 开始巡游速度滑行
        /// </summary>
        /// <param name="itemnumber">项目号</param>
        /// <param name="isbrake">是否刹车</param>
        /// <param name="brakeduty">刹车力</param>
        /// <returns></returns>
        public override Boolean startXysj(Byte itemnumber, Boolean isbrake, ushort brakeduty)
        {
            // The number is read only in state 0, where it picks the switch speed and the two
            // forces.
            xysjProjectNumber = itemnumber;
            isBrakeAfterHx = isbrake;
            brakeDuty = brakeduty;
            workState = (byte)WORK_STATE.XYSJHX_0;
            workMode = (byte)WORK_MODE.HX_XYSJHX;
            realdata.workmode = workMode;
            realdata.workstate = workState;
            return true;
        }
        /// <summary>
        /// 开始制动
        /// </summary>
        /// <param name="brakeduty">制动力</param>
        /// <returns></returns>
        public override Boolean startBrake(ushort brakeduty)
        {
            // Brake_0 moves straight to the braking step on the next frame.
            brakeDuty = brakeduty;
            workState = (byte)WORK_STATE.Brake_0;
            workMode = (byte)WORK_MODE.BRAK_CAL;
            realdata.workmode = workMode;
            realdata.workstate = workState;
            return true;
        }
        /// <summary>
        /// 退出标定
        /// </summary>
        /// <returns></returns>
        public override Boolean exitCalibration()
        {
            // The mode goes to IDLE first so that doIGBT stops sending. Each exit and each motor
            // stop is then sent twice, 50 ms apart.
            workState = (byte)WORK_STATE.IDLE;
            workMode = (byte)WORK_MODE.IDLE;
            realdata.workmode = workMode;
            realdata.workstate = workState;
            exitControl();
            Thread.Sleep(50);
            exitControl();
            Thread.Sleep(50);
            turnOffMotor();
            Thread.Sleep(50);
            turnOffMotor();
            return true;
        }

        /// <summary>
        /// 开始vmas滑行
        /// </summary>
        /// <param name="jzzl"></param>
        /// <returns></returns>
        public override Boolean startVmas(ushort jzzl)
        {
            vehicleRM = jzzl;
            // Worked example: 1200 kg is below a 1452 bench, so there is no compensation; 1800 kg
            // gives 348 kg.
            if (vehicleRM < regmachineInertness)
                this._vmasRmBc = 0f;
            else
                this._vmasRmBc = vehicleRM - regmachineInertness;//补偿值

            // Mass classes: up to 750 picks the first entry, each later bound picks the next, and
            // above 2610 picks the last. Worked example: 1800 kg falls in the up-to-1930 class,
            // 2.10.
            if (vehicleRM <= 750f)
                _vmaspowerset = this._vmasPowerAt50[0];
            else if (vehicleRM <= 850f)
                _vmaspowerset = this._vmasPowerAt50[1];
            else if (vehicleRM <= 1020f)
                _vmaspowerset = this._vmasPowerAt50[2];
            else if (vehicleRM <= 1250f)
                _vmaspowerset = this._vmasPowerAt50[3];
            else if (vehicleRM <= 1470f)
                _vmaspowerset = this._vmasPowerAt50[4];
            else if (vehicleRM <= 1700f)
                _vmaspowerset = this._vmasPowerAt50[5];
            else if (vehicleRM <= 1930f)
                _vmaspowerset = this._vmasPowerAt50[6];
            else if (vehicleRM <= 2150f)
                _vmaspowerset = this._vmasPowerAt50[7];
            else if (vehicleRM <= 2380f)
                _vmaspowerset = this._vmasPowerAt50[8];
            else if (vehicleRM <= 2610f)
                _vmaspowerset = this._vmasPowerAt50[9];
            else
                _vmaspowerset = this._vmasPowerAt50[10];

            // doIGBT never advances this state; the VMAS mode runs on the frame counter alone.
            workState = (byte)WORK_STATE.VMAS_0;//工作状态
            workMode = (byte)WORK_MODE.HX_WHDPVMAS;
            realdata.workmode = workMode;
            realdata.workstate = workState;
            return true;
        }

        /// <summary>
        /// 退出VMAS
        /// </summary>
        /// <returns></returns>
        public override Boolean exitVmas()
        {
            // The mode goes idle before the exit, so the following frames do not send a new load.
            workState = (byte)WORK_STATE.IDLE;//工作状态
            workMode = (byte)WORK_MODE.IDLE;
            realdata.workmode = workMode;
            realdata.workstate = workState;
            exitControl();
            return true;
        }

        /// <summary>
        /// 举升上升
        /// </summary>
        /// <returns></returns>
        public override Boolean liftup()
        {
            byte[] tempContent = null;

            // True means the bytes were handed to SendData, not that the lift moved.
            List<byte> tempBytesList = System.Linq.Enumerable.ToList(Encoding.Default.GetBytes(PELNEVEL_Cmd_Lifting_Up));
            tempBytesList.AddRange(BitConverter.GetBytes((float)0));
            tempContent = tempBytesList.ToArray();
            SendData(tempContent);
            return true;
        }

        /// <summary>
        /// 举升下降
        /// </summary>
        /// <returns></returns>
        public override Boolean liftdown()
        {
            byte[] tempContent = null;
            List<byte> tempBytesList = System.Linq.Enumerable.ToList(Encoding.Default.GetBytes(PELNEVEL_Cmd_Lifting_Down));
            tempBytesList.AddRange(BitConverter.GetBytes((float)0));
            tempContent = tempBytesList.ToArray();
            SendData(tempContent);
            return true;
        }

        /// <summary>
        /// 打开风机
        /// </summary>
        /// <returns></returns>
        public override Boolean turnOnFan()
        {
            return false;
        }

        /// <summary>
        /// 关闭风机
        /// </summary>
        /// <returns></returns>
        public override Boolean turnOffFan()
        {
            return false;
        }

        /// <summary>
        /// 开启继电器
        /// </summary>
        /// <param name="relay">继电器号</param>
        /// <returns></returns>
        public override Boolean turnOnRelay(byte relay)
        {
            try
            {
                List<byte> templist = null;
                // The relay number goes in the fourth payload byte, after three zeros.
                byte[] templist1 = new byte[] { 0, 0, 0, relay };
                byte[] tempcontent = null;
                if (relay < 0 && relay > 3) return false;
                templist = System.Linq.Enumerable.ToList(Encoding.Default.GetBytes(PELNEVEL_Cmd_Control_Relay_TurnOn));
                templist.AddRange(System.Linq.Enumerable.ToList(templist1));
                tempcontent = templist.ToArray();
                SendData(tempcontent);
                return true;
            }
            catch (Exception)
            {
                return false;
            }

        }
        /// <summary>
        /// 关闭继电器
        /// </summary>
        /// <param name="relay">继电器号</param>
        /// <returns></returns>
        public override Boolean turnOffRelay(byte relay)
        {
            try
            {
                List<byte> templist = null;
                byte[] templist1 = new byte[] { 0, 0, 0, relay };
                byte[] tempcontent = null;
                if (relay < 0 && relay > 3) return false;
                templist = System.Linq.Enumerable.ToList(Encoding.Default.GetBytes(PELNEVEL_Cmd_Control_Relay_TurnOff));
                templist.AddRange(System.Linq.Enumerable.ToList(templist1));
                tempcontent = templist.ToArray();
                SendData(tempcontent);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }



        /// <summary>
        /// 设置寄存器Byte值
        /// </summary>
        /// <param name="contentNo">项目号</param>
        /// <param name="nameNo">命令号</param>
        /// <param name="value">Byte值</param>
        /// <returns></returns>
        public override Boolean setReg(Byte contentNo, Byte nameNo, Byte value)
        {
            switch (contentNo)
            {
                case FORCE_CONTENT://力区
                    {
                        switch (nameNo)
                        {
                            case FORCE_CH1:
                                // Writes the INI file only; regforcech1 in memory stays as it was
                                // until readReg loads it.
                                INIIO.WritePrivateProfileString("FORCE", "CH1", value.ToString(), configfile); return true;
                            default:
                                break;
                        }
                    }
                    break;
                case RELAY_CONTENT://电机控制
                    {
                        switch (nameNo)
                        {
                            case RELAY_MOTORPOWER:
                                // Writes the INI only. turnOnMotor and turnOffMotor keep using
                                // regrelaymotorpower until readReg reloads it.
                                INIIO.WritePrivateProfileString("RELAY", "MOTORPOWER", value.ToString(), configfile); return true;
                            case RELAY_FAN:
                                INIIO.WritePrivateProfileString("RELAY", "FAN", value.ToString(), configfile); return true;
                            default:
                                break;
                        }
                    }
                    break;
                default:
                    break;
            }
            return false;
        }
        public override Boolean setReg(Byte contentNo, Byte nameNo, Int16 value)
        {
            return false;
        }
        public override Boolean setReg(Byte contentNo, Byte nameNo, UInt16 value)
        {
            return false;
        }
        /// <summary>
        /// 设置寄存器float值
        /// </summary>
        /// <param name="contentNo">项目号</param>
        /// <param name="nameNo">命令号</param>
        /// <param name="value">float值</param>
        /// <returns></returns>
        public override Boolean setReg(Byte contentNo, Byte nameNo, float value)
        {
            switch (contentNo)
            {
                case SPEED_CONTENT://速度区
                    {
                        switch (nameNo)
                        {
                            case SPEED_XS:
                                // Writes the SPEED section of the INI; regspeedxs in memory is not
                                // changed here.
                                INIIO.WritePrivateProfileString("SPEED", "XS", value.ToString(), configfile); return true;

                            default:
                                break;
                        }
                    }
                    break;
                default:
                    break;
            }
            return false;
        }


        /// <summary>
        /// 设置寄存器string值
        /// </summary>
        /// <param name="contentNo">项目号</param>
        /// <param name="nameNo">命令号</param>
        /// <param name="value">string值</param>
        /// <returns></returns>
        public override Boolean setReg(Byte contentNo, Byte nameNo, String value)
        {
            return false;
        }
        /// <summary>
        /// 读寄存器值
        /// </summary>
        /// <param name="contentNo">项目号</param>
        /// <param name="nameNo">命令号</param>
        /// <returns></returns>
        public override Boolean readReg(Byte contentNo, Byte nameNo)
        {
            StringBuilder temp = new StringBuilder();
            temp.Length = 2048;
            switch (contentNo)
            {
                case FORCE_CONTENT:
                    switch (nameNo)
                    {
                        case FORCE_CH1:
                            // Missing keys read as 1. byte.Parse and float.Parse are not inside a
                            // try, so a malformed entry throws to the caller.
                            INIIO.GetPrivateProfileString("FORCE", "CH1", "1", temp, 2048, configfile);
                            regforcech1 = byte.Parse(temp.ToString());
                            return true;
                        default:
                            break;
                    }
                    break;
                case SPEED_CONTENT:
                    switch (nameNo)
                    {
                        case SPEED_XS:
                            INIIO.GetPrivateProfileString("SPEED", "XS", "1", temp, 2048, configfile);
                            regspeedxs = float.Parse(temp.ToString());
                            return true;
                        default:
                            break;
                    }
                    break;
                case RELAY_CONTENT://电机控制
                    switch (nameNo)
                    {
                        case RELAY_MOTORPOWER:
                            INIIO.GetPrivateProfileString("RELAY", "MOTORPOWER", "1", temp, 2048, configfile);
                            regrelaymotorpower = byte.Parse(temp.ToString()); return true;
                        case RELAY_FAN:
                            INIIO.GetPrivateProfileString("RELAY", "FAN", "1", temp, 2048, configfile);
                            regrelayfan = byte.Parse(temp.ToString()); return true;
                        default:
                            break;
                    }
                    break;
                default:
                    break;

            }
            return false;
        }
        public override Boolean startCacDistance()
        {
            // The distance commands return true without waiting for a reply.
            byte[] tempContent = null;
            List<byte> tempBytesList = System.Linq.Enumerable.ToList(Encoding.Default.GetBytes(PELNEVEL_Cmd_Control_Start_Distance));
            tempBytesList.AddRange(BitConverter.GetBytes((float)0));
            tempContent = tempBytesList.ToArray();
            SendData(tempContent);
            return true;
        }
        public override Boolean stopCacDistance()
        {
            byte[] tempContent = null;
            List<byte> tempBytesList = System.Linq.Enumerable.ToList(Encoding.Default.GetBytes(PELNEVEL_Cmd_Control_Stop_Distance));
            tempBytesList.AddRange(BitConverter.GetBytes((float)0));
            tempContent = tempBytesList.ToArray();
            SendData(tempContent);
            return true;
        }

        public override Boolean clearDistance()
        {
            byte[] tempContent = null;
            List<byte> tempBytesList = System.Linq.Enumerable.ToList(Encoding.Default.GetBytes(PELNEVEL_Cmd_Set_Clear_Distance));
            tempBytesList.AddRange(BitConverter.GetBytes((float)0));
            tempContent = tempBytesList.ToArray();
            SendData(tempContent);
            return true;
        }
        public override Boolean clearKey()
        {
            byte[] tempContent = null;
            // Sends XSK with a zero payload. The key code in realdata comes from the status byte
            // of versions 1, 2 and 4.
            List<byte> tempBytesList = System.Linq.Enumerable.ToList(Encoding.Default.GetBytes(PELNEVEL_Cmd_Set_ClearKey));
            tempBytesList.AddRange(BitConverter.GetBytes((float)0));
            tempContent = tempBytesList.ToArray();
            SendData(tempContent);
            return true;
        }

        public override Boolean clearForce()
        {
            byte[] tempContent = null;
            List<byte> tempBytesList = System.Linq.Enumerable.ToList(Encoding.Default.GetBytes(PELNEVEL_Cmd_Set_Clear_Force));
            tempBytesList.AddRange(BitConverter.GetBytes((float)0));
            tempContent = tempBytesList.ToArray();
            SendData(tempContent);
            return true;
        }



        public override Boolean saveRegToEEPROM()
        {
            return true;
        }
        /// <summary>
        /// 恢复默认值
        /// </summary>
        /// <param name="lx">值类型 1Byte 2Int16/UInt16 3Float</param>
        /// <returns></returns>
        public override Boolean resetDefault(Byte lx)
        {
            return true;
        }

        /// <summary>
        /// Channels 1–3 map to their factor codes. The store command follows 500 ms after the
        /// value. Any other channel leaves templist null, the append throws, and the catch swallows
        /// it, so nothing is sent.
        /// </summary>
        public void Solidify_Force_Modulus(byte Aisle, float Modulus)
        {
            try
            {
                List<byte> templist = null;
                Byte[] tempcontent = null;
                if (Aisle < 0 && Aisle > 3) return;
                switch (Aisle)
                {
                    case 1:
                        templist = System.Linq.Enumerable.ToList(Encoding.Default.GetBytes(PELNEVEL_Cmd_Set_Force_b0));
                        break;
                    case 2:
                        templist = System.Linq.Enumerable.ToList(Encoding.Default.GetBytes(PELNEVEL_Cmd_Set_Force_b1));
                        break;
                    case 3:
                        templist = System.Linq.Enumerable.ToList(Encoding.Default.GetBytes(PELNEVEL_Cmd_Set_Force_b2));
                        break;
                }
                templist.AddRange(BitConverter.GetBytes(Modulus));
                tempcontent = templist.ToArray();
                SendData(tempcontent);
                Thread.Sleep(500);
                templist = null;
                templist = System.Linq.Enumerable.ToList(Encoding.Default.GetBytes(PELNEVEL_Cmd_Solidify_Force_Modulus));
                templist.AddRange(BitConverter.GetBytes((Single)0));
                tempcontent = templist.ToArray();
                SendData(tempcontent);
                Thread.Sleep(10);
            }
            catch (Exception)
            {

            }

        }
        public void Solidify_Force_Chanel()
        {
            try
            {
                Byte[] tempcontent = null;

                //发送固化工作通道命令
                List<byte> templist = System.Linq.Enumerable.ToList(Encoding.Default.GetBytes(PELNEVEL_Cmd_Solidify_Force_Chanel));
                templist.AddRange(BitConverter.GetBytes((float)0));
                tempcontent = templist.ToArray();
                SendData(tempcontent);
                Thread.Sleep(10);
            }
            catch (Exception)
            {

            }

        }
        public void Solidify_SpeedPid()
        {
            byte[] tempContent = null;

            // The 10 ms pause after the store runs on the caller's thread.
            List<byte> tempBytesList = System.Linq.Enumerable.ToList(Encoding.Default.GetBytes(PELNEVEL_Cmd_Solidify_Speed_Duty_Modulus));
            tempBytesList.AddRange(BitConverter.GetBytes((float)0));
            tempContent = tempBytesList.ToArray();
            SendData(tempContent);
            Thread.Sleep(10);
        }
        public void Solidify_ForcePid()
        {
            byte[] tempContent = null;

            List<byte> tempBytesList = System.Linq.Enumerable.ToList(Encoding.Default.GetBytes(PELNEVEL_Cmd_Solidify_Force_Duty_Modulus));
            tempBytesList.AddRange(BitConverter.GetBytes((float)0));
            tempContent = tempBytesList.ToArray();
            SendData(tempContent);
            Thread.Sleep(10);
        }
        public void Solidify_SpeedPara()
        {
            byte[] tempContent = null;

            // Sends the store command alone, with no pause after it.
            List<byte> tempBytesList = System.Linq.Enumerable.ToList(Encoding.Default.GetBytes(PELNEVEL_Cmd_Solidify_Speed_Modulus));
            tempBytesList.AddRange(BitConverter.GetBytes((float)0));
            tempContent = tempBytesList.ToArray();
            SendData(tempContent);
        }
        public void Solidify_ForcePara()
        {
            byte[] tempContent = null;

            List<byte> tempBytesList = System.Linq.Enumerable.ToList(Encoding.Default.GetBytes(PELNEVEL_Cmd_Solidify_Force_Modulus));
            tempBytesList.AddRange(BitConverter.GetBytes((float)0));
            tempContent = tempBytesList.ToArray();
            SendData(tempContent);
        }
        /// <summary>
        /// Diameter and pulse count come back in one RS reply; both getters send the same request.
        /// </summary>
        public override Boolean getDiameter()
        {
            is_CmdReadSpeedPara_Ack = false;
            List<byte> tempBytesList = System.Linq.Enumerable.ToList(Encoding.Default.GetBytes(PELNEVEL_Cmd_Read_Speed_Modulus));//读转速修正系数&轮胎直径&脉冲数
            tempBytesList.AddRange(BitConverter.GetBytes((float)0));
            Byte[] tempContent = tempBytesList.ToArray();
            SendData(tempContent);
            Thread.Sleep(200);
            return is_CmdReadSpeedPara_Ack;
        }
        public override Boolean getPulseCount()
        {
            is_CmdReadSpeedPara_Ack = false;
            List<byte> tempBytesList = System.Linq.Enumerable.ToList(Encoding.Default.GetBytes(PELNEVEL_Cmd_Read_Speed_Modulus));//读转速修正系数&轮胎直径&脉冲数
            tempBytesList.AddRange(BitConverter.GetBytes((float)0));
            Byte[] tempContent = tempBytesList.ToArray();
            SendData(tempContent);
            Thread.Sleep(200);
            return is_CmdReadSpeedPara_Ack;
        }
        public override Boolean getForceCount()
        {
            return false;
        }
        public override Boolean getForceChanel()
        {
            is_CmdReadForceChanel_Ack = false;
            List<byte> templist = null;
            Byte[] tempcontent = null;
            // The RC reply sets regforcech1 and the flag; 50 ms is allowed for it.
            templist = System.Linq.Enumerable.ToList(Encoding.Default.GetBytes(PELNEVEL_Cmd_Read_Force_Chanel));
            templist.AddRange(BitConverter.GetBytes((float)0));
            tempcontent = templist.ToArray();
            SendData(tempcontent);
            Thread.Sleep(50);
            return is_CmdReadForceChanel_Ack;
        }
        /// <summary>
        /// Diameter is sent divided by 10, matching the ×10 applied when RS is read. Then the pulse
        /// count, 100 ms apart, then the store command.
        /// </summary>
        public override Boolean writeSpeedPara(float diameter, int pulsecount)
        {
            List<byte> templist = null;
            Byte[] tempcontent = null;
            templist = System.Linq.Enumerable.ToList(Encoding.Default.GetBytes(PELNEVEL_Cmd_Set_Diameter));
            // Worked example: 2185 goes out as 218.5, and a later RS read multiplies it back to
            // 2185.
            templist.AddRange(BitConverter.GetBytes(diameter * 0.1f));
            tempcontent = templist.ToArray();
            SendData(tempcontent);
            Thread.Sleep(100);

            templist = null;
            templist = System.Linq.Enumerable.ToList(Encoding.Default.GetBytes(PELNEVEL_Cmd_Set_Pulse));
            templist.AddRange(BitConverter.GetBytes((Single)(pulsecount)));

            tempcontent = templist.ToArray();
            SendData(tempcontent);
            Thread.Sleep(100);

            templist = null;
            templist = System.Linq.Enumerable.ToList(Encoding.Default.GetBytes(PELNEVEL_Cmd_Solidify_Speed_Modulus));
            templist.AddRange(BitConverter.GetBytes((Single)0));

            tempcontent = templist.ToArray();
            SendData(tempcontent);
            return true;
        }
        public override Boolean writeForceCount(byte forcecount)
        {
            return false;
        }
        public override Boolean writeForceXs(byte chanel, float xs)
        {
            // Always returns true, because Solidify_Force_Modulus swallows its own errors,
            // including a channel outside 1 to 3.
            Solidify_Force_Modulus(chanel, xs);
            return true;
        }
        public override Boolean writeForceChanel(byte chanel)
        {
            List<byte> templist = null;
            // The channel goes in the fourth payload byte. The change is not stored until
            // Solidify_Force_Chanel runs.
            Byte[] templist1 = new Byte[] { 0, 0, 0, chanel };
            Byte[] tempcontent = null;
            templist = System.Linq.Enumerable.ToList(Encoding.Default.GetBytes(PELNEVEL_Cmd_Set_Force_Aisle));//设置力通道
            templist.AddRange(System.Linq.Enumerable.ToList(templist1));
            tempcontent = templist.ToArray();
            SendData(tempcontent);
            return true;
        }
        public override Boolean getForcePID()
        {
            is_CmdReadForcePID_Ack = false;
            List<byte> tempBytesList = System.Linq.Enumerable.ToList(Encoding.Default.GetBytes(PELNEVEL_Cmd_Read_Force_PID));//读力设定与反馈偏差Kp,Ki值
            tempBytesList.AddRange(BitConverter.GetBytes((float)0));
            Byte[] tempContent = tempBytesList.ToArray();
            SendData(tempContent);
            // Allows 50 ms for the Rf reply, so a false result may only mean the reply came later.
            Thread.Sleep(50);
            return is_CmdReadForcePID_Ack;
        }
        public override Boolean getSpeedPID()
        {
            is_CmdReadSpeedPID_Ack = false;
            List<byte> tempBytesList = System.Linq.Enumerable.ToList(Encoding.Default.GetBytes(PELNEVEL_Cmd_Read_Speed_PID));//读转速设定与反馈偏差Kp,Ki值
            tempBytesList.AddRange(BitConverter.GetBytes((float)0));
            Byte[] tempContent = tempBytesList.ToArray();
            SendData(tempContent);
            Thread.Sleep(50);
            return is_CmdReadSpeedPID_Ack;
        }
        /// <summary>
        /// Sends kp, ki and kd 10 ms apart, then stores them on the unit.
        /// </summary>
        public override Boolean writeForcePID(float kp, float ki, float kd)
        {
            List<byte> templist = null;
            Byte[] tempcontent = null;
            templist = System.Linq.Enumerable.ToList(Encoding.Default.GetBytes(PELNEVEL_Cmd_Set_Duty_kp_force));
            templist.AddRange(BitConverter.GetBytes(kp));
            tempcontent = templist.ToArray();
            SendData(tempcontent);
            Thread.Sleep(10);

            templist = System.Linq.Enumerable.ToList(Encoding.Default.GetBytes(PELNEVEL_Cmd_Set_Duty_ki_force));
            templist.AddRange(BitConverter.GetBytes(ki));
            tempcontent = templist.ToArray();
            SendData(tempcontent);
            Thread.Sleep(10);

            templist = System.Linq.Enumerable.ToList(Encoding.Default.GetBytes(PELNEVEL_Cmd_Set_Duty_kd_force));
            templist.AddRange(BitConverter.GetBytes(kd));
            tempcontent = templist.ToArray();
            SendData(tempcontent);
            Thread.Sleep(10);
            Solidify_ForcePid();
            return true;
        }
        public override Boolean writeSpeedPID(float kp, float ki, float kd)
        {
            List<byte> templist = null;
            Byte[] tempcontent = null;

            // Same pattern as writeForcePID, using the speed-loop codes.
            templist = System.Linq.Enumerable.ToList(Encoding.Default.GetBytes(PELNEVEL_Cmd_Set_Duty_kp));
            templist.AddRange(BitConverter.GetBytes(kp));
            tempcontent = templist.ToArray();
            SendData(tempcontent);
            Thread.Sleep(10);

            templist = System.Linq.Enumerable.ToList(Encoding.Default.GetBytes(PELNEVEL_Cmd_Set_Duty_ki));
            templist.AddRange(BitConverter.GetBytes(ki));
            tempcontent = templist.ToArray();
            SendData(tempcontent);
            Thread.Sleep(10);

            templist = System.Linq.Enumerable.ToList(Encoding.Default.GetBytes(PELNEVEL_Cmd_Set_Duty_kd));
            templist.AddRange(BitConverter.GetBytes(kd));
            tempcontent = templist.ToArray();
            SendData(tempcontent);
            Thread.Sleep(10);
            Solidify_SpeedPid();
            return true;
        }

        /// <summary>
        /// 写惯量
        /// </summary>
        /// <param name="diw"></param>
        /// <returns></returns>
        public override Boolean writeDIW(float diw, Boolean is10cbzx = false)
        {
            // Changes the inertia used by startVmas at once. It is stored to one decimal, so
            // 1452.26 is written as 1452.3.
            regmachineInertness = diw;
            if (is10cbzx)
            {
                INIIO.WritePrivateProfileString("DIW", "DCG10CB_DIW", regmachineInertness.ToString("0.0"), configfile);
            }
            else
            {
                INIIO.WritePrivateProfileString("DIW", "DIW", regmachineInertness.ToString("0.0"), configfile);
            }
            return true;
        }

        public override Boolean getDIW(Boolean is10cbzx = false)
        {
            StringBuilder temp = new StringBuilder();
            temp.Length = 2048;
            if (is10cbzx)
            {
                // init_Para always reads the plain DIW key; calling this with true switches to the
                // DCG10CB_ key.
                INIIO.GetPrivateProfileString("DIW", "DCG10CB_DIW", "1452", temp, 2048, configfile);
                regmachineInertness = float.Parse(temp.ToString());
            }
            else
            {
                INIIO.GetPrivateProfileString("DIW", "DIW", "1452", temp, 2048, configfile);
                regmachineInertness = float.Parse(temp.ToString());
            }
            return true;
        }
        /// <summary>
        /// Reloads the loss coefficients from either key set. A missing key reads as 0, so that
        /// term drops out of the loss.
        /// </summary>
        public override Boolean getPLHPxs(Boolean is10cbzx = false)
        {
            StringBuilder temp = new StringBuilder();
            temp.Length = 2048;
            if (is10cbzx)
            {
                INIIO.GetPrivateProfileString("DIW", "DCG10CB_plhp_a", "0", temp, 2048, configfile);
                regmachineLossA = float.Parse(temp.ToString());

                INIIO.GetPrivateProfileString("DIW", "DCG10CB_plhp_b", "0", temp, 2048, configfile);
                regmachineLossB = float.Parse(temp.ToString());


                INIIO.GetPrivateProfileString("DIW", "DCG10CB_plhp_c", "0", temp, 2048, configfile);
                regmachineLossC = float.Parse(temp.ToString());
            }
            else
            {
                INIIO.GetPrivateProfileString("DIW", "plhp_a", "0", temp, 2048, configfile);
                regmachineLossA = float.Parse(temp.ToString());

                INIIO.GetPrivateProfileString("DIW", "plhp_b", "0", temp, 2048, configfile);
                regmachineLossB = float.Parse(temp.ToString());


                INIIO.GetPrivateProfileString("DIW", "plhp_c", "0", temp, 2048, configfile);
                regmachineLossC = float.Parse(temp.ToString());
            }
            return true;
        }
        /// <summary>
        /// Stored to five decimals, so a coefficient below 0.000005 is saved as 0.
        /// </summary>
        public override Boolean writePLHPxs(float a, float b, float c, Boolean is10cbzx = false)
        {
            regmachineLossA = a;
            regmachineLossB = b;
            regmachineLossC = c;
            if (is10cbzx)
            {
                INIIO.WritePrivateProfileString("DIW", "DCG10CB_plhp_a", regmachineLossA.ToString("0.00000"), configfile);
                INIIO.WritePrivateProfileString("DIW", "DCG10CB_plhp_b", regmachineLossB.ToString("0.00000"), configfile);
                INIIO.WritePrivateProfileString("DIW", "DCG10CB_plhp_c", regmachineLossC.ToString("0.00000"), configfile);
            }
            else
            {
                INIIO.WritePrivateProfileString("DIW", "plhp_a", regmachineLossA.ToString("0.00000"), configfile);
                INIIO.WritePrivateProfileString("DIW", "plhp_b", regmachineLossB.ToString("0.00000"), configfile);
                INIIO.WritePrivateProfileString("DIW", "plhp_c", regmachineLossC.ToString("0.00000"), configfile);
            }
            return true;
        }
        /// <summary>
        /// Value 2 selects the external inverter in turnOnMotor and turnOffMotor.
        /// </summary>
        public override Boolean writeBPQMethod(byte value)
        {
            regcontrolmotormode = value;
            INIIO.WritePrivateProfileString("MOTOR", "METHOD", regcontrolmotormode.ToString("0"), configfile);
            return true;
        }
        public override Boolean getBPQMethod()
        {
            StringBuilder temp = new StringBuilder();
            temp.Length = 2048;
            // A missing key gives 0, so by default the motor is driven by serial commands.
            INIIO.GetPrivateProfileString("MOTOR", "METHOD", "0", temp, 2048, configfile);
            regcontrolmotormode = byte.Parse(temp.ToString());
            return true;
        }
        public override Boolean writeBPQXH(byte xh)
        {
            // Writes the INI only; regcontrolmotorxh changes when getBPQXH reads the value back.
            INIIO.WritePrivateProfileString("MOTOR", "XH", xh.ToString(), configfile);
            return true;
        }
        public override Boolean writeBPQCOM(String com)
        {
            // Updates the field and the INI; the inverter link is not reopened here.
            bpq_COM = com;
            INIIO.WritePrivateProfileString("MOTOR", "COM", com, configfile);
            return true;
        }
        public override Boolean writeBPQBAUDRATE(String baudrate)
        {
            bpq_Baudrate = baudrate;
            INIIO.WritePrivateProfileString("MOTOR", "BAUDRATE", baudrate, configfile);
            return true;
        }
        public override Boolean writeBPQXS(float xs)
        {
            // turnOnMotor uses the new factor at once. It is stored with three decimals, so 0.8 is
            // written as 0.800.
            bpqxs = xs;
            INIIO.WritePrivateProfileString("MOTOR", "XS", xs.ToString("0.000"), configfile);
            return true;
        }
        public override Boolean getBPQXH()
        {
            StringBuilder temp = new StringBuilder();
            temp.Length = 2048;
            INIIO.GetPrivateProfileString("MOTOR", "XH", "0", temp, 2048, configfile);
            regcontrolmotorxh = byte.Parse(temp.ToString());
            return true;
        }
        public override Boolean getBPQCOM()
        {
            StringBuilder temp = new StringBuilder();
            temp.Length = 2048;
            // Defaults to COM1 when the key is missing.
            INIIO.GetPrivateProfileString("MOTOR", "COM", "COM1", temp, 2048, configfile);
            bpq_COM = temp.ToString();
            return true;
        }
        public override Boolean getBPQBAUDRATE()
        {
            StringBuilder temp = new StringBuilder();
            temp.Length = 2048;
            // Uses the same comma-separated form as Init_Comm's LinkString.
            INIIO.GetPrivateProfileString("MOTOR", "BAUDRATE", "9600,N,8,1", temp, 2048, configfile);
            bpq_Baudrate = temp.ToString();
            return true;
        }
        public override Boolean getBPQXS()
        {
            StringBuilder temp = new StringBuilder();
            temp.Length = 2048;
            // Inverter factor defaults to 0.82 Hz per km/h: 60 km/h is sent as 49.2.
            INIIO.GetPrivateProfileString("MOTOR", "XS", "0.82", temp, 2048, configfile);
            bpqxs = float.Parse(temp.ToString());
            return true;
        }
    }
}
