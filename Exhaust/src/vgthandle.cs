/*
 * Declares value records for one gas-analysis reading: sixteen double measurements, sixteen
 * boolean status flags and three temperature and pressure values. The types only hold data;
 * nothing here fills or checks them.
 */
using System.IO.Ports;
using System.Runtime.InteropServices;


namespace Exhaust
{
    /// <summary>
    /// Sequential layout keeps declaration order, so reordering or inserting a field shifts every
    /// later offset that marshaled code sees.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]//泵
    public struct vgt100data
    {
        public double hc;
        public double co;
        public double co2;
        public double o2;
        public double no;
        public double no2;
        public double nox;
        public double zs;
       public double yw;
        public double ll;
       public double pef;
        public double lambda;
        public double N;
        public double Ns;
        public double K;
        public double yqwd;
    };

    /// <summary>
    /// When marshaled, each bool defaults to a four-byte Win32 BOOL rather than one byte.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]//泵
    public struct vgtStatusData
    {
        public bool isTesting;
        public bool isWaiting;
        public bool isPreparing;
        public bool isBlowing;
        public bool isLeakChecking;
        public bool isGasChecking;
        public bool isZeroing;
        public bool isGasCalibrating;
        public bool isLowFlow;
        public bool isLeakFail;
        public bool isNeedZero;
        public bool isHCTesting;
        public bool isZeroSuccess;
        public bool isHCTestSuccess;
        public bool isYdjNormal;
        public bool isYdjReady;
    };
    public struct vgtTempData//Vgt温度数据
    {
        public double  wd;//当前排烟温度
        public double  sd; //试管样气温度
        public double dqy;//当前样气压力

    };
}
