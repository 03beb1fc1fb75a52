using System;
using System.Runtime.InteropServices;


namespace Exhaust
{
    /// <summary>
    /// Container for per-second record layouts, one nested struct per test method. Each record
    /// starts with framehead and length, and ends with frameend.
    /// </summary>
    public class dataSecondsModel
    {
        #region VMAS秒数据
        /// <summary>
        /// VMAS per-second record. It uses default struct packing, so padding may follow the
        /// one-byte framehead. Its layout is not byte-compatible with the Pack = 1 layout of
        /// sdsRealData.
        /// </summary>
        public struct VmasRealData
        {
            /// <summary>
            /// 包头
            /// </summary>
            public byte framehead;
            /// <summary>
            /// 长度
            /// </summary>
            public Int32 length;
            /// <summary>
            /// 检测序号
            /// </summary>
            public int jcsxh;
            /// <summary>
            /// 工况类型
            /// </summary>
            public int gklx;
            /// <summary>
            /// HC实测浓度
            /// </summary>
            public double hccsgk;
            /// <summary>
            /// CO实测浓度
            /// </summary>
            public double cocsgk;
            /// <summary>
            /// CO2实测浓度
            /// </summary>
            public double co2csgk;
            /// <summary>
            /// NO实测浓度
            /// </summary>
            public double nocsgk;
            /// <summary>
            /// NO2实测浓度
            /// </summary>
            public double no2csgk;
            /// <summary>
            /// O2实测割阀系数
            /// </summary>
            public double o2csgkfxy;
            /// <summary>
            /// O2实测流量计
            /// </summary>
            public double o2csgkllj;
            /// <summary>
            /// O2环境浓度
            /// </summary>
            public double o2hjnd;
            /// <summary>
            /// 实际流量
            /// </summary>
            public double sjll;
            /// <summary>
            /// 标准流量
            /// </summary>
            public double bzll;
            /// <summary>
            /// 尾气稀释修正流量
            /// </summary>
            public double qcwqll;
            /// <summary>
            /// HC排放质量
            /// </summary>
            public double hcpfzl;
            /// <summary>
            /// CO排放质量
            /// </summary>
            public double copfzl;
            /// <summary>
            /// NO排放质量
            /// </summary>
            public double nopfzl;
            /// <summary>
            /// NO2排放质量
            /// </summary>
            public double no2pfzl;
            /// <summary>
            /// 车速
            /// </summary>
            public double cs;
            /// <summary>
            /// 标准车速
            /// </summary>
            public double bzss;
            /// <summary>
            /// 发动机转速
            /// </summary>
            public int fdjzs;
            /// <summary>
            /// 测功机加载功率
            /// </summary>
            public double csgkzjzgl;
            /// <summary>
            /// 测功机加速功率
            /// </summary>
            public double csgkjsgl;
            /// <summary>
            /// 测功机总输功率
            /// </summary>
            public double csgkzsgl;
            /// <summary>
            /// 扭矩
            /// </summary>
            public double nl;
            /// <summary>
            /// 扭距
            /// </summary>
            public double nj;
            /// <summary>
            /// 采样流量计当前压力
            /// </summary>
            public double csgklljdqyl;
            /// <summary>
            /// 采样流量计温度
            /// </summary>
            public double csgklljwd;
            /// <summary>
            /// 实测环境温度
            /// </summary>
            public double csgkhjwd;
            /// <summary>
            /// 实测环境当前压力
            /// </summary>
            public double csgkhjdqyl;
            /// <summary>
            /// 实测环境相对湿度
            /// </summary>
            public double csgkhjxdsd;
            /// <summary>
            /// 稀释修正系数
            /// </summary>
            public double csgkxsxzxs;
            /// <summary>
            /// 湿度修正系数
            /// </summary>
            public double csgksdxzxs;
            /// <summary>
            /// 烟度
            /// </summary>
            public double ssb;
            /// <summary>
            /// 废气仪高量压力
            /// </summary>
            public double fxyglyl;
            /// <summary>
            /// 过量空气系数
            /// </summary>
            public double glkqxs;
            /// <summary>
            /// 累积稀释计量
            /// </summary>
            public double ljxsjl;
            /// <summary>
            /// 当前时间戳
            /// </summary>
            public DateTime dqsjc;

            /// <summary>
            /// 备用1
            /// </summary>
            public double by1;
            /// <summary>
            /// 备用2
            /// </summary>
            public double by2;
            /// <summary>
            /// 备用3
            /// </summary>
            public double by3;
            /// <summary>
            /// 备用4
            /// </summary>
            public double by4;
            /// <summary>
            /// 备用5
            /// </summary>
            public double by5;
            /// <summary>
            /// 备用6
            /// </summary>
            public double by6;
            /// <summary>
            /// OBD:空调请求
            /// </summary>
            public double obdjqmjdkd;
            /// <summary>
            /// OBD:实际负荷值
            /// </summary>
            public double obdjsfhz;
            /// <summary>
            /// OBD:前氧传感器
            /// </summary>
            public double obdqycgqxh;
            /// <summary>
            /// OBD:关键Lambda
            /// </summary>
            public double obdlambda;
            /// <summary>
            /// OBD:速度
            /// </summary>
            public double obdspeed;
            /// <summary>
            /// OBD:发动机转速
            /// </summary>
            public double obdrotatespeed;
            /// <summary>
            /// OBD:进气量
            /// </summary>
            public double obdjql;
            /// <summary>
            /// OBD:加油量
            /// </summary>
            public double obdjqyl;




            /// <summary>
            /// 包尾
            /// </summary>
            public byte frameend;
        }
        #endregion

        #region 双怠速工况秒数据
        /// <summary>
        /// Pack = 1 removes all padding: length starts at byte offset 1, right after framehead.
        /// Field order and types here define the marshaled byte layout, so reordering or retyping
        /// any field changes every later offset.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct sdsRealData
        {
            /// <summary>
            /// 包头
            /// </summary>
            public byte framehead;
            /// <summary>
            /// 长度
            /// </summary>
            public Int32 length;
            /// <summary>
            /// 检测序号
            /// </summary>
            public int jcsxh;
            /// <summary>
            /// 工况类型
            /// </summary>
            public int gklx;
            /// <summary>
            /// HC实测浓度
            /// </summary>
            public double hccsgk;
            /// <summary>
            /// CO实测浓度
            /// </summary>
            public double cocsgk;
            /// <summary>
            /// CO2实测浓度
            /// </summary>
            public double co2csgk;
            /// <summary>
            /// O2实测割阀系数
            /// </summary>
            public double o2csgkfxy;
            /// <summary>
            /// 烟度值
            /// </summary>
            public double jyyw;
            /// <summary>
            /// 过量空气系数
            /// </summary>
            public double glkqxs;
            /// <summary>
            /// 发动机转速
            /// </summary>
            public int fdjzs;
            /// <summary>
            /// 环境温度
            /// </summary>
            public double wd;
            /// <summary>
            /// 环境湿度
            /// </summary>
            public double sd;
            /// <summary>
            /// 环境大气压
            /// </summary>
            public double qy;
            /// <summary>
            /// 当前时间戳
            /// </summary>
            public DateTime dqsjc;

            /// <summary>
            /// 备用
            /// </summary>
            public double by1;
            /// <summary>
            /// 备用
            /// </summary>
            public double by2;
            /// <summary>
            /// 备用
            /// </summary>
            public double by3;
            /// <summary>
            /// 备用
            /// </summary>
            public double by4;
            /// <summary>
            /// 备用
            /// </summary>
            public double by5;
            /// <summary>
            /// 备用
            /// </summary>
            public double by6;

            /// <summary>
            /// OBD:空调请求
            /// </summary>
            public double obdjqmjdkd;

            /// <summary>
            /// OBD:实际负荷值
            /// </summary>
            public double obdjsfhz;
            /// <summary>
            /// OBD:前氧传感器
            /// </summary>
            public double obdqycgqxh;
            /// <summary>
            /// OBD:关键Lambda
            /// </summary>
            public double obdlambda;
            /// <summary>
            /// OBD:速度
            /// </summary>
            public double obdspeed;
            /// <summary>
            /// OBD:发动机转速
            /// </summary>
            public double obdrotatespeed;
            /// <summary>
            /// OBD:进气量
            /// </summary>
            public double obdjql;
            /// <summary>
            /// OBD:加油量
            /// </summary>
            public double obdjqyl;




            /// <summary>
            /// 包尾
            /// </summary>
            public byte frameend;
        }
        #endregion

        #region 加载减速工况秒数据
        /// <summary>
        /// Lug-down per-second record. It has default packing, unlike sdsRealData. N and Ns hold
        /// the upper and lower NOx values, and noxnd and co2nd hold combined concentrations.
        /// </summary>
        public struct JzjsRealData
        {
            /// <summary>
            /// 包头
            /// </summary>
            public byte framehead;
            /// <summary>
            /// 长度
            /// </summary>
            public Int32 length;
            /// <summary>
            /// 检测序号
            /// </summary>
            public int jcsxh;
            /// <summary>
            /// 工况类型
            /// </summary>
            public int gklx;
            /// <summary>
            /// 车轮滑行功率
            /// </summary>
            public double cgjzh;
            /// <summary>
            /// 车速
            /// </summary>
            public double cs;
            /// <summary>
            /// 发动机转速
            /// </summary>
            public int fdjzs;
            /// <summary>
            /// 扭矩
            /// </summary>
            public double nl;
            /// <summary>
            /// 扭距
            /// </summary>
            public double nj;
            /// <summary>
            /// 环境温度
            /// </summary>
            public double wd;
            /// <summary>
            /// 环境大气压
            /// </summary>
            public double qy;
            /// <summary>
            /// 环境湿度
            /// </summary>
            public double sd;
            /// <summary>
            /// 目标滚动阻力消耗功率
            /// </summary>
            public double glxzxs;
            /// <summary>
            /// 目标风阻消耗功率
            /// </summary>
            public double  sdjzxs;
            /// <summary>
            /// 附带滑行功率
            /// </summary>
            public double lbgl;
            /// <summary>
            /// 轮边功率修正系数
            /// </summary>
            public double gxsxs;
            /// <summary>
            /// Nox上限浓度(NO和NO2总和)
            /// </summary>
            public double N;
            /// <summary>
            /// Nox下限浓度(NO和NO2总和)
            /// </summary>
            public double Ns;
            /// <summary>
            /// Nox检测合并浓度
            /// </summary>
            public double noxnd;
            /// <summary>
            /// CO2检测合并浓度
            /// </summary>
            public double co2nd;
            /// <summary>
            /// 当前时间戳
            /// </summary>
            public DateTime dqsjc;

            /// <summary>
            /// 备用
            /// </summary>
            public double by1;
            /// <summary>
            /// 备用
            /// </summary>
            public double by2;
            /// <summary>
            /// 备用
            /// </summary>
            public double by3;
            /// <summary>
            /// 备用
            /// </summary>
            public double by4;
            /// <summary>
            /// 备用
            /// </summary>
            public double by5;
            /// <summary>
            /// 备用
            /// </summary>
            public double by6;
            /// <summary>
            /// OBD:空调请求
            /// </summary>
            public double obdymkd;
            /// <summary>
            /// OBD:速度
            /// </summary>
            public double obdspeed;
            /// <summary>
            /// OBD:负荷
            /// </summary>
            public double obdpower;
            /// <summary>
            /// OBD:转速
            /// </summary>
            public double obdrotatespeed;
            /// <summary>
            /// OBD:流量
            /// </summary>
            public double obdjql;
            /// <summary>
            /// OBD:增压压力
            /// </summary>
            public double obdzyyl;
            /// <summary>
            /// OBD:混压
            /// </summary>
            public double obdhyl;
            /// <summary>
            /// OBD:扭门开度
            /// </summary>
            public double obdnond;
            /// <summary>
            /// OBD:尿素喷射水量
            /// </summary>
            public double obdnspsl;
            /// <summary>
            /// OBD:排气温度
            /// </summary>
            public double obdpqwd;
            /// <summary>
            /// OBD:空滤压差
            /// </summary>
            public double obdklbjqyc;
            /// <summary>
            /// OBD:EGR阀开度
            /// </summary>
            public double obdEGRkd;
            /// <summary>
            /// OBD:燃油喷射油量
            /// </summary>
            public double obdrypsyl;


            /// <summary>
            /// 包尾
            /// </summary>
            public byte frameend;
        }
        #endregion

        #region 稳态工况秒数据
        /// <summary>
        /// ASM steady-state per-second record with default packing. The field named cs here is a
        /// scavenging coefficient, not vehicle speed as in VmasRealData. nl and nj carry the
        /// opposite descriptions from the other structs.
        /// </summary>
        public struct AsmRealData
        {
            /// <summary>
            /// 包头
            /// </summary>
            public byte framehead;
            /// <summary>
            /// 长度
            /// </summary>
            public Int32 length;
            /// <summary>
            /// 检测序号
            /// </summary>
            public int jcsxh;
            /// <summary>
            /// 工况类型
            /// </summary>
            public int gklx;
            /// <summary>
            /// HC测量值
            /// </summary>
            public double hcclz;
            /// <summary>
            /// CO测量值
            /// </summary>
            public double coclz;
            /// <summary>
            /// NO测量值
            /// </summary>
            public double noclz;
            /// <summary>
            /// O2测量值
            /// </summary>
            public double o2clz;
            /// <summary>
            /// CO2测量值
            /// </summary>
            public double co2clz;
            /// <summary>
            /// 扫气系数
            /// </summary>
            public double cs;
            /// <summary>
            /// 过量空气系数
            /// </summary>
            public double glkqxs;
            /// <summary>
            /// HC修正值
            /// </summary>
            public double hcxzz;
            /// <summary>
            /// CO修正值
            /// </summary>
            public double coxzz;
            /// <summary>
            /// NO修正值
            /// </summary>
            public double noxzz;
            /// <summary>
            /// 发动机转速
            /// </summary>
            public int zs;
            /// <summary>
            /// 扭距
            /// </summary>
            public double nl;
            /// <summary>
            /// 扭力
            /// </summary>
            public double nj;
            /// <summary>
            /// 大磅秤观察负载功率
            /// </summary>
            public double dpcgjfz;
            /// <summary>
            /// 实际稀释修正系数
            /// </summary>
            public double xsxzxs;
            /// <summary>
            /// 湿度修正系数
            /// </summary>
            public double sdxzxs;
            /// <summary>
            /// 测功机加载功率
            /// </summary>
            public double csgkzjzgl;
            /// <summary>
            /// 测功机加速功率
            /// </summary>
            public double csgkjsgl;
            /// <summary>
            /// 测功机总输功率
            /// </summary>
            public double csgkzsgl;
            /// <summary>
            /// 环境温度
            /// </summary>
            public double wd;
            /// <summary>
            /// 环境大气压
            /// </summary>
            public double qy;
            /// <summary>
            /// 环境湿度
            /// </summary>
            public double sd;
            /// <summary>
            /// 油温
            /// </summary>
            public double yw;
            /// <summary>
            /// 当前时间戳
            /// </summary>
            public DateTime dqsjc;

            /// <summary>
            /// 备用
            /// </summary>
            public double by1;
            /// <summary>
            /// 备用
            /// </summary>
            public double by2;
            /// <summary>
            /// 备用
            /// </summary>
            public double by3;
            /// <summary>
            /// 备用
            /// </summary>
            public double by4;
            /// <summary>
            /// 备用
            /// </summary>
            public double by5;
            /// <summary>
            /// 备用
            /// </summary>
            public double by6;

            /// <summary>
            /// OBD:空调请求
            /// </summary>
            public double obdjqmjdkd;

            /// <summary>
            /// OBD:实际负荷值
            /// </summary>
            public double obdjsfhz;
            /// <summary>
            /// OBD:前氧传感器
            /// </summary>
            public double obdqycgqxh;
            /// <summary>
            /// OBD:关键Lambda
            /// </summary>
            public double obdlambda;
            /// <summary>
            /// OBD:速度
            /// </summary>
            public double obdspeed;
            /// <summary>
            /// OBD:发动机转速
            /// </summary>
            public double obdrotatespeed;
            /// <summary>
            /// OBD:进气量
            /// </summary>
            public double obdjql;
            /// <summary>
            /// OBD:加油量
            /// </summary>
            public double obdjqyl;
            /// <summary>
            /// 包尾
            /// </summary>
            public byte frameend;
        }
        #endregion

        #region 不透光烟度法秒数据
        /// <summary>
        /// 不透光烟度法秒数据
        /// </summary>
        public struct BtgRealData
        {
            /// <summary>
            /// 包头
            /// </summary>
            public byte framehead;
            /// <summary>
            /// 长度
            /// </summary>
            public Int32 length;
            /// <summary>
            /// 检测序号
            /// </summary>
            public int jcsxh;
            /// <summary>
            /// 工况类型
            /// </summary>
            public int gklx;
            /// <summary>
            /// 原度值
            /// </summary>
            public double ydz;
            /// <summary>
            /// 上限
            /// </summary>
            public double N;
            /// <summary>
            /// 下限
            /// </summary>
            public double Ns;
            /// <summary>
            /// 发动机转速
            /// </summary>
            public int fdjzs;
            /// <summary>
            /// 环境温度
            /// </summary>
            public double wd;
            /// <summary>
            /// 环境湿度
            /// </summary>
            public double sd;
            /// <summary>
            /// 环境大气压
            /// </summary>
            public double qy;
            /// <summary>
            /// 当前时间戳
            /// </summary>
            public DateTime dqsjc;

            /// <summary>
            /// 备用
            /// </summary>
            public double by1;
            /// <summary>
            /// 备用
            /// </summary>
            public double by2;
            /// <summary>
            /// 备用
            /// </summary>
            public double by3;
            /// <summary>
            /// 备用
            /// </summary>
            public double by4;
            /// <summary>
            /// 备用
            /// </summary>
            public double by5;
            /// <summary>
            /// 备用
            /// </summary>
            public double by6;
            /// <summary>
            /// OBD:空调请求
            /// </summary>
            public double obdymkd;
            /// <summary>
            /// OBD:速度
            /// </summary>
            public double obdspeed;
            /// <summary>
            /// OBD:负荷
            /// </summary>
            public double obdpower;
            /// <summary>
            /// OBD:转速
            /// </summary>
            public double obdrotatespeed;
            /// <summary>
            /// OBD:流量
            /// </summary>
            public double obdjql;
            /// <summary>
            /// OBD:增压压力
            /// </summary>
            public double obdzyyl;
            /// <summary>
            /// OBD:混压
            /// </summary>
            public double obdhyl;
            /// <summary>
            /// OBD:扭门开度
            /// </summary>
            public double obdnond;
            /// <summary>
            /// OBD:尿素喷射水量
            /// </summary>
            public double obdnspsl;
            /// <summary>
            /// OBD:排气温度
            /// </summary>
            public double obdpqwd;
            /// <summary>
            /// OBD:空滤压差
            /// </summary>
            public double obdklbjqyc;
            /// <summary>
            /// OBD:EGR阀开度
            /// </summary>
            public double obdEGRkd;
            /// <summary>
            /// OBD:燃油喷射油量
            /// </summary>
            public double obdrypsyl;


            /// <summary>
            /// 包尾
            /// </summary>
            public byte frameend;
        }
        #endregion



    }
}
