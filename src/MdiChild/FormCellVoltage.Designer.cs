namespace BatteryTestSoftware.MdiChild
{
    partial class FormCellVoltage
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
            this.CellGridView = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.CellGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // CellGridView
            // 
            this.CellGridView.AllowUserToAddRows = false;
            this.CellGridView.AllowUserToDeleteRows = false;
            this.CellGridView.AllowUserToResizeColumns = false;
            this.CellGridView.AllowUserToResizeRows = false;
            this.CellGridView.MultiSelect = false;
            this.CellGridView.ReadOnly = true;
            this.CellGridView.RowHeadersVisible = false;
            this.CellGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.CellGridView.VirtualMode = true;
            this.CellGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.CellGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CellGridView.Location = new System.Drawing.Point(0, 0);
            this.CellGridView.Margin = new System.Windows.Forms.Padding(1);
            this.CellGridView.Name = "CellGridView";
            this.CellGridView.RowTemplate.Height = 23;
            this.CellGridView.Size = new System.Drawing.Size(284, 262);
            this.CellGridView.TabIndex = 6;
            this.CellGridView.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellGridView_CellValueNeeded);
            this.CellGridView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.CellGridView_RowEnter);
            // 
            // FormCellVoltage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.CellGridView);
            this.Name = "FormCellVoltage";
            this.Text = "单体电压表格";
            this.Shown += new System.EventHandler(this.FormCellVoltage_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.CellGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView CellGridView;
    }
}
