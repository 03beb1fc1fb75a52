/*
 * Groups independent boolean flags for an instrument's state: warm-up, zeroing, measuring, leak
 * testing, calibration steps and the isYdj unit.
 */
using System.IO.Ports;


namespace Exhaust
{
    /// <summary>
    /// As a struct, each copy is a separate snapshot, and every flag starts false.
    /// </summary>
    public struct NOxrealstatus
    {
        public bool isPreparing;   //仪器正在进行预热
        public bool isReady;    //仪器完成预热--气缸压到零位，启动泵排气
        public bool isBusy;  //采集信号交换
        public bool isNeedZero; //开机必须及时调零，不然会停止测量
        public bool isZeroing;//正在调零
        public bool isZeroSuccess; //调零成功完成

        public bool isTesting; //正在测量，产生数据流了
        public bool isLowFlow;  //气路流量过低

        public bool isLeakTesting;  //气密性测试
        public bool isNoLeak; //通过气密性测试

        public bool isAirTesting;
        public bool isBackTesting;


        /// <summary>
        /// Each calibration uses a pair of flags, one for in progress and one for succeeded;
        /// nothing here keeps them mutually exclusive.
        /// </summary>
        public bool isCaliPressure;    //正在校准大气压力
        public bool isCaliPressureSuccess;   //大气压校准成功
        public bool isCaliOilTemp;  //正在校准油温
        public bool isCaliOilTempSuccess;  //油温校准成功
        public bool isCaliCO2;  //正在校准CO2
        public bool isCaliCO2Success;   //CO2校准成功
        public bool isCaliNO;  //正在校准NO
        public bool isCaliNOSuccess;   //NO校准成功

        public bool isYdjConnected;
        public bool isYdjTempOK;
        public bool isYdjClean;// 固态绿灯常亮，只是排气烟道探头老化
        public bool isYdjReady;// 固态绿灯常亮，只是排气烟道探头老化
    }

}
