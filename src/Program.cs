/*
 * The first command-line argument picks the window: exactly "sjsb" (case-sensitive) opens
 * Formsjsb, and anything else, or no argument, opens FormScan.
 */
using System;
using System.Windows.Forms;

namespace HTTPScan
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。sjsb 启动重新识别，否则启动扫描。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            // This call must come before any window is created.
            Application.SetCompatibleTextRenderingDefault(false);
            if (args.Length > 0 && args[0] == "sjsb")
            {
                Application.Run(new Formsjsb());
            }
            else
            {
                Application.Run(new FormScan());
            }
        }
    }
}
