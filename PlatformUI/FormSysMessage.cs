/*
 * Thin wrappers over MessageBox: ShowException shows the exception message with the exception type
 * name as caption and an error icon, and ShowMessage shows plain text.
 */
using System;
using System.Windows.Forms;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    /// <summary>
    /// 系统消息提示
    /// </summary>
    public static class FormSysMessage
    {
        public static void ShowException(Exception ex)
        {
            MessageBox.Show(ex.Message, ex.GetType().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowMessage(string message)
        {
            MessageBox.Show(message);
        }
    }
}
