namespace Exhaust
{
    /// <summary>
    /// 不透光烟度计实时数据
    /// </summary>
    public class Flb_100_smoke
    {
        /// <summary>
        /// 光吸收系数k，m^-1
        /// </summary>
        public double K { get; set; }
        /// <summary>
        /// 不透光度，%
        /// </summary>
        public double N { get; set; }
        /// <summary>
        /// 烟度实时碰撞值，%
        /// </summary>
        public double Ns { get; set; }
        /// <summary>
        /// 转速，r/min
        /// </summary>
        public double Zs { get; set; }
        /// <summary>
        /// 油温，℃
        /// </summary>
        public double Yw { get; set; }
    }
}
