using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    /// <summary>
    /// 模式设置窗口的日志行（同 FTP_MainForm 的 SetrichTextBox / SetTextLighColor）
    /// </summary>
    internal static class ModeSetLog
    {
        public static string Text(string cn, string cht, string en)
        {
            return LanguageText.Get(cn, cht, en);
        }

        public static void Add(RichTextBox box, string value, Color color)
        {
            if (value == null)
                return;
            if (box.Lines.Length > 30)
                box.Clear();
            box.Select(box.TextLength, 0);
            box.SelectionColor = color;
            box.AppendText(value + Environment.NewLine);
            box.ScrollToCaret();
        }

        public static void Fail(RichTextBox box, string cn, string cht, string en)
        {
            Add(box, Text(cn, cht, en), Color.Red);
        }

        public static void Done(RichTextBox box)
        {
            Add(box, Text("设置完成", "設定完成", "Setup complete"), Color.Black);
        }
    }
}
