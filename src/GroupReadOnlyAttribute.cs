namespace OptionDialog
{
    /// <summary>
    /// Marks a property made read-only because its group does not apply to the members.
    /// </summary>
    internal class GroupReadOnlyAttribute : System.Attribute
    {
    }
}
