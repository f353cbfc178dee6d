namespace OptionDialog
{
    /// <summary>
    /// Base of the property classes of one folder of the tree (as against the sub-objects of its
    /// settings); the save walks the folders of this kind for the apply-to-members table.
    /// </summary>
    internal abstract class FdrPrpFolderCoreClass : FdrPrpBaseClass
    {
    }
}
