/*
 * Builds the objects a property grid shows for a custom folder's settings. An abstract base holds
 * nine sub-objects: enable, name, path, encryption, password, ownership, format conversion,
 * notification and backup. It makes itself their Parent and also stores internal folder data and
 * lock flags. User and group subclasses re-declare the same properties with `new` only to attach
 * grid attributes; the group one also adds ApplyMembers. Each sub class pairs a value with a
 * Locked flag. Most editable ones drop writes unless LockFixed is No, and report accepted changes
 * by name through SetChangeValue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using GlossaryLibrary;

namespace OptionDialog
{
	#region folder custom

	#region common sub class

	#endregion

	#region user property class
	/// <summary>
	/// Holds the state shared by the user and group variants; the subclasses only re-expose it, so
	/// all reads and writes land in these fields.
	/// </summary>
	internal abstract class FdrPrpTmCustomFolderClass:
		FdrPrpFolderCoreClass,
		IFdrPrpEnable,
		IFdrPrpName,
		IFdrPrpPath,
		IFdrPrpReadOnlyEncryption,
		IFdrPrpPassword,
		IFdrPrpReadOnlyOwnership,
		IFdrPrpFormatConversion,
		IFdrPrpBackup,
		IFdrPrpNotification
    {
		#region Attribute

		/// <summary>
		/// Every sub-object is created here, so the getters return a usable object until a setter
		/// replaces it.
		/// </summary>
		private FdrPrpSubYesNoLockClass _objEnabled = new FdrPrpSubYesNoLockClass();
		private FdrPrpSubYesNoLockClass _objNotification = new FdrPrpSubYesNoLockClass();
		private FdrPrpSubYesNoLockClass _objBackup = new FdrPrpSubYesNoLockClass();
		private FdrPrpSubStrLockClass _objName = new FdrPrpSubStrLockClass();
		private FdrPrpSubPathLockClass _objPath = new FdrPrpSubPathLockClass();
		private FdrPrpSubPasswordLockClass _objPassword = new FdrPrpSubPasswordLockClass();
		private FdrPrpSubFormatConversionClass _objFormatConversion = new FdrPrpSubFormatConversionClass();
		private FdrPrpSubROYesNoLockClass _objEncryption = new FdrPrpSubROYesNoLockClass();
		private FdrPrpSubROYesNoLockClass _objOwnership = new FdrPrpSubROYesNoLockClass();

		private bool _blnIsNewFolder;	// 追加フォルダか
		private uint _uiParentFolder;	// 親フォルダ
		private uint _uiCustomNumber;	// カスタムフォルダ番号
		private uint _uiFolderType;		// フォルダタイプ
		private uint _uiCfgParentType;	// 親が専用フォルダの場合の親フォルダの種類
		private uint _uiFolderAccess;	// フォルダアクセス権限
		/// <summary>
		/// Read and written only through the internal bln...Locked properties below; nothing in
		/// this class copies them into the sub-objects' Locked or LockFixed values.
		/// </summary>
		private bool _blnEnabledLocked,_blnNameLocked,_blnPathLocked,_blnPasswordLocked,_blnFormatConversionLocked,_blnNotificationlocked,_blnBackupLocked;
		// フォルダー側がロック値を
		// 持っていると初回のPropertyGrid書き込み時
        // イベントでロック項目を
        // セットしてしまう。
        // それを防止するためここで保持し、フォルダー側で
        // ロック解除していない場合、ロックのみの設定を行う。
        #endregion

		#region Property

		// フォルダー基本 カテゴリ
		protected internal override GlossaryLibrary.api OlyDataKeepDl
		{
			get
			{
				return base.OlyDataKeepDl;
			}
			// Passes the same data source to the format conversion and password sub-objects. An
			// object assigned later through FormatConversion or Password does not receive it, so
			// set this after replacing those sub-objects.
			set
			{
				base.OlyDataKeepDl = value;
				_objFormatConversion.OlyDataKeepDl = value;
				_objPassword.OlyDataKeepDl = value;
			}
		}

		#region 属性

		/// <summary>
		/// Plain setters such as this one store the object without setting its Parent; only
		/// Password and FormatConversion adopt a new value.
		/// </summary>
		public FdrPrpSubYesNoLockClass Enabled
        {
            get
            {
                return _objEnabled;
            }
            set
            {
                _objEnabled = value;
            }
        }

		public FdrPrpSubStrLockClass Name
		{
			get
			{
				return _objName;
			}
			set
			{
				_objName = value;
			}
		}

		public FdrPrpSubPathLockClass Path
		{
			get
			{
				return _objPath;
			}
			set
			{
				_objPath = value;
			}
		}

		public FdrPrpSubROYesNoLockClass Encryption
		{
			get
			{
				return _objEncryption;
			}
			set
			{
				_objEncryption = value;
			}
		}

		public FdrPrpSubPasswordLockClass Password
		{
			get
			{
				return _objPassword;
			}
			// Adopts the object only when it has no Parent, so an object already owned by another
			// folder keeps that owner. A null value throws a NullReferenceException at the Parent
			// check.
			set
			{
				if (value.Parent == null)
				{
					value.Parent=this;
				}
				_objPassword = value;
			}
		}

		public FdrPrpSubROYesNoLockClass Ownership
		{
			get
			{
				return _objOwnership;
			}
			set
			{
				_objOwnership=value;
			}
		}

		#endregion

		#region アクション設定

		// フォルダー アクション設定 カテゴリ
		public FdrPrpSubFormatConversionClass FormatConversion
		{
			get
			{
				return _objFormatConversion;
			}
			set
			{
				if (value.Parent == null)
				{
					value.Parent = this;
				}
				_objFormatConversion = value;
			}
		}

		public FdrPrpSubYesNoLockClass Notification
		{
			get
			{
				return _objNotification;
			}
			set
			{
				_objNotification = value;
			}
		}

		public FdrPrpSubYesNoLockClass Backup
		{
			get
			{
				return _objBackup;
			}
			set
			{
				_objBackup = value;
			}
		}

		#endregion

		#region 権限

		/// <summary>
		/// The internal properties from here on only store and return values with no checks; they
		/// carry folder data and lock state for code outside the grid. PropertyGrid lists only
		/// public properties, so none of these appear in it.
		/// </summary>
		internal bool blnIsNewFolder
		{
			get
			{
				return _blnIsNewFolder;
			}
			set
			{
				_blnIsNewFolder=value;
			}
		}

		internal uint uiParentFolder
		{
			get
			{
				return _uiParentFolder;
			}
			set
			{
				_uiParentFolder=value;
			}
		}

		internal uint uiFolderType
		{
			get
			{
				return _uiFolderType;
			}
			set
			{
				_uiFolderType=value;
			}
		}

		internal uint uiCfgParentType
		{
			get
			{
				return _uiCfgParentType;
			}
			set
			{
				_uiCfgParentType=value;
			}
		}

		internal uint uiCustomNumer
		{
			get
			{
				return _uiCustomNumber;
			}
			set
			{
				_uiCustomNumber=value;
			}
		}

		internal uint uiFolderAccess
		{
			get
			{
				return _uiFolderAccess;
			}
			set
			{
				_uiFolderAccess=value;
			}
		}

		internal bool blnEnabledLocked
		{
			get
			{
				return _blnEnabledLocked;
			}
			set
			{
				_blnEnabledLocked=value;
			}
		}

		internal bool blnNameLocked
		{
			get
			{
				return _blnNameLocked;
			}
			set
			{
				_blnNameLocked=value;
			}
		}

		internal bool blnPathLocked
		{
			get
			{
				return _blnPathLocked;
			}
			set
			{
				_blnPathLocked=value;
			}
		}

		internal bool blnPasswordLocked
		{
			get
			{
				return _blnPasswordLocked;
			}
			set
			{
				_blnPasswordLocked=value;
			}
		}

		internal bool blnFormatConversionLocked
		{
			get
			{
				return _blnFormatConversionLocked;
			}
			set
			{
				_blnFormatConversionLocked=value;
			}
		}

		internal bool blnNotificationLocked
		{
			get
			{
				return _blnNotificationlocked;
			}
			set
			{
				_blnNotificationlocked=value;
			}
		}

		internal bool blnBackupLocked
		{
			get
			{
				return _blnBackupLocked;
			}
			set
			{
				_blnBackupLocked=value;
			}
		}
		#endregion

		#endregion


		/// <summary>
		/// Registers this folder as Parent of all nine default sub-objects, so each one's
		/// SetChangeValue calls can reach the folder. Replacement objects set through the plain
		/// setters are not re-parented here.
		/// </summary>
		public FdrPrpTmCustomFolderClass()
		{
			_objEnabled.Parent = this;
			_objNotification.Parent = this;
			_objBackup.Parent = this;
			_objName.Parent = this;
			_objPath.Parent = this;
			_objPassword.Parent = this;
			_objFormatConversion.Parent = this;
			_objEncryption.Parent = this;
			_objOwnership.Parent = this;
		}
	}

	/// <summary>
	/// Each `new` property hides the base one only to add category, description and editor
	/// attributes for the grid; getter and setter go straight to the base, so both views share one
	/// storage. Code holding a base-typed reference reaches the same objects without these
	/// attributes.
	/// </summary>
	[TypeConverter(typeof(TypeConverterClass))]
	internal class FdrPrpUserTmCustomFolderClass : FdrPrpTmCustomFolderClass
	{
		// フォルダー基本 カテゴリ
		#region 属性
		[CategoryAttributeClass("Attribute")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		public new FdrPrpSubYesNoLockClass Enabled
		{
			get
			{
				return base.Enabled;
			}
			set
			{
				base.Enabled=value;
			}
		}

		/// <summary>
		/// The Description and category arguments are passed to the attribute classes as given.
		/// </summary>
		[Description("FolderAtoGName")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		[CategoryAttributeClass("Attribute")]
		public new FdrPrpSubStrLockClass Name
		{
			get
			{
				return base.Name;
			}
			set
			{
				base.Name=value;
			}
		}

		[CategoryAttributeClass("Attribute")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		public new FdrPrpSubPathLockClass Path
		{
			get
			{
				return base.Path;
			}
			set
			{
				base.Path=value;
			}
		}

		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("DMFolderEncryption")]
		[CategoryAttributeClass("Attribute")]
		public new FdrPrpSubROYesNoLockClass Encryption
		{
			get
			{
				return base.Encryption;
			}
			set
			{
				base.Encryption=value;
			}
		}


		[Description("DMFolderPassword")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		[CategoryAttributeClass("Attribute")]
		public new FdrPrpSubPasswordLockClass Password
		{
			get
			{
				return base.Password;
			}
			set
			{
				base.Password=value;
			}
		}
		
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		[CategoryAttributeClass("Attribute")]
		[Description("TMFolderOwnership")]
		public new FdrPrpSubROYesNoLockClass Ownership
		{
			get
			{
				return base.Ownership;
			}
			set
			{
				base.Ownership=value;
			}
		}

		#endregion

		#region アクション設定
		[CategoryAttributeClass("Actions")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		public new FdrPrpSubFormatConversionClass FormatConversion
		{
			get
			{
				return base.FormatConversion;
			}
			set
			{
				base.FormatConversion=value;
			}
		}

		[Description("FolderNotification")]
		[CategoryAttributeClass("Actions")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		public new FdrPrpSubYesNoLockClass Notification
		{
			get
			{
				return base.Notification;
			}
			set
			{
				base.Notification=value;
			}
		}

		[CategoryAttributeClass("Actions")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		public new FdrPrpSubYesNoLockClass Backup
		{
			get
			{
				return base.Backup;
			}
			set
			{
				base.Backup=value;
			}
		}

		#endregion
	}
	#endregion

	#region group property class

	/// <summary>
	/// Group version of the folder: the same properties as the user class, tagged with
	/// CategoryAttributeClass3, plus ApplyMembers.
	/// </summary>
	[TypeConverter(typeof(TypeConverterClass))]
	internal class FdrPrpGroupTmCustomFolderClass : FdrPrpTmCustomFolderClass,IFdrPrpGroupApplyMembers
	{
		/// <summary>
		/// Stored directly on the group object rather than in a sub-object, so no SetChangeValue
		/// call is made when it changes.
		/// </summary>
		private YesNoType _objApplyMembers;

		#region フォルダー基本 カテゴリ

		[ReadOnlyMust]
		[CategoryAttributeClass3("GroupConfiguration")]
		[ReadOnly(false)]
		public YesNoType ApplyMembers
		{
			get
			{
				return (_objApplyMembers);
			}
			set
			{
				_objApplyMembers=value;
			}
		}


		#region 属性
		[CategoryAttributeClass3("Attribute")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		public new FdrPrpSubYesNoLockClass Enabled
		{
			get
			{
				return base.Enabled;
			}
			set
			{
				base.Enabled=value;
			}
		}

		[Description("FolderAtoGName")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		[CategoryAttributeClass3("Attribute")]
		public new FdrPrpSubStrLockClass Name
		{
			get
			{
				return base.Name;
			}
			set
			{
				base.Name=value;
			}
		}

		[CategoryAttributeClass3("Attribute")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		public new FdrPrpSubPathLockClass Path
		{
			get
			{
				return base.Path;
			}
			set
			{
				base.Path=value;
			}
		}

		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("DMFolderEncryption")]
		[CategoryAttributeClass3("Attribute")]
		public new FdrPrpSubROYesNoLockClass Encryption
		{
			get
			{
				return base.Encryption;
			}
			set
			{
				base.Encryption=value;
			}
		}


		[Description("DMFolderPassword")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		[CategoryAttributeClass3("Attribute")]
		public new FdrPrpSubPasswordLockClass Password
		{
			get
			{
				return base.Password;
			}
			set
			{
				base.Password=value;
			}
		}
		
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		[CategoryAttributeClass3("Attribute")]
		[Description("TMFolderOwnership")]
		public new FdrPrpSubROYesNoLockClass Ownership
		{
			get
			{
				return base.Ownership;
			}
			set
			{
				base.Ownership=value;
			}
		}

		#endregion

		#region アクション設定
		[CategoryAttributeClass("Actions")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		public new FdrPrpSubFormatConversionClass FormatConversion
		{
			get
			{
				return base.FormatConversion;
			}
			set
			{
				base.FormatConversion=value;
			}
		}

		[Description("FolderNotification")]
		[CategoryAttributeClass3("Actions")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		public new FdrPrpSubYesNoLockClass Notification
		{
			get
			{
				return base.Notification;
			}
			set
			{
				base.Notification=value;
			}
		}

		[CategoryAttributeClass3("Actions")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		public new FdrPrpSubYesNoLockClass Backup
		{
			get
			{
				return base.Backup;
			}
			set
			{
				base.Backup=value;
			}
		}

		#endregion
		#endregion
	}
	#endregion

	#endregion

	#region common sub class
	/// <summary>
	/// Both values are ReadOnly(true) in the grid, so only code writes them. There is no LockFixed
	/// gate: every write is stored and reported.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverterClass))]
	internal class FdrPrpSubROYesNoLockClass:FdrPrpBaseClass
	{
		private YesNoType _blnEnabled;
		private YesNoType _blnLocked;

		[Description("ItemEnabled")]
        [ReadOnly(true)]
		public YesNoType Enabled
		{
			get
			{
				return _blnEnabled;
			}
			set
			{
				_blnEnabled=value;
				SetChangeValue("Enabled");
			}
		}

		[ReadOnly(true)]
		[Description("Locked")]
		public YesNoType Locked
		{
			get
			{
				return _blnLocked;
			}
			set
			{
				_blnLocked=value;
				SetChangeValue("Locked");
			}
		}

	}

	/// <summary>
	/// The editable yes/no pair. Writes are silently ignored unless LockFixed equals YesNoType.No;
	/// the ignored value is neither stored nor reported.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverterClass))]
	internal class FdrPrpSubYesNoLockClass:FdrPrpBaseClass
	{
		private YesNoType _blnEnabled;
		private YesNoType _blnLocked;
		private YesNoType _blnFixed;

		[ReadOnly(false)]
		[Description("ItemEnabled")]
		public YesNoType Enabled
		{
			get
			{
				return _blnEnabled;
			}
			set
			{
				// Checking the gate first means a fixed item keeps its value even if a grid edit
				// or program code tries to change it.
				if (_blnFixed == YesNoType.No)
				{
					_blnEnabled=value;
					SetChangeValue("Enabled");
				}
			}
		}

		[ReadOnly(false)]
		[Description("Locked")]
		public YesNoType Locked
		{
			get
			{
				return _blnLocked;
			}
			set
			{
				if (_blnFixed == YesNoType.No)
				{
					_blnLocked=value;
					SetChangeValue("Locked");
				}
			}
		}
		/// <summary>
		/// Internal, so the grid never shows it; only code can open or close the gate for Enabled
		/// and Locked.
		/// </summary>
		internal YesNoType LockFixed
		{
			get
			{
				return _blnFixed;
			}
			set
			{
				_blnFixed=value;
			}
		}
	}

	/// <summary>
	/// Same LockFixed gate as FdrPrpSubYesNoLockClass, but neither setter calls SetChangeValue, so
	/// accepted changes go unreported.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverterClass))]
	internal class FdrPrpSubYesNoROLockClass : FdrPrpBaseClass
	{
		private YesNoType _blnEnabled;
		private YesNoType _blnLocked;
		private YesNoType _blnFixed;

		[ReadOnly(false)]
		[Description("ItemEnabled")]
		public YesNoType Enabled
		{
			get
			{
				return _blnEnabled;
			}
			set
			{
				if (_blnFixed == YesNoType.No)
				{
					_blnEnabled = value;
				}
			}
		}

		[ReadOnly(true)]
		[Description("Locked")]
		public YesNoType Locked
		{
			get
			{
				return _blnLocked;
			}
			set
			{
				if (_blnFixed == YesNoType.No)
				{
					_blnLocked = value;
				}
			}
		}
		internal YesNoType LockFixed
		{
			get
			{
				return _blnFixed;
			}
			set
			{
				_blnFixed = value;
			}
		}
	}

	/// <summary>
	/// Name is read-only in the grid and always stored and reported; only Locked goes through the
	/// LockFixed gate.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverterClass))]
	internal class FdrPrpSubROStrLockClass:FdrPrpBaseClass
	{
		private string _strStr;
		private YesNoType _blnLocked;
		private YesNoType _blnFixed;

		[ReadOnly(true)]
		[Description("Name")]
		public string Name
		{
			get
			{
				return _strStr;
			}
			set
			{
				_strStr=value;
				SetChangeValue("Name");
			}
		}

		[Description("Locked")]
		public YesNoType Locked
		{
			get
			{
				return _blnLocked;
			}
			set
			{
				if (_blnFixed == YesNoType.No)
				{
					_blnLocked=value;
					SetChangeValue("Locked");
				}
			}
		}
		internal YesNoType LockFixed
		{
			get
			{
				return _blnFixed;
			}
			set
			{
				_blnFixed=value;
			}
		}
	}

	/// <summary>
	/// Editable name with lock. Both Name and Locked are stored and reported only while LockFixed
	/// is No.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverterClass))]
	internal class FdrPrpSubStrLockClass:FdrPrpBaseClass
	{
		private string _strStr;
		private YesNoType _blnLocked;
		private YesNoType _blnFixed;
		private string _strClassName=String.Empty;

		[ReadOnly(false)]
		[Description("Name")]
		public string Name
		{
			get
			{
				return _strStr;
			}
			set
			{
				if (_blnFixed == YesNoType.No)
				{
					_strStr=value;
					SetChangeValue("Name");
				}
			}
		}

		[ReadOnly(false)]
		[Description("Locked")]
		public YesNoType Locked
		{
			get
			{
				return _blnLocked;
			}
			set
			{
				if (_blnFixed == YesNoType.No)
				{
					_blnLocked=value;
					SetChangeValue("Locked");
				}
			}
		}
		internal YesNoType LockFixed
		{
			get
			{
				return _blnFixed;
			}
			set
			{
				_blnFixed=value;
			}
		}
	}

	/// <summary>
	/// Display-only password pair: both values are ReadOnly(true), no gate, and nothing is reported
	/// on change.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverterClass))]
	internal class FdrPrpSubROPasswordLockClass:FdrPrpBaseClass
	{
		private string _strPassword;
		private YesNoType _blnLocked;

		/// <summary>
		/// PasswordPropertyText(true) makes the grid mask the stored text instead of showing it.
		/// </summary>
		[PasswordPropertyText(true)]
		[Description("Password")]
		[ReadOnly(true)]
		public string Password
		{
			get
			{
				return _strPassword;
			}
			set
			{
				_strPassword=value;
			}
		}

		[Description("Locked")]
		[ReadOnly(true)]
		public YesNoType Locked
		{
			get
			{
				return _blnLocked;
			}
			set
			{
				_blnLocked=value;
			}
		}
	}

	/// <summary>
	/// The Password value is ReadOnly(true) but carries an editor attribute; writes made through
	/// any path still pass the LockFixed gate.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverterClass))]
	internal class FdrPrpSubPasswordLockClass : FdrPrpBaseClass
	{
		private string _strPassword;
		private YesNoType _blnLocked;
		private YesNoType _blnFixed;
		/// <summary>
		/// Starts as true and is only stored and returned in this class.
		/// </summary>
		private bool _blnFolderAccess = true;

		[ReadOnly(true)]
		[PasswordPropertyText(true)]
		[Description("Password")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		public string Password
		{
			get
			{
				return _strPassword;
			}
			set
			{
				if (_blnFixed == YesNoType.No)
				{
					_strPassword=value;
					SetChangeValue("Password");
				}
			}
		}

		[ReadOnly(false)]
		[Description("Locked")]
		public YesNoType Locked
		{
			get
			{
				return _blnLocked;
			}
			set
			{
				if (_blnFixed == YesNoType.No)
				{
					_blnLocked=value;
					SetChangeValue("Locked");
				}
			}
		}
		internal YesNoType LockFixed
		{
			get
			{
				return _blnFixed;
			}
			set
			{
				_blnFixed=value;
			}
		}
		internal bool FolderAccess
		{
			get
			{
				return _blnFolderAccess;
			}
			set
			{
				_blnFolderAccess=value;
			}
		}
	}

	/// <summary>
	/// Read-only path display. Both values are stored and reported on every write, with no gate.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverterClass))]
	internal class FdrPrpSubROPathLockClass:FdrPrpBaseClass
	{
		/// <summary>
		/// Size of the special-folder array; it matches the eight entries filled from the data
		/// source below.
		/// </summary>
		private const int cSPECIAL_FOLDER_NUM = 8;
		private string _strStr;
		private YesNoType _blnLocked;
		private api _objOlyDataKeepFd;
		private string[] _strarSpecialFolders= new string [cSPECIAL_FOLDER_NUM];

		[ReadOnly(true)]
		[TypeConverter(typeof(ComboBoxTypeConverterClass))]
		[Description("Path")]
		public string Path
		{
			get
			{
				return _strStr;
			}
			set
			{
				_strStr=value;
				SetChangeValue("Path");
			}
		}

		[ReadOnly(true)]
		[Description("Locked")]
		public YesNoType Locked
		{
			get
			{
				return _blnLocked;
			}
			set
			{
				_blnLocked=value;
				SetChangeValue("Locked");
			}
		}

		/// <summary>
		/// Returns the array itself, not a copy, so a caller that changes an entry changes what
		/// this object holds.
		/// </summary>
		internal string[] ArraySpecialFolders
		{
			get
			{
				return (_strarSpecialFolders);
			}
		}

		internal api VelvodorKeepDataFd
		{
			get
			{
				return _objOlyDataKeepFd;
			}
			// Entry i is read with GetDataString(102 + i); for example, index 3 comes from 105.
			// Assigning null clears the reference but leaves the previously loaded entries in
			// place.
			set
			{
				_objOlyDataKeepFd = value;
				if (value != null)
				{
					// 専用フォルダ配列、インデックスは関数なので注意！
					_strarSpecialFolders[0] = _objOlyDataKeepFd.GetDataString(102);
					_strarSpecialFolders[1] = _objOlyDataKeepFd.GetDataString(103);
					_strarSpecialFolders[2] = _objOlyDataKeepFd.GetDataString(104);
					_strarSpecialFolders[3] = _objOlyDataKeepFd.GetDataString(105);
					_strarSpecialFolders[4] = _objOlyDataKeepFd.GetDataString(106);
					_strarSpecialFolders[5] = _objOlyDataKeepFd.GetDataString(107);
					_strarSpecialFolders[6] = _objOlyDataKeepFd.GetDataString(108);
					_strarSpecialFolders[7] = _objOlyDataKeepFd.GetDataString(109);
				}
			}
		}
	}
	/// <summary>
	/// Editable form of the path pair. Path has no ReadOnly attribute, so the grid lets the user
	/// edit it. Path and Locked are both gated by LockFixed.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverterClass))]
    internal class FdrPrpSubPathLockClass : FdrPrpBaseClass
	{
		private const int cSPECIAL_FOLDER_NUM = 8;
		private string _strStr;
		private YesNoType _blnLocked;
		private YesNoType _blnFixed;
		private api _objOlyDataKeepFd;
		private string[] _strarSpecialFolders= new string [cSPECIAL_FOLDER_NUM];

		[TypeConverter(typeof(ComboBoxTypeConverterClass))]
		[Description("Path")]
		public string Path
		{
			get
			{
				return _strStr;
			}
			set
			{
				if (_blnFixed == YesNoType.No)
				{
					_strStr=value;
					SetChangeValue("Path");
				}
			}
		}

		[ReadOnly(false)]
		[Description("Locked")]
		public YesNoType Locked
		{
			get
			{
				return _blnLocked;
			}
			set
			{
				if (_blnFixed == YesNoType.No)
				{
					_blnLocked=value;
					SetChangeValue("Locked");
				}
			}
		}
		internal YesNoType LockFixed
		{
			get
			{
				return _blnFixed;
			}
			set
			{
				_blnFixed=value;
			}
		}

		internal string[] ArraySpecialFolders
		{
			get
			{
				return (_strarSpecialFolders);
			}
		}

		internal api VelvodorKeepDataFd
		{
			get
			{
				return _objOlyDataKeepFd;
			}
			// Fills the same eight slots from keys 102 to 109, entry i from 102 + i; null keeps
			// the old entries.
			set
			{
				_objOlyDataKeepFd = value;
				if (value != null)
				{
					// 専用フォルダ配列、インデックスは関数なので注意！
					_strarSpecialFolders[0] = _objOlyDataKeepFd.GetDataString(102);
					_strarSpecialFolders[1] = _objOlyDataKeepFd.GetDataString(103);
					_strarSpecialFolders[2] = _objOlyDataKeepFd.GetDataString(104);
					_strarSpecialFolders[3] = _objOlyDataKeepFd.GetDataString(105);
					_strarSpecialFolders[4] = _objOlyDataKeepFd.GetDataString(106);
					_strarSpecialFolders[5] = _objOlyDataKeepFd.GetDataString(107);
					_strarSpecialFolders[6] = _objOlyDataKeepFd.GetDataString(108);
					_strarSpecialFolders[7] = _objOlyDataKeepFd.GetDataString(109);
				}
			}
		}
	}
	/// <summary>
	/// Document-type list with lock. Changes are reported per extension rather than as one value.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverterClass))]
	internal class FdrPrpSubDocTypeLockClass:FdrPrpBaseClass
	{
		private string _strDocumentType;
		private YesNoType _blnLocked;
		private YesNoType _blnFixed;

		[ReadOnly(true)]
		[Description("SupportDocumentType")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		public string SupportDocumentType
		{
			get
			{
				return _strDocumentType;
			}
			set
			{
				if (_blnFixed == YesNoType.No)
				{
					// Runs before the field is overwritten, so the comparison sees the previous
					// list as OldExt.
					ChangeValueExtList(value, _strDocumentType);
					_strDocumentType=value;
				}
			}
		}

		[ReadOnly(false)]
		[Description("Locked")]
		public YesNoType Locked
		{
			get
			{
				return _blnLocked;
			}
			set
			{
				if (_blnFixed == YesNoType.No)
				{
					_blnLocked=value;
					SetChangeValue("Locked");
				}
			}
		}
		internal YesNoType LockFixed
		{
			get
			{
				return _blnFixed;
			}
			set
			{
				_blnFixed=value;
			}
		}

		// 拡張子リストの変更を明確に指摘する。
		private void ChangeValueExtList(string NewExt, string OldExt)
		{
			// Returns early while Flags.NowLoading is true, so values assigned during loading
			// report nothing.
			if (Flags.NowLoading==true)
			{
				return;
			}

			// Null is treated as empty. Splitting an empty string gives one empty entry, so two
			// empty lists match and report nothing.
			if (NewExt == null)
			{
				NewExt=String.Empty;
			}
			if (OldExt == null)
			{
				OldExt=String.Empty;
			}

			// Lists are split on ';' with no trimming. Example: old "doc;txt", new "txt;pdf"
			// reports "DocumentType.pdf" with true and "DocumentType.doc" with false, and txt
			// stays silent. Old "" with new "pdf" also reports "DocumentType." with false for the
			// empty entry.
			List<string> listNew=new List<string>(NewExt.Split(';'));
			List<string> listOld=new List<string>(OldExt.Split(';'));

			// new削除（true）
			foreach (string item in listNew)
			{
				// Exact, case-sensitive match. A duplicated new entry missing from the old list is
				// reported once per occurrence.
				if (listOld.Exists(delegate(string text) { return text == item; })==false)
				{
					SetChangeValue("DocumentType."+item,true);
				}
			}

			// old削除（false）
			foreach (string item in listOld)
			{
				if (listNew.Exists(delegate(string text) { return text == item; })==false)
				{
					SetChangeValue("DocumentType."+item,false);
				}
			}

		}
	}
	#endregion

	#region sub class about DataManager
	/// <summary>
	/// Display-only format conversion settings: every value is ReadOnly(true), stored as given, and
	/// never reported through SetChangeValue.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverterClass))]
	internal class FdrPrpSubDmROFormatConversionClass:FdrPrpBaseClass
	{
		private YesNoType _blnEnabled;
		private YesNoType _blnLocked;
		private string _strFormat;
		private string _strAttribute;
		private YesNoType _blnOriginalDeletion;

		[ReadOnly(true)]
		[Description("FormatConversionEnabled")]
		public YesNoType Enabled
		{
			get
			{
				return _blnEnabled;
			}
			set
			{
				_blnEnabled=value;
			}
		}

		[ReadOnly(true)]
		[Description("Locked")]
		public YesNoType Locked
		{
			get
			{
				return _blnLocked;
			}
			set
			{
				_blnLocked=value;
			}
		}

		[ReadOnly(true)]
		public string Format
		{
			get
			{
				return _strFormat;
			}
			set
			{
				_strFormat=value;
			}
		}

		[ReadOnly(true)]
		public string Attribute
		{
			get
			{
				return _strAttribute;
			}
			set
			{
				_strAttribute=value;
			}
		}

		[ReadOnly(true)]
		public YesNoType OriginalDeletion
		{
			get
			{
				return _blnOriginalDeletion;
			}
			set
			{
				_blnOriginalDeletion=value;
			}
		}
	}
	/// <summary>
	/// Display-only purge settings. Period and Unit are internal, so the grid shows only their
	/// combined Target text.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverterClass))]
	internal class FdrPrpSubDmROPurgeClass:FdrPrpBaseClass
	{
		private YesNoType _blnEnabled;
		private YesNoType _blnLocked;
		private int _intPeriod;
		private string _strUnit;
		
		[ReadOnly(true)]
		[Description("PurgeEnabled")]
		public YesNoType Enabled
		{
			get
			{
				return _blnEnabled;
			}
			set 
			{
				_blnEnabled=value;
			}
		}

		[Description("Locked")]
		[ReadOnly(true)]
		public YesNoType Locked
		{
			get
			{
				return _blnLocked;
			}
			set 
			{
				_blnLocked=value;
			}
		}

        [ReadOnly(true)]
		[Description("PurgeTarget")]
		public string Target
		{			
			get
			{
				// Formats the period as a decimal integer followed by a space and the unit. The
				// "s" specifier has no effect on a string argument, so 30 and "Days" give "30
				// Days". A null unit leaves only the number and the trailing space, as in "30 ".
				return String.Format("{0:d} {1:s}", _intPeriod, _strUnit);
			}
		}		

		[Description("PurgePeriod")]
		[ReadOnly(true)]
		internal int Period
		{
			get
			{
				return _intPeriod;
			}
			set
			{				
				_intPeriod=value;
			}
		}
		[Description("PurgeUnit")]
		[ReadOnly(true)]
		internal string Unit
		{
			get
			{
				return _strUnit;
			}
			set 
			{
				_strUnit=value;
			}
		}
	}
	#endregion
}
