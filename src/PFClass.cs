/*
 * Models an outbox folder's settings as objects for a property grid. An abstract base holds
 * enabled, name and path sub-objects plus two lock flags, and wires each sub-object's Parent back
 * to its owner. Concrete group and user variants re-expose the same storage through `new`
 * properties that carry category, description, editor and type-converter attributes. The TM branch
 * adds encryption and password sub-objects and a folder type fixed at construction, and passes any
 * OlyDataKeepDl value on to those two sub-objects. Group variants also carry an ApplyMembers
 * value.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using GlossaryLibrary;

/*****************************************************************************/
/*** M - Property ****/
/*****************************************************************************/
namespace OptionDialog
{
	#region abstract class FdrPrpOutboxClass : FdrPrpFolderCoreClass, IFdrPrpEnable, IFdrPrpReadonlyName, IFdrPrpSubROPathLockClass

	abstract internal class FdrPrpOutboxClass : FdrPrpFolderCoreClass, IFdrPrpEnable, IFdrPrpReadonlyName, IFdrPrpSubROPathLockClass
	{
		/// <summary>
		/// These sub-objects are created by field initializers, so they already exist when the
		/// constructor runs and sets their Parent.
		/// </summary>
		protected FdrPrpSubYesNoLockClass _objEnabled = new FdrPrpSubYesNoLockClass();
		protected FdrPrpSubROPathLockClass _objPath = new FdrPrpSubROPathLockClass();
		protected FdrPrpSubROStrLockClass _objName = new FdrPrpSubROStrLockClass();


		/// <summary>
		/// Both lock flags start false and are reached from outside only through the internal
		/// accessors below. Nothing in this file reads them.
		/// </summary>
		protected bool _blnEnabledLocked = false;		
		protected bool _blnPathLocked = false;		


		#region public FdrPrpSubYesNoLockClass Enabled

		/// <summary>
		/// Only constructors set Parent, so a sub-object assigned through this setter keeps
		/// whatever Parent it already had.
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

		#endregion
		#region public FdrPrpSubROStrLockClass Name

		public FdrPrpSubROStrLockClass Name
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

		#endregion

		#region public FdrPrpSubROPathLockClass Path

		public FdrPrpSubROPathLockClass Path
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

		#endregion

		#region protected internal override GlossaryLibrary.api OlyDataKeepDl

		/// <summary>
		/// This override defers to the base unchanged. FdrPrpTMOutboxClass overrides it again so
		/// the value also reaches its encryption and password sub-objects.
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
			}
		}

		#endregion
		#region constructor

		// constructor
		public FdrPrpOutboxClass()
		{
			// Links each sub-object back to this owner. This runs after the field initializers, so
			// none of the three is null here.
			_objEnabled.Parent	= this;
			_objPath.Parent		= this;
			_objName.Parent		= this;
		}

		#endregion


		#region internal bool blnEnabledLocked

		internal bool blnEnabledLocked
		{
			get
			{
				return _blnEnabledLocked;
			}
			set
			{
				_blnEnabledLocked = value;
			}
		}

		#endregion

		#region internal bool blnPathLocked

		internal bool blnPathLocked
		{
			get
			{
				return _blnPathLocked;
			}
			set
			{
				_blnPathLocked = value;
			}
		}

		#endregion
	}

	#endregion	

	#region internal abstract class FdrPrpDMOutboxClass : FdrPrpOutboxClass
	/// <summary>
	/// Adds no members. It only groups the DM outbox variants under one type.
	/// </summary>
	abstract internal class FdrPrpDMOutboxClass : FdrPrpOutboxClass
	{
	}
	#endregion

	#region internal class FdrPrpGroupOutboxClass : FdrPrpDMOutboxClass, IFdrPrpGroupApplyMembers
	/* -------- FdrPrpGroupOutboxClass --------- */

	[TypeConverter(typeof(ExpandableObjectConverterGroup))]
	internal class FdrPrpGroupOutboxClass : FdrPrpDMOutboxClass, IFdrPrpGroupApplyMembers
	{
		/// <summary>
		/// Stored as a plain value rather than a lock sub-object. It has no Parent link and no lock
		/// flag.
		/// </summary>
		private YesNoType _objApplyMembers;

		/// <summary>
		/// `new` hides the base property so this class can attach its own attributes. Get and set
		/// still go through the base, so both views read and write the same `_objEnabled` field.
		/// </summary>
		[CategoryAttributeClass3("Attribute")]
		[Description("OutboxEnabled")]
		[Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
		public new FdrPrpSubYesNoLockClass Enabled

		{
			get {return base.Enabled;}
			set { base.Enabled = value;	}
		}

		/// <summary>
		/// ReadOnly(false) marks the property as editable for the property grid.
		/// </summary>
		[CategoryAttributeClass3("GroupConfiguration")]
		[ReadOnlyMust]
		[ReadOnly(false)]
		public YesNoType ApplyMembers
		{
			get { return _objApplyMembers;	}
			set { _objApplyMembers = value; }
		}

		/// <summary>
		/// Same pattern as Enabled: the attributes are specific to this class, but the storage
		/// stays in the base `_objName` field.
		/// </summary>
		[Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
		[CategoryAttributeClass3("Attribute")]
		public new FdrPrpSubROStrLockClass Name
		{
			get { return base.Name; }
			set { base.Name = value; }
		}

		[Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
		[CategoryAttributeClass3("Attribute")]
		public new FdrPrpSubROPathLockClass Path
		{
			get { return base.Path; }
			set { base.Path = value; }
		}
	}
		#endregion	

	#region internal class FdrPrpUserOutboxClass : FdrPrpDMOutboxClass
	/* -------- FdrPrpUserOutboxClass --------- */

	[TypeConverter(typeof(TypeConverterClass))]
	internal class FdrPrpUserOutboxClass : FdrPrpDMOutboxClass
	{
		/// <summary>
		/// Unlike the group variant, this class uses CategoryAttributeClass rather than
		/// CategoryAttributeClass3, and it has no ApplyMembers property.
		/// </summary>
		[CategoryAttributeClass("Attribute")]
		[Description("OutboxEnabled")]
		[Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
		public new FdrPrpSubYesNoLockClass Enabled

		{
			get {return base.Enabled;}
			set { base.Enabled = value;	}
		}

		[Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
		[CategoryAttributeClass("Attribute")]
		public new FdrPrpSubROStrLockClass Name
		{
			get { return base.Name; }
			set { base.Name = value; }
		}

		[Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
		[CategoryAttributeClass("Attribute")]
		public new FdrPrpSubROPathLockClass Path
		{
			get { return base.Path; }
			set { base.Path = value; }
		}
	}
		#endregion

	#region abstract internal class FdrPrpTMOutboxClass : FdrPrpOutboxClass, IFdrPrpEncryption, IFdrPrpPassword
	/* -------- FdrPrpTMOutboxClass --------- */
	abstract internal class FdrPrpTMOutboxClass : FdrPrpOutboxClass, IFdrPrpEncryption, IFdrPrpPassword
	{
		/// <summary>
		/// These lock flags are private, unlike the base's protected ones. Subclasses and other
		/// code reach them only through the internal accessors.
		/// </summary>
		private FdrPrpSubYesNoLockClass _objEncryption = new FdrPrpSubYesNoLockClass();
		private FdrPrpSubPasswordLockClass _objPassword = new FdrPrpSubPasswordLockClass();
		private bool _blnEncryptionLocked = false;		
		private bool _blnPasswordLocked = false;		
		/// <summary>
		/// Assigned only in the constructor, and there is no setter, so the value is fixed for the
		/// instance's lifetime.
		/// </summary>
		uint _folderType;

		public FdrPrpSubYesNoLockClass Encryption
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
			set
			{
				_objPassword = value;
			}
		}

		// Folder Type
		[Browsable(false)]
		public uint FolderType
		{
			// Read-only. Browsable(false) keeps it out of the property grid even though it is
			// public.
			get { return _folderType; }
		}

		protected internal override GlossaryLibrary.api OlyDataKeepDl
		{
			get
			{
				return base.OlyDataKeepDl;
			}
			set
			{
				// The base gets the value first, then both TM-only sub-objects. For example,
				// assigning value X leaves the base, `_objEncryption` and `_objPassword` all
				// holding X, while Enabled, Path and Name are not forwarded here.
				base.OlyDataKeepDl = value;
				_objEncryption.OlyDataKeepDl = value;
				_objPassword.OlyDataKeepDl = value;
			}
		}

		// constructor
		public FdrPrpTMOutboxClass(uint uFolderType)
		{
			// The implicit base constructor has already linked these three. They are assigned the
			// same owner again, and then the two TM-only sub-objects are linked.
			_objEnabled.Parent = this;
			_objPath.Parent = this;
			_objName.Parent = this;
			_objEncryption.Parent = this;
			_objPassword.Parent = this;

			// This is the only place the folder type is written.
			_folderType = uFolderType;
		}

		// Accessor for _blnEncryptionLocked
		internal bool blnEncryptionLocked
		{
			get
			{
				return _blnEncryptionLocked;
			}
			set
			{
				_blnEncryptionLocked = value;
			}
		}

		// Accessor for _blnPasswordLocked
		internal bool blnPasswordLocked
		{
			get
			{
				return _blnPasswordLocked;
			}
			set
			{
				_blnPasswordLocked = value;
			}
		}
	}

	#endregion	

	#region internal class FdrPrpGroupTMOutboxClass : FdrPrpTMOutboxClass, IFdrPrpGroupApplyMembers
	/* -------- FdrPrpGroupTMOutboxClass --------- */

	[TypeConverter(typeof(ExpandableObjectConverterGroup))]
	internal class FdrPrpGroupTMOutboxClass : FdrPrpTMOutboxClass, IFdrPrpGroupApplyMembers
	{
		/// <summary>
		/// Mirrors the DM group variant's ApplyMembers storage: a plain value with no lock flag.
		/// </summary>
		private YesNoType _objApplyMembers;

		[CategoryAttributeClass3("Attribute")]
		[Description("OutboxEnabled")]
		[Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
		public new FdrPrpSubYesNoLockClass Enabled
		{
			get { return base.Enabled;}
			set { base.Enabled = value;	}
		}

		[CategoryAttributeClass3("GroupConfiguration")]
		[ReadOnlyMust]
		[ReadOnly(false)]
		public YesNoType ApplyMembers
		{
			get { return _objApplyMembers;	}
			set { _objApplyMembers = value; }
		}

		[CategoryAttributeClass3("Attribute")]
		[Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
		public new FdrPrpSubROStrLockClass Name
		{
			get { return base.Name; }
			set { base.Name = value; }
		}

		[Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
		[CategoryAttributeClass3("Attribute")]
		public new FdrPrpSubROPathLockClass Path
		{
			get { return base.Path; }
			set { base.Path = value; }
		}

		/// <summary>
		/// Hides the base Encryption property only to add attributes. The value still lives in the
		/// base's private `_objEncryption` field.
		/// </summary>
		[Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
		[CategoryAttributeClass3("Attribute")]
		public new FdrPrpSubYesNoLockClass Encryption
		{
			get { return base.Encryption; }
			set { base.Encryption = value; }
		}

		[Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
		[CategoryAttributeClass3("Attribute")]
		public new FdrPrpSubPasswordLockClass Password
		{
			get { return base.Password; }
			set { base.Password = value; }
		}

		/// <summary>
		/// The base class has no parameterless constructor, so every TM subclass must pass the
		/// folder type through.
		/// </summary>
		public FdrPrpGroupTMOutboxClass(uint uFolderType)
			: base(uFolderType)
		{
		}
	}

	#endregion	

	#region internal class FdrPrpUserTMOutboxClass : FdrPrpTMOutboxClass
	/* -------- FdrPrpUserTMOutboxClass --------- */

	[TypeConverter(typeof(TypeConverterClass))]
	internal class FdrPrpUserTMOutboxClass : FdrPrpTMOutboxClass
	{
		/// <summary>
		/// Unlike FdrPrpUserOutboxClass, this user variant uses CategoryAttributeClass3 for its
		/// categories.
		/// </summary>
		[CategoryAttributeClass3("Attribute")]
		[Description("OutboxEnabled")]
		[Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
		public new FdrPrpSubYesNoLockClass Enabled
		{
			get { return base.Enabled; }
			set { base.Enabled = value; }
		}

		[Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
		[CategoryAttributeClass3("Attribute")]
		public new FdrPrpSubROStrLockClass Name
		{
			get { return base.Name; }
			set { base.Name = value; }
		}

		[Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
		[CategoryAttributeClass3("Attribute")]
		public new FdrPrpSubROPathLockClass Path
		{
			get { return base.Path; }
			set { base.Path = value;
			}
		}
		[Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
		[CategoryAttributeClass3("Attribute")]
		public new FdrPrpSubYesNoLockClass Encryption
		{
			get { return base.Encryption; }
			set { base.Encryption = value; }
		}

		/// <summary>
		/// Reads and writes go to the base `_objPassword` field, which also receives OlyDataKeepDl
		/// whenever the base setter runs.
		/// </summary>
		[Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
		[CategoryAttributeClass3("Attribute")]
		public new FdrPrpSubPasswordLockClass Password
		{
			get { return base.Password; }
			set { base.Password = value; }
		}

		/// <summary>
		/// The folder type is forwarded unchanged and then fixed by the base constructor.
		/// </summary>
		public FdrPrpUserTMOutboxClass(uint uFolderType)
			: base(uFolderType)
		{
		}
	}

	#endregion	
}
