using System;

namespace RenreZa.app
{
    /// <summary>
    /// 仪表串口通信协议(Modbus RTU 格式,CRC16 校验,低字节在前)
    /// </summary>
    class Cseia
    {
        /// <summary>
        /// 最近一次读请求的仪表地址,用于核对应答
        /// </summary>
        private int m_Addr;

        /// <summary>
        /// 读请求: [地址, 0x03, 通道, 命令, 0x00, 0x01, CRC低, CRC高]
        /// </summary>
        public byte[] Request_AIbus(int addr, int channel, int cmd, int len = 8)
        {
            m_Addr = addr;
            byte[] b = new byte[len];
            b[0] = (byte)addr;
            b[1] = 0x03;
            b[2] = (byte)channel;
            b[3] = (byte)cmd;
            b[4] = 0x00;
            b[5] = 0x01;
            setCrc(b, len - 2);
            return b;
        }

        /// <summary>
        /// 解析读应答: [地址, 0x03, 值高, 值低, 状态, 输出, CRC低, CRC高]
        /// result[0] 地址, result[1] 数值, result[2] 输出百分比; states[0..2] 报警1-3。
        /// 校验错、地址不符或异常应答时 result[1] 为 null
        /// </summary>
        public void Response_AIbus(byte[] b, out string[] result, out bool[] states, int meterId)
        {
            result = new string[3];
            states = new bool[3];
            if (b.Length < 8 || crc16(b, 6) != (b[6] | b[7] << 8) || b[0] != m_Addr || b[1] != 0x03)
            {
                return;
            }
            result[0] = b[0].ToString();
            result[1] = ((short)(b[2] << 8 | b[3])).ToString();
            result[2] = b[5].ToString();
            for (int i = 0; i < 3; i++)
            {
                states[i] = (b[4] & (1 << i)) != 0;
            }
        }

        /// <summary>
        /// 写命令: [地址, 0x06, 命令, 值高, 值低, CRC低, CRC高]
        /// </summary>
        public byte[] Write_AIbus(int addr, int channel, int value, int cmd, int len)
        {
            byte[] b = new byte[len];
            b[0] = (byte)addr;
            b[1] = 0x06;
            b[2] = (byte)cmd;
            b[3] = (byte)(value >> 8);
            b[4] = (byte)value;
            setCrc(b, 5);
            return b;
        }

        /// <summary>
        /// 写命令(仪表类型20,通道0)
        /// </summary>
        public byte[] Write_AIbus(int addr, int value, int cmd)
        {
            return Write_AIbus(addr, 0, value, cmd, 7);
        }

        private static void setCrc(byte[] b, int len)
        {
            int crc = crc16(b, len);
            b[len] = (byte)crc;
            b[len + 1] = (byte)(crc >> 8);
        }

        /// <summary>
        /// Modbus CRC16: 多项式 0xA001, 初值 0xFFFF
        /// </summary>
        private static int crc16(byte[] b, int len)
        {
            int crc = 0xFFFF;
            for (int i = 0; i < len; i++)
            {
                crc ^= b[i];
                for (int j = 0; j < 8; j++)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
                }
            }
            return crc;
        }
    }
}
