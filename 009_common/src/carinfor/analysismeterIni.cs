namespace carinfor
{
    /// <summary>
    /// 废气仪检查结果写入类：每个检查点一个 INI 文件（文件名由调用者给出）。
    /// </summary>
    public class analysismeterIni
    {
        public void writeanalysismeterIni(analysismeterInidata data, string fileName)
        {
            recordIni.write(data, fileName);
        }

        public void writeFxyLeakCheckIni(fxyLeakCheckData data, string fileName)
        {
            recordIni.write(data, fileName);
        }
    }

    /// <summary>
    /// 废气仪检查记录：标准值(bz)、测量值(clz)、误差(pc/abswc)、限值(absxz/relxz)、判定(pd)。
    /// </summary>
    public class analysismeterInidata
    {
        public string BqNo;
        public string Pef;
        public string c3h8;
        public float Cobz;
        public float Coclz;
        public float Co2bz;
        public float Co2clz;
        public float Nobz;
        public float Noclz;
        public float No2bz;
        public float No2clz;
        public float Hcbz;
        public float Hcclz;
        public string lx;
        public string o2bz;
        public string o2clz;
        public string o2pc;
        public string o2abswc;
        public string o2pd;
        public string o2absxz;
        public string o2relxz;
        public string hcabsxz;
        public string hcrelxz;
        public string coabsxz;
        public string corelxz;
        public string co2absxz;
        public string co2relxz;
        public string noabsxz;
        public string norelxz;
        public string no2absxz;
        public string no2relxz;
        public int Jzds;
        public string Gdjz;
        public string Bzsm;
        public string Copc;
        public string Co2pc;
        public string Hcpc;
        public string Nopc;
        public string No2pc;
        public string coabswc;
        public string co2abswc;
        public string hcabswc;
        public string noabswc;
        public string no2abswc;
        public string copd;
        public string co2pd;
        public string hcpd;
        public string nopd;
        public string no2pd;
        public string Bdjg;
        public string Starttime;
        //响应时间（单点检查的高浓度点）
        public double T90HC;
        public double T90NO;
        public double T90NO2;
        public double T90CO;
        public double T90CO2;
        public double T95HC;
        public double T95NO;
        public double T95NO2;
        public double T95CO;
        public double T95CO2;
        public double T10HC;
        public double T10NO;
        public double T10NO2;
        public double T10CO;
        public double T10CO2;
        public double T5HC;
        public double T5NO;
        public double T5NO2;
        public double T5CO;
        public double T5CO2;
        public string XYSJPD;
        public string XYSJALARM;
    }

    /// <summary>
    /// 泄漏检查记录。
    /// </summary>
    public class fxyLeakCheckData
    {
        public string starttime;
        public string leakresult;
        public string checkresult;
    }
}
