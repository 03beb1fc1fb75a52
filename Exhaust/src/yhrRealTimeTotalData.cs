namespace Exhaust
{
    /// <summary>
    /// 动态尾气总排放参数
    /// </summary>
    public class yhrRealTimeTotalData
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
        /// <summary>
        /// 实时尾气排放物CO
        /// </summary>
        public double SSCO
        {
            // Combines the concentration and flow fields of yhrRealTimeData with the per-reading
            // emissions of yhrRealTimePfwsszl and the oxygen values of yhrRealTimeYh. It omits NO,
            // SSNO and the environment fields, so copying between these classes drops them.
            get;
            set;
        }

        /// <summary>
        /// 实时尾气排放物SSCO2
        /// </summary>
        public double SSCO2
        {
            get;
            set;
        }

        /// <summary>
        /// 实时尾气排放物SSHC
        /// </summary>
        public double SSHC
        {
            get;
            set;
        }
        /// <summary>
        /// 动态气体烧掉的时间
        /// </summary>
        public int CHECKTIME
        {
            // Same meaning as yhrRealTimeYh.CHECKTIME. It is kept as an int so values copy across
            // without conversion.
            get;
            set;
        }

        /// <summary>
        /// 实时气体烧掉的氧
        /// </summary>
        public double SSYH
        {
            get;
            set;
        }

        /// <summary>
        /// 总烧掉的氧  包括前处理 
        /// </summary>
        public double ZYH
        {
            // Cumulative value including pre-treatment, matching yhrRealTimeYh.ZYH.
            get;
            set;
        }
    }
}
