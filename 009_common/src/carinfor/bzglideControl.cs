namespace carinfor
{
    /// <summary>
    /// 标准滑行数据表控制类：变载荷滑行写 bzglide.ini。
    /// </summary>
    public class bzglideControl
    {
        public void writeBzGlideIni(bzglide data)
        {
            recordIni.write(data, "bzglide.ini");
        }
    }

    /// <summary>
    /// 变载荷滑行记录。
    /// </summary>
    public class bzglide
    {
        public string hxqj;
        public string acdt;
        public string ccdt;
        public string wc;
        public string pd;
        public string diw;
        public string bdjg;
        public string starttime;
        public string endtime;
        public string glidetime;
        public string xz;
    }
}
