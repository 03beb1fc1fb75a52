namespace carinfor
{
    /// <summary>
    /// 检测线设备配置读取类：equipconfig.ini 与 rotateconfig.ini，节 [config]。
    /// </summary>
    public class configIni
    {
        public equipmentConfigInfdata getEquipConfigIni()
        {
            return recordIni.read<equipmentConfigInfdata>("equipconfig.ini", "config");
        }

        public RotateConfigData getRotateConfigIni()
        {
            return recordIni.read<RotateConfigData>("rotateconfig.ini", "config");
        }
    }

    /// <summary>
    /// 检测线设备配置（废气仪、NOx分析仪、烟度计、测功机）。
    /// </summary>
    public class equipmentConfigInfdata
    {
        //废气仪
        public bool Fqyifpz;
        public string Fqyxh;
        public string Fqyck;
        public string Fqyckpzz;
        public bool isFqyNhSelfUse;
        public double lambdaXs;
        //NOx分析仪
        public bool NOxifpz;
        public string NOxXh;
        public string NOxCk;
        public string NOxCkpz;
        public bool NOxIsContainYDJ;
        //烟度计
        public bool Ydjifpz;
        public string Ydjxh;
        public string Ydjck;
        public string Ydjckpzz;
        public bool isYdjNhSelfUse;
        //测功机
        public bool Cgjifpz;
        public string Cgjxh;
        public string Cgjck;
        public string cgjckpzz;
        public string CGJ_ServerIP;
        public string CGJ_LocalIP;
        public int CGJ_ServerPort;
        public int CGJ_LocalPort;
        public string igbtVersion;
        public int CGJ10CB_FL;
        public int BrakePWM;
        //检测线
        public string TestStandard;
        public bool ManualSaveData;
        public int JCXLX;
        public string EISID;
    }

    /// <summary>
    /// 转速计配置：振动式(ZD)、点烟器(DY)、OBD转速计。
    /// </summary>
    public class RotateConfigData
    {
        public string CyZsjDefault;
        public bool ZsjIsEnable_ZD;
        public string ZsjXh_ZD;
        public string ZsjCom_ZD;
        public string ZsjPz_ZD;
        public bool ZsjIsEnable_DY;
        public string ZsjXh_DY;
        public string ZsjCom_DY;
        public string ZsjPz_DY;
        public bool ZsjIsEnable_OBD;
        public string ZsjXh_OBD;
        public string ZsjCom_OBD;
        public string ZsjPz_OBD;
    }
}
