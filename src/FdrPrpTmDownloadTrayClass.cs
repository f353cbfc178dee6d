using System;
using System.ComponentModel;

namespace OptionDialog
{
	/// <summary>
	/// Group variant of the download tray. It adds ApplyMembers and re-declares each option with
	/// group categories; every accessor forwards to the base storage.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverterGroup))]
	internal class FdrPrpGroupTmDownloadTrayClass : FdrPrpTmDownloadTrayClass, IFdrPrpGroupApplyMembers
	{
		#region fields
		/// <summary>
		/// Defaults to the zero value of YesNoType until it is set.
		/// </summary>
		private YesNoType _objApplyMembers;
		#endregion

		#region properties

		//member type enum (bukan structure walaupun structure tentunya dalam bentuk enum)
		[ReadOnlyMust]
		[ReadOnlyAttribute(false)]
		[CategoryAttributeClass3("GroupConfiguration")]
		public YesNoType ApplyMembers
		{
			get { return _objApplyMembers; }
			set { _objApplyMembers = value; }
		}

		/// <summary>
		/// The new modifier only hides the base member for the grid and adds attributes. Code
		/// holding a base reference reaches the same field, because the accessors forward to base.
		/// </summary>
		[CategoryAttributeClass3("Attribute")]
		[Description("DownloadTrayEnabled")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		public new FdrPrpSubYesNoLockClass Enabled
		{
			//get dan set existing
			get { return base.Enabled; }
			set { base.Enabled = value; }
		}

		/// <summary>
		/// Get or set informasi nama tray jika dalam mode CCS.
		/// </summary>
		[CategoryAttributeClass3("Attribute")]
		[Description("DownloadTrayName")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		public new FdrPrpSubROStrLockClass Name
		{
			get { return base.Name; }
			set { base.Name = value; }
		}

		/// <summary>
		/// Get or set informasi path download tray
		/// </summary>
		[CategoryAttributeClass3("Attribute")]
		[Description("DownloadTrayPath")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		public new FdrPrpSubPathLockClass Path
		{
			get { return base.Path; }
			set { base.Path = value; }
		}

		/// <summary>
		/// Get or set informasi autodownload dari device jika di start
		/// </summary>
		[CategoryAttributeClass3("Actions")]
		[Description("DownloadTrayAutoDownload")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		public new FdrPrpSubYesNoLockClass AutoDownload
		{
			get { return base.AutoDownload; }
			set { base.AutoDownload = value; }
		}

		/// <summary>
		/// Get or set informasi format conversion apa yang akan dilakukan.
		/// </summary>
		[CategoryAttributeClass3("Actions")]
		[Description("DownloadTrayFormatConv")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		public new FdrPrpSubFormatConversionClass FormatConversion
		{
			get { return base.FormatConversion; }
			// Forwards to the base setter, so the rule that Parent is set only when null still
			// applies here.
			set { base.FormatConversion = value; }
		}

		/// <summary>
		/// Get or set informasi backup file asli.
		/// </summary>
		[CategoryAttributeClass3("Actions")]
		[Description("DownloadTrayBuckup")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		public new FdrPrpSubYesNoLockClass Backup
		{
			get { return base.Backup; }
			set { base.Backup = value; }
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
		/// The base constructor links all sub-objects to this instance, so nothing more is needed
		/// here.
		/// </summary>
		public FdrPrpGroupTmDownloadTrayClass()
			:base()
		{

		}
		#endregion
	}

	/// <summary>
	/// User variant of the download tray: the same forwarding overrides with the plain category
	/// attribute and no ApplyMembers.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverterClass))]
	internal class FdrPrpUserTmDownloadTrayClass : FdrPrpTmDownloadTrayClass
	{
		#region properties

		[CategoryAttributeClass("Attribute")]
		[Description("DownloadTrayEnabled")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		public new FdrPrpSubYesNoLockClass Enabled
		{
			//get dan set existing
			get { return base.Enabled; }
			set { base.Enabled = value; }
		}

		/// <summary>
		/// Get or set informasi nama tray jika dalam mode CCS.
		/// </summary>
		[CategoryAttributeClass("Attribute")]
		[Description("DownloadTrayName")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		public new FdrPrpSubROStrLockClass Name
		{
			get { return base.Name; }
			set { base.Name = value; }
		}

		/// <summary>
		/// Get or set informasi path download tray
		/// </summary>
		[CategoryAttributeClass("Attribute")]
		[Description("DownloadTrayPath")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		public new FdrPrpSubPathLockClass Path
		{
			get { return base.Path; }
			set { base.Path = value; }
		}

		/// <summary>
		/// Get or set informasi autodownload dari device jika di start
		/// </summary>
		[CategoryAttributeClass("Actions")]
		[Description("DownloadTrayAutoDownload")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		public new FdrPrpSubYesNoLockClass AutoDownload
		{
			get { return base.AutoDownload; }
			set { base.AutoDownload = value; }
		}

		/// <summary>
		/// Get or set informasi format conversion apa yang akan dilakukan.
		/// </summary>
		[CategoryAttributeClass("Actions")]
		[Description("DownloadTrayFormatConv")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		public new FdrPrpSubFormatConversionClass FormatConversion
		{
			get { return base.FormatConversion; }
			// Forwards to the base setter, which links Parent only when the new object has none.
			set { base.FormatConversion = value; }
		}

		/// <summary>
		/// Get or set informasi backup file asli.
		/// </summary>
		[CategoryAttributeClass("Actions")]
		[Description("DownloadTrayBuckup")]
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		public new FdrPrpSubYesNoLockClass Backup
		{
			get { return base.Backup; }
			set { base.Backup = value; }
		}

		/// <summary>
		/// Get or set informasi notifikasi setelah bsar file ditransfer atau tidak.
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
	/// base class untuk Download tray
	/// </summary>
	internal abstract class FdrPrpTmDownloadTrayClass : FdrPrpFolderCoreClass,IFdrPrpEnable,IFdrPrpReadonlyName,IFdrPrpPath,IFdrPrpAutoDownload,IFdrPrpFormatConversion,IFdrPrpBackup,IFdrPrpNotification
	{
		#region fields
		/// <summary>
		/// Lock flags start false and nothing in this class ties them to the sub-objects' own lock
		/// state.
		/// </summary>
		private Boolean _blnEnabledLocked;
		private Boolean _blnPathLocked;
		private Boolean _blnAutoDownloadLocked;
		private Boolean _blnFormatConversionLocked;
		private Boolean _blnNotificationLocked;
		private Boolean _blnBackupLocked;

		//objek harus di set diawal untuk mempercepat method get dan memberikan link ke parent
		#region property terkait dengan option
		private FdrPrpSubYesNoLockClass _objEnabled = new FdrPrpSubYesNoLockClass();
		private FdrPrpSubPathLockClass _objPath = new FdrPrpSubPathLockClass();
		private FdrPrpSubYesNoLockClass _objAutoDownload = new FdrPrpSubYesNoLockClass();
		private FdrPrpSubFormatConversionClass _objFormatConversion = new FdrPrpSubFormatConversionClass();
		private FdrPrpSubYesNoLockClass _objNotification = new FdrPrpSubYesNoLockClass();
		private FdrPrpSubYesNoLockClass _objBackup = new FdrPrpSubYesNoLockClass();
		/// <summary>
		/// The tray name uses the read-only string type, unlike the editable name of the lettered
		/// folders.
		/// </summary>
		private FdrPrpSubROStrLockClass _objName = new FdrPrpSubROStrLockClass();
		#endregion
		#endregion

		#region properties

		#region ini wajib
		/// <summary>
		/// Only the format conversion sub-object receives the shared data, because the tray has no
		/// password option.
		/// </summary>
		protected internal override GlossaryLibrary.api OlyDataKeepDl
		{
			get
			{
				return base.OlyDataKeepDl;
			}
			set
			{
				base.OlyDataKeepDl = value;
				_objFormatConversion.OlyDataKeepDl = value;
			}
		}
		#endregion

		#region property terkait dengan option
		/// <summary>
		/// Get or set informasi aktif tidaknya download tray
		/// </summary>
		public FdrPrpSubYesNoLockClass Enabled
		{
			get { return _objEnabled; }
			// Enabled, Path, AutoDownload, Notification, Backup and Name setters store the value
			// without linking Parent.
			set { _objEnabled = value; }
		}

		/// <summary>
		/// Get or set informasi nama tray jika dalam mode CCS.
		/// </summary>
		public FdrPrpSubROStrLockClass Name
		{
			get { return _objName; }
			set { _objName = value; }
		}

		/// <summary>
		/// Get or set informasi path download tray
		/// </summary>
		public FdrPrpSubPathLockClass Path
		{
			get { return _objPath; }
			set { _objPath = value; }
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
				// Parent is linked only when null, so an object that already belongs to another
				// folder keeps its old parent. A null value throws.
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
		/// Get or set informasi tentang mengunci nilai property enabled.
		/// </summary>
		internal Boolean blnEnabledLocked
		{
			get { return _blnEnabledLocked; }
			set { _blnEnabledLocked = value; }
		}

		/// <summary>
		/// Get or set informasi tentang mengunci nilai property tray path.
		/// </summary>
		internal Boolean blnPathLocked
		{
			get { return _blnPathLocked; }
			set { _blnPathLocked = value; }
		}

		/// <summary>
		/// Get or set informasi tentang mengunci nilai property autodownload.
		/// </summary>
		internal Boolean blnAutoDownloadLocked
		{
			get { return _blnAutoDownloadLocked; }
			set { _blnAutoDownloadLocked = value; }
		}

		/// <summary>
		/// Get or set informasi tentang mengunci informasi format conversion.
		/// </summary>
		internal Boolean blnFormatConversionLocked
		{
			get { return _blnFormatConversionLocked; }
			set { _blnFormatConversionLocked = value; }
		}

		/// <summary>
		/// Get or set informasi tentang mengunci informasi notifikasi.
		/// </summary>
		internal Boolean blnNotificationLocked
		{
			get { return _blnNotificationLocked; }
			set { _blnNotificationLocked = value; }
		}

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
		/// Linking happens after the field initializers, so every default sub-object points at this
		/// instance before the constructor returns.
		/// </summary>
		public FdrPrpTmDownloadTrayClass()
			:
			base()
		{
			//link(back) ke parent.
			_objEnabled.Parent = this;
			_objPath.Parent = this;
			_objAutoDownload.Parent = this;
			_objFormatConversion.Parent = this;
			_objNotification.Parent = this;
			_objBackup.Parent = this;
			_objName.Parent = this;
		}
		#endregion
	}
}
