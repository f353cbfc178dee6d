/*
 * Presents a download-tray folder for group editing in a property grid. It adds an ApplyMembers
 * yes/no value under the "GroupConfiguration" category. It also re-declares each inherited setting
 * with `new`, only to attach grid metadata: a UIEditorClass editor, an "Attribute" or "Actions"
 * category, and a description string. Every re-declared getter and setter forwards to the base
 * member, so the stored objects and any base logic stay in the base class. This type adds no state
 * except ApplyMembers.
 */
using System;

namespace OptionDialog
{
    /// <summary>
    /// The type converter applies to the whole object when it appears as a nested property. The
    /// group form of the converter is chosen here, while the single-user classes in this namespace
    /// use ExpandableObjectConverterClass instead.
    /// </summary>
    [global::System.ComponentModel.TypeConverter(typeof(ExpandableObjectConverterGroup))]
    internal class FdrPrpGroupDmDownloadTrayClass : FdrPrpDmDownloadTrayClass, IFdrPrpGroupApplyMembers, IFdrPrpReadonlyName
    {
        /// <summary>
        /// Backs ApplyMembers; unlike the other settings, this value is stored in this class rather
        /// than in the base.
        /// </summary>
        private YesNoType _objApplyMembers = new YesNoType();
        /// <summary>
        /// ReadOnly(false) marks the property as editable to standard component-model readers.
        /// Separately, PropertyDisplayPropertyDescriptor keeps any property captioned
        /// "ApplyMembers" writable whatever its group-edit switch says.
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
        /// These members hide the base ones rather than override them, so the attributes apply only
        /// when the object is seen as this type. A caller holding a base-typed reference reaches
        /// the base property and none of this metadata.
        /// </summary>
        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass3("Attribute")]
        [global::System.ComponentModel.Description("DownloadTrayEnabled")]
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
        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass3("Attribute")]
        [global::System.ComponentModel.Description("DownloadTrayName")]
        public new FdrPrpSubROStrLockClass Name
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
        [global::System.ComponentModel.Description("DownloadTrayPath")]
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
        /// Ownership is described with the same "DMFolderOwnership" string as the A-to-G folder
        /// group class, not with a download-tray string.
        /// </summary>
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
        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass3("Actions")]
        [global::System.ComponentModel.Description("DownloadTrayAutoDownload")]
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
        /// <summary>
        /// The format conversion, email and FTP settings use their own sub-object types rather than
        /// the plain yes/no lock type. The getter and setter pass the same object through
        /// unchanged.
        /// </summary>
        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass3("Actions")]
        [global::System.ComponentModel.Description("DownloadTrayFormatConv")]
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
        [global::System.ComponentModel.Description("DownloadTrayEmail")]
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
        /// <summary>
        /// The Alt email and FTP entries are separate sub-objects from the primary ones, each with
        /// its own description string.
        /// </summary>
        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass3("Actions")]
        [global::System.ComponentModel.Description("DownloadTrayEmailAlt")]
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
        [global::System.ComponentModel.Description("DownloadTrayFTP")]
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
        [global::System.ComponentModel.Description("DownloadTrayFTPAlt")]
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
        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass3("Actions")]
        [global::System.ComponentModel.Description("DownloadTrayBuckup")]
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
        /// Listed last under "Actions". Like the other entries, it forwards unchanged, so assigning
        /// here passes the new object straight to the base setter.
        /// </summary>
        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass3("Actions")]
        [global::System.ComponentModel.Description("DownloadTrayClean")]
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
