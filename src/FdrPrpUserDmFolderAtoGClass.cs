/*
 * Presents the author folder A to G for a single user by hiding all fourteen settings of
 * FdrPrpDmFolderAtoGClass with new and forwarding to them. Each row therefore reads and writes the
 * base's sub-object, and the base's Parent and glossary wiring still applies. Each row adds the
 * UIEditorClass editor and a plain CategoryAttributeClass category: Enabled, Name, Path,
 * Encryption, Password and Ownership go under Attribute, and the remaining eight under Actions.
 * The base's uint and bool flags are internal and are not re-declared here.
 */
namespace OptionDialog
{
    /// <summary>
    /// User view of the author folder A to G: the same rows as the group view with the plain
    /// category attribute and no ApplyMembers.
    /// </summary>
    [global::System.ComponentModel.TypeConverter(typeof(ExpandableObjectConverterClass))]
    internal class FdrPrpUserDmFolderAtoGClass : FdrPrpDmFolderAtoGClass
    {
        /// <summary>
        /// Only attributes are added, and the getter and setter have no logic beyond forwarding to
        /// the hidden base property.
        /// </summary>
        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass("Attribute")]
        public new FdrPrpSubYesNoLockClass Enabled
        {
            get { return base.Enabled; }
            set { base.Enabled = value; }
        }

        /// <summary>
        /// Name is the editable FdrPrpSubStrLockClass and carries the FolderAtoGName key, which
        /// FdrPrpTmInboxSubClass also uses for its Name row.
        /// </summary>
        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass("Attribute")]
        [global::System.ComponentModel.Description("FolderAtoGName")]
        public new FdrPrpSubStrLockClass Name
        {
            get { return base.Name; }
            set { base.Name = value; }
        }

        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass("Attribute")]
        public new FdrPrpSubPathLockClass Path
        {
            get { return base.Path; }
            set { base.Path = value; }
        }

        /// <summary>
        /// Encryption, Password and Ownership carry DMFolder description keys, and the rows without
        /// a Description attribute have none set here.
        /// </summary>
        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass("Attribute")]
        [global::System.ComponentModel.Description("DMFolderEncryption")]
        public new FdrPrpSubYesNoLockClass Encryption
        {
            get { return base.Encryption; }
            set { base.Encryption = value; }
        }

        /// <summary>
        /// Password is one of the seven sub-objects the base hands the glossary to, so forwarding
        /// keeps that wiring. Replacing it through this setter does not rewire it.
        /// </summary>
        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass("Attribute")]
        [global::System.ComponentModel.Description("DMFolderPassword")]
        public new FdrPrpSubPasswordLockClass Password
        {
            get { return base.Password; }
            set { base.Password = value; }
        }

        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass("Attribute")]
        [global::System.ComponentModel.Description("DMFolderOwnership")]
        public new FdrPrpSubYesNoLockClass Ownership
        {
            get { return base.Ownership; }
            set { base.Ownership = value; }
        }

        /// <summary>
        /// AutoDownload opens the Actions rows and is one of the sub-objects the base does not pass
        /// OlyDataKeepDl to.
        /// </summary>
        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass("Actions")]
        public new FdrPrpSubYesNoLockClass AutoDownload
        {
            get { return base.AutoDownload; }
            set { base.AutoDownload = value; }
        }

        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass("Actions")]
        public new FdrPrpSubFormatConversionClass FormatConversion
        {
            get { return base.FormatConversion; }
            set { base.FormatConversion = value; }
        }

        /// <summary>
        /// The primary and Alt email rows, and the two FTP rows after them, forward to separate
        /// base fields, so each pair holds two independent configurations.
        /// </summary>
        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass("Actions")]
        public new FdrPrpSubDmAutoSubmitEmailClass AutoSendViaEmail
        {
            get { return base.AutoSendViaEmail; }
            set { base.AutoSendViaEmail = value; }
        }

        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass("Actions")]
        public new FdrPrpSubDmAutoSubmitEmailClass AutoSendViaEmailAlt
        {
            get { return base.AutoSendViaEmailAlt; }
            set { base.AutoSendViaEmailAlt = value; }
        }

        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass("Actions")]
        public new FdrPrpSubDmAutoSubmitFTPClass AutoSendViaFTP
        {
            get { return base.AutoSendViaFTP; }
            set { base.AutoSendViaFTP = value; }
        }

        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass("Actions")]
        public new FdrPrpSubDmAutoSubmitFTPClass AutoSendViaFTPAlt
        {
            get { return base.AutoSendViaFTPAlt; }
            set { base.AutoSendViaFTPAlt = value; }
        }

        /// <summary>
        /// Backup is a yes-no sub-object like Enabled but has its own instance, so toggling one
        /// does not change the other.
        /// </summary>
        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass("Actions")]
        public new FdrPrpSubYesNoLockClass Backup
        {
            get { return base.Backup; }
            set { base.Backup = value; }
        }

        /// <summary>
        /// Cleaning receives the glossary from the base setter. Like every row here, its setter
        /// stores null or any replacement without setting Parent.
        /// </summary>
        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass("Actions")]
        public new FdrPrpSubCleaningClass Cleaning
        {
            get { return base.Cleaning; }
            set { base.Cleaning = value; }
        }
    }
}
