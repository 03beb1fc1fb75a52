namespace Exhaust
{
    /// <summary>
    /// 实时尾气排放物
    /// </summary>
    public class yhrRealTimePfwsszl
    {
        /// <summary>
        /// 实时尾气排放物CO
        /// </summary>
        public double SSCO
        {
            // Per-reading CO emission. The total over the whole run is ZCO in yhrRealTimePfzzl.
            get;
            set;
        }

        /// <summary>
        /// 实时尾气排放物SSCO2
        /// </summary>
        public double SSCO2
        {
            // Per-reading CO2 emission. yhrRealTimeTotalData has no counterpart to SSNO in
            // this class.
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
        /// 实时尾气排放物SSNO
        /// </summary>
        public double SSNO
        {
            get;
            set;
        }
    }
}
