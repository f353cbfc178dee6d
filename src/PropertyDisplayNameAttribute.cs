/*
 * Lets a property show a caption other than its code name, and switches grid editing on or off for
 * all wrapped properties at once. PropertyDisplayNameAttribute carries the caption.
 * PropertyDisplayPropertyDescriptor wraps an existing descriptor and forwards value access, type,
 * category and description to it, replacing only DisplayName and IsReadOnly. DisplayName prefers
 * the attribute's caption, and IsReadOnly reads a static group-edit switch set through the
 * ReadOnly property.
 */
using System;

namespace OptionDialog
{
    /// <summary>
    /// 設置property的顯示名稱與名稱無關
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    class PropertyDisplayNameAttribute : Attribute
    {
        private string myPropertyDisplayName;

        public PropertyDisplayNameAttribute(string name): base()
        {
            myPropertyDisplayName = name;
        }

        public string PropertyDisplayName
        {
            get { return myPropertyDisplayName; }
        }
    }
    /// <summary>
    /// base(desc) copies the wrapped descriptor's name and attributes, and the wrapped instance is
    /// also kept for forwarding.
    /// </summary>
    public class PropertyDisplayPropertyDescriptor : System.ComponentModel.PropertyDescriptor
    {
        private System.ComponentModel.PropertyDescriptor oneProperty;
        public PropertyDisplayPropertyDescriptor(System.ComponentModel.PropertyDescriptor desc): base(desc)
        {
            oneProperty = desc;
        }

        public override bool CanResetValue(object component)
        {
            return oneProperty.CanResetValue(component);
        }

        public override global::System.Type ComponentType
        {
            get { return oneProperty.ComponentType; }
        }

        public override object GetValue(object component)
        {
            return oneProperty.GetValue(component);
        }

        public override string Description
        {
            get
            {
                return oneProperty.Description;
            }
        }

        public override string Category
        {
            get
            {
                return oneProperty.Category;
            }
        }
        
        /// <summary>
        /// Static, so setting ReadOnly on any one descriptor changes IsReadOnly for every instance.
        /// </summary>
        private static YesNoType isGroupEdit;
        public YesNoType ReadOnly
        {
            set 
            {
                isGroupEdit = value;
            }
        }

        public override bool IsReadOnly
        {
            get
            {
                // Compares the displayed caption, not the property name. A property captioned
                // "ApplyMembers" stays editable, and ApplyMembers itself loses this exemption if
                // an attribute renames it. Every other property is editable only while the switch
                // is Yes, regardless of the wrapped descriptor's own read-only state.
                if (this.DisplayName == "ApplyMembers")
                {
                    return false;
                }
               

                if (isGroupEdit == YesNoType.Yes)
                    return false;
                return true;
            }
        }

        public override void ResetValue(object component)
        {
            oneProperty.ResetValue(component);
        }

        public override bool ShouldSerializeValue(object component)
        {
            return oneProperty.ShouldSerializeValue(component);
        }

        public override void SetValue(object component, object value)
        {
            oneProperty.SetValue(component, value);
        }

        public override global::System.Type PropertyType
        {
            get { return oneProperty.PropertyType; }
        }

        public override string DisplayName
        {
            get
            {
                // For a property marked PropertyDisplayName("Folder path"), this returns "Folder
                // path". Without the attribute, the lookup yields null and the wrapped
                // descriptor's name is returned.
                PropertyDisplayNameAttribute attr = (PropertyDisplayNameAttribute)oneProperty.Attributes[typeof(PropertyDisplayNameAttribute)];
                if (attr != null)
                    return attr.PropertyDisplayName;
                return oneProperty.DisplayName;
            }
        }
    }
}
