/*
 * Shows a document tray for single-user editing in a property grid. It re-declares the tray's
 * enabled, name and supported-document-type settings with `new`, only to attach an editor and the
 * "Attribute" category. Each accessor forwards to FdrPrpDocumentTrayClass, so all setting objects
 * stay in the base. Unlike the group classes, it has no ApplyMembers switch.
 */
namespace OptionDialog
{
    [global::System.ComponentModel.TypeConverter(typeof(ExpandableObjectConverterClass))]
    internal class FdrPrpUserDocumentTrayClass : FdrPrpDocumentTrayClass
    {
        [CategoryAttributeClass("Attribute")]
        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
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
        [CategoryAttributeClass("Attribute")]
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
        /// <summary>
        /// The supported document type has its own lock type and, like the other entries, is passed
        /// through unchanged.
        /// </summary>
        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass("Attribute")]
        public new FdrPrpSubDocTypeLockClass SupportDocumentType
        {
            get
            {
                return base.SupportDocumentType;
            }
            set
            {
                base.SupportDocumentType = value;
            }
        }
    }
}
