using System;
using System.ComponentModel;
using GlossaryLibrary;

namespace OptionDialog
{
	/// <summary>
	/// Property grid settings for one custom subfolder. Each option is a sub-object created with
	/// its field, so the getters never return null on a new instance.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverterClass))]
	internal class FdrPrpTmCustomSubFolderClass : FdrPrpBaseClass
	{
		#region Fields
		private YesNoType _blnEnabled;
		private bool _blnIsNewFolder;

		/// <summary>
		/// Plain values default to 0 and false, so a new instance starts unlocked, with parent
		/// index and custom number both 0.
		/// </summary>
		private uint _uiParentFolder;
		private uint _uiCustomNumber;

		// digunakan untuk menentukan bahwa folder ini merupakan folder bawaan aplikasi
		private uint _uiFolderType;

		// buat nentuin bahwa parent direktori ini ditentukan sebagai custom folder juga
		private uint _uiCfgParentType;

		#region flag status apakah data bisa diubah
		/// <summary>
		/// These lock flags are separate from the lock state that the sub-objects carry, and
		/// nothing in this class keeps the two in step.
		/// </summary>
		private Boolean _blnEnabledLocked;
		private Boolean _blnNameLocked;
		private Boolean _blnPathLocked;
		private Boolean _blnPasswordLocked;
		private Boolean _blnFormatConversionLocked;
		private Boolean _blnNotificationlocked;
		private Boolean _blnBackupLocked;
		#endregion

		// field berisi data yang di set diawal kosong agar tidak perlu mengecek lagi.
		#region property terkait dengan option
		private FdrPrpSubROYesNoLockClass _objBackup = new FdrPrpSubROYesNoLockClass();
		private FdrPrpSubStrLockClass _objName = new FdrPrpSubStrLockClass();
		private FdrPrpSubROPathLockClass _objPath = new FdrPrpSubROPathLockClass();
		private FdrPrpSubPasswordLockClass _objPassword = new FdrPrpSubPasswordLockClass();
		private FdrPrpSubDmROFormatConversionClass _objFormatConversion = new FdrPrpSubDmROFormatConversionClass();
		private FdrPrpSubROYesNoLockClass _objEncryption = new FdrPrpSubROYesNoLockClass();
		private FdrPrpSubROYesNoLockClass _objOwnership = new FdrPrpSubROYesNoLockClass();
		private FdrPrpSubYesNoROLockClass _objNotification = new FdrPrpSubYesNoROLockClass();
		#endregion
		#endregion

		#region Properties

		#region ini wajib
		/// <summary>
		/// Setting the shared data also pushes it down to the format conversion and password
		/// sub-objects. A sub-object added later through its property setter does not get it until
		/// this setter runs again.
		/// </summary>
		protected internal override api OlyDataKeepDl
		{
			get
			{
				return base.OlyDataKeepDl;
			}
			set
			{
				base.OlyDataKeepDl = value;
				// Only these two sub-objects take OlyDataKeepDl; the other options are never
				// handed it here.
				_objFormatConversion.OlyDataKeepDl = value;
				_objPassword.OlyDataKeepDl = value;
			}
		}
		#endregion

		#region property terkait dengan option
		/// <summary>
		/// Get or set informasi nama direktori custom subfolder
		/// </summary>
		[CategoryAttributeClass("Attribute")]
		[Description("FolderAtoGName")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		public FdrPrpSubStrLockClass Name
		{
			get { return _objName; }
			// Unlike Password and FormatConversion, this setter does not link Parent, so an object
			// assigned here keeps whatever Parent it already had.
			set { _objName = value; }
		}

		/// <summary>
		/// Get or set informasi lokasi custom subfolder yang akan dibentuk
		/// </summary>
		[CategoryAttributeClass("Attribute")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		public FdrPrpSubROPathLockClass Path
		{
			get { return _objPath; }
			set { _objPath = value; }
		}

		/// <summary>
		/// Get or set informasi untuk menentukan dengan enkripsi atau tanpa password
		/// </summary>
		[CategoryAttributeClass("Attribute")]
		[Description("DMFolderEncryption")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		public FdrPrpSubROYesNoLockClass Encryption
		{
			get { return _objEncryption; }
			set { _objEncryption = value; }
		}

		/// <summary>
		/// get or set informasi untuk menentukan password individual dengan global password aplikasi
		/// </summary>
		[CategoryAttributeClass("Attribute")]
		[Description("DMFolderPassword")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		public FdrPrpSubPasswordLockClass Password
		{
			get { return _objPassword; }
			set
			{
				// A replacement password object is re-parented only when it has none. One that
				// still points to another folder keeps that parent, and a null value throws on the
				// Parent read.
				if (value.Parent == null) { value.Parent = this; }
				_objPassword = value;
			}
		}

		/// <summary>
		/// get or set informasi untuk menentukan format ownership jika isPrintSite
		/// </summary>
		[CategoryAttributeClass("Attribute")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("TMFolderOwnership")]
		public FdrPrpSubROYesNoLockClass Ownership
		{
			get { return _objOwnership; }
			set { _objOwnership = value; }
		}

		/// <summary>
		/// get or set informasi konversi format yang akan dilakukan
		/// </summary>
		[CategoryAttributeClass("Actions")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		public FdrPrpSubDmROFormatConversionClass FormatConversion
		{
			get { return _objFormatConversion; }
			set
			{
				// Same rule as Password: Parent is set only when null, and a null value throws.
				if (value.Parent == null) { value.Parent = this; }
				_objFormatConversion = value;
			}
		}

		/// <summary>
		/// get or set informasi notifikasi apakah aplikasi ini harus mengirimkan notifikasi setiap melakukan transfer atau tidak.
		/// </summary>
		[CategoryAttributeClass("Actions")]
		[Description("FolderNotification")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		public FdrPrpSubYesNoROLockClass Notification
		{
			get { return _objNotification; }
			set { _objNotification = value; }
		}

		/// <summary>
		/// get or set informasi backup apakah aplikasi ini melakukan backup data fisik ke folder backup.
		/// </summary>
		[CategoryAttributeClass("Actions")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		public FdrPrpSubROYesNoLockClass Backup
		{
			get { return _objBackup; }
			set { _objBackup = value; }
		}
		#endregion

		#region property internal
		/// <summary>
		/// Get or set informasi tentang apakah direktori ini baru dibentuk atau sudah ada. 
		/// </summary>
		internal Boolean blnIsNewFolder
		{
			get { return _blnIsNewFolder; }
			set { _blnIsNewFolder = value; }
		}

		/// <summary>
		/// Get or set informasi tentang index folder parent dari direktori ini, hanya digunakan dalam ccs mode.
		/// </summary>
		internal uint uiParentFolder
		{
			// Index of the parent folder, kept apart from uiCfgParentType, which holds the
			// parent's type.
			get { return _uiParentFolder; }
			set { _uiParentFolder = value; }
		}

		/// <summary>
		/// Get or set informasi tentang pubfolder type apakah direktori merupakan direktori A to G, Download tray atau Custom folder.
		/// </summary>
		internal uint uiFolderType
		{
			get { return _uiFolderType; }
			set { _uiFolderType = value; }
		}
		#endregion
		#region property untuk SUBFOLDER terkait dengan option
		/// <summary>
		/// Get or set informasi subexisting terkait attribut option enabled
		/// </summary>
		internal YesNoType blnEnabled
		{
			get { return _blnEnabled; }
			set { _blnEnabled = value; }
		}

		/// <summary>
		///  Get or set informasi cfgparent type
		/// </summary>
		internal uint uiCfgParentType
		{
			get { return _uiCfgParentType; }
			set { _uiCfgParentType = value; }
		}
		#endregion

		#region property untuk action
		/// <summary>
		/// Get or set informasi nomor urut custom folder berdasarkan urutan pembentukannya.
		/// </summary>
		internal uint uiCustomNumer
		{
			// The property is spelled uiCustomNumer while its field is _uiCustomNumber; callers
			// must use the property name as spelled.
			get { return _uiCustomNumber; }
			set { _uiCustomNumber = value; }
		}
		#endregion

		#region Locked Variabel
		/// <summary>
		/// Get or set informasi untuk mengunci primary folder enabled option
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
		/// Get or set informasi untuk mengunci property formatConversion.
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
			get { return _blnNotificationlocked; }
			set { _blnNotificationlocked = value; }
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
		#endregion

		#region constructor
		/// <summary>
		/// Every sub-object gets this instance as Parent here, because the field initializers run
		/// before the constructor body and cannot refer to this.
		/// </summary>
		public FdrPrpTmCustomSubFolderClass()
		{
			//link(back) ke parent.
			_objNotification.Parent = this;
			_objBackup.Parent = this;
			_objName.Parent = this;
			_objPath.Parent = this;
			_objPassword.Parent = this;
			_objFormatConversion.Parent = this;
			_objEncryption.Parent = this;
			_objOwnership.Parent = this;
		}
		#endregion Constructor
	}
}
