namespace OptionDialog
{
    partial class DVBasicSDetailUC
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DVBasicSDetailUC));
            this.txtAuthorID = new SCPDeviceBasicAuthorIDTextBox();
            this.btnRename = new System.Windows.Forms.Button();
            this.lvwFolderName = new SCPDeviceFolderListView();
            this.grpAuthorID = new System.Windows.Forms.GroupBox();
            this.grpFolderName = new System.Windows.Forms.GroupBox();
            this.imlLvwFolderName = new System.Windows.Forms.ImageList(this.components);
            this.txtFolderName = new System.Windows.Forms.TextBox();
            this.grpAuthorID.SuspendLayout();
            this.grpFolderName.SuspendLayout();
            this.SuspendLayout();
            // 
            // imlLockIcon
            // 
            this.imlLockIcon.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlLockIcon.ImageStream")));
            this.imlLockIcon.Images.SetKeyName(0, "security.ico");
            this.imlLockIcon.Images.SetKeyName(1, "security_forcus.ico");
            // 
            // txtAuthorID
            // 
            this.txtAuthorID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAuthorID.Location = new System.Drawing.Point(38, 27);
            this.txtAuthorID.MaxLength = 16;
            this.txtAuthorID.Name = "txtAuthorID";
            this.txtAuthorID.Size = new System.Drawing.Size(258, 21);
            this.txtAuthorID.TabIndex = 1;
            this.txtAuthorID.TextChanged += new System.EventHandler(this.txtAuthorID_TextChanged);
            // 
            // btnRename
            // 
            this.btnRename.AutoSize = true;
            this.btnRename.Location = new System.Drawing.Point(219, 173);
            this.btnRename.Name = "btnRename";
            this.btnRename.Size = new System.Drawing.Size(62, 23);
            this.btnRename.TabIndex = 3;
            this.btnRename.UseVisualStyleBackColor = true;
            this.btnRename.Click += new System.EventHandler(this.btnRename_Click);
            // 
            // lvwFolderName
            // 
            this.lvwFolderName.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvwFolderName.HideSelection = false;
            this.lvwFolderName.Location = new System.Drawing.Point(33, 17);
            this.lvwFolderName.MultiSelect = false;
            this.lvwFolderName.Name = "lvwFolderName";
            this.lvwFolderName.Size = new System.Drawing.Size(248, 150);
            this.lvwFolderName.TabIndex = 2;
            this.lvwFolderName.UseCompatibleStateImageBehavior = false;
            this.lvwFolderName.View = System.Windows.Forms.View.Details;
            // 
            // grpAuthorID
            // 
            this.grpAuthorID.Controls.Add(this.txtAuthorID);
            this.grpAuthorID.Location = new System.Drawing.Point(8, 8);
            this.grpAuthorID.Margin = new System.Windows.Forms.Padding(2);
            this.grpAuthorID.Name = "grpAuthorID";
            this.grpAuthorID.Padding = new System.Windows.Forms.Padding(2);
            this.grpAuthorID.Size = new System.Drawing.Size(414, 69);
            this.grpAuthorID.TabIndex = 4;
            this.grpAuthorID.TabStop = false;
            // 
            // grpFolderName
            // 
            this.grpFolderName.Controls.Add(this.lvwFolderName);
            this.grpFolderName.Controls.Add(this.btnRename);
            this.grpFolderName.Location = new System.Drawing.Point(8, 81);
            this.grpFolderName.Margin = new System.Windows.Forms.Padding(2);
            this.grpFolderName.Name = "grpFolderName";
            this.grpFolderName.Padding = new System.Windows.Forms.Padding(2);
            this.grpFolderName.Size = new System.Drawing.Size(414, 211);
            this.grpFolderName.TabIndex = 5;
            this.grpFolderName.TabStop = false;
            // 
            // imlLvwFolderName
            // 
            this.imlLvwFolderName.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlLvwFolderName.ImageStream")));
            this.imlLvwFolderName.TransparentColor = System.Drawing.Color.Transparent;
            this.imlLvwFolderName.Images.SetKeyName(0, "DvBasicFolderA.png");
            this.imlLvwFolderName.Images.SetKeyName(1, "DvBasicFolderB.png");
            this.imlLvwFolderName.Images.SetKeyName(2, "DvBasicFolderC.png");
            this.imlLvwFolderName.Images.SetKeyName(3, "DvBasicFolderD.png");
            this.imlLvwFolderName.Images.SetKeyName(4, "DvBasicFolderE.png");
            this.imlLvwFolderName.Images.SetKeyName(5, "DvBasicFolderF.png");
            this.imlLvwFolderName.Images.SetKeyName(6, "DvBasicFolderG.png");
            // 
            // txtFolderName
            // 
            this.txtFolderName.Location = new System.Drawing.Point(439, 184);
            this.txtFolderName.MaxLength = 12;
            this.txtFolderName.Name = "txtFolderName";
            this.txtFolderName.Size = new System.Drawing.Size(100, 21);
            this.txtFolderName.TabIndex = 6;
            this.txtFolderName.Visible = false;
            this.txtFolderName.TextChanged += new System.EventHandler(this.txtFolderName_TextChanged);
            this.txtFolderName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFolderName_KeyDown);
            this.txtFolderName.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtFolderName_PreviewKeyDown);
            this.txtFolderName.Leave += new System.EventHandler(this.txtFolderName_Leave);
            // 
            // DVBasicSDetailUC
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.txtFolderName);
            this.Controls.Add(this.grpFolderName);
            this.Controls.Add(this.grpAuthorID);
            this.Name = "DVBasicSDetailUC";
            this.grpAuthorID.ResumeLayout(false);
            this.grpAuthorID.PerformLayout();
            this.grpFolderName.ResumeLayout(false);
            this.grpFolderName.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SCPDeviceBasicAuthorIDTextBox txtAuthorID;
        private System.Windows.Forms.Button btnRename;
        private SCPDeviceFolderListView lvwFolderName;
        private System.Windows.Forms.GroupBox grpAuthorID;
        private System.Windows.Forms.GroupBox grpFolderName;
        private System.Windows.Forms.ImageList imlLvwFolderName;
        private System.Windows.Forms.TextBox txtFolderName;
    }
}
