/*
 * Gives property-grid categories their shown text. The category names "Attribute" and "Actions"
 * take texts held by FolderDesignSettingUC, and any other name goes to the standard
 * CategoryAttribute lookup.
 */
namespace OptionDialog
{
    /// <summary>
    /// Category of a folder property: "Attribute" and "Actions" show the folder design texts.
    /// </summary>
    internal class CategoryAttributeClass : System.ComponentModel.CategoryAttribute
    {
        public CategoryAttributeClass(string value)
            : base(value)
        {
        }

        /// <summary>
        /// CategoryAttribute calls this when its Category is first read, and the result becomes the
        /// shown name.
        /// </summary>
        protected override string GetLocalizedString(string value)
        {
            string resString = string.Empty;
            switch (value)
            {
                case "Attribute":
                    resString = FolderDesignSettingUC.strAttribute;
                    break;
                case "Actions":
                    resString = FolderDesignSettingUC.strActions;
                    break;
            }

            // An unmatched name, or a static text that is null or empty, falls back to the base
            // lookup.
            if (string.IsNullOrEmpty(resString))
            {
                resString = base.GetLocalizedString(value);
            }

            return resString;
        }
    }
}
