namespace BatteryTestSoftware.MdiChild
{
    partial class FormTXQX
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
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_Voltage = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Resistance = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            //
            // contextMenuStrip1
            //
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Voltage,
            this.ToolStripMenuItem_Resistance});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(101, 48);
            //
            // ToolStripMenuItem_Voltage
            //
            this.ToolStripMenuItem_Voltage.Checked = true;
            this.ToolStripMenuItem_Voltage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ToolStripMenuItem_Voltage.Name = "ToolStripMenuItem_Voltage";
            this.ToolStripMenuItem_Voltage.Size = new System.Drawing.Size(100, 22);
            this.ToolStripMenuItem_Voltage.Text = "电压";
            this.ToolStripMenuItem_Voltage.Click += new System.EventHandler(this.电压ToolStripMenuItem_Click);
            //
            // ToolStripMenuItem_Resistance
            //
            this.ToolStripMenuItem_Resistance.Name = "ToolStripMenuItem_Resistance";
            this.ToolStripMenuItem_Resistance.Size = new System.Drawing.Size(100, 22);
            this.ToolStripMenuItem_Resistance.Text = "内阻";
            this.ToolStripMenuItem_Resistance.Click += new System.EventHandler(this.内阻ToolStripMenuItem_Click);
            //
            // FormTXQX
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Name = "FormTXQX";
            this.Text = "特性曲线";
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Voltage;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Resistance;
    }
}
