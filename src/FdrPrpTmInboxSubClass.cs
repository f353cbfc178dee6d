/*
 * Describes one custom sub folder of the transcriptionist inbox for the property grid as five
 * setting sub-objects, each shown with the UIEditorClass editor under the Attribute or Actions
 * category. Setting OlyDataKeepDl hands the glossary to FormatConversion and Password after the
 * base. Unlike the inbox itself, it derives straight from FdrPrpBaseClass and has no Enabled row.
 * It uses read-only types for Path, FormatConversion and Notification, while Name is the editable
 * string type.
 */
using System;
using GlossaryLibrary;
using System.ComponentModel;

namespace OptionDialog
{
    /// <summary>
    /// Property grid settings of one custom sub folder of the transcriptionist inbox. Each option is
    /// a sub-object created with its field, so the getters never return null on a new instance.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverterClass))]
    internal class FdrPrpTmInboxSubClass : FdrPrpBaseClass
    {
        private FdrPrpSubStrLockClass _objName = new FdrPrpSubStrLockClass();
        private FdrPrpSubROPathLockClass _objPath = new FdrPrpSubROPathLockClass();
        private FdrPrpSubPasswordLockClass _objPassword = new FdrPrpSubPasswordLockClass();
        private FdrPrpSubDmROFormatConversionClass _objFormatConversion = new FdrPrpSubDmROFormatConversionClass();
        private FdrPrpSubYesNoROLockClass _objNotification = new FdrPrpSubYesNoROLockClass();

        /// <summary>
        /// Every sub-object gets this folder as its Parent.
        /// </summary>
        public FdrPrpTmInboxSubClass()
        {
            // This runs after the field initialisers, so each Parent is set on the object the
            // getter will hand out until a setter replaces it.
            _objName.Parent = this;
            _objPath.Parent = this;
            _objPassword.Parent = this;
            _objFormatConversion.Parent = this;
            _objNotification.Parent = this;
        }

        /// <summary>
        /// Pushes the glossary to the sub-objects whose editors and texts need it.
        /// </summary>
        protected internal override api OlyDataKeepDl
        {
            get { return base.OlyDataKeepDl; }
            set
            {
                // Name, Path and Notification are not given the glossary, and the getter reports
                // only the base's value.
                base.OlyDataKeepDl = value;
                _objFormatConversion.OlyDataKeepDl = value;
                _objPassword.OlyDataKeepDl = value;
            }
        }

        /// <summary>
        /// Setters here keep the given object as is, including null, and do not reset its Parent.
        /// </summary>
        [CategoryAttributeClass("Attribute")]
        [Description("FolderAtoGName")]
        [Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
        public FdrPrpSubStrLockClass Name
        {
            get { return _objName; }
            set { _objName = value; }
        }

        [CategoryAttributeClass("Attribute")]
        [Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
        public FdrPrpSubROPathLockClass Path
        {
            get { return _objPath; }
            set { _objPath = value; }
        }

        [CategoryAttributeClass("Attribute")]
        [Description("TMFolderPassword")]
        [Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
        public FdrPrpSubPasswordLockClass Password
        {
            get { return _objPassword; }
            set { _objPassword = value; }
        }

        [CategoryAttributeClass("Actions")]
        [Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
        public FdrPrpSubDmROFormatConversionClass FormatConversion
        {
            get { return _objFormatConversion; }
            set { _objFormatConversion = value; }
        }

        [CategoryAttributeClass("Actions")]
        [Description("FolderNotification")]
        [Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
        public FdrPrpSubYesNoROLockClass Notification
        {
            get { return _objNotification; }
            set { _objNotification = value; }
        }

        /// <summary>
        /// These uint and bool properties default to 0 and false, and nothing in this class reads
        /// or sets them.
        /// </summary>
        internal bool blnIsNewFolder { get; set; }
        internal uint uiParentFolder { get; set; }
        internal uint uiCustomNumer { get; set; }
        internal uint uiFolderType { get; set; }
        internal uint uiCfgParentType { get; set; }
        /// <summary>
        /// There are four lock flags, for Enabled, Path, FormatConversion and Notification, and
        /// none for Name or Password. The flags are never copied to or from the sub-objects.
        /// </summary>
        internal bool blnEnabledLocked { get; set; }
        internal bool blnPathLocked { get; set; }
        internal bool blnFormatConversionLocked { get; set; }
        internal bool blnNotificationLocked { get; set; }
    }
}
