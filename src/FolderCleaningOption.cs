namespace OptionDialog
{
    /// <summary>
    /// What cleaning does with an old file. The values are the option codes of
    /// FDComClass.ConvCleaningOption.
    /// </summary>
    public enum FolderCleaningOption : uint
    {
        MoveToTrashBox = 1,
        Delete = 2
    }
}
