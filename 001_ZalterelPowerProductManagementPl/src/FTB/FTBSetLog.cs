using System;
using System.Drawing;
using System.Windows.Forms;
using CommEnumClass;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI.FTB
{
    /// <summary>
    /// FTB 模式设置窗口共用：三语提示、写入失败时填回范围值、日志（同 FTB_MainForm 的 SetrichTextBox / SetTextLighColor）
    /// </summary>
    internal static class FTBSetLog
    {
        public static string Text(string cn, string cht, string en)
        {
            return LanguageText.Get(cn, cht, en);
        }

        // 写入成功返回空串；失败时框内填回设备给出的范围 [1]（range 为 null 则不填），返回失败行
        public static string Check(ModBusReturnResult ret, TextBox box, Func<object> range, string cn, string cht, string en)
        {
            if (ret == ModBusReturnResult.RESPONS_CORRECT)
                return string.Empty;
            if (range != null)
                box.Text = range().ToString();
            return Text(cn, cht, en) + Environment.NewLine;
        }

        // 空串记“设置完成”，否则以红色记下失败行
        public static void Show(RichTextBox log, string infoMsg)
        {
            if (string.IsNullOrEmpty(infoMsg))
                ModeSetLog.Done(log);
            else
                ModeSetLog.Add(log, infoMsg.TrimEnd(), Color.Red);
        }
    }
}
