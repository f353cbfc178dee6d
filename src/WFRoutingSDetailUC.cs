/*
 * Edits the workflow routing rules, each pairing an author ID with a destination folder, along
 * with the profile locks on modifying, adding and removing them. LoadOptions reads the rules from
 * CacheOptMgr into lvwRouting and keeps a folder number in each row's Tag. That number is
 * uint.MaxValue for a folder outside the numbered set, whose full path lives only in the row text.
 * Add, Modify and Remove change only the list view and then call ApplySetting; the rules reach
 * CacheOptMgr when WriteBackOptions rebuilds CfgWfRule objects from the rows. OlyKeepDataWf must
 * be set before SetEachProfileSettings, which loads the localized texts that LoadOptions also puts
 * on the lock buttons.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using OptionManagement;
using GlossaryLibrary;
namespace OptionDialog
{
	/// <summary>
	/// Summary description for WFRoutingSDetailUC.
	/// </summary>
	public class WFRoutingSDetailUC : SettingDetailUC
	{
		#region Constant Definitons
		/// <summary>
		/// Upper bound on routing rows: once the list holds 100 rows, btnAdd_Click shows a warning
		/// instead of the rule dialog.
		/// </summary>
		private const int cMAXRULES		= 100;
		#endregion

		#region Internal member variables
		/// <summary>
		/// Routing settings as last read by LoadOptions or ReSetFolderpath; the selection handler
		/// reads its lock fields, and WriteBackOptions overwrites its lock fields and rule list
		/// before saving it.
		/// </summary>
		private CfgWfRouting			_objCfgWFRouting;
		private System.Collections.ArrayList	_arrFolderList;
		/// <summary>
		/// Source of the localized texts read by GetStrings; it must be set before
		/// SetEachProfileSettings runs.
		/// </summary>
		private api				_objOlyKeepDataWf;
		/// <summary>
		/// Handed to each rule dialog opened by Add or Modify.
		/// </summary>
		private api				_objOlyKeepDataDl;
		/// <summary>
		/// Author IDs passed to the rule dialog, rebuilt on each Add or Modify click; for Modify
		/// the edited row's ID is left out.
		/// </summary>
		private ArrayList				_aryAutorIDList;
		#endregion

		#region public property
		public api OlyKeepDataWf
		{
			get
			{
				return _objOlyKeepDataWf;
			}
			set
			{
				_objOlyKeepDataWf = value;
			}
		}
		public api OlyKeepDataDl
		{
			get
			{
				return _objOlyKeepDataDl;
			}
			set
			{
				_objOlyKeepDataDl = value;
			}
		}

		/// <summary>
		/// Write-only; shows or hides the return button.
		/// </summary>
		public bool ReturnVisible
		{
			set
			{
				this.btnReturn.Visible = value;
			}
		}
		/// <summary>
		/// Returns the same list the last dialog received; it is replaced on every Add or Modify
		/// click, so a reference taken earlier does not follow later changes.
		/// </summary>
		public ArrayList aryAuthorID
		{
			get
			{
				return this._aryAutorIDList;
			}
			set
			{
				this._aryAutorIDList = value;
			}
		}
		#endregion
		#region Define Events
	    /// <summary>
	    /// Raised with no arguments by the link label's click handler; nothing happens when no
	    /// handler is attached.
	    /// </summary>
	    public event SimpleEventHandler	MovetoFolderDesignlnkClicked = null;
		/// <summary>
		/// Raised by the return button's click handler; ignored when nothing is subscribed.
		/// </summary>
		public event  SimpleEventHandler ReturnbtnClicked = null;
		#endregion

		#region Local text strings
		/// <summary>
		/// Texts filled by GetStrings and put on controls by SetControls and SetOptionLock; they
		/// stay empty until SetEachProfileSettings runs.
		/// </summary>
		private string			_strTxtRuting			= "";
		private string			_strTxtInformation		= "";
		private string			_strTxtSetPassword		= "";
		private string			_strTxtColAuthorID		= "";
		private string			_strTxtColDestination		= "";
		private string			_strTxtModify			= "";
		private string			_strTxtAdd			= "";
		private string			_strTxtRemove			= "";
		private string			_strTxtmsgTitle			= "";
		private string			_strTxtmsgRoutingRemove		= "";
		private string			_strTxtmsgMaxRules		= "";
		#endregion

		#region Controls
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.GroupBox grpRouting;
		private System.Windows.Forms.Button btnRemove;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnModify;
		private OptionDialog.SCPListView lvwRouting;
		private System.Windows.Forms.LinkLabel llblSetPassword;
		private System.Windows.Forms.Label lblMessageRouting;
		private OptionDialog.SCPCheckBox chkRemoveLock;
		private OptionDialog.SCPCheckBox chkAddLock;
		private OptionDialog.SCPCheckBox chkModifyLock;
		private System.Windows.Forms.Button btnReturn;
		#endregion
		// Constructor
		public WFRoutingSDetailUC()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			InitGroupApplyControlList();
		}

		/// <summary>
		/// Refreshes only the destination text of each row, leaving authors and folder numbers
		/// alone. Rows are matched to stored rules by index, so when the row count differs from the
		/// stored rule count, for example after an Add not yet written back, nothing is refreshed.
		/// </summary>
		public void ReSetFolderpath()
		{
			// Replaces the cached settings with the stored copy; rows without a folder number take
			// their path from this stored rule text.
			CacheOptMgr.GetCfgWfRouting(out _objCfgWFRouting);

			if( this.lvwRouting.Items.Count != _objCfgWFRouting.cntRule.Count )
				return;

			CfgWfRule objCfgWFRouting;
			for( int i=0; i<_objCfgWFRouting.cntRule.Count; i++)
			{
				objCfgWFRouting = (CfgWfRule)_objCfgWFRouting.cntRule[i];
				// The Tag must hold a boxed uint, as LoadOptions puts there, or this unboxing cast
				// throws.
				uint nFolderNo = (uint)this.lvwRouting.Items[i].Tag;
				string strFolderPath = "";
				// uint.MaxValue marks a folder outside the numbered set; its path is rebuilt from
				// the stored rule, not from the row.
				if( nFolderNo != uint.MaxValue )
					strFolderPath = GetFolderPath( nFolderNo );
				else
					strFolderPath = this.GetUnknownFolderPathToFull( objCfgWFRouting.strFolder );

				if( this.lvwRouting.Items[i].SubItems[1].Text != strFolderPath )
					lvwRouting.Items[i].SubItems[1].Text = strFolderPath;
			}
		}
		// Override SetEachProfileSettings()
		public override void SetEachProfileSettings()
		{
			// _blnDataLoading stays true while texts and columns are set, the same flag
			// LoadOptions raises around its own control updates.
			_blnDataLoading = true;
			GetStrings();
			SetControls();
			_blnDataLoading = false;
		}

		// Override WriteBackOptions()
		public override bool WriteBackOptions()
		{
			// A checked lock box stores the current profile's name as that action's lock owner; an
			// unchecked box stores an empty string.
			string strModifyLock = "";
			if( chkModifyLock.Checked == true )
			{
				// Locked by this profile
				strModifyLock = ProfileName;
			}
			string strAddLock = "";
			if( chkAddLock.Checked == true )
			{
				// Locked by this profile
				strAddLock = ProfileName;
			}
			string strRemoveLock = "";
			if( chkRemoveLock.Checked == true )
			{
				// Locked by this profile
				strRemoveLock = ProfileName;
			}

			// Administrator and Transcriptionist profiles write the user lock fields and every
			// other profile the group fields; the other set keeps its loaded values.
			if( (this.Profile == OptionBaseForm.ProfileType.Administrator) || (this.Profile == 
				OptionBaseForm.ProfileType.Transcriptionist ) )
			{
				_objCfgWFRouting.strModifyUser = strModifyLock;
				_objCfgWFRouting.strAddUser = strAddLock;
				_objCfgWFRouting.strRemoveUser = strRemoveLock;
			}
			else
			{
				_objCfgWFRouting.strModifyGroup = strModifyLock;
				_objCfgWFRouting.strAddGroup = strAddLock;
				_objCfgWFRouting.strRemoveGroup = strRemoveLock;
			}
			
			ArrayList	resultList = new ArrayList();

			// The stored rule list is replaced by one built from the rows in display order, so an
			// empty list view saves no rules.
			for( int i = 0; i < lvwRouting.Items.Count; i++ )
			{
				CfgWfRule	objWFRule = new CfgWfRule();
				objWFRule.strAuthor = lvwRouting.Items[i].Text;
				uint FolderNo = System.Convert.ToUInt32( lvwRouting.Items[i].Tag );
				// Numbered folders become a path through GetFolderPath2; other rows convert their
				// displayed full path back with GetUnknownFolderFullPathToPath.
				if( FolderNo != uint.MaxValue )
					objWFRule.strFolder	= GetFolderPath2( System.Convert.ToUInt32( lvwRouting.Items[i].Tag ) );
				else
					objWFRule.strFolder = GetUnknownFolderFullPathToPath( lvwRouting.Items[i].SubItems[1].Text );

				// Forward slashes are stored as the system's separator (a backslash on Windows) so
				// saved paths use one separator and still match the folder paths.
				objWFRule.strFolder	= objWFRule.strFolder.Replace('/', System.IO.Path.DirectorySeparatorChar);
				resultList.Add( objWFRule );
			}
			_objCfgWFRouting.cntRule = resultList;
			
		
			// When saving fails, false is returned and the base write-back is skipped.
			if( CacheOptMgr.SetCfgWfRouting( _objCfgWFRouting ) == Return.NoErr )
			{
				return base.WriteBackOptions();
			}
			return false;
		}

		// Override LoadOptions()
		protected override void LoadOptions()
		{
			// Loading
			this._blnDataLoading = true;

			// This return code is overwritten by the routing read below, so only the routing
			// result decides whether the controls are filled.
			Return	ret	= CacheOptMgr.GetCfgFdFolderList( ref _arrFolderList );

			// Load routing
			ret = CacheOptMgr.GetCfgWfRouting( out _objCfgWFRouting );
			// On a failed routing read, the list and lock controls keep their previous state.
			if( ret == Return.NoErr )
			{
				
				// Check lock condition
				OptionBaseForm.LockCondition	cond = GetLockCondition(_objCfgWFRouting.strModifyGroup, _objCfgWFRouting.strModifyUser );
				SetOptionLock( cond, chkModifyLock, btnModify, _strTxtModify );
				if( this.lvwRouting.Items.Count == 0 )
				{
					btnModify.Enabled = false;
				}

				cond = GetLockCondition(_objCfgWFRouting.strAddGroup, _objCfgWFRouting.strAddUser );
				SetOptionLock( cond, chkAddLock, btnAdd, _strTxtAdd );
		
				cond = GetLockCondition(_objCfgWFRouting.strRemoveGroup, _objCfgWFRouting.strRemoveUser );
				SetOptionLock( cond, chkRemoveLock, btnRemove, _strTxtRemove );
				if( this.lvwRouting.Items.Count == 0 )
				{
					btnRemove.Enabled = false;
				}

				// Create data of lvwRouting
				lvwRouting.Items.Clear();
				// Rows are rebuilt in stored order, so row i matches rule i, which ReSetFolderpath
				// relies on; each Tag gets the number from GetFolderType and the second column the
				// displayed path.
				CfgWfRule  	objCfgWFRule;
				for( int i=0; i<_objCfgWFRouting.cntRule.Count; i++)
				{
					objCfgWFRule = (CfgWfRule)_objCfgWFRouting.cntRule[i];
					lvwRouting.Items.Add(objCfgWFRule.strAuthor);
					uint nFolderNo = GetFolderType(objCfgWFRule.strFolder);
					lvwRouting.Items[i].Tag = nFolderNo;
					string strFolderPath = "";
					if( nFolderNo != uint.MaxValue )
						strFolderPath = GetFolderPath( System.Convert.ToUInt32( lvwRouting.Items[i].Tag ) );
					else
						strFolderPath = this.GetUnknownFolderPathToFull( objCfgWFRule.strFolder );
					lvwRouting.Items[i].SubItems.Add( strFolderPath);
				}
				// Selecting the first row lets lvwRouting_SelectedIndexChanged enable Modify and
				// Remove unless they are locked.
				if( lvwRouting.TopItem != null )
					lvwRouting.TopItem.Selected = true;
			}

			// Nothing changed
			this._blnDataLoading = false;
		}

		private void GetStrings()
		{
			_strTxtRuting				= _objOlyKeepDataWf.GetDataString(  1);
			// Administrator and AuthorGroup profiles get one pair of information and link texts,
			// every other profile a different pair; the remaining texts are shared.
			if( (this.Profile == OptionBaseForm.ProfileType.Administrator) || (this.Profile == 	OptionBaseForm.ProfileType.AuthorGroup) )
			{
				_strTxtInformation	= _objOlyKeepDataWf.GetDataString(  2);
				_strTxtSetPassword	= _objOlyKeepDataWf.GetDataString(  3);
			}
			else
			{
				_strTxtInformation	= _objOlyKeepDataWf.GetDataString(  217);
				_strTxtSetPassword	= _objOlyKeepDataWf.GetDataString(  218);
			}
			_strTxtColAuthorID			= _objOlyKeepDataWf.GetDataString(  4);
			_strTxtColDestination		= _objOlyKeepDataWf.GetDataString(  5);
			_strTxtModify				= _objOlyKeepDataWf.GetDataString(  6);
			_strTxtAdd					= _objOlyKeepDataWf.GetDataString(  7);
			_strTxtRemove				= _objOlyKeepDataWf.GetDataString(  8);

			_strTxtmsgTitle				= _objOlyKeepDataWf.GetDataString(188);
			_strTxtmsgRoutingRemove		= _objOlyKeepDataWf.GetDataString(189);
			_strTxtmsgMaxRules			= _objOlyKeepDataWf.GetDataString(192);
		}

		private void SetControls()
		{
			grpRouting.Text				= _strTxtRuting;
			lblMessageRouting.Text		= _strTxtInformation;
			llblSetPassword.Text		= _strTxtSetPassword;
			btnModify.Text				= _strTxtModify;
			btnAdd.Text					= _strTxtAdd;
			btnRemove.Text				= _strTxtRemove;
			// The author column takes three tenths of the list width in integer math (440 pixels
			// gives 132), and -2 lets the last column fill the remaining width.
			lvwRouting.Columns.Add		(_strTxtColAuthorID,	lvwRouting.Width*3/10);
			lvwRouting.Columns.Add		(_strTxtColDestination,	-2);
		}

		/// <summary>
		/// Shows one action's lock. When locked, Administrator and Transcriptionist see the box
		/// checked and keep a usable button. Other profiles lose the box and get a disabled button
		/// with lock icon 0, its text padded with four spaces and left-aligned beside the icon.
		/// When not locked, the button is plain and enabled, and the box is checked only for
		/// LockCondition.Checked.
		/// </summary>
		private void SetOptionLock(OptionBaseForm.LockCondition cond, CheckBox check, Button button, string text)
		{
			if (cond == OptionBaseForm.LockCondition.Lock)
			{
				if( (this.Profile == OptionBaseForm.ProfileType.Administrator) || (this.Profile == 
					OptionBaseForm.ProfileType.Transcriptionist ) )
				{
					check.Checked			= true;
					check.Visible			= true;
					button.ImageList		= null;
					button.Image			= null;
					button.ImageAlign		= ContentAlignment.MiddleCenter;
					button.Text				= text;
					button.TextAlign		= ContentAlignment.MiddleCenter;
					button.Enabled			= true;
				}
				else
				{
					check.Visible			= false;
					button.ImageList		= this.imlLockIcon;
					button.ImageIndex		= 0;
					button.ImageAlign		= ContentAlignment.MiddleLeft;
					button.Text				= "    " + text;
					button.TextAlign		= ContentAlignment.MiddleLeft;
					button.Enabled			= false;
				}
			}
			else
			{
				check.Visible				= true;
				button.ImageList			= null;
				button.Image				= null;
				button.ImageAlign			= ContentAlignment.MiddleCenter;
				button.Text					= text;
				button.TextAlign			= ContentAlignment.MiddleCenter;
				button.Enabled				= true;
				if( cond == OptionBaseForm.LockCondition.Checked )
					check.Checked			= true;
				else
					check.Checked			= false;
			}
		}

		private void llblSetPassword_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if ( MovetoFolderDesignlnkClicked != null )
				MovetoFolderDesignlnkClicked( );
		}

		/// <summary>
		/// With no selection, Modify and Remove are disabled; with a selection, each is enabled
		/// only when its action is not locked, and a locked button is left as it is rather than
		/// disabled here.
		/// </summary>
		private void lvwRouting_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( lvwRouting.SelectedIndices.Count == 0 )
			{
				btnModify.Enabled	= false;
				btnRemove.Enabled	= false;
			}
			else
			{
				OptionBaseForm.LockCondition	cond = GetLockCondition(_objCfgWFRouting.strRemoveGroup, _objCfgWFRouting.strRemoveUser );
				if( cond != OptionBaseForm.LockCondition.Lock )
				{
					btnRemove.Enabled = true;
				}
				cond = GetLockCondition(_objCfgWFRouting.strModifyGroup, _objCfgWFRouting.strModifyUser );
				if( cond != OptionBaseForm.LockCondition.Lock )
				{
					btnModify.Enabled = true;
				}
			}
		}

		/// <summary>
		/// Edits the single selected rule in a dialog; any other selection count only refreshes the
		/// button states.
		/// </summary>
		private void btnModify_Click(object sender, System.EventArgs e)
		{
			if( lvwRouting.SelectedItems.Count == 1 )
			{
				int	item = lvwRouting.SelectedItems[0].Index;
				RuleSettingDialogForm	dlgRule = new RuleSettingDialogForm();
				dlgRule.SelectedCategory = OptionBaseForm.CategoryType.Workflow.ToString();
				dlgRule.SelectedSubCategory = WorkflowSettingUC.SubCategoryType.Routing.ToString();
				dlgRule.ProfileType = this.Profile;
				dlgRule.SelectableFolder	= CopyToFolderDialogForm.SelectableFolderType.FolderAtoG;
				dlgRule.CacheOptMgr	= CacheOptMgr;
				// Every author ID except the selected row's goes to the dialog; other rows with
				// the same text are left out as well.
				_aryAutorIDList = new ArrayList();
				for( int i=0;i<lvwRouting.Items.Count;i++ )
				{
					if( lvwRouting.SelectedItems[0].Text!=lvwRouting.Items[i].Text )
						_aryAutorIDList.Add(lvwRouting.Items[i].Text);
				}
				dlgRule.aryIDList = _aryAutorIDList;

				dlgRule.GetFolderPath += new GetStringByNumberKeyEventHandler(GetFolderPath);
				dlgRule.OlyKeepDataDl = _objOlyKeepDataDl;

				dlgRule.AuthorID			= lvwRouting.Items[item].Text;
				dlgRule.DestinationFolder	= System.Convert.ToUInt32( lvwRouting.Items[item].Tag );
				dlgRule.strDestinationFolder = lvwRouting.Items[item].SubItems[1].Text;
				dlgRule.SetControls();
				if( dlgRule.ShowDialog() == DialogResult.OK )
				{
					// Mod receives the old ID read from the row, so it must run before the next
					// line overwrites the row text.
					this.lvwRouting.Mod(lvwRouting.Items[item].Text, dlgRule.AuthorID);
					lvwRouting.Items[item].Text	= dlgRule.AuthorID;
					lvwRouting.Items[item].Tag	= dlgRule.DestinationFolder;
					string strFolderPath = string.Empty;
					// A destination outside the numbered folders shows the path text the dialog
					// returned; numbered ones are looked up by number.
					if( dlgRule.DestinationFolder == uint.MaxValue )
						strFolderPath = (string)dlgRule.strDestinationFolder;
					else
						strFolderPath = GetFolderPath(dlgRule.DestinationFolder);
					lvwRouting.Items[item].SubItems[1].Text	= strFolderPath;
					this.ApplySetting();
				}
				// The dialog is disposed after either answer.
				dlgRule.Dispose();
			}
			else
			{
				this.lvwRouting_SelectedIndexChanged(sender, e);
			}

		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			if( lvwRouting.Items.Count >= cMAXRULES )
			{
				CommonMessageBox.Show( _strTxtmsgMaxRules, 
					_strTxtmsgTitle, 
					MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return;
			}

			RuleSettingDialogForm	dlgRule = new RuleSettingDialogForm();
			dlgRule.SelectedCategory = OptionBaseForm.CategoryType.Workflow.ToString();
			dlgRule.SelectedSubCategory = WorkflowSettingUC.SubCategoryType.Routing.ToString();
			// Unlike Modify, every current author ID goes to the dialog.
			_aryAutorIDList = new ArrayList();
			for( int i=0;i<lvwRouting.Items.Count;i++ )
			{
				_aryAutorIDList.Add(lvwRouting.Items[i].Text);
			}
			dlgRule.aryIDList = _aryAutorIDList;
			dlgRule.ProfileType = this.Profile;
			dlgRule.SelectableFolder = CopyToFolderDialogForm.SelectableFolderType.FolderAtoG;
			dlgRule.CacheOptMgr = CacheOptMgr;

			dlgRule.GetFolderPath += new GetStringByNumberKeyEventHandler(GetFolderPath);
			dlgRule.OlyKeepDataDl = _objOlyKeepDataDl;
			dlgRule.SetControls();
			if( dlgRule.ShowDialog() == DialogResult.OK )
			{
				// The new row goes to the end with its folder number in the Tag and its path in
				// the second column, the same layout LoadOptions builds.
				lvwRouting.Items.Add(dlgRule.AuthorID);
				lvwRouting.Items[lvwRouting.Items.Count-1].Tag	= dlgRule.DestinationFolder;
				// A destination outside the numbered folders uses the path text returned by the
				// dialog, as in Modify.
				string strFolderPath = dlgRule.DestinationFolder == uint.MaxValue ? dlgRule.strDestinationFolder : GetFolderPath(dlgRule.DestinationFolder);
				lvwRouting.Items[lvwRouting.Items.Count-1].SubItems.Add(strFolderPath);
				lvwRouting.Items[lvwRouting.Items.Count-1].Selected	= true;
				this.ApplySetting();
				// lvwRouting.Add gets the new author ID only after the row exists and ApplySetting
				// has run.
				lvwRouting.Add(dlgRule.AuthorID);
			}
			dlgRule.Dispose();
		}

		/// <summary>
		/// Removes the selected rule only after the user confirms with OK; Cancel leaves the list
		/// unchanged.
		/// </summary>
		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			if( lvwRouting.SelectedItems.Count == 1 )
			{
				ListViewItem item = lvwRouting.SelectedItems[0];
		
				// The selected row's author ID is inserted into the localized remove message as
				// format argument 0.
				string strMessage			= String.Format( _strTxtmsgRoutingRemove, item.Text );
				DialogResult result	= CommonMessageBox.Show( strMessage, 
					_strTxtmsgTitle, 
					MessageBoxButtons.OKCancel, MessageBoxIcon.Question );

				if( result == DialogResult.OK )
				{
					// RemoveSelect runs while the row is still present and selected.
					this.lvwRouting.RemoveSelect();
					// Remove selected item
					int item_id = item.Index;
					lvwRouting.Items.Remove( item );

					// Set selected
					int count = lvwRouting.Items.Count;
					// Selection moves to the row that took the removed row's place, or else to the
					// new last row: removing row 2 of 3 leaves two rows, so row 1 is selected. An
					// emptied list selects nothing.
					if( item_id < count )
					{
						lvwRouting.Items[item_id].Selected = true;
					}
					else if( count > 0 )
					{
						lvwRouting.Items[count-1].Selected = true;
					}

					// Status
					this.lvwRouting_SelectedIndexChanged(sender, e);
					this.ApplySetting();

				}
			}
			else
			{
				this.lvwRouting_SelectedIndexChanged(sender, e);
			}
		}

		/// <summary>
		/// Any lock checkbox change is reported through ApplySetting.
		/// </summary>
		private void control_ValueChanged(object sender, System.EventArgs e)
		{
			this.ApplySetting();
		}

		private void btnReturn_Click(object sender, System.EventArgs e)
		{
			if ( ReturnbtnClicked != null )
				ReturnbtnClicked( );
		}


		/// <summary>
		/// Focus entering a lock checkbox calls ChangeLockIconIndex with true, and leaving calls it
		/// with false; senders that are not checkboxes are ignored.
		/// </summary>
		protected void chkLockCommon_Enter(object sender, System.EventArgs e)
		{
		
			if (sender is CheckBox)
			{
				CheckBox box =(CheckBox)sender;		
				ChangeLockIconIndex(box,true);
			}
		}
		protected void chkLockCommon_Leave(object sender, System.EventArgs e)
		{
			if (sender is CheckBox)
			{
				CheckBox box =(CheckBox)sender;		
				ChangeLockIconIndex(box,false);
			}
		}

		/// <summary>
		/// Registers the list view and the three lock checkboxes in _listGroupApply.
		/// </summary>
		private void InitGroupApplyControlList()
		{
			_listGroupApply = new GroupArrayList();
			_listGroupApply.Add(this.lvwRouting);
			_listGroupApply.Add(this.chkModifyLock);
			_listGroupApply.Add(this.chkAddLock);
			_listGroupApply.Add(this.chkRemoveLock);
		}
		/// <summary>
		/// keyParentName is not used; GroupApplyBase always receives the fixed key
		/// WORKFLOW.AutoClassification together with the table.
		/// </summary>
		public override int AppendGroupApply(string keyParentName, Hashtable tbl)
		{
			return base.GroupApplyBase("WORKFLOW.AutoClassification", tbl);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on explicit disposal, while the base class is
			// disposed in both cases.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WFRoutingSDetailUC));
			this.grpRouting = new System.Windows.Forms.GroupBox();
			this.btnReturn = new System.Windows.Forms.Button();
			this.chkRemoveLock = new OptionDialog.SCPCheckBox();
			this.chkAddLock = new OptionDialog.SCPCheckBox();
			this.chkModifyLock = new OptionDialog.SCPCheckBox();
			this.btnRemove = new System.Windows.Forms.Button();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnModify = new System.Windows.Forms.Button();
			this.lvwRouting = new OptionDialog.SCPListView();
			this.llblSetPassword = new System.Windows.Forms.LinkLabel();
			this.lblMessageRouting = new System.Windows.Forms.Label();
			this.grpRouting.SuspendLayout();
			this.SuspendLayout();
			// 
			// imlLockIcon
			// 
			this.imlLockIcon.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlLockIcon.ImageStream")));
			this.imlLockIcon.Images.SetKeyName(0, "security.ico");
			this.imlLockIcon.Images.SetKeyName(1, "security_forcus.ico");
			// 
			// grpRouting
			// 
			this.grpRouting.Controls.Add(this.btnReturn);
			this.grpRouting.Controls.Add(this.chkRemoveLock);
			this.grpRouting.Controls.Add(this.chkAddLock);
			this.grpRouting.Controls.Add(this.chkModifyLock);
			this.grpRouting.Controls.Add(this.btnRemove);
			this.grpRouting.Controls.Add(this.btnAdd);
			this.grpRouting.Controls.Add(this.btnModify);
			this.grpRouting.Controls.Add(this.lvwRouting);
			this.grpRouting.Controls.Add(this.llblSetPassword);
			this.grpRouting.Controls.Add(this.lblMessageRouting);
			this.grpRouting.Location = new System.Drawing.Point(8, 8);
			this.grpRouting.Name = "grpRouting";
			this.grpRouting.Size = new System.Drawing.Size(544, 408);
			this.grpRouting.TabIndex = 0;
			this.grpRouting.TabStop = false;
			// 
			// btnReturn
			// 
			this.btnReturn.BackColor = System.Drawing.Color.Transparent;
			this.btnReturn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnReturn.ForeColor = System.Drawing.SystemColors.Control;
			this.btnReturn.Image = ((System.Drawing.Image)(resources.GetObject("btnReturn.Image")));
			this.btnReturn.Location = new System.Drawing.Point(516, 14);
			this.btnReturn.Name = "btnReturn";
			this.btnReturn.Size = new System.Drawing.Size(22, 22);
			this.btnReturn.TabIndex = 14;
			this.btnReturn.UseVisualStyleBackColor = false;
			this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
			// 
			// chkRemoveLock
			// 
			this.chkRemoveLock.Font = new System.Drawing.Font("Arial", 12F);
			this.chkRemoveLock.ImageIndex = 0;
			this.chkRemoveLock.ImageList = this.imlLockIcon;
			this.chkRemoveLock.Location = new System.Drawing.Point(400, 374);
			this.chkRemoveLock.Name = "chkRemoveLock";
			this.chkRemoveLock.Size = new System.Drawing.Size(39, 26);
			this.chkRemoveLock.TabIndex = 8;
			this.chkRemoveLock.UseVisualStyleBackColor = true;
			this.chkRemoveLock.Enter += new System.EventHandler(this.chkLockCommon_Enter);
			this.chkRemoveLock.Leave += new System.EventHandler(this.chkLockCommon_Leave);
			this.chkRemoveLock.CheckedChanged += new System.EventHandler(this.control_ValueChanged);
			// 
			// chkAddLock
			// 
			this.chkAddLock.Font = new System.Drawing.Font("Arial", 12F);
			this.chkAddLock.ImageIndex = 0;
			this.chkAddLock.ImageList = this.imlLockIcon;
			this.chkAddLock.Location = new System.Drawing.Point(312, 374);
			this.chkAddLock.Name = "chkAddLock";
			this.chkAddLock.Size = new System.Drawing.Size(39, 26);
			this.chkAddLock.TabIndex = 7;
			this.chkAddLock.UseVisualStyleBackColor = true;
			this.chkAddLock.Enter += new System.EventHandler(this.chkLockCommon_Enter);
			this.chkAddLock.Leave += new System.EventHandler(this.chkLockCommon_Leave);
			this.chkAddLock.CheckedChanged += new System.EventHandler(this.control_ValueChanged);
			// 
			// chkModifyLock
			// 
			this.chkModifyLock.Font = new System.Drawing.Font("Arial", 12F);
			this.chkModifyLock.ImageIndex = 0;
			this.chkModifyLock.ImageList = this.imlLockIcon;
			this.chkModifyLock.Location = new System.Drawing.Point(224, 374);
			this.chkModifyLock.Name = "chkModifyLock";
			this.chkModifyLock.Size = new System.Drawing.Size(39, 26);
			this.chkModifyLock.TabIndex = 6;
			this.chkModifyLock.UseVisualStyleBackColor = true;
			this.chkModifyLock.Enter += new System.EventHandler(this.chkLockCommon_Enter);
			this.chkModifyLock.Leave += new System.EventHandler(this.chkLockCommon_Leave);
			this.chkModifyLock.CheckedChanged += new System.EventHandler(this.control_ValueChanged);
			// 
			// btnRemove
			// 
			this.btnRemove.Enabled = false;
			this.btnRemove.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.btnRemove.Location = new System.Drawing.Point(376, 316);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(80, 56);
			this.btnRemove.TabIndex = 5;
			this.btnRemove.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnRemove.UseVisualStyleBackColor = true;
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.btnAdd.Location = new System.Drawing.Point(288, 316);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(80, 56);
			this.btnAdd.TabIndex = 4;
			this.btnAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnModify
			// 
			this.btnModify.Enabled = false;
			this.btnModify.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.btnModify.Location = new System.Drawing.Point(200, 316);
			this.btnModify.Name = "btnModify";
			this.btnModify.Size = new System.Drawing.Size(80, 56);
			this.btnModify.TabIndex = 3;
			this.btnModify.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnModify.UseVisualStyleBackColor = true;
			this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
			// 
			// lvwRouting
			// 
			this.lvwRouting.FullRowSelect = true;
			this.lvwRouting.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvwRouting.HideSelection = false;
			this.lvwRouting.Location = new System.Drawing.Point(16, 140);
			this.lvwRouting.MultiSelect = false;
			this.lvwRouting.Name = "lvwRouting";
			this.lvwRouting.Size = new System.Drawing.Size(440, 170);
			this.lvwRouting.TabIndex = 2;
			this.lvwRouting.UseCompatibleStateImageBehavior = false;
			this.lvwRouting.View = System.Windows.Forms.View.Details;
			this.lvwRouting.SelectedIndexChanged += new System.EventHandler(this.lvwRouting_SelectedIndexChanged);
			// 
			// llblSetPassword
			// 
			this.llblSetPassword.AutoSize = true;
			this.llblSetPassword.Location = new System.Drawing.Point(285, 122);
			this.llblSetPassword.Name = "llblSetPassword";
			this.llblSetPassword.Size = new System.Drawing.Size(0, 15);
			this.llblSetPassword.TabIndex = 1;
			this.llblSetPassword.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblSetPassword_LinkClicked);
			// 
			// lblMessageRouting
			// 
			this.lblMessageRouting.Location = new System.Drawing.Point(16, 32);
			this.lblMessageRouting.Name = "lblMessageRouting";
			this.lblMessageRouting.Size = new System.Drawing.Size(506, 90);
			this.lblMessageRouting.TabIndex = 0;
			// 
			// WFRoutingSDetailUC
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.grpRouting);
			this.Name = "WFRoutingSDetailUC";
			this.grpRouting.ResumeLayout(false);
			this.grpRouting.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
