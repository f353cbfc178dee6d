using System;
using System.ComponentModel;

namespace OptionDialog
{
	/// <summary>
	/// Group variant of the lettered folders. It adds ApplyMembers and re-declares the options
	/// under the group category attribute; each accessor forwards to the base.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverterGroup))]
	internal class FdrPrpTmGroupFolderAtoGClass : FdrPrpTmFolderAtoGClass, IFdrPrpGroupApplyMembers
	{
		#region fields
		private YesNoType _objApplyMembers;
		#endregion

		#region prpperties

		//member type enum (bukan structure walaupun structure tentunya dalam bentuk enum)
		[ReadOnlyMust]
		[ReadOnlyAttribute(false)]
		[CategoryAttributeClass3("GroupConfiguration")]
		public YesNoType ApplyMembers
		{
			get { return _objApplyMembers; }
			set { _objApplyMembers = value; }
		}

		[CategoryAttributeClass3("Attribute")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		public new FdrPrpSubYesNoLockClass Enabled
		{
			get { return base.Enabled; }
			set { base.Enabled = value; }
		}

		/// <summary>
		/// Get or set informasi encrypt folder
		/// </summary>
		[CategoryAttributeClass3("Attribute")]
		[Description("DMFolderEncryption")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		public virtual new FdrPrpSubROYesNoLockClass Encryption
		{
			get { return base.Encryption; }
			set { base.Encryption = value; }
		}

		/// <summary>
		/// Get or set informasi ownership option berupa simple, multiple atau all.
		/// </summary>
		[CategoryAttributeClass3("Attribute")]
		[Description("DMFolderOwnership")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		public new FdrPrpSubROYesNoLockClass Ownership
		{
			get { return base.Ownership; }
			set { base.Ownership = value; }
		}

		/// <summary>
		/// Get or set informasi autodownload dari device jika di start
		/// </summary>
		[CategoryAttributeClass3("Actions")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		public new FdrPrpSubYesNoLockClass AutoDownload
		{
			get { return base.AutoDownload; }
			set { base.AutoDownload = value; }
		}

		/// <summary>
		/// Get or set informasi backup file asli.
		/// </summary>
		[CategoryAttributeClass3("Actions")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		public new FdrPrpSubYesNoLockClass Backup
		{
			get { return base.Backup; }
			set { base.Backup = value; }
		}


		/// <summary>
		/// Get or set informasi nama folder A to G
		/// </summary>
		[CategoryAttributeClass3("Attribute")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("FolderAtoGName")]
		public new FdrPrpSubStrLockClass Name
		{
			get { return base.Name; }
			set { base.Name = value; }
		}

		/// <summary>
		/// Get or set informasi path folder A to G
		/// </summary>
		[CategoryAttributeClass3("Attribute")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		public new FdrPrpSubPathLockClass Path
		{
			get { return base.Path; }
			set { base.Path = value; }
		}

		/// <summary>
		/// Get or set informasi password untuk folder A to G
		/// </summary>
		[CategoryAttributeClass3("Attribute")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("DMFolderPassword")]
		public new FdrPrpSubPasswordLockClass Password
		{
			get { return base.Password; }
			// Forwards to the base setter, which assigns Parent only when the value has none.
			set { base.Password = value; }
		}

		/// <summary>
		/// Get or set informasi format conversion apa yang akan dilakukan.
		/// </summary>
		[CategoryAttributeClass3("Actions")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		public new FdrPrpSubFormatConversionClass FormatConversion
		{
			get { return base.FormatConversion; }
			// The rule that Parent is set only when null comes from the base setter.
			set { base.FormatConversion = value; }
		}

		/// <summary>
		/// Get or set informasi notifikasi setelah bsar file ditransfer atau tidak.
		/// </summary>
		[CategoryAttributeClass3("Actions")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		public new FdrPrpSubYesNoLockClass Notification
		{
			get { return base.Notification; }
			set { base.Notification = value; }
		}


		#endregion

		#region constructor
		/// <summary>
		/// Sub-object linking is done entirely by the base constructor.
		/// </summary>
		public FdrPrpTmGroupFolderAtoGClass()
			:base()
		{
		}
		#endregion
	}

	/// <summary>
	/// User variant of the lettered folders: the same forwarding members as the group variant, with
	/// no ApplyMembers and no virtual Encryption.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverterClass))]
	internal class FdrPrpTmUserFolderAtoGClass : FdrPrpTmFolderAtoGClass
	{
		#region prpperties
		[CategoryAttributeClass("Attribute")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		public new FdrPrpSubYesNoLockClass Enabled
		{
			get { return base.Enabled; }
			set { base.Enabled = value; }
		}

		/// <summary>
		/// Get or set informasi encrypt folder
		/// </summary>
		[CategoryAttributeClass("Attribute")]
		[Description("DMFolderEncryption")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		public new FdrPrpSubROYesNoLockClass Encryption
		{
			get { return base.Encryption; }
			set { base.Encryption = value; }
		}

		/// <summary>
		/// Get or set informasi ownership option berupa simple, multiple atau all.
		/// </summary>
		[CategoryAttributeClass("Attribute")]
		[Description("DMFolderOwnership")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		public new FdrPrpSubROYesNoLockClass Ownership
		{
			get { return base.Ownership; }
			set { base.Ownership = value; }
		}

		/// <summary>
		/// Get or set informasi autodownload dari device jika di start
		/// </summary>
		[CategoryAttributeClass("Actions")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		public new FdrPrpSubYesNoLockClass AutoDownload
		{
			get { return base.AutoDownload; }
			set { base.AutoDownload = value; }
		}

		/// <summary>
		/// Get or set informasi backup file asli.
		/// </summary>
		[CategoryAttributeClass("Actions")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		public new FdrPrpSubYesNoLockClass Backup
		{
			get { return base.Backup; }
			set { base.Backup = value; }
		}


		/// <summary>
		/// Get or set informasi nama folder A to G
		/// </summary>
		[CategoryAttributeClass("Attribute")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("FolderAtoGName")]
		public new FdrPrpSubStrLockClass Name
		{
			get { return base.Name; }
			set { base.Name = value; }
		}

		/// <summary>
		/// Get or set informasi path folder A to G
		/// </summary>
		[CategoryAttributeClass("Attribute")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		public new FdrPrpSubPathLockClass Path
		{
			get { return base.Path; }
			set { base.Path = value; }
		}

		/// <summary>
		/// Get or set informasi password untuk folder A to G
		/// </summary>
		[CategoryAttributeClass("Attribute")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("DMFolderPassword")]
		public new FdrPrpSubPasswordLockClass Password
		{
			get { return base.Password; }
			// Forwarding keeps a single storage field, so the user and group views of one instance
			// never differ.
			set { base.Password = value; }
		}

		/// <summary>
		/// Get or set informasi format conversion apa yang akan dilakukan.
		/// </summary>
		[CategoryAttributeClass("Actions")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		public new FdrPrpSubFormatConversionClass FormatConversion
		{
			get { return base.FormatConversion; }
			set { base.FormatConversion = value; }
		}

		/// <summary>
		/// Get or set informasi notifikasi setelah file ditransfer ke handheld atau tidak.
		/// </summary>
		[CategoryAttributeClass("Actions")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		public new FdrPrpSubYesNoLockClass Notification
		{
			get { return base.Notification; }
			set { base.Notification = value; }
		}

		#endregion
	}


	/// <summary>
	/// base class untuk folder A to G
	/// </summary>
	internal abstract class FdrPrpTmFolderAtoGClass : FdrPrpFolderCoreClass, IFdrPrpEnable, IFdrPrpName, IFdrPrpPath, IFdrPrpReadOnlyEncryption, IFdrPrpPassword, IFdrPrpReadOnlyOwnership, IFdrPrpAutoDownload, IFdrPrpFormatConversion, IFdrPrpBackup, IFdrPrpNotification
	{
		#region fields
		/// <summary>
		/// Lock flags default to false, so every option starts unlocked until a caller sets them.
		/// </summary>
		private Boolean _blnEnabledLocked;
		private Boolean _blnNameLocked;
		private Boolean _blnPathLocked;
		private Boolean _blnPasswordLocked;
		private Boolean _blnAutoDownloadLocked;
		private Boolean _blnFormatConversionLocked;
		private Boolean _blnNotificationLocked;
		private Boolean _blnBackupLocked;

		// digunakan untuk menentukan bahwa folder ini merupakan folder bawaan aplikasi
		private uint _uiType;
		/// <summary>
		/// Stored as a plain uint with no range checks, so 0 is the default.
		/// </summary>
		private uint _uiFolderAccess;

		//objek harus di set diawal untuk mempercepat method get dan memberikan link ke parent
		#region property terkait dengan option
		private FdrPrpSubYesNoLockClass _objEnabled = new FdrPrpSubYesNoLockClass();
		private FdrPrpSubStrLockClass _objName = new FdrPrpSubStrLockClass();
		private FdrPrpSubPathLockClass _objPath = new FdrPrpSubPathLockClass();
		private FdrPrpSubPasswordLockClass _objPassword = new FdrPrpSubPasswordLockClass();
		private FdrPrpSubYesNoLockClass _objAutoDownload = new FdrPrpSubYesNoLockClass();
		private FdrPrpSubFormatConversionClass _objFormatConversion = new FdrPrpSubFormatConversionClass();
		private FdrPrpSubYesNoLockClass _objNotification = new FdrPrpSubYesNoLockClass();
		private FdrPrpSubYesNoLockClass _objBackup = new FdrPrpSubYesNoLockClass();
		private FdrPrpSubROYesNoLockClass _objEncryption = new FdrPrpSubROYesNoLockClass();
		private FdrPrpSubROYesNoLockClass _objOwnership = new FdrPrpSubROYesNoLockClass();
		#endregion
		#endregion

		#region properties

		#region ini wajib
		/// <summary>
		/// Both the format conversion and password sub-objects take the shared data, in the same
		/// way as the custom subfolder.
		/// </summary>
		protected internal override GlossaryLibrary.api OlyDataKeepDl
		{
			get
			{
				return base.OlyDataKeepDl;
			}
			set
			{
				// The base value is assigned first, so it is already in place before the children
				// receive theirs.
				base.OlyDataKeepDl = value;
				_objFormatConversion.OlyDataKeepDl = value;
				_objPassword.OlyDataKeepDl = value;
			}
		}
		#endregion
		#region property terkait dengan option
		/// <summary>
		/// Get or set informasi setatus folder apakah enabled atau tidak.
		/// </summary>
		public FdrPrpSubYesNoLockClass Enabled
		{
			get { return _objEnabled; }
			// Setters other than Password and FormatConversion do not touch Parent.
			set { _objEnabled = value; }
		}

		/// <summary>
		/// Get or set informasi nama folder A to G
		/// </summary>
		public FdrPrpSubStrLockClass Name
		{
			get { return _objName; }
			set { _objName = value; }
		}

		/// <summary>
		/// Get or set informasi path folder A to G
		/// </summary>
		public FdrPrpSubPathLockClass Path
		{
			get { return _objPath; }
			set { _objPath = value; }
		}

		/// <summary>
		/// Get or set informasi encrypt folder
		/// </summary>
		public FdrPrpSubROYesNoLockClass Encryption
		{
			get { return _objEncryption; }
			set { _objEncryption = value; }
		}

		/// <summary>
		/// Get or set informasi password untuk folder A to G
		/// </summary>
		public FdrPrpSubPasswordLockClass Password
		{
			get { return _objPassword; }
			set
			{
				// A replacement password object is linked only when it has no parent; a null value
				// throws on the Parent read.
				if (value.Parent == null) { value.Parent = this; }
				_objPassword = value;
			}
		}

		/// <summary>
		/// Get or set informasi ownership option berupa simple, multiple atau all.
		/// </summary>
		public FdrPrpSubROYesNoLockClass Ownership
		{
			get { return _objOwnership; }
			set { _objOwnership = value; }
		}

		/// <summary>
		/// Get or set informasi autodownload dari device jika di start
		/// </summary>
		public FdrPrpSubYesNoLockClass AutoDownload
		{
			get { return _objAutoDownload; }
			set { _objAutoDownload = value; }
		}

		/// <summary>
		/// Get or set informasi format conversion apa yang akan dilakukan.
		/// </summary>
		public FdrPrpSubFormatConversionClass FormatConversion
		{
			get { return _objFormatConversion; }
			set
			{
				// Same only-if-null Parent rule as Password.
				if (value.Parent == null) { value.Parent = this; }
				_objFormatConversion = value;
			}
		}

		/// <summary>
		/// Get or set informasi notifikasi setelah bsar file ditransfer atau tidak.
		/// </summary>
		public FdrPrpSubYesNoLockClass Notification
		{
			get { return _objNotification; }
			set { _objNotification = value; }
		}

		/// <summary>
		/// Get or set informasi backup file asli.
		/// </summary>
		public FdrPrpSubYesNoLockClass Backup
		{
			get { return _objBackup; }
			set { _objBackup = value; }
		}
		#endregion
		#region Locked Variabel
		/// <summary>
		/// Get or set informasi untuk mengunci modul enabled atau tidak.
		/// </summary>
		internal Boolean blnEnabledLocked
		{
			get { return _blnEnabledLocked; }
			set { _blnEnabledLocked = value; }
		}

		/// <summary>
		/// Get or set informasi untuk mengunci A to G folder berdasarkan nama folder default.
		/// </summary>
		internal Boolean blnNameLocked
		{
			get { return _blnNameLocked; }
			set { _blnNameLocked = value; }
		}

		/// <summary>
		/// Get or set informasi untuk mengunci lokasi A to G folder.
		/// </summary>
		internal Boolean blnPathLocked
		{
			get { return _blnPathLocked; }
			set { _blnPathLocked = value; }
		}

		/// <summary>
		/// Get or set informasi untuk mengunci password CF atau individu
		/// </summary>
		internal Boolean blnPasswordLocked
		{
			get { return _blnPasswordLocked; }
			set { _blnPasswordLocked = value; }
		}

		/// <summary>
		/// Get or set informasi untuk mengunci property autodownload
		/// </summary>
		internal Boolean blnAutoDownloadLocked
		{
			get { return _blnAutoDownloadLocked; }
			set { _blnAutoDownloadLocked = value; }
		}

		/// <summary>
		/// Get or set informasi untuk mengunci property format conversion
		/// </summary>
		internal Boolean blnFormatConversionLocked
		{
			get { return _blnFormatConversionLocked; }
			set { _blnFormatConversionLocked = value; }
		}

		//notification
		/// <summary>
		/// Get or set informasi tentang mengunci informasi property notifikasi.
		/// </summary>
		internal Boolean blnNotificationLocked
		{
			get { return _blnNotificationLocked; }
			set { _blnNotificationLocked = value; }
		}

		//backup
		/// <summary>
		/// Get or set informasi tentang mengunci informasi untuk backup.
		/// </summary>
		internal Boolean blnBackupLocked
		{
			get { return _blnBackupLocked; }
			set { _blnBackupLocked = value; }
		}
		#endregion
		#region property internal
		/// <summary>
		/// Get or set informasi tentang pubfolder type apakah direktori merupakan direktori A to G, Download tray atau Custom folder.
		/// </summary>
		internal uint uiFolderType
		{
			get { return _uiType; }
			set { _uiType = value; }
		}

		/// <summary>
		/// Get or set informasi tentang akses folder.
		/// </summary>
		internal uint uiFolderAccess
		{
			get { return _uiFolderAccess; }
			set { _uiFolderAccess = value; }
		}
		#endregion
		#endregion

		#region constructor
		/// <summary>
		/// Runs after the field initializers, so each default sub-object has its Parent set before
		/// any getter is used.
		/// </summary>
		public FdrPrpTmFolderAtoGClass():
			base()
		{
			//link(back) ke parent.
			_objEnabled.Parent = this;
			_objName.Parent = this;
			_objPath.Parent = this;
			_objPassword.Parent = this;
			_objAutoDownload.Parent = this;
			_objFormatConversion.Parent = this;
			_objNotification.Parent = this;
			_objBackup.Parent = this;
			_objEncryption.Parent = this;
			_objOwnership.Parent = this;
		}
		#endregion
	}
}
