/*
 * Redeclares six inbox properties of FdrPrpTmInboxClass with new so the property grid shows each
 * with a UIEditorClass editor and a category, either Attribute or Actions, while every getter and
 * setter forwards to the base member, so the stored values are those of the base class.
 */
namespace OptionDialog
{
    /// <summary>
    /// User view of the transcriptionist inbox: the plain category attribute and converter, no
    /// ApplyMembers.
    /// </summary>
    [global::System.ComponentModel.TypeConverter(typeof(ExpandableObjectConverterClass))]
    internal class FdrPrpUserTmInboxClass : FdrPrpTmInboxClass
    {
        /// <summary>
        /// Hiding with new adds no storage of its own: reads and writes still go through
        /// base.Enabled, so the attributes here change only how the grid presents the value.
        /// </summary>
        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass("Attribute")]
        public new FdrPrpSubYesNoLockClass Enabled
        {
            get { return base.Enabled; }
            // Assigning through this property or through a base-class reference reaches the same
            // value.
            set { base.Enabled = value; }
        }

        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass("Attribute")]
        public new FdrPrpSubROStrLockClass Name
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

        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass("Attribute")]
        [global::System.ComponentModel.Description("TMFolderPassword")]
        public new FdrPrpSubPasswordLockClass Password
        {
            get { return base.Password; }
            set { base.Password = value; }
        }

        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass("Actions")]
        public new FdrPrpSubFormatConversionClass FormatConversion
        {
            get { return base.FormatConversion; }
            set { base.FormatConversion = value; }
        }

        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass("Actions")]
        [global::System.ComponentModel.Description("FolderNotification")]
        public new FdrPrpSubYesNoLockClass Notification
        {
            get { return base.Notification; }
            set { base.Notification = value; }
        }
    }
}
