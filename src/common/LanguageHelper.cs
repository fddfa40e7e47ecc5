/*
 * Loads a language XML file and applies its strings to forms, controls, menu items and static
 * fields, or returns single values by key. One shared instance holds the document; it loads
 * English when first used, and SetLanguage replaces the document. Lookups go by element name,
 * matched case-insensitively: the form's element sits under the root, and each control's element
 * under its parent's element. A missing file keeps whatever document was loaded before, and with
 * none loaded, lookups find nothing.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace BatteryTestSoftware.common
{
    /// <summary>
    /// 语种帮助类
    /// </summary>
    internal class LanguageHelper
    {
        #region 私有变量
        /// <summary>
        /// Created when the class is first used, and its constructor loads the English file.
        /// </summary>
        private static readonly LanguageHelper Helper = new LanguageHelper();
        #endregion

        public enum AppLanguage
        {
            Undefine,
            Chinese_Simplified,
            Chinese_Traditional,
            English
        }
        /// <summary>
        /// Forms already translated keep their texts until FormLoad runs for them again.
        /// </summary>
        public static void SetLanguage(AppLanguage language)
        {
            Helper.Load(language);
        }
        /// <summary>
        /// Expects an element named after the form's type, such as FormTXQX, directly under the
        /// root. The form's context menu is handled first, then its Text attribute, its child
        /// controls and its static fields.
        /// </summary>
        public static void FormLoad(Form form)
        {
            if (form == null || Helper == null) return;
            XmlElement root = Helper.FindElement(form.GetType().Name, Helper.mXmlDoc.DocumentElement);
            if (root == null) return;
            if (form.ContextMenuStrip != null)
            {
                Helper.ControlLoadText(form.ContextMenuStrip, root);
            }
            if (root.HasAttribute("Text"))
            {
                form.Text = root.GetAttribute("Text");
            }
            foreach (Control control in form.Controls)
            {
                Helper.ControlLoadText(control, root);
            }
            Helper.FieldsLoad(form, root);
        }

        public static string GetConstantsValue(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return string.Empty;
            }
            // Keys are child elements of Constants, each with a Value attribute. A missing
            // Constants element, key or attribute gives an empty string.
            XmlElement root = Helper.FindElement("Constants", Helper.mXmlDoc.DocumentElement);
            XmlElement node = Helper.FindElement(key, root);
            if (node == null)
            {
                return string.Empty;
            }
            if (node.HasAttribute("Value"))
            {
                return node.GetAttribute("Value");
            }
            return string.Empty;
        }


        #region LanguageHelper,构造方法，设置初始化的页面。
        private readonly System.Xml.XmlDocument mXmlDoc = new System.Xml.XmlDocument();

        private LanguageHelper()
        {
            this.Load(AppLanguage.English); // default language is English
        }

        private void Load(AppLanguage language)
        {
            string xmlFileName = string.Empty;
            switch (language)
            {
                case AppLanguage.Chinese_Simplified:
                    xmlFileName = "Chinese_Simplified.xml";
                    break;
                case AppLanguage.English:
                    xmlFileName = "English.xml";
                    break;
                case AppLanguage.Chinese_Traditional:
                    xmlFileName = "Chinese_Traditional.xml";
                    break;
                default:
                    xmlFileName = "English.xml";
                    break;
            }
            // Files are read from a Language folder next to the executable. If the chosen file is
            // missing, the method returns and the document keeps its current content.
            string xmlFilePath = string.Format("{0}\\Language\\{1}", Application.StartupPath, xmlFileName);
            if (!File.Exists(xmlFilePath))
            {
                return;
            }
            try
            {
                // With no resolver, external resources referenced from the file are not fetched
                // while loading.
                mXmlDoc.XmlResolver = null;
                mXmlDoc.Load(xmlFilePath);
            }
            catch (Exception exp)
            {
                System.Console.WriteLine(exp);
            }
        }
        #endregion

        /// <summary>
        /// A control without its own element is transparent, so its children are searched under the
        /// same parent element. A control with an element takes its Text from it, and its children
        /// are searched under that element. ToolStrips, context menus included, look up their items
        /// under their element.
        /// </summary>
        private void ControlLoadText(Control control, XmlNode parantNode)
        {
            XmlElement node = FindElement(control.Name, parantNode);
            if (control.ContextMenuStrip != null)
            {
                ControlLoadText(control.ContextMenuStrip, parantNode);
            }
            if (node == null)
            {
                if (control.Controls != null && control.Controls.Count > 0)
                {
                    foreach (Control subControl in control.Controls)
                    {
                        ControlLoadText(subControl, parantNode);
                    }
                }
                return;
            }
            if (control is ToolStrip)
            {
                foreach (ToolStripItem item in (control as ToolStrip).Items)
                {
                    ToolStripItemLoadText(item, node);
                }
            }
            else
            {
                if (node.HasAttribute("Text"))
                {
                    control.Text = node.GetAttribute("Text");
                }
                if (control.Controls != null && control.Controls.Count > 0)
                {
                    foreach (Control subControl in control.Controls)
                    {
                        ControlLoadText(subControl, node);
                    }
                }
            }
        }
        /// <summary>
        /// The text becomes both the label and the tooltip. A menu item's Checked comes from a true
        /// or false Checked attribute and becomes false when the attribute is absent, overriding
        /// the designer setting.
        /// </summary>
        private void ToolStripItemLoadText(ToolStripItem item, XmlNode parantNode)
        {
            XmlElement node = FindElement(item.Name, parantNode);
            if (node == null)
            {
                return;
            }
            if (node.HasAttribute("Text"))
            {
                item.Text = node.GetAttribute("Text");
            }
            item.ToolTipText = item.Text;
            if (item is ToolStripMenuItem)
            {
                ToolStripMenuItem menuItem = item as ToolStripMenuItem;
                if (node.HasAttribute("Checked"))
                {
                    menuItem.Checked = Convert.ToBoolean(node.GetAttribute("Checked"));
                }
                else
                {
                    menuItem.Checked = false;
                }
                if (menuItem.HasDropDownItems)
                {
                    foreach (ToolStripItem subItem in menuItem.DropDownItems)
                    {
                        ToolStripItemLoadText(subItem, node);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the form type's own non-public static fields whose names match an element with a
        /// Value attribute, such as FormGridView's header strings. The value is a string, so a
        /// matching non-string field throws; the catch then ends the loop, and the remaining fields
        /// are not set.
        /// </summary>
        private void FieldsLoad(Form form, XmlNode parantNode)
        {
            try
            {
                FieldInfo[] fields = form.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Static);
                foreach (var item in fields)
                {
                    XmlElement element = FindElement(item.Name, parantNode);
                    if (element != null && element.HasAttribute("Value"))
                    {
                        item.SetValue(form, element.GetAttribute("Value"));
                    }
                }
            }
            catch (Exception exp)
            {
                System.Console.WriteLine(exp);
            }
        }

        /// <summary>
        /// 查找元素
        /// </summary>
        private XmlElement FindElement(string name, XmlNode parantNode)
        {
            // Only direct children are searched, and the first case-insensitive match is returned.
            if (string.IsNullOrEmpty(name) || parantNode == null)
            {
                return null;
            }
            XmlElement element = null;
            foreach (XmlNode node in parantNode.ChildNodes)
            {
                if (node is XmlElement
                    && string.Equals(name, node.Name, StringComparison.OrdinalIgnoreCase))
                {
                    element = node as XmlElement;
                    break;
                }
            }
            return element;
        }
    }
}
