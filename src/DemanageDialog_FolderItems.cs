/*
 * Holds the property-grid models for custom folders and their subfolders. An abstract folder base
 * owns one settings object per folder setting. Group and user variants show those same settings
 * again with editor and category attributes. A separate subfolder model is built from the RO-named
 * settings types. Each model creates its settings objects in field initializers, and its
 * constructor then points their Parent back at the model, so every settings object starts attached
 * to its owner. Assigning OlyDataKeepDl on a model passes the same value on to a fixed subset of
 * those objects, while lock flags and folder identifiers are plain stored values with no logic
 * here.
 */
using System;
using System.Windows.Forms;
using System.Security.Principal;
using System.IO;
using System.ComponentModel;
using System.Drawing.Design;
using GlossaryLibrary;
        
namespace OptionDialog
{
    # region Base Classes # 
    #region FdrPrpDmCustomFolderClass

    /// <summary>
    /// Abstract base for the folder models. It stores every settings object and lock flag and
    /// implements the setting interfaces, so the group and user subclasses only add display
    /// attributes and, for groups, ApplyMembers. Because the class is abstract, an instance only
    /// exists through a subclass, and these field initializers and this constructor run before the
    /// subclass body.
    /// </summary>
    internal abstract class FdrPrpDmCustomFolderClass : FdrPrpFolderCoreClass, IFdrPrpEnable, IFdrPrpName, IFdrPrpPath, IFdrPrpEncryption, IFdrPrpPassword, IFdrPrpOwnership, IFdrPrpFormatConversion, IFdrPrpAutoSend, IFdrPrpBackup, IFdrPrpCleaning
    {
        #region members
        /// <summary>
        /// Each settings object is created here, so its getter returns a live object until a caller
        /// replaces it. Enabled, Name, Path, Encryption, Ownership and Backup have setters that do
        /// not touch the incoming value, so they will store null and later return null.
        /// </summary>
        private FdrPrpSubYesNoLockClass _objEnabled = new FdrPrpSubYesNoLockClass();
        private FdrPrpSubYesNoLockClass _objEncryption = new FdrPrpSubYesNoLockClass();
        private FdrPrpSubYesNoLockClass _objOwnership = new FdrPrpSubYesNoLockClass();
        private FdrPrpSubYesNoLockClass _objBackup = new FdrPrpSubYesNoLockClass();
        private FdrPrpSubStrLockClass _objName = new FdrPrpSubStrLockClass();
        private FdrPrpSubPathLockClass _objPath = new FdrPrpSubPathLockClass();
        private FdrPrpSubPasswordLockClass _objPassword = new FdrPrpSubPasswordLockClass();
        private FdrPrpSubFormatConversionClass _objFormatConversion = new FdrPrpSubFormatConversionClass();
        /// <summary>
        /// The primary and Alt email targets share one type but start as two separate instances, so
        /// editing one at first leaves the other unchanged.
        /// </summary>
        private FdrPrpSubDmAutoSubmitEmailClass _objAutoSendViaEmail = new FdrPrpSubDmAutoSubmitEmailClass();
        private FdrPrpSubDmAutoSubmitEmailClass _objAutoSendViaEmailAlt = new FdrPrpSubDmAutoSubmitEmailClass();
        private FdrPrpSubDmAutoSubmitFTPClass _objAutoSendViaFTP = new FdrPrpSubDmAutoSubmitFTPClass();
        private FdrPrpSubDmAutoSubmitFTPClass _objAutoSendViaFTPAlt = new FdrPrpSubDmAutoSubmitFTPClass();
        private FdrPrpSubCleaningClass _objCleaning = new FdrPrpSubCleaningClass();

        /// <summary>
        /// The flag and identifier fields from here down start as false or 0. They change only
        /// through the internal accessors further down, and no code in this class reads them.
        /// </summary>
        private bool _blnIsNewFolder;
        private UInt32 _uiParentFolder;
        private UInt32 _uiCustomNumber;
        private UInt32 _uiFolderType;
        private UInt32 _uiCfgParentType;
        private UInt32 _uiFolderAccess;
        private bool _blnAuthorFlag;
        /// <summary>
        /// One lock flag per settings object, stored apart from the object itself. Nothing in this
        /// class copies a flag into or out of the matching settings object.
        /// </summary>
        private bool _blnEnabledLocked;
        private bool _blnNameLocked;
        private bool _blnPathLocked;
        private bool _blnEncryptionLocked;
        private bool _blnPasswordLocked;
        private bool _blnOwnershipLocked;
        private bool _blnFormatConversionLocked;
        private bool _blnAutoSendViaEmailLocked;
        private bool _blnAutoSendViaEmailAltLocked;
        private bool _blnAutoSendViaFTPLocked;
        private bool _blnAutoSendViaFTPAltLocked;
        private bool _blnBackupLocked;
        private bool _blnCleaningLocked;
        private UInt32 _uiType;
        #endregion

        #region Constructor

        /// <summary>
        /// Attaches every settings object created by the field initializers to this folder. These
        /// objects never pass through the property setters, so this is the only place they get a
        /// Parent. Each line touches only its own object, so the order of the assignments carries
        /// no meaning.
        /// </summary>
        public FdrPrpDmCustomFolderClass()
        {
            _objEnabled.Parent = this;
            _objEncryption.Parent = this;
            _objOwnership.Parent = this;
            _objBackup.Parent = this;

            _objName.Parent = this;
            _objPath.Parent = this;
            _objPassword.Parent = this;

            _objFormatConversion.Parent = this;
            _objAutoSendViaEmail.Parent = this;
            _objAutoSendViaEmailAlt.Parent = this;
            _objAutoSendViaFTP.Parent = this;
            _objAutoSendViaFTPAlt.Parent = this;
            _objCleaning.Parent = this;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Stores the value in the base class first, then hands it on to format conversion, the
        /// four auto-send objects, cleaning and password. Enabled, Encryption, Ownership, Backup,
        /// Name and Path do not receive it. This happens only on assignment. A settings object
        /// swapped in later through its setter keeps whatever value it already had until
        /// OlyDataKeepDl is assigned again.
        /// </summary>
        protected internal override api OlyDataKeepDl
        {
            get { return base.OlyDataKeepDl; }
            set
            {
                base.OlyDataKeepDl = value;

                _objFormatConversion.OlyDataKeepDl = value;

                _objAutoSendViaEmail.OlyDataKeepDl = value;
                _objAutoSendViaEmailAlt.OlyDataKeepDl = value;
                _objAutoSendViaFTP.OlyDataKeepDl = value;
                _objAutoSendViaFTPAlt.OlyDataKeepDl = value;


                _objCleaning.OlyDataKeepDl = value;

                _objPassword.OlyDataKeepDl = value;

            }
        }

        #endregion
        #region Property
                
        # region IFdrPrpEnable

        /// <summary>
        /// Plain replacement: the incoming object's Parent is left untouched, so an object built
        /// elsewhere keeps a null or foreign Parent after being stored here.
        /// </summary>
        public FdrPrpSubYesNoLockClass Enabled
        {
            get { return  _objEnabled; }
            set { _objEnabled = value; }
        }

        # endregion
        # region IFdrPrpName

        /// <summary>
        /// Plain replacement, like Enabled, with no Parent adjustment.
        /// </summary>
        public FdrPrpSubStrLockClass Name
        {
            get { return _objName; }
            set { _objName = value; }
        }

        # endregion
        # region IFdrPrpPath

        /// <summary>
        /// Plain replacement, like Enabled, with no Parent adjustment.
        /// </summary>
        public FdrPrpSubPathLockClass Path
        {
            get { return _objPath; }
			set { _objPath = value; }
        }

        # endregion
        # region IFdrPrpEncryption (from IFdrPrpFolder)

        /// <exclude />
        public FdrPrpSubYesNoLockClass Encryption
        {
            get { return _objEncryption; }
            set { _objEncryption = value; }
        }

        # endregion
        # region IFdrPrpPassword

        /// <summary>
        /// Adopts the incoming object only when it has no Parent yet. An object already attached
        /// elsewhere keeps that owner as Parent even though this folder now returns it. A null
        /// value throws NullReferenceException on the Parent check before the field changes.
        /// </summary>
        public FdrPrpSubPasswordLockClass Password
        {
            get { return _objPassword; }
            set {
                if (value.Parent == null)
                {
                    value.Parent = this;
                }
                _objPassword = value;
            }
        }

        # endregion
        # region IFdrPrpOwnership

        /// <exclude />
        public FdrPrpSubYesNoLockClass Ownership
        {
            get { return _objOwnership; }
            set { _objOwnership = value; }
        }

        # endregion
        # region IFdrPrpFormatConversion

        /// <summary>
        /// Follows the same adopt-if-unparented rule as Password. The setter does not pass on
        /// OlyDataKeepDl, so the new object holds its own value until OlyDataKeepDl is reassigned
        /// on this folder.
        /// </summary>
        public FdrPrpSubFormatConversionClass FormatConversion
        {
            get { return _objFormatConversion; }
            set { if (value.Parent == null)
                {
                    value.Parent = this;
                }
                _objFormatConversion = value; }
        }
	
        # endregion
        # region IFdrPrpAutoSend

        /// <summary>
        /// Primary email target, using the Password Parent rule; a null value throws before the
        /// field is replaced.
        /// </summary>
        public FdrPrpSubDmAutoSubmitEmailClass AutoSendViaEmail
        {
            get { return _objAutoSendViaEmail; }
            set {
                if (value.Parent == null)
                {
                    value.Parent = this;
                }
                _objAutoSendViaEmail = value;
            }
        }
	
        /// <summary>
        /// Alternate email target with its own field. Example: assigning one unparented object to
        /// both AutoSendViaEmail and AutoSendViaEmailAlt makes both getters return it. The first
        /// assignment sets its Parent, and the second finds Parent already set and leaves it alone.
        /// </summary>
        public FdrPrpSubDmAutoSubmitEmailClass AutoSendViaEmailAlt
        {
            get { return _objAutoSendViaEmailAlt; }
            set
            {
                if (value.Parent == null)
                {
                    value.Parent = this;
                }
                _objAutoSendViaEmailAlt = value;
            }
        }

        /// <summary>
        /// Primary FTP target, using the same adopt-if-unparented rule and null behaviour as the
        /// email targets.
        /// </summary>
        public FdrPrpSubDmAutoSubmitFTPClass AutoSendViaFTP
        {
            get { return _objAutoSendViaFTP; }
            set {
                 if (value.Parent == null)
                 {
                     value.Parent = this;
                 }
                 _objAutoSendViaFTP = value;
            }
        }

        /// <summary>
        /// Alternate FTP target, handled like AutoSendViaFTP but stored in its own field.
        /// </summary>
        public FdrPrpSubDmAutoSubmitFTPClass AutoSendViaFTPAlt
        {
            get { return _objAutoSendViaFTPAlt; }
            set { 
                if (value.Parent == null)
                {
                    value.Parent = this;
                }
                _objAutoSendViaFTPAlt = value;
            }
        }

        # endregion
        # region IFdrPrpBackup

        /// <summary>
        /// Plain replacement with no Parent adjustment, like Enabled.
        /// </summary>
        public FdrPrpSubYesNoLockClass Backup
        {
            get { return _objBackup; }
            set { _objBackup = value; }
        }

        # endregion
        # region IFdrPrpCleaning

        /// <summary>
        /// Uses the adopt-if-unparented rule; a null value throws before the field changes.
        /// </summary>
        public FdrPrpSubCleaningClass Cleaning
        {
            get { return _objCleaning; }
            set { if (value.Parent == null)
                {
                    value.Parent = this;
                }
                _objCleaning = value; }
        }
        #endregion

	    #region private member
	
        
        /// <summary>
        /// Internal accessors for the lock flags. Each one maps straight onto its backing field,
        /// with no validation and no effect on the matching settings object.
        /// </summary>
        internal bool blnEnabledLocked
		{
			get { return _blnEnabledLocked; }
			set { _blnEnabledLocked = value; }
		}
		
        internal bool blnNameLocked
        {
            get { return _blnNameLocked; }
            set { _blnNameLocked = value; }
        }
		
        internal bool blnPathLocked
        {
            get { return _blnPathLocked; }
            set { _blnPathLocked = value; }
        }
		
        internal bool blnEncryptionLocked
        {
            get { return _blnEncryptionLocked; }
            set { _blnEncryptionLocked = value; }
        }
		
        internal bool blnPasswordLocked
        {
            get { return _blnPasswordLocked; }
            set { _blnPasswordLocked = value; }
        }
		
        internal bool blnOwnershipLocked
        {
            get { return _blnOwnershipLocked; }
            set { _blnOwnershipLocked = value; }
        }
		
        internal bool blnFormatConversionLocked
        {
            get { return _blnFormatConversionLocked; }
            set { _blnFormatConversionLocked = value; }
        }
		
        internal bool blnAutoSendViaEmailLocked
        {
			get { return _blnAutoSendViaEmailLocked; }
			set { _blnAutoSendViaEmailLocked = value; }
        }
		
        internal bool blnAutoSendViaEmailAltLocked
        {
			get { return _blnAutoSendViaEmailAltLocked; }
			set { _blnAutoSendViaEmailAltLocked = value; }
        }
		
        internal bool blnAutoSendViaFTPLocked
        {
            get { return _blnAutoSendViaFTPLocked; }
            set { _blnAutoSendViaFTPLocked = value; }
        }
		
        internal bool blnAutoSendViaFTPAltLocked
        {
            get { return _blnAutoSendViaFTPAltLocked; }
            set { _blnAutoSendViaFTPAltLocked = value; }
        }
		
        internal bool blnBackupLocked
        {
            get { return _blnBackupLocked; }
            set { _blnBackupLocked = value; }
        }
		
        internal bool blnCleaningLocked
        {
            get { return _blnCleaningLocked; }
            set { _blnCleaningLocked = value; }
        }
        /// <summary>
        /// Read and written only by callers; nothing in this class changes behaviour based on it.
        /// </summary>
        internal bool blnIsNewFolder
        {
            get { return _blnIsNewFolder; }
            set { _blnIsNewFolder = value; }
        }
        internal UInt32 uiParentFolder
        {
            get { return _uiParentFolder; }
            set { _uiParentFolder = value; }
        }
        internal UInt32 uiFolderType
        {
            get { return _uiFolderType; }
            set { _uiFolderType = value; }
        }
        internal UInt32 uiCfgParentType
        {
            get { return _uiCfgParentType; }
            set { _uiCfgParentType = value; }
        }
        /// <summary>
        /// Exposes _uiCustomNumber under a name spelled differently from the field, so a text
        /// search for one does not find the other.
        /// </summary>
        internal UInt32 uiCustomNumer
        {
            get { return _uiCustomNumber; }
            set { _uiCustomNumber = value; }
        }
        /// <summary>
        /// Kept apart from uiFolderType; each has its own field, and neither is derived from the
        /// other.
        /// </summary>
        internal UInt32 uiType
        {
            get { return _uiType; }
            set { _uiType = value; }
        }
        internal UInt32 uiFolderAccess
        {
            get { return _uiFolderAccess; }
            set { _uiFolderAccess = value; }
        }
        /// <summary>
        /// Exposes _blnAuthorFlag, the one accessor here whose name does not follow its field's
        /// name.
        /// </summary>
        internal bool blnAuthorType
        {
            get { return _blnAuthorFlag; }
            set { _blnAuthorFlag = value; }
        }
        #endregion
        #endregion

    }
    #endregion

    #region Customer User and Group Folder Subfolder Configuration Class

    /// <summary>
    /// FdrPrpGroupDmCustomFolderClass : Represents a group folder's subfolder object
    /// </summary>
   [TypeConverter(typeof(ExpandableObjectConverterGroup))]
    internal class FdrPrpGroupDmCustomFolderClass : FdrPrpDmCustomFolderClass, IFdrPrpGroupApplyMembers
   {
       /// <summary>
       /// Holds the type's default value until assigned. It is not reached by OlyDataKeepDl and is
       /// not linked to any settings object.
       /// </summary>
       private YesNoType _objApplyMembers;
       #region Properties
        
       /// <summary>
       /// ReadOnly(false) lets component-model consumers such as PropertyGrid treat this property
       /// as editable. The property sits in the GroupConfiguration category, not with the Attribute
       /// and Actions settings below.
       /// </summary>
       [ReadOnly(false)]
       [CategoryAttributeClass3("GroupConfiguration")]
       [ReadOnlyMust()]
       public YesNoType ApplyMembers
       {
           get { return _objApplyMembers; }
           set { _objApplyMembers = value; }
       }

       # region IFdrPrpEnable

       /// <summary>
       /// Every property in this class hides its base property with new to add an editor and a
       /// category. Get and set forward to the base, so the base field holds the value and the base
       /// setter's Parent rules still run. Code holding the object through a
       /// FdrPrpDmCustomFolderClass reference binds to the base property: it sees the same value,
       /// just without these attributes.
       /// </summary>
       [Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
       [CategoryAttributeClass3("Attribute")]
       public new FdrPrpSubYesNoLockClass Enabled
       {
           get { return base.Enabled; }
           set { base.Enabled = value; }
       }

       # endregion
       # region IFdrPrpName

       /// <summary>
       /// Forwards to the base Name, where the value is stored without any Parent adjustment.
       /// </summary>
       [Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
           [CategoryAttributeClass3("Attribute")]
           [Description("FolderAtoGName")]
           public new FdrPrpSubStrLockClass Name
           {
                get { return base.Name; }
                set { base.Name = value; }
           }

           # endregion
           # region IFdrPrpPath

        /// <summary>
        /// Forwards to the base Path; the attributes affect only how this type is presented, not
        /// what is stored.
        /// </summary>
        [Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
        [CategoryAttributeClass3("Attribute")]
        public new FdrPrpSubPathLockClass Path
        {
            get { return base.Path; }
            set { base.Path = value; }
        }

        # endregion
        # region IFdrPrpEncryption (from IFdrPrpFolder)

        /// <summary>
        /// Forwards to the base Encryption, a plain replacement with no Parent check.
        /// </summary>
        [Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
        [CategoryAttributeClass3("Attribute")]
        [Description("DMFolderEncryption")]
        public new FdrPrpSubYesNoLockClass Encryption
        {
            get { return base.Encryption; }
            set { base.Encryption = value; }
        }

        # endregion
        # region IFdrPrpPassword

        /// <summary>
        /// Forwarding keeps the base Password rule: an unparented object gets this folder as
        /// Parent, and null throws.
        /// </summary>
        [Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
        [CategoryAttributeClass3("Attribute")]
        [Description("DMFolderPassword")]
        public new FdrPrpSubPasswordLockClass Password
        {
            get { return base.Password; }
            set { base.Password = value; }
        }

        # endregion
        # region IFdrPrpOwnership

        /// <summary>
        /// Forwards to the base Ownership, a plain replacement with no Parent check.
        /// </summary>
        [Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
        [CategoryAttributeClass3("Attribute")]
        [Description("DMFolderOwnership")]
        public new FdrPrpSubYesNoLockClass Ownership
        {
            get { return base.Ownership; }
            set { base.Ownership = value; }

        }
        # endregion
        # region IFdrPrpFormatConversion

        /// <summary>
        /// The Actions category starts here and covers format conversion, the four auto-send
        /// targets, backup and cleaning.
        /// </summary>
        [Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
        [CategoryAttributeClass3("Actions")]
        public new FdrPrpSubFormatConversionClass FormatConversion
        {
            get { return base.FormatConversion; }
            set { base.FormatConversion = value; }
        }
        # endregion
        
        # region IFdrPrpAutoSend

        /// <summary>
        /// Forwarding keeps the adopt-if-unparented rule of the base setter for each auto-send
        /// target in this block.
        /// </summary>
        [Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
        [CategoryAttributeClass3("Actions")]
        public new FdrPrpSubDmAutoSubmitEmailClass AutoSendViaEmail
        {
            get { return base.AutoSendViaEmail; }
            set { base.AutoSendViaEmail = value; }
        }

        [Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
        [CategoryAttributeClass3("Actions")]
        public new FdrPrpSubDmAutoSubmitEmailClass AutoSendViaEmailAlt
        {
            get { return base.AutoSendViaEmailAlt; }
            set { base.AutoSendViaEmailAlt = value; }
        }

        [Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
        [CategoryAttributeClass3("Actions")]
        public new FdrPrpSubDmAutoSubmitFTPClass AutoSendViaFTP
        {
            get { return base.AutoSendViaFTP; }
            set { base.AutoSendViaFTP = value; }
        }

        [Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
        [CategoryAttributeClass3("Actions")]
        public new FdrPrpSubDmAutoSubmitFTPClass AutoSendViaFTPAlt
        {
            get { return base.AutoSendViaFTPAlt; }
            set { base.AutoSendViaFTPAlt = value; }
        }

        # endregion
        # region IFdrPrpBackup

        /// <summary>
        /// Forwards to the base Backup, which stores the value without touching its Parent.
        /// </summary>
        [Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
        [CategoryAttributeClass3("Actions")]
        public new FdrPrpSubYesNoLockClass Backup
        {
            get { return base.Backup; }
            set { base.Backup = value; }
        }

        # endregion
        # region IFdrPrpCleaning
        /// <summary>
        /// Forwards to the base Cleaning, keeping its adopt-if-unparented rule.
        /// </summary>
        [Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
        [CategoryAttributeClass3("Actions")]
        public new FdrPrpSubCleaningClass Cleaning
        {
            get { return base.Cleaning; }
            set { base.Cleaning = value; }
        }
     #endregion
        #endregion
    }


    /// <summary>
    /// FdrPrpUserDmCustomFolderClass : Represents a user folder's subfolder object
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverterClass))]

    internal class FdrPrpUserDmCustomFolderClass : FdrPrpDmCustomFolderClass
    {
        #region Properties

        # region IFdrPrpEnable

        /// <summary>
        /// Mirrors the group variant property for property, but with CategoryAttributeClass instead
        /// of CategoryAttributeClass3 and without ApplyMembers. The class is also tied to
        /// ExpandableObjectConverterClass rather than the group converter. Every getter and setter
        /// forwards to the base class.
        /// </summary>
        [Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
        [CategoryAttributeClass("Attribute")]
        public new FdrPrpSubYesNoLockClass Enabled
        {
            get { return base.Enabled; }
            set { base.Enabled = value; }
        }

        # endregion
        # region IFdrPrpName

        /// <summary>
        /// Forwards to the base Name; only the attributes differ from the group variant.
        /// </summary>
        [Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
        [CategoryAttributeClass("Attribute")]
        [Description("FolderAtoGName")]
        public new FdrPrpSubStrLockClass Name
        {
            get { return base.Name; }
            set { base.Name = value; }
        }

        # endregion
        # region IFdrPrpPath

        [Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
        [CategoryAttributeClass("Attribute")]
        public new FdrPrpSubPathLockClass Path
        {
            get { return base.Path; }
            set { base.Path = value; }
        }

        # endregion
        # region IFdrPrpEncryption (from IFdrPrpFolder)

        [Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
        [CategoryAttributeClass("Attribute")]
        [Description("DMFolderEncryption")]
        public new FdrPrpSubYesNoLockClass Encryption
        {
            get { return base.Encryption; }
            set { base.Encryption = value; }
        }

        # endregion
        # region IFdrPrpPassword

        /// <summary>
        /// Forwarding keeps the base Password rule: an unparented object is adopted, and null
        /// throws.
        /// </summary>
        [Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
        [CategoryAttributeClass("Attribute")]
        [Description("DMFolderPassword")]
        public new FdrPrpSubPasswordLockClass Password
        {
            get { return base.Password; }
            set { base.Password = value; }
        }

        # endregion
        # region IFdrPrpOwnership

        [Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
        [CategoryAttributeClass("Attribute")]
        [Description("DMFolderOwnership")]
        public new FdrPrpSubYesNoLockClass Ownership
        {
            get { return base.Ownership; }
            set { base.Ownership = value; }
        }

        # endregion
        # region IFdrPrpFormatConversion

        /// <summary>
        /// Start of the Actions category for user subfolders, matching the group variant's split
        /// between Attribute and Actions.
        /// </summary>
        [Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
        [CategoryAttributeClass("Actions")]
        public new FdrPrpSubFormatConversionClass FormatConversion
        {
            get { return base.FormatConversion; }
            set { base.FormatConversion = value; }
        }
        # endregion

        # region IFdrPrpAutoSend

        /// <summary>
        /// Each auto-send property in this block forwards to the base and keeps its
        /// adopt-if-unparented rule.
        /// </summary>
        [Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
        [CategoryAttributeClass("Actions")]
        public new FdrPrpSubDmAutoSubmitEmailClass AutoSendViaEmail
        {
            get { return base.AutoSendViaEmail; }
            set { base.AutoSendViaEmail = value; }
        }

        [Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
        [CategoryAttributeClass("Actions")]
        public new FdrPrpSubDmAutoSubmitEmailClass AutoSendViaEmailAlt
        {
            get { return base.AutoSendViaEmailAlt; }
            set { base.AutoSendViaEmailAlt = value; }
        }

        [Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
        [CategoryAttributeClass("Actions")]
        public new FdrPrpSubDmAutoSubmitFTPClass AutoSendViaFTP
        {
            get { return base.AutoSendViaFTP; }
            set { base.AutoSendViaFTP = value; }
        }

        [Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
        [CategoryAttributeClass("Actions")]
        public new FdrPrpSubDmAutoSubmitFTPClass AutoSendViaFTPAlt
        {
            get { return base.AutoSendViaFTPAlt; }
            set { base.AutoSendViaFTPAlt = value; }
        }

        # endregion
        # region IFdrPrpBackup

        /// <summary>
        /// Forwards to the base Backup with plain replacement.
        /// </summary>
        [Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
        [CategoryAttributeClass("Actions")]
        public new FdrPrpSubYesNoLockClass Backup
        {
            get { return base.Backup; }
            set { base.Backup = value; }
        }

        # endregion
        # region IFdrPrpCleaning
        /// <summary>
        /// Forwards to the base Cleaning, keeping its adopt-if-unparented rule.
        /// </summary>
        [Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
        [CategoryAttributeClass("Actions")]
        public new FdrPrpSubCleaningClass Cleaning
        {
            get { return base.Cleaning; }
            set { base.Cleaning = value; }
        }
        #endregion

        #endregion
    }

    /// <summary>
    /// FdrPrpDmCustomSubFolderClass : Represents the main group folder's sub folder object
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverterClass))]

    internal class FdrPrpDmCustomSubFolderClass : FdrPrpBaseClass
    {
        #region Properties
        #region member
        /// <summary>
        /// This model derives from FdrPrpBaseClass rather than the folder base, so it holds its own
        /// copy of every settings field and lock flag instead of inheriting them. Name uses the
        /// same settings type as the folder classes; every other setting uses an RO-named type.
        /// </summary>
        private FdrPrpSubStrLockClass _objName = new FdrPrpSubStrLockClass();
        private FdrPrpSubROPathLockClass _objPath = new FdrPrpSubROPathLockClass();
        private FdrPrpSubROPasswordLockClass _objPassword = new FdrPrpSubROPasswordLockClass();

        /// <summary>
        /// Enabled, Encryption, Ownership and Backup share one settings type but are separate
        /// instances from the start.
        /// </summary>
        private FdrPrpSubROYesNoLockClass _objEnabled = new FdrPrpSubROYesNoLockClass();
        private FdrPrpSubROYesNoLockClass _objEncryption = new FdrPrpSubROYesNoLockClass();
        private FdrPrpSubROYesNoLockClass _objOwnership = new FdrPrpSubROYesNoLockClass();
        private FdrPrpSubROYesNoLockClass _objBackup = new FdrPrpSubROYesNoLockClass();
        private FdrPrpSubDmROFormatConversionClass _objFormatConversion = new FdrPrpSubDmROFormatConversionClass();
        private FdrPrpSubDmROAutoSubmitEmailClass _objAutoSendViaEmail = new FdrPrpSubDmROAutoSubmitEmailClass();
        private FdrPrpSubDmROAutoSubmitEmailClass _objAutoSendViaEmailAlt = new FdrPrpSubDmROAutoSubmitEmailClass();
        private FdrPrpSubDmROAutoSubmitFTPClass _objAutoSendViaFTP = new FdrPrpSubDmROAutoSubmitFTPClass();
        private FdrPrpSubDmROAutoSubmitFTPClass _objAutoSendViaFTPAlt = new FdrPrpSubDmROAutoSubmitFTPClass();
        private FdrPrpSubDmROCleaningClass _objCleaning = new FdrPrpSubDmROCleaningClass();


        /// <summary>
        /// These identifiers match the folder base's, except that there is no uiType,
        /// uiFolderAccess or author flag.
        /// </summary>
        private bool _blnIsNewFolder;
        private UInt32 _uiParentFolder;
        private UInt32 _uiCustomNumber;
        private UInt32 _uiFolderType;
        private UInt32 _uiCfgParentType;
        /// <summary>
        /// A YesNoType value kept alongside _objEnabled. No code here copies one into the other, so
        /// the two can hold different states.
        /// </summary>
        private YesNoType _blnEnabled;
        private bool _blnEnabledLocked;
        private bool _blnNameLocked;
        private bool _blnPathLocked;
        private bool _blnEncryptionLocked;
        private bool _blnPasswordLocked;
        private bool _blnOwnershipLocked;
        private bool _blnFormatConversionLocked;
        private bool _blnAutoSendViaEmailLocked;
        private bool _blnAutoSendViaEmailAltLocked;
        private bool _blnAutoSendViaFTPLocked;
        private bool _blnAutoSendViaFTPAltLocked;
        private bool _blnBackupLocked;
        private bool _blnCleaningLocked;
        #endregion

        #region Constructor

        /// <summary>
        /// Attaches every settings object created by the field initializers to this subfolder, as
        /// the folder base constructor does for its own objects.
        /// </summary>
        public FdrPrpDmCustomSubFolderClass()
        {
            _objName.Parent = this;
            _objPath.Parent = this;
            _objPassword.Parent = this;

            _objEnabled.Parent = this;
            _objEncryption.Parent = this;
            _objOwnership.Parent = this;
            _objBackup.Parent = this;

            _objFormatConversion.Parent = this;
            _objAutoSendViaEmail.Parent = this;
            _objAutoSendViaEmailAlt.Parent = this;
            _objAutoSendViaFTP.Parent = this;
            _objAutoSendViaFTPAlt.Parent = this;
            _objCleaning.Parent = this;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Stores the value in the base first, then hands it on to format conversion, the four
        /// auto-send objects and cleaning. Unlike the folder base, Password does not receive it
        /// here, and neither do Name, Path, Enabled, Encryption, Ownership or Backup.
        /// </summary>
        protected internal override api OlyDataKeepDl
        {
            get { return base.OlyDataKeepDl; }
            set
            {
                base.OlyDataKeepDl = value;

                _objFormatConversion.OlyDataKeepDl = value;

                _objAutoSendViaEmail.OlyDataKeepDl = value;
                _objAutoSendViaEmailAlt.OlyDataKeepDl = value;
                _objAutoSendViaFTP.OlyDataKeepDl = value;
                _objAutoSendViaFTPAlt.OlyDataKeepDl = value;


                _objCleaning.OlyDataKeepDl = value;
            }
        }
        #endregion

        #region Parameter
        # region IFdrPrpEnable

        /// <summary>
        /// Browsable(false) keeps Enabled out of a PropertyGrid, so its editor and category
        /// attributes have no visible effect there, though code can still read and assign it.
        /// </summary>
        [Browsable(false)]
        [Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
        [CategoryAttributeClass3("Attribute")]
        public FdrPrpSubROYesNoLockClass Enabled
        {
            get { return _objEnabled; }
            set { _objEnabled = value; }
        }

        # endregion
        # region IFdrPrpName

        /// <summary>
        /// Plain replacement with no Parent check, as in the folder base.
        /// </summary>
        [Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
        [CategoryAttributeClass3("Attribute")]
        [Description("FolderAtoGName")]
        public FdrPrpSubStrLockClass Name
        {
            get { return _objName; }
            set { _objName = value; }
        }

        # endregion
        # region IFdrPrpPath

        /// <summary>
        /// Plain replacement; the incoming object's Parent is left as it is.
        /// </summary>
        [Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
        [CategoryAttributeClass3("Attribute")]
        public FdrPrpSubROPathLockClass Path
        {
            get { return _objPath; }
            set { _objPath = value; }
        }

        # endregion
        # region IFdrPrpEncryption (from IFdrPrpFolder)

        /// <summary>
        /// Plain replacement with no Parent check.
        /// </summary>
        [Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
        [CategoryAttributeClass3("Attribute")]
        [Description("DMFolderEncryption")]
        public FdrPrpSubROYesNoLockClass Encryption
        {
            get { return _objEncryption; }
            set { _objEncryption = value; }
        }

        # endregion
        # region IFdrPrpPassword

        /// <summary>
        /// Adopts the incoming object only when its Parent is null; a null value throws
        /// NullReferenceException before the field changes.
        /// </summary>
        [Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
        [CategoryAttributeClass3("Attribute")]
        [Description("DMFolderPassword")]
        public FdrPrpSubROPasswordLockClass Password
        {
            get { return _objPassword; }
            set
            {
                if (value.Parent == null)
                {
                    value.Parent = this;
                }
                _objPassword = value;
            }
        }

        # endregion
        # region IFdrPrpOwnership

        /// <summary>
        /// Plain replacement with no Parent check.
        /// </summary>
        [Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
        [CategoryAttributeClass3("Attribute")]
        [Description("DMFolderOwnership")]
        public FdrPrpSubROYesNoLockClass Ownership
        {
            get { return _objOwnership; }
            set { _objOwnership = value; }
        }
        # endregion

        # region IFdrPrpFormatConversion

        /// <summary>
        /// Uses the adopt-if-unparented rule. The new object does not receive OlyDataKeepDl until
        /// that property is assigned again on this subfolder.
        /// </summary>
        [Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
        [CategoryAttributeClass3("Actions")]
        public FdrPrpSubDmROFormatConversionClass FormatConversion
        {
            get { return _objFormatConversion; }
            set
            {
                if (value.Parent == null)
                {
                    value.Parent = this;
                }
                _objFormatConversion = value;
            }
        }

        # endregion

        # region IFdrPrpAutoSend

        /// <summary>
        /// Primary email target, with the same Parent rule and null behaviour as Password.
        /// </summary>
        [Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
        [CategoryAttributeClass3("Actions")]
        public FdrPrpSubDmROAutoSubmitEmailClass AutoSendViaEmail
        {
            get { return _objAutoSendViaEmail; }
            set
            {
                if (value.Parent == null)
                {
                    value.Parent = this;
                }
                _objAutoSendViaEmail = value;
            }
        }


        /// <summary>
        /// Alternate email target, stored in its own field and handled exactly like the primary.
        /// </summary>
        [Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
        [CategoryAttributeClass3("Actions")]
        public FdrPrpSubDmROAutoSubmitEmailClass AutoSendViaEmailAlt
        {
            get { return _objAutoSendViaEmailAlt; }
            set
            {
                if (value.Parent == null)
                {
                    value.Parent = this;
                }
                _objAutoSendViaEmailAlt = value;
            }
        }

        /// <summary>
        /// Primary FTP target, using the adopt-if-unparented rule.
        /// </summary>
        [Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
        [CategoryAttributeClass3("Actions")]
        public FdrPrpSubDmROAutoSubmitFTPClass AutoSendViaFTP
        {
            get { return _objAutoSendViaFTP; }
            set
            {
                if (value.Parent == null)
                {
                    value.Parent = this;
                }
                _objAutoSendViaFTP = value;
            }
        }

        /// <summary>
        /// Alternate FTP target, stored separately from the primary and handled the same way.
        /// </summary>
        [Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
        [CategoryAttributeClass3("Actions")]
        public FdrPrpSubDmROAutoSubmitFTPClass AutoSendViaFTPAlt
        {
            get { return _objAutoSendViaFTPAlt; }
            set
            {
                if (value.Parent == null)
                {
                    value.Parent = this;
                }
                _objAutoSendViaFTPAlt = value;
            }
        }

        # endregion
        # region IFdrPrpBackup

        /// <summary>
        /// Plain replacement. This property carries CategoryAttributeClass, while the other
        /// properties in this class carry CategoryAttributeClass3.
        /// </summary>
        [Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
        [CategoryAttributeClass("Actions")]
        public FdrPrpSubROYesNoLockClass Backup
        {
            get { return _objBackup; }
            set { _objBackup = value; }
        }

        # endregion
        # region IFdrPrpCleaning

        /// <summary>
        /// Adopts an unparented incoming object; a null value throws before the field changes.
        /// </summary>
        [Editor(typeof(UIEditorClass), typeof(UITypeEditor))]
        [CategoryAttributeClass3("Actions")]
        public FdrPrpSubDmROCleaningClass Cleaning
        {
            get { return _objCleaning; }
            set {
                if (value.Parent == null)
                {
                    value.Parent = this;
                }
                _objCleaning = value;
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Lock flags for this subfolder, separate from any folder's flags. Each accessor is a
        /// direct field read or write with no effect on the matching settings object.
        /// </summary>
        internal bool blnEnabledLocked
        {
            get { return _blnEnabledLocked; }
            set { _blnEnabledLocked = value; }
        }
        internal bool blnNameLocked
        {
            get { return _blnNameLocked; }
            set { _blnNameLocked = value; }
        }
        internal bool blnPathLocked
        {
            get { return _blnPathLocked; }
            set { _blnPathLocked = value; }
        }
        internal bool blnEncryptionLocked
        {
            get { return _blnEncryptionLocked; }
            set { _blnEncryptionLocked = value; }
        }
        internal bool blnPasswordLocked
        {
            get { return _blnPasswordLocked; }
            set { _blnPasswordLocked = value; }
        }
        internal bool blnOwnershipLocked
        {
            get { return _blnOwnershipLocked; }
            set { _blnOwnershipLocked = value; }
        }
        internal bool blnFormatConversionLocked
        {
            get { return _blnFormatConversionLocked; }
            set { _blnFormatConversionLocked = value; }
        }
        internal bool blnAutoSendViaEmailLocked
        {
            get { return _blnAutoSendViaEmailLocked; }
            set { _blnAutoSendViaEmailLocked = value; }
        }
        internal bool blnAutoSendViaEmailAltLocked
        {
            get { return _blnAutoSendViaEmailAltLocked; }
            set { _blnAutoSendViaEmailAltLocked = value; }
        }
        internal bool blnAutoSendViaFTPLocked
        {
            get { return _blnAutoSendViaFTPLocked; }
            set { _blnAutoSendViaFTPLocked = value; }
        }
        internal bool blnAutoSendViaFTPAltLocked
        {
            get { return _blnAutoSendViaFTPAltLocked; }
            set { _blnAutoSendViaFTPAltLocked = value; }
        }
        internal bool blnBackupLocked
        {
            get { return _blnBackupLocked; }
            set { _blnBackupLocked = value; }
        }
        internal bool blnCleaningLocked
        {
            get { return _blnCleaningLocked; }
            set { _blnCleaningLocked = value; }
        }
        /// <summary>
        /// Stored only; nothing in this class acts on it.
        /// </summary>
        internal bool blnIsNewFolder
        {
            get { return _blnIsNewFolder; }
            set { _blnIsNewFolder = value; }
        }

        /// <summary>
        /// Despite the bln prefix this is a YesNoType, not a bool. It exposes _blnEnabled, which is
        /// independent of the Enabled settings object.
        /// </summary>
        internal YesNoType blnEnabled
        {
            get { return _blnEnabled; }
            set { _blnEnabled = value; }
        }
        internal UInt32 uiParentFolder
        {
            get { return _uiParentFolder; }
            set { _uiParentFolder = value; }
        }
        internal UInt32 uiFolderType
        {
            get { return _uiFolderType; }
            set { _uiFolderType = value; }
        }
        internal UInt32 uiCfgParentType
        {
            get { return _uiCfgParentType; }
            set { _uiCfgParentType = value; }
        }
        /// <summary>
        /// Exposes _uiCustomNumber under the same differently spelled name used by the folder base.
        /// </summary>
        internal UInt32 uiCustomNumer
        {
            get { return _uiCustomNumber; }            
            set { _uiCustomNumber = value; }
        }

        # endregion
    }
    #endregion
    #endregion    
   
}
