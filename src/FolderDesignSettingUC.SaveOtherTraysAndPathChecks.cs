/*
 * Moves folder settings between the dialog's per-folder property objects and the option cache, and
 * checks proposed folder paths against the paths already registered. Each SetData overload reads
 * the CfgFdFolder record for a folder type from CacheOptMgr, overwrites the fields that its
 * property kind carries, applies group-member and lock data, and writes the record back. Each
 * returns false as soon as a cache call does not answer cNORMAL. The path checks read paths from
 * _hstProperties or GetAllRegisteredPaths and use CheckParentFolderBelonging for ancestor tests.
 * The SetFolderPrpInfo overloads fill a sub-folder property object from its parent entry in
 * _hstProperties, keyed by folder type, and record which configuration type counts as that
 * sub-folder's parent.
 */
using System;
using System.Windows.Forms;
using System.IO;
using OptionManagement;

namespace OptionDialog
{
    /// <summary>
    /// フォルダデザイン設定UR
    /// </summary>
    public partial class FolderDesignSettingUC : SettingUC
    {
        #region フォルダのデータ転送用メソッド
        /// <summary>
        /// オプション情報の登録
        /// </summary>
        /// <param name="uiFolderType"></param>
        /// <param name="objData"></param>
        /// <returns></returns>
        private bool SetData(uint uiFolderType, FdrPrpFinishedClass objData)
        {
            // Filled by the cache read below; its fields are only changed after that read reports
            // cNORMAL.
            CfgFdFolder objSrcCfgFdFolder;

            // Starts from the cached record rather than a new one, so any field this overload does
            // not assign keeps its cached value when the record is written back.
            Return objRet = CacheOptMgr.GetCfgFdFolder(uiFolderType, false,
                                                    out objSrcCfgFdFolder);
            if (objRet != Return.cNORMAL)
            {
                // A failed read returns before anything is changed or written, so the cache keeps
                // its previous state for this folder type.
                return false;
            }

            // 全フォルダ設定
            objSrcCfgFdFolder.uiApplytothemembers = SetGroupApplyMembersData(objData, objSrcCfgFdFolder.uiApplytothemembers);
            // Enabled and the cleaning flag and period are cast straight to uint, while the unit
            // and option go through FDComClass converters, so those two fields are stored in
            // whatever encoding the converters produce rather than as the dialog's values.
            objSrcCfgFdFolder.uiEnabled = (uint)objData.Enabled.Enabled;
            objSrcCfgFdFolder.strName = objData.Name.Name;
            objSrcCfgFdFolder.strPath = objData.Path.Path;
            objSrcCfgFdFolder.uiCleaning = (uint)objData.Cleaning.Enabled;
            objSrcCfgFdFolder.uiCleaningPeriod = (uint)objData.Cleaning.Period;
            // ConvUnit is the same conversion the backup overload uses for its purge unit.
            objSrcCfgFdFolder.uiCleaningUnit = FDComClass.ConvUnit(objData.Cleaning.Unit);
            objSrcCfgFdFolder.uiCleaningOption = FDComClass.ConvCleaningOption(objData.Cleaning.Option);

            // ロック情報設定
            SetLockData(objSrcCfgFdFolder, objData);

            // SetLockData has already run on the same record, so the lock fields and the values
            // above reach the cache in this single write.
            objRet = CacheOptMgr.SetCfgFdFolder(objSrcCfgFdFolder);
            if (objRet != Return.cNORMAL)
            {
                // If the write fails the caller gets false, although the record object above has
                // already been modified in memory.
                return false;
            }

            // true only when both the read and the write reported cNORMAL.
            return true;
        }

        /// <summary>
        /// オプション情報の登録
        /// </summary>
        /// <param name="uiFolderType"></param>
        /// <param name="objData"></param>
        /// <returns></returns>
        private bool SetData(uint uiFolderType, FdrPrpBackupClass objData)
        {
            // Same read, modify and write sequence as the overload above, but this one carries
            // purge settings instead of cleaning settings.
            CfgFdFolder objSrcCfgFdFolder;

            // Reads the existing record so that fields not set here, such as the cleaning fields,
            // keep their cached values.
            Return objRet = CacheOptMgr.GetCfgFdFolder(uiFolderType, false,
                                                    out objSrcCfgFdFolder);
            if (objRet != Return.cNORMAL)
            {
                // Nothing is written when the read fails.
                return false;
            }

            // 全フォルダ設定
            objSrcCfgFdFolder.uiApplytothemembers = SetGroupApplyMembersData(objData, objSrcCfgFdFolder.uiApplytothemembers);
            // Enabled and the purge flag and period are cast to uint; the purge unit is converted
            // with FDComClass.ConvUnit.
            objSrcCfgFdFolder.uiEnabled = (uint)objData.Enabled.Enabled;
            objSrcCfgFdFolder.strName = objData.Name.Name;
            objSrcCfgFdFolder.strPath = objData.Path.Path;
            objSrcCfgFdFolder.uiPurge = (uint)objData.Purge.Enabled;
            objSrcCfgFdFolder.uiPurgePeriod = (uint)objData.Purge.Period;
            objSrcCfgFdFolder.uiPurgeUnit = FDComClass.ConvUnit(objData.Purge.Unit);

            // ロック情報設定
            SetLockData(objSrcCfgFdFolder, objData);

            // The lock data applied above is stored together with the purge values in this write.
            objRet = CacheOptMgr.SetCfgFdFolder(objSrcCfgFdFolder);
            if (objRet != Return.cNORMAL)
            {
                return false;
            }

            // true only after both cache calls return cNORMAL.
            return true;
        }

        /// <summary>
        /// オプション情報の登録
        /// </summary>
        /// <param name="uiFolderType"></param>
        /// <param name="objData"></param>
        /// <returns></returns>
        private bool SetData(uint uiFolderType, FdrPrpOtherTrayClass objData)
        {
            // Same sequence as the other SetData overloads, limited to the enabled flag, name and
            // path.
            CfgFdFolder objSrcCfgFdFolder;

            // Any field this overload does not assign comes back unchanged from the cache.
            Return objRet = CacheOptMgr.GetCfgFdFolder(uiFolderType, false,
                                                    out objSrcCfgFdFolder);
            if (objRet != Return.cNORMAL)
            {
                return false;
            }

            // 全フォルダ設定
            objSrcCfgFdFolder.uiApplytothemembers = SetGroupApplyMembersData(objData, objSrcCfgFdFolder.uiApplytothemembers);
            // Only these three fields, plus the group-member and lock data, are changed in the
            // cached record for this folder type.
            objSrcCfgFdFolder.uiEnabled = (uint)objData.Enabled.Enabled;
            objSrcCfgFdFolder.strName = objData.Name.Name;
            objSrcCfgFdFolder.strPath = objData.Path.Path;

            // ロック情報設定
            SetLockData(objSrcCfgFdFolder, objData);

            // Stores the record, including the lock fields that SetLockData set just before.
            objRet = CacheOptMgr.SetCfgFdFolder(objSrcCfgFdFolder);
            if (objRet != Return.cNORMAL)
            {
                return false;
            }

            // true only when both the read and the write succeeded.
            return true;
        }

        /// <summary>
        /// オプション情報の登録
        /// </summary>
        /// <param name="uiFolderType"></param>
        /// <param name="objData"></param>
        /// <returns></returns>
        private bool SetData(uint uiFolderType, FdrPrpDocumentTrayClass objData)
        {
            // Same sequence as the other SetData overloads, but no path is written for this folder
            // kind.
            CfgFdFolder objSrcCfgFdFolder;

            // Because Path is not assigned below, strPath keeps the value that this read returns.
            Return objRet = CacheOptMgr.GetCfgFdFolder(uiFolderType, false,
                                                    out objSrcCfgFdFolder);
            if (objRet != Return.cNORMAL)
            {
                return false;
            }

            // 全フォルダ設定
            objSrcCfgFdFolder.uiApplytothemembers = SetGroupApplyMembersData(objData, objSrcCfgFdFolder.uiApplytothemembers);
            // SupportDocumentType is copied as is into strSupprotDocumentType, the field name the
            // record uses.
            objSrcCfgFdFolder.uiEnabled = (uint)objData.Enabled.Enabled;
            objSrcCfgFdFolder.strName = objData.Name.Name;
            objSrcCfgFdFolder.strSupprotDocumentType = objData.SupportDocumentType.SupportDocumentType;

            // ロック情報設定
            SetLockData(objSrcCfgFdFolder, objData);

            // Writes the record back after SetLockData has applied the lock state.
            objRet = CacheOptMgr.SetCfgFdFolder(objSrcCfgFdFolder);
            if (objRet != Return.cNORMAL)
            {
                return false;
            }

            // true only when both cache calls returned cNORMAL.
            return true;
        }

        /// <summary>
        /// オプション情報の登録
        /// </summary>
        /// <param name="uiFolderType"></param>
        /// <param name="objData"></param>
        /// <returns></returns>
        private bool SetData(uint uiFolderType, FdrPrpMyDocumentClass objData)
        {
            // Same sequence as the other SetData overloads, with a password added to the enabled
            // flag, name and path.
            CfgFdFolder objSrcCfgFdFolder;

            // Reads the current record for this folder type; a failure leaves the cache untouched.
            Return objRet = CacheOptMgr.GetCfgFdFolder(uiFolderType, false,
                                                    out objSrcCfgFdFolder);
            if (objRet != Return.cNORMAL)
            {
                return false;
            }

            // 全フォルダ設定
            objSrcCfgFdFolder.uiApplytothemembers = SetGroupApplyMembersData(objData, objSrcCfgFdFolder.uiApplytothemembers);
            objSrcCfgFdFolder.uiEnabled = (uint)objData.Enabled.Enabled;
            objSrcCfgFdFolder.strName = objData.Name.Name;
            objSrcCfgFdFolder.strPath = objData.Path.Path;
            // The password string is copied into the record unchanged, with no conversion here.
            objSrcCfgFdFolder.strPassword = objData.Password.Password;

            // ロック情報設定
            SetLockData(objSrcCfgFdFolder, objData);

            // Stores the password with the other fields and the lock data in one write.
            objRet = CacheOptMgr.SetCfgFdFolder(objSrcCfgFdFolder);
            if (objRet != Return.cNORMAL)
            {
                return false;
            }

            // true only when both the read and the write returned cNORMAL.
            return true;
        }
        #endregion

        #region ユーザートレイ配下のフォルダ情報取得用メソッド
        /// <summary>
        /// 入力したパスを既にフォルダで所有しているかどうかのチェックをする
        /// </summary>
        /// <param name="strPath">追加または編集するパス</param>
        /// <returns>登録否否</returns>
        private bool CheckFolderPath(string strPath)
        {
            // Compares every registered folder, whether its branch of the tree is expanded or not.
            string strFolderPath = "";
            // Walks every value in _hstProperties, so all folder kinds are checked, not only one
            // branch of the tree.
            foreach (object objOption in this._hstProperties.Values)
            {
                // GetFolderPath gives each entry's path; string == is an ordinal, case-sensitive
                // comparison, so "C:\Data" and "c:\data" or "C:\Data\" are treated as different
                // paths here.
                strFolderPath = GetFolderPath(objOption);
                
                //結果が等しい場合NG
                if (strFolderPath == strPath)
                {
                        // Returns false as soon as any folder holds the same path, which
                        // means the path is already taken. It returns true only when no folder
                        // matches.
                        return false;
                }
            }

            // An empty _hstProperties gives true. Unlike the two checks below, true here means the
            // path is free to use.
            return true;
        }
        
        /// <summary>
        /// 入力したパスに登録済みのフォルダが含まれているかどうかのチェックをする
        /// </summary>
        /// <param name="strPath">追加または編集するパス</param>
        /// <returns>登録否否</returns>
        private bool CheckChildFolderIsRegistered(string strPath)
        {
            // Takes the registered paths from GetAllRegisteredPaths rather than from
            // _hstProperties.
            string[] arrFolderPath = this.GetAllRegisteredPaths();
            // Stays false when the array is empty, so with no registered paths there is no
            // conflict.
            bool blnRes = false;
            foreach (string registPath in arrFolderPath)
            {
                // strPath goes in as the possible ancestor and registPath as the possible
                // descendant, so this is true when a registered folder lies strictly below the
                // input path.
                if (this.CheckParentFolderBelonging(strPath, registPath))
                {
                    blnRes = true;
                    break;
                }
            }

            // true means a conflict was found, which is the opposite sense from CheckFolderPath.
            return blnRes;
        }

        /// <summary>
        /// 入力したパスが既に登録済みのフォルダのサブフォルダかどうかのチェックをする
        /// </summary>
        /// <param name="strPath">追加または編集するパス</param>
        /// <returns>登録否否</returns>
        private bool CheckParentFolderIsRegistered(string strPath)
        {
            // Uses the same list of registered paths as CheckChildFolderIsRegistered.
            string[] arrFolderPath = this.GetAllRegisteredPaths();
            bool blnRes = false;
            foreach (string registPath in arrFolderPath)
            {
                // The arguments are swapped compared with CheckChildFolderIsRegistered: a
                // registered path is tested as the ancestor of the input, so this is true when the
                // input lies inside a folder that is already registered.
                if (this.CheckParentFolderBelonging(registPath, strPath))
                {
                    blnRes = true;
                    break;
                }
            }

            // false when no registered path is an ancestor of strPath, including when the list is
            // empty.
            return blnRes;
        }

        /// <summary>
        /// パスの先祖を辿って比較するメソッド
        /// </summary>
        /// <param name="strPathA"></param>
        /// <param name="strPathB"></param>
        /// <returns></returns>
        private bool CheckParentFolderBelonging(string strPathA, string strPathB)
        {
            // An ancestor must be strictly shorter than its descendant, so two equal paths return
            // false here. Both arguments must be non-null because Length is read on each.
            if (strPathA.Length >= strPathB.Length)
            {
                return false;
            }

            // Splitting on the platform separator gives the segment counts that drive the trimming
            // loop below.
            string[] srcPathAParent = strPathA.Split(Path.DirectorySeparatorChar);
            string[] srcPathBParent = strPathB.Split(Path.DirectorySeparatorChar);

            // On Windows, "C:\Data" splits into 2 segments and "C:\" also into 2, because the
            // trailing separator leaves an empty last segment.
            int LenA = srcPathAParent.Length;
            int LenB = srcPathBParent.Length;

            //長さが同じになるまでパスを遡る
            while (LenA < LenB)
            {
                // Drops B's last segment on each pass. For A = "C:\Data" (2 segments) and B =
                // "C:\Data\Sub\X" (4 segments), B becomes "C:\Data\Sub" and then "C:\Data", and
                // the loop stops at 2 segments.
                strPathB = strPathB.Substring(0, strPathB.LastIndexOf(Path.DirectorySeparatorChar));
                // Recounts B after each cut so the loop ends once B has no more segments than A.
                LenB = strPathB.Split(Path.DirectorySeparatorChar).Length;
            }

            //ルート同士の比較の為ここで比較
            if (strPathA == strPathB)
            {
                // Continuing the example, the trimmed B equals "C:\Data", so A is an ancestor and
                // the method returns true.
                return true;
            }
            
            // Handles an A that ends in a separator, such as a drive root. For A = "C:\" (segments
            // "C:" and "") and B = "C:\Data" (2 segments), no trimming happens and A != B, but A
            // ends in a separator and both first segments are "C:", so the result is true. In this
            // case only the first segments are compared.
            if (strPathA[strPathA.Length - 1] == Path.DirectorySeparatorChar && srcPathAParent[0] ==
                 srcPathBParent[0])
            {
                return true;
            }

            // Reached when the trimmed B differs from A and A does not end with a separator that
            // matches B's first segment.
            return false;
        }

        /// <summary>
        /// ユーザートレイ配下のその他用トレイサブ階層オプションの情報を設定
        /// </summary>
        /// <param name="objFolder"></param>
        /// <param name="uiFolderType"></param>
        private void SetFolderPrpInfo(FdrPrpOtherTraySubClass objFolder, uint uiFolderType)
        {
            // The top other tray is stored as FdrPrpOtherTrayClass and every deeper level as
            // FdrPrpOtherTraySubClass, so the folder type decides which cast below applies.
            if (uiFolderType == (uint)FolderType.cOTHERBASKETTRAY)
            {
                // The cast throws if the entry stored under this key is of another type.
                FdrPrpOtherTrayClass objOBFolder = (FdrPrpOtherTrayClass)this._hstProperties[uiFolderType];

                // Copies the enabled and path values together with their lock states, so the new
                // sub-folder starts out with the same locked or unlocked state as its parent.
                objFolder.Enabled.Enabled = objOBFolder.Enabled.Enabled;
                objFolder.Enabled.Locked = objOBFolder.Enabled.Locked;
                objFolder.Path.Path = objOBFolder.Path.Path;
                objFolder.Path.Locked = objOBFolder.Path.Locked;
                objFolder.blnEnabledLocked = objOBFolder.blnEnabledLocked;
                objFolder.blnPathLocked = objOBFolder.blnPathLocked;
                // A child of the top tray records the tray's own type constant as its
                // configuration parent.
                objFolder.uiCfgParentType = (uint)FolderType.cOTHERBASKETTRAY;
            }
            else
            {
                // In this branch the parent is itself a sub-folder, so its entry is read as
                // FdrPrpOtherTraySubClass.
                FdrPrpOtherTraySubClass objOBSubFolder = (FdrPrpOtherTraySubClass)this._hstProperties[uiFolderType];

                objFolder.Enabled.Enabled = objOBSubFolder.Enabled.Enabled;
                objFolder.Enabled.Locked = objOBSubFolder.Enabled.Locked;
                objFolder.Path.Path = objOBSubFolder.Path.Path;
                objFolder.Path.Locked = objOBSubFolder.Path.Locked;
                objFolder.blnEnabledLocked = objOBSubFolder.blnEnabledLocked;
                objFolder.blnPathLocked = objOBSubFolder.blnPathLocked;
                // A nested child records the parent's uiFolderType, which chains each level to the
                // one directly above it.
                objFolder.uiCfgParentType = objOBSubFolder.uiFolderType;
            }
        }

        /// <summary>
        /// ユーザートレイ配下のドキュメント管理用トレイサブ階層オプションの情報を設定
        /// </summary>
        /// <param name="objFolder"></param>
        /// <param name="uiFolderType"></param>
        private void SetFolderPrpInfo(FdrPrpTmInboxSubClass objFolder, uint uiFolderType)
        {
            // As with the other tray, the top inbox tray and its sub-levels are stored as
            // different classes, so the folder type selects the cast.
            if (uiFolderType == (uint)FolderType.cTMINBOXTRAY)
            {
                // Throws InvalidCastException if the entry under this key is not an
                // FdrPrpTmInboxClass.
                FdrPrpTmInboxClass objTMInboxFolder = (FdrPrpTmInboxClass)this._hstProperties[uiFolderType];
                objFolder.Path.Path = objTMInboxFolder.Path.Path;
                objFolder.Path.Locked = objTMInboxFolder.Path.Locked;
                // A new format-conversion object is built and filled field by field, so objFolder
                // gets its own instance instead of sharing the parent's.
                FdrPrpSubDmROFormatConversionClass objFrmtConvRO = new FdrPrpSubDmROFormatConversionClass();
                objFrmtConvRO.Attribute = objTMInboxFolder.FormatConversion.Attribute;
                objFrmtConvRO.Enabled = objTMInboxFolder.FormatConversion.Enabled;
                objFrmtConvRO.Format = objTMInboxFolder.FormatConversion.Format;
                objFrmtConvRO.Locked = objTMInboxFolder.FormatConversion.Locked;
                objFrmtConvRO.OriginalDeletion = objTMInboxFolder.FormatConversion.OriginalDeletion;
                objFrmtConvRO.OlyDataKeepDl = objTMInboxFolder.FormatConversion.OlyDataKeepDl;
                // Replaces whatever FormatConversion object objFolder held before this call.
                objFolder.FormatConversion = objFrmtConvRO;
                // Notification and password are copied with their Locked, LockFixed and
                // OlyDataKeepDl values, so the child's lock state matches the parent's.
                objFolder.Notification.Enabled = objTMInboxFolder.Notification.Enabled;
                objFolder.Notification.Locked = objTMInboxFolder.Notification.Locked;
                objFolder.Notification.LockFixed = objTMInboxFolder.Notification.LockFixed;
                objFolder.Notification.OlyDataKeepDl = objTMInboxFolder.Notification.OlyDataKeepDl;
                objFolder.Password.Password = objTMInboxFolder.Password.Password;
                objFolder.Password.Locked = objTMInboxFolder.Password.Locked;
                objFolder.Password.LockFixed = objTMInboxFolder.Password.LockFixed;
                objFolder.Password.OlyDataKeepDl = objTMInboxFolder.Password.OlyDataKeepDl;
                objFolder.blnEnabledLocked = objTMInboxFolder.blnEnabledLocked;
                objFolder.blnPathLocked = objTMInboxFolder.blnPathLocked;
                objFolder.blnFormatConversionLocked = objTMInboxFolder.blnFormatConversionLocked;
                objFolder.blnNotificationLocked = objTMInboxFolder.blnNotificationLocked;
                // A child of the top inbox tray records the tray's type constant as its
                // configuration parent.
                objFolder.uiCfgParentType = (uint)FolderType.cTMINBOXTRAY;
            }
            else
            {
                // Here the parent is a sub-folder, so its entry is read as FdrPrpTmInboxSubClass.
                FdrPrpTmInboxSubClass objTMSubFolder = (FdrPrpTmInboxSubClass)this._hstProperties[uiFolderType];
                objFolder.Path.Path = objTMSubFolder.Path.Path;
                objFolder.Path.Locked = objTMSubFolder.Path.Locked;
                // As in the branch above, a separate format-conversion instance is built for the
                // child.
                FdrPrpSubDmROFormatConversionClass objFrmtConvRO = new FdrPrpSubDmROFormatConversionClass();
                objFrmtConvRO.Attribute = objTMSubFolder.FormatConversion.Attribute;
                objFrmtConvRO.Enabled = objTMSubFolder.FormatConversion.Enabled;
                objFrmtConvRO.Format = objTMSubFolder.FormatConversion.Format;
                objFrmtConvRO.Locked = objTMSubFolder.FormatConversion.Locked;
                objFrmtConvRO.OriginalDeletion = objTMSubFolder.FormatConversion.OriginalDeletion;
                objFrmtConvRO.OlyDataKeepDl = objTMSubFolder.FormatConversion.OlyDataKeepDl;
                objFolder.FormatConversion = objFrmtConvRO;
                objFolder.Notification.Enabled = objTMSubFolder.Notification.Enabled;
                objFolder.Notification.Locked = objTMSubFolder.Notification.Locked;
                objFolder.Notification.LockFixed = objTMSubFolder.Notification.LockFixed;
                objFolder.Notification.OlyDataKeepDl = objTMSubFolder.Notification.OlyDataKeepDl;
                objFolder.Password.Password = objTMSubFolder.Password.Password;
                objFolder.Password.Locked = objTMSubFolder.Password.Locked;
                objFolder.Password.LockFixed = objTMSubFolder.Password.LockFixed;
                objFolder.Password.OlyDataKeepDl = objTMSubFolder.Password.OlyDataKeepDl;
                // Only this branch copies the Name lock state, because only a sub-folder parent of
                // this class has one to pass on.
                objFolder.Name.LockFixed = objTMSubFolder.Name.LockFixed;
                objFolder.Name.Locked = objTMSubFolder.Name.Locked;
                objFolder.blnEnabledLocked = objTMSubFolder.blnEnabledLocked;
                objFolder.blnPathLocked = objTMSubFolder.blnPathLocked;
                objFolder.blnFormatConversionLocked = objTMSubFolder.blnFormatConversionLocked;
                objFolder.blnNotificationLocked = objTMSubFolder.blnNotificationLocked;
                // A nested child records the parent's uiFolderType as its configuration parent.
                objFolder.uiCfgParentType = objTMSubFolder.uiFolderType;
            }
        }

        /// <summary>
        /// ユーザートレイ配下のハードディスク管理用トレイサブ階層オプションの情報を設定
        /// </summary>
        /// <param name="objFolder"></param>
        /// <param name="uiFolderType"></param>
        /// <param name="blnTopCustom"></param>
        private void SetFolderPrpInfo(FdrPrpDmCustomSubFolderClass objFolder,
                                        uint uiFolderType, bool blnTopCustom)
        {
            // Three cases are tried in order: the fixed range cDMAFOLDER to cDMGFOLDER, a
            // top-level custom folder chosen by blnTopCustom, and then any type at or above
            // cCUSTOMFOLDER. A type in the fixed range takes the first branch even if blnTopCustom
            // is true, and when none of the three match, objFolder is left unchanged.
            if (uiFolderType >= (uint)FolderType.cDMAFOLDER &&
                uiFolderType <= (uint)FolderType.cDMGFOLDER)
            {
                // Entries in the fixed range are stored as FdrPrpDmFolderAtoGClass; the cast
                // throws if another type is stored under this key.
                FdrPrpDmFolderAtoGClass blnPrp = (FdrPrpDmFolderAtoGClass)this._hstProperties[uiFolderType];
                objFolder.Enabled.Enabled = blnPrp.Enabled.Enabled;
                objFolder.Enabled.Locked = blnPrp.Enabled.Locked;
                objFolder.Encryption.Enabled = blnPrp.Encryption.Enabled;
                objFolder.Encryption.Locked = blnPrp.Encryption.Locked;
                // Lock flags derived from Locked == YesNoType.Yes here are set again further down
                // from the parent's own flags.
                objFolder.blnEncryptionLocked = blnPrp.Encryption.Locked == YesNoType.Yes ? true : false;
                // Parent keeps a reference to the parent's property object itself, not a copy of
                // it.
                objFolder.Parent = blnPrp;

                // Each read-only settings group gets a new object filled field by field, so the
                // child never shares these instances with the parent.
                FdrPrpSubDmROCleaningClass objCleaningRO = new FdrPrpSubDmROCleaningClass();
                objCleaningRO.Enabled = blnPrp.Cleaning.Enabled;
                objCleaningRO.Locked = blnPrp.Cleaning.Locked;
                objCleaningRO.Option = blnPrp.Cleaning.Option;
                objCleaningRO.Period = blnPrp.Cleaning.Period;
                objCleaningRO.Unit = blnPrp.Cleaning.Unit;
                objCleaningRO.Locked = blnPrp.Cleaning.Locked;
                // Only this branch carries CacheOptionManager and OlyDataKeepDl into the cleaning,
                // e-mail and FTP copies; the two custom branches below leave them at the new
                // objects' defaults.
                objCleaningRO.CacheOptionManager = blnPrp.Cleaning.CacheOptionManager;
                objCleaningRO.OlyDataKeepDl = blnPrp.Cleaning.OlyDataKeepDl;
                objFolder.Cleaning = objCleaningRO;
                // The format-conversion copy takes OlyDataKeepDl in all three branches.
                FdrPrpSubDmROFormatConversionClass objFrmtConvRO = new FdrPrpSubDmROFormatConversionClass();
                objFrmtConvRO.Attribute = blnPrp.FormatConversion.Attribute;
                objFrmtConvRO.Enabled = blnPrp.FormatConversion.Enabled;
                objFrmtConvRO.Locked = blnPrp.FormatConversion.Locked;
                objFrmtConvRO.Format = blnPrp.FormatConversion.Format;
                objFrmtConvRO.Locked = blnPrp.FormatConversion.Locked;
                objFrmtConvRO.OriginalDeletion = blnPrp.FormatConversion.OriginalDeletion;
                objFrmtConvRO.OlyDataKeepDl = blnPrp.FormatConversion.OlyDataKeepDl;
                objFolder.FormatConversion = objFrmtConvRO;
                objFolder.Ownership.Enabled = blnPrp.Ownership.Enabled;
                objFolder.Ownership.Locked = blnPrp.Ownership.Locked;
                objFolder.blnOwnershipLocked = blnPrp.Ownership.Locked == YesNoType.Yes ? true : false;
                objFolder.Password.Password = blnPrp.Password.Password;
                objFolder.Password.Locked = blnPrp.Password.Locked;

                objFolder.Path.Path = blnPrp.Path.Path;
                objFolder.Path.Locked = blnPrp.Path.Locked;

                // The main and alternate e-mail settings are copied into two separate objects with
                // the same field list.
                FdrPrpSubDmROAutoSubmitEmailClass objASEmailRO = new FdrPrpSubDmROAutoSubmitEmailClass();
                objASEmailRO.BCC = blnPrp.AutoSendViaEmail.BCC;
                objASEmailRO.Body = blnPrp.AutoSendViaEmail.Body;
                objASEmailRO.CC = blnPrp.AutoSendViaEmail.CC;
                objASEmailRO.Enabled = blnPrp.AutoSendViaEmail.Enabled;
                objASEmailRO.Locked = blnPrp.AutoSendViaEmail.Locked;
                objASEmailRO.Profile = blnPrp.AutoSendViaEmail.Profile;
                objASEmailRO.Prompt = blnPrp.AutoSendViaEmail.Prompt;
                objASEmailRO.Subject = blnPrp.AutoSendViaEmail.Subject;
                objASEmailRO.TO = blnPrp.AutoSendViaEmail.TO;
                objASEmailRO.Locked = blnPrp.AutoSendViaEmail.Locked;
                objASEmailRO.CacheOptionManager = blnPrp.AutoSendViaEmail.CacheOptionManager;
                objASEmailRO.OlyDataKeepDl = blnPrp.AutoSendViaEmail.OlyDataKeepDl;
                objFolder.AutoSendViaEmail = objASEmailRO;
                FdrPrpSubDmROAutoSubmitEmailClass objASEmailAltRO = new FdrPrpSubDmROAutoSubmitEmailClass();
                objASEmailAltRO.BCC = blnPrp.AutoSendViaEmailAlt.BCC;
                objASEmailAltRO.Body = blnPrp.AutoSendViaEmailAlt.Body;
                objASEmailAltRO.CC = blnPrp.AutoSendViaEmailAlt.CC;
                objASEmailAltRO.Enabled = blnPrp.AutoSendViaEmailAlt.Enabled;
                objASEmailAltRO.Locked = blnPrp.AutoSendViaEmailAlt.Locked;
                objASEmailAltRO.Profile = blnPrp.AutoSendViaEmailAlt.Profile;
                objASEmailAltRO.Prompt = blnPrp.AutoSendViaEmailAlt.Prompt;
                objASEmailAltRO.Subject = blnPrp.AutoSendViaEmailAlt.Subject;
                objASEmailAltRO.TO = blnPrp.AutoSendViaEmailAlt.TO;
                objASEmailAltRO.Locked = blnPrp.AutoSendViaEmailAlt.Locked;
                objASEmailAltRO.CacheOptionManager = blnPrp.AutoSendViaEmailAlt.CacheOptionManager;
                objASEmailAltRO.OlyDataKeepDl = blnPrp.AutoSendViaEmailAlt.OlyDataKeepDl;
                objFolder.AutoSendViaEmailAlt = objASEmailAltRO;
                // The FTP settings copy only Enabled, Locked, Profile and Prompt, plus the cache
                // manager and OlyDataKeepDl in this branch.
                FdrPrpSubDmROAutoSubmitFTPClass objASFTPRO = new FdrPrpSubDmROAutoSubmitFTPClass();
                objASFTPRO.Enabled = blnPrp.AutoSendViaFTP.Enabled;
                objASFTPRO.Locked = blnPrp.AutoSendViaFTP.Locked;
                objASFTPRO.Profile = blnPrp.AutoSendViaFTP.Profile;
                objASFTPRO.Prompt = blnPrp.AutoSendViaFTP.Prompt;
                objASFTPRO.Locked = blnPrp.AutoSendViaFTP.Locked;
                objASFTPRO.CacheOptionManager = blnPrp.AutoSendViaFTP.CacheOptionManager;
                objASFTPRO.OlyDataKeepDl = blnPrp.AutoSendViaFTP.OlyDataKeepDl;
                objFolder.AutoSendViaFTP = objASFTPRO;
                FdrPrpSubDmROAutoSubmitFTPClass objASFTPAltRO = new FdrPrpSubDmROAutoSubmitFTPClass();
                objASFTPAltRO.Enabled = blnPrp.AutoSendViaFTPAlt.Enabled;
                objASFTPAltRO.Locked = blnPrp.AutoSendViaFTPAlt.Locked;
                objASFTPAltRO.Profile = blnPrp.AutoSendViaFTPAlt.Profile;
                objASFTPAltRO.Prompt = blnPrp.AutoSendViaFTPAlt.Prompt;
                objASFTPAltRO.Locked = blnPrp.AutoSendViaFTPAlt.Locked;
                objASFTPAltRO.CacheOptionManager = blnPrp.AutoSendViaFTPAlt.CacheOptionManager;
                objASFTPAltRO.OlyDataKeepDl = blnPrp.AutoSendViaFTPAlt.OlyDataKeepDl;
                objFolder.AutoSendViaFTPAlt = objASFTPAltRO;

                // The backup flag and its Locked value are copied here; blnBackupLocked is derived
                // from that Locked value and then set again just below.
                objFolder.Backup.Enabled = blnPrp.Backup.Enabled;
                objFolder.Backup.Locked = blnPrp.Backup.Locked;
                objFolder.blnBackupLocked = blnPrp.Backup.Locked == YesNoType.Yes ? true : false;

                // The parent's own bln*Locked flags are assigned last, so these are the values
                // objFolder keeps, including for backup, encryption and ownership, which were
                // first set from Locked above.
                objFolder.blnBackupLocked = blnPrp.blnBackupLocked;
                objFolder.blnCleaningLocked = blnPrp.blnCleaningLocked;
                objFolder.blnEnabledLocked = blnPrp.blnEnabledLocked;
                objFolder.blnEncryptionLocked = blnPrp.blnEncryptionLocked;
                objFolder.blnFormatConversionLocked = blnPrp.blnFormatConversionLocked;
                objFolder.blnNameLocked = blnPrp.blnNameLocked;
                objFolder.blnOwnershipLocked = blnPrp.blnOwnershipLocked;
                objFolder.blnPasswordLocked = blnPrp.blnPasswordLocked;
                objFolder.blnPathLocked = blnPrp.blnPathLocked;
                objFolder.blnAutoSendViaEmailAltLocked = blnPrp.blnAutoSendViaEmailAltLocked;
                objFolder.blnAutoSendViaEmailLocked = blnPrp.blnAutoSendViaEmailLocked;
                objFolder.blnAutoSendViaFTPAltLocked = blnPrp.blnAutoSendViaFTPAltLocked;
                objFolder.blnAutoSendViaFTPLocked = blnPrp.blnAutoSendViaFTPLocked;
                // For fixed folders the configuration parent is the folder type that was passed
                // in.
                objFolder.uiCfgParentType = uiFolderType;
            }
            else if (blnTopCustom)
            {
                // With blnTopCustom set, the key holds a top-level custom folder stored as
                // FdrPrpDmCustomFolderClass.
                FdrPrpDmCustomFolderClass blnPrp = (FdrPrpDmCustomFolderClass)this._hstProperties[uiFolderType];
                objFolder.Enabled.Enabled = blnPrp.Enabled.Enabled;
                objFolder.Encryption.Enabled = blnPrp.Encryption.Enabled;
                objFolder.Encryption.Locked = blnPrp.Encryption.Locked;
                // The custom folder object itself becomes the child's Parent reference.
                objFolder.Parent = blnPrp;
                // Cleaning is copied without CacheOptionManager and OlyDataKeepDl in this branch.
                FdrPrpSubDmROCleaningClass objCleaningRO = new FdrPrpSubDmROCleaningClass();
                objCleaningRO.Enabled = blnPrp.Cleaning.Enabled;
                objCleaningRO.Locked = blnPrp.Cleaning.Locked;
                objCleaningRO.Option = blnPrp.Cleaning.Option;
                objCleaningRO.Period = blnPrp.Cleaning.Period;
                objCleaningRO.Unit = blnPrp.Cleaning.Unit;
                objCleaningRO.Locked = blnPrp.Cleaning.Locked;
                objFolder.Cleaning = objCleaningRO;
                FdrPrpSubDmROFormatConversionClass objFrmtConvRO = new FdrPrpSubDmROFormatConversionClass();
                objFrmtConvRO.Attribute = blnPrp.FormatConversion.Attribute;
                objFrmtConvRO.Enabled = blnPrp.FormatConversion.Enabled;
                objFrmtConvRO.Locked = blnPrp.FormatConversion.Locked;
                objFrmtConvRO.Format = blnPrp.FormatConversion.Format;
                objFrmtConvRO.Locked = blnPrp.FormatConversion.Locked;
                objFrmtConvRO.OriginalDeletion = blnPrp.FormatConversion.OriginalDeletion;
                objFrmtConvRO.OlyDataKeepDl = blnPrp.FormatConversion.OlyDataKeepDl;
                objFolder.FormatConversion = objFrmtConvRO;
                objFolder.Ownership.Enabled = blnPrp.Ownership.Enabled;
                objFolder.Ownership.Locked = blnPrp.Ownership.Locked;
                objFolder.Password.Password = blnPrp.Password.Password;
                objFolder.Password.Locked = blnPrp.Password.Locked;
                objFolder.Path.Path = blnPrp.Path.Path;
                objFolder.Path.Locked = blnPrp.Path.Locked;
                // The e-mail copies in this branch leave out the cache manager and the
                // OlyDataKeepDl value.
                FdrPrpSubDmROAutoSubmitEmailClass objASEmailRO = new FdrPrpSubDmROAutoSubmitEmailClass();
                objASEmailRO.BCC = blnPrp.AutoSendViaEmail.BCC;
                objASEmailRO.Body = blnPrp.AutoSendViaEmail.Body;
                objASEmailRO.CC = blnPrp.AutoSendViaEmail.CC;
                objASEmailRO.Enabled = blnPrp.AutoSendViaEmail.Enabled;
                objASEmailRO.Locked = blnPrp.AutoSendViaEmail.Locked;
                objASEmailRO.Profile = blnPrp.AutoSendViaEmail.Profile;
                objASEmailRO.Prompt = blnPrp.AutoSendViaEmail.Prompt;
                objASEmailRO.Subject = blnPrp.AutoSendViaEmail.Subject;
                objASEmailRO.TO = blnPrp.AutoSendViaEmail.TO;
                objASEmailRO.Locked = blnPrp.AutoSendViaEmail.Locked;
                objFolder.AutoSendViaEmail = objASEmailRO;
                FdrPrpSubDmROAutoSubmitEmailClass objASEmailAltRO = new FdrPrpSubDmROAutoSubmitEmailClass();
                objASEmailAltRO.BCC = blnPrp.AutoSendViaEmailAlt.BCC;
                objASEmailAltRO.Body = blnPrp.AutoSendViaEmailAlt.Body;
                objASEmailAltRO.CC = blnPrp.AutoSendViaEmailAlt.CC;
                objASEmailAltRO.Enabled = blnPrp.AutoSendViaEmailAlt.Enabled;
                objASEmailAltRO.Locked = blnPrp.AutoSendViaEmailAlt.Locked;
                objASEmailAltRO.Profile = blnPrp.AutoSendViaEmailAlt.Profile;
                objASEmailAltRO.Prompt = blnPrp.AutoSendViaEmailAlt.Prompt;
                objASEmailAltRO.Subject = blnPrp.AutoSendViaEmailAlt.Subject;
                objASEmailAltRO.TO = blnPrp.AutoSendViaEmailAlt.TO;
                objASEmailAltRO.Locked = blnPrp.AutoSendViaEmailAlt.Locked;
                objFolder.AutoSendViaEmailAlt = objASEmailAltRO;
                FdrPrpSubDmROAutoSubmitFTPClass objASFTPRO = new FdrPrpSubDmROAutoSubmitFTPClass();
                objASFTPRO.Enabled = blnPrp.AutoSendViaFTP.Enabled;
                objASFTPRO.Locked = blnPrp.AutoSendViaFTP.Locked;
                objASFTPRO.Profile = blnPrp.AutoSendViaFTP.Profile;
                objASFTPRO.Prompt = blnPrp.AutoSendViaFTP.Prompt;
                objASFTPRO.Locked = blnPrp.AutoSendViaFTP.Locked;
                objFolder.AutoSendViaFTP = objASFTPRO;
                FdrPrpSubDmROAutoSubmitFTPClass objASFTPAltRO = new FdrPrpSubDmROAutoSubmitFTPClass();
                objASFTPAltRO.Enabled = blnPrp.AutoSendViaFTPAlt.Enabled;
                objASFTPAltRO.Locked = blnPrp.AutoSendViaFTPAlt.Locked;
                objASFTPAltRO.Profile = blnPrp.AutoSendViaFTPAlt.Profile;
                objASFTPAltRO.Prompt = blnPrp.AutoSendViaFTPAlt.Prompt;
                objASFTPAltRO.Locked = blnPrp.AutoSendViaFTPAlt.Locked;
                objFolder.AutoSendViaFTPAlt = objASFTPAltRO;
                objFolder.Backup.Enabled = blnPrp.Backup.Enabled;
                objFolder.Backup.Locked = blnPrp.Backup.Locked;
                // The lock flags come straight from the custom folder's own bln*Locked fields.
                objFolder.blnBackupLocked = blnPrp.blnBackupLocked;
                objFolder.blnCleaningLocked = blnPrp.blnCleaningLocked;
                objFolder.blnEnabledLocked = blnPrp.blnEnabledLocked;
                objFolder.blnEncryptionLocked = blnPrp.blnEncryptionLocked;
                objFolder.blnFormatConversionLocked = blnPrp.blnFormatConversionLocked;
                objFolder.blnNameLocked = blnPrp.blnNameLocked;
                objFolder.blnOwnershipLocked = blnPrp.blnOwnershipLocked;
                objFolder.blnPasswordLocked = blnPrp.blnPasswordLocked;
                objFolder.blnPathLocked = blnPrp.blnPathLocked;
                objFolder.blnAutoSendViaEmailAltLocked = blnPrp.blnAutoSendViaEmailAltLocked;
                objFolder.blnAutoSendViaEmailLocked = blnPrp.blnAutoSendViaEmailLocked;
                objFolder.blnAutoSendViaFTPAltLocked = blnPrp.blnAutoSendViaFTPAltLocked;
                objFolder.blnAutoSendViaFTPLocked = blnPrp.blnAutoSendViaFTPLocked;

                // The child of a top-level custom folder records cDMALLFOLDER as its configuration
                // parent, not the custom folder's own type.
                objFolder.uiCfgParentType = (uint)FolderType.cDMALLFOLDER;
            }
            else if (uiFolderType >= cCUSTOMFOLDER)
            {
                // Nested custom folders are stored as FdrPrpDmCustomSubFolderClass, the same class
                // as objFolder.
                FdrPrpDmCustomSubFolderClass blnPrp = (FdrPrpDmCustomSubFolderClass)this._hstProperties[uiFolderType];
                objFolder.Enabled.Enabled = blnPrp.Enabled.Enabled;
                objFolder.Encryption.Enabled = blnPrp.Encryption.Enabled;
                objFolder.Encryption.Locked = blnPrp.Encryption.Locked;
                // Parent points at the sub-folder entry, so a chain of nested custom folders links
                // each level to the one above it.
                objFolder.Parent = blnPrp;
                FdrPrpSubDmROCleaningClass objCleaningRO = new FdrPrpSubDmROCleaningClass();
                objCleaningRO.Enabled = blnPrp.Cleaning.Enabled;
                objCleaningRO.Locked = blnPrp.Cleaning.Locked;
                objCleaningRO.Option = blnPrp.Cleaning.Option;
                objCleaningRO.Period = blnPrp.Cleaning.Period;
                objCleaningRO.Unit = blnPrp.Cleaning.Unit;
                objCleaningRO.Locked = blnPrp.Cleaning.Locked;
                objFolder.Cleaning = objCleaningRO;

                // Unlike the two branches above, this format-conversion copy assigns Locked only
                // once.
                FdrPrpSubDmROFormatConversionClass objFrmtConvRO = new FdrPrpSubDmROFormatConversionClass();
                objFrmtConvRO.Attribute = blnPrp.FormatConversion.Attribute;
                objFrmtConvRO.Enabled = blnPrp.FormatConversion.Enabled;
                objFrmtConvRO.Locked = blnPrp.FormatConversion.Locked;
                objFrmtConvRO.Format = blnPrp.FormatConversion.Format;
                objFrmtConvRO.OriginalDeletion = blnPrp.FormatConversion.OriginalDeletion;
                objFrmtConvRO.OlyDataKeepDl = blnPrp.FormatConversion.OlyDataKeepDl;
                objFolder.FormatConversion = objFrmtConvRO;
                objFolder.Ownership.Enabled = blnPrp.Ownership.Enabled;
                objFolder.Ownership.Locked = blnPrp.Ownership.Locked;
                objFolder.Password.Password = blnPrp.Password.Password;
                objFolder.Password.Locked = blnPrp.Password.Locked;
                objFolder.Path.Path = blnPrp.Path.Path;
                objFolder.Path.Locked = blnPrp.Path.Locked;
                FdrPrpSubDmROAutoSubmitEmailClass objASEmailRO = new FdrPrpSubDmROAutoSubmitEmailClass();
                objASEmailRO.BCC = blnPrp.AutoSendViaEmail.BCC;
                objASEmailRO.Body = blnPrp.AutoSendViaEmail.Body;
                objASEmailRO.CC = blnPrp.AutoSendViaEmail.CC;
                objASEmailRO.Enabled = blnPrp.AutoSendViaEmail.Enabled;
                objASEmailRO.Locked = blnPrp.AutoSendViaEmail.Locked;
                objASEmailRO.Profile = blnPrp.AutoSendViaEmail.Profile;
                objASEmailRO.Prompt = blnPrp.AutoSendViaEmail.Prompt;
                objASEmailRO.Subject = blnPrp.AutoSendViaEmail.Subject;
                objASEmailRO.TO = blnPrp.AutoSendViaEmail.TO;
                objASEmailRO.Locked = blnPrp.AutoSendViaEmail.Locked;
                objFolder.AutoSendViaEmail = objASEmailRO;
                FdrPrpSubDmROAutoSubmitEmailClass objASEmailAltRO = new FdrPrpSubDmROAutoSubmitEmailClass();
                objASEmailAltRO.BCC = blnPrp.AutoSendViaEmailAlt.BCC;
                objASEmailAltRO.Body = blnPrp.AutoSendViaEmailAlt.Body;
                objASEmailAltRO.CC = blnPrp.AutoSendViaEmailAlt.CC;
                objASEmailAltRO.Enabled = blnPrp.AutoSendViaEmailAlt.Enabled;
                objASEmailAltRO.Locked = blnPrp.AutoSendViaEmailAlt.Locked;
                objASEmailAltRO.Profile = blnPrp.AutoSendViaEmailAlt.Profile;
                objASEmailAltRO.Prompt = blnPrp.AutoSendViaEmailAlt.Prompt;
                objASEmailAltRO.Subject = blnPrp.AutoSendViaEmailAlt.Subject;
                objASEmailAltRO.TO = blnPrp.AutoSendViaEmailAlt.TO;
                objASEmailAltRO.Locked = blnPrp.AutoSendViaEmailAlt.Locked;
                objFolder.AutoSendViaEmailAlt = objASEmailAltRO;
                FdrPrpSubDmROAutoSubmitFTPClass objASFTPRO = new FdrPrpSubDmROAutoSubmitFTPClass();
                objASFTPRO.Enabled = blnPrp.AutoSendViaFTP.Enabled;
                objASFTPRO.Locked = blnPrp.AutoSendViaFTP.Locked;
                objASFTPRO.Profile = blnPrp.AutoSendViaFTP.Profile;
                objASFTPRO.Prompt = blnPrp.AutoSendViaFTP.Prompt;
                objASFTPRO.Locked = blnPrp.AutoSendViaFTP.Locked;
                objFolder.AutoSendViaFTP = objASFTPRO;
                FdrPrpSubDmROAutoSubmitFTPClass objASFTPAltRO = new FdrPrpSubDmROAutoSubmitFTPClass();
                objASFTPAltRO.Enabled = blnPrp.AutoSendViaFTPAlt.Enabled;
                objASFTPAltRO.Locked = blnPrp.AutoSendViaFTPAlt.Locked;
                objASFTPAltRO.Profile = blnPrp.AutoSendViaFTPAlt.Profile;
                objASFTPAltRO.Prompt = blnPrp.AutoSendViaFTPAlt.Prompt;
                objASFTPAltRO.Locked = blnPrp.AutoSendViaFTPAlt.Locked;
                objFolder.AutoSendViaFTPAlt = objASFTPAltRO;
                objFolder.Backup.Enabled = blnPrp.Backup.Enabled;
                objFolder.Backup.Locked = blnPrp.Backup.Locked;
                // The lock flags are taken from the parent sub-folder, so a lock set on any level
                // is passed down to each child created under it.
                objFolder.blnBackupLocked = blnPrp.blnBackupLocked;
                objFolder.blnCleaningLocked = blnPrp.blnCleaningLocked;
                objFolder.blnEnabledLocked = blnPrp.blnEnabledLocked;
                objFolder.blnEncryptionLocked = blnPrp.blnEncryptionLocked;
                objFolder.blnFormatConversionLocked = blnPrp.blnFormatConversionLocked;
                objFolder.blnNameLocked = blnPrp.blnNameLocked;
                objFolder.blnOwnershipLocked = blnPrp.blnOwnershipLocked;
                objFolder.blnPasswordLocked = blnPrp.blnPasswordLocked;
                objFolder.blnPathLocked = blnPrp.blnPathLocked;
                objFolder.blnAutoSendViaEmailAltLocked = blnPrp.blnAutoSendViaEmailAltLocked;
                objFolder.blnAutoSendViaEmailLocked = blnPrp.blnAutoSendViaEmailLocked;
                objFolder.blnAutoSendViaFTPAltLocked = blnPrp.blnAutoSendViaFTPAltLocked;
                objFolder.blnAutoSendViaFTPLocked = blnPrp.blnAutoSendViaFTPLocked;

                // A nested custom folder records the parent's uiFolderType, the same chaining used
                // for the other tray and inbox sub-folders.
                objFolder.uiCfgParentType = blnPrp.uiFolderType;
            }
        }
        #endregion
    }
}
