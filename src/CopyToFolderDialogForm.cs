namespace OptionDialog
{
    /// <summary>
    /// Only the folder choice that the rule dialog is told to offer.
    /// </summary>
    public class CopyToFolderDialogForm
    {
        /// <summary>
        /// The folders a destination may be chosen from: FolderAtoG = the folders A to G.
        /// </summary>
        public enum SelectableFolderType
        {
            FolderAtoG
        }
    }
}
