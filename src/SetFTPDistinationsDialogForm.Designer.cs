namespace OptionDialog
{
    partial class SetFTPDistinationsDialogForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.chkEnable = new System.Windows.Forms.CheckBox();
            this.lblProfile = new System.Windows.Forms.Label();
            this.lvwProfile = new System.Windows.Forms.ListView();
            this.colName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colAddress = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colLoginID = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colAudioFolder = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colDocumentFolder = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.chkPrompt = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chkEnable
            // 
            this.chkEnable.Location = new System.Drawing.Point(12, 12);
            this.chkEnable.Name = "chkEnable";
            this.chkEnable.Size = new System.Drawing.Size(496, 20);
            this.chkEnable.TabIndex = 0;
            this.chkEnable.UseVisualStyleBackColor = true;
            // 
            // lblProfile
            // 
            this.lblProfile.Location = new System.Drawing.Point(12, 40);
            this.lblProfile.Name = "lblProfile";
            this.lblProfile.Size = new System.Drawing.Size(496, 18);
            this.lblProfile.TabIndex = 1;
            // 
            // lvwProfile
            // 
            this.lvwProfile.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colAddress,
            this.colLoginID,
            this.colAudioFolder,
            this.colDocumentFolder});
            this.lvwProfile.FullRowSelect = true;
            this.lvwProfile.HideSelection = false;
            this.lvwProfile.Location = new System.Drawing.Point(12, 60);
            this.lvwProfile.MultiSelect = false;
            this.lvwProfile.Name = "lvwProfile";
            this.lvwProfile.Size = new System.Drawing.Size(496, 140);
            this.lvwProfile.TabIndex = 2;
            this.lvwProfile.UseCompatibleStateImageBehavior = false;
            this.lvwProfile.View = System.Windows.Forms.View.Details;
            // 
            // colName
            // 
            this.colName.Width = 100;
            // 
            // colAddress
            // 
            this.colAddress.Width = 110;
            // 
            // colLoginID
            // 
            this.colLoginID.Width = 80;
            // 
            // colAudioFolder
            // 
            this.colAudioFolder.Width = 95;
            // 
            // colDocumentFolder
            // 
            this.colDocumentFolder.Width = 95;
            // 
            // chkPrompt
            // 
            this.chkPrompt.Location = new System.Drawing.Point(12, 208);
            this.chkPrompt.Name = "chkPrompt";
            this.chkPrompt.Size = new System.Drawing.Size(496, 20);
            this.chkPrompt.TabIndex = 3;
            this.chkPrompt.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(340, 238);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 4;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(428, 238);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // SetFTPDistinationsDialogForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(520, 272);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.chkPrompt);
            this.Controls.Add(this.lvwProfile);
            this.Controls.Add(this.lblProfile);
            this.Controls.Add(this.chkEnable);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetFTPDistinationsDialogForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox chkEnable;
        private System.Windows.Forms.Label lblProfile;
        private System.Windows.Forms.ListView lvwProfile;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colAddress;
        private System.Windows.Forms.ColumnHeader colLoginID;
        private System.Windows.Forms.ColumnHeader colAudioFolder;
        private System.Windows.Forms.ColumnHeader colDocumentFolder;
        private System.Windows.Forms.CheckBox chkPrompt;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
