/*
 * Rejects a value above max by showing a localized out-of-range message box, and returns whether
 * the calling dialog may accept the value.
 */
using System.Windows.Forms;
using Zalterel.Power.ProductManagementPlatform.PlatformUI.Properties;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    /// <summary>
    /// 波形工步设置窗体共用：数值不得超过 max（CreateNowTestProject 按设备规格给出），否则提示并拒收
    /// </summary>
    internal static class WaveStepRange
    {
        internal static bool Check(float value, float max)
        {
            // Only the upper bound is tested, and it is inclusive: with max 10, both 10 and -3
            // pass while 10.5 fails.
            if (value <= max)
            {
                return true;
            }
            string language = Settings.Default.DefaultLanguage;
            if (language == "zh-CN")
            {
                MessageBox.Show("输入值超出范围(0~" + max + ")");
            }
            else if (language == "zh-CHT")
            {
                MessageBox.Show("輸入值超出範圍(0~" + max + ")");
            }
            else if (language == "en-US")
            {
                MessageBox.Show(" Input value out of range (0~" + max + ") ");
            }
            // Any other language setting shows no message but still rejects the value.
            return false;
        }
    }
}
