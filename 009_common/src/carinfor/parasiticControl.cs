namespace carinfor
{
    /// <summary>
    /// 寄生功率系数文件控制类：写 parasitic.ini。
    /// </summary>
    public class parasiticControl
    {
        public void writeParasiticIni(parasitic data)
        {
            recordIni.write(data, "parasitic.ini");
        }
    }

    /// <summary>
    /// 寄生功率滑行记录。
    /// </summary>
    public class parasitic
    {
        public string Diw;
        public string Starttime;
        public string Sdqj;
        public string Mysd;
        public string Acdt40;
        public string Acdt24;
        public string Plhp40;
        public string Plhp24;
        public string kssj;
        public string jssj;
        public string Hxsj;
        public string Jsgl;
        public string Ljhxsj;
        public string Bz;
        public string Bdjg;
        public string lx;
    }
}
