/*
 * Shared logging for the settings dialogs. Check turns a Modbus write result into a red failure
 * line, and Fail and Done add localized red or black lines. All of them go through Add, which
 * appends one colored line to a RichTextBox.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommEnumClass;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    /// <summary>
    /// 设置窗口的日志行（同 FTP_MainForm / FTB_MainForm 的 SetrichTextBox / SetTextLighColor）
    /// </summary>
    internal static class ModeSetLog
    {
        public static void Add(RichTextBox box, string value, Color color)
        {
            // Once the box holds more than 30 lines it is emptied completely, so the new line
            // starts a fresh log.
            if (box.Lines.Length > 30)
                box.Clear();
            // A zero-length selection at the end makes SelectionColor apply only to the text
            // appended next.
            box.Select(box.TextLength, 0);
            box.SelectionColor = color;
            box.AppendText(value + Environment.NewLine);
            box.ScrollToCaret();
        }

        // 写入被拒时框内填回设备给出的范围 [1]（range 为 null 则不填）并以红色记下失败行；写入成功返回 true（FTG、FTB 的成功值都是 0）
        public static bool Check(RichTextBox log, ModBusReturnResult ret, TextBox box, Func<object> range, string cn, string cht, string en)
        {
            if (ret == ModBusReturnResult.OPC_MODBUS_SUCCESS)
                return true;
            if (range != null)
                box.Text = range().ToString();
            Fail(log, cn, cht, en);
            return false;
        }

        public static void Fail(RichTextBox log, string cn, string cht, string en)
        {
            Add(log, LanguageText.Get(cn, cht, en), Color.Red);
        }

        public static void Done(RichTextBox log)
        {
            Add(log, LanguageText.Get("设置完成", "設定完成", "Setup complete"), Color.Black);
        }
    }
}
