/*
 * Shows a my-document folder for group editing in a property grid. It re-declares the enabled,
 * name, path and password settings inherited from FdrPrpMyDocumentClass with `new` to attach an
 * editor and the "Attribute" category. Each accessor forwards to the base, so the base keeps the
 * objects and their Parent links. The only state added is the ApplyMembers switch.
 */
using System;
using GlossaryLibrary;
using System.ComponentModel;

namespace OptionDialog
{
    [global::System.ComponentModel.TypeConverter(typeof(ExpandableObjectConverterGroup))]
    internal class FdrPrpGroupMyDocumentClass : FdrPrpMyDocumentClass, IFdrPrpGroupApplyMembers
    {
        private YesNoType _objApplyMembers = new YesNoType();
        /// <summary>
        /// The attribute order differs from the other group classes but has no effect, since the
        /// same three attributes are applied.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        [CategoryAttributeClass3("GroupConfiguration")]
        [ReadOnlyMust]
        public YesNoType ApplyMembers
        {
            get { return _objApplyMembers; }
            set { _objApplyMembers = value; }
        }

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
        /// Name and path are set through the base setters, which store the new object without
        /// assigning its Parent.
        /// </summary>
        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass3("Attribute")]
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
        /// Password is the only entry with a Description, and it is the sub-object the base pushes
        /// OlyDataKeepDl values into.
        /// </summary>
        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass3("Attribute")]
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
