/*
 * List-view and list-box controls for device and workflow pages. Each gathers the items a user
 * added, changed, removed or checked into a Hashtable and copies them into a shared apply table.
 * SCPDeviceCheckListView keys checked rows by workflow path. SCPListViewBase gives derived lists a
 * keyHeader.Name.item scheme with @Lock and @TransferValue markers, fed through _Add.
 * SCPMnDeviceDetectorListBox maps application names to numeric IDs. ResetApply clears the edit
 * flag and, except in SCPDeviceCheckListView, the recorded items.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace OptionDialog
{
    /// <summary>
    /// A list view of device authors or worktypes. Checked rows are recorded under full workflow
    /// keys built from DeviceElement and the row text, with the default-marker suffix stripped from
    /// the default row.
    /// </summary>
    class SCPDeviceCheckListView : ListView, ICheckingRecords
    {
        private SCPControlStatus _status = new SCPControlStatus();
        public SCPControlStatus Status { get { return _status; } set { _status = value; } }

        /// <summary>
        /// The suffix shown after the default row's text. GetListItemText removes it so the key
        /// matches the bare ID, and SetDefaultString replaces it.
        /// </summary>
        private String _strListDefaultText = "(Default value)";
        private OptionManagement.CfgDvDevice.DeviceElemantType _DeviceElement;
        System.Collections.Hashtable _editListItems = new System.Collections.Hashtable();

        #region ICheckingRecords メンバ
        /// <summary>
        /// Only the edit flag is cleared here. _editListItems keeps its entries, so they are
        /// reported again by the next AppendApplyTable.
        /// </summary>
        public void ResetApply()
        {
            Status.IsEdit = false;
        }

        /// <summary>
        /// Items are already stored with complete keys, so keyHeader is used only for the
        /// keyHeader.Name marker. An item key already present in tbl keeps its existing value.
        /// </summary>
        public void AppendApplyTable(String keyHeader, System.Collections.Hashtable tbl)
        {
            if (_editListItems.Count > 0)
            {
                tbl.Add(keyHeader + "." + Name, true);
            }
            foreach (System.Collections.DictionaryEntry entry in _editListItems)
            {
                if (!tbl.ContainsKey(entry.Key))
                {
                    tbl.Add(entry.Key, entry.Value);
                }
            }
        }
        #endregion

        public OptionManagement.CfgDvDevice.DeviceElemantType DeviceElement
        {
            set { _DeviceElement = value; }
            get { return _DeviceElement; }
        }

        public void SetDefaultString(String strDefaultValue)
        {
            _strListDefaultText = strDefaultValue;
        }

        /// <summary>
        /// Author maps to the author list key. Worktype and any other element value map to the
        /// worktype ID list key.
        /// </summary>
        private String GetKeyHeader()
        {
            if (DeviceElement == OptionManagement.CfgDvDevice.DeviceElemantType.Author)
            {
                return "WORKFLOW.Author.lvwAuthor";
            }
            else if(DeviceElement == OptionManagement.CfgDvDevice.DeviceElemantType.Worktype)
            {
                return "WORKFLOW.Worktype.lvwWorktypeID";
            }
            return "WORKFLOW.Worktype.lvwWorktypeID";
        }

        private String GetKey(int Index)
        {
            return GetKeyHeader() + "." + GetListItemText(Index);
        }

        /// <summary>
        /// LastIndexOf finds the last occurrence of the suffix, and Remove drops it together with
        /// everything after it. Example: with DefalutIDIndex 2, row 2 text ABC(Default value)
        /// yields ABC. Other rows return their text unchanged.
        /// </summary>
        private String GetListItemText(int Index)
        {
            ListViewItem item = Items[Index];
            String text = item.Text;
            String RetString = text;
            // デフォルト値が設定されていたら
            if (Index == DefalutIDIndex)
            {
                // 文字列が含まれているかInstringでチェック
                int nFind = text.LastIndexOf(_strListDefaultText);
                // デフォルト文字列をremoveItemから除く
                if (nFind != -1)
                {
                    RetString = text.Remove(nFind);
                }
            }
            return RetString;
        }

        /// <summary>
        /// Every check or uncheck made outside loading stores GetKey(row) = true, so the stored
        /// value does not show which way the box was toggled.
        /// </summary>
        protected override void OnItemCheck(ItemCheckEventArgs ice)
        {
            if (!Status.IsLoading)
            {
                String key = GetKey(ice.Index);
                if (_editListItems.ContainsKey(key))
                {
                    _editListItems[key] = true;
                }
                else
                {
                    _editListItems.Add(key, true);
                }
                Status.IsEdit = true;
            }
            base.OnItemCheck(ice);
        }

        /// <summary>
        /// Returns false when the list is empty or nothing is selected. Otherwise the first
        /// selected row becomes the default row, and the control is marked as edited.
        /// </summary>
        public Boolean SetAsDefault()
        {
            if (Items.Count == 0 ||
                SelectedItems.Count == 0)
            {
                return false;
            }
            int nIndex = SelectedItems[0].Index;
            DefalutIDIndex = nIndex;
            Status.IsEdit = true;
            return true;
        }

        /// <summary>
        /// This starts at 0, so until SetAsDefault runs, row 0 is treated as the default row when
        /// keys are built.
        /// </summary>
        private int _defalutIDIndex;
        public int DefalutIDIndex
        {
            get
            {
                return _defalutIDIndex;
            }
            set
            {
                _defalutIDIndex = value;
            }
        }
    }

    /// <summary>
    /// The base for list views that record per-item edits by item text. Added or modified items get
    /// true and removed items get false. A later call for the same text overwrites the earlier
    /// value through _Add.
    /// </summary>
    public abstract class SCPListViewBase : ListView, ICheckingRecords
    {
        private SCPControlStatus _status = new SCPControlStatus();
        public SCPControlStatus Status { get { return _status; } set { _status = value; } }

        protected System.Collections.Hashtable _editListItems = new System.Collections.Hashtable();

        #region ICheckingRecords メンバ
        public void ResetApply()
        {
            _editListItems.Clear();
            Status.IsEdit = false;
        }

        public virtual void AppendApplyTable(String keyHeader, System.Collections.Hashtable tbl)
        {
            if (Status.IsLocked)
            {
                tbl.Add(keyHeader + "." + Name + "@Lock", true);
                return;
            }
            if (_editListItems.Count > 0)
            {
                tbl.Add(keyHeader + "." + Name + "@TransferValue", true);
            }

            foreach (System.Collections.DictionaryEntry entry in _editListItems)
            {
                tbl.Add(keyHeader + "." + Name + "." + entry.Key, entry.Value);
            }
        }
        #endregion

        protected void _Add(String key, Object value)
        {
            if (!_editListItems.ContainsKey(key))
            {
                _editListItems.Add(key, value);
            }
            else
            {
                _editListItems[key] = value;
            }
        }

        /// <summary>
        /// Acts only when exactly one row is selected. With none or several selected, nothing is
        /// recorded, although the callers have already set IsEdit.
        /// </summary>
        protected void _SelectEdit(Boolean isExec)
        {
            if (SelectedItems.Count == 1)
            {
                String value = SelectedItems[0].Text;
                _Add(value, isExec);
            }
        }

        public void RemoveSelect()
        {
            Status.IsEdit = true;
            _SelectEdit(false);
        }
        public void ModSelect()
        {
            Status.IsEdit = true;
            _SelectEdit(true);
        }
    }

    class SCPWorkTypeTranscriptionListView : SCPListViewBase, ICheckingRecords
    {
        #region ICheckingRecords メンバ
        private Boolean _EditDefaultTemplateName = false;

        public override void AppendApplyTable(String keyHeader, System.Collections.Hashtable tbl)
        {
            if (EditDefaultTemplateName)
            {
                tbl.Add(keyHeader + "." + Name + "@DefaultTemplate", true);
            }

            base.AppendApplyTable(keyHeader, tbl);
        }
        #endregion

        public void Add(String AuthorID, String WorkType)
        {
            if(String.IsNullOrEmpty(AuthorID))
            {
                AuthorID = "*";
            }
            if(String.IsNullOrEmpty(WorkType))
            {
                WorkType = "*";
            }
            Status.IsEdit = true;
            _Add(AuthorID + "/"+ WorkType, true);
        }

        /// <summary>
        /// The selected row's text is recorded as false before the new pair is recorded as true. If
        /// both produce the same key, the later true wins.
        /// </summary>
        public void Mod(String NewAuthorID, String NewWorkType)
        {
            Status.IsEdit = true;
            RemoveSelect();
            Add(NewAuthorID, NewWorkType);
        }

        public Boolean EditDefaultTemplateName 
        {
            set 
            { 
                _EditDefaultTemplateName = value; 
            }
            get
            {
                return _EditDefaultTemplateName;
            }
        }
    }

    /// <summary>
    /// A folder list whose modified rows are recorded by the enum name of their row position. For
    /// example, row 2 is stored as FolderC.
    /// </summary>
    class SCPDeviceFolderListView : SCPListViewBase, ICheckingRecords
    {
        /// <summary>
        /// The order matters, because a row index is cast directly to this enum.
        /// </summary>
        enum EDvDrive
        {
            FolderA,	/* Drive "A:" No.1 Path  SYSTEM Base		*/
            FolderB,	/* Drive "B:" No.2 Path  COMMON Path		*/
            FolderC,	/* Drive "C:" No.3 Path  LOCAL Path			*/
            FolderD,	/* Drive "D:"                       */
            FolderE,	/* Drive "E:" No.5 Path  USER Personal Path	*/
            FolderF,	/* Drive "Username(MyDoc=F:)"  		*/
            FolderG,	/* Drive "My Network Places:"   		*/
            MaxCount,
        };

        /// <summary>
        /// Called through this type, this does nothing: no removal is recorded and IsEdit is
        /// unchanged.
        /// </summary>
        public void RemoveSelect()
        {
        }

        /// <summary>
        /// This does not set Status.IsEdit. A row index at or beyond MaxCount casts to an undefined
        /// enum value, which ToString turns into its number string.
        /// </summary>
        public void ModSelect()
        {
            if (SelectedItems.Count == 1)
            {
                EDvDrive index = (EDvDrive)SelectedItems[0].Index;
                _Add(index.ToString(), true);
            }
        }
    }

    /// <summary>
    /// A general list that records added names as true. A rename stores the old name as false and
    /// the new name as true. For example, Mod(a, b) then Mod(b, c) leaves a = false, b = false and
    /// c = true.
    /// </summary>
    class SCPListView : SCPListViewBase, ICheckingRecords
    {
        #region ICheckingRecords メンバ
        public void Add(String s)
        {
            Status.IsEdit = true;
            _Add(s, true);
        }

        public void Mod(String oldName, String newName)
        {
            Status.IsEdit = true;
            _Add(oldName, false);
            _Add(newName, true);
        }
        #endregion
    }

    /// <summary>
    /// A list box that records added applications by the numeric ID given to AddAppInfo rather than
    /// by name. It writes no marker entries and does not consult the lock state.
    /// </summary>
    class SCPMnDeviceDetectorListBox : ListBox, ICheckingRecords
    {
        private SCPControlStatus _status = new SCPControlStatus();
        public SCPControlStatus Status { get { return _status; } set { _status = value; } }

        /// <summary>
        /// Maps an application name to the index passed to AddAppInfo. A repeated name keeps the
        /// last index.
        /// </summary>
        private System.Collections.Hashtable _AppNames = new System.Collections.Hashtable();
        System.Collections.Hashtable _editListItems = new System.Collections.Hashtable();

        #region ICheckingRecords メンバ
        public void ResetApply()
        {
            Status.IsEdit = false;
            _editListItems.Clear();
        }

        public void AppendApplyTable(String keyHeader, System.Collections.Hashtable tbl)
        {
            foreach (System.Collections.DictionaryEntry entry in _editListItems)
            {
                tbl.Add(keyHeader + "." + Name + "." + entry.Key, entry.Value);
            }
        }
        #endregion

        private String[] _AppNameNames;
        public String[] AppNameNames
        {
            set { _AppNameNames = value; }
            get { return _AppNameNames; }
        }
        public void AddAppInfo(int index, String AppName)
        {
            _AppNames[AppName] = index;
        }

        /// <summary>
        /// Names that were never registered fall back to ID 3.
        /// </summary>
        private int ApplicationNameToID(String name)
        {
            if (_AppNames.ContainsKey(name))
            {
                return (int)_AppNames[name];
            }
            return 3;
        }

        /// <summary>
        /// Example: after AddAppInfo(5, App), Add(App) records 5 = true. Any unregistered name
        /// records 3 = true, so all unknown names share one entry.
        /// </summary>
        public void Add(String Name)
        {
            int id = ApplicationNameToID(Name);
            Status.IsEdit = true;
            if (!_editListItems.ContainsKey(id.ToString()))
            {
                _editListItems.Add(id.ToString(), true);
            }
            else
            {
                _editListItems[id.ToString()] = true;
            }
        }
    }
}
