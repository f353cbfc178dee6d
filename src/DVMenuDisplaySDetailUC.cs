/*
 * Settings panel for one display element of a device, offering two radio-button groups: the item
 * shown while stopped or playing, and the item shown while recording. LoadOptions reads the device
 * config from the cached option manager, finds the element whose uiType matches DeviceElement, and
 * checks the matching buttons. WriteBackOptions turns the checked buttons back into uint codes,
 * stores the element in the device's element table and writes the device back to the cache. Two
 * transfer flags record whether the user picked a button in each group after loading.
 * VelvodorKeepDataDv must be assigned before SetEachProfileSettings, because GetStrings reads
 * every label from it before SetControls shows them.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using OptionManagement;
using GlossaryLibrary;

namespace OptionDialog
{
    public class DVMenuDisplaySDetailUC : SettingDetailUC
    {
        #region CONST

        /// <summary>
        /// Initial English labels; GetStrings replaces them, and they only reach the controls
        /// through SetControls.
        /// </summary>
        private string _strGrpDisplayItemText = "Display Item at Stop/Play";
        private string _strRbtFileLengthText = "File Length";
        private string _strRbtRecDateText = "Rec Date";
        private string _strRbtDateTimeText = "Rec Date/Time";
        private string _strRbtCommentText = "Comment";
        private string _strRbtRemainingText = "Remaining Recording Time";
        private string _strRbtWorkTypeText = "Worktype";
        private string _strRbtTimeText = "Time";

        private string _strGrpDisplayItemRecordingText = "Display Item at Recording";
        private string _strRbtLevelMeterText = "Level Meter";
        private string _strRbtMemoryText = "Memory Bar";

        #endregion

        #region Property
        /// <summary>
        /// this is a definition of Device Element
        /// </summary>
        public CfgDvDevice.DeviceElemantType DeviceElement
        {
            get { return this._typDeviceElement; }
            set { this._typDeviceElement = value; }
        }

        /// <summary>
        /// update option manager data (device)
        /// </summary>
        private CfgDvDevice _objCfgDvDevice;

        /// <summary>
        /// update option manager data (element)
        /// </summary>
        public CfgDvElmtDisplay _objCfgDvElmtDisplay;

        /// <summary>
        /// Must be set before LoadOptions runs; it is converted to uint and compared with each
        /// element's uiType to pick the element this panel edits.
        /// </summary>
        private CfgDvDevice.DeviceElemantType _typDeviceElement;

        /// <summary>
        /// Key under which LoadOptions found the element in hstElementList; both WriteBackOptions
        /// and the reset store the element back under this same key.
        /// </summary>
        private string _strElementKey;

        /// <summary>
        /// Set true by InputValue_Changed only when the user checks a button outside loading;
        /// WriteBackOptions writes each flag to its TransferValue field as 1 or 0.
        /// </summary>
        private bool _blnDisplayItemStopPlayTransfer;
        private bool _blnDisplayItemRecordingTransfer;

        /// <summary>
        /// GetStrings reads every label from this object without a null check, so it must be
        /// assigned first.
        /// </summary>
        private GlossaryLibrary.api _objVelvodorDataKeepDv;		// variable of KeepData

        /// <summary>
        ///  variables of definition
        /// </summary>
        public GlossaryLibrary.api VelvodorKeepDataDv
        {
            set { _objVelvodorDataKeepDv = value; }
            get { return _objVelvodorDataKeepDv; }
        }

        #endregion

        #region CONSTRUCTER
        public DVMenuDisplaySDetailUC()
        {
            // InitGroupApplyControlList must follow InitializeComponent, because it adds the two
            // group boxes that InitializeComponent creates.
            InitializeComponent();
            InitGroupApplyControlList();
        }
        #endregion

        #region PUBLIC FUNCTIONS

        /// <summary>Write Back Options</summary>
        /// <returns>bool</returns>
        public override bool WriteBackOptions()
        {
            // Re-reads the device config so that the element table written back below is the
            // cache's current one; on failure nothing is changed and false is returned.
            OptionManagement.Return objRet = ((IOptionManager)CacheOptMgr).GetCfgDvDevice(DeviceName, out this._objCfgDvDevice);
            if (objRet != OptionManagement.Return.Success)
            {
                return false;
            }

            // The element is only set by LoadOptions or the reset. In the chain below, File Length
            // is the fallback when no other stop/play button is checked, and Level Meter is the
            // fallback when Memory Bar is not checked.
            if (this._objCfgDvElmtDisplay == null)
            {
                return false;
            }

            // [Display Item at Stop/Play]
            if (rbtRecDate.Checked)
            {
                // Rec Date
                this._objCfgDvElmtDisplay.uiDisplayItemStopPlay = Convert.ToUInt32(DeviceDisplayItemStopPlay.RecDate);
            }
            else if (rbtDateTime.Checked)
            {
                // Rec Date/Time
                this._objCfgDvElmtDisplay.uiDisplayItemStopPlay = Convert.ToUInt32(DeviceDisplayItemStopPlay.RecDateTime);
            }
            else if (rbtComment.Checked)
            {
                // Comment
                this._objCfgDvElmtDisplay.uiDisplayItemStopPlay = Convert.ToUInt32(DeviceDisplayItemStopPlay.Comment);
            }
            else if (rbtRemaining.Checked)
            {
                // Remaining Recording Time
                this._objCfgDvElmtDisplay.uiDisplayItemStopPlay = Convert.ToUInt32(DeviceDisplayItemStopPlay.RemainingRecordingTime);
            }
            else if (rbtWorkType.Checked)
            {
                // Worktype
                this._objCfgDvElmtDisplay.uiDisplayItemStopPlay = Convert.ToUInt32(DeviceDisplayItemStopPlay.Worktype);
            }
            else if (rbtTime.Checked)
            {
                // Time
                this._objCfgDvElmtDisplay.uiDisplayItemStopPlay = Convert.ToUInt32(DeviceDisplayItemStopPlay.Time);
            }
            else
            {
                // File Length
                this._objCfgDvElmtDisplay.uiDisplayItemStopPlay = Convert.ToUInt32(DeviceDisplayItemStopPlay.FileLength);
            }

            // [Display Item at Recording]
            if (rbtMemory.Checked)
            {
                // Memory Bar
                this._objCfgDvElmtDisplay.uiDisplayItemRecording = Convert.ToUInt32(DeviceDisplayItemRecording.MemoryBar);
            }
            else
            {
                // Level Meter
                this._objCfgDvElmtDisplay.uiDisplayItemRecording = Convert.ToUInt32(DeviceDisplayItemRecording.LevelMeter);
            }

            // [Display Item at Stop/Play]Transfervalue
            this._objCfgDvElmtDisplay.uiDisplayItemStopPlayTransferValue = Convert.ToUInt32(_blnDisplayItemStopPlayTransfer);
            // [Display Item at Recording]Transfervalue
            this._objCfgDvElmtDisplay.uiDisplayItemRecordingTransferValue = Convert.ToUInt32(_blnDisplayItemRecordingTransfer);

            // Puts the edited element into the table under the key found at load and assigns the
            // table back, so SetCfgDvDevice receives the device with the updated element.
            Hashtable hstElement = this._objCfgDvDevice.hstElementList;
            hstElement[_strElementKey] = this._objCfgDvElmtDisplay;
            this._objCfgDvDevice.hstElementList = hstElement;

            // The result is true only if the cache accepts the device; any other Return value
            // gives false.
            OptionManagement.Return objRet2 = ((IOptionManager)CacheOptMgr).SetCfgDvDevice(this._objCfgDvDevice);
            if (objRet2 == OptionManagement.Return.Success)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// GetStrings must run before SetControls, or the controls would get the initial English
        /// defaults.
        /// </summary>
        public override void SetEachProfileSettings()
        {
            GetStrings();
            // set controls
            SetControls();
        }

        /// <summary>
        /// Resets this element to the default config. It takes the element from the default device
        /// under the loaded key, marks both groups as transferred, stores it in the cached device,
        /// then reloads the controls from the cache.
        /// </summary>
        public override bool SetEachProfileResetSettings()
        {
            OptionManagement.Return objRet;
            OptionManagement.CfgDvDevice objDefaultCfg;
            // Get CfgDvDevice Cache
            objRet = ((IOptionManager)CacheOptMgr).GetCfgDvDevice(DeviceName, out this._objCfgDvDevice);
            if (objRet != OptionManagement.Return.Success)
            {
                return false;
            }

            // The cached device is fetched first because it is the object written back; the
            // default device only supplies the element.
            objRet = ((IOptionManager)CacheOptMgr).GetDefaultCfgDvDevice(DeviceName, out objDefaultCfg);
            if (objRet != OptionManagement.Return.Success)
            {
                return false;
            }
            // The cast assumes the default device has a CfgDvElmtDisplay under the same key
            // LoadOptions found in the cached device.
            this._objCfgDvElmtDisplay = ((CfgDvElmtDisplay)objDefaultCfg.hstElementList[_strElementKey]);

            // [Display Item at Stop/Play]Transfervalue
            this._objCfgDvElmtDisplay.uiDisplayItemStopPlayTransferValue = Convert.ToUInt32(true);
            // [Display Item at Recording]Transfervalue
            this._objCfgDvElmtDisplay.uiDisplayItemRecordingTransferValue = Convert.ToUInt32(true);

            // The base reset runs after the transfer values are forced to 1 but before the element
            // goes into the cached device.
            base.SetEachProfileResetSettings();

            Hashtable hstElement = this._objCfgDvDevice.hstElementList;
            hstElement[_strElementKey] = this._objCfgDvElmtDisplay;
            this._objCfgDvDevice.hstElementList = hstElement;

            objRet = ((IOptionManager)CacheOptMgr).SetCfgDvDevice(this._objCfgDvDevice);
            if (objRet != OptionManagement.Return.Success)
            {
                return false;
            }

            // data reload
            LoadOptions();
            // LoadOptions re-checks the buttons from the reset values; ApplySetting then runs once
            // more after reloading.
            ApplySetting();

            return true;
        }

        #endregion

        #region PRIVATE FUNCTIONS

        /// <summary>
        /// Fills the radio buttons from the cached config. If the cache read fails, it returns
        /// before touching _blnDataLoading or any control.
        /// </summary>
        protected override void LoadOptions()
        {
            // Get CfgDvDevice Cache
            OptionManagement.Return objRet = ((IOptionManager)CacheOptMgr).GetCfgDvDevice(DeviceName, out _objCfgDvDevice);
            if (objRet != OptionManagement.Return.Success)
            {
                return;
            }

            // Checking buttons below raises InputValue_Changed; this flag keeps those events from
            // setting the transfer flags.
            _blnDataLoading = true;

            // Get CfgDvElmtDisplay
            foreach (DictionaryEntry de in _objCfgDvDevice.hstElementList)
            {
                // The first element whose uiType equals the panel's DeviceElement wins. If none
                // matches, _objCfgDvElmtDisplay and _strElementKey keep whatever values they held
                // before.
                if (Convert.ToUInt32(_typDeviceElement) == ((OptionManagement.CfgDvElement)(de.Value)).uiType)
                {
                    _objCfgDvElmtDisplay = (OptionManagement.CfgDvElmtDisplay)(de.Value);
                    _strElementKey = de.Key.ToString();
                    break;
                }
            }

            if (_objCfgDvElmtDisplay != null)
            {
                // Any stored value not listed here, including an out-of-range code, falls to the
                // default case and checks File Length.
                switch (_objCfgDvElmtDisplay.uiDisplayItemStopPlay)
                {
                case (uint)DeviceDisplayItemStopPlay.RecDate:
                    rbtRecDate.Checked = true;
                    break;

                case (uint)DeviceDisplayItemStopPlay.RecDateTime:
                    rbtDateTime.Checked = true;
                    break;

                case (uint)DeviceDisplayItemStopPlay.Comment:
                    rbtComment.Checked = true;
                    break;

                case (uint)DeviceDisplayItemStopPlay.RemainingRecordingTime:
                    rbtRemaining.Checked = true;
                    break;

                case (uint)DeviceDisplayItemStopPlay.Worktype:
                    rbtWorkType.Checked = true;
                    break;

                case (uint)DeviceDisplayItemStopPlay.Time:
                    rbtTime.Checked = true;
                    break;

                default:
                    rbtFileLength.Checked = true;
                    break;
                }

                // Only MemoryBar is matched explicitly; every other code, for example LevelMeter
                // or an unknown value, checks Level Meter.
                switch (_objCfgDvElmtDisplay.uiDisplayItemRecording)
                {
                case (uint)DeviceDisplayItemRecording.MemoryBar:
                    rbtMemory.Checked = true;
                    break;

                default:
                    rbtLevelMeter.Checked = true;
                    break;
                }

                // Restores the transfer flags from the stored uint values, so a reload keeps
                // earlier transfer marks rather than clearing them.
                this._blnDisplayItemStopPlayTransfer = UintToBool(_objCfgDvElmtDisplay.uiDisplayItemStopPlayTransferValue);
                this._blnDisplayItemRecordingTransfer = UintToBool(_objCfgDvElmtDisplay.uiDisplayItemRecordingTransferValue);
            }
            _blnDataLoading = false;
        }

        /// <summary>get display string</summary>
        private void GetStrings()
        {
            // Each label is replaced by the glossary string at a fixed index. Changing an index
            // changes only the text shown, never the stored codes.
            this._strGrpDisplayItemText = _objVelvodorDataKeepDv.GetDataString(148);
            this._strRbtFileLengthText = _objVelvodorDataKeepDv.GetDataString(149);
            this._strRbtRecDateText = _objVelvodorDataKeepDv.GetDataString(150);
            this._strRbtDateTimeText = _objVelvodorDataKeepDv.GetDataString(151);
            this._strRbtCommentText = _objVelvodorDataKeepDv.GetDataString(152);
            this._strRbtRemainingText = _objVelvodorDataKeepDv.GetDataString(153);
            this._strRbtWorkTypeText = _objVelvodorDataKeepDv.GetDataString(154);
            this._strRbtTimeText = _objVelvodorDataKeepDv.GetDataString(155);

            this._strGrpDisplayItemRecordingText = _objVelvodorDataKeepDv.GetDataString(157);
            this._strRbtLevelMeterText = _objVelvodorDataKeepDv.GetDataString(158);
            this._strRbtMemoryText = _objVelvodorDataKeepDv.GetDataString(159);
        }

        /// <summary>set controls</summary>
        private void SetControls()
        {
            // Applies the labels fetched by GetStrings to the group boxes and buttons.
            this.grpDisplayItem.Text = _strGrpDisplayItemText;
            this.rbtFileLength.Text = _strRbtFileLengthText;
            this.rbtRecDate.Text = _strRbtRecDateText;
            this.rbtDateTime.Text = _strRbtDateTimeText;
            this.rbtComment.Text = _strRbtCommentText;
            this.rbtRemaining.Text = _strRbtRemainingText;
            this.rbtWorkType.Text = _strRbtWorkTypeText;
            this.rbtTime.Text = _strRbtTimeText;

            this.grpDisplayItemRecording.Text = _strGrpDisplayItemRecordingText;
            this.rbtLevelMeter.Text = _strRbtLevelMeterText;
            this.rbtMemory.Text = _strRbtMemoryText;
        }

        /// <summary>set value ChangeValue</summary>
        /// <param name="sender">control</param>
        /// <param name="e">event</param>
        private void InputValue_Changed(object sender, EventArgs e)
        {
            // Shared by all nine radio buttons. A change in a group raises CheckedChanged on both
            // the button being unchecked and the one being checked, so only the newly checked one
            // is handled.
            RadioButton rad = (RadioButton)sender;
            if (rad.Checked)
            {
                // ApplySetting runs even while LoadOptions is filling the controls; only the
                // transfer marking is skipped during loading.
                ApplySetting();
                if (!this._blnDataLoading)
                {
                    // The seven stop/play buttons mark the stop/play group and the two recording
                    // buttons mark the recording group. Once set, a flag stays true until the next
                    // load reads it from the config.
                    if (rad.Equals(rbtFileLength) || rad.Equals(rbtRecDate)
                        || rad.Equals(rbtDateTime) || rad.Equals(rbtComment)
                        || rad.Equals(rbtRemaining) || rad.Equals(rbtWorkType)
                        || rad.Equals(rbtTime))
                    {
                        this._blnDisplayItemStopPlayTransfer = true;
                    }
                    else if (rad.Equals(rbtLevelMeter)
                        || rad.Equals(rbtMemory))
                    {
                        this._blnDisplayItemRecordingTransfer = true;
                    }
                }
            }
        }
        #endregion

        #region Synchronous Setting

        /// <summary>
        /// Registers both group boxes for group apply; AppendGroupApply relies on this list.
        /// </summary>
        private void InitGroupApplyControlList()
        {
            _listGroupApply = new GroupArrayList();
            _listGroupApply.Add(grpDisplayItem);
            _listGroupApply.Add(grpDisplayItemRecording);
        }

        /// <summary>
        /// append option to synchronous value-pair list
        /// </summary>
        /// <param name="keyParentName">key</param>
        /// <param name="tbl">value-pair list</param>
        /// <returns>Synchronous value-pair number</returns>
        public override int AppendGroupApply(string keyParentName, Hashtable tbl)
        {
            // The key prefix is parent name, device name and a fixed "4". For example, parent
            // "Opt" and device "Dev1" give "Opt.Dev1.4". The returned count covers the whole
            // table, including entries that were already there.
            GroupApplyBase(keyParentName + "." + DeviceName + ".4", tbl);
            return tbl.Count;
        }
        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        private SCPGroupBox grpDisplayItemRecording;
        private System.Windows.Forms.RadioButton rbtMemory;
        private System.Windows.Forms.RadioButton rbtLevelMeter;
        private SCPGroupBox grpDisplayItem;
        private System.Windows.Forms.RadioButton rbtTime;
        private System.Windows.Forms.RadioButton rbtWorkType;
        private System.Windows.Forms.RadioButton rbtRemaining;
        private System.Windows.Forms.RadioButton rbtComment;
        private System.Windows.Forms.RadioButton rbtDateTime;
        private System.Windows.Forms.RadioButton rbtRecDate;
        private System.Windows.Forms.RadioButton rbtFileLength;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on explicit disposal, then lets the base
            // release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Level Meter is checked here before its CheckedChanged handler is attached, so no event
        /// fires. No stop/play button starts checked; LoadOptions chooses one.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpDisplayItemRecording = new SCPGroupBox();
            this.rbtMemory = new System.Windows.Forms.RadioButton();
            this.rbtLevelMeter = new System.Windows.Forms.RadioButton();
            this.grpDisplayItem = new SCPGroupBox();
            this.rbtTime = new System.Windows.Forms.RadioButton();
            this.rbtWorkType = new System.Windows.Forms.RadioButton();
            this.rbtRemaining = new System.Windows.Forms.RadioButton();
            this.rbtComment = new System.Windows.Forms.RadioButton();
            this.rbtDateTime = new System.Windows.Forms.RadioButton();
            this.rbtRecDate = new System.Windows.Forms.RadioButton();
            this.rbtFileLength = new System.Windows.Forms.RadioButton();
            this.grpDisplayItemRecording.SuspendLayout();
            this.grpDisplayItem.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDisplayItemRecording
            // 
            this.grpDisplayItemRecording.BackColor = System.Drawing.Color.Transparent;
            this.grpDisplayItemRecording.Controls.Add(this.rbtMemory);
            this.grpDisplayItemRecording.Controls.Add(this.rbtLevelMeter);
            this.grpDisplayItemRecording.Location = new System.Drawing.Point(290, 19);
            this.grpDisplayItemRecording.Name = "grpDisplayItemRecording";
            this.grpDisplayItemRecording.Size = new System.Drawing.Size(249, 81);
            this.grpDisplayItemRecording.TabIndex = 4;
            this.grpDisplayItemRecording.TabStop = false;
            this.grpDisplayItemRecording.Text = "Display Item at Recording";
            // 
            // rbtMemory
            // 
            this.rbtMemory.AutoSize = true;
            this.rbtMemory.Location = new System.Drawing.Point(27, 46);
            this.rbtMemory.Name = "rbtMemory";
            this.rbtMemory.Size = new System.Drawing.Size(90, 19);
            this.rbtMemory.TabIndex = 1;
            this.rbtMemory.Text = "Memory Bar";
            this.rbtMemory.UseVisualStyleBackColor = true;
            this.rbtMemory.CheckedChanged += new System.EventHandler(this.InputValue_Changed);
            // 
            // rbtLevelMeter
            // 
            this.rbtLevelMeter.AutoSize = true;
            this.rbtLevelMeter.Checked = true;
            this.rbtLevelMeter.Location = new System.Drawing.Point(27, 21);
            this.rbtLevelMeter.Name = "rbtLevelMeter";
            this.rbtLevelMeter.Size = new System.Drawing.Size(87, 19);
            this.rbtLevelMeter.TabIndex = 0;
            this.rbtLevelMeter.TabStop = true;
            this.rbtLevelMeter.Text = "Level Meter";
            this.rbtLevelMeter.UseVisualStyleBackColor = true;
            this.rbtLevelMeter.CheckedChanged += new System.EventHandler(this.InputValue_Changed);
            // 
            // grpDisplayItem
            // 
            this.grpDisplayItem.BackColor = System.Drawing.Color.Transparent;
            this.grpDisplayItem.Controls.Add(this.rbtTime);
            this.grpDisplayItem.Controls.Add(this.rbtWorkType);
            this.grpDisplayItem.Controls.Add(this.rbtRemaining);
            this.grpDisplayItem.Controls.Add(this.rbtComment);
            this.grpDisplayItem.Controls.Add(this.rbtDateTime);
            this.grpDisplayItem.Controls.Add(this.rbtRecDate);
            this.grpDisplayItem.Controls.Add(this.rbtFileLength);
            this.grpDisplayItem.Location = new System.Drawing.Point(20, 19);
            this.grpDisplayItem.Name = "grpDisplayItem";
            this.grpDisplayItem.Size = new System.Drawing.Size(248, 209);
            this.grpDisplayItem.TabIndex = 3;
            this.grpDisplayItem.TabStop = false;
            this.grpDisplayItem.Text = "Display Item at Stop/Play";
            // 
            // rbtTime
            // 
            this.rbtTime.AutoSize = true;
            this.rbtTime.Location = new System.Drawing.Point(22, 170);
            this.rbtTime.Name = "rbtTime";
            this.rbtTime.Size = new System.Drawing.Size(53, 19);
            this.rbtTime.TabIndex = 11;
            this.rbtTime.Text = "Time";
            this.rbtTime.UseVisualStyleBackColor = true;
            this.rbtTime.CheckedChanged += new System.EventHandler(this.InputValue_Changed);
            // 
            // rbtWorkType
            // 
            this.rbtWorkType.AutoSize = true;
            this.rbtWorkType.Location = new System.Drawing.Point(22, 148);
            this.rbtWorkType.Name = "rbtWorkType";
            this.rbtWorkType.Size = new System.Drawing.Size(75, 19);
            this.rbtWorkType.TabIndex = 10;
            this.rbtWorkType.Text = "Worktype";
            this.rbtWorkType.UseVisualStyleBackColor = true;
            this.rbtWorkType.CheckedChanged += new System.EventHandler(this.InputValue_Changed);
            // 
            // rbtRemaining
            // 
            this.rbtRemaining.AutoSize = true;
            this.rbtRemaining.Location = new System.Drawing.Point(22, 126);
            this.rbtRemaining.Name = "rbtRemaining";
            this.rbtRemaining.Size = new System.Drawing.Size(177, 19);
            this.rbtRemaining.TabIndex = 9;
            this.rbtRemaining.Text = "Remaining Recording Time";
            this.rbtRemaining.UseVisualStyleBackColor = true;
            this.rbtRemaining.CheckedChanged += new System.EventHandler(this.InputValue_Changed);
            // 
            // rbtComment
            // 
            this.rbtComment.AutoSize = true;
            this.rbtComment.Location = new System.Drawing.Point(22, 104);
            this.rbtComment.Name = "rbtComment";
            this.rbtComment.Size = new System.Drawing.Size(80, 19);
            this.rbtComment.TabIndex = 8;
            this.rbtComment.Text = "Comment";
            this.rbtComment.UseVisualStyleBackColor = true;
            this.rbtComment.CheckedChanged += new System.EventHandler(this.InputValue_Changed);
            // 
            // rbtDateTime
            // 
            this.rbtDateTime.AutoSize = true;
            this.rbtDateTime.Location = new System.Drawing.Point(22, 82);
            this.rbtDateTime.Name = "rbtDateTime";
            this.rbtDateTime.Size = new System.Drawing.Size(107, 19);
            this.rbtDateTime.TabIndex = 7;
            this.rbtDateTime.Text = "Rec Date/Time";
            this.rbtDateTime.UseVisualStyleBackColor = true;
            this.rbtDateTime.CheckedChanged += new System.EventHandler(this.InputValue_Changed);
            // 
            // rbtRecDate
            // 
            this.rbtRecDate.AutoSize = true;
            this.rbtRecDate.Location = new System.Drawing.Point(22, 60);
            this.rbtRecDate.Name = "rbtRecDate";
            this.rbtRecDate.Size = new System.Drawing.Size(76, 19);
            this.rbtRecDate.TabIndex = 5;
            this.rbtRecDate.Text = "Rec Date";
            this.rbtRecDate.UseVisualStyleBackColor = true;
            this.rbtRecDate.CheckedChanged += new System.EventHandler(this.InputValue_Changed);
            // 
            // rbtFileLength
            // 
            this.rbtFileLength.AutoSize = true;
            this.rbtFileLength.Location = new System.Drawing.Point(22, 38);
            this.rbtFileLength.Name = "rbtFileLength";
            this.rbtFileLength.Size = new System.Drawing.Size(86, 19);
            this.rbtFileLength.TabIndex = 2;
            this.rbtFileLength.Text = "File Length";
            this.rbtFileLength.UseVisualStyleBackColor = true;
            this.rbtFileLength.CheckedChanged += new System.EventHandler(this.InputValue_Changed);
            // 
            // DVMenuDisplaySDetailUC
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpDisplayItemRecording);
            this.Controls.Add(this.grpDisplayItem);
            this.Name = "DVMenuDisplaySDetailUC";
            this.Size = new System.Drawing.Size(560, 371);
            this.grpDisplayItemRecording.ResumeLayout(false);
            this.grpDisplayItemRecording.PerformLayout();
            this.grpDisplayItem.ResumeLayout(false);
            this.grpDisplayItem.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
