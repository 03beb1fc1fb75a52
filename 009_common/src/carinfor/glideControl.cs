namespace carinfor
{
    /// <summary>
    /// 滑行系数表控制类：加载滑行写 glide.ini。
    /// </summary>
    public class glideControl
    {
        public void writeGlideIni(glide data)
        {
            recordIni.write(data, "glide.ini");
        }
    }

    /// <summary>
    /// 加载滑行记录。
    /// </summary>
    public class glide
    {
        public string lx;
        public string hxqj;
        public string mysd;
        public string plhp;
        public string ihp;
        public string acdt;
        public string ccdt;
        public string wc;
        public string pd;
        public string bdjg;
        public string diw;
        public string glidetime;
        public string starttime;
        public string endtime;
        public string xz;
    }
}
