using OptionManagement;

namespace OptionDialog
{
    /// <summary>
    /// Fixed parents of the custom folders, as stored in a folder's uiParent.
    /// </summary>
    public enum Category : uint
    {
        TMCUSTOMPARENT = (uint)FolderType.TMGeneralBoxF,
        TMINBOXFOLDER = (uint)FolderType.Inbox,
        OTHERTRAYFOLDER = (uint)FolderType.Others
    }
}
