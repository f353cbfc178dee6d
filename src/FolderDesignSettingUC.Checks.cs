/*
 * Decides whether a folder in the folder-design settings may be switched off, and marks it enabled
 * again in the detail control (_ucSettingDetail) when it may not. CheckFolderEnabledChangeToFalse
 * is the entry point: it picks checks by folder type, and those checks read workflow and profile
 * settings through CacheOptMgr cast to IOptionManager, and per-folder property objects from
 * _hstProperties, keyed by folder type as uint. Most checks show their own warning through
 * CommonMessageBox and return false, but CheckWorkflowAutoCollectionUseRule and
 * CheckWorkflowAutoClassificationFolder leave the message to their caller. Profile chooses between
 * the Dm property classes (Normal and AuthorGroup) and the Tm classes (every other profile).
 * ChangeChildNodeChecked separately pushes a check state down a TreeNode subtree and into the
 * detail control.
 */
using System;
using OptionManagement;
using GlossaryLibrary;
using System.Collections;
using System.Windows.Forms;

namespace OptionDialog
{
    public partial class FolderDesignSettingUC : SettingUC
    {

        #region プロパティ関連

        /// <summary>
        /// Returns true to allow disabling the folder uiFolderType, checked against
        /// aryFolderTypeList, the folder types matched against folders resolved from workflow
        /// settings. When a check refuses, it calls ChangeFolderEnabled(uiFolderType, true) so the
        /// detail control shows the folder as enabled again. ArrayList.Contains compares boxed
        /// values with Equals, and the resolved types here are uint, so the list must hold uint
        /// elements; a boxed int with the same number does not match.
        /// </summary>
        private bool CheckFolderEnabledChangeToFalse(uint uiFolderType, ArrayList aryFolderTypeList)
        {
            // The cast does no range check. A number that matches no case below leaves the switch
            // with blnIsOK still true, so the change is allowed.
            OptionManagement.FolderType enumFolderType = (OptionManagement.FolderType)uiFolderType;

            bool blnIsOK = true;
            // Types at or above cCUSTOMFOLDER take this branch. The workflow checks then use the
            // uiFolderType stored in the folder's property object, not the number passed in.
            if (uiFolderType >= cCUSTOMFOLDER)
            {

                // wftype stays 0 only when no branch below matches, and in that case the method
                // returns before wftype is used.
                uint wftype = 0;

                // Five property classes carry uiFolderType, and the chain takes whichever one the
                // entry is. A Hashtable returns null for a missing key, and null fails every is
                // test, so a missing entry also reaches the final else.
                if (_hstProperties[(uint)enumFolderType] is FdrPrpDmCustomFolderClass)
                {
                    FdrPrpDmCustomFolderClass objFolderProperty =
                        (FdrPrpDmCustomFolderClass)_hstProperties[(uint)enumFolderType];

                    wftype = objFolderProperty.uiFolderType;

                }
                else if (_hstProperties[(uint)enumFolderType] is FdrPrpDmCustomSubFolderClass)
                {
                    FdrPrpDmCustomSubFolderClass objFolderProperty =
                        (FdrPrpDmCustomSubFolderClass)_hstProperties[(uint)enumFolderType];

                    wftype = objFolderProperty.uiFolderType;
                }
                else if (_hstProperties[(uint)enumFolderType] is FdrPrpTmCustomFolderClass)
                {
                    FdrPrpTmCustomFolderClass objFolderProperty =
                        (FdrPrpTmCustomFolderClass)_hstProperties[(uint)enumFolderType];

                    wftype = objFolderProperty.uiFolderType;

                }
                else if (_hstProperties[(uint)enumFolderType] is FdrPrpTmCustomSubFolderClass)
                {
                    FdrPrpTmCustomSubFolderClass objFolderProperty =
                        (FdrPrpTmCustomSubFolderClass)_hstProperties[(uint)enumFolderType];

                    wftype = objFolderProperty.uiFolderType;
                }
                else if (_hstProperties[(uint)enumFolderType] is FdrPrpTmInboxSubClass)
                {
                    FdrPrpTmInboxSubClass objFolderProperty =
                        (FdrPrpTmInboxSubClass)_hstProperties[(uint)enumFolderType];

                    wftype = objFolderProperty.uiFolderType;
                }
                else
                {
                    // An entry of any other class, or no entry at all, refuses the change at once,
                    // with no message and without calling ChangeFolderEnabled.
                    return false;
                }

                // The three checks run in a fixed order and stop at the first refusal, so at most
                // one warning appears. CheckFolderAtoGEnabled shows its own message, so on a
                // refusal this branch only re-enables the folder.
                blnIsOK = CheckFolderAtoGEnabled((FolderType)wftype, aryFolderTypeList);
                if (!blnIsOK)
                {
                    _ucSettingDetail.ChangeFolderEnabled(uiFolderType, true);
                    return false;
                }

                // CheckWorkflowAutoCollectionUseRule shows nothing itself, so the auto-collection
                // warning is shown here, after the folder is re-enabled.
                if (!CheckWorkflowAutoCollectionUseRule(wftype, aryFolderTypeList))
                {
                    _ucSettingDetail.ChangeFolderEnabled(uiFolderType, true);
                    CommonMessageBox.Show(_strTxtMsgChangeEnabledUseWFAutoCollectRule, _strTxtMsgTitle,
                                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;

                }

                // At least one enabled download tray, or one enabled top-level custom folder, must
                // remain. CountEnabledCustomFolders ignores the subfolder classes.
                if (!(CheckEnabledDownloadTray() || (CountEnabledCustomFolders() > 0)))
                {
                    _ucSettingDetail.ChangeFolderEnabled(uiFolderType, true);
                    CommonMessageBox.Show(_strTxtMsgNoFolderToSave, _strTxtMsgTitle,
                                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }

                return true;
            }
            // Each group of fixed folder types runs its own check. A check that refuses shows its
            // warning and returns false, and the shared code after the switch re-enables the
            // folder.
            switch (enumFolderType)
            {
                // A download tray first needs some other place to save to, then passes the same
                // workflow and remaining-folder check as the public folders. The second check is
                // skipped when the first fails, so only one message is shown.
                case FolderType.DownloadTray:
                case FolderType.TMDownloadTray:
                    blnIsOK = CheckDownloadTrayEnabled();
                    if (blnIsOK)
                    {
                        blnIsOK = CheckFolderAtoGEnabled(enumFolderType, aryFolderTypeList);
                    }
                    break;

                // The public, template, trash box and send folders need only the shared
                // workflow-usage and remaining-folder check.
                case FolderType.PublicFolder1:
                case FolderType.PublicFolder2:
                case FolderType.PublicFolder3:
                case FolderType.Template:
                case FolderType.TemplatePaper:
                case FolderType.TrashBox:
                case FolderType.DocumentSendFolder:

                case FolderType.TMPublicFolder1:
                case FolderType.TMPublicFolder2:
                case FolderType.TMPublicFolder3:
                case FolderType.TMTemplate:
                case FolderType.TMTemplatePaper:
                case FolderType.TMTrashBox:
                case FolderType.TMDocumentSendFolder:
                    blnIsOK = CheckFolderAtoGEnabled(enumFolderType, aryFolderTypeList);
                    break;
                case FolderType.FromEmail:
                case FolderType.FromMfp:    // MFP経由
                case FolderType.FromRemoteScan:
                case FolderType.TMFromEmail:
                case FolderType.TMFromMfp:  // MFP経由 TM
                case FolderType.TMFromRemoteScan:
                    // Refuses while any mail profile or any FTP profile is registered. Mail is
                    // checked first.
                    blnIsOK = CheckEmailFtpProfile();
                    break;
                case FolderType.FromCustomEmail:
                case FolderType.TMFromCustomEmail:
                case FolderType.Smtp:
                    // Smtp uses the same rule as the custom mail source types: any registered mail
                    // profile refuses.
                    blnIsOK = CheckEmailProfile();
                    break;
                case FolderType.FromFTP:
                case FolderType.TMFromFTP:
                case FolderType.Ftp:
                    // Ftp uses the same rule as the FTP source types: any registered FTP profile
                    // refuses.
                    blnIsOK = CheckFtpProfile();
                    break;
                case FolderType.Inbox:
                case FolderType.TMInbox:
                    // Inbox is refused only when auto collection is active and its function value
                    // is AutomaticCollection.Done.
                    blnIsOK = CheckWorkflowAutoCollection();
                    break;
                case FolderType.Publish:
                case FolderType.TMPublish:
                    // Publish is refused while any enabled folder has backup turned on, or any
                    // custom folder has backup turned on.
                    blnIsOK = CheckBackupOption();
                    break;
                case FolderType.TrashBox12:
                case FolderType.TMTrashBox12:
                    // TrashBox12 is refused when the general delete option is Done, or when any
                    // examined folder cleans up by moving items to the trash box.
                    blnIsOK = CheckMoveToRecycleBoxOption();
                    break;
                // This case has no TM counterpart in the list.
                case FolderType.Forwarded:
                    blnIsOK = CheckForwarded();
                    break;
                // 以下はチェック不要の場合のコード
                case  FolderType.FinishedDMList:
                case  FolderType.DataArchive:
                case  FolderType.PrintQueue:
                case FolderType.TMFinishedDMList:
                    break;

            }

            // This revert is shared by the switch path only. The custom-folder branch above does
            // its own reverts and returns before reaching here.
            if (!blnIsOK)
            {
                _ucSettingDetail.ChangeFolderEnabled(uiFolderType, true);
            }

            return blnIsOK;
        }
           
        /// <summary>
        /// カスタムフォルダーチェック
        /// </summary>
        private bool CheckCustomFolderCount()
        {
            // Stops at the first Dm or Tm top-level custom folder entry, whatever its enabled
            // state. An empty table gives false, and subfolder classes are not counted.
            foreach (DictionaryEntry DEnt in _hstProperties)
            {
                if ((DEnt.Value is FdrPrpDmCustomFolderClass) ||
                    (DEnt.Value is FdrPrpTmCustomFolderClass))
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// カスタムフォルダーの有効数取得
        /// </summary>
        private int CountEnabledCustomFolders()
        {
            // Counts Dm and Tm custom folders in one pass. For example, two enabled Dm custom
            // folders and one disabled Tm custom folder give 2. Subfolder entries are ignored.
            int recCount = 0;

            foreach (object Hashobj in _hstProperties.Values)
            {
                if (Hashobj is FdrPrpDmCustomFolderClass)
                {
                    FdrPrpDmCustomFolderClass objFdrDmParent = (FdrPrpDmCustomFolderClass)Hashobj;
                    if (objFdrDmParent.Enabled.Enabled == YesNoType.Yes)
                    {
                        recCount++;
                    }
                }
                else if (Hashobj is FdrPrpTmCustomFolderClass)
                {
                    FdrPrpTmCustomFolderClass objFdrTmParent = (FdrPrpTmCustomFolderClass)Hashobj;
                    if (objFdrTmParent.Enabled.Enabled == YesNoType.Yes)
                    {
                        recCount++;
                    }
                }
            }
            return recCount;

        }

        /// <summary>
        /// 受信トレイの有効チェック
        /// </summary>
        private bool CheckEnabledDownloadTray()
        {

            // Returns true at the first download tray entry, Dm or Tm, whose Enabled flag is Yes.
            // Disabled trays are skipped, and an empty table gives false. The two branches test
            // the same condition written two ways.
            foreach (object objDLTray in _hstProperties.Values)
            {
                if (objDLTray is FdrPrpDmDownloadTrayClass)
                {
                    FdrPrpDmDownloadTrayClass objFdrDmDownTray = (FdrPrpDmDownloadTrayClass)objDLTray;
                    if (objFdrDmDownTray.Enabled.Enabled != YesNoType.Yes)
                        continue;

                    return true;
                }
                else if (objDLTray is FdrPrpTmDownloadTrayClass)
                {
                    FdrPrpTmDownloadTrayClass objFdrTmDownTray = (FdrPrpTmDownloadTrayClass)objDLTray;
                    if (objFdrTmDownTray.Enabled.Enabled == YesNoType.Yes)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 保存可能先フォルダー（チェック等つき）フォルダーチェック
        /// </summary>
        private bool CheckDownloadTrayEnabled()
        {

            // Reads the enabled flags as they stand in _hstProperties at the time of the call.
            // Either an enabled download tray or at least one enabled top-level custom folder is
            // enough.
            if ((CheckEnabledDownloadTray() || (CountEnabledCustomFolders() > 0)))
            {
                return true;
            }
            else
            {
                CommonMessageBox.Show(_strTxtMsgNoFolderToSave, _strTxtMsgTitle,
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }
        /// <summary>
        /// 自動分類チェックとカスタムフォルダー数チェック
        /// </summary>
        /// <param name="enumFolderType"></param>
        /// 
        private bool CheckFolderAtoGEnabled(OptionManagement.FolderType enumFolderType, ArrayList aryFolderTypeList)
        {
            // Refuses with a warning when a type in aryFolderTypeList is the direct-recording
            // destination, the data import folder, a routing-rule folder or an auto-collection
            // rule folder. Otherwise it allows the change only if another fixed folder, or a
            // custom folder, stays enabled. fType holds each folder type resolved from a
            // configured folder string by the detail control's GetFolderType.
            uint fType;
            // Copies OlyKeepDataDl into the detail control at the start of every call, before any
            // GetFolderType call below and before any early return.
            _ucSettingDetail.objOlyKeepDatadl = OlyKeepDataDl;

            
            OptionManagement.CfgWfDirectRecording objCfgWfDirectRecording;
            if ((Profile == OptionBaseForm.ProfileType.Normal) ||
               (Profile == OptionBaseForm.ProfileType.AuthorGroup))
            {
                // ダイレクト記録

                OptionManagement.Return enmintDirectRecording =
                    ((IOptionManager)CacheOptMgr).GetCfgWfDirectRecording(out objCfgWfDirectRecording);
                // Direct recording is checked only for the Normal and AuthorGroup profiles, and
                // only when the read returns Return.Normal. A failed read skips this check.
                if (enmintDirectRecording == OptionManagement.Return.Normal)
                {
                    fType = _ucSettingDetail.GetFolderType(objCfgWfDirectRecording.strDestinationFolder);
                    if (aryFolderTypeList.Contains(fType))
                    {
                        CommonMessageBox.Show(_strTxtMsgChangeEnabledUseWFDirrec, _strTxtMsgTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                }
            }
            // データ取込先
            OptionManagement.CfgWfDownload objCfgWfDownload;
            ((IOptionManager)CacheOptMgr).GetCfgWfDownload(out objCfgWfDownload);

            // The import folder is checked only when uiAdvancedDownload is 1 and
            // uiAdvancedDownloadValue is 1. With value 2, CheckWorkflowAutoClassificationFolder
            // checks the routing rules instead.
            if ((objCfgWfDownload.uiAdvancedDownload == 1) &&
                (objCfgWfDownload.uiAdvancedDownloadValue == 1))
            {
                fType = _ucSettingDetail.GetFolderType(objCfgWfDownload.strAdvancedDownloadFolder);
                if (aryFolderTypeList.Contains(fType))
                {
                    CommonMessageBox.Show(_strTxtMsgChangeEnabledUseWFDownload, _strTxtMsgTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
            }
            // 自動分類
            if (!CheckWorkflowAutoClassificationFolder((uint)enumFolderType, aryFolderTypeList))
            {

                CommonMessageBox.Show(_strTxtMsgChangeEnabledUseWFAutoClassification, _strTxtMsgTitle,
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            OptionManagement.CfgWfAutoCollection objAutoCollection;
            ((IOptionManager)CacheOptMgr).GetCfgWfAutoCollection(out objAutoCollection);

            // 自動取込みチェック
            if ((objAutoCollection.uiAutomaticCollectionActivateAutomaticCollectionFunction == 1) &&
                (objAutoCollection.uiAutomaticCollectionFunctionValue == 2))
            {
                // Rule folders are checked only when auto collection is active (1) and its
                // function value is 2. Rules are scanned in list order, and the first folder whose
                // type is in aryFolderTypeList refuses the change.
                foreach (OptionManagement.CfgWfRule rule in objAutoCollection.cntAutomaticCollectionRuleList)
                {
                    uint uiType = _ucSettingDetail.GetFolderType(rule.strFolder);
                    if (aryFolderTypeList.Contains(uiType))
                    {
                        CommonMessageBox.Show(_strTxtMsgChangeEnabledUseWFAutoCollectRule, _strTxtMsgTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                }
            }

            
            // The seven fixed folders are read with hard casts. _hstProperties must therefore hold
            // each of them under its folder type, with the Dm or Tm class that matches the current
            // profile; a missing entry throws when its Enabled is read.
            if ((Profile == OptionBaseForm.ProfileType.Normal) ||
               (Profile == OptionBaseForm.ProfileType.AuthorGroup))
            {
                FdrPrpDmFolderAtoGClass trayA = (FdrPrpDmFolderAtoGClass)_hstProperties[(uint)FolderType.PublicFolder1];
                FdrPrpDmFolderAtoGClass trayB = (FdrPrpDmFolderAtoGClass)_hstProperties[(uint)FolderType.PublicFolder2];
                FdrPrpDmFolderAtoGClass trayC = (FdrPrpDmFolderAtoGClass)_hstProperties[(uint)FolderType.PublicFolder3];
                FdrPrpDmFolderAtoGClass trayD = (FdrPrpDmFolderAtoGClass)_hstProperties[(uint)FolderType.Template];
                FdrPrpDmFolderAtoGClass trayE = (FdrPrpDmFolderAtoGClass)_hstProperties[(uint)FolderType.TemplatePaper];
                FdrPrpDmFolderAtoGClass trayF = (FdrPrpDmFolderAtoGClass)_hstProperties[(uint)FolderType.TrashBox];
                FdrPrpDmFolderAtoGClass trayG = (FdrPrpDmFolderAtoGClass)_hstProperties[(uint)FolderType.DocumentSendFolder];

                //' 'パブリック1～3，ひな形，用紙ひな形，ごみ箱，文章送信フォルダーのいずれかが有効か？
                if ((((enumFolderType != FolderType.PublicFolder1) && (trayA.Enabled.Enabled == YesNoType.Yes)) ||
                    ((enumFolderType != FolderType.PublicFolder2) && (trayB.Enabled.Enabled == YesNoType.Yes))) ||
                    ((enumFolderType != FolderType.PublicFolder3) && (trayC.Enabled.Enabled == YesNoType.Yes)) ||
                    ((enumFolderType != FolderType.Template) && (trayD.Enabled.Enabled == YesNoType.Yes)) ||
                    ((enumFolderType != FolderType.TemplatePaper) && (trayE.Enabled.Enabled == YesNoType.Yes)) ||
                    ((enumFolderType != FolderType.TrashBox) && (trayF.Enabled.Enabled == YesNoType.Yes)) ||
                    ((enumFolderType != FolderType.DocumentSendFolder) && (trayG.Enabled.Enabled == YesNoType.Yes))
                   )
                {
                    // Example: disabling PublicFolder1 while PublicFolder2 is enabled returns true
                    // here. If PublicFolder1 is the only enabled fixed folder, its own flag is
                    // excluded, and the decision passes to the custom folder count.
                    return true;
                }
            }
            else
            {
                // This branch covers every profile other than Normal and AuthorGroup, and uses the
                // TM folder types and property classes.
                FdrPrpTmFolderAtoGClass trayA = (FdrPrpTmFolderAtoGClass)_hstProperties[(uint)FolderType.TMPublicFolder1];
                FdrPrpTmFolderAtoGClass trayB = (FdrPrpTmFolderAtoGClass)_hstProperties[(uint)FolderType.TMPublicFolder2];
                FdrPrpTmFolderAtoGClass trayC = (FdrPrpTmFolderAtoGClass)_hstProperties[(uint)FolderType.TMPublicFolder3];
                FdrPrpTmFolderAtoGClass trayD = (FdrPrpTmFolderAtoGClass)_hstProperties[(uint)FolderType.TMTemplate];
                FdrPrpTmFolderAtoGClass trayE = (FdrPrpTmFolderAtoGClass)_hstProperties[(uint)FolderType.TMTemplatePaper];
                FdrPrpTmFolderAtoGClass trayF = (FdrPrpTmFolderAtoGClass)_hstProperties[(uint)FolderType.TMTrashBox];
                FdrPrpTmFolderAtoGClass trayG = (FdrPrpTmFolderAtoGClass)_hstProperties[(uint)FolderType.TMDocumentSendFolder];

                //' 'パブリック1～3，ひな形，用紙ひな形，ごみ箱，文章送信フォルダーのいずれかが有効か？
                if ((((enumFolderType != FolderType.TMPublicFolder1) && (trayA.Enabled.Enabled == YesNoType.Yes)) ||
                    ((enumFolderType != FolderType.TMPublicFolder2) && (trayB.Enabled.Enabled == YesNoType.Yes))) ||
                    ((enumFolderType != FolderType.TMPublicFolder3) && (trayC.Enabled.Enabled == YesNoType.Yes)) ||
                    ((enumFolderType != FolderType.TMTemplate) && (trayD.Enabled.Enabled == YesNoType.Yes)) ||
                    ((enumFolderType != FolderType.TMTemplatePaper) && (trayE.Enabled.Enabled == YesNoType.Yes)) ||
                    ((enumFolderType != FolderType.TMTrashBox) && (trayF.Enabled.Enabled == YesNoType.Yes)) ||
                    ((enumFolderType != FolderType.TMDocumentSendFolder) && (trayG.Enabled.Enabled == YesNoType.Yes))
                   )
                {
                    return true;
                }
            }
            // With no other fixed folder enabled, at least one enabled top-level custom folder
            // must remain; otherwise the no-save-destination warning is shown.
            if (CountEnabledCustomFolders() > 0)
            {
                return true;
            }
            else
            {
                CommonMessageBox.Show(_strTxtMsgNoFolderToSave, _strTxtMsgTitle,
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        /// <summary>
        /// Emailプロファイルとftpプロファイルチェック
        /// </summary>
        private bool CheckEmailFtpProfile()
        {
            // The FTP check runs only if the mail check passes, so at most one of the two messages
            // appears.
            bool blnIsOK = true;

            if (!CheckEmailProfile())
            {
                blnIsOK = false;

            }
            else if (!CheckFtpProfile())
            {
                blnIsOK = false;
            }
            return blnIsOK;
        }
        /// <summary>
        /// 関係メールプロファイルとftpプロファイルチェック
        /// </summary>
        private bool CheckForwarded()
        {
            // Mail and FTP profile counts are added together and one warning covers both. For
            // example, 0 mail profiles and 2 FTP profiles give 2, which refuses.
            int recCount = ((IOptionManager)CacheOptMgr).GetCfgMfEmailProfileCount();
            recCount = recCount + ((IOptionManager)CacheOptMgr).GetCfgMfFTPProfileCount();
            if (recCount > 0)
            {
                CommonMessageBox.Show(_strTxtMsgForwardedRegist, _strTxtMsgTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Emailプロファイルチェック
        /// </summary>
        private bool CheckEmailProfile()
        {
            // Any registered mail profile refuses and zero allows. The count comes from the option
            // manager, not from this control's property table.
            int recCount = ((IOptionManager)CacheOptMgr).GetCfgMfEmailProfileCount();
            if (recCount > 0)
            {
                CommonMessageBox.Show(_strTxtMsgEmailProfileRegist, _strTxtMsgTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            return true;
        }
        /// <summary>
        /// ftpプロファイルチェック
        /// </summary>
        private bool CheckFtpProfile()
        {
            // Applies the same rule as CheckEmailProfile, but to FTP profiles.
            int recCount = ((IOptionManager)CacheOptMgr).GetCfgMfFTPProfileCount();
            if (recCount > 0)
            {
                CommonMessageBox.Show(_strTxtMsgFTPProfileRegist, _strTxtMsgTitle,
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 自動取り込みチェック
        /// </summary>
        private bool CheckWorkflowAutoCollection()
        {
            OptionManagement.CfgWfAutoCollection objCfgWfAutoCollection;

            // A failed read, or an inactive auto collection, allows the change. Only an active
            // auto collection whose function value casts to AutomaticCollection.Done refuses, with
            // a message.
            OptionManagement.Return intReturn = ((IOptionManager)CacheOptMgr).GetCfgWfAutoCollection(out objCfgWfAutoCollection);
            if (intReturn == OptionManagement.Return.Normal)
            {
                bool blnAcquisition = UintToBool(objCfgWfAutoCollection.uiAutomaticCollectionActivateAutomaticCollectionFunction);
                if (!blnAcquisition)
                {
                    return true;
                }

                OptionManagement.AutomaticCollection enumAuto = (OptionManagement.AutomaticCollection)objCfgWfAutoCollection.uiAutomaticCollectionFunctionValue;

                if (enumAuto == OptionManagement.AutomaticCollection.Done)
                {
                    CommonMessageBox.Show(_strTxtMsgFinishedSetting, _strTxtMsgTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// DM_M13025 自動取り込み有効化チェック
        /// </summary>
        private bool CheckWorkflowAutoCollectionUseRule(uint uiFolderType, ArrayList aryFolderTypeList)
        {
            OptionManagement.CfgWfAutoCollection objCfgWfAutoCollection;

            // Shows no message; the caller does. Refuses only when the read succeeds, auto
            // collection is active (1), its function value casts to AutomaticCollection.Rule, and
            // some rule folder resolves to a type in aryFolderTypeList.
            OptionManagement.Return intReturn = ((IOptionManager)CacheOptMgr).GetCfgWfAutoCollection(out objCfgWfAutoCollection);
            if (intReturn == OptionManagement.Return.Normal)
            {
                if (objCfgWfAutoCollection.uiAutomaticCollectionActivateAutomaticCollectionFunction == 1)
                {
                    OptionManagement.AutomaticCollection enumAuto = 
                            (OptionManagement.AutomaticCollection)objCfgWfAutoCollection.uiAutomaticCollectionFunctionValue;

                    if (enumAuto == OptionManagement.AutomaticCollection.Rule)
                    {
                        foreach (OptionManagement.CfgWfRule objCfgWfRule in objCfgWfAutoCollection.cntAutomaticCollectionRuleList)
                        {
                            if (aryFolderTypeList.Contains(_ucSettingDetail.GetFolderType(objCfgWfRule.strFolder)))
                            {
                                return false;
                            }
                        }
            
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// DM_M13026 自動分類有効化チェック
        /// </summary>
        private bool CheckWorkflowAutoClassificationFolder(uint uiFolderType, ArrayList aryFolderTypeList)
        {
            OptionManagement.CfgWfDownload objCfgWfDownload;

            // Unlike the auto-collection checks, a failed read here refuses. The method returns
            // false, so the caller shows the auto-classification message.
            OptionManagement.Return enmintCfgWfDownload = ((IOptionManager)CacheOptMgr).GetCfgWfDownload(out objCfgWfDownload);
            if (enmintCfgWfDownload != OptionManagement.Return.Normal)
            {
                return false;
            }

            // Routing rules are checked only when uiAdvancedDownload is 1 and
            // uiAdvancedDownloadValue is 2. A failed routing read also refuses.
            if (objCfgWfDownload.uiAdvancedDownload == 1)
            {
                if (objCfgWfDownload.uiAdvancedDownloadValue == 2)
                {
                    OptionManagement.CfgWfRouting objCfgWfRouting;

                    enmintCfgWfDownload = ((IOptionManager)CacheOptMgr).GetCfgWfRouting(out objCfgWfRouting);
                    if (enmintCfgWfDownload != OptionManagement.Return.Normal)
                    {
                        return false;
                    }

                    foreach (OptionManagement.CfgWfRule objCfgWfRule in objCfgWfRouting.cntRule)
                    {
                        if (aryFolderTypeList.Contains(_ucSettingDetail.GetFolderType(objCfgWfRule.strFolder)))
                        {
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// バックアップ先チェック
        /// </summary>
        private bool CheckBackupOption()
        {
            // blnNotExcuted starts true and drops to false when any folder has backup set. False
            // leads to the backup message and a refusal, so the change is allowed only when no
            // folder is backed up.
            bool blnNotExcuted = true;
            if (Profile == OptionBaseForm.ProfileType.Normal ||
               Profile == OptionBaseForm.ProfileType.AuthorGroup)
            {
                FdrPrpDmDownloadTrayClass downloadtray = (FdrPrpDmDownloadTrayClass)_hstProperties[(uint)FolderType.DownloadTray];
                FdrPrpDmFolderAtoGClass objCategoryA = (FdrPrpDmFolderAtoGClass)_hstProperties[(uint)FolderType.PublicFolder1];
                FdrPrpDmFolderAtoGClass objCategoryB = (FdrPrpDmFolderAtoGClass)_hstProperties[(uint)FolderType.PublicFolder2];
                FdrPrpDmFolderAtoGClass objCategoryC = (FdrPrpDmFolderAtoGClass)_hstProperties[(uint)FolderType.PublicFolder3];
                FdrPrpDmFolderAtoGClass objCategoryD = (FdrPrpDmFolderAtoGClass)_hstProperties[(uint)FolderType.Template];
                FdrPrpDmFolderAtoGClass objCategoryE = (FdrPrpDmFolderAtoGClass)_hstProperties[(uint)FolderType.TemplatePaper];
                FdrPrpDmFolderAtoGClass objCategoryF = (FdrPrpDmFolderAtoGClass)_hstProperties[(uint)FolderType.TrashBox];
                FdrPrpDmFolderAtoGClass objCategoryG = (FdrPrpDmFolderAtoGClass)_hstProperties[(uint)FolderType.DocumentSendFolder];

                // && binds tighter than ||, so each clause is a backup-and-enabled pair for one
                // folder, whatever the extra parentheses. For example, an enabled download tray
                // with backup Yes sets the flag at once.
                if ((downloadtray.Backup.Enabled == YesNoType.Yes && downloadtray.Enabled.Enabled == YesNoType.Yes) ||
                    (objCategoryA.Backup.Enabled == YesNoType.Yes && objCategoryA.Enabled.Enabled == YesNoType.Yes ||
                     objCategoryB.Backup.Enabled == YesNoType.Yes && objCategoryB.Enabled.Enabled == YesNoType.Yes) ||
                     objCategoryC.Backup.Enabled == YesNoType.Yes && objCategoryC.Enabled.Enabled == YesNoType.Yes ||
                     objCategoryD.Backup.Enabled == YesNoType.Yes && objCategoryD.Enabled.Enabled == YesNoType.Yes ||
                     objCategoryE.Backup.Enabled == YesNoType.Yes && objCategoryE.Enabled.Enabled == YesNoType.Yes ||
                     objCategoryF.Backup.Enabled == YesNoType.Yes && objCategoryF.Enabled.Enabled == YesNoType.Yes ||
                     objCategoryG.Backup.Enabled == YesNoType.Yes && objCategoryG.Enabled.Enabled == YesNoType.Yes)
                {
                    blnNotExcuted = false;
                }
                else
                {
                    // This scan runs only when no fixed folder matched. In this branch it looks
                    // only at Dm custom folders, and break ends it at the first match.
                    foreach (DictionaryEntry DEnt in _hstProperties)
                    {
                        // Custom folders count on their backup flag alone, without checking
                        // whether they are enabled.
                        if (DEnt.Value is FdrPrpDmCustomFolderClass)
                        {
                            FdrPrpDmCustomFolderClass objCustomFolder = (FdrPrpDmCustomFolderClass)DEnt.Value;
                            if (objCustomFolder.Backup.Enabled == YesNoType.Yes)
                            {
                                blnNotExcuted = false;
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                // Applies the same rule to the TM property classes. The scan below looks only at
                // TM custom folders.
                FdrPrpTmDownloadTrayClass objDDownloadTray = (FdrPrpTmDownloadTrayClass)_hstProperties[(uint)FolderType.TMDownloadTray];
                FdrPrpTmFolderAtoGClass objCategoryA = (FdrPrpTmFolderAtoGClass)_hstProperties[(uint)FolderType.TMPublicFolder1];
                FdrPrpTmFolderAtoGClass objCategoryB = (FdrPrpTmFolderAtoGClass)_hstProperties[(uint)FolderType.TMPublicFolder2];
                FdrPrpTmFolderAtoGClass objCategoryC = (FdrPrpTmFolderAtoGClass)_hstProperties[(uint)FolderType.TMPublicFolder3];
                FdrPrpTmFolderAtoGClass objCategoryD = (FdrPrpTmFolderAtoGClass)_hstProperties[(uint)FolderType.TMTemplate];
                FdrPrpTmFolderAtoGClass objCategoryE = (FdrPrpTmFolderAtoGClass)_hstProperties[(uint)FolderType.TMTemplatePaper];
                FdrPrpTmFolderAtoGClass objCategoryF = (FdrPrpTmFolderAtoGClass)_hstProperties[(uint)FolderType.TMTrashBox];
                FdrPrpTmFolderAtoGClass objCategoryG = (FdrPrpTmFolderAtoGClass)_hstProperties[(uint)FolderType.TMDocumentSendFolder];

                if (objDDownloadTray.Backup.Enabled == YesNoType.Yes && objDDownloadTray.Enabled.Enabled == YesNoType.Yes ||
                    objCategoryA.Backup.Enabled == YesNoType.Yes && objCategoryA.Enabled.Enabled == YesNoType.Yes ||
                    objCategoryB.Backup.Enabled == YesNoType.Yes && objCategoryB.Enabled.Enabled == YesNoType.Yes ||
                    objCategoryC.Backup.Enabled == YesNoType.Yes && objCategoryC.Enabled.Enabled == YesNoType.Yes ||
                    objCategoryD.Backup.Enabled == YesNoType.Yes && objCategoryD.Enabled.Enabled == YesNoType.Yes ||
                    objCategoryE.Backup.Enabled == YesNoType.Yes && objCategoryE.Enabled.Enabled == YesNoType.Yes ||
                    objCategoryF.Backup.Enabled == YesNoType.Yes && objCategoryF.Enabled.Enabled == YesNoType.Yes ||
                    objCategoryG.Backup.Enabled == YesNoType.Yes && objCategoryG.Enabled.Enabled == YesNoType.Yes)
                {
                    blnNotExcuted = false;
                }
                else
                {
                    foreach (DictionaryEntry DEnt in _hstProperties)
                    {
                        if (DEnt.Value is FdrPrpTmCustomFolderClass)
                        {
                            FdrPrpTmCustomFolderClass objCustomFolder = (FdrPrpTmCustomFolderClass)DEnt.Value;
                            if (objCustomFolder.Backup.Enabled == YesNoType.Yes)
                            {
                                blnNotExcuted = false;
                                break;
                            }
                        }
                    }
                }
            }
            if (!blnNotExcuted)
            {
                CommonMessageBox.Show(_strTxtMsgBackupSetting, _strTxtMsgTitle,
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// 一定日数後削除チェック
        /// </summary>
        private bool CheckMoveToRecycleBoxOption()
        {


            // Refuses when the general delete option casts to DeleteOption.Done. The per-folder
            // cleaning settings are examined only when it does not, or when the read fails.
            bool blnNotExcuted = true;
            OptionManagement.CfgWfGeneral objGeneral;

            OptionManagement.Return enmintGeneral = ((IOptionManager)CacheOptMgr).GetCfgWfGeneral(out objGeneral);
            if (enmintGeneral == OptionManagement.Return.Normal)
            {
                OptionManagement.DeleteOption enumAuto =
                    (OptionManagement.DeleteOption)objGeneral.uiDeleteOption;

                if (enumAuto == OptionManagement.DeleteOption.Done)
                {
                    blnNotExcuted = false;
                }
            }

            if (blnNotExcuted)
            {
                if (Profile == OptionBaseForm.ProfileType.Normal ||
                    Profile == OptionBaseForm.ProfileType.AuthorGroup)
                {
                    FdrPrpDmDownloadTrayClass downloadtray = (FdrPrpDmDownloadTrayClass)_hstProperties[(uint)FolderType.DownloadTray];
                    FdrPrpDmFolderAtoGClass objFolderAtoGA = (FdrPrpDmFolderAtoGClass)_hstProperties[(uint)FolderType.PublicFolder1];
                    FdrPrpDmFolderAtoGClass objFolderAtoGB = (FdrPrpDmFolderAtoGClass)_hstProperties[(uint)FolderType.PublicFolder2];
                    FdrPrpDmFolderAtoGClass objFolderAtoGC = (FdrPrpDmFolderAtoGClass)_hstProperties[(uint)FolderType.PublicFolder3];
                    FdrPrpDmFolderAtoGClass objFolderAtoGD = (FdrPrpDmFolderAtoGClass)_hstProperties[(uint)FolderType.Template];
                    FdrPrpDmFolderAtoGClass objFolderAtoGE = (FdrPrpDmFolderAtoGClass)_hstProperties[(uint)FolderType.TemplatePaper];
                    FdrPrpDmFolderAtoGClass objFolderAtoGF = (FdrPrpDmFolderAtoGClass)_hstProperties[(uint)FolderType.TrashBox];
                    FdrPrpDmFolderAtoGClass objFolderAtoGG = (FdrPrpDmFolderAtoGClass)_hstProperties[(uint)FolderType.DocumentSendFolder];
                    FdrPrpFinishedClass objFolderAtoGI = (FdrPrpFinishedClass)_hstProperties[(uint)FolderType.FinishedDMList];
                    FdrPrpFinishedClass objFolderAtoGJ = (FdrPrpFinishedClass)_hstProperties[(uint)FolderType.DataArchive];

                    // A folder counts when its cleaning is enabled and its Option string equals
                    // FDComClass.strMoveToTrashBox. Besides the download tray and the seven fixed
                    // folders, this branch also checks FinishedDMList and DataArchive, then the Dm
                    // custom folders.
                    if ((downloadtray.Cleaning.Enabled == YesNoType.Yes && downloadtray.Cleaning.Option == FDComClass.strMoveToTrashBox) ||
                        (objFolderAtoGA.Cleaning.Enabled == YesNoType.Yes && objFolderAtoGA.Cleaning.Option == FDComClass.strMoveToTrashBox ||
                         objFolderAtoGB.Cleaning.Enabled == YesNoType.Yes && objFolderAtoGB.Cleaning.Option == FDComClass.strMoveToTrashBox ||
                         objFolderAtoGC.Cleaning.Enabled == YesNoType.Yes && objFolderAtoGC.Cleaning.Option == FDComClass.strMoveToTrashBox ||
                         objFolderAtoGD.Cleaning.Enabled == YesNoType.Yes && objFolderAtoGD.Cleaning.Option == FDComClass.strMoveToTrashBox ||
                         objFolderAtoGE.Cleaning.Enabled == YesNoType.Yes && objFolderAtoGE.Cleaning.Option == FDComClass.strMoveToTrashBox ||
                         objFolderAtoGF.Cleaning.Enabled == YesNoType.Yes && objFolderAtoGF.Cleaning.Option == FDComClass.strMoveToTrashBox ||
                         objFolderAtoGG.Cleaning.Enabled == YesNoType.Yes && objFolderAtoGG.Cleaning.Option == FDComClass.strMoveToTrashBox ||
                          objFolderAtoGI.Cleaning.Enabled == YesNoType.Yes && objFolderAtoGI.Cleaning.Option == FDComClass.strMoveToTrashBox ||
                         objFolderAtoGJ.Cleaning.Enabled == YesNoType.Yes && objFolderAtoGJ.Cleaning.Option == FDComClass.strMoveToTrashBox))
                    {
                        blnNotExcuted = false;
                    }
                    else
                    {
                        foreach (DictionaryEntry DEnt in _hstProperties)
                        {
                            if (DEnt.Value is FdrPrpDmCustomFolderClass)
                            {
                                FdrPrpDmCustomFolderClass objCustomFolder = (FdrPrpDmCustomFolderClass)DEnt.Value;
                                if (objCustomFolder.Cleaning.Enabled == YesNoType.Yes && objCustomFolder.Cleaning.Option == FDComClass.strMoveToTrashBox)
                                {
                                    blnNotExcuted = false;
                                    break;
                                }

                            }
                        }
                    }
                }
                else
                {

                    // The TM branch examines only TMFinishedDMList and TMDataArchive. The TM
                    // download tray, fixed folders and custom folders are not checked here.
                    FdrPrpFinishedClass objCategoryI = (FdrPrpFinishedClass)_hstProperties[(uint)FolderType.TMFinishedDMList];
                    FdrPrpFinishedClass objCategoryJ = (FdrPrpFinishedClass)_hstProperties[(uint)FolderType.TMDataArchive];

                    if (objCategoryI.Cleaning.Enabled == YesNoType.Yes && objCategoryI.Cleaning.Option == FDComClass.strMoveToTrashBox ||
                        objCategoryJ.Cleaning.Enabled == YesNoType.Yes && objCategoryJ.Cleaning.Option == FDComClass.strMoveToTrashBox)
                    {
                        blnNotExcuted = false;
                    }

                }
            }

            // blnNotExcuted false means some setting moves items to the trash box, so the change
            // is refused with the recycle message.
            if (!blnNotExcuted)
            {
                CommonMessageBox.Show(_strTxtMsgRecycleSetting, _strTxtMsgTitle,
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            else
            {
                return true;
            }

        }

        /// <summary>
        /// 子フォルダーのチェックを切り替える
        /// </summary>
        /// <param name="trnParent">親ノード</param>
        private void ChangeChildNodeChecked(TreeNode trnParent, bool blnValue)
        {
            // Pushes blnValue to every descendant node, and through ChangeFolderEnabled to the
            // detail control. If either option-changed flag is set, nothing is touched.
            if (_blnOutboxOptionChanged)
                return;

            if (_blnDownloadTrayOptionChanged)
                return;


            foreach (TreeNode trnChild in trnParent.Nodes)
            {
                // Each node's Tag holds its folder type. Convert.ToUInt32 turns a null Tag into 0
                // and throws on a non-numeric string. A missing table entry is null and matches no
                // branch, so that node is still updated.
                object objFold = _hstProperties[Convert.ToUInt32(trnChild.Tag)];

                if (objFold is FdrPrpDmFolderAtoGClass)
                {
                    FdrPrpDmFolderAtoGClass objFdrDmParent = (FdrPrpDmFolderAtoGClass)objFold;
                    // A folder with nonzero uiFolderAccess is skipped along with its whole
                    // subtree, because the recursive call below is never reached for it.
                    if (objFdrDmParent.uiFolderAccess != 0)
                        continue;
                }
                else if (objFold is FdrPrpDmCustomFolderClass)
                {
                    FdrPrpDmCustomFolderClass objFdrDmParent = (FdrPrpDmCustomFolderClass)objFold;
                    if (objFdrDmParent.uiFolderAccess != 0)
                        continue;
                }
                else if (objFold is FdrPrpTmFolderAtoGClass)
                {
                    FdrPrpTmFolderAtoGClass objFdrTmParent = (FdrPrpTmFolderAtoGClass)objFold;
                    if (objFdrTmParent.uiFolderAccess != 0)
                        continue;
                }
                else if (objFold is FdrPrpTmCustomFolderClass)
                {
                    FdrPrpTmCustomFolderClass objFdrTmParent = (FdrPrpTmCustomFolderClass)objFold;
                    if (objFdrTmParent.uiFolderAccess != 0)
                        continue;
                }

                // Checked is assigned only when it differs from blnValue, while
                // ChangeFolderEnabled runs for every node that is not skipped.
                if (trnChild.Checked != blnValue)
                {
                    trnChild.Checked = blnValue;
                }


                uint uiFolderType = Convert.ToUInt32(trnChild.Tag);
                _ucSettingDetail.ChangeFolderEnabled(uiFolderType, blnValue);

                // The walk is depth-first: each child's descendants are handled before the next
                // sibling.
                ChangeChildNodeChecked(trnChild, blnValue);
            }
        }
        #endregion

    }
}
