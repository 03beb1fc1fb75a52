namespace Exhaust
{
    /// <summary>
    /// 总的污染物质量，含前处理系统造成的（100%因子）
    /// </summary>
    public class yhrRealTimePfzzl
    {
        /// <summary>
        /// 动态气体稀释时间
        /// </summary>
        public  int ZTIME
        {
            // Dilution time for the totals, as an int, paired with the accumulated masses below.
            get;
            set;
        }

        /// <summary>
        /// 总的CO
        /// </summary>
        public double ZCO
        {
            // Total CO mass, including the contribution from the pre-treatment system.
            get;
            set;
        }

        /// <summary>
        /// 总的CO2
        /// </summary>
        public double ZCO2
        {
            get;
            set;
        }

        /// <summary>
        /// 总的HC
        /// </summary>
        public double ZHC
        {
            get;
            set;
        }

        /// <summary>
        /// 总的NO
        /// </summary>
        public double ZNO
        {
            get;
            set;
        }
    }
}
