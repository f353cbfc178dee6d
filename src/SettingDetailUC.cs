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
        /// Whether the page's device is of the 2400 or 2800 series, which has no author ID job
        /// table and shows five folders.
        /// </summary>
        internal bool Is2400or2800()
        {
            return DeviceName.Contains("2400") || DeviceName.Contains("2800");
        }

        /// <summary>
        /// An author ID is empty, or up to 16 single-byte letters and digits.
        /// </summary>
        internal bool CheckAuthorID(string strID)
        {
            return CheckDeviceID(strID);
        }

        /// <summary>
        /// A worktype ID follows the author ID rule.
        /// </summary>
        internal bool CheckWorktypeID(string strID)
        {
            return CheckDeviceID(strID);
        }

        private static bool CheckDeviceID(string strID)
        {
            if (strID.Length > 16)
            {
                return false;
            }
            foreach (char c in strID)
            {
                if (c > 0x7F || !char.IsLetterOrDigit(c))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The path of the numbered folder of the folder design, as shown; "" when there is none.
        /// </summary>
        public string GetFolderPath(uint uiFolderType)
        {
            CfgFdFolder objFolder;
            if (CacheOptMgr.GetCfgFdFolder(uiFolderType, out objFolder) != Return.Success)
            {
                return "";
            }
            return objFolder.strPath;
        }

        /// <summary>
        /// The path of the numbered folder as a rule stores it. The folder design holds its
        /// paths in full, so this is the path shown.
        /// </summary>
        public string GetFolderPath2(uint uiFolderType)
        {
            return GetFolderPath(uiFolderType);
        }

        /// <summary>
        /// The number of the folder of the folder design whose path this is; uint.MaxValue when
        /// the path is empty or no numbered folder.
        /// </summary>
        public uint GetFolderType(string strPath)
        {
            ArrayList aryFolderList = null;
            CacheOptMgr.GetCfgFdFolderList(ref aryFolderList);
            foreach (CfgFdFolder objFolder in aryFolderList)
            {
                if (!string.IsNullOrEmpty(strPath) && objFolder.strPath == strPath)
                {
                    return objFolder.uiType;
                }
            }
            return uint.MaxValue;
        }

        /// <summary>
        /// The shown form of a stored path that is no numbered folder. Such paths are stored in
        /// full, so the text is shown as stored.
        /// </summary>
        public string GetUnknownFolderPathToFull(string strPath)
        {
            return strPath;
        }

        /// <summary>
        /// The stored form of a shown path that is no numbered folder: the text as shown (see
        /// GetUnknownFolderPathToFull).
        /// </summary>
        public string GetUnknownFolderFullPathToPath(string strFullPath)
        {
            return strFullPath;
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
