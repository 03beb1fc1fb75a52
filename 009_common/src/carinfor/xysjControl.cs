namespace carinfor
{
    /// <summary>
    /// 响应时间数据表控制类：写 xysjData.ini。
    /// </summary>
    public class xysjControl
    {
        public void writeBzGlideIni(xysjData data)
        {
            recordIni.write(data, "xysjData.ini");
        }
    }

    /// <summary>
    /// 稳定车速准备滑行车速车阻（响应时间）记录。
    /// </summary>
    public class xysjData
    {
        public string Sd;
        public string StartForce;
        public string EndForce;
        public string StartPower;
        public string EndPower;
        public string XyTime;
        public string WdTime;
        public string lx;
        public string xysjpd;
        public string wdsjpd;
        public string maxforce;
        public string maxforcexz;
        public string maxfpd;
        public string xysjxz;
        public string wdsjxz;
        public string Bdjg;
    }
}
