namespace BatteryTestSoftware.MdiChild
{
    partial class FormGridView
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.VoltageGridView = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.VoltageGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // VoltageGridView
            // 
            this.VoltageGridView.AllowUserToAddRows = false;
            this.VoltageGridView.AllowUserToDeleteRows = false;
            this.VoltageGridView.AllowUserToResizeColumns = false;
            this.VoltageGridView.AllowUserToResizeRows = false;
            this.VoltageGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.VoltageGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VoltageGridView.Location = new System.Drawing.Point(0, 0);
            this.VoltageGridView.Margin = new System.Windows.Forms.Padding(1);
            this.VoltageGridView.Name = "VoltageGridView";
            this.VoltageGridView.RowTemplate.Height = 23;
            this.VoltageGridView.Size = new System.Drawing.Size(284, 262);
            this.VoltageGridView.TabIndex = 6;
            this.VoltageGridView.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.VoltageGridView_CellValueNeeded);
            this.VoltageGridView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.VoltageGridView_RowEnter);
            // 
            // FormGridView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.VoltageGridView);
            this.Name = "FormGridView";
            this.Text = "数据表格";
            this.Shown += new System.EventHandler(this.FormGridView_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.VoltageGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView VoltageGridView;
    }
}
