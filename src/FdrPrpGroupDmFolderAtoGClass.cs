/*
 * Exposes an A-to-G document folder for group editing in a property grid. Alongside an
 * ApplyMembers switch, it re-declares the inherited settings with `new`, attaching an editor and a
 * category to each. The attribute settings are enabled, encryption, ownership, name, path and
 * password. The action settings are auto download, backup, format conversion, two email sends, two
 * FTP sends and cleaning. Every accessor forwards to the base member, so all setting objects live
 * in the base class and this type keeps only ApplyMembers. Unlike the download-tray group class,
 * it does not declare the read-only-name interface.
 */
using System;

namespace OptionDialog
{
    /// <summary>
    /// Uses the group converter, matching the other group classes here.
    /// </summary>
    [global::System.ComponentModel.TypeConverter(typeof(ExpandableObjectConverterGroup))]
    internal class FdrPrpGroupDmFolderAtoGClass : FdrPrpDmFolderAtoGClass, IFdrPrpGroupApplyMembers
    {

        /// <summary>
        /// Backs ApplyMembers, the only value this class stores itself.
        /// </summary>
        private YesNoType _objApplyMembers = new YesNoType();
        /// <summary>
        /// ReadOnlyMust and ReadOnly(false) are applied together here, as on the other group
        /// classes in this namespace.
        /// </summary>
        [ReadOnlyMust]
        [CategoryAttributeClass3("GroupConfiguration")]
        [global::System.ComponentModel.ReadOnly(false)]
        public YesNoType ApplyMembers
        {
            get { return _objApplyMembers; }
            set { _objApplyMembers = value; }
        }

        /// <summary>
        /// Only encryption, ownership, name and password carry a Description attribute here. The
        /// remaining entries fall back to the component model's default description.
        /// </summary>
        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass3("Attribute")]
        public new FdrPrpSubYesNoLockClass Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
            }
        }
        /// <summary>
        /// Declared `virtual new`, so it hides the base Encryption and starts a fresh virtual slot.
        /// A further subclass can override this one, while code typed as the base class still
        /// reaches the base property.
        /// </summary>
        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass3("Attribute")]
        [global::System.ComponentModel.Description("DMFolderEncryption")]
        public virtual new FdrPrpSubYesNoLockClass Encryption
        {
            get
            {
                return base.Encryption;
            }
            set
            {
                base.Encryption = value;
            }
        }
        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass3("Attribute")]
        [global::System.ComponentModel.Description("DMFolderOwnership")]
        public new FdrPrpSubYesNoLockClass Ownership
        {
            get
            {
                return base.Ownership;
            }
            set
            {
                base.Ownership = value;
            }
        }
        /// <summary>
        /// AutoDownload and Backup sit under "Actions" and use the plain yes/no lock type.
        /// </summary>
        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass3("Actions")]
        public new FdrPrpSubYesNoLockClass AutoDownload
        {
            get
            {
                return base.AutoDownload;
            }
            set
            {
                base.AutoDownload = value;
            }
        }
        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass3("Actions")]
        public new FdrPrpSubYesNoLockClass Backup
        {
            get
            {
                return base.Backup;
            }
            set
            {
                base.Backup = value;
            }
        }
        /// <summary>
        /// Name uses FdrPrpSubStrLockClass rather than the read-only string type that the tray and
        /// finished classes use, so this folder's name is edited through a different setting
        /// object.
        /// </summary>
        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass3("Attribute")]
        [global::System.ComponentModel.Description("FolderAtoGName")]
        public new FdrPrpSubStrLockClass Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                base.Name = value;
            }
        }
        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass3("Attribute")]
        public new FdrPrpSubPathLockClass Path
        {
            get
            {
                return base.Path;
            }
            set
            {
                base.Path = value;
            }
        }
        /// <summary>
        /// The password setting uses its own lock type, the same one the my-document classes
        /// expose.
        /// </summary>
        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass3("Attribute")]
        [global::System.ComponentModel.Description("DMFolderPassword")]
        public new FdrPrpSubPasswordLockClass Password
        {
            get
            {
                return base.Password;
            }
            set
            {
                base.Password = value;
            }
        }
        /// <summary>
        /// The action entries from here down carry no Description string, unlike the download-tray
        /// group class, which describes each one.
        /// </summary>
        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass3("Actions")]
        public new FdrPrpSubFormatConversionClass FormatConversion
        {
            get
            {
                return base.FormatConversion;
            }
            set
            {
                base.FormatConversion = value;
            }
        }
        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass3("Actions")]
        public new FdrPrpSubDmAutoSubmitEmailClass AutoSendViaEmail
        {
            get
            {
                return base.AutoSendViaEmail;
            }
            set
            {
                base.AutoSendViaEmail = value;
            }
        }
        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass3("Actions")]
        public new FdrPrpSubDmAutoSubmitEmailClass AutoSendViaEmailAlt
        {
            get
            {
                return base.AutoSendViaEmailAlt;
            }
            set
            {
                base.AutoSendViaEmailAlt = value;
            }
        }
        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass3("Actions")]
        public new FdrPrpSubDmAutoSubmitFTPClass AutoSendViaFTP
        {
            get
            {
                return base.AutoSendViaFTP;
            }
            set
            {
                base.AutoSendViaFTP = value;
            }
        }
        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass3("Actions")]
        public new FdrPrpSubDmAutoSubmitFTPClass AutoSendViaFTPAlt
        {
            get
            {
                return base.AutoSendViaFTPAlt;
            }
            set
            {
                base.AutoSendViaFTPAlt = value;
            }
        }
        /// <summary>
        /// Cleaning forwards unchanged like every other entry, and the assigned object is passed
        /// straight to the base setter.
        /// </summary>
        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass3("Actions")]
        public new FdrPrpSubCleaningClass Cleaning
        {
            get
            {
                return base.Cleaning;
            }
            set
            {
                base.Cleaning = value;
            }
        }
    }
}
