namespace OptionDialog
{
    partial class SendEmailDestinationsDialogForm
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
            this.btnTo = new System.Windows.Forms.Button();
            this.txtTo = new System.Windows.Forms.TextBox();
            this.btnCc = new System.Windows.Forms.Button();
            this.txtCc = new System.Windows.Forms.TextBox();
            this.btnBcc = new System.Windows.Forms.Button();
            this.txtBcc = new System.Windows.Forms.TextBox();
            this.lblSubject = new System.Windows.Forms.Label();
            this.txtSubject = new System.Windows.Forms.TextBox();
            this.lblNote = new System.Windows.Forms.Label();
            this.txtNote = new System.Windows.Forms.TextBox();
            this.chkPrompt = new System.Windows.Forms.CheckBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lvwAddress = new System.Windows.Forms.ListView();
            this.colName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colAddress = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chkEnable
            // 
            this.chkEnable.Location = new System.Drawing.Point(12, 12);
            this.chkEnable.Name = "chkEnable";
            this.chkEnable.Size = new System.Drawing.Size(394, 20);
            this.chkEnable.TabIndex = 0;
            this.chkEnable.UseVisualStyleBackColor = true;
            // 
            // btnTo
            // 
            this.btnTo.Location = new System.Drawing.Point(28, 40);
            this.btnTo.Name = "btnTo";
            this.btnTo.Size = new System.Drawing.Size(72, 24);
            this.btnTo.TabIndex = 1;
            this.btnTo.UseVisualStyleBackColor = true;
            this.btnTo.Click += new System.EventHandler(this.btnTo_Click);
            // 
            // txtTo
            // 
            this.txtTo.Location = new System.Drawing.Point(106, 41);
            this.txtTo.Name = "txtTo";
            this.txtTo.Size = new System.Drawing.Size(300, 21);
            this.txtTo.TabIndex = 2;
            // 
            // btnCc
            // 
            this.btnCc.Location = new System.Drawing.Point(28, 70);
            this.btnCc.Name = "btnCc";
            this.btnCc.Size = new System.Drawing.Size(72, 24);
            this.btnCc.TabIndex = 3;
            this.btnCc.UseVisualStyleBackColor = true;
            this.btnCc.Click += new System.EventHandler(this.btnCc_Click);
            // 
            // txtCc
            // 
            this.txtCc.Location = new System.Drawing.Point(106, 71);
            this.txtCc.Name = "txtCc";
            this.txtCc.Size = new System.Drawing.Size(300, 21);
            this.txtCc.TabIndex = 4;
            // 
            // btnBcc
            // 
            this.btnBcc.Location = new System.Drawing.Point(28, 100);
            this.btnBcc.Name = "btnBcc";
            this.btnBcc.Size = new System.Drawing.Size(72, 24);
            this.btnBcc.TabIndex = 5;
            this.btnBcc.UseVisualStyleBackColor = true;
            this.btnBcc.Click += new System.EventHandler(this.btnBcc_Click);
            // 
            // txtBcc
            // 
            this.txtBcc.Location = new System.Drawing.Point(106, 101);
            this.txtBcc.Name = "txtBcc";
            this.txtBcc.Size = new System.Drawing.Size(300, 21);
            this.txtBcc.TabIndex = 6;
            // 
            // lblSubject
            // 
            this.lblSubject.Location = new System.Drawing.Point(28, 134);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(72, 18);
            this.lblSubject.TabIndex = 7;
            // 
            // txtSubject
            // 
            this.txtSubject.Location = new System.Drawing.Point(106, 131);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(300, 21);
            this.txtSubject.TabIndex = 8;
            // 
            // lblNote
            // 
            this.lblNote.Location = new System.Drawing.Point(28, 162);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(72, 18);
            this.lblNote.TabIndex = 9;
            // 
            // txtNote
            // 
            this.txtNote.Location = new System.Drawing.Point(106, 160);
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            this.txtNote.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNote.Size = new System.Drawing.Size(300, 80);
            this.txtNote.TabIndex = 10;
            // 
            // chkPrompt
            // 
            this.chkPrompt.Location = new System.Drawing.Point(28, 248);
            this.chkPrompt.Name = "chkPrompt";
            this.chkPrompt.Size = new System.Drawing.Size(378, 20);
            this.chkPrompt.TabIndex = 11;
            this.chkPrompt.UseVisualStyleBackColor = true;
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(12, 278);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(394, 18);
            this.lblAddress.TabIndex = 12;
            // 
            // lvwAddress
            // 
            this.lvwAddress.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colAddress});
            this.lvwAddress.FullRowSelect = true;
            this.lvwAddress.HideSelection = false;
            this.lvwAddress.Location = new System.Drawing.Point(12, 298);
            this.lvwAddress.Name = "lvwAddress";
            this.lvwAddress.Size = new System.Drawing.Size(394, 110);
            this.lvwAddress.TabIndex = 13;
            this.lvwAddress.UseCompatibleStateImageBehavior = false;
            this.lvwAddress.View = System.Windows.Forms.View.Details;
            // 
            // colName
            // 
            this.colName.Width = 150;
            // 
            // colAddress
            // 
            this.colAddress.Width = 220;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(238, 420);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 14;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(326, 420);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // SendEmailDestinationsDialogForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(418, 454);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lvwAddress);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.chkPrompt);
            this.Controls.Add(this.txtNote);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.txtSubject);
            this.Controls.Add(this.lblSubject);
            this.Controls.Add(this.txtBcc);
            this.Controls.Add(this.btnBcc);
            this.Controls.Add(this.txtCc);
            this.Controls.Add(this.btnCc);
            this.Controls.Add(this.txtTo);
            this.Controls.Add(this.btnTo);
            this.Controls.Add(this.chkEnable);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SendEmailDestinationsDialogForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chkEnable;
        private System.Windows.Forms.Button btnTo;
        private System.Windows.Forms.TextBox txtTo;
        private System.Windows.Forms.Button btnCc;
        private System.Windows.Forms.TextBox txtCc;
        private System.Windows.Forms.Button btnBcc;
        private System.Windows.Forms.TextBox txtBcc;
        private System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.TextBox txtSubject;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.TextBox txtNote;
        private System.Windows.Forms.CheckBox chkPrompt;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.ListView lvwAddress;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colAddress;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
