/*
 * Shows and edits one recording element of a device configuration held by CacheOptMgr, using three
 * pairs of radio buttons. LoadOptions finds the element whose type matches DeviceElement, copies
 * its recording mode, microphone sensitivity and VCVA values into the buttons, and remembers the
 * element's hashtable key. WriteBackOptions reads the buttons back into that element and stores
 * the device again. Each setting also has a transfer flag, which is raised when the user changes
 * that setting and is saved with it. SetEachProfileSettings relabels the controls from glossary
 * strings, so VelvodorKeepDataDv must be assigned before it runs.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using OptionManagement;
using GlossaryLibrary;

namespace OptionDialog
{
	public class DVMenuRecordingSDetailUC : OptionDialog.SettingDetailUC
	{
		#region フィールド
		private CfgDvElmtRecording	_objCfgDvElmtRecording;
		private CfgDvDevice			_objCfgDvDevice;
		/// <summary>
		/// LoadOptions compares this value with each element's uiType to choose which element the
		/// panel edits.
		/// </summary>
		private CfgDvDevice.DeviceElemantType	_typDeviceElement;
		/// <summary>
		/// Key of the chosen element in hstElementList. It stays null until LoadOptions finds a
		/// match, and WriteBackOptions will not save while it is null.
		/// </summary>
		private String			_strElementKey;
		#endregion 

		#region プロパティ
		public CfgDvDevice.DeviceElemantType DeviceElement
		{
			get{return _typDeviceElement;}
			set{_typDeviceElement = value;}
		}
		#endregion 

		private System.ComponentModel.IContainer components;

		#region デザイナーで使用されるコード
		private OptionDialog.SCPGroupBox grpVCVAMode;
		private System.Windows.Forms.RadioButton rbtVCVAOFF;
		private System.Windows.Forms.RadioButton rbtVCVAON;
		private OptionDialog.SCPGroupBox grpMicSensitivity;
		private System.Windows.Forms.RadioButton rbtMicConference;
		private System.Windows.Forms.RadioButton rbtMicDictation;
		private OptionDialog.SCPGroupBox grpRecordingFormat;
		private System.Windows.Forms.RadioButton rbtFormatSP;
		private System.Windows.Forms.RadioButton rbtFormatLP;
		#endregion 

		#region Clipboard用文字列
		/// <summary>
		/// English defaults that remain on the controls unless GetStrings replaces them.
		/// </summary>
		private String _strTxtRecordingMode = "Recording Mode";
		private String _strTxtFormatLP = "LP";
		private String _strTxtFormatSP = "SP";
		private String _strTxtMicSensitivity = "Microphone Sensitivity";
		private String _strTxtMicDictation = "Dictation";
		private String _strTxtMicConference = "Conference";
		private String _strTxtVCVAMode = "VCVA Mode";
		private String _strTxtVCVAOn = "ON";
		private String _strTxtVCVAOff = "OFF";
		#endregion 

		#region Api
		private GlossaryLibrary.api			_objVelvodorDataKeepDv;
		public GlossaryLibrary.api VelvodorKeepDataDv
		{
			set{_objVelvodorDataKeepDv = value;}
			get{return _objVelvodorDataKeepDv;}
		}
		#endregion 

		/// <summary>
		/// These flags are loaded from the element's TransferValue fields and set to true once the
		/// user picks a button in the matching group. They are written back as 1 or 0.
		/// </summary>
		private bool _blnRecordingModeTransfer=false;
		private bool _blnMicSensitivityTransfer=false;
		private bool _blnVCVAModeTransfer=false;

		#region コンストラクタ
		public DVMenuRecordingSDetailUC()
		{
			InitializeComponent();
			// InitializeComponent creates the group boxes, so this call must come after it or the
			// list would hold nulls.
			InitGroupApplyControlList();
		}
		#endregion 

		#region パブリックメソッド
		public override void SetEachProfileSettings()
		{
			GetStrings();
			SetControls();
		}
		public override bool WriteBackOptions()
		{
			Return	ret;
			// Fetches the device again so the edited element goes back into the current cached
			// copy rather than an older one.
			ret = CacheOptMgr.GetCfgDvDevice(DeviceName,out _objCfgDvDevice);
			if(ret != Return.NORMAL)
			{
				return false;
			}

			if(_objCfgDvElmtRecording == null || _strElementKey == null)
			{
				return false;
			}

			// If LP is checked the value is LP, otherwise SP. VCVA is stored as 1 when ON is
			// checked and 0 when it is not.
			_objCfgDvElmtRecording.uiDSSRecordingMode = Convert.ToUInt32(this.rbtFormatLP.Checked ? DeviceDSSRecordingMode.LP : DeviceDSSRecordingMode.SP);
			_objCfgDvElmtRecording.uiMicrophoneSensitivity = Convert.ToUInt32(this.rbtMicDictation.Checked ? DeviceMicrophoneSensitivity.Dictation : DeviceMicrophoneSensitivity.Conference);
			_objCfgDvElmtRecording.uiVCVAMode = (uint)(this.rbtVCVAON.Checked ? 1 : 0);
			_objCfgDvElmtRecording.uiDSSRecordingModeTransferValue = Convert.ToUInt32(this._blnRecordingModeTransfer);
			_objCfgDvElmtRecording.uiMicrophoneSensitivityTransferValue = Convert.ToUInt32(this._blnMicSensitivityTransfer);
			_objCfgDvElmtRecording.uiVCVAModeTransferValue = Convert.ToUInt32(this._blnVCVAModeTransfer);
			// Putting the element back under the same key, assigning the table and calling
			// SetCfgDvDevice commits the edit. The method returns true only if the store answers
			// NORMAL.
			Hashtable	hashTbl = _objCfgDvDevice.hstElementList;
			hashTbl[_strElementKey] = _objCfgDvElmtRecording;
			_objCfgDvDevice.hstElementList = hashTbl;
			ret = CacheOptMgr.SetCfgDvDevice(_objCfgDvDevice);
			if(ret == Return.NORMAL)
				return true;
			return false;
		}

		/// <summary>
		///	各 Profile別のリセット処理(共通処理)
		/// </summary>
		public override Boolean SetEachProfileResetSettings()
		{
			Return	ret;
			CfgDvDevice	objDefCfgDvDevice;

			ret = CacheOptMgr.GetCfgDvDevice(DeviceName,out _objCfgDvDevice);
			if(ret != Return.NORMAL)
			{
				return false;
			}
			ret = CacheOptMgr.GetDefaultCfgDvDevice(DeviceName,out objDefCfgDvDevice);
			if(ret != Return.NORMAL)
			{
				return false;
			}

			// Takes the default device's element under the current key, so LoadOptions must
			// already have set _strElementKey.
			_objCfgDvElmtRecording = (CfgDvElmtRecording)objDefCfgDvDevice.hstElementList[_strElementKey];
			// All three transfer flags are forced to 1, so after a reset every setting counts as
			// changed.
			_objCfgDvElmtRecording.uiDSSRecordingModeTransferValue = Convert.ToUInt32(true);
			_objCfgDvElmtRecording.uiMicrophoneSensitivityTransferValue = Convert.ToUInt32(true);
			_objCfgDvElmtRecording.uiVCVAModeTransferValue = Convert.ToUInt32(true);

			base.SetEachProfileResetSettings();
			
			Hashtable	hashTbl = _objCfgDvDevice.hstElementList;
			hashTbl[_strElementKey] = _objCfgDvElmtRecording;
			_objCfgDvDevice.hstElementList = hashTbl;
			ret = CacheOptMgr.SetCfgDvDevice(_objCfgDvDevice);
			if(ret != Return.NORMAL)
				return false;

			// Reloads from the stored device so the buttons and transfer flags show the defaults
			// that were just saved.
			LoadOptions();
			ApplySetting();
			return true;
		}
		#endregion 

		#region プロテクテッドメソッド
		protected override void LoadOptions()
		{
			Return	ret;
			ret = CacheOptMgr.GetCfgDvDevice(DeviceName,out _objCfgDvDevice);
			if(ret != Return.NORMAL)
			{
				return;
			}

			// While this is true, RadioButton_CheckedChanged leaves the transfer flags alone, so
			// checking buttons from code does not count as a user change.
			_blnDataLoading = true;

			// The first element whose uiType equals DeviceElement wins. If none matches, the
			// element from any earlier load is kept.
			foreach( DictionaryEntry hashEntry in _objCfgDvDevice.hstElementList )
			{
		
				// 以降、いずれかのデバイス・エレメント単位に分岐する
				if( Convert.ToUInt32( _typDeviceElement ) == ((CfgDvElement) hashEntry.Value ).uiType )
				{
					// 取得できた配下のエレメントから、
					// 要求のエレメントを探し出す
					_objCfgDvElmtRecording = (CfgDvElmtRecording)hashEntry.Value;
					_strElementKey = hashEntry.Key.ToString();
					break;
				}
			}

			if(_objCfgDvElmtRecording != null)
			{
				// Recording Format
				uint uiWork = _objCfgDvElmtRecording.uiDSSRecordingMode;
				// Only an exact SP value selects SP. Any other value shows LP, and the same holds
				// for Conference against Dictation.
				if( uiWork == (uint)DeviceDSSRecordingMode.SP )
				{
					this.rbtFormatSP.Checked=true;
				}
				else
				{
					this.rbtFormatLP.Checked=true;
				}
				// Microphone Sensitivity
				uiWork = _objCfgDvElmtRecording.uiMicrophoneSensitivity;
				if( uiWork == (uint)DeviceMicrophoneSensitivity.Conference )
				{
					this.rbtMicConference.Checked = true;
				}
				else
				{
					this.rbtMicDictation.Checked = true;
				}
				// VCVA Mode
				uiWork = _objCfgDvElmtRecording.uiVCVAMode;
				// Only 1 shows ON. For example, a stored 2 displays OFF and is saved back as 0.
				if (uiWork == 1)
				{
					this.rbtVCVAON.Checked = true;
				}
				else
				{
					this.rbtVCVAOFF.Checked = true;
				}

				this._blnRecordingModeTransfer = UintToBool( _objCfgDvElmtRecording.uiDSSRecordingModeTransferValue );
				this._blnMicSensitivityTransfer = UintToBool( _objCfgDvElmtRecording.uiMicrophoneSensitivityTransferValue );
				this._blnVCVAModeTransfer = UintToBool( _objCfgDvElmtRecording.uiVCVAModeTransferValue );
			}
			_blnDataLoading = false;
		}
		#endregion 

		#region プライベートメソッド
		/// <summary>
		/// Replaces the default English clipboard strings with texts from the glossary, looked up
		/// by number. VelvodorKeepDataDv must be set before this runs.
		/// </summary>
		private void GetStrings()
		{
			// Get Clipboard strings
			this._strTxtRecordingMode	= _objVelvodorDataKeepDv.GetDataString(245);
			this._strTxtFormatLP		= _objVelvodorDataKeepDv.GetDataString(248);
			this._strTxtFormatSP		= _objVelvodorDataKeepDv.GetDataString(249);
			this._strTxtMicSensitivity	= _objVelvodorDataKeepDv.GetDataString(246);
			this._strTxtMicDictation	= _objVelvodorDataKeepDv.GetDataString(250);
			this._strTxtMicConference	= _objVelvodorDataKeepDv.GetDataString(251);
			this._strTxtVCVAMode		= _objVelvodorDataKeepDv.GetDataString(247);
			this._strTxtVCVAOn			= _objVelvodorDataKeepDv.GetDataString(29);
			this._strTxtVCVAOff			= _objVelvodorDataKeepDv.GetDataString(30);
		}
		private void SetControls()
		{
			this.grpRecordingFormat.Text = this._strTxtRecordingMode;
			this.rbtFormatLP.Text = this._strTxtFormatLP;
			this.rbtFormatSP.Text = this._strTxtFormatSP;

			this.grpMicSensitivity.Text = this._strTxtMicSensitivity;
			this.rbtMicDictation.Text = this._strTxtMicDictation;
			this.rbtMicConference.Text = this._strTxtMicConference;

			this.grpVCVAMode.Text = this._strTxtVCVAMode;
			this.rbtVCVAON.Text = this._strTxtVCVAOn;
			this.rbtVCVAOFF.Text = this._strTxtVCVAOff;

			return;
		}
		#endregion 

		#region イベント
		/// <summary>
		/// All six radio buttons share this handler. Unchecking a partner button also fires it, so
		/// only the newly checked button is acted on.
		/// </summary>
		private void RadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			RadioButton	rbt = (RadioButton)sender;
			// チェックされた時の処理
			if(rbt.Checked)
			{
				// ApplySetting runs even during loading, but the transfer flag for the button's
				// group is raised only outside loading.
				ApplySetting();
				if(!this._blnDataLoading)
				{
					// 操作で変更時は反映確認とする
					if(rbt.Equals(rbtFormatLP)||
						rbt.Equals(rbtFormatSP))
						this._blnRecordingModeTransfer=true;
					else if(rbt.Equals(rbtMicDictation)||
						rbt.Equals(rbtMicConference))
						this._blnMicSensitivityTransfer=true;
					else if(rbt.Equals(rbtVCVAON)||
						rbt.Equals(rbtVCVAOFF))
						this._blnVCVAModeTransfer=true;

				}
			}
		}
		private void CheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			ApplySetting();
		}
		#endregion 

		#region プライベートメソッド
		// SCPグループ管理テーブルへ制御対象を配置する（初期表示用）
		private void InitGroupApplyControlList()
		{
			// A new list is built on each call, holding the three group boxes from top to bottom.
			_listGroupApply = new GroupArrayList();

			_listGroupApply.Add(grpRecordingFormat);
			_listGroupApply.Add(grpMicSensitivity);	
			_listGroupApply.Add(grpVCVAMode);	
		}
		//　グループ管理テーブルへ情報を入れる
		public override int AppendGroupApply(string keyParentName, Hashtable tbl)
		{
			// The key joins the parent name, DeviceName and ".3". For example, "Root" and "DevA"
			// give "Root.DevA.3". The method returns the table's entry count after GroupApplyBase.
			string keyName = keyParentName + "." + DeviceName + ".3";
			GroupApplyBase(keyName,tbl);

			return	tbl.Count;
		}
		#endregion 

		#region デザイナーで生成されたコード
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are disposed only on an explicit Dispose, not during finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.grpVCVAMode = new OptionDialog.SCPGroupBox();
			this.rbtVCVAOFF = new System.Windows.Forms.RadioButton();
			this.rbtVCVAON = new System.Windows.Forms.RadioButton();
			this.grpMicSensitivity = new OptionDialog.SCPGroupBox();
			this.rbtMicConference = new System.Windows.Forms.RadioButton();
			this.rbtMicDictation = new System.Windows.Forms.RadioButton();
			this.grpRecordingFormat = new OptionDialog.SCPGroupBox();
			this.rbtFormatSP = new System.Windows.Forms.RadioButton();
			this.rbtFormatLP = new System.Windows.Forms.RadioButton();
			this.grpVCVAMode.SuspendLayout();
			this.grpMicSensitivity.SuspendLayout();
			this.grpRecordingFormat.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpVCVAMode
			// 
			this.grpVCVAMode.Controls.Add(this.rbtVCVAOFF);
			this.grpVCVAMode.Controls.Add(this.rbtVCVAON);
			this.grpVCVAMode.Location = new System.Drawing.Point(15, 141);
			this.grpVCVAMode.Name = "grpVCVAMode";
			this.grpVCVAMode.Size = new System.Drawing.Size(259, 51);
			this.grpVCVAMode.TabIndex = 5;
			this.grpVCVAMode.TabStop = false;
			// 
			// rbtVCVAOFF
			// 
			this.rbtVCVAOFF.AutoSize = true;
			this.rbtVCVAOFF.Location = new System.Drawing.Point(119, 18);
			this.rbtVCVAOFF.Name = "rbtVCVAOFF";
			this.rbtVCVAOFF.Size = new System.Drawing.Size(14, 13);
			this.rbtVCVAOFF.TabIndex = 3;
			this.rbtVCVAOFF.UseVisualStyleBackColor = true;
			this.rbtVCVAOFF.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			// 
			// rbtVCVAON
			// 
			this.rbtVCVAON.AutoSize = true;
			this.rbtVCVAON.Checked = true;
			this.rbtVCVAON.Location = new System.Drawing.Point(20, 18);
			this.rbtVCVAON.Name = "rbtVCVAON";
			this.rbtVCVAON.Size = new System.Drawing.Size(14, 13);
			this.rbtVCVAON.TabIndex = 2;
			this.rbtVCVAON.TabStop = true;
			this.rbtVCVAON.UseVisualStyleBackColor = true;
			this.rbtVCVAON.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			// 
			// grpMicSensitivity
			// 
			this.grpMicSensitivity.Controls.Add(this.rbtMicConference);
			this.grpMicSensitivity.Controls.Add(this.rbtMicDictation);
			this.grpMicSensitivity.Location = new System.Drawing.Point(15, 78);
			this.grpMicSensitivity.Name = "grpMicSensitivity";
			this.grpMicSensitivity.Size = new System.Drawing.Size(259, 51);
			this.grpMicSensitivity.TabIndex = 4;
			this.grpMicSensitivity.TabStop = false;
			// 
			// rbtMicConference
			// 
			this.rbtMicConference.AutoSize = true;
			this.rbtMicConference.Location = new System.Drawing.Point(119, 18);
			this.rbtMicConference.Name = "rbtMicConference";
			this.rbtMicConference.Size = new System.Drawing.Size(14, 13);
			this.rbtMicConference.TabIndex = 3;
			this.rbtMicConference.UseVisualStyleBackColor = true;
			this.rbtMicConference.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			// 
			// rbtMicDictation
			// 
			this.rbtMicDictation.AutoSize = true;
			this.rbtMicDictation.Checked = true;
			this.rbtMicDictation.Location = new System.Drawing.Point(20, 18);
			this.rbtMicDictation.Name = "rbtMicDictation";
			this.rbtMicDictation.Size = new System.Drawing.Size(14, 13);
			this.rbtMicDictation.TabIndex = 2;
			this.rbtMicDictation.TabStop = true;
			this.rbtMicDictation.UseVisualStyleBackColor = true;
			this.rbtMicDictation.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			// 
			// grpRecordingFormat
			// 
			this.grpRecordingFormat.Controls.Add(this.rbtFormatSP);
			this.grpRecordingFormat.Controls.Add(this.rbtFormatLP);
			this.grpRecordingFormat.Location = new System.Drawing.Point(15, 15);
			this.grpRecordingFormat.Name = "grpRecordingFormat";
			this.grpRecordingFormat.Size = new System.Drawing.Size(259, 51);
			this.grpRecordingFormat.TabIndex = 3;
			this.grpRecordingFormat.TabStop = false;
			// 
			// rbtFormatSP
			// 
			this.rbtFormatSP.AutoSize = true;
			this.rbtFormatSP.Location = new System.Drawing.Point(119, 18);
			this.rbtFormatSP.Name = "rbtFormatSP";
			this.rbtFormatSP.Size = new System.Drawing.Size(14, 13);
			this.rbtFormatSP.TabIndex = 3;
			this.rbtFormatSP.UseVisualStyleBackColor = true;
			this.rbtFormatSP.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			// 
			// rbtFormatLP
			// 
			this.rbtFormatLP.AutoSize = true;
			this.rbtFormatLP.Checked = true;
			this.rbtFormatLP.Location = new System.Drawing.Point(20, 18);
			this.rbtFormatLP.Name = "rbtFormatLP";
			this.rbtFormatLP.Size = new System.Drawing.Size(14, 13);
			this.rbtFormatLP.TabIndex = 2;
			this.rbtFormatLP.TabStop = true;
			this.rbtFormatLP.UseVisualStyleBackColor = true;
			this.rbtFormatLP.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			// 
			// DVMenuRecordingSDetailUC
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.grpVCVAMode);
			this.Controls.Add(this.grpMicSensitivity);
			this.Controls.Add(this.grpRecordingFormat);
			this.Name = "DVMenuRecordingSDetailUC";
			this.grpVCVAMode.ResumeLayout(false);
			this.grpVCVAMode.PerformLayout();
			this.grpMicSensitivity.ResumeLayout(false);
			this.grpMicSensitivity.PerformLayout();
			this.grpRecordingFormat.ResumeLayout(false);
			this.grpRecordingFormat.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion 
	}
}
