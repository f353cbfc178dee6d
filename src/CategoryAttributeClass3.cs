namespace OptionDialog
{
    /// <summary>
    /// Category of a group folder property; "GroupConfiguration" holds ApplyMembers.
    /// </summary>
    internal class CategoryAttributeClass3 : CategoryAttributeClass
    {
        public CategoryAttributeClass3(string value)
            : base(value)
        {
        }
    }
}
