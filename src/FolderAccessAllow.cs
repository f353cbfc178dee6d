namespace OptionDialog
{
    /// <summary>
    /// uiFolderAccess value under which the grid lets a folder's items be edited.
    /// </summary>
    public enum FolderAccessAllow : uint
    {
        Permit = (uint)FolderAccess.WRITE
    }
}
