using System;

namespace carinfor
{
    /// <summary>
    /// 标准滑行系数表控制类：惯量测试写 inertness.ini，寄生功率曲线验证写 xsglData.ini。
    /// </summary>
    public class inertnessControl
    {
        public void writeInertnessIni(inertness data)
        {
            recordIni.write(data, "inertness.ini");
        }

        public bool writeXsglData(xsglData data)
        {
            try
            {
                recordIni.write(data, "xsglData.ini");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }

    /// <summary>
    /// 惯量测试记录。
    /// </summary>
    public class inertness
    {
        public string TestMethod;
        public string T1power;
        public string T2power;
        public string StartSpeed;
        public string EndSpeed;
        public string force1_1;
        public string force1_2;
        public string force1_3;
        public string force2_1;
        public string force2_2;
        public string force2_3;
        public string Acd1_1;
        public string Acd1_2;
        public string Acd1_3;
        public string Acd1;
        public string Acd2_1;
        public string Acd2_2;
        public string Acd2_3;
        public string Acd2;
        public string Diw_1;
        public string Diw_2;
        public string Diw_3;
        public string Diw;
        public string Diw_bc;
        public string Diw_sc;
        public string Pd;
        public string Wc;
        public string Hxsj;
        public string Bz;
        public string Bdjg;
    }

    /// <summary>
    /// 寄生功率曲线验证数据（最多10行），每行一项，写入时以逗号连接。
    /// </summary>
    public struct xsglData
    {
        public string[] testtime;
        public string[] testdata;
        public string[] testpd;
    }
}
