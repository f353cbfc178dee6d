//------------------------------------------------------------------------------
//  [機  能] フォルダー設定
//  [備  考] デフォルトオプションのフォルダー画面のイベント等を記述するクラス
//------------------------------------------------------------------------------
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using GlossaryLibrary;

namespace OptionDialog
{
    public partial class FolderDesignSettingUC : SettingUC
    {
        #region 定数・変数定義

        //ツリービュー上で使用します。
        public static GlossaryLibrary.api OlyDataFd = null;
        /// <summary>
        /// Static, so this value is shared by every instance of this settings page.
        /// </summary>
        public static string strActions = string.Empty;
        public static string strAttribute = string.Empty;
        #endregion

        #region 初期化
        /// <summary>
        /// 通常の初期化イベント
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FolderDesignSettingUC));
            this.chkLockRemove = new OptionDialog.SCPLockCheckBox();
            this.chkLockAdd = new OptionDialog.SCPLockCheckBox();
            this.chkLockNew = new OptionDialog.SCPLockCheckBox();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.imlTreeView = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // pnlSubCategory
            // 
            this.pnlSubCategory.Location = new System.Drawing.Point(232, 0);
            this.pnlSubCategory.Size = new System.Drawing.Size(536, 440);
            this.pnlSubCategory.TabIndex = 3;
            // 
            // trvSubCategory
            // 
            this.trvSubCategory.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.trvSubCategory.LineColor = System.Drawing.Color.Black;
            this.trvSubCategory.Location = new System.Drawing.Point(14, 10);
            this.trvSubCategory.Size = new System.Drawing.Size(208, 333);
            this.trvSubCategory.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.trvSubCategory_AfterCheck);
            this.trvSubCategory.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.trvSubCategory_DrawNode);
            this.trvSubCategory.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.trvSubCategory_BeforeCollapse);
            this.trvSubCategory.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trvSubCategory_AfterSelect);
            this.trvSubCategory.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.trvSubCategory_BeforeCheck);
            // 
            // grpTreeView
            // 
            this.grpTreeView.Location = new System.Drawing.Point(3, 427);
            this.grpTreeView.Size = new System.Drawing.Size(10, 10);
            // 
            // imlLockIcon
            // 
            this.imlLockIcon.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlLockIcon.ImageStream")));
            this.imlLockIcon.Images.SetKeyName(0, "security.ico");
            this.imlLockIcon.Images.SetKeyName(1, "security_forcus.ico");
            // 
            // chkLockRemove
            // 
            this.chkLockRemove.Font = new System.Drawing.Font("Arial", 12F);
            this.chkLockRemove.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkLockRemove.ImageIndex = 0;
            this.chkLockRemove.ImageList = this.imlLockIcon;
            this.chkLockRemove.Location = new System.Drawing.Point(170, 407);
            this.chkLockRemove.Name = "chkLockRemove";
            this.chkLockRemove.Size = new System.Drawing.Size(39, 26);
            this.chkLockRemove.TabIndex = 5;
            this.chkLockRemove.UseVisualStyleBackColor = true;
            this.chkLockRemove.Leave += new System.EventHandler(this.chkLockCommon_Leave);
            this.chkLockRemove.Enter += new System.EventHandler(this.chkLockCommon_Enter);
            this.chkLockRemove.CheckedChanged += new System.EventHandler(this.chkLock_CheckedChanged);
            // 
            // chkLockAdd
            // 
            this.chkLockAdd.Font = new System.Drawing.Font("Arial", 12F);
            this.chkLockAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkLockAdd.ImageIndex = 0;
            this.chkLockAdd.ImageList = this.imlLockIcon;
            this.chkLockAdd.Location = new System.Drawing.Point(98, 407);
            this.chkLockAdd.Name = "chkLockAdd";
            this.chkLockAdd.Size = new System.Drawing.Size(39, 26);
            this.chkLockAdd.TabIndex = 4;
            this.chkLockAdd.UseVisualStyleBackColor = true;
            this.chkLockAdd.Leave += new System.EventHandler(this.chkLockCommon_Leave);
            this.chkLockAdd.Enter += new System.EventHandler(this.chkLockCommon_Enter);
            this.chkLockAdd.CheckedChanged += new System.EventHandler(this.chkLock_CheckedChanged);
            // 
            // chkLockNew
            // 
            this.chkLockNew.Font = new System.Drawing.Font("Arial", 12F);
            this.chkLockNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkLockNew.ImageIndex = 0;
            this.chkLockNew.ImageList = this.imlLockIcon;
            this.chkLockNew.Location = new System.Drawing.Point(26, 407);
            this.chkLockNew.Name = "chkLockNew";
            this.chkLockNew.Size = new System.Drawing.Size(39, 26);
            this.chkLockNew.TabIndex = 3;
            this.chkLockNew.UseVisualStyleBackColor = true;
            this.chkLockNew.Leave += new System.EventHandler(this.chkLockCommon_Leave);
            this.chkLockNew.Enter += new System.EventHandler(this.chkLockCommon_Enter);
            this.chkLockNew.CheckedChanged += new System.EventHandler(this.chkLock_CheckedChanged);
            // 
            // btnRemove
            // 
            this.btnRemove.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnRemove.Location = new System.Drawing.Point(152, 349);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(72, 57);
            this.btnRemove.TabIndex = 2;
            this.btnRemove.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnAdd.Location = new System.Drawing.Point(78, 349);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(72, 57);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnNew
            // 
            this.btnNew.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnNew.Location = new System.Drawing.Point(3, 349);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(72, 57);
            this.btnNew.TabIndex = 0;
            this.btnNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // imlTreeView
            // 
            this.imlTreeView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlTreeView.ImageStream")));
            this.imlTreeView.TransparentColor = Color.Transparent;
            this.imlTreeView.Images.SetKeyName(0, "FdDictationTray.png");
            this.imlTreeView.Images.SetKeyName(1, "FdDownloadTray.png");
            this.imlTreeView.Images.SetKeyName(2, "FdCloseFolderA.png");
            this.imlTreeView.Images.SetKeyName(3, "FdOptionFolderA.png");
            this.imlTreeView.Images.SetKeyName(4, "FdCloseFolderB.png");
            this.imlTreeView.Images.SetKeyName(5, "FdOptionFolderB.png");
            this.imlTreeView.Images.SetKeyName(6, "FdCloseFolderC.png");
            this.imlTreeView.Images.SetKeyName(7, "FdOptionFolderC.png");
            this.imlTreeView.Images.SetKeyName(8, "FdCloseFolderD.png");
            this.imlTreeView.Images.SetKeyName(9, "FdOptionFolderD.png");
            this.imlTreeView.Images.SetKeyName(10, "FdCloseFolderE.png");
            this.imlTreeView.Images.SetKeyName(11, "FdOptionFolderE.png");
            this.imlTreeView.Images.SetKeyName(12, "FdCloseFolderF.png");
            this.imlTreeView.Images.SetKeyName(13, "FdOptionFolderF.png");
            this.imlTreeView.Images.SetKeyName(14, "FdCloseFolderG.png");
            this.imlTreeView.Images.SetKeyName(15, "FdOptionFolderG.png");
            this.imlTreeView.Images.SetKeyName(16, "FdRecordingTray.png");
            this.imlTreeView.Images.SetKeyName(17, "FdOutbox.png");
            this.imlTreeView.Images.SetKeyName(18, "EfEmail.png");
            this.imlTreeView.Images.SetKeyName(19, "FdFTP.png");
            this.imlTreeView.Images.SetKeyName(20, "FdSentItems.png");
            this.imlTreeView.Images.SetKeyName(21, "FdFinished.png");
            this.imlTreeView.Images.SetKeyName(22, "FdRecycleBox.png");
            this.imlTreeView.Images.SetKeyName(23, "FdBackup.png");
            this.imlTreeView.Images.SetKeyName(24, "FdDocumentTray.png");
            this.imlTreeView.Images.SetKeyName(25, "FdCloseFolder.png");
            this.imlTreeView.Images.SetKeyName(26, "FdOptionFolder.png");
            this.imlTreeView.Images.SetKeyName(27, "FdInbox.png");
            this.imlTreeView.Images.SetKeyName(28, "FdTranscriptTray.png");
            this.imlTreeView.Images.SetKeyName(29, "FdOptionFolder.png");
            this.imlTreeView.Images.SetKeyName(30, "FdCloseFolder.png");
            this.imlTreeView.Images.SetKeyName(31, "FdMyDocument.png");
            this.imlTreeView.Images.SetKeyName(32, "FdForwarded.png");
            this.imlTreeView.Images.SetKeyName(33, "CloseFolderANetwork.png");
            this.imlTreeView.Images.SetKeyName(34, "OpenFolderANetwork.png");
            this.imlTreeView.Images.SetKeyName(35, "CloseFolderBNetwork.png");
            this.imlTreeView.Images.SetKeyName(36, "OpenFolderBNetwork.png");
            this.imlTreeView.Images.SetKeyName(37, "CloseFolderCNetwork.png");
            this.imlTreeView.Images.SetKeyName(38, "OpenFolderCNetwork.png");
            this.imlTreeView.Images.SetKeyName(39, "CloseFolderDNetwork.png");
            this.imlTreeView.Images.SetKeyName(40, "OpenFolderDNetwork.png");
            this.imlTreeView.Images.SetKeyName(41, "CloseFolderENetwork.png");
            this.imlTreeView.Images.SetKeyName(42, "OpenFolderENetwork.png");
            this.imlTreeView.Images.SetKeyName(43, "CloseFolderFNetwork.png");
            this.imlTreeView.Images.SetKeyName(44, "OpenFolderFNetwork.png");
            this.imlTreeView.Images.SetKeyName(45, "CloseFolderGNetwork.png");
            this.imlTreeView.Images.SetKeyName(46, "OpenFolderGNetwork.png");
            this.imlTreeView.Images.SetKeyName(47, "CloseCustomFolderNetwork.png");
            this.imlTreeView.Images.SetKeyName(48, "OpenCustomFolderNetwork.png");
            this.imlTreeView.Images.SetKeyName(49, "SentItemsFolderNetwork.png");
            this.imlTreeView.Images.SetKeyName(50, "FinishiedFolderNetwork.png");
            this.imlTreeView.Images.SetKeyName(51, "RecycleBoxNetwork.png");
            this.imlTreeView.Images.SetKeyName(52, "BackupFolderNetwork.png");
            this.imlTreeView.Images.SetKeyName(53, "DocumentTrayNetwork.png");
            this.imlTreeView.Images.SetKeyName(54, "MyDocumentNetwork.png");
            this.imlTreeView.Images.SetKeyName(55, "ForwordedNetword.png");
            this.imlTreeView.Images.SetKeyName(56, "DM_TM_Icon_OwnerShip_22.png");
            this.imlTreeView.Images.SetKeyName(57, "DM_TM_Icon_Encrypted1_22.png");
            this.imlTreeView.Images.SetKeyName(58, "DM_TM_Icon_DisabledFolder_22.png");
            this.imlTreeView.Images.SetKeyName(59, "Not_Accesible_Folder.png");
            // 
            // FolderDesignSettingUC
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.chkLockRemove);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.chkLockAdd);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.chkLockNew);
            this.Name = "FolderDesignSettingUC";
            this.VisibleChanged += new System.EventHandler(FolderDesignSettingUC_VisibleChanged);
            this.Controls.SetChildIndex(this.chkLockNew, 0);
            this.Controls.SetChildIndex(this.btnAdd, 0);
            this.Controls.SetChildIndex(this.btnRemove, 0);
            this.Controls.SetChildIndex(this.grpTreeView, 0);
            this.Controls.SetChildIndex(this.chkLockAdd, 0);
            this.Controls.SetChildIndex(this.btnNew, 0);
            this.Controls.SetChildIndex(this.chkLockRemove, 0);
            this.Controls.SetChildIndex(this.trvSubCategory, 0);
            this.Controls.SetChildIndex(this.pnlSubCategory, 0);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
