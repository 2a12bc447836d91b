namespace CyteVik.SubPage
{
    partial class FormSearch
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
            this.tbx_DataDisp = new System.Windows.Forms.TextBox();
            this.btn_ExportUplinkData = new System.Windows.Forms.Button();
            this.sfd_ExportFile = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // tbx_DataDisp
            // 
            this.tbx_DataDisp.Location = new System.Drawing.Point(-1, 34);
            this.tbx_DataDisp.Multiline = true;
            this.tbx_DataDisp.Name = "tbx_DataDisp";
            this.tbx_DataDisp.ReadOnly = true;
            this.tbx_DataDisp.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbx_DataDisp.Size = new System.Drawing.Size(835, 485);
            this.tbx_DataDisp.TabIndex = 0;
            // 
            // btn_ExportUplinkData
            // 
            this.btn_ExportUplinkData.Location = new System.Drawing.Point(676, 5);
            this.btn_ExportUplinkData.Name = "btn_ExportUplinkData";
            this.btn_ExportUplinkData.Size = new System.Drawing.Size(145, 23);
            this.btn_ExportUplinkData.TabIndex = 1;
            this.btn_ExportUplinkData.Text = "Export Uplink Data";
            this.btn_ExportUplinkData.UseVisualStyleBackColor = true;
            this.btn_ExportUplinkData.Click += new System.EventHandler(this.btn_ExportUplinkData_Click);
            // 
            // sfd_ExportFile
            // 
            this.sfd_ExportFile.DefaultExt = "txt";
            this.sfd_ExportFile.Filter = "文本文件(*.txt)|*.txt|所有文件|*.*";
            // 
            // FormSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(833, 518);
            this.Controls.Add(this.btn_ExportUplinkData);
            this.Controls.Add(this.tbx_DataDisp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FormSearch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Device ID";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox tbx_DataDisp;
        private System.Windows.Forms.Button btn_ExportUplinkData;
        private System.Windows.Forms.SaveFileDialog sfd_ExportFile;
    }
}
