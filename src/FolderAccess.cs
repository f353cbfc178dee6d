namespace OptionDialog
{
    /// <summary>
    /// Access of the running profile to a folder (uiFolderAccess of the property classes). The
    /// A to G save reads the folder for writing when uiFolderAccess is 0, the custom folder save
    /// when it is WRITE, so WRITE is 0.
    /// </summary>
    public enum FolderAccess : uint
    {
        WRITE = 0
    }
}
