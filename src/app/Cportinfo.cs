using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;

namespace RenreZa.app
{
    /// <summary>
    /// 串口
    /// </summary>
    class Cportinfo
    {
        /// <summary>
        /// 串口类
        /// </summary>
        public SerialPort seriaPort { get; set; }
        /// <summary>
        /// 串口信息构造函数
        /// </summary>
        public Cportinfo()
        {
            seriaPort = new SerialPort();
            
            // Both buffers are set before Open, when the port still accepts the sizes.
            this.seriaPort.ReadBufferSize = 12;
            this.seriaPort.WriteBufferSize = 12;
            //校验位设为无
            this.seriaPort.Parity = Parity.None;
            //数据位设为8
            this.seriaPort.DataBits = 8;
            //无握手
            this.seriaPort.Handshake = Handshake.None;
        }

        /// <summary>
        /// 打开配置
        /// </summary>
        public void OpenPort()
        {
            //先关闭串口才能打开串口
            if (seriaPort.IsOpen)
            {
                try
                {
                    seriaPort.Close();
                }
                catch (Exception exc)
                {
                    // Rethrowing with "throw exc" resets the stack trace to this line.
                    throw exc;
                }
            }
            try
            {

                // The name, baud rate, stop bits and timeout are read from Cinf on every open, so
                // new settings take effect on the next OpenPort call.
                seriaPort.PortName = Cinf.portName;//串口
                seriaPort.BaudRate = Cinf.baudRate;//波特率
                // With no parity, each frame is 1 start bit, 8 data bits and 2 stop bits, so 11
                // bits per byte.
                seriaPort.StopBits = StopBits.Two;//停止位设为2
                seriaPort.ReadTimeout = Cinf.readTimeOut;//接收超时
                seriaPort.Open();

            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// 关闭串口
        /// </summary>
        public void ClosePort()
        {
            if (seriaPort.IsOpen)
            {
                try
                {
                    seriaPort.Close();
                }
                catch (Exception exc)
                {
                    throw exc;
                }
            }
        }
    }
    class CMeterxy
    {
        /// <summary>
        /// 仪表地址
        /// </summary>
        public int Addr { get; set; }
        /// <summary>
        /// 仪表通道
        /// </summary>
        public int Channel { get; set; }
    }
    class CMeterAttrib
    {
        /// <summary>
        /// 仪表地址
        /// </summary>
        public int Addr { get; set; }
        /// <summary>
        /// 仪表通道
        /// </summary>
        public int Channel { get; set; }
        
        public bool DrSeries { get; set; }
        /// <summary>
        /// 报警1,为真报警灯亮
        /// </summary>
        public bool malm1 { get; set; }
        /// <summary>
        /// 报警2,为真报警灯亮
        /// </summary>
        public bool malm2 { get; set; }
        /// <summary>
        /// 报警3,为真报警灯亮
        /// </summary>
        public bool malm3 { get; set; }
        /// <summary>
        /// 输出状态,从1开始,1为继电器1动作,2为继电器2动作,3为继电器3动作,0为无继电器动作
        /// </summary>
        public int mout { get; set; }
        /// <summary>
        /// 参数设定值1及单位
        /// </summary>
        public string msv { get; set; }
        /// <summary>
        /// 出现继电器操作的次数,完成继电器操作设置为0
        /// </summary>
        public int outtimes { get; set; }
        /// <summary>
        /// 串口通信中无应答或者收到异常码用func<127来区分
        /// </summary>
        public int errortimes { get; set; }

    }

    /// <summary>
    /// 数据添加数据库类
    /// </summary>
    public class Cinsert
    {
        /// <summary>
        /// 仪表读数: 如 pv = "111" mv = "万吨/小时"
        /// </summary>
        public string Pv { get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        public int Addr { get; set; }
        /// <summary>
        /// 通道
        /// </summary>
        public int Channel { get; set; }
        /// <summary>
        /// 仪表ID
        /// </summary>
        public int MeterID { get; set; }
    }

    /// <summary>
    /// When a message is stored in hash-based collections, its equality also depends on time, not
    /// only on id.
    /// </summary>
    public class CMess
    {
        /// <summary>
        /// 1.不遵循Modebus RTU规则   
        /// 2.仪表无应答
        /// 3.485接口异常
        /// 4.仪表返回异常码
        /// 5.仪表返回的数据帧错误：1.长度校验失败 2.功能码
        /// 7.仪表号1(或仪表号2)-->光柱超限1(或光柱超限2)-->超时时间
        /// 8.仪表号xx->参数异常5022(或参数异常4012)-->超时时间
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// 出现时间
        /// </summary>
        public DateTime dateTime { get; set; }
        /// <summary>
        /// 1.xx仪表无应答;
        /// 2.xx仪表进入参数异常5022状态;
        /// 3.xx仪表485接口异常;
        /// 4.xx仪表进入基本误差异常4010状态; 
        /// 5.xx仪表光柱超限1
        /// 6.xx仪表光柱超限2
        /// 7.xx仪表自检异常
        /// </summary>
        public string messageTxt { get; set; }

        /// <summary>
        /// Two messages are equal only when their ids match and their times lie less than one
        /// minute apart, whichever is older.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is CMess)
            {
                CMess mess = obj as CMess;
                if (mess.id == this.id)
                {
                    if (Math.Abs((mess.dateTime - this.dateTime).TotalMinutes) < 1.0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Hashing by id alone keeps messages that compare equal in the same hash bucket, since
        /// Equals also requires matching ids.
        /// </summary>
        public override int GetHashCode()
        {
            return this.id.GetHashCode();
        }
    }

    public class CMeterParam
    {
        /// <summary>
        ///  参数菜单的16H命令号从0-99H的代表参数菜单的参数编号
        /// </summary>
        public int ParaMenu_Cmd16H { get; set; }
        public List<string> ParaMStr { get; set; }

        /// <summary>
        /// This matches only a boxed int equal to the command number. Another CMeterParam never
        /// compares equal, so List.Contains(5) finds the entry whose number is 5, but
        /// Contains(otherParam) does not.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is int && (int)obj == this.ParaMenu_Cmd16H)
            {
                return true;
            }
            return false;
        }
        public override int GetHashCode()
        {
            return this.ParaMenu_Cmd16H.GetHashCode();
        }

    }

    /// <summary>
    /// These numbers are not consecutive, so look them up by name rather than by order.
    /// </summary>
    public enum METERID : int
    {
        CJ918 = 1,
        CJ1638 = 2,
        CJ918P = 11,
        CJ418 = 18,
        CJ808K = 17,
        CJ405K = 16,
        /// <summary>
        /// 测氢仪
        /// </summary>
        CJ808 = 19,
        CJ808P = 20
    }
}
