namespace Exhaust
{
    /// <summary>
    /// 动态尾气数据类
    /// </summary>
    public class yhrRealTimeData
    {
        /// <summary>
        ///  实时CO
        /// </summary>
        public double CO { get; set; }
        /// <summary>
        /// 实时CO2
        /// </summary>
        public double CO2 { get; set; }
        /// <summary>
        /// 实时HC
        /// </summary>
        public double HC { get; set; }
        /// <summary>
        /// 实时NO
        /// </summary>
        public double NO { get; set; }
        /// <summary>
        /// 密度修正系数
        /// </summary>
        public double PEF { get; set; }
        /// <summary>
        /// 实时气路压力
        /// </summary>
        public double QLYL { get; set; }
        /// <summary>
        /// 环境温度
        /// </summary>
        public double HJWD { get; set; }
        /// <summary>
        /// 环境压力
        /// </summary>
        public double HJYL { get; set; }
        /// <summary>
        /// 环境湿度
        /// </summary>
        public double HJSD { get; set; }
        /// <summary>
        /// 实时标准流量
        /// </summary>
        public double BZLL { get; set; }
        /// <summary>
        /// 实时非标状态流量
        /// </summary>
        public double FBZLL { get; set; }
        /// <summary>
        /// 采样气路压力
        /// </summary>
        public double XSYL { get; set; }
        /// <summary>
        /// 采样气路温度
        /// </summary>
        public double XSWD { get; set; }
    }
}
