/*
 * Starts the application: sets the UI culture from the saved DefaultLanguage, then opens MainForm.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。界面语言取自设置 DefaultLanguage。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Runs first so MainForm's resources load in the chosen culture.
            MultiLanguage.SetDefaultLanguage(Properties.Settings.Default.DefaultLanguage);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
