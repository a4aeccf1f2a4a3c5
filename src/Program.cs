/*
 * Starts the app only when the process runs under the Administrator role and no other instance
 * holds the named mutex. If either check fails, it shows a message and quits. Otherwise it shows
 * the splash and runs DoStartup, which blocks first in the login dialog and then in the main
 * form's message loop. The splash is closed and the mutex released only after that loop ends.
 */
using System;
using System.Management;
using System.Security.Principal;
using System.Windows.Forms;
using RenreZa.app;
namespace RenreZa
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            if (!isRunningAsAdmin()) //是否是以管理员身份运行
            {
                CMessageBox.ShowMsg("请以管理员身份运行本软件！", 2);
                return;
            }
            bool createNew;
            // Passing true requests ownership; createNew comes back false when another process
            // already created this name, so a second copy exits with code 1.
            System.Threading.Mutex mutex = new System.Threading.Mutex(true, "YYRenreZa", out createNew);
            if (!createNew)
            {
                CMessageBox.ShowMsg("已经启动了一个程序！", 2);
                System.Environment.Exit(1);
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Splash.Show();            
            DoStartup();
            Splash.Close(); 
            mutex.ReleaseMutex();
           
        }
        /// <summary>
        /// 是否是以管理员身份运行
        /// </summary>
        /// <returns></returns>
        static private bool isRunningAsAdmin()
        {
            // Stays false if the identity lookup throws, so Main treats any error as not admin.
            bool isAdmin = false;
            try
            {
                WindowsIdentity identity = WindowsIdentity.GetCurrent();
                WindowsPrincipal principal = new WindowsPrincipal(identity);
                isAdmin = principal.IsInRole(WindowsBuiltInRole.Administrator);

            }
            catch (Exception ex)
            {
                CMessageBox.ShowMsg(ex.Message, 2);
            }
            return isAdmin;
        }



        /// <summary>
        /// 启动
        /// </summary>
        private static void DoStartup()
        {
            Cinf.isDemo = false;
            
            userlogin login = new userlogin();
            // A splash error skips the login dialog entirely, and any dialog result other than OK
            // ends startup.
            if (!Splash.errors && login.ShowDialog() == DialogResult.OK)
            {
               
                    Application.Run(new Form1(login.Userstr));
                
            }
        }
        

    }
}
