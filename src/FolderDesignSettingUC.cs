/*
 * Runs the folder design settings page: a check-box tree of folders, three lock boxes for the new,
 * add and remove buttons, and a detail control that shows the chosen folder's settings. Folder
 * settings objects live in _hstProperties, keyed by boxed uint folder numbers, and that same table
 * is handed to the detail control, so edits made there are seen here. SetEachProfileSettings loads
 * texts, controls, lock state and the folder list in that order while Flags.NowLoading is raised.
 * The detail control is created on the first ChangeSubCategory call. When folder names have
 * changed, SetOptions saves the folder design and then rewrites the folder paths held in the
 * workflow settings.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

using GlossaryLibrary;
using OptionManagement;

namespace OptionDialog
{
	/// <summary>
	/// UcFolderDesignÇÃá¿óvñºÇïœçXóvãöÇ≈Use
	/// </summary>
	public partial class FolderDesignSettingUC : SettingUC
	{
		/// <summary>
		/// Maps a folder number to that folder's settings object; the shared instance is given to
		/// the detail control through PropertyHash. Lookups box a uint, and a Hashtable treats a
		/// boxed int and a boxed uint of equal value as different keys, so entries must be stored
		/// under uint keys to be found.
		/// </summary>
		private Hashtable _hstProperties = new Hashtable();

		// folderë§ÇÃî{ê´èÓïÒ
		private ArrayList _aryFolderList = new ArrayList();

		/// <summary>
		/// Stays null until ChangeSubCategory first runs. PropertyActive, SetOptions with a name
		/// change, and the profile removal and notify methods use it without a null check, so
		/// ChangeSubCategory must have run before they are called.
		/// </summary>
		private FDSettingDetailUC _ucSettingDetail = null;
		/// <summary>
		/// Copied into the detail control only when that control is created, so setting
		/// OlyKeepDataFd after the first ChangeSubCategory does not reach the control.
		/// </summary>
		private GlossaryLibrary.api _objVelvodorDataKeepFd;
		private GlossaryLibrary.api _objVelvodorDataKeepDl;
		private string _strTxtTreeView = "";
		private string _strTxtCustomFolder = "";
		/// <summary>
		/// The new, add and remove texts are copied onto the buttons by SetControls, so they must
		/// be filled before it runs; SetEachProfileSettings calls GetStrings first for this.
		/// </summary>
		private string _strTxtNew = "";
		private string _strTxtAdd = "";
		private string _strTxtRemove = "";

		private string _strTxtMsgTitle = "";
		private string _strTxtMsgNoFolderToSave = "";
		private string _strTxtMsgEmailProfileRegist = "";
		private string _strTxtMsgFTPProfileRegist = "";
		private string _strTxtMsgForwardedRegist = "";
		private string _strTxtMsgBackupSetting = "";
		private string _strTxtMsgRecycleSetting = "";
		private string _strTxtMsgRemoveConfirm = "";
		private string _strTxtMsgRemoveCustomFolder = "";
		private string _strTxtMsgRemoveCustomSubFolder = "";
		private string _strTxtMsgManagedFolder = "";
		private string _strTxtMsgNoEmailProfile = "";
		private string _strTxtMsgNoFTPProfile = "";
		private string _strTxtMsgFinishedSetting = "";

		private string _strTxtMsgAddFolderBelongingParentFolder = "";
		private string _strTxtMsgAddFolderBelongingChildFolder = "";

		private string _strTxtMsgChangeEnabledUseWFDownload = "";
		private string _strTxtMsgChangeEnabledUseWFDirrec = "";
		private string _strTxtMsgChangeEnabledUseWFAutoCollectRule = "";
		private string _strTxtMsgChangeEnabledUseWFAutoClassification = "";


		private bool _blnLinkClicked = false;
		/// <summary>
		/// Set back to false at the start of each LoadOption and set to true only for a button
		/// whose lock condition is Locked.
		/// </summary>
		private bool _blnbtnNewLocked = false;
		private bool _blnbtnAddLocked = false;
		private bool _blnbtnRemoveLocked = false;

		private bool _blnOutboxOptionChanged = false;
		private bool _blnDocumentOptionChanged = false;    // åªç›ÇÃï∂èëíÜÇÃóÕÇÃÉIÉvÉVÉáÉìÇ™ïœçXÇ≥ÇÍÇΩÇ©ÅH
		private bool _blnDocumentTrayParen = false;        // åªç›ÇÃï∂èëíÜÇÃóÕÇÃä«óùãyÇ—ÉtÉHÉãÉ_Ç™ê¸óßÇ∑ÇÈÉtÉHÉãÉ_ÇÃê›íË
		private bool _blnDownloadTrayOptionChanged = false;
		private bool _blnDownloadTrayOptionChangedCancel = false;
		private bool _blnDisableChangeButtonEnableProperty = false;
		private bool _blnNamechangeflg = false;
		private uint _uiCustomFolderNumber = 0;
		private uint _uiCustomFolderType = 0;
		private bool _blnFolderExpand = false;
		private bool _blnIsOnline = true;
		private bool _blnTMCustomSubFlag = true;
		private bool _blnChangeNotificationFlag = false;
		/// <summary> í ím(email)ÇÃï∂Ç™É_Ér</summary>
		private string _strTxtMegAutoSendAlert = "";
		/// <summary> í ím(email)ÇÃï∂ÇÃÉ^ÉCÉgÉã</summary>
		private string _strTitleAutoSendAlert = "";


		public event SetStringEventHandler MoveToEmailFTPResuested;
		public event SimpleEventHandler ReturnBtnClicked;

		private Hashtable htbTreeViewStrings = new Hashtable();

		/// <summary>
		/// OSé¸íË/ÉäÉãÅ[ÉgåüèoÇ…ÇÊÇÈÅAÉáÉuÇÃèÛë‘ÇÃçXêVÇÅAà√óäèengroup/userãyÇ—lockìô
		/// </summary>
		private DataTable _datAddDeleChangeTabel = new DataTable();

		/// <summary>
		/// FolderAccessÇÃÉvÉçÉpÉeÉBèÓïÒÇ›
		/// </summary>
		private Hashtable _hstFolderAccess = new Hashtable();

		/// <summary>
		/// ïœçXëO(.NONE)ÇÕSubCategoryÇñ¢ëIë∂ÇÃèÛë‘ÅB
		/// ÉRÉìÉpÉâåüçÈÇÃÇΩÇﬂÇ…Ç‚ÇÈÉRÉs
		/// </summary>
		private Hashtable _hstPassFolderList = new Hashtable();

		#region ì¡éÍÇ»èàóùÉRÅ[Éh
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnRemove;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnNew;
		private SCPLockCheckBox chkLockRemove;
		private SCPLockCheckBox chkLockAdd;
		private SCPLockCheckBox chkLockNew;
		/// <summary>
		/// Assigned to the tree in the constructor, after InitializeComponent has created it.
		/// </summary>
		private System.Windows.Forms.ImageList imlTreeView;

		#endregion

		#region ê‡ñæ
		/// <summary>
		/// ílÇì¸óÕÇ∑ÇÈ
		/// </summary>
		public GlossaryLibrary.api OlyKeepDataFd
		{
			get { return _objVelvodorDataKeepFd; }
			set { _objVelvodorDataKeepFd = value; }
		}
		/// <summary>
		/// ílÇì¸óÕÇ∑ÇÈ
		/// </summary>
		public GlossaryLibrary.api OlyKeepDataDl
		{
			get { return _objVelvodorDataKeepDl; }
			set { _objVelvodorDataKeepDl = value; }
		}

		/// <summary>
		/// ÉäÉìÉNÇ™ÉNÉäÉbÉNÇ≥ÇÍÇƒÇ¢ÇÈÇ©Ç«Ç§Ç©
		/// </summary>
		public bool LinkClicked
		{
			set
			{
				// Before the detail control exists only the field changes; ChangeSubCategory does
				// not copy this value across when it later creates the control.
				_blnLinkClicked = value;
				if (_ucSettingDetail != null)
				{
					_ucSettingDetail.ReturnVisible = value;
				}
			}
		}
		public string PropertyActive
		{
			// Reads from the detail control, so it throws until ChangeSubCategory has created it.
			get { return _ucSettingDetail.PropertyActive.ToString(); }
		}
		/// <summary>
		/// ñºèÃÇÃïœçXÉtÉâÉO
		/// </summary>
		public bool Namechangeflg
		{
			// Read only here; when it is true, SetOptions remaps the folder paths held in the
			// workflow settings.
			get { return _blnNamechangeflg; }
		}

		public uint CustomFolderType
		{
			get { return _uiCustomFolderType; }
			set { this._uiCustomFolderType = value; }
		}

		public DataTable DataTable
		{
			get
			{
				// Hands out the live table, not a copy, so callers that add rows change this
				// page's state.
				return _datAddDeleChangeTabel;
			}
			set
			{
				_datAddDeleChangeTabel = value;
			}
		}

		/// <summary>OSé¸íË/ÉäÉãÅ[ÉgåüèoÇ…ÇÊÇÈÅAÉáÉuÇÃèÛë‘ÇÃçXêVÇ·ÇÈÇ©Ç«Ç§Ç©</summary>
		public bool IsOnline
		{
			get { return _blnIsOnline; }
			set { _blnIsOnline = value; }
		}

		public ArrayList aryFolderList
		{
			// The list itself is shared, not copied, in both directions.
			get { return _aryFolderList; }
			set { _aryFolderList = value; }
		}

		//FolderAccessÇÃÉvÉçÉpÉeÉBèÓïÒ
		public Hashtable hstFolderAccess
		{
			get { return _hstFolderAccess; }
			set { this._hstFolderAccess = value; }
		}
		#endregion

		/// <summary>
		/// FolderìƒóÅãyÇ—ÉãÅ[ÉãêΩë©ÇÃí«â¡
		/// </summary>
		public FolderDesignSettingUC()
			: base()
		{
			// InitializeComponent creates the tree, the image list and the lock boxes, so it must
			// come before they are used on the next lines; InitGroupApplyControlList would
			// otherwise add null entries.
			InitializeComponent();

			this.trvSubCategory.ImageList = imlTreeView;
			InitGroupApplyControlList();
		}

		/// <summary>
		/// å¬ï èÓïÒÇÃê›íËépÉfÅ[É^ÇèâäúâªÇ∑ÇÈ
		/// </summary>
		public override void SetEachProfileSettings()
		{
			// Raised first so that ApplySetting ignores the change events fired while controls are
			// filled. The flag is lowered only by the last line, so an exception in these calls
			// leaves it raised.
			Flags.NowLoading = true;

			// GetStrings runs before SetControls because SetControls copies the loaded button
			// texts.
			GetStrings();
			SetControls();
			LoadOption();
			LoadFolderList();

			// One row per change: a uint change kind plus the old and new path strings.
			_datAddDeleChangeTabel.Columns.Add("DataType", typeof(uint));
			_datAddDeleChangeTabel.Columns.Add("strOldPath", typeof(string));
			_datAddDeleChangeTabel.Columns.Add("strNewPath", typeof(string));

			Flags.NowLoading = false;
		}

		#region íËêî
		public const uint cCUSTOMFOLDER = 1000;
		public const uint cCUSTOMSUBFOLDER = 100000;
		public const string cstrFolderAttriFile = "FolderAttr.xml";
		/// <summary>
		/// The two XPath constants below point at the same elements these tags write, as children
		/// of root/attribute.
		/// </summary>
		public const string cstrTagEncryption = "<cryptical/>";
		public const string cstrTagOwnership = "<confidential/>";
		public const string cstrEncryptionXPath = "/root/attribute/cryptical";
		public const string cstrOwnershipXPath = "/root/attribute/confidential";
		public const uint cOWNERSHIP = 56;
		public const uint cENCRYPTION = 57;
		#endregion

		/// <summary>
		/// Set by SetOptions from SetFolderData. It stays null until a save gets that far, and a
		/// failed SetFolderData stores null over any earlier table.
		/// </summary>
		private Hashtable _tblGroupApply = null;

		/// <summary>
		/// ÉOÉãÅ[ÉvópÇ…onoffñàÇÃUCÇñºëOÇ≈ï€éùÇ∑ÇÈÇΩÇﬂÇÃÉäÉXÉg
		/// </summary>
		protected SettingDetailUC.GroupArrayList _listGroupApply = null;

		/// <summary>
		/// The controls of the page whose loading state follows the page's.
		/// </summary>
		private void InitGroupApplyControlList()
		{
			// Holds the three lock boxes, so they follow the page's loading state whenever
			// NowLoading changes.
			_listGroupApply = new SettingDetailUC.GroupArrayList();
			_listGroupApply.Add(this.chkLockNew);
			_listGroupApply.Add(this.chkLockAdd);
			_listGroupApply.Add(this.chkLockRemove);
		}


		/// <summary>
		/// ã§í ê›íË(groupÅEuserî{ê¥åèí«â¡ï™)ÇÃï€ë∂óp
		/// </summary>
		/// <returns></returns>
		public Hashtable GetGroupApply()
		{
			// Null before any save, or after a save whose SetFolderData failed.
			if (this._tblGroupApply == null)
			{
				return null;
			}
			else
			{
				// Hashtable.Clone is shallow: the caller gets its own table, but the keys and
				// values are the same objects.
				return (Hashtable)this._tblGroupApply.Clone();
			}
		}

		/// <summary>
		/// Saves the page in three phases. When names changed, it first resolves each folder path
		/// in the download, direct recording, auto collection, routing and author rule settings
		/// with GetFolderType. Then the folder design and folder data are saved. Last, each
		/// resolved value is turned back into a path with GetFolderIDtoPATH and written back. The
		/// values are taken before the save, so they resolve against the paths as they stood before
		/// it. A uint.MaxValue value means no match, and that path is left as it was.
		/// </summary>
		public override bool SetOptions()
		{
			bool blnResult;

			CfgWfDownload objCfgWfDownload = null;
			CfgWfDirectRecording objCfgWfDref = null;
			CfgWfAutoCollection objCfgWfAutoC = null;
			CfgWfRouting objCfgWfAutoR = null;
			CfgWfAuthorRule objCfgWfAutoA = null;
			uint uiDownloadFolder = 0;
			uint uiDirrecFolder = 0;
			ArrayList aryChgAutoCFolderNo = new ArrayList();
			ArrayList aryChgAutoRFolderNo = new ArrayList();
			ArrayList aryChgAutoAFolderNo = new ArrayList();
			CfgWfRule objCfgWfRule = new CfgWfRule();
			CfgWfAuthorRuleDetail objCfgWfAuthorRule = new CfgWfAuthorRuleDetail();

			if (_blnNamechangeflg == true)
			{
				((IOptionManager)CacheOptMgr).GetCfgWfDownload(out objCfgWfDownload);
				uiDownloadFolder = _ucSettingDetail.GetFolderType(objCfgWfDownload.strAdvancedDownloadFolder);
				((IOptionManager)CacheOptMgr).GetCfgWfDirectRecording(out objCfgWfDref);
				uiDirrecFolder = _ucSettingDetail.GetFolderType(objCfgWfDref.strDestinationFolder);
				((IOptionManager)CacheOptMgr).GetCfgWfAutoCollection(out objCfgWfAutoC);
				// Adds exactly one entry per rule, so index i in aryChgAutoCFolderNo matches rule
				// i; the write-back loop reads both lists by that shared index.
				for (int i = 0; i < objCfgWfAutoC.cntAutomaticCollectionRuleList.Count; i++)
				{
					objCfgWfRule = (CfgWfRule)objCfgWfAutoC.cntAutomaticCollectionRuleList[i];
					uint uiFolder = _ucSettingDetail.GetFolderType(objCfgWfRule.strFolder);
					if (uiFolder != uint.MaxValue)
					{
						aryChgAutoCFolderNo.Add(uiFolder);
					}
					else
					{
						aryChgAutoCFolderNo.Add(uint.MaxValue);
					}
				}
				((IOptionManager)CacheOptMgr).GetCfgWfRouting(out objCfgWfAutoR);
				// Builds the routing list the same way, one entry per rule at the same index.
				for (int i = 0; i < objCfgWfAutoR.cntRule.Count; i++)
				{
					objCfgWfRule = (CfgWfRule)objCfgWfAutoR.cntRule[i];
					uint uiFolder = _ucSettingDetail.GetFolderType(objCfgWfRule.strFolder);
					if (uiFolder != uint.MaxValue)
					{
						aryChgAutoRFolderNo.Add(uiFolder);
					}
					else
					{
						aryChgAutoRFolderNo.Add(uint.MaxValue);
					}
				}
				((IOptionManager)CacheOptMgr).GetCfgWfAuthorRule(ref objCfgWfAutoA);
				// Author rules use strDestinationFolder rather than strFolder, one entry per rule
				// at the same index.
				for (int i = 0; i < objCfgWfAutoA.cntAuthorRuleList.Count; i++)
				{
					objCfgWfAuthorRule = (CfgWfAuthorRuleDetail)objCfgWfAutoA.cntAuthorRuleList[i];
					uint uiFolder = _ucSettingDetail.GetFolderType(objCfgWfAuthorRule.strDestinationFolder);
					if (uiFolder != uint.MaxValue)
					{
						aryChgAutoAFolderNo.Add(uiFolder);
					}
					else
					{
						aryChgAutoAFolderNo.Add(uint.MaxValue);
					}
				}
			}

			// A failure here returns before any workflow setting is written back, so the resolved
			// values are dropped.
			blnResult = SetFolderDesignData();
			if (blnResult == false)
			{
				return false;
			}

			// A null result counts as failure and also replaces any earlier group apply table.
			this._tblGroupApply = this.SetFolderData();
			if (this._tblGroupApply == null)
			{
				return false;
			}

			if (_blnNamechangeflg == true)
			{
				// These objects are non-null only when the name-change branch above fetched them.
				if (objCfgWfDownload != null)
				{
					if (uiDownloadFolder != uint.MaxValue)
					{
						// Only a path that resolved before the save is replaced; for example, a
						// value of 12 becomes whatever path GetFolderIDtoPATH now gives for 12.
						objCfgWfDownload.strAdvancedDownloadFolder = _ucSettingDetail.GetFolderIDtoPATH(uiDownloadFolder);
						((IOptionManager)CacheOptMgr).SetCfgWfDownload(objCfgWfDownload);
					}
				}
				if (objCfgWfDref != null)
				{
					if (uiDirrecFolder != uint.MaxValue)
					{
						objCfgWfDref.strDestinationFolder = _ucSettingDetail.GetFolderIDtoPATH(uiDirrecFolder);
						((IOptionManager)CacheOptMgr).SetCfgWfDirectRecording(objCfgWfDref);
					}
				}
				if (objCfgWfAutoC != null)
				{
					// The existing auto collection rule objects are kept and edited in place; only
					// the list holding them is new.
					System.Collections.ArrayList aryctgRemovalRule = new System.Collections.ArrayList();
					for (int j = 0; j < aryChgAutoCFolderNo.Count; j++)
					{
						OptionManagement.CfgWfRule objgCfgWfRule = (CfgWfRule)objCfgWfAutoC.cntAutomaticCollectionRuleList[j];
						if ((uint)aryChgAutoCFolderNo[j] != uint.MaxValue) objgCfgWfRule.strFolder = _ucSettingDetail.GetFolderIDtoPATH((uint)aryChgAutoCFolderNo[j]);
						aryctgRemovalRule.Add(objgCfgWfRule);
					}
					objCfgWfAutoC.cntAutomaticCollectionRuleList = aryctgRemovalRule;
					((IOptionManager)CacheOptMgr).SetCfgWfAutoCollection(objCfgWfAutoC);
				}
				if (objCfgWfAutoR != null)
				{
					// Each routing rule is rebuilt as a new CfgWfRule that takes the original's
					// strAuthor and either the original folder or the remapped path.
					System.Collections.ArrayList aryctgRemovalRule = new System.Collections.ArrayList();
					for (int j = 0; j < aryChgAutoRFolderNo.Count; j++)
					{
						OptionManagement.CfgWfRule objgCfgWfRouting = new CfgWfRule();
						objgCfgWfRouting.strAuthor = ((CfgWfRule)objCfgWfAutoR.cntRule[j]).strAuthor;
						// An unresolved value keeps the rule's original folder string.
						if ((uint)aryChgAutoRFolderNo[j] == uint.MaxValue)
						{
							objgCfgWfRouting.strFolder = ((CfgWfRule)objCfgWfAutoR.cntRule[j]).strFolder;
						}
						else
						{
							objgCfgWfRouting.strFolder = _ucSettingDetail.GetFolderIDtoPATH((uint)aryChgAutoRFolderNo[j]);
						}
						aryctgRemovalRule.Add(objgCfgWfRouting);
					}
					objCfgWfAutoR.cntRule = aryctgRemovalRule;
					((IOptionManager)CacheOptMgr).SetCfgWfRouting(objCfgWfAutoR);
				}
				if (objCfgWfAutoA != null)
				{
					System.Collections.ArrayList aryctgRemovalRule = new System.Collections.ArrayList();
					for (int j = 0; j < aryChgAutoAFolderNo.Count; j++)
					{
						// The existing detail object is edited in place.
						OptionManagement.CfgWfAuthorRuleDetail objCfgWfAuthorRuleDetail = (CfgWfAuthorRuleDetail)objCfgWfAutoA.cntAuthorRuleList[j];
						if ((uint)aryChgAutoAFolderNo[j] != uint.MaxValue)
						{
							objCfgWfAuthorRuleDetail.strDestinationFolder = _ucSettingDetail.GetFolderIDtoPATH((uint)aryChgAutoAFolderNo[j]);
						}
						aryctgRemovalRule.Add(objCfgWfAuthorRuleDetail);
					}
					objCfgWfAutoA.cntAuthorRuleList = aryctgRemovalRule;
					((IOptionManager)CacheOptMgr).SetCfgWfAuthorRule(objCfgWfAutoA);
				}
			}

			// This point is reached only when SetFolderDesignData returned true, so the result is
			// true.
			return blnResult;
		}

		#region ã§í êßå‰ópÉÅÉ\ÉbÉh

		#region ê›íËãyÇ—å¿å¿ä÷åW

		/// <summary>
		/// ÉtÉHÉãÉ_ê›íËÉ{É^Éìâüâ∫
		/// </summary>
		/// <param name="strSubCtg"></param>
		public override void ChangeSubCategory(string strSubCtg)
		{
			// Convert.ToUInt32 throws FormatException for text that is not a number and
			// OverflowException for values below zero or above uint.MaxValue; "12" becomes 12.
			uint uiSub = System.Convert.ToUInt32(strSubCtg);
			this.ChangeSubCategory(uiSub);
		}

		/// <summary>
		/// èÓïÒÇÃç X êV
		/// </summary>
		/// <param name="uiFolderType"></param>
		public void ChangeSubCategory(uint uiFolderType)
		{
			// FDSettingDetailUCÇ™nullÇÃÇ∆Ç´ÇæÇØçÏê¨
			if (this._ucSettingDetail == null)
			{
				// Profile, the property table, the option cache and OlyKeepDataFd are set before
				// the control's SetEachProfileSettings runs at the end of this block, so its setup
				// can use them. The last three handlers are attached after that call and after the
				// control is added to the panel, so events raised during setup do not reach them.
				this._ucSettingDetail = new FDSettingDetailUC();
				this._ucSettingDetail.Profile = this.Profile;
				this._ucSettingDetail.PropertyHash = this._hstProperties;
				this._ucSettingDetail.CacheOptMgr = this.CacheOptMgr;
				this._ucSettingDetail.OlyKeepDataFd = this._objVelvodorDataKeepFd;
				this._ucSettingDetail.CheckApply += new CheckEventHandler(this.OnCheckApply);
				this._ucSettingDetail.OptionEdited += new SimpleEventHandler(this.OnOptionEdited);
				this._ucSettingDetail.FolderEnabledChanged += new SetBoolEventHandler(this._ucSettingDetail_FolderEnabledChanged);
				this._ucSettingDetail.FolderNameChanged += new SetStringEventHandler(this._ucSettingDetail_FolderNameChanged);
				this._ucSettingDetail.ParentPropertyChanged += new SetObjectByStringKeyEventHandler(_ucSettingDetail_ParentPropertyChanged);
				this._ucSettingDetail.ChildPropertyChanged += new SetStringEventHandler(_ucSettingDetail_ChildPropertyChanged);
				this._ucSettingDetail.BackupChangedToEnable += new SimpleEventHandler(_ucSettingDetail_BackupChangedToEnable);
				this._ucSettingDetail.CleaningOptionChanged += new SimpleEventHandler(_ucSettingDetail_CleaningOptionChanged);
				this._ucSettingDetail.ReturnBtnClicked += new SimpleEventHandler(_ucSettingDetail_ReturnBtnClecked);
				this._ucSettingDetail.BackupOptionChanged += new SimpleEventHandler(_ucSettingDetail_BackupOptionChanged);
				this._ucSettingDetail.OutBoxOptionChanged += new SimpleEventHandler(_ucSettingDetail_OutBoxOptionChanged);
				this._ucSettingDetail.DocumentTrayOptionChanged += new GetStringByNumberKeyEventHandler(_ucSettingDetail_DocumentTrayOptionChanged);
				this._ucSettingDetail.DownloadTrayOptionChanged += new SimpleEventHandler(_ucSettingDetail_DownloadTrayOptionChanged);
				this._ucSettingDetail.FolderAttrSetProperty += new CheckFolderAttrPath(_ucSettingDetail_FolderAttrSetProperty);
				this._ucSettingDetail.ChangeDownloadTratPath += new SimpleEventHandler(_ucSettingDetail_ChangeDownloadTray);
				this._ucSettingDetail.SetEachProfileSettings();
				this.pnlSubCategory.Controls.Add(this._ucSettingDetail);
				this._ucSettingDetail.PathOptionChanged += new SetObjectByStringKeyEventHandler(_ucSettingDetail_PathOptionChanged);
				this._ucSettingDetail.PropertyChangeDrawIcon += new SimpleEventHandler(_ucSettingDetail_PropertyChangeDrawIcon);
				this._ucSettingDetail.CheckEmailFTP += new SetStringEventHandler(_ucSettingDetail_CheckEmailFTP);
			}
			// Runs on every call, so each later call only switches the folder shown in the
			// existing control.
			this._ucSettingDetail.ChangeFolder(uiFolderType);
		}

		/// <summary>
		/// UFJFõtraÅ|>FolderEnableÇíºê⁄É`ÉFÉbÉNä«óùÇ∑ÇÈÇΩÇﬂÇÃä÷êîÅB
		/// </summary>
		/// <param name="enumFolderType">FolderTypeíl</param>
		public void SetFolderEnabled(OptionManagement.FolderType enumFolderType)
		{
			// Without a detail control the cached folder setting is changed directly with
			// uiEnabled set to 1; with one, the change goes through that control so its view stays
			// in step.
			if (this._ucSettingDetail == null)
			{
				// Ç‹ÇæÉ_ÉCÉAÉçÉOÇÉäÉ\Å[ÉXÇ≈çÏÇÈÅAëOÇ…ÅAÉ_ÉCÉAÉçÉOÇÉIÅ[ÉvÉìÇµÇƒÇ¢Ç»Ç¢
				CfgFdFolder objCfgFdFolder;
				((IOptionManager)CacheOptMgr).GetCfgFdFolder((uint)enumFolderType, out objCfgFdFolder);
				objCfgFdFolder.uiEnabled = 1;
				this.CacheOptMgr.SetCfgFdFolder(objCfgFdFolder);
			}
			else
			{
				// çÏÇ¡ÇƒÇ¢ÇÈèÍçáÇÕÇ±Ç¡Ç∏ÉäÉåÇ…Ç∑ÇÈ
				this._ucSettingDetail.ChangeFolderEnabled((uint)enumFolderType, true);
			}

			// trvSubCategoryÇÃèÛë‘ÇïœçX
			uint uiFolderType = System.Convert.ToUInt32(enumFolderType);
			// Nodes.Find matches on node Name and, with true, searches every level. A folder type
			// value of 5 finds each node named "5", and setting Checked raises the tree's check
			// events for each match.
			TreeNode[] nodes = this.trvSubCategory.Nodes.Find(uiFolderType.ToString(), true);
			foreach (TreeNode node in nodes)
			{
				node.Checked = true;
			}
		}

		/// <summary>
		/// çìê¨Ç»Ç«Ç©ÇÁåƒÇŒÇÍÉngarden
		/// </summary>
		/// <param name="strExt">.ÇÉsÉäÉIÉhÇäúÇ≠ägí£éq</param>
		public void SetSupportDocumenttype(string strExt)
		{
			// The extension is upper-cased and its leading dots removed, so ".pdf" becomes "PDF";
			// an empty string or "." leaves nothing to add and returns at once.
			string strExtWk;
			strExtWk = strExt.ToUpper().TrimStart('.');

			if (strExtWk.Length == 0)
			{
				return;
			}

			bool bCheck = false;
			CfgFdFolder objCfgFdFolder;
			((IOptionManager)CacheOptMgr).GetCfgFdFolder(119u, out objCfgFdFolder);

			string strorignal;
			strorignal = objCfgFdFolder.strSupprotDocumentType;
			// The stored list is split on ';' and compared exactly, so a stored "pdf" does not
			// match "PDF".
			string[] strSplits = strorignal.Split(';');

			foreach (string a in strSplits)
			{
				if (a == strExtWk)
				{
					bCheck = true;
				}
			}

			if (bCheck == false)
			{
				// Only a missing type is appended: "DOC;XLS" with ".pdf" gives "DOC;XLS;PDF", and
				// an empty stored list gives ";PDF". The cached setting and the settings object in
				// _hstProperties are both updated so the two stay the same; the cast needs an
				// FdrPrpDocumentTrayClass stored under 119.
				objCfgFdFolder.strSupprotDocumentType = strorignal + ';' + strExtWk;
				this.CacheOptMgr.SetCfgFdFolder(objCfgFdFolder);
				FdrPrpDocumentTrayClass objPrp;
				objPrp = (FdrPrpDocumentTrayClass)_hstProperties[119u];
				objPrp.SupportDocumentType.SupportDocumentType = strorignal + ';' + strExtWk;
			}
		}
		#endregion

		/// <summary>
		/// ìoò^ÇµÇΩÉÅÅ[ÉãÇçÌèúÇ∑ÇÈ(ÇªÇÃÉÅÅ[Éãì≠ìÆÇÃÉtÉHÉãÉ_ÇÃë†ÇÚäàÇÕÇ∑Ç◊ÇƒçÌèú)
		/// </summary>
		/// <param name="strProfile"></param>
		public void RemoveEmailProfile(string strProfile)
		{
			// êÊì™ÉmÅ[ÉhÇÃégópÇåpè≥
			for (TreeNode tn = trvSubCategory.Nodes[0]; tn != null; tn = GetNextNode(tn))
			{
				// Visits every node in tree order, collapsed branches included, starting from the
				// first root node, so the tree needs at least one root node. Convert.ToUInt32
				// turns a null Tag into 0, so such a node is looked up under key 0.
				uint uiTag = System.Convert.ToUInt32(tn.Tag);

				if (_hstProperties[uiTag] is FdrPrpDmDownloadTrayClass)
				{
					FdrPrpDmDownloadTrayClass _Prop = (FdrPrpDmDownloadTrayClass)_hstProperties[uiTag];
					if (_Prop != null)
					{
						// Download tray settings are passed 0 and an empty property name, while
						// the two other kinds pass the folder number taken from the node Name and
						// the property name of the setting.
						this.RemoveEmailProfileOneItem(_Prop.AutoSendViaEmail, strProfile, 0, string.Empty);
						this.RemoveEmailProfileOneItem(_Prop.AutoSendViaEmailAlt, strProfile, 0, string.Empty);
					}
				}
				else if (_hstProperties[uiTag] is FdrPrpDmFolderAtoGClass)
				{
					FdrPrpDmFolderAtoGClass _Prop = (FdrPrpDmFolderAtoGClass)_hstProperties[uiTag];
					if (_Prop != null)
					{
						uint uiFolder = System.Convert.ToUInt32(tn.Name);
						// Both the main and the Alt email settings of the folder are checked for
						// the profile.
						this.RemoveEmailProfileOneItem(_Prop.AutoSendViaEmail, strProfile, uiFolder, "AutoSendViaEmail");
						this.RemoveEmailProfileOneItem(_Prop.AutoSendViaEmailAlt, strProfile, uiFolder, "AutoSendViaEmailAlt");
					}
				}
				else if (_hstProperties[uiTag] is FdrPrpDmCustomFolderClass)
				{
					FdrPrpDmCustomFolderClass _Prop = (FdrPrpDmCustomFolderClass)_hstProperties[uiTag];
					if (_Prop != null)
					{
						uint uiFolder = System.Convert.ToUInt32(tn.Name);
						this.RemoveEmailProfileOneItem(_Prop.AutoSendViaEmail, strProfile, uiFolder, "AutoSendViaEmail");
						this.RemoveEmailProfileOneItem(_Prop.AutoSendViaEmailAlt, strProfile, uiFolder, "AutoSendViaEmailAlt");
					}
				}
			}
			// PropertyGridÇÉäÉtÉåÉbÉVÅytraÅeÅE
			_ucSettingDetail.RefreshPropertyGrid();
		}

		/// <summary>
		/// ìoò^ÇµÇΩFTPÉvÉçÉtÉ@ÉCÉãÇçÌèúÇ∑ÇÈ(ÇªÇÃÉÅÅ[Éãì≠ìÆÇÃÉtÉHÉãÉ_ÇÃë†Çð¯íÄïsÇæENONE)
		/// </summary>
		/// <param name="strProfile"></param>
		public void RemoveFTPProfile(string strProfile)
		{
			// êÊì™ÉmÅ[ÉhÇÃégópÇåpè≥
			for (TreeNode tn = trvSubCategory.Nodes[0]; tn != null; tn = GetNextNode(tn))
			{
				// Same walk as RemoveEmailProfile, applied to the FTP settings and their Alt
				// settings.
				uint uiTag = System.Convert.ToUInt32(tn.Tag);

				if (_hstProperties[uiTag] is FdrPrpDmDownloadTrayClass)
				{
					FdrPrpDmDownloadTrayClass _Prop = (FdrPrpDmDownloadTrayClass)_hstProperties[uiTag];
					if (_Prop != null)
					{
						this.RemoveFTPProfileOneItem(_Prop.AutoSendViaFTP, strProfile, 0, string.Empty);
						this.RemoveFTPProfileOneItem(_Prop.AutoSendViaFTPAlt, strProfile, 0, string.Empty);
					}
				}
				else if (_hstProperties[uiTag] is FdrPrpDmFolderAtoGClass)
				{
					FdrPrpDmFolderAtoGClass _Prop = (FdrPrpDmFolderAtoGClass)_hstProperties[uiTag];
					if (_Prop != null)
					{
						uint uiFolder = System.Convert.ToUInt32(tn.Name);
						this.RemoveFTPProfileOneItem(_Prop.AutoSendViaFTP, strProfile, uiFolder, "AutoSendViaFTP");
						this.RemoveFTPProfileOneItem(_Prop.AutoSendViaFTPAlt, strProfile, uiFolder, "AutoSendViaFTPAlt");
					}
				}
				else if (_hstProperties[uiTag] is FdrPrpDmCustomFolderClass)
				{
					FdrPrpDmCustomFolderClass _Prop = (FdrPrpDmCustomFolderClass)_hstProperties[uiTag];
					if (_Prop != null)
					{
						uint uiFolder = System.Convert.ToUInt32(tn.Name);
						this.RemoveFTPProfileOneItem(_Prop.AutoSendViaFTP, strProfile, uiFolder, "AutoSendViaFTP");
						this.RemoveFTPProfileOneItem(_Prop.AutoSendViaFTPAlt, strProfile, uiFolder, "AutoSendViaFTPAlt");
					}
				}
			}
			// PropertyGridÇÉäÉtÉåÉbÉVÅytraÅeÅE
			_ucSettingDetail.RefreshPropertyGrid();
		}

		/// <summary>
		/// objValue must be a CfgMfEmailProfile, otherwise the cast throws. Each email setting gets
		/// the old profile key strProfile and the new name from the profile object.
		/// </summary>
		public void EmailChangedNotify(string strProfile, object objValue)
		{
			CfgMfEmailProfile objProfile = (CfgMfEmailProfile)objValue;

			// êÊì™ÉmÅ[ÉhÇÃégópÇåpè≥
			for (TreeNode tn = trvSubCategory.Nodes[0]; tn != null; tn = GetNextNode(tn))
			{
				uint uiTag = System.Convert.ToUInt32(tn.Tag);

				if (_hstProperties[uiTag] is FdrPrpDmDownloadTrayClass)
				{
					FdrPrpDmDownloadTrayClass _Prop = (FdrPrpDmDownloadTrayClass)_hstProperties[uiTag];
					if (_Prop != null)
					{
						this.EmailChangedNotifyOneItem(_Prop.AutoSendViaEmail, strProfile, objProfile.strProfileName, 0,string.Empty);
						this.EmailChangedNotifyOneItem(_Prop.AutoSendViaEmailAlt, strProfile, objProfile.strProfileName, 0,string.Empty);
					}
				}
				else if (_hstProperties[uiTag] is FdrPrpDmFolderAtoGClass)
				{
					FdrPrpDmFolderAtoGClass _Prop = (FdrPrpDmFolderAtoGClass)_hstProperties[uiTag];
					if (_Prop != null)
					{
						uint uiFolder = System.Convert.ToUInt32(tn.Name);
						this.EmailChangedNotifyOneItem(_Prop.AutoSendViaEmail, strProfile, objProfile.strProfileName, uiFolder, "AutoSendViaEmail");
						this.EmailChangedNotifyOneItem(_Prop.AutoSendViaEmailAlt, strProfile, objProfile.strProfileName, uiFolder, "AutoSendViaEmailAlt");
					}
				}
				else if (_hstProperties[uiTag] is FdrPrpDmCustomFolderClass)
				{
					FdrPrpDmCustomFolderClass _Prop = (FdrPrpDmCustomFolderClass)_hstProperties[uiTag];
					if (_Prop != null)
					{
						uint uiFolder = System.Convert.ToUInt32(tn.Name);
						this.EmailChangedNotifyOneItem(_Prop.AutoSendViaEmail, strProfile, objProfile.strProfileName, uiFolder, "AutoSendViaEmail");
						this.EmailChangedNotifyOneItem(_Prop.AutoSendViaEmailAlt, strProfile, objProfile.strProfileName, uiFolder, "AutoSendViaEmailAlt");
					}
				}
			}

			// PropertyGridÇÉäÉtÉåÉbÉVÅytraÅeÅE
			_ucSettingDetail.RefreshPropertyGrid();
		}

		#endregion

		#region UIÉCÉxÉìÉgîΩâfÇ√ÇØÉÅÉ\ÉbÉh
		/// <summary>
		/// Ignored while Flags.NowLoading is raised. OnCheckApply returns true when it finds an
		/// error, and only a false result leads to OnOptionEdited.
		/// </summary>
		protected void ApplySetting()
		{
			if (Flags.NowLoading == false)
			{
				bool bIsError = OnCheckApply();
				if (bIsError == false)
				{
					OnOptionEdited();
				}
			}
		}

		#endregion

		#region Utilityä÷êî
		/// <summary>
		/// ìoò^çœÇ›ÇÃSendÅEFTPÉvÉçÉtÉ@ÉCÉãÇÃTag(FolderType)Çï‘Ç∑ÅB
		/// </summary>
		/// <param name="list">FdrPrpDmDownloadTrayClassÅAFdrPrpTmDownloadTrayClassÅAFdrPrpDmFolderAtoGClassÅAFdrPrpTmFolderAtoGClass</param>
		/// <returns>TagÇ™é¿ç €Ç…ìoò^çœÇ›ÇÃTagîzóÒÅB</returns>
		internal static string[] GetAllRegisteredPaths(IEnumerable list)
		{
			// Paths keep the enumeration order and duplicates are kept; an object with an empty
			// path or of a type GetFolderPath does not know is skipped.
			StringCollection strcol = new StringCollection();

			string path = string.Empty;

			foreach (object obj in list)
			{
				path = GetFolderPath(obj);
				if (!string.IsNullOrEmpty(path))
				{
					strcol.Add(path);
				}
			}

			string[] objs = new string[strcol.Count];
			strcol.CopyTo(objs, 0);

			return objs;
		}

		/// <summary>
		/// ó^Ç¶ÇÁÇÍÇΩÉvÉçÉpÉeÉBÉNÉâÉXÇ©ÇÁÉtÉHÉãÉ_ÉpÉXÇéÊìæ
		/// </summary>
		internal static string GetFolderPath(object obj)
		{
			// The first matching type decides the result; an object of any other type, or null,
			// gives an empty string.
			string path = string.Empty;

			if (obj is FdrPrpDmDownloadTrayClass)
			{
				FdrPrpDmDownloadTrayClass prop = (FdrPrpDmDownloadTrayClass)obj;
				path = prop.Path.Path;
			}
			else if (obj is FdrPrpTmDownloadTrayClass)
			{
				FdrPrpTmDownloadTrayClass prop = (FdrPrpTmDownloadTrayClass)obj;
				path = prop.Path.Path;
			}
			else if (obj is FdrPrpDmFolderAtoGClass)
			{
				FdrPrpDmFolderAtoGClass prop = (FdrPrpDmFolderAtoGClass)obj;
				path = prop.Path.Path;
			}
			else if (obj is FdrPrpTmFolderAtoGClass)
			{
				FdrPrpTmFolderAtoGClass prop = (FdrPrpTmFolderAtoGClass)obj;
				path = prop.Path.Path;
			}
			else if (obj is FdrPrpDmCustomFolderClass)
			{
				FdrPrpDmCustomFolderClass prop = (FdrPrpDmCustomFolderClass)obj;
				path = prop.Path.Path;
			}
			else if (obj is FdrPrpTmCustomFolderClass)
			{
				FdrPrpTmCustomFolderClass prop = (FdrPrpTmCustomFolderClass)obj;
				path = prop.Path.Path;
			}
			else if (obj is FdrPrpTmInboxClass)
			{
				FdrPrpTmInboxClass prop = (FdrPrpTmInboxClass)obj;
				path = prop.Path.Path;
			}
			else if (obj is FdrPrpDMOutboxClass)
			{
				FdrPrpOutboxClass prop = (FdrPrpDMOutboxClass)obj;
				path = prop.Path.Path;
			}
			else if (obj is FdrPrpTMOutboxClass)
			{
				FdrPrpTMOutboxClass prop = (FdrPrpTMOutboxClass)obj;
				path = prop.Path.Path;
			}
			else if (obj is FdrPrpFinishedClass)
			{
				FdrPrpFinishedClass prop = (FdrPrpFinishedClass)obj;
				path = prop.Path.Path;
			}
			else if (obj is FdrPrpBackupClass)
			{
				FdrPrpBackupClass prop = (FdrPrpBackupClass)obj;
				path = prop.Path.Path;
			}
			else if (obj is FdrPrpOtherTrayClass)
			{
				FdrPrpOtherTrayClass prop = (FdrPrpOtherTrayClass)obj;
				path = prop.Path.Path;
			}
			else if (obj is FdrPrpMyDocumentClass)
			{
				FdrPrpMyDocumentClass prop = (FdrPrpMyDocumentClass)obj;
				path = prop.Path.Path;
			}
			else if (obj is FdrPrpDmCustomSubFolderClass)
			{
				FdrPrpDmCustomSubFolderClass prop = (FdrPrpDmCustomSubFolderClass)obj;
				path = prop.Path.Path;
			}
			else if (obj is FdrPrpOtherTraySubClass)
			{
				FdrPrpOtherTraySubClass prop = (FdrPrpOtherTraySubClass)obj;
				path = prop.Path.Path;
			}
			else if (obj is FdrPrpTmCustomSubFolderClass)
			{
				FdrPrpTmCustomSubFolderClass prop = (FdrPrpTmCustomSubFolderClass)obj;
				path = prop.Path.Path;
			}
			else if (obj is FdrPrpTmInboxSubClass)
			{
				FdrPrpTmInboxSubClass prop = (FdrPrpTmInboxSubClass)obj;
				path = prop.Path.Path;
			}

			return path;
		}

		/// <summary>
		/// Returns the next node in tree order, including nodes under collapsed branches.
		/// </summary>
		private static TreeNode GetNextNode(TreeNode tn)
		{
			// Gives pre-order: first child, else next sibling, else the next sibling of the
			// nearest ancestor that has one. With root A holding A1 and A2, then root B, the order
			// is A, A1, A2, B, then null.
			if (tn.Nodes.Count > 0)
			{
				return tn.Nodes[0];
			}
			while (tn != null)
			{
				if (tn.NextNode != null)
				{
					return tn.NextNode;
				}
				tn = tn.Parent;
			}
			return null;
		}
		#endregion

		/// <summary>
		/// ÉJÉìÉ}îzóÒÇÃéûÇ…ÉvÉçÉpÉeÉBÇ¢ïœä∑ÇµÇƒStringÇ…Ç∑ÇÈ
		/// </summary>
		/// <param name="strSource">ÉJÉìÉ}áÆêö</param>
		/// <returns>ëŒâûÇµÇƒÇ¢ÇÈÉÅÅ[Éã</returns>
		internal virtual string ConvertCustomEmailDataToSaveData(string strSource)
		{
			// A null or empty input gives an empty string without reading the cache.
			if (string.IsNullOrEmpty(strSource))
			{
				return string.Empty;
			}

			CfgMfPopSmtpAddress objAdress;
			((IOptionManager)CacheOptMgr).GetCfgMfPopSmtpAddress(out objAdress);

			ArrayList aryMailAdress = objAdress.arrMailAddress;

			// Names are split on ',' and not trimmed, so "a, b" looks up " b". Each name takes the
			// first address entry whose strName matches exactly.
			string[] abc = strSource.Split(',');
			StringBuilder st = new StringBuilder();
			OptionManagement.CfgMfMailAddress objgCfgMail = null;

			foreach (string dataSource in abc)
			{
				objgCfgMail = null;

				// The separator is added before the lookup, so a name with no match still adds
				// one. With entries a and b, "a,b" gives addrA(a);addrB(b), "a,x" gives addrA(a);
				// with a trailing semicolon, and "x,a" gives addrA(a).
				if (st.Length != 0)
				{
					st.Append(';');
				}
				foreach (OptionManagement.CfgMfMailAddress objCfgMail in aryMailAdress)
				{
					if (objCfgMail.strName == dataSource)
					{
						objgCfgMail = objCfgMail;
						break;
					}
				}
				if (objgCfgMail != null)
				{
					st.Append(objgCfgMail.strAddress + "(" + objgCfgMail.strName + ")");
				}
			}
			return st.ToString();
		}

		#region Controlä÷åW

		private void SetControls()
		{
			this.btnNew.Text = _strTxtNew;
			this.btnAdd.Text = _strTxtAdd;
			this.btnRemove.Text = _strTxtRemove;
			// Turns on the tree check boxes that SetFolderEnabled later sets.
			this.trvSubCategory.CheckBoxes = true;
		}

		/// <summary>
		/// Shows image 0 of imlLockIcon and disables the button; LoadOption uses this only for a
		/// Locked condition.
		/// </summary>
		private void SetButtonIcon(Button button)
		{
			button.ImageList = this.imlLockIcon;
			button.ImageIndex = 0;
			button.Enabled = false;
		}

		#endregion

		#region OptionîΩâfä÷åW

		/// <summary>
		/// This is the page's own loading state for the lock boxes, apart from the shared
		/// Flags.NowLoading; each set passes the value on to _listGroupApply.
		/// </summary>
		private bool NowLoading
		{
			get { return _NowLoading; }
			set
			{
				this._listGroupApply.NowLoading(value);
				_NowLoading = value;
			}
		}

		private bool _NowLoading;

		/// <summary>
		/// ã¡óÇîΩâf
		/// </summary>
		private void LoadOption()
		{
			// The finally block lowers NowLoading even when reading the cache throws, so the lock
			// boxes do not stay in loading state.
			try
			{
				NowLoading = true;
				_blnbtnNewLocked = false;
				_blnbtnAddLocked = false;
				_blnbtnRemoveLocked = false;

				CfgFdFolderDesign objCacheFolder;
				((IOptionManager)CacheOptMgr).GetCfgFdFolderDesign(out objCacheFolder);
				// Each lock condition comes from the group and user strings stored for that
				// button. Locked and Checked both check the box, None clears it, and any other
				// value leaves the box as it was.
				OptionBaseForm.LockCondition objNewLockDiv = GetLockCondition(objCacheFolder.strNewGroup, objCacheFolder.strNewUser);
				switch (objNewLockDiv)
				{
					case OptionBaseForm.LockCondition.Locked: // ê¸åçóLÇËÇ≈ÉçÉbÉNÇ≥ÇÍÇƒÇ¢ÇÈ
					case OptionBaseForm.LockCondition.Checked: // ê¸åçñ≥ÇµÇ≈ÉvÉäÉZÉbÉgìIÇ…É`ÉFÉbÉNéûÅASPLockCheckBoxì‡ÇÃÉvÉçÉpÉeÉBì‡Ç≈íçà”
						this.chkLockNew.Checked = true;
						break;
					case OptionBaseForm.LockCondition.None: // ÉçÉbÉNÇ≥ÇÍÇƒÇ¢Ç»Ç¢
						this.chkLockNew.Checked = false;
						break;
				}
				OptionBaseForm.LockCondition objAddLockDiv = GetLockCondition(objCacheFolder.strAddGroup, objCacheFolder.strAddUser);
				switch (objAddLockDiv)
				{
					case OptionBaseForm.LockCondition.Locked: // ê¸åçóLÇËÇ≈ÉçÉbÉNÇ≥ÇÍÇƒÇ¢ÇÈ
					case OptionBaseForm.LockCondition.Checked: // ê¸åçñ≥ÇµÇ≈ÉvÉäÉZÉbÉgìIÇ…É`ÉFÉbÉNéûÅASPLockCheckBoxì‡ÇÃÉvÉçÉpÉeÉBì‡Ç≈íçà”
						this.chkLockAdd.Checked = true;
						break;
					case OptionBaseForm.LockCondition.None: // ÉçÉbÉNÇ≥ÇÍÇƒÇ¢Ç»Ç¢
						this.chkLockAdd.Checked = false;
						break;
				}
				OptionBaseForm.LockCondition objDeleteLockDiv = GetLockCondition(objCacheFolder.strDeleteGroup, objCacheFolder.strDeleteUser);
				switch (objDeleteLockDiv)
				{
					case OptionBaseForm.LockCondition.Locked: // ê¸åçóLÇËÇ≈ÉçÉbÉNÇ≥ÇÍÇƒÇ¢ÇÈ
					case OptionBaseForm.LockCondition.Checked: // ê¸åçñ≥ÇµÇ≈ÉvÉäÉZÉbÉgìIÇ…É`ÉFÉbÉNéûÅASPLockCheckBoxì‡ÇÃÉvÉçÉpÉeÉBì‡Ç≈íçà”
						this.chkLockRemove.Checked = true;
						break;
					case OptionBaseForm.LockCondition.None: // ÉçÉbÉNÇ≥ÇÍÇƒÇ¢Ç»Ç¢
						this.chkLockRemove.Checked = false;
						break;
				}
				// A lock a group holds against this profile keeps its button off and its lock box fixed.
				if (objNewLockDiv == OptionBaseForm.LockCondition.Locked)
				{
					// Only Locked also records the lock, shows the lock icon on the disabled
					// button and disables the lock box; Checked leaves both usable.
					_blnbtnNewLocked = true;
					SetButtonIcon(this.btnNew);
					this.chkLockNew.Enabled = false;
				}
				if (objAddLockDiv == OptionBaseForm.LockCondition.Locked)
				{
					_blnbtnAddLocked = true;
					SetButtonIcon(this.btnAdd);
					this.chkLockAdd.Enabled = false;
				}
				if (objDeleteLockDiv == OptionBaseForm.LockCondition.Locked)
				{
					_blnbtnRemoveLocked = true;
					SetButtonIcon(this.btnRemove);
					this.chkLockRemove.Enabled = false;
				}
			}
			finally
			{
				this.NowLoading = false;
			}
		}

		#endregion
	}

}
