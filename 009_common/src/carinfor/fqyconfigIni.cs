namespace carinfor
{
    /// <summary>
    /// 标准气配置读取类：废气仪 fqyconfig.ini，NOx分析仪 noxfqyconfig.ini，节 [config]。
    /// </summary>
    public class fqyconfigIni
    {
        public fqyconfigInfdata getfqyConfigIni()
        {
            return recordIni.read<fqyconfigInfdata>("fqyconfig.ini", "config");
        }

        public fqyconfigInfdata getNOfxyConfigIni()
        {
            return recordIni.read<fqyconfigInfdata>("noxfqyconfig.ini", "config");
        }
    }

    /// <summary>
    /// 标准气瓶号、PEF、NO2检查开关和各浓度点的标准值。
    /// </summary>
    public class fqyconfigInfdata
    {
        public string BqNO_zero;
        public string BqNO_low;
        public string BqNO_midlow;
        public string BqNO_midhigh;
        public string BqNO_high;
        public double PEF;
        public bool IsCheckNO2;
        //零点
        public double O2_zero;
        public double Co2_zero;
        public double No_zero;
        public double No2_zero;
        //低浓度
        public double Co_low;
        public double Co2_low;
        public double Hc_low;
        public double No_low;
        public double No2_low;
        //中低浓度
        public double Co_midlow;
        public double Hc_midlow;
        public double Co2_midlow;
        public double No_midlow;
        public double No2_midlow;
        //中高浓度
        public double Co_midhigh;
        public double Hc_midhigh;
        public double Co2_midhigh;
        public double No_midhigh;
        public double No2_midhigh;
        //高浓度
        public double Co_high;
        public double Co2_high;
        public double Hc_high;
        public double No_high;
        public double No2_high;
    }
}
