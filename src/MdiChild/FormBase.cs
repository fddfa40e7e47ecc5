/*
 * Base form that applies the current language's text in OnLoad before base.OnLoad raises Load, so
 * Load handlers see text that is already translated.
 */
using System;
using System.Windows.Forms;
using BatteryTestSoftware.common;

namespace BatteryTestSoftware.MdiChild
{
    /// <summary>
    /// 所有窗口的基类，加载时按当前语种设置文字。
    /// </summary>
    public class FormBase : Form
    {
        protected override void OnLoad(EventArgs e)
        {
            LanguageHelper.FormLoad(this);
            base.OnLoad(e);
        }
    }
}
