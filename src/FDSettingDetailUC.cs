using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using OptionManagement;

namespace OptionDialog
{
    /// <summary>
    /// Detail pane of the folder design page: a property grid showing the property object of the
    /// chosen folder (PropertyHash[folder key]). The grid sits in a panel, so the pane is exactly
    /// two parents above it, as the grid's editors expect. An edit in the grid is told to the page
    /// through the events below.
    /// </summary>
    public class FDSettingDetailUC : SettingDetailUC
    {
        /// <summary>
        /// Whether the grid (Active) or the tree (NonActive) has the focus; names the help topic.
        /// </summary>
        public enum FolderDesignProperty
        {
            NonActive,
            Active
        }

        private Panel pnlProperty;
        private PropertyGrid pgdProperty;
        private Button btnReturn;

        private Hashtable _hstProperties = null;
        private uint _uiFolderType = uint.MaxValue;
        private FolderDesignProperty _enmPropertyActive = FolderDesignProperty.NonActive;

        public event CheckEventHandler CheckApply;
        public event SetBoolEventHandler FolderEnabledChanged;
        public event SetStringEventHandler FolderNameChanged;
        public event SetObjectByStringKeyEventHandler ParentPropertyChanged;
        public event SetStringEventHandler ChildPropertyChanged;
        public event SimpleEventHandler BackupChangedToEnable;
        public event SimpleEventHandler CleaningOptionChanged;
        public event SimpleEventHandler ReturnBtnClicked;
        public event SimpleEventHandler BackupOptionChanged;
        public event SimpleEventHandler OutBoxOptionChanged;
        public event GetStringByNumberKeyEventHandler DocumentTrayOptionChanged;
        public event SimpleEventHandler DownloadTrayOptionChanged;
        public event CheckFolderAttrPath FolderAttrSetProperty;
        public event SimpleEventHandler ChangeDownloadTratPath;
        public event SetObjectByStringKeyEventHandler PathOptionChanged;
        public event SimpleEventHandler PropertyChangeDrawIcon;
        public event SetStringEventHandler CheckEmailFTP;

        public FDSettingDetailUC()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.pnlProperty = new Panel();
            this.pgdProperty = new PropertyGrid();
            this.btnReturn = new Button();
            this.pnlProperty.SuspendLayout();
            this.SuspendLayout();
            // 
            // pgdProperty
            // 
            this.pgdProperty.Dock = DockStyle.Fill;
            this.pgdProperty.Name = "pgdProperty";
            this.pgdProperty.PropertySort = PropertySort.Categorized;
            this.pgdProperty.ToolbarVisible = false;
            this.pgdProperty.PropertyValueChanged += new PropertyValueChangedEventHandler(this.pgdProperty_PropertyValueChanged);
            this.pgdProperty.Enter += new EventHandler(this.pgdProperty_Enter);
            this.pgdProperty.Leave += new EventHandler(this.pgdProperty_Leave);
            // 
            // pnlProperty
            // 
            this.pnlProperty.Controls.Add(this.pgdProperty);
            this.pnlProperty.Dock = DockStyle.Fill;
            this.pnlProperty.Name = "pnlProperty";
            // 
            // btnReturn
            // 
            this.btnReturn.Dock = DockStyle.Bottom;
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Visible = false;
            this.btnReturn.Click += new EventHandler(this.btnReturn_Click);
            // 
            // FDSettingDetailUC
            // 
            this.Controls.Add(this.pnlProperty);
            this.Controls.Add(this.btnReturn);
            this.Dock = DockStyle.Fill;
            this.Name = "FDSettingDetailUC";
            this.Size = new System.Drawing.Size(536, 440);
            this.pnlProperty.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #region Properties
        /// <summary>
        /// The property objects of the folders, by folder key (the tree node's Tag).
        /// </summary>
        public Hashtable PropertyHash
        {
            get { return _hstProperties; }
            set { _hstProperties = value; }
        }

        public GlossaryLibrary.api OlyKeepDataFd { get; set; }

        public GlossaryLibrary.api objOlyKeepDatadl { get; set; }

        /// <summary>
        /// Shows the return button (the page was reached through a link).
        /// </summary>
        public bool ReturnVisible
        {
            set { btnReturn.Visible = value; }
        }

        public FolderDesignProperty PropertyActive
        {
            get { return _enmPropertyActive; }
            set { _enmPropertyActive = value; }
        }
        #endregion

        #region Methods the page calls
        public override void SetEachProfileSettings()
        {
            btnReturn.Text = OlyKeepDataFd.GetDataString(62);
            pgdProperty.SelectedObject = null;
            _uiFolderType = uint.MaxValue;
        }

        /// <summary>
        /// Shows the properties of the folder with this key.
        /// </summary>
        public void ChangeFolder(uint uiFolderType)
        {
            _uiFolderType = uiFolderType;
            SetLockFixed(uiFolderType);
            pgdProperty.SelectedObject = _hstProperties[uiFolderType];
        }

        /// <summary>
        /// Fixes the rows of the folder whose lock a group holds against the running profile: their
        /// values can no longer be changed. The lock owners are those of the stored folder.
        /// </summary>
        private void SetLockFixed(uint uiFolderType)
        {
            CfgFdFolder objFolder;
            object objProperty = _hstProperties[uiFolderType];
            if (objProperty == null || CacheOptMgr.GetCfgFdFolder(uiFolderType, out objFolder) != Return.Success)
            {
                return;
            }
            foreach (PropertyInfo pi in objProperty.GetType().GetProperties())
            {
                object objItem = pi.GetValue(objProperty, null);
                PropertyInfo piFixed = objItem == null ? null : objItem.GetType().GetProperty("LockFixed", BindingFlags.NonPublic | BindingFlags.Instance);
                object objOwner = objFolder;
                string strField = "str" + pi.Name;
                switch (pi.Name)
                {
                    case "AutoSendViaEmail":
                        objOwner = objFolder.clsAutoMail;
                        strField = "str";
                        break;
                    case "AutoSendViaEmailAlt":
                        objOwner = objFolder.clsAlternativeAutoMail;
                        strField = "str";
                        break;
                    case "AutoSendViaFTP":
                        objOwner = objFolder.clsAutoFTP;
                        strField = "str";
                        break;
                    case "AutoSendViaFTPAlt":
                        objOwner = objFolder.clsAlternativeAutoFTP;
                        strField = "str";
                        break;
                    case "Backup":
                        strField = "strBuckup";
                        break;
                    case "Notification":
                        strField = "strNotifiacation";
                        break;
                    case "SupportDocumentType":
                        strField = "strSupprotDocumentType";
                        break;
                }
                FieldInfo fiGroup = objOwner.GetType().GetField(strField + "Group");
                if (piFixed != null && fiGroup != null &&
                    GetLockCondition((string)fiGroup.GetValue(objOwner), (string)objOwner.GetType().GetField(strField + "User").GetValue(objOwner)) == OptionBaseForm.LockCondition.Locked)
                {
                    piFixed.SetValue(objItem, YesNoType.Yes, null);
                }
            }
        }

        /// <summary>
        /// Sets the Enabled value of the folder with this key.
        /// </summary>
        public void ChangeFolderEnabled(uint uiFolderType, bool blnEnabled)
        {
            object objFolder = _hstProperties[uiFolderType];
            YesNoType enmEnabled = blnEnabled ? YesNoType.Yes : YesNoType.No;
            if (objFolder is IFdrPrpEnable)
            {
                ((IFdrPrpEnable)objFolder).Enabled.Enabled = enmEnabled;
            }
            else if (objFolder is FdrPrpDictationTrayClass)
            {
                ((FdrPrpDictationTrayClass)objFolder).Enabled = enmEnabled;
            }
            else if (objFolder is FdrPrpOtherTraySubClass)
            {
                ((FdrPrpOtherTraySubClass)objFolder).Enabled.Enabled = enmEnabled;
            }
            else if (objFolder is FdrPrpDmCustomSubFolderClass)
            {
                ((FdrPrpDmCustomSubFolderClass)objFolder).Enabled.Enabled = enmEnabled;
            }
            else if (objFolder is FdrPrpTmCustomSubFolderClass)
            {
                ((FdrPrpTmCustomSubFolderClass)objFolder).blnEnabled = enmEnabled;
            }
            RefreshPropertyGrid();
        }

        public void RefreshPropertyGrid()
        {
            pgdProperty.Refresh();
        }

        /// <summary>
        /// The key of the folder whose path is this path; uint.MaxValue when no folder has it. Unlike
        /// the base one it reads the folders as the page holds them (edited, not yet stored).
        /// </summary>
        public new uint GetFolderType(string strPath)
        {
            if (!string.IsNullOrEmpty(strPath))
            {
                foreach (DictionaryEntry de in _hstProperties)
                {
                    if (FolderDesignSettingUC.GetFolderPath(de.Value) == strPath)
                    {
                        return Convert.ToUInt32(de.Key);
                    }
                }
            }
            return uint.MaxValue;
        }

        /// <summary>
        /// The path of the folder with this key.
        /// </summary>
        public string GetFolderIDtoPATH(uint uiFolderType)
        {
            return FolderDesignSettingUC.GetFolderPath(_hstProperties[uiFolderType]);
        }

        /// <summary>
        /// A member of the download tray was shown or hidden.
        /// </summary>
        public void OnDownloadTray()
        {
            if (DownloadTrayOptionChanged != null)
            {
                DownloadTrayOptionChanged();
            }
        }

        /// <summary>
        /// A member of the outbox was shown or hidden.
        /// </summary>
        public void OnOutBox()
        {
            if (OutBoxOptionChanged != null)
            {
                OutBoxOptionChanged();
            }
        }

        /// <summary>
        /// A document tray with this key was shown or hidden.
        /// </summary>
        public void OnDocumentTray(uint uiFolderType)
        {
            if (DocumentTrayOptionChanged != null)
            {
                DocumentTrayOptionChanged(uiFolderType);
            }
        }

        /// <summary>
        /// The period of a cleaning or purge was changed in place by its dialog.
        /// </summary>
        public void TargetApply()
        {
            RefreshPropertyGrid();
            OnEdited();
        }

        /// <summary>
        /// The cleaning period was changed by its dialog: the sub folders take it over.
        /// </summary>
        internal void ChangeCleanOption(FdrPrpSubCleaningClass objCleaning)
        {
            if (ParentPropertyChanged != null)
            {
                ParentPropertyChanged("Option", objCleaning);
            }
            if (CleaningOptionChanged != null)
            {
                CleaningOptionChanged();
            }
        }

        /// <summary>
        /// A value was set by a dialog of the grid (password, document types): the sub folders
        /// take it over.
        /// </summary>
        public void PasswordChanged(string strName, object objValue)
        {
            if (ParentPropertyChanged != null)
            {
                ParentPropertyChanged(strName, objValue);
            }
            RefreshPropertyGrid();
            OnEdited();
        }
        #endregion

        #region Events of the controls
        private void OnEdited()
        {
            if (CheckApply == null || !CheckApply())
            {
                ApplySetting();
            }
        }

        private static bool IsYes(object objValue)
        {
            if (objValue is YesNoType)
            {
                return (YesNoType)objValue == YesNoType.Yes;
            }
            return objValue is FdrPrpSubYesNoLockClass && ((FdrPrpSubYesNoLockClass)objValue).Enabled == YesNoType.Yes;
        }

        /// <summary>
        /// An edit in the grid: the row of the folder it belongs to names what changed.
        /// </summary>
        private void pgdProperty_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            GridItem objItem = e.ChangedItem;
            while (objItem.Parent != null && objItem.Parent.GridItemType == GridItemType.Property)
            {
                objItem = objItem.Parent;
            }
            string strName = objItem.PropertyDescriptor.Name;
            string strChanged = e.ChangedItem.PropertyDescriptor.Name;
            object objValue = objItem.Value;
            object objFolder = pgdProperty.SelectedObject;

            switch (strName)
            {
                case "Enabled":
                    if (strChanged == "Enabled")
                    {
                        // The old value stays until the page accepts the change and sets it
                        // through ChangeFolderEnabled.
                        bool blnEnabled = IsYes(e.ChangedItem.Value);
                        ChangeFolderEnabled(_uiFolderType, !blnEnabled);
                        if (FolderEnabledChanged != null)
                        {
                            FolderEnabledChanged(blnEnabled);
                        }
                    }
                    break;
                case "Name":
                    if (strChanged == "Name" && FolderNameChanged != null)
                    {
                        FolderNameChanged(Convert.ToString(e.ChangedItem.Value));
                    }
                    break;
                case "Path":
                    string strPath = FolderDesignSettingUC.GetFolderPath(objFolder);
                    if (FolderAttrSetProperty != null)
                    {
                        FolderAttrSetProperty(strPath);
                    }
                    if (objFolder is FdrPrpDmCustomFolderClass || objFolder is FdrPrpTmCustomFolderClass)
                    {
                        if (ChangeDownloadTratPath != null)
                        {
                            ChangeDownloadTratPath();
                        }
                    }
                    if (PathOptionChanged != null)
                    {
                        PathOptionChanged(strName, objValue);
                    }
                    break;
                case "Backup":
                    if (IsYes(objValue) && BackupChangedToEnable != null)
                    {
                        BackupChangedToEnable();
                    }
                    if (BackupOptionChanged != null)
                    {
                        BackupOptionChanged();
                    }
                    break;
                case "Cleaning":
                    if (CleaningOptionChanged != null)
                    {
                        CleaningOptionChanged();
                    }
                    break;
                case "AutoSendViaEmail":
                case "AutoSendViaEmailAlt":
                    if (CheckEmailFTP != null)
                    {
                        CheckEmailFTP(EmailFTPSettingUC.SubCategoryType.Email.ToString());
                    }
                    break;
                case "AutoSendViaFTP":
                case "AutoSendViaFTPAlt":
                    if (CheckEmailFTP != null)
                    {
                        CheckEmailFTP(EmailFTPSettingUC.SubCategoryType.FTP.ToString());
                    }
                    break;
            }
            if (strName != "ApplyMembers" && objValue != null)
            {
                if (ParentPropertyChanged != null)
                {
                    ParentPropertyChanged(strName, objValue);
                }
                if (ChildPropertyChanged != null)
                {
                    ChildPropertyChanged(strName);
                }
            }
            if (PropertyChangeDrawIcon != null)
            {
                PropertyChangeDrawIcon();
            }
            RefreshPropertyGrid();
            OnEdited();
        }

        private void pgdProperty_Enter(object sender, EventArgs e)
        {
            _enmPropertyActive = FolderDesignProperty.Active;
        }

        private void pgdProperty_Leave(object sender, EventArgs e)
        {
            _enmPropertyActive = FolderDesignProperty.NonActive;
        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            if (ReturnBtnClicked != null)
            {
                ReturnBtnClicked();
            }
        }
        #endregion
    }
}
