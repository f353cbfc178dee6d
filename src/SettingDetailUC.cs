using System;
using System.Collections;
using System.Windows.Forms;
using OptionManagement;

namespace OptionDialog
{
    /// <summary>
    /// A sub-category page shown in the panel of its category page.
    /// </summary>
    public class SettingDetailUC : UserControl
    {
        /// <summary>
        /// The controls of a page whose edits are applied to the group members.
        /// </summary>
        public class GroupArrayList : ArrayList
        {
            public void NowLoading(bool blnLoading)
            {
                foreach (object obj in this)
                {
                    ICheckingRecords rec = obj as ICheckingRecords;
                    if (rec != null)
                    {
                        rec.Status.IsLoading = blnLoading;
                    }
                }
            }
        }

        protected bool _blnDataLoading = false;
        protected GroupArrayList _listGroupApply = new GroupArrayList();
        protected internal ImageList imlLockIcon;

        /// <summary>
        /// Raised when a setting of the page changes.
        /// </summary>
        public event SimpleEventHandler OptionEdited;

        public SettingDetailUC()
        {
            this.imlLockIcon = new ImageList();
        }

        public CacheOptionManager CacheOptMgr { get; set; }
        public OptionBaseForm.ProfileType Profile { get; set; }
        public string ProfileName { get; set; }
        public string DeviceName { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _blnDataLoading = true;
            _listGroupApply.NowLoading(true);
            LoadOptions();
            _listGroupApply.NowLoading(false);
            _blnDataLoading = false;
        }

        /// <summary>
        /// Tells the category page that a setting changed, unless the page is loading.
        /// </summary>
        public void ApplySetting()
        {
            if (!_blnDataLoading && OptionEdited != null)
            {
                OptionEdited();
            }
        }

        public OptionBaseForm.LockCondition GetLockCondition(string strGroup, string strUser)
        {
            return OptionBaseForm.GetLockCondition(Profile, strGroup, strUser);
        }

        /// <summary>
        /// Shows the focused or the plain lock icon of a lock box.
        /// </summary>
        internal static void ChangeLockIconIndex(CheckBox box, bool blnFocused)
        {
            if (box != null && box.ImageList != null)
            {
                box.ImageIndex = blnFocused ? 1 : 0;
            }
        }

        protected bool UintToBool(uint value)
        {
            return value != 0;
        }

        protected uint BoolToUint(bool value)
        {
            return value ? 1u : 0u;
        }

        /// <summary>
        /// Adds the edited controls of the page to the table under the key.
        /// </summary>
        protected int GroupApplyBase(string keyParentName, Hashtable tbl)
        {
            int count = tbl.Count;
            foreach (object obj in _listGroupApply)
            {
                ICheckingRecords rec = obj as ICheckingRecords;
                if (rec != null)
                {
                    rec.AppendApplyTable(keyParentName, tbl);
                }
            }
            return tbl.Count - count;
        }

        public virtual bool WriteBackOptions()
        {
            return true;
        }

        public virtual void SetEachProfileSettings()
        {
        }

        public virtual bool SetEachProfileResetSettings()
        {
            return true;
        }

        public virtual int AppendGroupApply(string keyParentName, Hashtable tbl)
        {
            return 0;
        }

        protected virtual void LoadOptions()
        {
        }

        protected virtual bool CheckValue()
        {
            return true;
        }

        protected virtual bool CheckForLack()
        {
            return true;
        }
    }
}
