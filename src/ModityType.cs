namespace OptionDialog
{
    /// <summary>
    /// DataType of a row of the page's path change table; 1 is the row of a removed folder.
    /// </summary>
    public enum ModityType : uint
    {
        modify = 2
    }
}
