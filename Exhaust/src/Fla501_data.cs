namespace Exhaust
{
    /// <summary>
    /// 废气仪实时数据（Fla501，无NO2）
    /// </summary>
    public class Fla501_data
    {
        /// <summary>
        /// CO，%
        /// </summary>
        public double CO { get; set; }
        /// <summary>
        /// CO2，%
        /// </summary>
        public double CO2 { get; set; }
        /// <summary>
        /// O2，%
        /// </summary>
        public double O2 { get; set; }
        /// <summary>
        /// HC，10^-6
        /// </summary>
        public double HC { get; set; }
        /// <summary>
        /// NO，10^-6
        /// </summary>
        public double NO { get; set; }
        /// <summary>
        /// 环境温度，℃
        /// </summary>
        public double HJWD { get; set; }
        /// <summary>
        /// 环境湿度，%
        /// </summary>
        public double SD { get; set; }
        /// <summary>
        /// 环境大气压，kPa
        /// </summary>
        public double HJYL { get; set; }
        /// <summary>
        /// 发动机转速，r/min
        /// </summary>
        public double ZS { get; set; }
    }
}
