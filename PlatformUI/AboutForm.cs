/*
 * Shows the about dialog, then replaces the version label's resource text with the executing
 * assembly's four-part version.
 */
using System.Reflection;
using System.Windows.Forms;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    /// <summary>
    /// 关于（Name 为 "AboutBox1"，切换语言时由 MainForm 重新加载资源）
    /// </summary>
    public partial class AboutForm : Form
    {
        public AboutForm()
        {
            InitializeComponent();
            this.labelVersion.Text = Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
    }
}
