using OptionManagement;

namespace OptionDialog
{
    /// <summary>
    /// Fixed values of the folder property classes: the folder types the editors tell apart, the
    /// glossary (Dl) numbers of the folder names shown in the period dialogs, and the
    /// apply-to-members value under which the grid lets an item be edited.
    /// </summary>
    internal static class DefineFdrPrpOthers
    {
        internal enum ObjectTypes : uint
        {
            DmFinishedObject = (uint)FolderType.Finished,
            TmFinishedObject = (uint)FolderType.FinishedCustom,
            DmBackupObject = (uint)FolderType.BackupTray,
            DmPersonalIndividualTypingObject = (uint)FolderType.ABlock,
            DmPersonalMultiTypingObject = (uint)FolderType.BBlock,
            DmPersonalPCSendObject = (uint)FolderType.CBlock,
            DmPersonalPremierIIIPVObject = (uint)FolderType.DBlock,
            DmPersonalFolder0Object = (uint)FolderType.EBlock,
            DmPersonalFolder1Object = (uint)FolderType.FBlock,
            DmPersonalFolder2Object = (uint)FolderType.GBlock
        }

        internal enum StrCodes
        {
            strFolderDmDownload = 297,
            strFolderDmFinished,
            strFolderDmBackup,
            strFolderDmCustom,
            strFolderDmA,
            strFolderDmB,
            strFolderDmC,
            strFolderDmD,
            strFolderDmE,
            strFolderDmF,
            strFolderDmG,
            strFolderTmFinished,
            strFolderTmSubmitted,
            strFolderTmBackup
        }

        internal enum GroupAllApply : uint
        {
            Permit = (uint)YesNoType.No
        }
    }
}
