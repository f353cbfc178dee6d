namespace OptionDialog
{
    /// <summary>
    /// Converter of the group folder property objects.
    /// </summary>
    internal class ExpandableObjectConverterGroup : ExpandableObjectConverterClass
    {
    }
}
