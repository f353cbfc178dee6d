/*
 * Shows the backup tray's Enabled, Name, Path and Purge rows for a single user. Each is hidden
 * with new, gets the UIEditorClass editor and a plain CategoryAttributeClass category, and
 * forwards to FdrPrpBackupClass, so every row reads and writes the base's sub-object.
 */
namespace OptionDialog
{
    /// <summary>
    /// User view of the backup tray: the plain category attribute and converter, no ApplyMembers.
    /// </summary>
    [global::System.ComponentModel.TypeConverter(typeof(ExpandableObjectConverterClass))]
    internal class FdrPrpUserBackupClass : FdrPrpBackupClass
    {
        /// <summary>
        /// Only the attributes differ from the base property, and the getter and setter add no
        /// logic of their own.
        /// </summary>
        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass("Attribute")]
        public new FdrPrpSubYesNoLockClass Enabled
        {
            get { return base.Enabled; }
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

        /// <summary>
        /// Purge is the only row in Actions; the other three sit under Attribute.
        /// </summary>
        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass("Actions")]
        public new FdrPrpSubDmPurgeClass Purge
        {
            get { return base.Purge; }
            set { base.Purge = value; }
        }
    }
}
