/*
 * Shows a finished folder for single-user editing in a property grid. It re-declares the enabled,
 * name, path and cleaning settings of FdrPrpFinishedClass with `new`. This attaches an editor and
 * a category to each, plus a description for two of them. Each accessor forwards to the base,
 * which holds the objects and links them to the instance.
 */
using System;
using GlossaryLibrary;
using System.ComponentModel;

namespace OptionDialog
{
    /// <summary>
    /// Uses the non-group converter and CategoryAttributeClass, where the group counterpart uses
    /// the group converter and CategoryAttributeClass3.
    /// </summary>
    [global::System.ComponentModel.TypeConverter(typeof(ExpandableObjectConverterClass))]
    internal class FdrPrpUserFinishedClass : FdrPrpFinishedClass
    {
        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass("Attribute")]
        [global::System.ComponentModel.Description("SentItemEnabled")]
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
        /// The base Cleaning setter gives an unparented replacement this instance as its Parent.
        /// </summary>
        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass("Actions")]
        [global::System.ComponentModel.Description("FinishedTrayClean")]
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
