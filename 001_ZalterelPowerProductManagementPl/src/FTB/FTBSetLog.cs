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
            string language = Properties.Settings.Default.DefaultLanguage;
            if (language == "zh-CN")
                return cn;
            else if (language == "zh-CHT")
                return cht;
            else if (language == "en-US")
                return en;
            return string.Empty;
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
            if (log.Lines.Length > 30)
                log.Clear();
            log.Select(log.TextLength, 0);
            log.SelectionColor = string.IsNullOrEmpty(infoMsg) ? Color.Black : Color.Red;
            log.AppendText(string.IsNullOrEmpty(infoMsg) ? Text("设置完成", "設定完成", "Setup complete") + Environment.NewLine : infoMsg);
            log.ScrollToCaret();
        }
    }
}
