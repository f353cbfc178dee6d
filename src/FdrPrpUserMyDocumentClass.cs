/*
 * Shows a my-document folder for single-user editing in a property grid. The enabled, name, path
 * and password settings of FdrPrpMyDocumentClass are re-declared with `new`, only to carry an
 * editor and the "Attribute" category. Each accessor forwards to the base, which owns the objects.
 * It matches the group variant except for the converter and category attribute types and the
 * absence of ApplyMembers.
 */
using System;
using System.ComponentModel;
using GlossaryLibrary;

namespace OptionDialog
{
    [global::System.ComponentModel.TypeConverter(typeof(ExpandableObjectConverterClass))]
    internal class FdrPrpUserMyDocumentClass : FdrPrpMyDocumentClass
    {
        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass("Attribute")]
        public new FdrPrpSubYesNoLockClass Enabled
        {
            get
            {
                return base.Enabled;
            }
            // Setting goes through the base setter, which stores the object without touching its
            // Parent.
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
        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass("Attribute")]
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
        /// Password is the only entry given a Description, using the same "MyDocumentPassword"
        /// string as the group variant.
        /// </summary>
        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass("Attribute")]
        [global::System.ComponentModel.Description("MyDocumentPassword")]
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
    }
}
