namespace OptionDialog
{
    /// <summary>
    /// Converter of the user folder property objects.
    /// </summary>
    internal class TypeConverterClass : ExpandableObjectConverterClass
    {
    }
}
