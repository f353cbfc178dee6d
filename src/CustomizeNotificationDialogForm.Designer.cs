namespace OptionDialog
{
    partial class CustomizeNotificationDialogForm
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
            this.grpAutoClosing = new System.Windows.Forms.GroupBox();
            this.chkAutoClosingEnable = new System.Windows.Forms.CheckBox();
            this.lblSecond = new System.Windows.Forms.Label();
            this.nduAutoClosing = new System.Windows.Forms.NumericUpDown();
            this.lblAutoClosing = new System.Windows.Forms.Label();
            this.grpDisplayItems = new System.Windows.Forms.GroupBox();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.lvwItems = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.lblDisplayItems = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnPreview = new System.Windows.Forms.Button();
            this.grpAutoClosing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nduAutoClosing)).BeginInit();
            this.grpDisplayItems.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpAutoClosing
            // 
            this.grpAutoClosing.Controls.Add(this.chkAutoClosingEnable);
            this.grpAutoClosing.Controls.Add(this.lblSecond);
            this.grpAutoClosing.Controls.Add(this.nduAutoClosing);
            this.grpAutoClosing.Controls.Add(this.lblAutoClosing);
            this.grpAutoClosing.Location = new System.Drawing.Point(8, 208);
            this.grpAutoClosing.Name = "grpAutoClosing";
            this.grpAutoClosing.Size = new System.Drawing.Size(313, 115);
            this.grpAutoClosing.TabIndex = 1;
            this.grpAutoClosing.TabStop = false;
            // 
            // chkAutoClosingEnable
            // 
            this.chkAutoClosingEnable.Location = new System.Drawing.Point(9, 18);
            this.chkAutoClosingEnable.Name = "chkAutoClosingEnable";
            this.chkAutoClosingEnable.Size = new System.Drawing.Size(293, 34);
            this.chkAutoClosingEnable.TabIndex = 0;
            this.chkAutoClosingEnable.UseVisualStyleBackColor = true;
            this.chkAutoClosingEnable.CheckedChanged += new System.EventHandler(this.chkAutoClosingEnable_CheckedChanged);
            // 
            // lblSecond
            // 
            this.lblSecond.AutoSize = true;
            this.lblSecond.Location = new System.Drawing.Point(76, 90);
            this.lblSecond.Name = "lblSecond";
            this.lblSecond.Size = new System.Drawing.Size(0, 15);
            this.lblSecond.TabIndex = 3;
            // 
            // nduAutoClosing
            // 
            this.nduAutoClosing.Location = new System.Drawing.Point(28, 88);
            this.nduAutoClosing.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nduAutoClosing.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nduAutoClosing.Name = "nduAutoClosing";
            this.nduAutoClosing.Size = new System.Drawing.Size(42, 21);
            this.nduAutoClosing.TabIndex = 2;
            this.nduAutoClosing.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nduAutoClosing.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // lblAutoClosing
            // 
            this.lblAutoClosing.Location = new System.Drawing.Point(14, 50);
            this.lblAutoClosing.Name = "lblAutoClosing";
            this.lblAutoClosing.Size = new System.Drawing.Size(282, 34);
            this.lblAutoClosing.TabIndex = 1;
            // 
            // grpDisplayItems
            // 
            this.grpDisplayItems.Controls.Add(this.btnReset);
            this.grpDisplayItems.Controls.Add(this.btnDown);
            this.grpDisplayItems.Controls.Add(this.btnUp);
            this.grpDisplayItems.Controls.Add(this.lvwItems);
            this.grpDisplayItems.Controls.Add(this.lblDisplayItems);
            this.grpDisplayItems.Location = new System.Drawing.Point(8, 8);
            this.grpDisplayItems.Name = "grpDisplayItems";
            this.grpDisplayItems.Size = new System.Drawing.Size(313, 192);
            this.grpDisplayItems.TabIndex = 0;
            this.grpDisplayItems.TabStop = false;
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(216, 118);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(85, 24);
            this.btnReset.TabIndex = 7;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnDown
            // 
            this.btnDown.Enabled = false;
            this.btnDown.Location = new System.Drawing.Point(216, 86);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(85, 24);
            this.btnDown.TabIndex = 6;
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.Enabled = false;
            this.btnUp.Location = new System.Drawing.Point(216, 54);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(85, 24);
            this.btnUp.TabIndex = 5;
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // lvwItems
            // 
            this.lvwItems.CheckBoxes = true;
            this.lvwItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvwItems.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvwItems.Location = new System.Drawing.Point(16, 54);
            this.lvwItems.MultiSelect = false;
            this.lvwItems.Name = "lvwItems";
            this.lvwItems.Size = new System.Drawing.Size(192, 128);
            this.lvwItems.TabIndex = 1;
            this.lvwItems.UseCompatibleStateImageBehavior = false;
            this.lvwItems.View = System.Windows.Forms.View.Details;
            this.lvwItems.SelectedIndexChanged += new System.EventHandler(this.lvwItems_SelectedIndexChanged);
            this.lvwItems.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lvwItems_ItemCheck);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 170;
            // 
            // lblDisplayItems
            // 
            this.lblDisplayItems.AutoSize = true;
            this.lblDisplayItems.Location = new System.Drawing.Point(14, 14);
            this.lblDisplayItems.Name = "lblDisplayItems";
            this.lblDisplayItems.Size = new System.Drawing.Size(0, 15);
            this.lblDisplayItems.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(144, 329);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 3;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(232, 329);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(12, 329);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(80, 24);
            this.btnPreview.TabIndex = 2;
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Visible = false;
            // 
            // CustomizeNotificationDialogForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(328, 363);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpAutoClosing);
            this.Controls.Add(this.grpDisplayItems);
            this.HelpButton = false;
            this.Name = "CustomizeNotificationDialogForm";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.CustomizeNotificationDialogForm_Load);
            this.grpAutoClosing.ResumeLayout(false);
            this.grpAutoClosing.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nduAutoClosing)).EndInit();
            this.grpDisplayItems.ResumeLayout(false);
            this.grpDisplayItems.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpAutoClosing;
        private System.Windows.Forms.Label lblSecond;
        private System.Windows.Forms.NumericUpDown nduAutoClosing;
        private System.Windows.Forms.GroupBox grpDisplayItems;
        private System.Windows.Forms.Label lblDisplayItems;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblAutoClosing;
        private System.Windows.Forms.CheckBox chkAutoClosingEnable;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.ListView lvwItems;
        private System.Windows.Forms.ColumnHeader columnHeader1;
    }
}
