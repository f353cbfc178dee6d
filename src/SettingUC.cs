using System;
using System.Windows.Forms;
using OptionManagement;

namespace OptionDialog
{
    /// <summary>
    /// A category page of the option window: the sub-category tree on the left, the chosen
    /// sub-category in the panel on the right.
    /// </summary>
    public class SettingUC : UserControl
    {
        protected internal TreeView trvSubCategory;
        protected internal Panel pnlSubCategory;
        protected internal GroupBox grpTreeView;
        protected internal ImageList imlLockIcon;

        /// <summary>
        /// Raised when a setting of the page changes (the window enables Apply).
        /// </summary>
        public event SimpleEventHandler OptionEdited;
        /// <summary>
        /// Raised to ask whether Apply may run; true means an error.
        /// </summary>
        public event CheckEventHandler CheckApply;

        public SettingUC()
        {
            this.trvSubCategory = new TreeView();
            this.pnlSubCategory = new Panel();
            this.grpTreeView = new GroupBox();
            this.imlLockIcon = new ImageList();
            this.trvSubCategory.HideSelection = false;
            this.trvSubCategory.Location = new System.Drawing.Point(14, 10);
            this.trvSubCategory.Size = new System.Drawing.Size(208, 420);
            this.pnlSubCategory.Location = new System.Drawing.Point(232, 0);
            this.pnlSubCategory.Size = new System.Drawing.Size(536, 440);
            this.grpTreeView.Location = new System.Drawing.Point(3, 0);
            this.grpTreeView.Size = new System.Drawing.Size(225, 440);
            this.Controls.Add(this.trvSubCategory);
            this.Controls.Add(this.pnlSubCategory);
            this.Controls.Add(this.grpTreeView);
            this.Size = new System.Drawing.Size(768, 440);
        }

        public CacheOptionManager CacheOptMgr { get; set; }
        public OptionBaseForm.ProfileType Profile { get; set; }
        public string ProfileName { get; set; }

        public OptionBaseForm.LockCondition GetLockCondition(string strGroup, string strUser)
        {
            return OptionBaseForm.GetLockCondition(Profile, strGroup, strUser);
        }

        public void OnOptionEdited()
        {
            if (OptionEdited != null)
            {
                OptionEdited();
            }
        }

        public bool OnCheckApply()
        {
            return CheckApply != null && CheckApply();
        }

        protected bool UintToBool(uint value)
        {
            return value != 0;
        }

        protected void chkLockCommon_Enter(object sender, EventArgs e)
        {
            SettingDetailUC.ChangeLockIconIndex(sender as CheckBox, true);
        }

        protected void chkLockCommon_Leave(object sender, EventArgs e)
        {
            SettingDetailUC.ChangeLockIconIndex(sender as CheckBox, false);
        }

        /// <summary>
        /// Writes the page's settings back to the option manager; false when a value is refused.
        /// </summary>
        public virtual bool SetOptions()
        {
            return true;
        }

        /// <summary>
        /// Loads the page for the running profile.
        /// </summary>
        public virtual void SetEachProfileSettings()
        {
        }

        /// <summary>
        /// Shows the named sub-category.
        /// </summary>
        public virtual void ChangeSubCategory(string strSubCategory)
        {
        }
    }
}
