namespace OptionDialog
{
    /// <summary>
    /// Stored cleaning option (FDComClass.ConvCleaningOption): 1 moves the files to the cleaning
    /// box, which is then shown.
    /// </summary>
    public enum Clean : uint
    {
        WhenPrint = 1
    }
}
