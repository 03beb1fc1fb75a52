namespace Exhaust
{
    /// <summary>
    /// 烧掉的氧动态数据（不包括排放物）
    /// </summary>
    public class yhrRealTimeYh
    {
        /// <summary>
        /// 动态气体烧掉的时间
        /// </summary>
        public int CHECKTIME
        {
            // Dilution time in whole units, as an int, unlike the double oxygen values.
            get;
            set;
        }

        /// <summary>
        /// 实时气体烧掉的氧
        /// </summary>
        public double SSYH
        {
            // Oxygen consumed for the current reading only.
            get;
            set;
        }

        /// <summary>
        /// 总烧掉的氧  包括前处理 
        /// </summary>
        public double ZYH
        {
            // Cumulative oxygen consumed, which includes the pre-treatment stage, so it is at
            // least as large as the sum of the per-reading values.
            get;
            set;
        }
    }
}
