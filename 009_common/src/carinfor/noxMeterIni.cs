using System;

namespace carinfor
{
    /// <summary>
    /// NOx分析仪检查结果写入类：每个检查点一个 INI 文件（文件名由调用者给出）。
    /// </summary>
    public class noxMeterIni
    {
        public void writeCheckIni(noxMeter data, string fileName)
        {
            recordIni.write(data, fileName);
        }
    }

    /// <summary>
    /// NOx分析仪检查记录。
    /// </summary>
    public class noxMeter
    {
        public string BqNo;
        public double co2bz;
        public double co2clz;
        public double nobz;
        public double noclz;
        public double no2bz;
        public double no2clz;
        public string co2absxz;
        public string co2relxz;
        public string noabsxz;
        public string norelxz;
        public string no2absxz;
        public string no2relxz;
        public double co2relwc;
        public double co2abswc;
        public double norelwc;
        public double noabswc;
        public double no2relwc;
        public double no2abswc;
        public bool co2pd;
        public bool nopd;
        public bool no2pd;
        public bool bdjg;
        public DateTime starttime;
        public DateTime endtime;
    }
}
