namespace OptionDialog
{
    partial class DVTemplateJobDataSDetailUC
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DVTemplateJobDataSDetailUC));
            this.lblInformation = new System.Windows.Forms.Label();
            this.grpAuthorID = new System.Windows.Forms.GroupBox();
            this.dgrdAuthorID = new SCPDeviceJobAuthorDataGridView();
            this.grpWorktype = new System.Windows.Forms.GroupBox();
            this.dgrdWorktype = new SCPDeviceJobWorktypeDataGridView();
            this.grpPriorityLevel = new System.Windows.Forms.GroupBox();
            this.updwnPriorityLevel = new SCPNumericUpDown();
            this.grpAuthorID.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgrdAuthorID)).BeginInit();
            this.grpWorktype.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgrdWorktype)).BeginInit();
            this.grpPriorityLevel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updwnPriorityLevel)).BeginInit();
            this.SuspendLayout();
            // 
            // imlLockIcon
            // 
            this.imlLockIcon.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlLockIcon.ImageStream")));
            this.imlLockIcon.Images.SetKeyName(0, "security.ico");
            this.imlLockIcon.Images.SetKeyName(1, "security_forcus.ico");
            // 
            // lblInformation
            // 
            this.lblInformation.AutoSize = true;
            this.lblInformation.Location = new System.Drawing.Point(8, 12);
            this.lblInformation.MaximumSize = new System.Drawing.Size(530, 30);
            this.lblInformation.MinimumSize = new System.Drawing.Size(530, 30);
            this.lblInformation.Name = "lblInformation";
            this.lblInformation.Size = new System.Drawing.Size(530, 30);
            this.lblInformation.TabIndex = 1;
            this.lblInformation.Text = "_Checked item ID is selected in the recorder after transferring";
            // 
            // grpAuthorID
            // 
            this.grpAuthorID.Controls.Add(this.dgrdAuthorID);
            this.grpAuthorID.Location = new System.Drawing.Point(3, 45);
            this.grpAuthorID.Name = "grpAuthorID";
            this.grpAuthorID.Size = new System.Drawing.Size(195, 323);
            this.grpAuthorID.TabIndex = 8;
            this.grpAuthorID.TabStop = false;
            this.grpAuthorID.Text = "_Author ID";
            // 
            // dgrdAuthorID
            // 
            this.dgrdAuthorID.BackgroundColor = System.Drawing.Color.White;
            this.dgrdAuthorID.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgrdAuthorID.ColumnHeadersVisible = false;
            this.dgrdAuthorID.Location = new System.Drawing.Point(7, 30);
            this.dgrdAuthorID.Name = "dgrdAuthorID";
            this.dgrdAuthorID.RowHeadersVisible = false;
            this.dgrdAuthorID.RowTemplate.Height = 21;
            this.dgrdAuthorID.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgrdAuthorID.Size = new System.Drawing.Size(178, 232);
            this.dgrdAuthorID.TabIndex = 7;
            this.dgrdAuthorID.CurrentCellDirtyStateChanged += new System.EventHandler(this.InputValue_Changed);
            this.dgrdAuthorID.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.InputValue_Changed);
            this.dgrdAuthorID.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgrdAuthorID_CellEndEdit);
            this.dgrdAuthorID.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.CellValue_Changed);
            this.dgrdAuthorID.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgrdAuthorID_EditingControlShowing);
            // 
            // grpWorktype
            // 
            this.grpWorktype.Controls.Add(this.dgrdWorktype);
            this.grpWorktype.Location = new System.Drawing.Point(204, 45);
            this.grpWorktype.Name = "grpWorktype";
            this.grpWorktype.Size = new System.Drawing.Size(197, 322);
            this.grpWorktype.TabIndex = 10;
            this.grpWorktype.TabStop = false;
            this.grpWorktype.Text = "_Worktype";
            // 
            // dgrdWorktype
            // 
            this.dgrdWorktype.BackgroundColor = System.Drawing.Color.White;
            this.dgrdWorktype.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgrdWorktype.ColumnHeadersVisible = false;
            this.dgrdWorktype.Location = new System.Drawing.Point(6, 29);
            this.dgrdWorktype.Name = "dgrdWorktype";
            this.dgrdWorktype.RowHeadersVisible = false;
            this.dgrdWorktype.RowTemplate.Height = 21;
            this.dgrdWorktype.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgrdWorktype.Size = new System.Drawing.Size(178, 232);
            this.dgrdWorktype.TabIndex = 11;
            this.dgrdWorktype.CurrentCellDirtyStateChanged += new System.EventHandler(this.InputValue_Changed);
            this.dgrdWorktype.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.InputValue_Changed);
            this.dgrdWorktype.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgrdWorktype_CellEndEdit);
            this.dgrdWorktype.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.CellValue_Changed);
            this.dgrdWorktype.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgrdWorktype_EditingControlShowing);
            // 
            // grpPriorityLevel
            // 
            this.grpPriorityLevel.Controls.Add(this.updwnPriorityLevel);
            this.grpPriorityLevel.Location = new System.Drawing.Point(407, 45);
            this.grpPriorityLevel.Name = "grpPriorityLevel";
            this.grpPriorityLevel.Size = new System.Drawing.Size(139, 98);
            this.grpPriorityLevel.TabIndex = 11;
            this.grpPriorityLevel.TabStop = false;
            this.grpPriorityLevel.Text = "_Priority Level";
            // 
            // updwnPriorityLevel
            // 
            this.updwnPriorityLevel.Location = new System.Drawing.Point(6, 29);
            this.updwnPriorityLevel.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.updwnPriorityLevel.Name = "updwnPriorityLevel";
            this.updwnPriorityLevel.Size = new System.Drawing.Size(120, 21);
            this.updwnPriorityLevel.TabIndex = 8;
            this.updwnPriorityLevel.ValueChanged += new System.EventHandler(this.updwnPriorityLevel_ValueChanged);
            // 
            // DVTemplateJobDataSDetailUC
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpPriorityLevel);
            this.Controls.Add(this.grpWorktype);
            this.Controls.Add(this.grpAuthorID);
            this.Controls.Add(this.lblInformation);
            this.Name = "DVTemplateJobDataSDetailUC";
            this.grpAuthorID.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgrdAuthorID)).EndInit();
            this.grpWorktype.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgrdWorktype)).EndInit();
            this.grpPriorityLevel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.updwnPriorityLevel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblInformation;
        private System.Windows.Forms.GroupBox grpAuthorID;
        private System.Windows.Forms.GroupBox grpWorktype;
        private System.Windows.Forms.GroupBox grpPriorityLevel;
        private SCPNumericUpDown updwnPriorityLevel;
        private SCPDeviceJobAuthorDataGridView dgrdAuthorID;
        private SCPDeviceJobWorktypeDataGridView dgrdWorktype;
    }
}
