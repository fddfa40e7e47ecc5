namespace BatteryTestSoftware
{
    partial class FormMain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ToolStripMenuItem_File = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Open = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Append = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_SaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Report = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_TestInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Close = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Window = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Language = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_English = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_ChineseSimplified = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_ChineseTraditional = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_File,
            this.ToolStripMenuItem_Window,
            this.ToolStripMenuItem_Language});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1008, 25);
            this.menuStrip1.TabIndex = 0;
            // 
            // ToolStripMenuItem_File
            // 
            this.ToolStripMenuItem_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Open,
            this.ToolStripMenuItem_Append,
            this.ToolStripMenuItem_SaveAs,
            this.ToolStripMenuItem_Report,
            this.ToolStripMenuItem_TestInfo,
            this.ToolStripMenuItem_Close,
            this.ToolStripMenuItem_Exit});
            this.ToolStripMenuItem_File.Name = "ToolStripMenuItem_File";
            this.ToolStripMenuItem_File.Text = "文件";
            // 
            // ToolStripMenuItem_Open
            // 
            this.ToolStripMenuItem_Open.Name = "ToolStripMenuItem_Open";
            this.ToolStripMenuItem_Open.Text = "打开...";
            this.ToolStripMenuItem_Open.Click += new System.EventHandler(this.ToolStripMenuItem_Open_Click);
            // 
            // ToolStripMenuItem_Append
            // 
            this.ToolStripMenuItem_Append.Name = "ToolStripMenuItem_Append";
            this.ToolStripMenuItem_Append.Text = "追加数据...";
            this.ToolStripMenuItem_Append.Click += new System.EventHandler(this.ToolStripMenuItem_Append_Click);
            // 
            // ToolStripMenuItem_SaveAs
            // 
            this.ToolStripMenuItem_SaveAs.Name = "ToolStripMenuItem_SaveAs";
            this.ToolStripMenuItem_SaveAs.Text = "另存为...";
            this.ToolStripMenuItem_SaveAs.Click += new System.EventHandler(this.ToolStripMenuItem_SaveAs_Click);
            // 
            // ToolStripMenuItem_Report
            // 
            this.ToolStripMenuItem_Report.Name = "ToolStripMenuItem_Report";
            this.ToolStripMenuItem_Report.Text = "生成报告...";
            this.ToolStripMenuItem_Report.Click += new System.EventHandler(this.ToolStripMenuItem_Report_Click);
            // 
            // ToolStripMenuItem_TestInfo
            // 
            this.ToolStripMenuItem_TestInfo.Name = "ToolStripMenuItem_TestInfo";
            this.ToolStripMenuItem_TestInfo.Text = "测试信息...";
            this.ToolStripMenuItem_TestInfo.Click += new System.EventHandler(this.ToolStripMenuItem_TestInfo_Click);
            // 
            // ToolStripMenuItem_Close
            // 
            this.ToolStripMenuItem_Close.Name = "ToolStripMenuItem_Close";
            this.ToolStripMenuItem_Close.Text = "关闭";
            this.ToolStripMenuItem_Close.Click += new System.EventHandler(this.ToolStripMenuItem_Close_Click);
            // 
            // ToolStripMenuItem_Exit
            // 
            this.ToolStripMenuItem_Exit.Name = "ToolStripMenuItem_Exit";
            this.ToolStripMenuItem_Exit.Text = "退出";
            this.ToolStripMenuItem_Exit.Click += new System.EventHandler(this.ToolStripMenuItem_Exit_Click);
            // 
            // ToolStripMenuItem_Window
            // 
            this.ToolStripMenuItem_Window.Name = "ToolStripMenuItem_Window";
            this.ToolStripMenuItem_Window.Text = "窗口";
            // 
            // ToolStripMenuItem_Language
            // 
            this.ToolStripMenuItem_Language.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_English,
            this.ToolStripMenuItem_ChineseSimplified,
            this.ToolStripMenuItem_ChineseTraditional});
            this.ToolStripMenuItem_Language.Name = "ToolStripMenuItem_Language";
            this.ToolStripMenuItem_Language.Text = "语言";
            // 
            // ToolStripMenuItem_English
            // 
            this.ToolStripMenuItem_English.Checked = true;
            this.ToolStripMenuItem_English.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ToolStripMenuItem_English.Name = "ToolStripMenuItem_English";
            this.ToolStripMenuItem_English.Text = "English";
            this.ToolStripMenuItem_English.Click += new System.EventHandler(this.ToolStripMenuItem_English_Click);
            // 
            // ToolStripMenuItem_ChineseSimplified
            // 
            this.ToolStripMenuItem_ChineseSimplified.Name = "ToolStripMenuItem_ChineseSimplified";
            this.ToolStripMenuItem_ChineseSimplified.Text = "简体中文";
            this.ToolStripMenuItem_ChineseSimplified.Click += new System.EventHandler(this.ToolStripMenuItem_ChineseSimplified_Click);
            // 
            // ToolStripMenuItem_ChineseTraditional
            // 
            this.ToolStripMenuItem_ChineseTraditional.Name = "ToolStripMenuItem_ChineseTraditional";
            this.ToolStripMenuItem_ChineseTraditional.Text = "繁體中文";
            this.ToolStripMenuItem_ChineseTraditional.Click += new System.EventHandler(this.ToolStripMenuItem_ChineseTraditional_Click);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 729);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "蓄电池放电测试";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_File;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Open;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Append;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_SaveAs;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Report;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_TestInfo;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Close;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Exit;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Window;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Language;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_English;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_ChineseSimplified;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_ChineseTraditional;
    }
}
