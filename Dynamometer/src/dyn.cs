/*
 * Picks one controller implementation from a version string and defines, in igbtParent, the
 * command set every implementation must provide. igbtControl builds that one object and stores it
 * in its igbt field, and all further work goes through that field. igbtParent keeps shared state
 * as plain public fields: register mirrors, timing values and the bpxcontrol link. Init_Bpq reads
 * its settings through the abstract getters and opens that link only when regcontrolmotormode is
 * 2. The non-abstract members also read and write correction and vibration values in one fixed INI
 * file through ini.INIIO.
 */
using System;
using System.Text;
using BpqFl;
namespace Dynamometer
{
    /// <summary>
    /// Wraps a single controller chosen at construction and does nothing else, so callers reach
    /// every command through igbt.
    /// </summary>
    public class igbtControl
    {
        /// <summary>
        /// Stays null when the version string matches none of the known ones, so callers must check
        /// it before use; being public, it can also be replaced later.
        /// </summary>
        public igbtParent igbt;
        /// <summary>
        /// Matching is exact and case-sensitive: "v8.1" selects IgbtController with argument 1, but
        /// "V8.1" or "v8.1 " with a trailing space matches nothing. enablefilter reaches only the
        /// IgbtController branches; both v10.3 branches ignore it.
        /// </summary>
        public igbtControl(String version,Boolean enablefilter=false)
        {
            if (version == "v7.1")
            {
                // The integer passed along does not follow the version digits: v7.1 maps to 0,
                // v8.1 to 1, v8.2 to 2 and v9.1 to 4, and no string here produces 3.
                igbt = new IgbtController(0,enablefilter);
            }
            else if (version == "v8.1")
            {
                igbt = new IgbtController(1,enablefilter);
            }
            else if (version == "v8.2")
            {
                igbt = new IgbtController(2,enablefilter);
            }
            else if (version == "v9.1")
            {
                igbt = new IgbtController(4,enablefilter);
            } else if (version == "v10.3")
            {
                // v10.3 uses the parameterless igbtv10_3 constructor and v10.3.2 the one taking 1.
                // The strings are compared whole, so the shorter one never captures the longer.
                igbt = new igbtv10_3();
            }
            else if (version == "v10.3.2")
            {
                igbt = new igbtv10_3(1);
            }
        }
    }
    /// <summary>
    /// Base for every controller object. Abstract members are the commands an implementation must
    /// supply, virtual members carry fallbacks, and the concrete members handle the INI file and
    /// the bpxcontrol link.
    /// </summary>
    public abstract class igbtParent
    {
        /// <summary>
        /// Private and fixed, so the three INI methods below all read and write the same file and
        /// subclasses cannot redirect them.
        /// </summary>
        private String configfile = "D:/环检配置文件/dyn.ini";
        /// <summary>
        /// These start at false and empty, and nothing in this class assigns them afterwards.
        /// </summary>
        public bool isInitSuucess = false;
        public String regverion = "";
        /// <summary>
        /// The first member is set to 0 and the rest count up, so PLHP_CUSTOMIZE is 5. A value of
        /// this type is taken by startJsglhx.
        /// </summary>
        public enum PLHP_STYLE
        {
            PLHP_GB3847 = 0,
            PLHP_HJT_HZ,
            PLHP_GB18285_ASM,
            PLHP_GB18285_VMAS,
            PLHP_JJF,
            PLHP_CUSTOMIZE
        }
        /// <summary>
        /// Counts from 0, giving BZH_CUSTOMIZE the value 3; taken by startBzhhx.
        /// </summary>
        public enum BZH_STYLE
        {
            BZH_GB18285=0,
            BZH_JJF_CY,
            BZH_JJF_QY,
            BZH_CUSTOMIZE
        }
        /// <summary>
        /// Counts from 0, giving JZHX_CUSTOMIZE the value 2; taken by startHglhx.
        /// </summary>
        public enum JZHX_STYLE
        {
            JZHX_GB3847 = 0,
            JZHX_GB18285,
            JZHX_CUSTOMIZE
        }
        /// <summary>
        /// All three style fields start at their custom member, and nothing in this class changes
        /// them.
        /// </summary>
        public PLHP_STYLE plhpStyle = PLHP_STYLE.PLHP_CUSTOMIZE;
        public BZH_STYLE bzhStyle = BZH_STYLE.BZH_CUSTOMIZE;
        public JZHX_STYLE jzhxStyle = JZHX_STYLE.JZHX_CUSTOMIZE;
        /// <summary>
        /// Null until Init_Bpq succeeds with motor mode 2; Init_Bpq sets it back to null if the
        /// link fails to open.
        /// </summary>
        public BpqFl.bpxcontrol bpq = null;
        /// <summary>
        /// Starts at 0.82; this class neither reads nor writes it anywhere else.
        /// </summary>
        public float bpqxs = 0.82f;

        /// <summary>
        /// Content numbers select a register group. The name numbers that follow restart at 1
        /// inside each group, so a name number means something only when paired with its content
        /// number. For example, readReg(RELAY_CONTENT, RELAY_MOTORPOWER) sends group 3, entry 4.
        /// </summary>
        public const byte VERSION_CONTENT = 0;
        public const byte FORCE_CONTENT = 1;
        public const byte SPEED_CONTENT = 2;
        public const byte RELAY_CONTENT = 3;
        public const byte CONTROL_CONTENT = 4;
        public const byte MACHINE_CONTENT = 5;

        /// <summary>
        /// The force group uses 1 to 4 for the CH entries, 5 to 8 for XS, 9 to 12 for ZERO and 13
        /// for CHANELCOUNT; each set matches the regforce fields with the same suffix further down.
        /// </summary>
        public const byte VERSION_NAME = 1;
        public const byte FORCE_CH1 = 1;
        public const byte FORCE_CH2 = 2;
        public const byte FORCE_CH3 = 3;
        public const byte FORCE_CH4 = 4;
        public const byte FORCE_XS1 = 5;
        public const byte FORCE_XS2 = 6;
        public const byte FORCE_XS3 = 7;
        public const byte FORCE_XS4 = 8;
        public const byte FORCE_ZERO1 = 9;
        public const byte FORCE_ZERO2 = 10;
        public const byte FORCE_ZERO3 = 11;
        public const byte FORCE_ZERO4 = 12;
        public const byte FORCE_CHANELCOUNT = 13;


        /// <summary>
        /// Speed names run from 1 to 3 and relay names from 1 to 9, each restarting at 1 as in the
        /// other groups.
        /// </summary>
        public const byte SPEED_DIAMETER = 1;
        public const byte SPEED_PULSE = 2;
        public const byte SPEED_XS = 3;
        public const byte RELAY_LIFTUP = 1;
        public const byte RELAY_LIFTDOWN = 2;
        public const byte RELAY_MOTORSTART = 3;
        public const byte RELAY_MOTORPOWER = 4;
        public const byte RELAY_FAN = 5;
        public const byte RELAY_BRAKE1 = 6;
        public const byte RELAY_BRAKE2 = 7;
        public const byte RELAY_BRAKE3 = 8;
        public const byte RELAY_BRAKE4 = 9;
        /// <summary>
        /// Control numbers run from 1 to 15 and then jump to 17 for CONTROL_MOTORXH; no constant
        /// here uses 16.
        /// </summary>
        public const byte CONTROL_PID_SPEED_KP=1;
        public const byte CONTROL_PID_SPEED_KI=2;
        public const byte CONTROL_PID_SPEED_KD = 3;
        public const byte CONTROL_PID_FORCE_KP = 4;
        public const byte CONTROL_PID_FORCE_KI = 5;
        public const byte CONTROL_PID_FORCE_KD = 6;
        public const byte CONTROL_ZLMK_STARTVALUE = 7;
        public const byte CONTROL_STARTSPEED = 8;
        public const byte CONTROL_MAXDUTY = 9;
        public const byte CONTROL_MAXCURRENT = 10;
        public const byte CONTROL_LIFTTIME = 11;
        public const byte CONTROL_MOTORMODE = 12;
        public const byte CONTROL_MOTORBAUDRATE = 13;
        public const byte CONTROL_MASKNEGPOWER = 14;
        public const byte CONTROL_FREQUENCY = 15;
        public const byte CONTROL_MOTORXH = 17;
        /// <summary>
        /// Machine names use 1 to 4, matched in order by regmachineInertness and the three
        /// regmachineLoss fields.
        /// </summary>
        public const byte MACHINE_GLIDE = 1;
        public const byte MACHINE_LOSS_A = 2;
        public const byte MACHINE_LOSS_B = 3;
        public const byte MACHINE_LOSS_C=4;
        /// <summary>
        /// Default arguments on an abstract method are bound from the type the caller uses. A call
        /// through an igbtParent reference always gets these defaults, even if an override declares
        /// different ones.
        /// </summary>
        public abstract bool Init_Comm(string PortName, String LinkString,String serverIP="192.168.22.230",String localIP="192.168.22.237",int serverPort=10012,int localPort=10013);
        /// <summary>
        /// Reads the bpxcontrol settings through the getters, then has three outcomes. It returns
        /// false when getBPQMethod returns false. It returns true without touching bpq when the
        /// motor mode is not 2. With mode 2 it returns true only if the link opens. If the mode is
        /// not 2, bpq keeps whatever value it already had.
        /// </summary>
        public bool Init_Bpq()
        {
            // The results of these five calls are not checked; only getBPQMethod decides the
            // outcome. The base readReg returns false and does nothing, so this read has an effect
            // only where a subclass overrides it.
            getBPQXH();
            getBPQCOM();
            getBPQBAUDRATE();
            getBPQXS();
            readReg(RELAY_CONTENT, RELAY_MOTORPOWER);
            if (getBPQMethod())
            {
                // This class reads regcontrolmotormode, regcontrolmotorxh, bpq_COM and
                // bpq_Baudrate here but never assigns them, so they must already hold the board's
                // values, whether set by the calls above or by earlier code. On a fresh object the
                // mode is 0, and the link is never opened.
                if (regcontrolmotormode == 2)
                {
                    bpq = new bpxcontrol(regcontrolmotorxh);
                    if (bpq.Init_Comm(bpq_COM, bpq_Baudrate))
                        return true;
                    else
                    {
                        // Dropping the failed object means a link that failed to open is never
                        // left in bpq.
                        bpq = null;
                        return false;
                    }
                }
                else
                    return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Every command from here on returns bool and has no body, so each concrete subclass must
        /// implement all of them.
        /// </summary>
        public abstract bool closeIgbt();
        public abstract bool startSpeedControl(float speed);
        public abstract bool setSpeedControlValue(float speed);
        public abstract bool startForceControl(ushort force);
        public abstract bool setForceControlValue(float force);
        public abstract bool startPowerControl(float power);
        public abstract bool setPowerControlValue(float power);
        public abstract bool startDutyControl(ushort duty);
        public abstract bool exitControl();
        /// <summary>
        /// Text results come back through out parameters, as in demarcateForce and demarcateSpeed.
        /// </summary>
        public abstract bool demarcateForce(byte demarcatechanel, short demarcateforcevalue, out string demarcateresult);
        public abstract bool turnOnMotor(float speedvalue);
        public abstract bool demarcateSpeed(float speedvalue, out string demarcateresult);
        public abstract bool turnOffMotor();
        public abstract bool startGlKzhx();
        public abstract bool startGlJzhx();
        /// <summary>
        /// The style enums above are taken only by startJsglhx, startHglhx and startBzhhx; the
        /// other start methods take plain numbers and flags.
        /// </summary>
        public abstract bool startJsglhx(PLHP_STYLE style, float starthxspeed, float starttimerspeed, float endspeed, bool isbrake, ushort brakeduty);
        public abstract bool startHlhx(float starthxspeed, float starttimerspeed, float endtimerspeed, ushort forcevalue, bool isbrake, ushort brakeduty);
        public abstract bool startHglhx(JZHX_STYLE style, float starthxspeed, float starttimerspeed, float endtimerspeed, byte powermode, float powervalue, bool isbrake, ushort brakeduty);
        public abstract bool startBzhhx(BZH_STYLE style, float starthxspeed, float starttimerspeed, float endtimerspeed, bool isbrake, ushort brakeduty, float xs);
        public abstract bool startXysj(byte itemnumber, bool isbrake, ushort brakeduty);
        public abstract bool startBrake(ushort brakeduty);
        public abstract bool exitCalibration();
        public abstract bool startVmas(ushort jzzl);
        public abstract bool exitVmas();
        public abstract bool liftup();
        public abstract bool liftdown();
        public abstract bool turnOnFan();
        public abstract bool turnOffFan();
        public abstract bool turnOnRelay(byte relay);
        public abstract bool turnOffRelay(byte relay);
        public abstract bool startCacDistance();
        public abstract bool stopCacDistance();
        public abstract bool clearDistance();
        public abstract bool clearKey();
        public abstract bool clearForce();
        public abstract bool getDiameter();
        public abstract bool getPulseCount();
        public abstract bool getForceCount();
        public abstract bool getForceChanel();
        /// <summary>
        /// Write methods take the new values as arguments. Get methods take none and return only a
        /// bool, so any value they fetch can reach the caller only through object state, such as
        /// the public fields below.
        /// </summary>
        public abstract bool writeSpeedPara(float diameter, int pulsecount);
        public abstract bool writeForceCount(byte forcecount);
        public abstract bool writeForceChanel(byte chanel);
        public abstract bool writeForceXs(byte chanel, float xs);
        public abstract bool getForcePID();
        public abstract bool getSpeedPID();
        public abstract bool writeForcePID(float kp, float ki, float kd);
        public abstract bool writeSpeedPID(float kp, float ki, float kd);
        /// <summary>
        /// is10cbzx defaults to false on these methods. As with Init_Comm, the default comes from
        /// the declared type at the call site.
        /// </summary>
        public abstract bool writeDIW(float diw, bool is10cbzx = false);
        public abstract bool getDIW(bool is10cbzx = false);
        public abstract bool getPLHPxs(bool is10cbzx = false);
        public abstract bool writeBPQMethod(byte value);
        public abstract bool getBPQMethod();
        public abstract bool writeBPQXH(byte xh);
        public abstract bool writeBPQCOM(String com);
        public abstract bool writeBPQBAUDRATE(String baudrate);
        public abstract bool writeBPQXS(float xs);
        public abstract bool getBPQXH();
        public abstract bool getBPQCOM();
        public abstract bool getBPQBAUDRATE();
        public abstract bool getBPQXS();
        public abstract bool writePLHPxs(float a, float b, float c, bool is10cbzx = false);
        /// <summary>
        /// The fallbacks fall into two groups. The four real-data methods, saveRegToEEPROM and
        /// resetDefault return true. readForceData, readReg and all setReg overloads return false.
        /// A subclass that does not override readReg therefore turns the register read in Init_Bpq
        /// into a no-op.
        /// </summary>
        public virtual bool getOnceRealData()
        {
            return true;
        }
        public virtual bool getContinousRealData()
        {
            return true;
        }
        public virtual bool stopContinousRealData()
        {
            return true;
        }
        public virtual bool getForceRealData()
        {
            return true;
        }
        public virtual bool readForceData()
        {
            return false;
        }
        /// <summary>
        /// The overloads differ only by value type, so the compiler picks one from the argument's
        /// static type. A literal 5 binds to the byte version. 300 does not fit a byte and binds to
        /// short, because short is preferred over ushort. 70000 fits neither and binds to float.
        /// Cast explicitly when the register width matters.
        /// </summary>
        public virtual  bool setReg(byte contentNo, byte nameNo, byte value)
        {
            return false;
        }
        public virtual bool setReg(byte contentNo, byte nameNo, short value)
        {
            return false;
        }
        public virtual bool setReg(byte contentNo, byte nameNo, ushort value)
        {
            return false;
        }
        public virtual bool setReg(byte contentNo, byte nameNo, float value)
        {
            return false;
        }
        public virtual bool setReg(byte contentNo, byte nameNo, String value)
        {
            return false;
        }
        public virtual bool readReg(byte contentNo, byte nameNo)
        {
            return false;
        }
        /// <summary>
        /// Without an override, a caller gets true here even though nothing was saved or reset.
        /// </summary>
        public virtual bool saveRegToEEPROM()
        {
            return true;
        }
        public virtual bool resetDefault(byte lx)
        {
            return true;
        }

        /// <summary>
        /// Public and never assigned in this class; any code holding the object can read or replace
        /// them.
        /// </summary>
        public realData realdata;
        public forceData forcedata;
        /// <summary>
        /// The force, speed, relay, control and machine groups each have one field per name
        /// constant, in the same order as the constants. Init_Bpq reads only regcontrolmotormode
        /// and regcontrolmotorxh among them.
        /// </summary>
        public byte regforcech1;
        public byte regforcech2;
        public byte regforcech3;
        public byte regforcech4;
        public float regforcexs1;
        public float regforcexs2;
        public float regforcexs3;
        public float regforcexs4;
        public short regforcezero1;
        public short regforcezero2;
        public short regforcezero3;
        public short regforcezero4;
        public byte regforcechcount;
        public float regspeeddiameter;
        public ushort regspeedpulsecount;
        public float regspeedxs;
        public byte regrelayliftup;
        public byte regrelayliftdown;
        public byte regrelaymotorstart;
        public byte regrelaymotorpower;
        public byte regrelayfan;
        public byte regrelaybrake1;
        public byte regrelaybrake2;
        public byte regrelaybrake3;
        public byte regrelaybrake4;
        public float regcontrolspeedkp;
        public float regcontrolspeedki;
        public float regcontrolspeedkd;
        public float regcontrolforcekp;
        public float regcontrolforceki;
        public float regcontrolforcekd;
        public ushort regcontrolzlmkstartvalue;
        public float regcontrolstartspeed;
        public ushort regcontrolmaxduty;
        public ushort regcontrolmaxcurrent;
        public int regcontrollifttime;
        public byte regcontrolmotormode;
        /// <summary>
        /// Init_Bpq opens the link with the string bpq_Baudrate, not with this int field.
        /// </summary>
        public int regcontrolmotorbuadrate;
        public byte regcontrolmasknegpower;
        public byte regcontrolfrequency;
        public byte regcontrolmotorxh;
        public float regmachineInertness;
        public float regmachineLossA;
        public float regmachineLossB;
        public float regmachineLossC;

        /// <summary>
        /// Eleven plhp values with eight start and end time pairs, four bzh values, and eight jzhx
        /// values with two time pairs. This class only declares them; as public fields, any holder
        /// of the object can read or write them.
        /// </summary>
        public double plhp_t1;
        public double plhp_t2;
        public double plhp_t3;
        public double plhp_t4;
        public double plhp_t5;
        public double plhp_t6;
        public double plhp_t7;
        public double plhp_t8;
        public double plhp_t9;
        public double plhp_t10;
        public double plhp_t11;
        public DateTime plhp_starttime1;
        public DateTime plhp_starttime2;
        public DateTime plhp_starttime3;
        public DateTime plhp_starttime4;
        public DateTime plhp_starttime5;
        public DateTime plhp_starttime6;
        public DateTime plhp_starttime7;
        public DateTime plhp_starttime8;
        public DateTime plhp_endtime1;
        public DateTime plhp_endtime2;
        public DateTime plhp_endtime3;
        public DateTime plhp_endtime4;
        public DateTime plhp_endtime5;
        public DateTime plhp_endtime6;
        public DateTime plhp_endtime7;
        public DateTime plhp_endtime8;

        public double bzh_t1;
        public double bzh_t2;
        public double bzh_t3;
        public double bzh_t4;

        public double jzhx_t1;
        public double jzhx_t2;
        public double jzhx_t3;
        public double jzhx_t4;
        public double jzhx_t5;
        public double jzhx_t6;
        public double jzhx_t7;
        public double jzhx_t8;

        public DateTime jzhx_starttime1;
        public DateTime jzhx_starttime2;
        public DateTime jzhx_endtime1;
        public DateTime jzhx_endtime2;
        /// <summary>
        /// Passed unchanged by Init_Bpq to bpq.Init_Comm.
        /// </summary>
        public String bpq_COM;
        public String bpq_Baudrate;

        /// <summary>
        /// Reads nine correction values and the auto flag from the parameters section into a fresh
        /// DynCompentData. Nothing is cached, so each call reads the file again.
        /// </summary>
        public DynCompentData getDynCompentData()
        {
            DynCompentData data = default(DynCompentData);
            StringBuilder cfg = new StringBuilder();
            // Length 2048 matches the size argument passed with the builder on every read. The
            // same builder is reused for each key, so every read depends on the call replacing the
            // previous contents.
            cfg.Length = 2048;
            // A missing key falls back to "0" and parses to 0.0. A key that is present but holds
            // non-numeric text makes double.Parse throw, and parsing follows the current culture,
            // so the file's decimal separator has to match it.
            ini.INIIO.GetPrivateProfileString("参数", "惯量误差", "0", cfg, 2048, configfile);
            // Keys and fields are paired by hand, one line each; a mismatched key name silently
            // leaves its field at 0.
            data.DiWear = double.Parse(cfg.ToString());
            ini.INIIO.GetPrivateProfileString("参数", "加载滑行误差", "0", cfg, 2048, configfile);
            data.ClutchWear = double.Parse(cfg.ToString());
            ini.INIIO.GetPrivateProfileString("参数", "加载滑行柴油10", "0", cfg, 2048, configfile);
            data.ClutchWearCy10 = double.Parse(cfg.ToString());
            ini.INIIO.GetPrivateProfileString("参数", "加载滑行柴油20", "0", cfg, 2048, configfile);
            data.ClutchWearCy20 = double.Parse(cfg.ToString());
            ini.INIIO.GetPrivateProfileString("参数", "加载滑行柴油30", "0", cfg, 2048, configfile);
            data.ClutchWearCy30 = double.Parse(cfg.ToString());
            ini.INIIO.GetPrivateProfileString("参数", "加载滑行汽油4", "0", cfg, 2048, configfile);
            data.ClutchWearQy4 = double.Parse(cfg.ToString());
            ini.INIIO.GetPrivateProfileString("参数", "加载滑行汽油11", "0", cfg, 2048, configfile);
            data.ClutchWearQy11 = double.Parse(cfg.ToString());
            ini.INIIO.GetPrivateProfileString("参数", "加载滑行汽油15", "0", cfg, 2048, configfile);
            data.ClutchWearQy15 = double.Parse(cfg.ToString());
            ini.INIIO.GetPrivateProfileString("参数", "变载荷滑行误差", "0", cfg, 2048, configfile);
            data.BrakeWear = double.Parse(cfg.ToString());

            // Only an exact "Y" sets auto. "y", "yes" or a missing key (default "N") all give
            // false.
            ini.INIIO.GetPrivateProfileString("参数", "auto", "N", cfg, 2048, configfile);
            data.auto = (cfg.ToString() == "Y") ? true : false;
            return data;
        }
        /// <summary>
        /// Reads 42 values from the vibration section: a base, a _max and a _min entry for each of
        /// eight GB3847 keys (90 down to 20) and six GB18285 keys (50, 48, 40, 32, 25, 16).
        /// </summary>
        public DynVbrationData getDynVbrationData()
        {
            DynVbrationData data = default(DynVbrationData);
            StringBuilder cfg = new StringBuilder();
            cfg.Length = 2048;

            // Same fallback rules as getDynCompentData: absent keys read as 0, and non-numeric
            // text throws, so the first bad key ends the method without a result.
            ini.INIIO.GetPrivateProfileString("振动参数", "GB3847_90", "0", cfg, 2048, configfile);
            data.vbration_gb3847_90 = double.Parse(cfg.ToString());
            ini.INIIO.GetPrivateProfileString("振动参数", "GB3847_80", "0", cfg, 2048, configfile);
            data.vbration_gb3847_80 = double.Parse(cfg.ToString());
            ini.INIIO.GetPrivateProfileString("振动参数", "GB3847_70", "0", cfg, 2048, configfile);
            data.vbration_gb3847_70 = double.Parse(cfg.ToString());
            ini.INIIO.GetPrivateProfileString("振动参数", "GB3847_60", "0", cfg, 2048, configfile);
            data.vbration_gb3847_60 = double.Parse(cfg.ToString());
            ini.INIIO.GetPrivateProfileString("振动参数", "GB3847_50", "0", cfg, 2048, configfile);
            data.vbration_gb3847_50 = double.Parse(cfg.ToString());
            ini.INIIO.GetPrivateProfileString("振动参数", "GB3847_40", "0", cfg, 2048, configfile);
            data.vbration_gb3847_40 = double.Parse(cfg.ToString());
            ini.INIIO.GetPrivateProfileString("振动参数", "GB3847_30", "0", cfg, 2048, configfile);
            data.vbration_gb3847_30 = double.Parse(cfg.ToString());
            ini.INIIO.GetPrivateProfileString("振动参数", "GB3847_20", "0", cfg, 2048, configfile);
            data.vbration_gb3847_20 = double.Parse(cfg.ToString());
            ini.INIIO.GetPrivateProfileString("振动参数", "GB18285_50", "0", cfg, 2048, configfile);
            data.vbration_gb18285_50 = double.Parse(cfg.ToString());
            ini.INIIO.GetPrivateProfileString("振动参数", "GB18285_48", "0", cfg, 2048, configfile);
            data.vbration_gb18285_48 = double.Parse(cfg.ToString());
            ini.INIIO.GetPrivateProfileString("振动参数", "GB18285_40", "0", cfg, 2048, configfile);
            data.vbration_gb18285_40 = double.Parse(cfg.ToString());
            ini.INIIO.GetPrivateProfileString("振动参数", "GB18285_32", "0", cfg, 2048, configfile);
            data.vbration_gb18285_32 = double.Parse(cfg.ToString());
            ini.INIIO.GetPrivateProfileString("振动参数", "GB18285_25", "0", cfg, 2048, configfile);
            data.vbration_gb18285_25 = double.Parse(cfg.ToString());
            ini.INIIO.GetPrivateProfileString("振动参数", "GB18285_16", "0", cfg, 2048, configfile);
            data.vbration_gb18285_16 = double.Parse(cfg.ToString());
            
            
            
            // The _max block repeats the same fourteen keys in the same order, with the suffix
            // added.
            ini.INIIO.GetPrivateProfileString("振动参数", "GB3847_90_max", "0", cfg, 2048, configfile);
            data.vbration_gb3847_90_max = double.Parse(cfg.ToString());
            ini.INIIO.GetPrivateProfileString("振动参数", "GB3847_80_max", "0", cfg, 2048, configfile);
            data.vbration_gb3847_80_max = double.Parse(cfg.ToString());
            ini.INIIO.GetPrivateProfileString("振动参数", "GB3847_70_max", "0", cfg, 2048, configfile);
            data.vbration_gb3847_70_max = double.Parse(cfg.ToString());
            ini.INIIO.GetPrivateProfileString("振动参数", "GB3847_60_max", "0", cfg, 2048, configfile);
            data.vbration_gb3847_60_max = double.Parse(cfg.ToString());
            ini.INIIO.GetPrivateProfileString("振动参数", "GB3847_50_max", "0", cfg, 2048, configfile);
            data.vbration_gb3847_50_max = double.Parse(cfg.ToString());
            ini.INIIO.GetPrivateProfileString("振动参数", "GB3847_40_max", "0", cfg, 2048, configfile);
            data.vbration_gb3847_40_max = double.Parse(cfg.ToString());
            ini.INIIO.GetPrivateProfileString("振动参数", "GB3847_30_max", "0", cfg, 2048, configfile);
            data.vbration_gb3847_30_max = double.Parse(cfg.ToString());
            ini.INIIO.GetPrivateProfileString("振动参数", "GB3847_20_max", "0", cfg, 2048, configfile);
            data.vbration_gb3847_20_max = double.Parse(cfg.ToString());
            ini.INIIO.GetPrivateProfileString("振动参数", "GB18285_50_max", "0", cfg, 2048, configfile);
            data.vbration_gb18285_50_max = double.Parse(cfg.ToString());
            ini.INIIO.GetPrivateProfileString("振动参数", "GB18285_48_max", "0", cfg, 2048, configfile);
            data.vbration_gb18285_48_max = double.Parse(cfg.ToString());
            ini.INIIO.GetPrivateProfileString("振动参数", "GB18285_40_max", "0", cfg, 2048, configfile);
            data.vbration_gb18285_40_max = double.Parse(cfg.ToString());
            ini.INIIO.GetPrivateProfileString("振动参数", "GB18285_32_max", "0", cfg, 2048, configfile);
            data.vbration_gb18285_32_max = double.Parse(cfg.ToString());
            ini.INIIO.GetPrivateProfileString("振动参数", "GB18285_25_max", "0", cfg, 2048, configfile);
            data.vbration_gb18285_25_max = double.Parse(cfg.ToString());
            ini.INIIO.GetPrivateProfileString("振动参数", "GB18285_16_max", "0", cfg, 2048, configfile);
            data.vbration_gb18285_16_max = double.Parse(cfg.ToString());
            
            
            // The _min block follows the same pattern again, completing the 42 reads.
            ini.INIIO.GetPrivateProfileString("振动参数", "GB3847_90_min", "0", cfg, 2048, configfile);
            data.vbration_gb3847_90_min = double.Parse(cfg.ToString());
            ini.INIIO.GetPrivateProfileString("振动参数", "GB3847_80_min", "0", cfg, 2048, configfile);
            data.vbration_gb3847_80_min = double.Parse(cfg.ToString());
            ini.INIIO.GetPrivateProfileString("振动参数", "GB3847_70_min", "0", cfg, 2048, configfile);
            data.vbration_gb3847_70_min = double.Parse(cfg.ToString());
            ini.INIIO.GetPrivateProfileString("振动参数", "GB3847_60_min", "0", cfg, 2048, configfile);
            data.vbration_gb3847_60_min = double.Parse(cfg.ToString());
            ini.INIIO.GetPrivateProfileString("振动参数", "GB3847_50_min", "0", cfg, 2048, configfile);
            data.vbration_gb3847_50_min = double.Parse(cfg.ToString());
            ini.INIIO.GetPrivateProfileString("振动参数", "GB3847_40_min", "0", cfg, 2048, configfile);
            data.vbration_gb3847_40_min = double.Parse(cfg.ToString());
            ini.INIIO.GetPrivateProfileString("振动参数", "GB3847_30_min", "0", cfg, 2048, configfile);
            data.vbration_gb3847_30_min = double.Parse(cfg.ToString());
            ini.INIIO.GetPrivateProfileString("振动参数", "GB3847_20_min", "0", cfg, 2048, configfile);
            data.vbration_gb3847_20_min = double.Parse(cfg.ToString());
            ini.INIIO.GetPrivateProfileString("振动参数", "GB18285_50_min", "0", cfg, 2048, configfile);
            data.vbration_gb18285_50_min = double.Parse(cfg.ToString());
            ini.INIIO.GetPrivateProfileString("振动参数", "GB18285_48_min", "0", cfg, 2048, configfile);
            data.vbration_gb18285_48_min = double.Parse(cfg.ToString());
            ini.INIIO.GetPrivateProfileString("振动参数", "GB18285_40_min", "0", cfg, 2048, configfile);
            data.vbration_gb18285_40_min = double.Parse(cfg.ToString());
            ini.INIIO.GetPrivateProfileString("振动参数", "GB18285_32_min", "0", cfg, 2048, configfile);
            data.vbration_gb18285_32_min = double.Parse(cfg.ToString());
            ini.INIIO.GetPrivateProfileString("振动参数", "GB18285_25_min", "0", cfg, 2048, configfile);
            data.vbration_gb18285_25_min = double.Parse(cfg.ToString());
            ini.INIIO.GetPrivateProfileString("振动参数", "GB18285_16_min", "0", cfg, 2048, configfile);
            data.vbration_gb18285_16_min = double.Parse(cfg.ToString());
            // Returns normally even when every key was missing; in that case every field is 0.
            return data;
        }
        /// <summary>
        /// Writes the same 42 keys that getDynVbrationData reads, and returns true once every write
        /// has been issued.
        /// </summary>
        public bool saveDynVbrationData(DynVbrationData data)
        {
            // Format "0" rounds to a whole number, so 12.6 is stored as "13" and reloads as 13.0;
            // fractions do not survive a save followed by a load.
            ini.INIIO.WritePrivateProfileString("振动参数", "GB3847_90", data.vbration_gb3847_90.ToString("0"), configfile);
            ini.INIIO.WritePrivateProfileString("振动参数", "GB3847_80", data.vbration_gb3847_80.ToString("0"), configfile);
            ini.INIIO.WritePrivateProfileString("振动参数", "GB3847_70", data.vbration_gb3847_70.ToString("0"), configfile);
            ini.INIIO.WritePrivateProfileString("振动参数", "GB3847_60", data.vbration_gb3847_60.ToString("0"), configfile);
            ini.INIIO.WritePrivateProfileString("振动参数", "GB3847_50", data.vbration_gb3847_50.ToString("0"), configfile);
            ini.INIIO.WritePrivateProfileString("振动参数", "GB3847_40", data.vbration_gb3847_40.ToString("0"), configfile);
            ini.INIIO.WritePrivateProfileString("振动参数", "GB3847_30", data.vbration_gb3847_30.ToString("0"), configfile);
            ini.INIIO.WritePrivateProfileString("振动参数", "GB3847_20", data.vbration_gb3847_20.ToString("0"), configfile);
            ini.INIIO.WritePrivateProfileString("振动参数", "GB18285_50", data.vbration_gb18285_50.ToString("0"), configfile);
            ini.INIIO.WritePrivateProfileString("振动参数", "GB18285_48", data.vbration_gb18285_48.ToString("0"), configfile);
            ini.INIIO.WritePrivateProfileString("振动参数", "GB18285_40", data.vbration_gb18285_40.ToString("0"), configfile);
            ini.INIIO.WritePrivateProfileString("振动参数", "GB18285_32", data.vbration_gb18285_32.ToString("0"), configfile);
            ini.INIIO.WritePrivateProfileString("振动参数", "GB18285_25", data.vbration_gb18285_25.ToString("0"), configfile);
            ini.INIIO.WritePrivateProfileString("振动参数", "GB18285_16", data.vbration_gb18285_16.ToString("0"), configfile);



            // Key names must stay identical to those in getDynVbrationData, or a saved value will
            // come back as the 0 default.
            ini.INIIO.WritePrivateProfileString("振动参数", "GB3847_90_max", data.vbration_gb3847_90_max.ToString("0"), configfile);
            ini.INIIO.WritePrivateProfileString("振动参数", "GB3847_80_max", data.vbration_gb3847_80_max.ToString("0"), configfile);
            ini.INIIO.WritePrivateProfileString("振动参数", "GB3847_70_max", data.vbration_gb3847_70_max.ToString("0"), configfile);
            ini.INIIO.WritePrivateProfileString("振动参数", "GB3847_60_max", data.vbration_gb3847_60_max.ToString("0"), configfile);
            ini.INIIO.WritePrivateProfileString("振动参数", "GB3847_50_max", data.vbration_gb3847_50_max.ToString("0"), configfile);
            ini.INIIO.WritePrivateProfileString("振动参数", "GB3847_40_max", data.vbration_gb3847_40_max.ToString("0"), configfile);
            ini.INIIO.WritePrivateProfileString("振动参数", "GB3847_30_max", data.vbration_gb3847_30_max.ToString("0"), configfile);
            ini.INIIO.WritePrivateProfileString("振动参数", "GB3847_20_max", data.vbration_gb3847_20_max.ToString("0"), configfile);
            ini.INIIO.WritePrivateProfileString("振动参数", "GB18285_50_max", data.vbration_gb18285_50_max.ToString("0"), configfile);
            ini.INIIO.WritePrivateProfileString("振动参数", "GB18285_48_max", data.vbration_gb18285_48_max.ToString("0"), configfile);
            ini.INIIO.WritePrivateProfileString("振动参数", "GB18285_40_max", data.vbration_gb18285_40_max.ToString("0"), configfile);
            ini.INIIO.WritePrivateProfileString("振动参数", "GB18285_32_max", data.vbration_gb18285_32_max.ToString("0"), configfile);
            ini.INIIO.WritePrivateProfileString("振动参数", "GB18285_25_max", data.vbration_gb18285_25_max.ToString("0"), configfile);
            ini.INIIO.WritePrivateProfileString("振动参数", "GB18285_16_max", data.vbration_gb18285_16_max.ToString("0"), configfile);


            // Last of the three blocks. Every write targets the private config file, so every
            // subclass saves to the same place.
            ini.INIIO.WritePrivateProfileString("振动参数", "GB3847_90_min", data.vbration_gb3847_90_min.ToString("0"), configfile);
            ini.INIIO.WritePrivateProfileString("振动参数", "GB3847_80_min", data.vbration_gb3847_80_min.ToString("0"), configfile);
            ini.INIIO.WritePrivateProfileString("振动参数", "GB3847_70_min", data.vbration_gb3847_70_min.ToString("0"), configfile);
            ini.INIIO.WritePrivateProfileString("振动参数", "GB3847_60_min", data.vbration_gb3847_60_min.ToString("0"), configfile);
            ini.INIIO.WritePrivateProfileString("振动参数", "GB3847_50_min", data.vbration_gb3847_50_min.ToString("0"), configfile);
            ini.INIIO.WritePrivateProfileString("振动参数", "GB3847_40_min", data.vbration_gb3847_40_min.ToString("0"), configfile);
            ini.INIIO.WritePrivateProfileString("振动参数", "GB3847_30_min", data.vbration_gb3847_30_min.ToString("0"), configfile);
            ini.INIIO.WritePrivateProfileString("振动参数", "GB3847_20_min", data.vbration_gb3847_20_min.ToString("0"), configfile);
            ini.INIIO.WritePrivateProfileString("振动参数", "GB18285_50_min", data.vbration_gb18285_50_min.ToString("0"), configfile);
            ini.INIIO.WritePrivateProfileString("振动参数", "GB18285_48_min", data.vbration_gb18285_48_min.ToString("0"), configfile);
            ini.INIIO.WritePrivateProfileString("振动参数", "GB18285_40_min", data.vbration_gb18285_40_min.ToString("0"), configfile);
            ini.INIIO.WritePrivateProfileString("振动参数", "GB18285_32_min", data.vbration_gb18285_32_min.ToString("0"), configfile);
            ini.INIIO.WritePrivateProfileString("振动参数", "GB18285_25_min", data.vbration_gb18285_25_min.ToString("0"), configfile);
            ini.INIIO.WritePrivateProfileString("振动参数", "GB18285_16_min", data.vbration_gb18285_16_min.ToString("0"), configfile);
            return true;
        }
    }
}
