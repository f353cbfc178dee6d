namespace OptionDialog
{
    internal abstract class FdrPrpFolderCoreClass : FdrPrpBaseClass { }
}
