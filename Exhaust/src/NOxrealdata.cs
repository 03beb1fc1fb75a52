namespace Exhaust
{
    /// <summary>
    /// NOx分析仪实时数据；带烟度计的分析仪同时给出烟度、转速和油温
    /// </summary>
    public class NOxrealdata
    {
        /// <summary>
        /// 废气实时值CO2，%
        /// </summary>
        public double CO2 { get; set; }
        /// <summary>
        /// 废气实时NO，10^-6
        /// </summary>
        public double NO { get; set; }
        /// <summary>
        /// 废气实时NO2，10^-6
        /// </summary>
        public double NO2 { get; set; }
        /// <summary>
        /// 废气实时值气压，kPa
        /// </summary>
        public double qlyl { get; set; }
        /// <summary>
        /// 光吸收系数k，m^-1
        /// </summary>
        public double K { get; set; }
        /// <summary>
        /// 烟度实时值（不透光度），%
        /// </summary>
        public double N { get; set; }
        /// <summary>
        /// 烟度实时碰撞值，%
        /// </summary>
        public double Ns { get; set; }
        /// <summary>
        /// 烟度实时值油温，℃
        /// </summary>
        public double yw { get; set; }
        /// <summary>
        /// 烟度实时值转速，r/min
        /// </summary>
        public double zs { get; set; }
    }
}
