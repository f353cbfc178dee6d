/*
 * Writes edited folder settings back into the cached option store, one folder record at a time.
 * Each SetData overload fetches the record for a folder type through CacheOptMgr, copies values
 * from one folder property class into it, calls the SetLockData overload that matches that class
 * to copy lock flags, and then stores the record with SetCfgFdFolder. Each overload returns false
 * when the fetch or the store call fails. The helper methods turn comma-separated FTP profile
 * names and semicolon-separated email destinations into the record's lists and display strings.
 * Order matters: lists are rebuilt before the strings derived from them, and locks are copied
 * after the values but before the write.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Collections;
using System.IO;
using GlossaryLibrary;
using OptionXML;
using System.Windows.Forms.Design;

namespace OptionDialog
{
    public partial class FolderDesignSettingUC : SettingUC
    {
        #region ロックデータ取得関連

        /// <summary>
        /// The SetLockData overloads are chosen by the static type of the data argument, so each
        /// SetData call binds at compile time to the overload for its class. Each overload copies
        /// into the record only the Locked flag of the properties that class exposes, through the
        /// Set*Lock helpers. This sub-tray variant has no Enabled property, so it copies only the
        /// name and path locks.
        /// </summary>
        private void SetLockData(OptionManagement.CfgFdFolder objCfgFdFolder, FdrPrpOtherTraySubClass objData)
        {
            this.SetNameLock(objCfgFdFolder, objData.Name.Locked);
            this.SetPathLock(objCfgFdFolder, objData.Path.Locked);
        }

        /// <summary>
        /// The tray variant copies the same name and path locks as the sub-tray variant, with the
        /// enable lock set first.
        /// </summary>
        private void SetLockData(OptionManagement.CfgFdFolder objCfgFdFolder, FdrPrpOtherTrayClass objData)
        {
            this.SetEnableLock(objCfgFdFolder, objData.Enabled.Locked);
            this.SetNameLock(objCfgFdFolder, objData.Name.Locked);
            this.SetPathLock(objCfgFdFolder, objData.Path.Locked);
        }

        /// <summary>
        /// The inbox sub variant copies five locks: name, path, password, format conversion and
        /// notification. It has no enable lock.
        /// </summary>
        private void SetLockData(OptionManagement.CfgFdFolder objCfgFdFolder, FdrPrpTmInboxSubClass objData)
        {
            this.SetNameLock(objCfgFdFolder, objData.Name.Locked);
            this.SetPathLock(objCfgFdFolder, objData.Path.Locked);
            this.SetPasswordLock(objCfgFdFolder, objData.Password.Locked);
            this.SetFormatConversionLock(objCfgFdFolder, objData.FormatConversion.Locked);
            this.SetNotificationLock(objCfgFdFolder, objData.Notification.Locked);
        }

        /// <summary>
        /// Copies the same five locks as the inbox sub variant, with the enable lock placed ahead
        /// of them.
        /// </summary>
        private void SetLockData(OptionManagement.CfgFdFolder objCfgFdFolder, FdrPrpTmInboxClass objData)
        {
            this.SetEnableLock(objCfgFdFolder, objData.Enabled.Locked);
            this.SetNameLock(objCfgFdFolder, objData.Name.Locked);
            this.SetPathLock(objCfgFdFolder, objData.Path.Locked);
            this.SetPasswordLock(objCfgFdFolder, objData.Password.Locked);
            this.SetFormatConversionLock(objCfgFdFolder, objData.FormatConversion.Locked);
            this.SetNotificationLock(objCfgFdFolder, objData.Notification.Locked);
        }

        /// <summary>
        /// The outbox variant copies only the enable, name and path locks.
        /// </summary>
        private void SetLockData(OptionManagement.CfgFdFolder objCfgFdFolder, FdrPrpOutboxClass objData)
        {
            this.SetEnableLock(objCfgFdFolder, objData.Enabled.Locked);
            this.SetNameLock(objCfgFdFolder, objData.Name.Locked);
            this.SetPathLock(objCfgFdFolder, objData.Path.Locked);
        }

        /// <summary>
        /// Adds password and encryption locks to the outbox set. No format-conversion or
        /// notification lock is copied for this class.
        /// </summary>
        private void SetLockData(OptionManagement.CfgFdFolder objCfgFdFolder, FdrPrpTMOutboxClass objData)
        {
            this.SetEnableLock(objCfgFdFolder, objData.Enabled.Locked);
            this.SetNameLock(objCfgFdFolder, objData.Name.Locked);
            this.SetPathLock(objCfgFdFolder, objData.Path.Locked);
            this.SetPasswordLock(objCfgFdFolder, objData.Password.Locked);
            this.SetEncryptionLock(objCfgFdFolder, objData.Encryption.Locked);
        }

        /// <summary>
        /// The Tm custom subfolder copies eight locks. It has a notification lock where the Dm
        /// subfolder below has the four auto-send locks and a cleaning lock.
        /// </summary>
        private void SetLockData(OptionManagement.CfgFdFolder objCfgFdFolder, FdrPrpTmCustomSubFolderClass objData)
        {
            this.SetNameLock(objCfgFdFolder, objData.Name.Locked);
            this.SetPathLock(objCfgFdFolder, objData.Path.Locked);
            this.SetEncryptionLock(objCfgFdFolder, objData.Encryption.Locked);
            this.SetPasswordLock(objCfgFdFolder, objData.Password.Locked);
            this.SetOwnershipLock(objCfgFdFolder, objData.Ownership.Locked);
            this.SetFormatConversionLock(objCfgFdFolder, objData.FormatConversion.Locked);
            this.SetNotificationLock(objCfgFdFolder, objData.Notification.Locked);
            this.SetBackupLock(objCfgFdFolder, objData.Backup.Locked);
        }

        /// <summary>
        /// The Dm custom subfolder copies twelve locks. The four auto-send locks (mail, alternative
        /// mail, FTP and alternative FTP) and the cleaning lock take the place of the Tm variant's
        /// notification lock.
        /// </summary>
        private void SetLockData(OptionManagement.CfgFdFolder objCfgFdFolder, FdrPrpDmCustomSubFolderClass objData)
        {
            this.SetNameLock(objCfgFdFolder, objData.Name.Locked);
            this.SetPathLock(objCfgFdFolder, objData.Path.Locked);
            this.SetEncryptionLock(objCfgFdFolder, objData.Encryption.Locked);
            this.SetPasswordLock(objCfgFdFolder, objData.Password.Locked);
            this.SetOwnershipLock(objCfgFdFolder, objData.Ownership.Locked);
            this.SetFormatConversionLock(objCfgFdFolder, objData.FormatConversion.Locked);
            this.SetAutoSendViaEmailLock(objCfgFdFolder, objData.AutoSendViaEmail.Locked);
            this.SetAutoSendViaEmailAltLock(objCfgFdFolder, objData.AutoSendViaEmailAlt.Locked);
            this.SetAutoSendViaFTPLock(objCfgFdFolder, objData.AutoSendViaFTP.Locked);
            this.SetAutoSendViaFTPAltLock(objCfgFdFolder, objData.AutoSendViaFTPAlt.Locked);
            this.SetBackupLock(objCfgFdFolder, objData.Backup.Locked);
            this.SetCleaningLock(objCfgFdFolder, objData.Cleaning.Locked);
        }

        /// <summary>
        /// The Tm folder A to G variant copies the Tm custom-folder set plus the auto-download
        /// lock, ten locks in all. SetData for this class reaches it only when its comparison step
        /// returns false.
        /// </summary>
        private void SetLockData(OptionManagement.CfgFdFolder objCfgFdFolder, FdrPrpTmFolderAtoGClass objData)
        {
            this.SetEnableLock(objCfgFdFolder, objData.Enabled.Locked);
            this.SetNameLock(objCfgFdFolder, objData.Name.Locked);
            this.SetPathLock(objCfgFdFolder, objData.Path.Locked);
            this.SetEncryptionLock(objCfgFdFolder, objData.Encryption.Locked);
            this.SetPasswordLock(objCfgFdFolder, objData.Password.Locked);
            this.SetOwnershipLock(objCfgFdFolder, objData.Ownership.Locked);
            this.SetAutoDownloadLock(objCfgFdFolder, objData.AutoDownload.Locked);
            this.SetFormatConversionLock(objCfgFdFolder, objData.FormatConversion.Locked);
            this.SetNotificationLock(objCfgFdFolder, objData.Notification.Locked);
            this.SetBackupLock(objCfgFdFolder, objData.Backup.Locked);
        }

        /// <summary>
        /// The Dm folder A to G variant has the widest set in this group, fourteen locks. They are
        /// enable, name, path, encryption, password, ownership, auto-download, format conversion,
        /// the four auto-send locks, backup and cleaning.
        /// </summary>
        private void SetLockData(OptionManagement.CfgFdFolder objCfgFdFolder, FdrPrpDmFolderAtoGClass objData)
        {
            this.SetEnableLock(objCfgFdFolder, objData.Enabled.Locked);
            this.SetNameLock(objCfgFdFolder, objData.Name.Locked);
            this.SetPathLock(objCfgFdFolder, objData.Path.Locked);
            this.SetEncryptionLock(objCfgFdFolder, objData.Encryption.Locked);
            this.SetPasswordLock(objCfgFdFolder, objData.Password.Locked);
            this.SetOwnershipLock(objCfgFdFolder, objData.Ownership.Locked);
            this.SetAutoDownloadLock(objCfgFdFolder, objData.AutoDownload.Locked);
            this.SetFormatConversionLock(objCfgFdFolder, objData.FormatConversion.Locked);
            this.SetAutoSendViaEmailLock(objCfgFdFolder, objData.AutoSendViaEmail.Locked);
            this.SetAutoSendViaEmailAltLock(objCfgFdFolder, objData.AutoSendViaEmailAlt.Locked);
            this.SetAutoSendViaFTPLock(objCfgFdFolder, objData.AutoSendViaFTP.Locked);
            this.SetAutoSendViaFTPAltLock(objCfgFdFolder, objData.AutoSendViaFTPAlt.Locked);
            this.SetBackupLock(objCfgFdFolder, objData.Backup.Locked);
            this.SetCleaningLock(objCfgFdFolder, objData.Cleaning.Locked);
        }

        /// <summary>
        /// The Tm custom folder copies nine locks: the Tm custom-subfolder set with the enable lock
        /// added.
        /// </summary>
        private void SetLockData(OptionManagement.CfgFdFolder objCfgFdFolder, FdrPrpTmCustomFolderClass objData)
        {
            this.SetEnableLock(objCfgFdFolder, objData.Enabled.Locked);
            this.SetNameLock(objCfgFdFolder, objData.Name.Locked);
            this.SetPathLock(objCfgFdFolder, objData.Path.Locked);
            this.SetEncryptionLock(objCfgFdFolder, objData.Encryption.Locked);
            this.SetPasswordLock(objCfgFdFolder, objData.Password.Locked);
            this.SetOwnershipLock(objCfgFdFolder, objData.Ownership.Locked);
            this.SetFormatConversionLock(objCfgFdFolder, objData.FormatConversion.Locked);
            this.SetNotificationLock(objCfgFdFolder, objData.Notification.Locked);
            this.SetBackupLock(objCfgFdFolder, objData.Backup.Locked);
        }

        /// <summary>
        /// The Dm custom folder copies thirteen locks: the Dm custom-subfolder set with the enable
        /// lock added.
        /// </summary>
        private void SetLockData(OptionManagement.CfgFdFolder objCfgFdFolder, FdrPrpDmCustomFolderClass objData)
        {
            this.SetEnableLock(objCfgFdFolder, objData.Enabled.Locked);
            this.SetNameLock(objCfgFdFolder, objData.Name.Locked);
            this.SetPathLock(objCfgFdFolder, objData.Path.Locked);
            this.SetEncryptionLock(objCfgFdFolder, objData.Encryption.Locked);
            this.SetPasswordLock(objCfgFdFolder, objData.Password.Locked);
            this.SetOwnershipLock(objCfgFdFolder, objData.Ownership.Locked);
            this.SetFormatConversionLock(objCfgFdFolder, objData.FormatConversion.Locked);
            this.SetAutoSendViaEmailLock(objCfgFdFolder, objData.AutoSendViaEmail.Locked);
            this.SetAutoSendViaEmailAltLock(objCfgFdFolder, objData.AutoSendViaEmailAlt.Locked);
            this.SetAutoSendViaFTPLock(objCfgFdFolder, objData.AutoSendViaFTP.Locked);
            this.SetAutoSendViaFTPAltLock(objCfgFdFolder, objData.AutoSendViaFTPAlt.Locked);
            this.SetBackupLock(objCfgFdFolder, objData.Backup.Locked);
            this.SetCleaningLock(objCfgFdFolder, objData.Cleaning.Locked);
        }

        /// <summary>
        /// The Dm download tray copies twelve locks with no encryption or password lock. This
        /// matches its SetData, which writes no encryption or password value.
        /// </summary>
        private void SetLockData(OptionManagement.CfgFdFolder objCfgFdFolder, FdrPrpDmDownloadTrayClass objData)
        {
            this.SetEnableLock(objCfgFdFolder, objData.Enabled.Locked);
            this.SetNameLock(objCfgFdFolder, objData.Name.Locked);
            this.SetPathLock(objCfgFdFolder, objData.Path.Locked);
            this.SetOwnershipLock(objCfgFdFolder, objData.Ownership.Locked);
            this.SetAutoDownloadLock(objCfgFdFolder, objData.AutoDownload.Locked);
            this.SetFormatConversionLock(objCfgFdFolder, objData.FormatConversion.Locked);
            this.SetAutoSendViaEmailLock(objCfgFdFolder, objData.AutoSendViaEmail.Locked);
            this.SetAutoSendViaEmailAltLock(objCfgFdFolder, objData.AutoSendViaEmailAlt.Locked);
            this.SetAutoSendViaFTPLock(objCfgFdFolder, objData.AutoSendViaFTP.Locked);
            this.SetAutoSendViaFTPAltLock(objCfgFdFolder, objData.AutoSendViaFTPAlt.Locked);
            this.SetBackupLock(objCfgFdFolder, objData.Backup.Locked);
            this.SetCleaningLock(objCfgFdFolder, objData.Cleaning.Locked);
        }

        /// <summary>
        /// The Tm download tray copies seven locks and no ownership lock. Its SetData likewise
        /// writes no ownership value.
        /// </summary>
        private void SetLockData(OptionManagement.CfgFdFolder objCfgFdFolder, FdrPrpTmDownloadTrayClass objData)
        {
            this.SetEnableLock(objCfgFdFolder, objData.Enabled.Locked);
            this.SetNameLock(objCfgFdFolder, objData.Name.Locked);
            this.SetPathLock(objCfgFdFolder, objData.Path.Locked);
            this.SetAutoDownloadLock(objCfgFdFolder, objData.AutoDownload.Locked);
            this.SetFormatConversionLock(objCfgFdFolder, objData.FormatConversion.Locked);
            this.SetNotificationLock(objCfgFdFolder, objData.Notification.Locked);
            this.SetBackupLock(objCfgFdFolder, objData.Backup.Locked);
        }
        #endregion

        #region データ取得関連

        /// <summary>
        /// Saves a Dm download tray. It fetches the record, overwrites tray fields, copies locks
        /// and writes the record. When the fetch fails it returns false before any field is
        /// assigned. Auto-send fields are written only outside the AuthorGroup profile, so under
        /// that profile they keep the values the fetch returned.
        /// </summary>
        private bool SetData(uint uiFolderType, FdrPrpDmDownloadTrayClass objData)
        {
            //フォルダーデータの取得を行います。
            OptionManagement.CfgFdFolder objCfgFdFolder;
            // This overload uses the lookup without the boolean flag that the other SetData
            // overloads pass.
            OptionManagement.Return emRtn = this.CacheOptMgr.GetCfgFdFolder(uiFolderType, out objCfgFdFolder);
            if (emRtn != OptionManagement.Return.OPT_RET_NORMAL)
            {
                return false;
            }

            // The stored apply-to-members value is passed in and handed back unchanged when the
            // data class does not implement the group-apply interface.
            objCfgFdFolder.uiApplytothemembers = this.SetGroupApplyMembersData(objData, objCfgFdFolder.uiApplytothemembers);

            //"有効化"チェックボックス
            objCfgFdFolder.uiEnabled = (uint)objData.Enabled.Enabled;

            //"名前(N)"テキストボックス
            objCfgFdFolder.strName = objData.Name.Name;

            //"フォルダパス(T)"テキストボックス
            objCfgFdFolder.strPath = objData.Path.Path;

            //"所有権の制御(P)"チェックボックス
            objCfgFdFolder.uiOwnership = (uint)objData.Ownership.Enabled;

            // The auto-download switch is cast to uint and stored like the check-box values around
            // it.
            objCfgFdFolder.uiAutoDownload = (uint)objData.AutoDownload.Enabled;

            //"形式変換(C)"チェックボックス
            objCfgFdFolder.uiFormatConversion = (uint)objData.FormatConversion.Enabled;

            //"音声形式(V)"テキストボックスリスト
            objCfgFdFolder.uiFormatConversionAudioFormat = FDComClass.ConvAudioFormat(objData.FormatConversion.Format, objData.FormatConversion.Attribute);

            // The original-deletion flag is stored beside the audio format.
            // FDComClass.ConvAudioFormat derives that format from both the Format and the
            // Attribute of the data.
            objCfgFdFolder.uiFormatConversionOriginalDeletion = (uint)objData.FormatConversion.OriginalDeletion;

            // The group's load reads no automatic sending, so its save writes none.
            if (this.Profile != OptionBaseForm.ProfileType.AuthorGroup)
            {
                //"指定したアドレスへ通知する(E)"チェックボックス
                objCfgFdFolder.clsAutoMail.uiEnable = (uint)objData.AutoSendViaEmail.Enabled;

                //"メールを送信するプロファイル(Z)"リンクラベル
                objCfgFdFolder.clsAutoMail.uiMailProfile = this.CacheOptMgr.GetCfgMfEmailProfileNameToId(objData.AutoSendViaEmail.Profile);

                //"To(T)"テキストボックス
                ConvertEmailDestinationToSaveData(objData.AutoSendViaEmail.TO, objCfgFdFolder.clsAutoMail.arrToList);
                // CC and BCC follow the same rule as TO: the record's list is cleared and refilled
                // only with entries that SearchMailData finds.
                ConvertEmailDestinationToSaveData(objData.AutoSendViaEmail.CC, objCfgFdFolder.clsAutoMail.arrCcList);
                ConvertEmailDestinationToSaveData(objData.AutoSendViaEmail.BCC, objCfgFdFolder.clsAutoMail.arrBccList);
                // These display strings are built from the lists just refilled, not from the raw
                // text, so they must come after the three list conversions. For example, TO text
                // "x;y" where only x is found gives one list entry, and strMailTo holds only x's
                // "name(address)".
                objCfgFdFolder.clsAutoMail.strMailTo = this.ConvertEmailDestinationToSaveDataString(objCfgFdFolder.clsAutoMail.arrToList);
                objCfgFdFolder.clsAutoMail.strMailCc = this.ConvertEmailDestinationToSaveDataString(objCfgFdFolder.clsAutoMail.arrCcList);
                objCfgFdFolder.clsAutoMail.strMailBcc = this.ConvertEmailDestinationToSaveDataString(objCfgFdFolder.clsAutoMail.arrBccList);

                //"件名(U)"テキストボックス
                objCfgFdFolder.clsAutoMail.strMailSubject = objData.AutoSendViaEmail.Subject;

                //"本文"テキストボックス
                objCfgFdFolder.clsAutoMail.strMailBody = objData.AutoSendViaEmail.Body;

                //"通知内容の編集を許可する(X)"チェックボックス
                objCfgFdFolder.clsAutoMail.uiMailPrompt = (uint)(objData.AutoSendViaEmail.Prompt);

                //"メールを送信するプロファイル(N)"リンクラベル
                //"To(O)"テキストボックス
                //"Cc(C)"テキストボックス
                //"Bcc(B)"テキストボックス
                //"件名(B)"テキストボックス
                //"本文"テキストボックス

                objCfgFdFolder.clsAlternativeAutoMail.uiEnable = (uint)objData.AutoSendViaEmailAlt.Enabled;
                // The alternative mail profile is stored as the id that the cache returns for the
                // profile name in the data.
                objCfgFdFolder.clsAlternativeAutoMail.uiMailProfile = this.CacheOptMgr.GetCfgMfEmailProfileNameToId(objData.AutoSendViaEmailAlt.Profile);

                // The alternative mail lists are rebuilt the same way as the main ones and must
                // likewise be filled before the three strings below are derived.
                ConvertEmailDestinationToSaveData(objData.AutoSendViaEmailAlt.TO, objCfgFdFolder.clsAlternativeAutoMail.arrToList);
                ConvertEmailDestinationToSaveData(objData.AutoSendViaEmailAlt.CC, objCfgFdFolder.clsAlternativeAutoMail.arrCcList);
                ConvertEmailDestinationToSaveData(objData.AutoSendViaEmailAlt.BCC, objCfgFdFolder.clsAlternativeAutoMail.arrBccList);
                objCfgFdFolder.clsAlternativeAutoMail.strMailTo = this.ConvertEmailDestinationToSaveDataString(objCfgFdFolder.clsAlternativeAutoMail.arrToList);
                objCfgFdFolder.clsAlternativeAutoMail.strMailCc = this.ConvertEmailDestinationToSaveDataString(objCfgFdFolder.clsAlternativeAutoMail.arrCcList);
                objCfgFdFolder.clsAlternativeAutoMail.strMailBcc = this.ConvertEmailDestinationToSaveDataString(objCfgFdFolder.clsAlternativeAutoMail.arrBccList);

                // The alternative subject, body and prompt are copied straight from the data. Only
                // the prompt is cast.
                objCfgFdFolder.clsAlternativeAutoMail.strMailSubject = objData.AutoSendViaEmailAlt.Subject;
                objCfgFdFolder.clsAlternativeAutoMail.strMailBody = objData.AutoSendViaEmailAlt.Body;
                objCfgFdFolder.clsAlternativeAutoMail.uiMailPrompt = (uint)(objData.AutoSendViaEmailAlt.Prompt);

                //"FTP Server へ通知する(Y)"チェックボックス
                objCfgFdFolder.clsAutoFTP.uiEnable = (uint)objData.AutoSendViaFTP.Enabled;

                //"FTPサーバプロファイル(I)"リストボックス
                this.GetCfgMfFTPProfileStrToAry(objData.AutoSendViaFTP.Profile, objCfgFdFolder.clsAutoFTP);

                //"送信内容の編集を許可する(T)"チェックボックス
                objCfgFdFolder.clsAutoFTP.uiFTPPrompt = (uint)(objData.AutoSendViaFTP.Prompt);

                //"FTP Server へ通知する(F)"チェックボックス
                objCfgFdFolder.clsAlternativeAutoFTP.uiEnable = (uint)objData.AutoSendViaFTPAlt.Enabled;

                //"FTPサーバプロファイル(E)"リストボックス
                this.GetCfgMfFTPProfileStrToAry(objData.AutoSendViaFTPAlt.Profile, objCfgFdFolder.clsAlternativeAutoFTP);

                //"送信内容の編集を許可する(S)"チェックボックス
                objCfgFdFolder.clsAlternativeAutoFTP.uiFTPPrompt = (uint)(objData.AutoSendViaFTPAlt.Prompt);
            }

            //"指定条件で送信済みファイルをコピー削除する(S)"チェックボックス
            objCfgFdFolder.uiBuckup = (uint)objData.Backup.Enabled;

            //"指定条件で送信済みファイルを削除する(E)"チェックボックス
            //"指定条件で受信済みファイルを削除する(E)"チェックボックス
            objCfgFdFolder.uiCleaning = (uint)objData.Cleaning.Enabled;
            
            //"保存期間(I)"数値入力
            objCfgFdFolder.uiCleaningPeriod = (uint)objData.Cleaning.Period;

            //"保存期間(Y)"テキストボックスリスト
            objCfgFdFolder.uiCleaningUnit = FDComClass.ConvUnit(objData.Cleaning.Unit);

            // The cleaning period is cast directly, while the unit and the option pass through the
            // FDComClass converters before storage.
            objCfgFdFolder.uiCleaningOption = FDComClass.ConvCleaningOption(objData.Cleaning.Option);

            // データロックの取得を行う
            this.SetLockData(objCfgFdFolder, objData);

            // FAXフォルダーのデータの保存を行う
            emRtn = this.CacheOptMgr.SetCfgFdFolder(objCfgFdFolder);
            // A failed write returns false even though every field and lock has already been set
            // on the record object.
            if (emRtn != OptionManagement.Return.OPT_RET_NORMAL)
            {
                return false;
            }

            return true;
        }

        private bool SetData(uint uiFolderType, FdrPrpTmDownloadTrayClass objData)
        {
            //フォルダーデータの取得を行います。
            OptionManagement.CfgFdFolder objCfgFdFolder;
            // Passes false as the lookup flag. The A to G overloads choose this flag from
            // uiFolderAccess instead of fixing it.
            OptionManagement.Return emRtn = this.CacheOptMgr.GetCfgFdFolder(uiFolderType, false, out objCfgFdFolder);
            if (emRtn != OptionManagement.Return.OPT_RET_NORMAL)
            {
                return false;
            }

            objCfgFdFolder.uiApplytothemembers = this.SetGroupApplyMembersData(objData, objCfgFdFolder.uiApplytothemembers);
            
            //"有効化"チェックボックス
            objCfgFdFolder.uiEnabled = (uint)objData.Enabled.Enabled;

            //"名前(N)"テキストボックス
            objCfgFdFolder.strName = objData.Name.Name;

            //"フォルダパス(T)"テキストボックス
            objCfgFdFolder.strPath = objData.Path.Path;

            // No ownership value is written for this tray, which matches its lock overload.
            objCfgFdFolder.uiAutoDownload = (uint)objData.AutoDownload.Enabled;

            //"形式変換(C)"チェックボックス
            objCfgFdFolder.uiFormatConversion = (uint)objData.FormatConversion.Enabled;

            //"音声形式(V)"テキストボックスリスト
            objCfgFdFolder.uiFormatConversionAudioFormat = FDComClass.ConvAudioFormat(objData.FormatConversion.Format, objData.FormatConversion.Attribute);

            // Unlike the Dm tray, this method writes the notification and backup flags and no
            // auto-send or cleaning fields, so those keep the values the fetch returned.
            objCfgFdFolder.uiFormatConversionOriginalDeletion = (uint)objData.FormatConversion.OriginalDeletion;

            //"指定したアドレスへ通知する(J)"チェックボックス
            objCfgFdFolder.uiNotifiacation = (uint)objData.Notification.Enabled;

            //"指定条件で送信済みファイルをコピー削除する(L)"チェックボックス
            objCfgFdFolder.uiBuckup = (uint)objData.Backup.Enabled;


            // データロックの取得を行う
            this.SetLockData(objCfgFdFolder, objData);

            // FAXフォルダーのデータの保存を行う
            emRtn = this.CacheOptMgr.SetCfgFdFolder(objCfgFdFolder);
            // Returns false when the write fails. Otherwise it falls through to true.
            if (emRtn != OptionManagement.Return.OPT_RET_NORMAL)
            {
                return false;
            }

            return true;
        }

        private bool SetData(uint uiFolderType, FdrPrpDmFolderAtoGClass objData)
        {
            //フォルダーデータの取得を行います。
            OptionManagement.CfgFdFolder objCfgFdFolder;
            // This default is always replaced by one of the two lookups below.
            OptionManagement.Return emRtn = default(OptionManagement.Return);
            // A uiFolderAccess of 0 selects the lookup with true; any other value passes false.
            if (objData.uiFolderAccess == 0)
            {
                emRtn = this.CacheOptMgr.GetCfgFdFolder(uiFolderType, true, out objCfgFdFolder);
            }
            else
            {
                emRtn = this.CacheOptMgr.GetCfgFdFolder(uiFolderType, false, out objCfgFdFolder);
            }
            if (emRtn != OptionManagement.Return.OPT_RET_NORMAL)
            {
                return false;
            }
            // When CompareDMFolderAtoG returns true, the method reports success at once. No field,
            // group value or lock is copied, and SetCfgFdFolder is not called.
            if (this.CompareDMFolderAtoG(objCfgFdFolder, objData))
            {
                return true;
            }

            // From here the body repeats the Dm download-tray save, with encryption and password
            // values added below.
            objCfgFdFolder.uiApplytothemembers = this.SetGroupApplyMembersData(objData, objCfgFdFolder.uiApplytothemembers);

            //"有効化"チェックボックス
            objCfgFdFolder.uiEnabled = (uint)objData.Enabled.Enabled;

            //"名前(N)"テキストボックス
            objCfgFdFolder.strName = objData.Name.Name;

            //"フォルダパス(T)"テキストボックス
            objCfgFdFolder.strPath = objData.Path.Path;

            //"暗号化"チェックボックス
            objCfgFdFolder.uiEncryption = (uint)objData.Encryption.Enabled;

            //"パスワード"テキストボックス
            objCfgFdFolder.strPassword = objData.Password.Password;

            //"所有権の制御(P)"チェックボックス
            objCfgFdFolder.uiOwnership = (uint)objData.Ownership.Enabled;

            // The encryption and password values just above are written only by the two A to G
            // overloads in this group.
            objCfgFdFolder.uiAutoDownload = (uint)objData.AutoDownload.Enabled;

            //"形式変換(C)"チェックボックス
            objCfgFdFolder.uiFormatConversion = (uint)objData.FormatConversion.Enabled;

            //"音声形式(V)"テキストボックスリスト
            objCfgFdFolder.uiFormatConversionAudioFormat = FDComClass.ConvAudioFormat(objData.FormatConversion.Format, objData.FormatConversion.Attribute);

            objCfgFdFolder.uiFormatConversionOriginalDeletion = (uint)objData.FormatConversion.OriginalDeletion;

            // The group's load reads no automatic sending, so its save writes none.
            if (this.Profile != OptionBaseForm.ProfileType.AuthorGroup)
            {
                //"指定したアドレスへ通知する(E)"チェックボックス
                objCfgFdFolder.clsAutoMail.uiEnable = (uint)objData.AutoSendViaEmail.Enabled;

                //"メールを送信するプロファイル(Z)"リンクラベル
                objCfgFdFolder.clsAutoMail.uiMailProfile = this.CacheOptMgr.GetCfgMfEmailProfileNameToId(objData.AutoSendViaEmail.Profile);

                //"To(T)"テキストボックス
                ConvertEmailDestinationToSaveData(objData.AutoSendViaEmail.TO, objCfgFdFolder.clsAutoMail.arrToList);
                // CC and BCC are cleared and refilled with matched addresses only, before the
                // display strings are built from them.
                ConvertEmailDestinationToSaveData(objData.AutoSendViaEmail.CC, objCfgFdFolder.clsAutoMail.arrCcList);
                ConvertEmailDestinationToSaveData(objData.AutoSendViaEmail.BCC, objCfgFdFolder.clsAutoMail.arrBccList);
                objCfgFdFolder.clsAutoMail.strMailTo = this.ConvertEmailDestinationToSaveDataString(objCfgFdFolder.clsAutoMail.arrToList);
                objCfgFdFolder.clsAutoMail.strMailCc = this.ConvertEmailDestinationToSaveDataString(objCfgFdFolder.clsAutoMail.arrCcList);
                objCfgFdFolder.clsAutoMail.strMailBcc = this.ConvertEmailDestinationToSaveDataString(objCfgFdFolder.clsAutoMail.arrBccList);

                //"件名(U)"テキストボックス
                objCfgFdFolder.clsAutoMail.strMailSubject = objData.AutoSendViaEmail.Subject;

                //"本文"テキストボックス
                objCfgFdFolder.clsAutoMail.strMailBody = objData.AutoSendViaEmail.Body;

                //"通知内容の編集を許可する(X)"チェックボックス
                objCfgFdFolder.clsAutoMail.uiMailPrompt = (uint)(objData.AutoSendViaEmail.Prompt);

                //"メールを送信するプロファイル(N)"リンクラベル
                //"To(O)"テキストボックス
                //"Cc(C)"テキストボックス
                //"Bcc(B)"テキストボックス
                //"件名(B)"テキストボックス
                //"本文"テキストボックス

                objCfgFdFolder.clsAlternativeAutoMail.uiEnable = (uint)objData.AutoSendViaEmailAlt.Enabled;
                objCfgFdFolder.clsAlternativeAutoMail.uiMailProfile = this.CacheOptMgr.GetCfgMfEmailProfileNameToId(objData.AutoSendViaEmailAlt.Profile);

                // The alternative lists are filled before their strings are derived, in the same
                // order as the main mail block.
                ConvertEmailDestinationToSaveData(objData.AutoSendViaEmailAlt.TO, objCfgFdFolder.clsAlternativeAutoMail.arrToList);
                ConvertEmailDestinationToSaveData(objData.AutoSendViaEmailAlt.CC, objCfgFdFolder.clsAlternativeAutoMail.arrCcList);
                ConvertEmailDestinationToSaveData(objData.AutoSendViaEmailAlt.BCC, objCfgFdFolder.clsAlternativeAutoMail.arrBccList);
                objCfgFdFolder.clsAlternativeAutoMail.strMailTo = this.ConvertEmailDestinationToSaveDataString(objCfgFdFolder.clsAlternativeAutoMail.arrToList);
                objCfgFdFolder.clsAlternativeAutoMail.strMailCc = this.ConvertEmailDestinationToSaveDataString(objCfgFdFolder.clsAlternativeAutoMail.arrCcList);
                objCfgFdFolder.clsAlternativeAutoMail.strMailBcc = this.ConvertEmailDestinationToSaveDataString(objCfgFdFolder.clsAlternativeAutoMail.arrBccList);

                objCfgFdFolder.clsAlternativeAutoMail.strMailSubject = objData.AutoSendViaEmailAlt.Subject;
                objCfgFdFolder.clsAlternativeAutoMail.strMailBody = objData.AutoSendViaEmailAlt.Body;
                objCfgFdFolder.clsAlternativeAutoMail.uiMailPrompt = (uint)(objData.AutoSendViaEmailAlt.Prompt);

                //"FTP Server へ通知する(Y)"チェックボックス
                objCfgFdFolder.clsAutoFTP.uiEnable = (uint)objData.AutoSendViaFTP.Enabled;

                //"FTPサーバプロファイル(I)"リストボックス
                this.GetCfgMfFTPProfileStrToAry(objData.AutoSendViaFTP.Profile, objCfgFdFolder.clsAutoFTP);

                //"送信内容の編集を許可する(T)"チェックボックス
                objCfgFdFolder.clsAutoFTP.uiFTPPrompt = (uint)(objData.AutoSendViaFTP.Prompt);

                //"FTP Server へ通知する(F)"チェックボックス
                objCfgFdFolder.clsAlternativeAutoFTP.uiEnable = (uint)objData.AutoSendViaFTPAlt.Enabled;

                //"FTPサーバプロファイル(E)"リストボックス
                this.GetCfgMfFTPProfileStrToAry(objData.AutoSendViaFTPAlt.Profile, objCfgFdFolder.clsAlternativeAutoFTP);

                //"送信内容の編集を許可する(S)"チェックボックス
                objCfgFdFolder.clsAlternativeAutoFTP.uiFTPPrompt = (uint)(objData.AutoSendViaFTPAlt.Prompt);
            }

            //"指定条件で送信済みファイルをコピー削除する(S)"チェックボックス
            objCfgFdFolder.uiBuckup = (uint)objData.Backup.Enabled;

            //"指定条件で送信済みファイルを削除する(E)"チェックボックス
            //"指定条件で受信済みファイルを削除する(E)"チェックボックス
            objCfgFdFolder.uiCleaning = (uint)objData.Cleaning.Enabled;

            //"保存期間(I)"数値入力
            objCfgFdFolder.uiCleaningPeriod = (uint)objData.Cleaning.Period;

            //"保存期間(Y)"テキストボックスリスト
            objCfgFdFolder.uiCleaningUnit = FDComClass.ConvUnit(objData.Cleaning.Unit);

            // The cleaning option goes through ConvCleaningOption, as in the download-tray save.
            objCfgFdFolder.uiCleaningOption = FDComClass.ConvCleaningOption(objData.Cleaning.Option);

            // データロックの取得を行う
            this.SetLockData(objCfgFdFolder, objData);

            // FAXフォルダーのデータの保存を行う
            emRtn = this.CacheOptMgr.SetCfgFdFolder(objCfgFdFolder);
            // Returns false on a failed write, after the record object has been fully updated.
            if (emRtn != OptionManagement.Return.OPT_RET_NORMAL)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds comma-separated text from the record's FTP profile list, keeping only names that
        /// still equal a strProfileName in the cached FTP profile list. If that list cannot be
        /// fetched, it returns an empty string. For example, a record list of A, B and C with known
        /// profiles A and C gives "A,C".
        /// </summary>
        private string GetCfgMfFTPProfileAryToStr(OptionManagement.CfgFdFolderFtp clsAutoFTP)
        {
            System.Text.StringBuilder strBuilder = new StringBuilder();

            // FTPプロファイル　データリストの取得を行う
            ArrayList aryCfgMailProfileList;
            // Despite its name, the list fetched here holds CfgMfFTPProfile entries, as the cast
            // in the inner loop shows.
            OptionManagement.Return emRtn = this.CacheOptMgr.GetCfgMfFTPProfileList(out aryCfgMailProfileList);
            if (emRtn != OptionManagement.Return.OPT_RET_NORMAL)
            {
                return string.Empty;
            }

            // リストボックスの項目数分ループ処理を行います

            for (int i = 0; i < clsAutoFTP.arrFTPProfileList.Count; i++)
            {
                // Each record entry is cast to CfgWfFTPInfo. An entry of any other type would
                // throw InvalidCastException.
                OptionManagement.CfgWfFTPInfo info = (OptionManagement.CfgWfFTPInfo)clsAutoFTP.arrFTPProfileList[i];
                bool exist = false;
                // This is a linear search per entry using string ==, which is an exact,
                // case-sensitive ordinal match.
                for (int j = 0; j < aryCfgMailProfileList.Count; j++)
                {
                    OptionManagement.CfgMfFTPProfile profile = (OptionManagement.CfgMfFTPProfile)aryCfgMailProfileList[j];
                    if (profile.strProfileName == info.strName)
                    {
                        exist = true;
                        break;
                    }
                }

                if (exist)
                {
                    strBuilder.Append(info.strName);
                    strBuilder.Append(',');
                }
            }
            string strFTPProfile = strBuilder.ToString();
            // TrimEnd removes the comma appended after the last kept name. When no name matched,
            // the result is an empty string.
            strFTPProfile = strFTPProfile.TrimEnd(',');
            return strFTPProfile;


        }
        /// <summary>
        /// Does the reverse of the method above. It clears the record's FTP list, then adds one
        /// CfgWfFTPInfo per comma-separated name whose id resolves to a stored profile. Null or
        /// empty input returns right after the clear, leaving the list empty and uiFTPProfile
        /// untouched.
        /// </summary>
        private void GetCfgMfFTPProfileStrToAry(string strProfileName, OptionManagement.CfgFdFolderFtp clsAutoFTP)
        {
            clsAutoFTP.arrFTPProfileList.Clear();
            if (strProfileName == null || strProfileName == string.Empty)
            {
                return;
            }

            // Split does not trim, so "A, B" looks up "A" and " B" with its leading space.
            String[] profiles = strProfileName.Split(',');
            for (int i = 0; i < profiles.Length; ++i)
            {
                OptionManagement.CfgMfFTPProfile stCfgMailProfile;
                // Each name is turned into an id, and the profile is fetched by that id. A name
                // whose fetch does not return OPT_RET_NORMAL is skipped and adds nothing.
                uint uiFTPProfile = this.CacheOptMgr.GetCfgMfFTPProfileNameToId(profiles[i]);
                OptionManagement.Return emRtn = this.CacheOptMgr.GetCfgMfFTPProfile(uiFTPProfile, out stCfgMailProfile);
                if (emRtn == OptionManagement.Return.OPT_RET_NORMAL)
                {
                    OptionManagement.CfgWfFTPInfo info = new OptionManagement.CfgWfFTPInfo();
                    info.strName = profiles[i];
                    info.uiProfile = uiFTPProfile;
                    // The server address is copied from the profile into the list entry, together
                    // with the name as written in the input and its id.
                    info.strAddress = stCfgMailProfile.strServerInformationAddress;
                    clsAutoFTP.arrFTPProfileList.Add(info);

                    // Only a successful lookup at index 0 sets uiFTPProfile. For "A,B" with A not
                    // found, B is added to the list but uiFTPProfile keeps the value it had before
                    // the call.
                    if (i == 0)
                    {
                        clsAutoFTP.uiFTPProfile = uiFTPProfile;
                    }
                }
            }
        }

        /// <summary>
        /// Clears the destination list, then looks up each semicolon-separated entry with
        /// SearchMailData in the address list from GetCfgMfPopSmtpAddress. Each hit becomes a
        /// name/address pair, kept in input order. Entries with no match are dropped, and a
        /// repeated entry that matches is added once per repeat.
        /// </summary>
        private void ConvertEmailDestinationToSaveData(string strEmailsSrc, ArrayList clsEmailsDst)
        {
            clsEmailsDst.Clear();

            //ドメインリストの取得を行う
            OptionManagement.CfgMfPopSmtpAddress stCfgMailProfileDomain;
            this.CacheOptMgr.GetCfgMfPopSmtpAddress(out stCfgMailProfileDomain);
            ArrayList arMailAddressWork = stCfgMailProfileDomain.arrMailAddress;

            // Null input is treated as empty so Split does not throw. Splitting an empty string
            // yields one empty entry, which is still passed to SearchMailData.
            if (strEmailsSrc == null)
            {
                strEmailsSrc = string.Empty;
            }
            string[] strEmails = strEmailsSrc.Split(';');
            for (int i = 0; i < strEmails.Length; ++i)
            {
                OptionManagement.CfgMfMailAddress clsCfgMailAddress = this.SearchMailData(strEmails[i], arMailAddressWork);
                if (clsCfgMailAddress != null)
                {

                    OptionManagement.CfgWfMailAddressInfo mailInfo = new OptionManagement.CfgWfMailAddressInfo();
                    // The stored name and address come from the matched address-list entry, not
                    // from the typed text.
                    mailInfo.strName = clsCfgMailAddress.strName;
                    mailInfo.strEmailAddress = clsCfgMailAddress.strAddress;
                    clsEmailsDst.Add(mailInfo);

                }
            }
        }

        /// <summary>
        /// Joins the list as "name(address)" pairs with ";" between them and none at either end.
        /// For example, entries N1/a1 and N2/a2 give "N1(a1);N2(a2)", and an empty list gives "".
        /// </summary>
        private string ConvertEmailDestinationToSaveDataString(ArrayList clsEmailsSave)
        {
            System.Text.StringBuilder strBuilder = new StringBuilder();
            for (int i = 0; i < clsEmailsSave.Count; i++)
            {
                // The separator is written before every entry except the first, which is what
                // keeps the ends clean.
                if (i != 0)
                {
                    strBuilder.Append(";");
                }
                OptionManagement.CfgWfMailAddressInfo mailInfo = (OptionManagement.CfgWfMailAddressInfo)clsEmailsSave[i];
                strBuilder.AppendFormat("{0}({1})", mailInfo.strName, mailInfo.strEmailAddress);
            }
            return strBuilder.ToString();
        }
        /// <summary>
        /// Builds a name-only text, joined by ";", from a list of CfgWfMailAddressInfo entries.
        /// Null entries are skipped.
        /// </summary>
        private string ConvertEmailDestinationFromSaveData(ArrayList aryMailList)
        {
            System.Text.StringBuilder strBuilder = new StringBuilder();
            for (int i = 0; i < aryMailList.Count; i++)
            {
                OptionManagement.CfgWfMailAddressInfo mailInfo = (OptionManagement.CfgWfMailAddressInfo)aryMailList[i];

                if (mailInfo != null)
                {
                    // The separator depends on the builder's length, not on the index, so a
                    // skipped null leaves no stray ";". For example, [A, null, B] gives "A;B", and
                    // an empty first name followed by B gives just "B".
                    if (strBuilder.Length != 0)
                    {
                        strBuilder.Append(';');
                    }
                    strBuilder.Append(mailInfo.strName);
                }

            }
            return strBuilder.ToString();
        }

        // uiVal is the stored value; a user's folder class has no apply to members and keeps it.
        private uint SetGroupApplyMembersData(FdrPrpFolderCoreClass objCfgFdFolder, uint uiVal)
        {
            // Only classes that implement IFdrPrpGroupApplyMembers replace the value; their
            // ApplyMembers value is cast to uint.
            if (objCfgFdFolder is IFdrPrpGroupApplyMembers)
            {
                IFdrPrpGroupApplyMembers applyMembers = (IFdrPrpGroupApplyMembers)objCfgFdFolder;
                //"グループメンバーに適用する" チェックボックス
                uiVal = (uint)applyMembers.ApplyMembers;
            }

            return uiVal;
        }

        /// <summary>
        /// Saves a Tm folder A to G with the same flow as the Dm A to G overload. That includes
        /// choosing the lookup from uiFolderAccess and returning true early when
        /// CompareTMFolderAtoG returns true. It writes notification instead of the auto-send and
        /// cleaning fields and has no AuthorGroup check.
        /// </summary>
        private bool SetData(uint uiFolderType, FdrPrpTmFolderAtoGClass objData)
        {
            //フォルダーデータの取得を行います。
            OptionManagement.CfgFdFolder objCfgFdFolder;
            OptionManagement.Return emRtn = default(OptionManagement.Return);
            // As in the Dm overload, a uiFolderAccess of 0 passes true to the lookup and any other
            // value passes false.
            if (objData.uiFolderAccess == 0)
            {
                emRtn = this.CacheOptMgr.GetCfgFdFolder(uiFolderType, true, out objCfgFdFolder);
            }
            else
            {
                emRtn = this.CacheOptMgr.GetCfgFdFolder(uiFolderType, false, out objCfgFdFolder);
            }
            if (emRtn != OptionManagement.Return.OPT_RET_NORMAL)
            {
                return false;
            }
            // A true comparison ends the call with success, and the record is not written.
            if (this.CompareTMFolderAtoG(objCfgFdFolder, objData))
            {
                return true;
            }

            // The group-apply value and all fields below are written only when the comparison
            // returned false.
            objCfgFdFolder.uiApplytothemembers = this.SetGroupApplyMembersData(objData, objCfgFdFolder.uiApplytothemembers);

            //"有効化"チェックボックス
            objCfgFdFolder.uiEnabled = (uint)objData.Enabled.Enabled;

            //"名前(N)"テキストボックス
            objCfgFdFolder.strName = objData.Name.Name;

            //"フォルダパス(T)"テキストボックス
            objCfgFdFolder.strPath = objData.Path.Path;

            //"暗号化"チェックボックス
            objCfgFdFolder.uiEncryption = (uint)objData.Encryption.Enabled;

            //"パスワード"テキストボックス
            objCfgFdFolder.strPassword = objData.Password.Password;

            //"所有権の制御(P)"チェックボックス
            objCfgFdFolder.uiOwnership = (uint)objData.Ownership.Enabled;

            // Auto-download is stored here, unlike in the Tm custom-folder class, whose lock
            // overload has no auto-download lock.
            objCfgFdFolder.uiAutoDownload = (uint)objData.AutoDownload.Enabled;

            //"形式変換(C)"チェックボックス
            objCfgFdFolder.uiFormatConversion = (uint)objData.FormatConversion.Enabled;

            //"音声形式(V)"テキストボックスリスト
            objCfgFdFolder.uiFormatConversionAudioFormat = FDComClass.ConvAudioFormat(objData.FormatConversion.Format, objData.FormatConversion.Attribute);

            objCfgFdFolder.uiFormatConversionOriginalDeletion = (uint)objData.FormatConversion.OriginalDeletion;

            //"指定したアドレスへ通知する(J)"チェックボックス
            objCfgFdFolder.uiNotifiacation = (uint)objData.Notification.Enabled;

            //"指定条件で送信済みファイルをコピー削除する(1)"チェックボックス
            objCfgFdFolder.uiBuckup = (uint)objData.Backup.Enabled;


            // データロックの取得を行う
            this.SetLockData(objCfgFdFolder, objData);

            // FAXフォルダーのデータの保存を行う
            emRtn = this.CacheOptMgr.SetCfgFdFolder(objCfgFdFolder);
            // Returns false when the write fails after the record and its locks were updated.
            if (emRtn != OptionManagement.Return.OPT_RET_NORMAL)
            {
                return false;
            }

            return true;
        }

        #endregion
    }
}
