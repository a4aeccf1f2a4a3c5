using System.Collections.Generic;

namespace RenreZa.app
{
    /// <summary>
    /// 系统配置,启动时由 Splash 从 inf.xml 和 MeterList.xml 读入
    /// </summary>
    static class Cinf
    {
        /// <summary>
        /// 演示模式
        /// </summary>
        public static bool isDemo;
        /// <summary>
        /// 串口名称
        /// </summary>
        public static string portName;
        /// <summary>
        /// 波特率
        /// </summary>
        public static int baudRate;
        /// <summary>
        /// 串口接收超时(毫秒)
        /// </summary>
        public static int readTimeOut;
        /// <summary>
        /// 每条命令前及每轮采集后的间隔(毫秒)
        /// </summary>
        public static int UITime;
        /// <summary>
        /// 发送后等待应答的时间(毫秒)
        /// </summary>
        public static int UsbTime;
        /// <summary>
        /// 数值倍率,通信中的整数除以它为显示值
        /// </summary>
        public static int meterPD;
        /// <summary>
        /// 仪表型号名称
        /// </summary>
        public static string meterName;
        /// <summary>
        /// 仪表型号ID
        /// </summary>
        public static int meterId;
        /// <summary>
        /// 监控的仪表通道列表
        /// </summary>
        public static List<CMeterAttrib> meterAttibList = new List<CMeterAttrib>();
    }
}
