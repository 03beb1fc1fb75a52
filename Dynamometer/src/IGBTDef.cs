/*
 * Defines work-mode numbers twice, as an int enum and as a byte enum with the same values, along
 * with step numbers within a mode and two structs for force-channel data and live readings.
 * Nothing here has behavior; the types connect only through shared numbers, such as the byte
 * fields of realData that fit WORK_MODE and WORK_STATE.
 */
namespace Dynamometer
{
    public static class IGBTPARA
    {
        /// <summary>
        /// Values 0 to 4 are direct control modes and 16 upward are test procedures; WORK_MODE
        /// reuses these numbers, so a change here must be matched there.
        /// </summary>
        public enum IGBTWORKMODE : int
        {
            WORKMODE_IDLE = 0x00,  //待机模式
            WORKMODE_SPEED = 0x01, //调速模式
            WORKMODE_FORCE = 0x02, //调力模式
            WORKMODE_POWER = 0x03, //调功模式
            WORKMODE_DUTY = 0x04, //占空比控制模式

            WORKMODE_KZHX = 16, //空载滑行
            WORKMODE_GLHX = 17, //功率滑行
            WORKMODE_PLHP = 18,
            WORKMODE_HL = 19,
            WORKMODE_HGL = 20,


            WORKMODE_BZH = 21,
            WORKMODE_XYSJ = 22,
            WORKMODE_KSTJ = 23,

            WORKMODE_VMAS = 33,  //VMAS功率滑行      
        }
   
    }

    /// <summary>
    /// The four channels line up by suffix, so force1, AdChannel1, zero1 and Coefficient1 belong
    /// together, and likewise for 2 to 4; ad1 to ad3 form a separate set of only three.
    /// </summary>
    public struct forceData
    {
        public int force1;
        public int force2;
        public int force3;
        public int force4;
        public short AdChannel1;
        public short AdChannel2;
        public short AdChannel3;
        public short AdChannel4;
        public short zero1;
        public short zero2;
        public short zero3;
        public short zero4;
        public double Coefficient1;
        public double Coefficient2;
        public double Coefficient3;
        public double Coefficient4;
        public bool csright;
        public short ad1;
        public short ad2;
        public short ad3;

    }
    public struct realData
    {
        public double speed;      //车速
        public int force;        //力值
        public double TorqueHp;
        public double InputHp;
        public double PowerLoadHp;
        public double plhp;         //寄生功率
        public double ihp;          //指示功率
        public double thp;          //总功率
        public double accelerate;  //加速度
        public double distance;     //行程

        public int glidetime;       //滑行时间  
        public byte photostatus;    //光电门状态 
        public byte key;            //按键状态
        public byte relay1;         //继电器1
        public byte relay2;         //继电器2

        /// <summary>
        /// Both are plain bytes, so they can be cast to WORK_MODE and WORK_STATE, whose underlying
        /// type is byte; a value with no named member stays a bare number.
        /// </summary>
        public byte workmode;       //设备当前工作模式
        public byte workstate;      //设备工作状态
        public byte equipstatus;    //系统运行状态
        public bool csright;        //传感器状态

        public double velmaxhp;     //最大速度功率
        public double maxhp;        //最大滑行功率

        public int pwmvalue;        //PWM输出值

        public short leftWeight;    //左滚筒
        public short rightWeight;   //右滚筒
        public int id;            //车号
    };

    /// <summary>
    /// Work modes as IgbtController names them; the numbers are those of IGBTPARA.IGBTWORKMODE.
    /// </summary>
    public enum WORK_MODE : byte
    {
        /// <summary>
        /// Modes 1 to 4 of IGBTWORKMODE have no member here, so casting those bytes gives unnamed
        /// values.
        /// </summary>
        IDLE = 0,
        HX_GLKZHX = 16,
        HX_GLJZHX = 17,
        HX_JSGLHX = 18,
        HX_HLHX = 19,
        HX_HGLHX = 20,
        HX_WHBZH = 21,
        HX_XYSJHX = 22,
        BRAK_CAL = 23,
        HX_WHDPVMAS = 33,
    }

    /// <summary>
    /// Steps of a work mode; each step is the number its name ends with.
    /// </summary>
    public enum WORK_STATE : byte
    {
        /// <summary>
        /// Names from different modes share numbers, so a step number means nothing without its
        /// mode, and ToString on such a value may return any name that shares it.
        /// </summary>
        IDLE = 0,
        VMAS_0 = 0,
        JJHX_GLKZHX_0 = 0, JJHX_GLKZHX_1 = 1, JJHX_GLKZHX_2 = 2, JJHX_GLKZHX_3 = 3, JJHX_GLKZHX_14 = 14, JJHX_GLKZHX_15 = 15,
        JJHX_GLJZHX_0 = 0, JJHX_GLJZHX_1 = 1, JJHX_GLJZHX_2 = 2, JJHX_GLJZHX_3 = 3, JJHX_GLJZHX_14 = 14, JJHX_GLJZHX_15 = 15,
        JSGLHX_0 = 0, JSGLHX_1 = 1, JSGLHX_2 = 2, JSGLHX_3 = 3, JSGLHX_14 = 14, JSGLHX_15 = 15,
        /// <summary>
        /// Only this mode has a step 4.
        /// </summary>
        XYSJHX_0 = 0, XYSJHX_1 = 1, XYSJHX_2 = 2, XYSJHX_3 = 3, XYSJHX_4 = 4, XYSJHX_14 = 14, XYSJHX_15 = 15,
        HLHX_0 = 0, HLHX_1 = 1, HLHX_2 = 2, HLHX_3 = 3, HLHX_14 = 14, HLHX_15 = 15,
        HGLHX_0 = 0, HGLHX_1 = 1, HGLHX_2 = 2, HGLHX_3 = 3, HGLHX_14 = 14, HGLHX_15 = 15,
        BZH_0 = 0, BZH_1 = 1, BZH_2 = 2, BZH_3 = 3, BZH_14 = 14, BZH_15 = 15,
        /// <summary>
        /// Brake has no steps 1 to 3, only 0, 14 and 15.
        /// </summary>
        Brake_0 = 0, Brake_14 = 14, Brake_15 = 15,
    }
}
