/*
 * Holds fourteen vibration values, each with an upper and a lower bound, as plain public doubles
 * with no logic. As a struct it is copied on assignment, and every field is 0.0 until set.
 */
namespace Dynamometer
{
    public struct DynVbrationData
    {
        /// <summary>
        /// Eight gb3847 values keyed by suffixes 90 down to 20 in steps of ten.
        /// </summary>
        public double vbration_gb3847_90; //3847
        public double vbration_gb3847_80;
        public double vbration_gb3847_70;
        public double vbration_gb3847_60;
        public double vbration_gb3847_50;
        public double vbration_gb3847_40;
        public double vbration_gb3847_30;
        public double vbration_gb3847_20;
        /// <summary>
        /// Six gb18285 values whose suffixes are 50, 48, 40, 32, 25 and 16, which are not evenly
        /// spaced.
        /// </summary>
        public double vbration_gb18285_50; //18285
        public double vbration_gb18285_48;
        public double vbration_gb18285_40;
        public double vbration_gb18285_32;
        public double vbration_gb18285_25;
        public double vbration_gb18285_16;



        /// <summary>
        /// The _max group repeats the same fourteen keys in the same order, so each value has
        /// exactly one upper field.
        /// </summary>
        public double vbration_gb3847_90_max; //3847
        public double vbration_gb3847_80_max;
        public double vbration_gb3847_70_max;
        public double vbration_gb3847_60_max;
        public double vbration_gb3847_50_max;
        public double vbration_gb3847_40_max;
        public double vbration_gb3847_30_max;
        public double vbration_gb3847_20_max;
        public double vbration_gb18285_50_max; //18285
        public double vbration_gb18285_48_max;
        public double vbration_gb18285_40_max;
        public double vbration_gb18285_32_max;
        public double vbration_gb18285_25_max;
        public double vbration_gb18285_16_max;





        /// <summary>
        /// The _min group repeats the keys once more, and nothing in the struct keeps min at or
        /// below max.
        /// </summary>
        public double vbration_gb3847_90_min; //3847
        public double vbration_gb3847_80_min;
        public double vbration_gb3847_70_min;
        public double vbration_gb3847_60_min;
        public double vbration_gb3847_50_min;
        public double vbration_gb3847_40_min;
        public double vbration_gb3847_30_min;
        public double vbration_gb3847_20_min;
        public double vbration_gb18285_50_min; //18285
        public double vbration_gb18285_48_min;
        public double vbration_gb18285_40_min;
        public double vbration_gb18285_32_min;
        public double vbration_gb18285_25_min;
        public double vbration_gb18285_16_min;

    }
}
