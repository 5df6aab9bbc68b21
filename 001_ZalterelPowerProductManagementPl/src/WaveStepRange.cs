using System.Windows.Forms;
using Zalterel.Power.ProductManagementPlatform.PlatformUI.Properties;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    /// <summary>
    /// 波形工步设置窗体共用：数值须在 0~max 之间（max 由设备规格给出），否则提示并拒收
    /// </summary>
    internal static class WaveStepRange
    {
        internal static bool Check(float value, float max)
        {
            if (value >= 0 && value <= max)
            {
                return true;
            }
            string range = max < float.MaxValue ? "0~" + max : ">=0";
            string language = Settings.Default.DefaultLanguage;
            if (language == "zh-CN")
            {
                MessageBox.Show("输入值超出范围(" + range + ")");
            }
            else if (language == "zh-CHT")
            {
                MessageBox.Show("輸入值超出範圍(" + range + ")");
            }
            else if (language == "en-US")
            {
                MessageBox.Show(" Input value out of range (" + range + ") ");
            }
            return false;
        }
    }
}
