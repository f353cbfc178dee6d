/*
 * Re-declares the document tray's Enabled, Name and SupportDocumentType rows with new, adding the
 * UIEditorClass editor and the Attribute category of CategoryAttributeClass3. Each forwards to
 * FdrPrpDocumentTrayClass, so the group view and its base read and write the same sub-object.
 */
namespace OptionDialog
{
    /// <summary>
    /// Group view of the document tray: the group converter and category attribute, and ApplyMembers.
    /// </summary>
    [global::System.ComponentModel.TypeConverter(typeof(ExpandableObjectConverterGroup))]
    internal class FdrPrpGroupDocumentTrayClass : FdrPrpDocumentTrayClass, IFdrPrpGroupApplyMembers
    {
        /// <summary>
        /// ApplyMembers lives only in this view, under GroupConfiguration. It has no Parent and is
        /// not passed OlyDataKeepDl when the base pushes the glossary.
        /// </summary>
        private YesNoType _objApplyMembers = new YesNoType();
        [ReadOnlyMust]
        [CategoryAttributeClass3("GroupConfiguration")]
        [global::System.ComponentModel.ReadOnly(false)]
        public YesNoType ApplyMembers
        {
            get { return _objApplyMembers; }
            set { _objApplyMembers = value; }
        }

        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass3("Attribute")]
        public new FdrPrpSubYesNoLockClass Enabled
        {
            get { return base.Enabled; }
            set { base.Enabled = value; }
        }

        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass3("Attribute")]
        public new FdrPrpSubROStrLockClass Name
        {
            get { return base.Name; }
            set { base.Name = value; }
        }

        /// <summary>
        /// SupportDocumentType still receives the glossary through the base setter, since this
        /// property only forwards.
        /// </summary>
        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass3("Attribute")]
        public new FdrPrpSubDocTypeLockClass SupportDocumentType
        {
            get { return base.SupportDocumentType; }
            set { base.SupportDocumentType = value; }
        }
    }
}
