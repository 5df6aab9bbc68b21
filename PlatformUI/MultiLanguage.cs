/*
 * Switches the UI culture and re-applies localized resources to a form. LoadLanguage styles the
 * form under "$this", then ApplyControls and ApplyItems recurse through child controls and tool
 * strip items, applying each by its Name.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    /// <summary>
    /// 多语言：切换界面语言并按所选语言重新加载窗体资源
    /// </summary>
    public static class MultiLanguage
    {
        public static void SetDefaultLanguage(string lang)
        {
            // An unknown culture name makes this constructor throw before either culture is
            // changed.
            CultureInfo culture = new CultureInfo(lang);
            Thread.CurrentThread.CurrentUICulture = culture;
            // Setting the default too covers threads started later, not just the calling one.
            CultureInfo.DefaultThreadCurrentUICulture = culture;
        }

        public static void LoadLanguage(Form form, Type formType)
        {
            ComponentResourceManager resources = new ComponentResourceManager(formType);
            resources.ApplyResources(form, "$this");
            ApplyControls(form, resources);
        }

        static void ApplyControls(Control parent, ComponentResourceManager resources)
        {
            foreach (Control ctl in parent.Controls)
            {
                // Each control is applied from the resources of the level it sits in, keyed by its
                // Name; a user control itself still takes its parent's entries, and only its
                // children switch.
                resources.ApplyResources(ctl, ctl.Name);
                if (ctl is ToolStrip)
                    ApplyItems(((ToolStrip)ctl).Items, resources);
                // A user control (a unit tile) takes its children's texts from its own resources.
                if (ctl is UserControl)
                    ApplyControls(ctl, new ComponentResourceManager(ctl.GetType()));
                else
                    ApplyControls(ctl, resources);
            }
        }

        static void ApplyItems(ToolStripItemCollection items, ComponentResourceManager resources)
        {
            foreach (ToolStripItem item in items)
            {
                resources.ApplyResources(item, item.Name);
                if (item is ToolStripDropDownItem)
                    ApplyItems(((ToolStripDropDownItem)item).DropDownItems, resources);
            }
        }
    }
}
