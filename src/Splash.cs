/*
 * Loads inf.xml settings and the MeterList.xml channel list into Cinf on the UI thread, while the
 * login form is shown as a loading screen. Each step updates that form's status text and pumps
 * messages so it can repaint. Any failure sets errors and shows the message instead; callers must
 * check errors after Show.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using RenreZa.app;

namespace RenreZa
{
    /// <summary>
    /// 启动画面: 在程序的界面线程上显示 Loading 窗体,同时读入系统配置
    /// </summary>
    static class Splash
    {
        /// <summary>
        /// Kept so that Close can close the same form that Show opened.
        /// </summary>
        private static login m_Form;

        /// <summary>
        /// 读入配置时出错
        /// </summary>
        public static bool errors;

        /// <summary>
        /// 显示启动画面,读入 inf.xml 和 MeterList.xml
        /// </summary>
        public static void Show()
        {
            // Reset on every Show, so only the latest load counts.
            errors = false;
            m_Form = new login();
            m_Form.Show();
            // Runs synchronously; Show returns only after loading has finished or failed.
            loadConfig();
        }

        /// <summary>
        /// 关闭启动画面
        /// </summary>
        public static void Close()
        {
            // Safe to call when Show was never called or the form is already closed.
            if (m_Form != null && !m_Form.IsDisposed)
            {
                m_Form.Close();
            }
        }

        /// <summary>
        /// 在启动画面上显示加载步骤, messBox 为 -1 时不弹出消息框
        /// </summary>
        private static void status(string text, int messBox)
        {
            m_Form.MessBoxShow = messBox;
            m_Form.StatusInfo = text;
            // Lets the splash form repaint, since loading blocks the UI thread.
            Application.DoEvents();
        }

        private static void loadConfig()
        {
            try
            {
                status("正在读取系统配置...", -1);
                Cxml myxml = new Cxml();
                // Any text other than "ok" is a read error and goes to the catch below.
                if (myxml.Xmlerror != "ok")
                {
                    throw new Exception(myxml.Xmlerror);
                }
                // A missing or non-numeric value throws here. Settings assigned before the failure
                // stay in Cinf.
                Cinf.meterId = int.Parse(myxml.getvlu("MeterId"));
                Cinf.meterName = myxml.getvlu("MeterName");
                Cinf.portName = myxml.getvlu("PortName");
                Cinf.baudRate = int.Parse(myxml.getvlu("BaudRate"));
                Cinf.readTimeOut = int.Parse(myxml.getvlu("ReadTimeOut"));
                Cinf.UITime = int.Parse(myxml.getvlu("UITime"));
                Cinf.UsbTime = int.Parse(myxml.getvlu("UsbTime"));
                Cinf.meterPD = int.Parse(myxml.getvlu("MeterPD"));
                status("正在读取仪表列表...", -1);
                Cinf.meterAttibList = meterList(Cxml.Xml2Dt("MeterList.xml"));
                status("加载完成", -1);
            }
            catch (Exception ex)
            {
                errors = true;
                // 2 asks the splash form for an error message box.
                status("系统配置文件 inf.xml 错误:" + ex.Message, 2);
            }
        }

        /// <summary>
        /// 由仪表列表(addr, channel, unit)建立通道属性列表
        /// </summary>
        public static List<CMeterAttrib> meterList(DataTable dt)
        {
            List<CMeterAttrib> list = new List<CMeterAttrib>();
            foreach (DataRow row in dt.Rows)
            {
                // The unit column is ignored here; a non-numeric address or channel throws.
                list.Add(new CMeterAttrib { Addr = Convert.ToInt32(row[0]), Channel = Convert.ToInt32(row[1]) });
            }
            return list;
        }
    }
}
