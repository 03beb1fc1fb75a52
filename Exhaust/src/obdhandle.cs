using System.IO.Ports;
using System.Runtime.InteropServices;

namespace Exhaust
{
    /// <summary>
    /// Pack = 1 with sequential layout removes padding, so the byte fields sit right next to the
    /// doubles and the struct's size and field offsets follow declaration order exactly.
    /// Reordering, adding or retyping a field changes the layout.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    public struct obdDesrealdata//柴油表结构体
    {
        /// <summary>
        /// The struct opens with two header bytes and closes with two trailer bytes around the
        /// double readings. Keep them in place so the layout stays the same.
        /// </summary>
        public byte framehead;//帧头
        public byte length;//帧长度
        public double ymkd;  //烟度
        public double speed;//车速
        public double power;//发动机负荷
        public double rotatespeed;//转速
        public double jql;//进气量
        public double zyyl;//燃油耗
        public double hyl;//SCR后NOX
        public double nond;//NO传感器
        public double nspsl;//喷射量
        public double wd; //增压温度
        public double klbjqyc; //前颗粒捕集器压差
        public double EGRkd;// EGR开度
        public double rypsyl;//SCR喷射量
        public double yw;//冷却液温度
        public double nqywd;//前氧温度
        public double by1;//无参数名
        public double by2;
        /// <summary>
        /// cs and frameend must stay after every double, since they close the packed layout.
        /// </summary>
        public byte cs;//测试结构
        public byte frameend;//帧尾

    }
    /// <summary>
    /// This uses the same packed layout as the diesel struct, but with its own fields, so the two
    /// layouts are not interchangeable.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    public struct obdGasrealdata//汽油表结构体
    {
        public byte framehead;//帧头
        public byte length;//帧长度
        public double jqmjdkd;  //节气门开度
        public double jsfhz;//计算负荷值  
        public double qycgqxh; //前氧传感器信号
        public double lambda;   //空燃比
        public double speed;//汽车速度
        public double rotatespeed;//转速
        public double jql;//进气量
        public double jqyl;//进气压力
        public double yw;//冷却液温度
        public double nqywd;//前氧温度
        public double by1;//无参数名
        public double by2;
        public byte cs;//测试结构
        public byte frameend;//帧尾

    }
    /// <summary>
    /// Each monitor value is held as a string, so any parsing or formatting happens wherever these
    /// fields are filled or read.
    /// </summary>
    public struct obdIUPRinf//IUPR
    {
        public string chqGroup1;//催化器监控1
        public string chqGroup2;
        public string qycgqGroup1;//前氧传感器监控1
        public string qycgqGroup2;
        public string hycgqGroup1;
        public string hycgqGroup2;
        public string EVAP;  //EVAP
        public string EGR; //EGR
        public string VVT;
        public string GPFGroup1;
        public string GPFGroup2;
        public string eckqpsxt;  //二次空气排放系统
    }
    public struct obdMILinf
    {
        public string MILcode;
        public string MILodo;
    }


    public struct obdReadyinf//OBD就绪状态
    {
        public string obddesc;//故障情况
        public string status;//故障状态
    }
    public struct obdcarinf//通讯协议读取的基础信息
    {
        public string vin;//VIN码信息
        public string odbyq; //OBD备用协议
        public string odo;//里程表
    }
    public struct obdinf//其他信息
    {
        public string controllername;//控制器名字
        public string calID;
        public string CVN;
    }

}
