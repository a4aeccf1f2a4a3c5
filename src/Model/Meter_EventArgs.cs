using System;

namespace RenreZa.Model
{
    /// <summary>
    /// 仪表设置按钮事件参数
    /// </summary>
    public class Meter_EventArgs : EventArgs
    {
        /// <summary>
        /// 仪表地址
        /// </summary>
        public int m_Addr { get; set; }
        /// <summary>
        /// 仪表通道,从1开始
        /// </summary>
        public int m_Channel { get; set; }
    }
}
