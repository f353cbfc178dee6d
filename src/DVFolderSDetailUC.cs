/*
 * Edits the folders of one recorder's folder element. LoadOptions reads the device from the option
 * cache, finds the folder element by its DeviceElement type and the work type IDs in the author ID
 * job element. It then fills two parallel lists, one editable folder object and one set of
 * transfer flags per folder, together with the list box. Choosing a list item shows its folder
 * object in the property grid, and each edit there sets the matching transfer flag.
 * WriteBackOptions rebuilds the folder list from both lists and stores it in the device under the
 * key the element was loaded from.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using GlossaryLibrary;
using OptionManagement;

namespace OptionDialog
{
    /// <summary>
    /// The folder page of a recorder: the device folders in a list, the chosen one in a property
    /// grid.
    /// </summary>
    public class DVFolderSDetailUC : SettingDetailUC
    {
        #region Fields
        /// <summary>
        /// Reassigned by each GetCfgDvDevice call in LoadOptions and WriteBackOptions.
        /// </summary>
        private CfgDvDevice _objCfgDvDevice;
        /// <summary>
        /// Stays null until LoadOptions finds an element of the DeviceElement type; until then
        /// WriteBackOptions returns false.
        /// </summary>
        private CfgDvElmtFolder _objCfgDvElmtFolder;
        private CfgDvDevice.DeviceElemantType _typDeviceElement;
        /// <summary>
        /// The key of the folder element in the device's element table; WriteBackOptions puts the
        /// edited element back under the same key.
        /// </summary>
        private string _strElementKey;
        private api _objVelvodorDataKeepDl;

        // One DVFolderDataClass and one DVFolderTransferInfo per list item, in list order.
        private ArrayList _arrFolderData = new ArrayList();
        private ArrayList _arrFolderTransfer = new ArrayList();
        #endregion

        #region Properties
        public CfgDvDevice.DeviceElemantType DeviceElement
        {
            get { return _typDeviceElement; }
            set { _typDeviceElement = value; }
        }

        /// <summary>
        /// The dialog glossary, handed to the password dialog through the folder objects.
        /// </summary>
        public api VelvodorKeepDataDl
        {
            get { return _objVelvodorDataKeepDl; }
            set { _objVelvodorDataKeepDl = value; }
        }
        #endregion

        public DVFolderSDetailUC()
        {
            InitializeComponent();
        }

        #region Public functions
        /// <summary>
        /// Stores the folders with their transfer flags in the device.
        /// </summary>
        public override bool WriteBackOptions()
        {
            // The device is read again here, so the edited element is stored into the device as
            // the cache currently holds it.
            if (CacheOptMgr.GetCfgDvDevice(DeviceName, out _objCfgDvDevice) != Return.Success)
            {
                return false;
            }

            if (_objCfgDvElmtFolder == null)
            {
                return false;
            }

            ArrayList arrFolderList = new ArrayList();
            // Walks both lists by the same index, pairing each folder's values with its transfer
            // flags.
            for (int i = 0; i < _arrFolderData.Count; i++)
            {
                DVFolderDataClass objData = (DVFolderDataClass)_arrFolderData[i];
                DVFolderTransferInfo objTransfer = (DVFolderTransferInfo)_arrFolderTransfer[i];
                CfgDvFolder objFolder = new CfgDvFolder();
                // The YesNoType values are cast straight to their numbers, the reverse of the
                // casts in LoadOptions.
                objFolder.uiEnabled = (uint)objData.Enabled;
                objFolder.strFolderName = objData.FolderName;
                objFolder.strWorkType = objData.WorkType;
                objFolder.uiAutoLock = (uint)objData.AutoLock;
                objFolder.uiEncryption = (uint)objData.Encryption;
                objFolder.strPassword = objData.Password;
                objFolder.uiDictationLock = (uint)objData.blnDictationLock;
                objFolder.uiFolderTransferLock = BoolToUint(objTransfer.FolderTransferLock);
                objFolder.uiEnabledTransferValue = BoolToUint(objTransfer.EnabledTransfer);
                objFolder.uiFolderNameTransferValue = BoolToUint(objTransfer.FolderNameTransfer);
                objFolder.uiWorkTypeTransferValue = BoolToUint(objTransfer.WorkTypeTransfer);
                objFolder.uiAutoLockTransferValue = BoolToUint(objTransfer.AutoLockTransfer);
                objFolder.uiEncryptionTransferValue = BoolToUint(objTransfer.EncryptionTransfer);
                objFolder.uiPasswordTransferValue = BoolToUint(objTransfer.PasswordTransfer);
                arrFolderList.Add(objFolder);
            }
            // Replaces the element's whole folder list with the rebuilt one.
            _objCfgDvElmtFolder.arrFolderList = arrFolderList;

            Hashtable hstElement = _objCfgDvDevice.hstElementList;
            hstElement[_strElementKey] = _objCfgDvElmtFolder;
            _objCfgDvDevice.hstElementList = hstElement;

            // True only when the cache accepts the device.
            return CacheOptMgr.SetCfgDvDevice(_objCfgDvDevice) == Return.Success;
        }

        /// <summary>
        /// Takes in the password the password dialog set on the shown folder.
        /// </summary>
        public void ApplySetForPassword()
        {
            ((DVFolderTransferInfo)_arrFolderTransfer[lstFolder.SelectedIndex]).PasswordTransfer = true;
            // Redraws the grid so the password set by the dialog shows, then reports the change as
            // any grid edit does.
            prpFolder.Refresh();
            ApplySetting();
        }
        #endregion

        #region Private functions
        /// <summary>
        /// Loads the folders of the device's folder element; the work types offered are the IDs
        /// of the device's worktype list.
        /// </summary>
        protected override void LoadOptions()
        {
            // If the device cannot be read, nothing is loaded and the previous list stays.
            if (CacheOptMgr.GetCfgDvDevice(DeviceName, out _objCfgDvDevice) != Return.Success)
            {
                return;
            }
            // Held true until the list is filled, which includes the selection of the first item
            // below.
            _blnDataLoading = true;

            ArrayList arrWorkTypeNames = new ArrayList();
            // If more than one element has the folder type, the last one enumerated is kept.
            foreach (DictionaryEntry de in _objCfgDvDevice.hstElementList)
            {
                CfgDvElement objElement = (CfgDvElement)de.Value;
                if (objElement.uiType == Convert.ToUInt32(_typDeviceElement))
                {
                    _objCfgDvElmtFolder = (CfgDvElmtFolder)objElement;
                    _strElementKey = de.Key.ToString();
                }
                else if (objElement.uiType == Convert.ToUInt32(CfgDvDevice.DeviceElemantType.AutherIdJob))
                {
                    // Work type IDs come only from the author ID job element; with no such element
                    // each folder offers an empty list.
                    foreach (CfgDvId objId in ((CfgDvElmtTmpJobData)objElement).arrWorkTypeIdList)
                    {
                        arrWorkTypeNames.Add(objId.strId);
                    }
                }
            }

            // All three lists are cleared together so their indexes stay in step.
            _arrFolderData.Clear();
            _arrFolderTransfer.Clear();
            lstFolder.Items.Clear();
            foreach (CfgDvFolder objFolder in _objCfgDvElmtFolder.arrFolderList)
            {
                DVFolderDataClass objData = new DVFolderDataClass();
                objData.VelvodorDataKeepDl = _objVelvodorDataKeepDl;
                // Each folder gets its own array holding the same names.
                objData.strWorkTypeNames = (string[])arrWorkTypeNames.ToArray(typeof(string));
                // The dictation lock is set before Encryption, which it forces to No.
                objData.blnDictationLock = (YesNoType)objFolder.uiDictationLock;
                objData.Enabled = (YesNoType)objFolder.uiEnabled;
                objData.FolderName = objFolder.strFolderName;
                objData.WorkType = objFolder.strWorkType;
                objData.AutoLock = (YesNoType)objFolder.uiAutoLock;
                objData.Encryption = (YesNoType)objFolder.uiEncryption;
                objData.Password = objFolder.strPassword;
                _arrFolderData.Add(objData);

                DVFolderTransferInfo objTransfer = new DVFolderTransferInfo();
                // Transfer flags are loaded as stored, so values marked before stay marked.
                objTransfer.FolderTransferLock = UintToBool(objFolder.uiFolderTransferLock);
                objTransfer.EnabledTransfer = UintToBool(objFolder.uiEnabledTransferValue);
                objTransfer.FolderNameTransfer = UintToBool(objFolder.uiFolderNameTransferValue);
                objTransfer.WorkTypeTransfer = UintToBool(objFolder.uiWorkTypeTransferValue);
                objTransfer.AutoLockTransfer = UintToBool(objFolder.uiAutoLockTransferValue);
                objTransfer.EncryptionTransfer = UintToBool(objFolder.uiEncryptionTransferValue);
                objTransfer.PasswordTransfer = UintToBool(objFolder.uiPasswordTransferValue);
                _arrFolderTransfer.Add(objTransfer);

                lstFolder.Items.Add(objFolder.strFolderName);
            }
            if (lstFolder.Items.Count > 0)
            {
                // Selecting the first item fires lstFolder_SelectedIndexChanged, which shows that
                // folder in the grid.
                lstFolder.SelectedIndex = 0;
            }
            _blnDataLoading = false;
        }

        private void lstFolder_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is -1 while nothing is selected, for example just after the list is
            // cleared.
            if (lstFolder.SelectedIndex >= 0)
            {
                prpFolder.SelectedObject = _arrFolderData[lstFolder.SelectedIndex];
            }
        }

        /// <summary>
        /// Marks the changed value of the shown folder for transfer.
        /// </summary>
        private void prpFolder_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            int index = lstFolder.SelectedIndex;
            DVFolderTransferInfo objTransfer = (DVFolderTransferInfo)_arrFolderTransfer[index];
            // Only the names below set a flag. Any other property sets none here but still reaches
            // ApplySetting; Password is marked by ApplySetForPassword instead.
            switch (e.ChangedItem.PropertyDescriptor.Name)
            {
                case "Enabled":
                    objTransfer.EnabledTransfer = true;
                    break;
                case "FolderName":
                    objTransfer.FolderNameTransfer = true;
                    // The list text follows the new name so the list and the grid agree.
                    lstFolder.Items[index] = ((DVFolderDataClass)_arrFolderData[index]).FolderName;
                    break;
                case "WorkType":
                    objTransfer.WorkTypeTransfer = true;
                    break;
                case "AutoLock":
                    objTransfer.AutoLockTransfer = true;
                    break;
                case "Encryption":
                    objTransfer.EncryptionTransfer = true;
                    break;
            }
            ApplySetting();
        }
        #endregion

        #region Component Designer generated code
        private System.ComponentModel.IContainer components = null;
        private ListBox lstFolder;
        private Panel pnlFolder;
        private PropertyGrid prpFolder;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the folder list at the left and the grid filling a panel at the right, and wires
        /// the two handlers that drive the page.
        /// </summary>
        private void InitializeComponent()
        {
            this.lstFolder = new System.Windows.Forms.ListBox();
            this.pnlFolder = new System.Windows.Forms.Panel();
            this.prpFolder = new System.Windows.Forms.PropertyGrid();
            this.pnlFolder.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstFolder
            // 
            this.lstFolder.Location = new System.Drawing.Point(8, 8);
            this.lstFolder.Name = "lstFolder";
            this.lstFolder.Size = new System.Drawing.Size(140, 212);
            this.lstFolder.TabIndex = 0;
            this.lstFolder.SelectedIndexChanged += new System.EventHandler(this.lstFolder_SelectedIndexChanged);
            // 
            // pnlFolder
            // 
            this.pnlFolder.Controls.Add(this.prpFolder);
            this.pnlFolder.Location = new System.Drawing.Point(156, 8);
            this.pnlFolder.Name = "pnlFolder";
            this.pnlFolder.Size = new System.Drawing.Size(370, 360);
            this.pnlFolder.TabIndex = 1;
            // 
            // prpFolder
            // 
            this.prpFolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.prpFolder.Name = "prpFolder";
            this.prpFolder.TabIndex = 0;
            this.prpFolder.ToolbarVisible = false;
            this.prpFolder.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.prpFolder_PropertyValueChanged);
            // 
            // DVFolderSDetailUC
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlFolder);
            this.Controls.Add(this.lstFolder);
            this.Name = "DVFolderSDetailUC";
            this.Size = new System.Drawing.Size(536, 380);
            this.pnlFolder.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
