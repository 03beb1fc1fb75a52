namespace Exhaust
{
    /// <summary>
    /// 尾气动态状态数据
    /// </summary>
    public class yhrRealTimeStatus
    {
        /// <summary>
        /// 预热状态位
        /// </summary>
        public int 预热状态位 { get; set; }
        /// <summary>
        /// 反吹状态位
        /// </summary>
        public int 反吹状态位 { get; set; }
        /// <summary>
        /// 背景空气测定状态位
        /// </summary>
        public int 背景空气测定状态位 { get; set; }
        /// <summary>
        /// 环境空气测定状态位
        /// </summary>
        public int 环境空气测定状态位 { get; set; }
        /// <summary>
        /// 泄露检查状态位
        /// </summary>
        public int 泄露检查状态位 { get; set; }
        /// <summary>
        /// HC残留测定状态位
        /// </summary>
        public int HC残留测定状态位 { get; set; }
        /// <summary>
        /// 气体调零状态位
        /// </summary>
        public int 气体调零状态位 { get; set; }
        /// <summary>
        /// 气路低流量警告
        /// </summary>
        public int 气路低流量警告 { get; set; }
        /// <summary>
        /// 等待调零位
        /// </summary>
        public int 等待调零位 { get; set; }
        /// <summary>
        /// 调零方式位
        /// </summary>
        public int 调零方式位 { get; set; }
        /// <summary>
        /// 系统忙状态位
        /// </summary>
        public int 系统忙状态位 { get; set; }
        /// <summary>
        /// 泄露检查结果位
        /// </summary>
        public int 泄露检查结果位 { get; set; }
        /// <summary>
        /// 碳氢残留测定结果位
        /// </summary>
        public int 碳氢残留测定结果位 { get; set; }
        /// <summary>
        /// 气体调零结果位
        /// </summary>
        public int 气体调零结果位 { get; set; }
        /// <summary>
        /// 燃料类型
        /// </summary>
        public int 燃料类型 { get; set; }
        /// <summary>
        /// 流量调零标志位
        /// </summary>
        public int 流量调零标志位 { get; set; }
        /// <summary>
        /// 流量调零结果位
        /// </summary>
        public int 流量调零结果位 { get; set; }
        /// <summary>
        /// 流量压力状态位
        /// </summary>
        public int 流量压力状态位 { get; set; }
        /// <summary>
        /// 流量温度状态位
        /// </summary>
        public int 流量温度状态位 { get; set; }
        /// <summary>
        /// 流量状态
        /// </summary>
        public string 流量状态 { get; set; }
        /// <summary>
        /// CO2修正状态
        /// </summary>
        public int CO2修正状态 { get; set; }
    }
}
