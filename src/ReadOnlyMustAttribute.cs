namespace OptionDialog
{
    /// <summary>
    /// Marks a property that stays editable when the rest of its object is read-only.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Property)]
    internal class ReadOnlyMustAttribute : System.Attribute
    {
    }
}
