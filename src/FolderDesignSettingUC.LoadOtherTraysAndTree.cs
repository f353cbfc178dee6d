/*
 * Turns folder configuration records into per-folder property objects and tree nodes for the
 * folder settings screen. Each Load method picks a group or user property class from Profile and
 * copies the CfgFdFolder fields into it. It then applies lock rules through its Set…LockCondition
 * partner, which locks every item and unlocks those whose group/user pair gives
 * LockCondition.None, and adds the object to the shared _hstProperties table keyed by uiType.
 * SetTreeView puts a folder's node in trvSubCategory under the node keyed by its parent, then sets
 * its icons, check state, text and expansion. For a custom folder nested in another custom folder
 * it calls GetParentCustomNumber, which reads _hstProperties, so the child's and parent's property
 * objects must be loaded, and the parent node added, before the child's SetTreeView call.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Microsoft.Win32;

using System.IO;
using System.Net.NetworkInformation;
using System.Security.Permissions;

using OptionManagement;
using System.DirectoryServices;

using System.Drawing.Text;
using OptionDialog;
using static OptionDialog.OptionBaseForm;
namespace OptionDialog
{
    public partial class FolderDesignSettingUC : SettingUC
    {

        #region バックアップトレイプロパティ設定処理
        /// <summary>
        /// Sets which backup-tray items stay locked for this folder. Enabled, Path and Purge get
        /// LockFixed cleared. All four items, Name included, start locked, and each is unlocked
        /// only when GetLockCondition on that item's group/user pair from the folder record returns
        /// LockCondition.None. Any other result leaves the item locked. Name's LockFixed is left as
        /// the property object set it.
        /// </summary>
        private void SetBackupTrayLockCondition(FdrPrpBackupClass objBackup, CfgFdFolder objFolder)
        {
            objBackup.Enabled.LockFixed = YesNoType.No;
            objBackup.Path.LockFixed = YesNoType.No;
            objBackup.Purge.LockFixed = YesNoType.No;

            // Locking first and unlocking on None makes locked the default. For example, if the
            // path pair yields any condition other than None, Path.Locked stays Yes.
            objBackup.Enabled.Locked = YesNoType.Yes;
            objBackup.Path.Locked = YesNoType.Yes;
            objBackup.Purge.Locked = YesNoType.Yes;
            //--- 2012/09/10 保存先名称を定義にかかわらず固定 ---//
            objBackup.Name.Locked = YesNoType.Yes;
            //--- 2012/09/10 保存先名称を定義にかかわらず固定 ---//

            LockCondition conditionEnabled = GetLockCondition(objFolder.strEnabledGroup, objFolder.strEnabledUser);
            if (conditionEnabled == LockCondition.None)
            {
                objBackup.Enabled.Locked = YesNoType.No;
            }

            LockCondition conditionPath = GetLockCondition(objFolder.strPathGroup, objFolder.strPathUser);
            if (conditionPath == LockCondition.None)
            {
                objBackup.Path.Locked = YesNoType.No;
            }

            LockCondition conditionPurge = GetLockCondition(objFolder.strPurgeGroup, objFolder.strPurgeUser);
            if (conditionPurge == LockCondition.None)
            {
                objBackup.Purge.Locked = YesNoType.No;
            }

            //--- 2012/09/10 保存先名称を定義にかかわらず固定 ---//
            LockCondition conditionName = GetLockCondition(objFolder.strNameGroup, objFolder.strNameUser);
            if (conditionName == LockCondition.None)
            {
                objBackup.Name.Locked = YesNoType.No;
            }
            //--- 2012/09/10 保存先名称を定義にかかわらず固定 ---//
        }//SetBackupTrayLockCondition

        /// <summary>
        /// Builds the backup-tray property object for one folder record and registers it in
        /// _hstProperties under the folder's uiType. Group profiles (AuthorGroup,
        /// TranscriptionistGroup) get the group variant, which also carries ApplyMembers; every
        /// other profile gets the user variant. Hashtable.Add throws ArgumentException on an
        /// existing key, so each folder type can be loaded only once into the same table.
        /// </summary>
        private void LoadBackupData(CfgFdFolder objFolder)
        {
            FdrPrpBackupClass Data = null;

            //--- 2012/11/21 データ更新対応 ---//
            if (this.Profile == ProfileType.AuthorGroup || this.Profile == ProfileType.TranscriptionistGroup)
            //--- 2012/11/21 データ更新対応 ---//
            {
                Data = new FdrPrpGroupBackupClass();

                // The member-apply flag is reached through IFdrPrpGroupApplyMembers, so it is set
                // only for group profiles. The cast throws InvalidCastException if the created
                // object does not implement that interface.
                IFdrPrpGroupApplyMembers obj = (IFdrPrpGroupApplyMembers)Data;
                obj.ApplyMembers = (YesNoType)objFolder.uiApplytothemembers;
            }
            else
            {
                Data = new FdrPrpUserBackupClass();
            }

            // The stored unsigned value is cast straight to YesNoType, so only numbers that match
            // a YesNoType member read as Yes or No.
            Data.Enabled.Enabled = (YesNoType)objFolder.uiEnabled;
            //--- 2016/05/06 差分更新---------------------//
            Data.Name.Name = (string)htbTreeViewStrings[(OptionManagement.FolderType)objFolder.uiType];

            //--- 2016/05/06 差分更新---------------------//
            Data.Path.Path = objFolder.strPath;

            //--- 2012/06/05 差分機能追加 ---//
            Data.Path.VelvodorKeepDataFd = this._objVelvodorDataKeepFd;
            Data.Purge.Enabled = (YesNoType)objFolder.uiPurge;
            // Convert.ToInt32 on an unsigned value throws OverflowException above Int32.MaxValue,
            // so a purge period beyond that range makes the whole load fail.
            Data.Purge.Period = Convert.ToInt32(objFolder.uiPurgePeriod);
            // The raw unit code goes through FDComClass.ConvUnit rather than a direct enum cast,
            // unlike the other purge fields.
            Data.Purge.Unit = FDComClass.ConvUnit(objFolder.uiPurgeUnit);
            Data.Purge.VelvodorDataKeepDl = this._objVelvodorDataKeepDl;
            //--- 2012/06/05 差分機能追加 ---//

            //--- 2012/07/19  USTY1-142 無限ループ対応 ---//
            Data.uiType = objFolder.uiType;
            //--- 2012/07/19  USTY1-142 無限ループ対応 ---//

            SetBackupTrayLockCondition(Data, objFolder);
            Data.VelvodorDataKeepDl = this._objVelvodorDataKeepDl;
            // Registration comes last, so the table only receives an object that is already filled
            // and lock-configured. A duplicate uiType throws here, after the object has been
            // built.
            _hstProperties.Add(objFolder.uiType, Data);
        }//LoadBackupData
        #endregion

        #region 画面初期表示処理（ドキュメントトレイプロパティ設定処理）
        /// <summary>
        /// Document-tray version of the lock rules. Enabled and SupportDocumentType lose LockFixed,
        /// while Enabled, SupportDocumentType and Name all start locked. Each is unlocked only when
        /// its own group/user pair yields LockCondition.None. The document-type pair is read from
        /// the strSupprot… fields as spelled on CfgFdFolder.
        /// </summary>
        private void SetDocumentTrayLockCondition(FdrPrpDocumentTrayClass objDocumentTray, CfgFdFolder objFolder)
        {
            objDocumentTray.Enabled.LockFixed = YesNoType.No;
            objDocumentTray.SupportDocumentType.LockFixed = YesNoType.No;

            objDocumentTray.Enabled.Locked = YesNoType.Yes;
            objDocumentTray.SupportDocumentType.Locked = YesNoType.Yes;

            //--- 2012/09/10 他ユーザフォルダ固定 ---//
            objDocumentTray.Name.Locked = YesNoType.Yes;

            LockCondition conditionEnabled = GetLockCondition(objFolder.strEnabledGroup, objFolder.strEnabledUser);
            if (conditionEnabled == LockCondition.None)
            {
                objDocumentTray.Enabled.Locked = YesNoType.No;
            }

            LockCondition conditionDocType = GetLockCondition(objFolder.strSupprotDocumentTypeGroup, objFolder.strSupprotDocumentTypeUser);
            if (conditionDocType == LockCondition.None)
            {
                objDocumentTray.SupportDocumentType.Locked = YesNoType.No;
            }

            //--- 2012/09/10 他ユーザフォルダ固定 ---//
            LockCondition conditionName = GetLockCondition(objFolder.strNameGroup, objFolder.strNameUser);
            if (conditionName == LockCondition.None)
            {
                objDocumentTray.Name.Locked = YesNoType.No;
            }
        }//SetDocumentTrayLockCondition

        /// <summary>
        /// Builds the document-tray property object for a folder record and adds it to
        /// _hstProperties keyed by uiType. Group profiles get the group variant with ApplyMembers;
        /// Author, Transcriptionist and all remaining profiles get the same user variant. For the
        /// FolderTmInboxMail tray, the enabled flag depends on how many mail and FTP profiles
        /// exist, and the result is written back into the record.
        /// </summary>
        private void LoadDocumentTrayData(CfgFdFolder objFolder)
        {
            FdrPrpDocumentTrayClass DocumentTray = null;

            //--- 2012/11/21 データ更新対応 ---//
            if (this.Profile == ProfileType.AuthorGroup || this.Profile == ProfileType.TranscriptionistGroup)
            //--- 2012/11/21 データ更新対応 ---//
            {
                DocumentTray = new FdrPrpGroupDocumentTrayClass();

                IFdrPrpGroupApplyMembers obj = (IFdrPrpGroupApplyMembers)DocumentTray;
                obj.ApplyMembers = (YesNoType)objFolder.uiApplytothemembers;
            }
            else if (this.Profile == ProfileType.Author || this.Profile == ProfileType.Transcriptionist)
            {
                // This branch and the final else create the same user class, so here the profile
                // only decides between group and user.
                DocumentTray = new FdrPrpUserDocumentTrayClass();
            }
            else
            {
                DocumentTray = new FdrPrpUserDocumentTrayClass();
            }

            // Email and FTP profile counts are summed into one total, so either kind of profile is
            // enough to count.
            int nCountEmail = CacheOptMgr.GetCfgMfEmailProfileCount();
            nCountEmail += CacheOptMgr.GetCfgMfFTPProfileCount();

            // Only the FolderTmInboxMail tray is forced. Example: with 0 email and 2 FTP profiles
            // the total is 2, so Enabled becomes Yes and objFolder.uiEnabled is overwritten with
            // that value even if it held No. With 0 of both, the stored value is kept. Because the
            // record itself is changed, anything that reads this CfgFdFolder later sees the forced
            // value.
            if (objFolder.uiType == (UInt32)OptionManagement.FolderType.FolderTmInboxMail)
            {
                if (nCountEmail > 0)
                {
                    DocumentTray.Enabled.Enabled = YesNoType.Yes;
                    objFolder.uiEnabled = (uint)DocumentTray.Enabled.Enabled;
                }
                else
                {
                    DocumentTray.Enabled.Enabled = (YesNoType)objFolder.uiEnabled;
                    objFolder.uiEnabled = (uint)DocumentTray.Enabled.Enabled;
                }
            }
            else
            {
                DocumentTray.Enabled.Enabled = (YesNoType)objFolder.uiEnabled;
            }
            // This reassignment reads the record again. Both inbox-mail branches have already
            // written Enabled back into objFolder.uiEnabled, so it leaves the value chosen above
            // unchanged; for other types it simply repeats the earlier read.
            DocumentTray.Enabled.Enabled = (YesNoType)objFolder.uiEnabled;

            //--- 2016/05/06 差分更新---------------------//
            DocumentTray.Name.Name = (string)htbTreeViewStrings[(OptionManagement.FolderType)objFolder.uiType];
            //--- 2016/05/06 差分更新---------------------//
            DocumentTray.SupportDocumentType.SupportDocumentType = objFolder.strSupprotDocumentType;

            //--- 2012/06/05 差分機能追加 ---//
            DocumentTray.CacheOptionManager = CacheOptMgr;
            //--- 2012/06/05 差分機能追加 ---//

            SetDocumentTrayLockCondition(DocumentTray, objFolder);
            // The keep-data field is attached after the lock rules have run. Registration follows,
            // and a second record with the same uiType throws from Hashtable.Add.
            DocumentTray.VelvodorDataKeepDl = this._objVelvodorDataKeepDl;
            _hstProperties.Add(objFolder.uiType, DocumentTray);
        }//LoadDocumentTrayData
        #endregion

        #region 画面初期表示処理（マイドキュメントプロパティ設定処理）
        /// <summary>
        /// My-document lock rules cover four items, Password included. Every item has LockFixed
        /// cleared, starts locked, and is unlocked only when its own group/user pair yields
        /// LockCondition.None.
        /// </summary>
        private void SetMyDocumentLockCondition(FdrPrpMyDocumentClass objMyDocument, CfgFdFolder objFolder)
        {
            objMyDocument.Enabled.LockFixed = YesNoType.No;
            objMyDocument.Name.LockFixed = YesNoType.No;
            objMyDocument.Path.LockFixed = YesNoType.No;
            objMyDocument.Password.LockFixed = YesNoType.No;

            objMyDocument.Enabled.Locked = YesNoType.Yes;
            objMyDocument.Name.Locked = YesNoType.Yes;
            objMyDocument.Path.Locked = YesNoType.Yes;
            objMyDocument.Password.Locked = YesNoType.Yes;

            LockCondition conditionEnabled = GetLockCondition(objFolder.strEnabledGroup, objFolder.strEnabledUser);
            if (conditionEnabled == LockCondition.None)
            {
                objMyDocument.Enabled.Locked = YesNoType.No;
            }

            LockCondition conditionName = GetLockCondition(objFolder.strNameGroup, objFolder.strNameUser);
            if (conditionName == LockCondition.None)
            {
                objMyDocument.Name.Locked = YesNoType.No;
            }

            LockCondition conditionPath = GetLockCondition(objFolder.strPathGroup, objFolder.strPathUser);
            if (conditionPath == LockCondition.None)
            {
                objMyDocument.Path.Locked = YesNoType.No;
            }

            LockCondition conditionPassword = GetLockCondition(objFolder.strPasswordGroup, objFolder.strPasswordUser);
            if (conditionPassword == LockCondition.None)
            {
                objMyDocument.Password.Locked = YesNoType.No;
            }
        }//SetMyDocumentLockCondition

        /// <summary>
        /// Builds the my-document property object (enabled flag, display name, path and password)
        /// for a folder record and registers it in _hstProperties by uiType. The group or user
        /// variant is chosen from Profile as for the other trays, and ApplyMembers is set only for
        /// group profiles. The display name comes from htbTreeViewStrings keyed by folder type; the
        /// Hashtable indexer returns null for a key it does not hold.
        /// </summary>
        private void LoadMyDocumentData(CfgFdFolder objFolder)
        {
            FdrPrpMyDocumentClass MyDocument = null;

            //--- 2012/11/21 データ更新対応 ---//
            if (this.Profile == ProfileType.AuthorGroup || this.Profile == ProfileType.TranscriptionistGroup)
            //--- 2012/11/21 データ更新対応 ---//
            {
                MyDocument = new FdrPrpGroupMyDocumentClass();

                IFdrPrpGroupApplyMembers obj = (IFdrPrpGroupApplyMembers)MyDocument;
                obj.ApplyMembers = (YesNoType)objFolder.uiApplytothemembers;
            }
            else
            {
                MyDocument = new FdrPrpUserMyDocumentClass();
            }

            MyDocument.Enabled.Enabled = (YesNoType)objFolder.uiEnabled;
            //--- 2016/05/06 差分更新---------------------//
            MyDocument.Name.Name = (string)htbTreeViewStrings[(OptionManagement.FolderType)objFolder.uiType];
            //--- 2016/05/06 差分更新---------------------//

            MyDocument.Path.Path = objFolder.strPath;

            //--- 2012/06/05 差分機能追加 ---//
            MyDocument.Path.VelvodorKeepDataFd = this._objVelvodorDataKeepFd;
            //--- 2012/06/05 差分機能追加 ---//

            MyDocument.Password.Password = objFolder.strPassword;

            // Lock state is applied after every value is filled in and before the object is
            // registered.
            SetMyDocumentLockCondition(MyDocument, objFolder);
            MyDocument.VelvodorDataKeepDl = this._objVelvodorDataKeepDl;
            _hstProperties.Add(objFolder.uiType, MyDocument);
        }//LoadMyDocumentData
        #endregion

        #region その他トレイプロパティ設定処理
        /// <summary>
        /// Other-tray lock rules: Enabled and Path lose LockFixed. Enabled, Path and Name start
        /// locked, and each is unlocked only when its own pair yields LockCondition.None.
        /// </summary>
        private void SetOtherTrayLockCondition(FdrPrpOtherTrayClass objOtherTray, CfgFdFolder objFolder)
        {
            objOtherTray.Enabled.LockFixed = YesNoType.No;
            objOtherTray.Path.LockFixed = YesNoType.No;

            objOtherTray.Enabled.Locked = YesNoType.Yes;
            objOtherTray.Path.Locked = YesNoType.Yes;

            //--- 2012/09/10 他ユーザフォルダ固定 ---//
            objOtherTray.Name.Locked = YesNoType.Yes;

            LockCondition conditionEnabled = GetLockCondition(objFolder.strEnabledGroup, objFolder.strEnabledUser);
            if (conditionEnabled == LockCondition.None)
            {
                objOtherTray.Enabled.Locked = YesNoType.No;
            }

            LockCondition conditionPath = GetLockCondition(objFolder.strPathGroup, objFolder.strPathUser);
            if (conditionPath == LockCondition.None)
            {
                objOtherTray.Path.Locked = YesNoType.No;
            }

            //--- 2012/09/10 他ユーザフォルダ固定 ---//
            LockCondition conditionName = GetLockCondition(objFolder.strNameGroup, objFolder.strNameUser);
            if (conditionName == LockCondition.None)
            {
                objOtherTray.Name.Locked = YesNoType.No;
            }
        }//SetOtherTrayLockCondition

        /// <summary>
        /// Lock rules for subfolders under an other tray. Only Name has LockFixed cleared. Name and
        /// Path start locked and are unlocked on LockCondition.None. Enabled is not touched here,
        /// so it keeps the lock state the object was created with.
        /// </summary>
        private void SetOtherTraySubLockCondition(FdrPrpOtherTraySubClass objOtherTray, CfgFdFolder objFolder)
        {
            objOtherTray.Name.LockFixed = YesNoType.No;

            //--- 2012/09/10 他ユーザフォルダ固定 ---//
            objOtherTray.Name.Locked = YesNoType.Yes;
            // Path is locked without its LockFixed being cleared, unlike Name above.
            objOtherTray.Path.Locked = YesNoType.Yes;

            LockCondition conditionName = GetLockCondition(objFolder.strNameGroup, objFolder.strNameUser);
            if (conditionName == LockCondition.None)
            {
                objOtherTray.Name.Locked = YesNoType.No;
            }

            LockCondition conditionPath = GetLockCondition(objFolder.strPathGroup, objFolder.strPathUser);
            if (conditionPath == LockCondition.None)
            {
                objOtherTray.Path.Locked = YesNoType.No;
            }
        }

        /// <summary>
        /// Builds the property object for a subfolder under an other tray. Every profile gets
        /// FdrPrpOtherTraySubClass; no group variant is made. It records the folder's own type and
        /// its configured parent type, which GetParentCustomNumber later compares to link child and
        /// parent. Its display name comes from GetDisplayFolderName, so fixed tray types keep their
        /// configured name.
        /// </summary>
        private void LoadOthertraySubData(CfgFdFolder objFolder)
        {
            //--- 2012/11/21 データ更新対応 ---//
            FdrPrpOtherTraySubClass OtherTray = new FdrPrpOtherTraySubClass();
            //--- 2012/11/21 データ更新対応 ---//

            OtherTray.uiFolderType = objFolder.uiType;
            // GetParentCustomNumber matches this configured parent type against the uiFolderType
            // of other table entries to find this folder's parent.
            OtherTray.uiCfgParentType = objFolder.uiParent;

            OtherTray.Enabled.Enabled = (YesNoType)objFolder.uiEnabled;
            //--- 2016/05/06 差分更新---------------------//
            OtherTray.Name.Name = GetDisplayFolderName(objFolder);
            //--- 2016/05/06 差分更新---------------------//
            OtherTray.Path.Path = objFolder.strPath;

            //--- 2012/06/05 差分機能追加 ---//
            OtherTray.Path.VelvodorKeepDataFd = this._objVelvodorDataKeepFd;
            //--- 2012/06/05 差分機能追加 ---//

            SetOtherTraySubLockCondition(OtherTray, objFolder);
            // The object is added before uiCustomNumer is filled in. The table holds a reference
            // to this object, so the number assigned below is visible through the table entry too.
            // The number is copied from _uiCustomFolderNumber, which SetTreeView also uses as the
            // node key for custom folders. For the parent lookup to find the right node, the
            // counter must hold the same value here and when this folder's node is added.
            _hstProperties.Add(objFolder.uiType, OtherTray);

            //--- 2012/01/11 ユーザフォルダ採番変更 ---//
            OtherTray.uiCustomNumer = this._uiCustomFolderNumber;
            //--- 2012/01/11 ユーザフォルダ採番変更 ---//

        }


        /// <summary>
        /// Builds the other-tray property object, choosing the group or user variant from Profile,
        /// and registers it by uiType. As with the document tray, the FolderTmTranscript tray is
        /// forced on when at least one mail or FTP profile exists, and that choice is written back
        /// into objFolder.uiEnabled. For any other type the flag is only read.
        /// </summary>
        private void LoadOtherTrayData(CfgFdFolder objFolder)
        {
            FdrPrpOtherTrayClass OtherTray = null;

            //--- 2012/11/21 データ更新対応 ---//
            if (this.Profile == ProfileType.AuthorGroup || this.Profile == ProfileType.TranscriptionistGroup)
            //--- 2012/11/21 データ更新対応 ---//
            {
                OtherTray = new FdrPrpGroupOtherTrayClass();

                IFdrPrpGroupApplyMembers obj = (IFdrPrpGroupApplyMembers)OtherTray;
                obj.ApplyMembers = (YesNoType)objFolder.uiApplytothemembers;
            }
            else
            {
                OtherTray = new FdrPrpUserOtherTrayClass();
            }

            int nCountEmail = CacheOptMgr.GetCfgMfEmailProfileCount();
            nCountEmail += CacheOptMgr.GetCfgMfFTPProfileCount();

            // Example: with 1 email and 0 FTP profiles the total is 1, so a FolderTmTranscript
            // record stored as No is shown, and written back, as Yes.
            if (objFolder.uiType == (UInt32)OptionManagement.FolderType.FolderTmTranscript)
            {
                if (nCountEmail > 0)
                {
                    OtherTray.Enabled.Enabled = YesNoType.Yes;
                    objFolder.uiEnabled = (uint)OtherTray.Enabled.Enabled;
                }
                else
                {
                    // With no mail or FTP profile, the stored flag is kept and writing it back
                    // leaves its value the same.
                    OtherTray.Enabled.Enabled = (YesNoType)objFolder.uiEnabled;
                    objFolder.uiEnabled = (uint)OtherTray.Enabled.Enabled;
                }
            }
            else
            {
                OtherTray.Enabled.Enabled = (YesNoType)objFolder.uiEnabled;
            }

            //--- 2016/05/06 差分更新---------------------//
            OtherTray.Name.Name = (string)htbTreeViewStrings[(OptionManagement.FolderType)objFolder.uiType];
            //--- 2016/05/06 差分更新---------------------//
            OtherTray.Path.Path = objFolder.strPath;

            //--- 2012/06/05 差分機能追加 ---//
            OtherTray.Path.VelvodorKeepDataFd = this._objVelvodorDataKeepFd;
            //--- 2012/06/05 差分機能追加 ---//

            SetOtherTrayLockCondition(OtherTray, objFolder);
            _hstProperties.Add(objFolder.uiType, OtherTray);
        }
        #endregion

        #region トレイ設定処理
        /// <summary>
        /// Finds the custom number of a custom folder's parent. It fetches the child's own entry
        /// from _hstProperties by its key, then scans every entry for one of a matching kind whose
        /// uiFolderType equals the child's uiCfgParentType. The matching kinds are Dm custom, Tm
        /// custom, other-tray sub and Tm inbox sub. The first match in Hashtable enumeration order
        /// wins: its uiCustomNumer is returned and, for the Dm, other-tray and inbox kinds, also
        /// stored in the child's uiParentFolder. The child's entry must already be in the table.
        /// </summary>
        private UInt32 GetParentCustomNumber(UInt32 uiCustomNumber)
        {
            UInt32 uiConfigParent = 0;
            UInt32 uiTreeParent = 0;
            UInt32 uiRtnNumber = 0;
            //--- 2012/07/19  USTY1-142 無限ループ対応 ---//
            Object Wk = (Object)this._hstProperties[uiCustomNumber];
            //--- 2012/07/19  USTY1-142 無限ループ対応 ---//
            foreach (DictionaryEntry Check in _hstProperties)
            {
                // The kind tests form an else-if chain, so an entry that passes more than one 'is'
                // test is handled only by the first matching branch.
                if (Check.Value is FdrPrpDmCustomSubFolderClass)
                {
                    FdrPrpDmCustomSubFolderClass Obj = (FdrPrpDmCustomSubFolderClass)Check.Value;
                    uiTreeParent = Obj.uiFolderType;

                    // The child is compared here by exact runtime type. The Tm and other-tray
                    // branches use 'is' instead, which also accepts derived types.
                    if (Wk.GetType() != typeof(FdrPrpDmCustomSubFolderClass))
                    {
                        continue;
                    }
                    FdrPrpDmCustomSubFolderClass CfgObj = (FdrPrpDmCustomSubFolderClass)Wk;
                    uiConfigParent = CfgObj.uiCfgParentType;
                    if (uiConfigParent != uiTreeParent)
                    {
                        continue;
                    }

                    uiRtnNumber = Obj.uiCustomNumer;
                    CfgObj.uiParentFolder = uiRtnNumber;
                    return uiRtnNumber;
                }
                else if (Check.Value is FdrPrpDmCustomFolderClass)
                {
                    FdrPrpDmCustomFolderClass Obj = (FdrPrpDmCustomFolderClass)Check.Value;
                    // Every Dm custom folder the scan passes gets the keep-data field assigned to
                    // its path, whether or not it turns out to be the parent, until the scan
                    // returns.
                    Obj.Path.VelvodorKeepDataFd = this._objVelvodorDataKeepFd;
                    uiTreeParent = Obj.uiFolderType;

                    if (Wk.GetType() != typeof(FdrPrpDmCustomSubFolderClass))
                    {
                        continue;
                    }
                    FdrPrpDmCustomSubFolderClass CfgObj = (FdrPrpDmCustomSubFolderClass)Wk;
                    uiConfigParent = CfgObj.uiCfgParentType;
                    if (uiConfigParent != uiTreeParent)
                    {
                        continue;
                    }

                    uiRtnNumber = Obj.uiCustomNumer;
                    CfgObj.uiParentFolder = uiRtnNumber;
                    return uiRtnNumber;
                }
                else if (Check.Value is FdrPrpTmCustomSubFolderClass)
                {
                    //--- 2012/10/04 ---//
                    if (!(Wk is FdrPrpTmCustomSubFolderClass))
                    {
                        continue;
                    }
                    //--- 2012/10/04 ---//

                    FdrPrpTmCustomSubFolderClass Child = (FdrPrpTmCustomSubFolderClass)Wk;
                    uiConfigParent = Child.uiCfgParentType;

                    FdrPrpTmCustomSubFolderClass Parent = (FdrPrpTmCustomSubFolderClass)Check.Value;
                    uiTreeParent = Parent.uiFolderType;
                    if (uiConfigParent != uiTreeParent)
                    {
                        continue;
                    }
                    // Tm custom matches return the number without writing it into the child's
                    // uiParentFolder.
                    uiRtnNumber = Parent.uiCustomNumer;
                    return uiRtnNumber;
                }
                else if (Check.Value is FdrPrpTmCustomFolderClass)
                {
                    //--- 2012/10/04 ---//
                    if (!(Wk is FdrPrpTmCustomSubFolderClass))
                    {
                        continue;
                    }
                    //--- 2012/10/04 ---//
                    FdrPrpTmCustomSubFolderClass Child = (FdrPrpTmCustomSubFolderClass)Wk;
                    uiConfigParent = Child.uiCfgParentType;
                    FdrPrpTmCustomFolderClass Parent = (FdrPrpTmCustomFolderClass)Check.Value;
                    uiTreeParent = Parent.uiFolderType;
                    if (uiConfigParent != uiTreeParent)
                    {
                        continue;
                    }
                    uiRtnNumber = Parent.uiCustomNumer;
                    return uiRtnNumber;
                }
                //--- 2012/10/01 ---//
                else if (Check.Value is FdrPrpOtherTraySubClass)
                {
                    // A match needs both the candidate and the child to be other-tray subfolders.
                    // Other child kinds fall through to the inbox test below.
                    if (Wk is FdrPrpOtherTraySubClass)
                    {
                        FdrPrpOtherTraySubClass wkClass = (FdrPrpOtherTraySubClass)Wk;
                        uiConfigParent = wkClass.uiCfgParentType;
                        FdrPrpOtherTraySubClass Parent = (FdrPrpOtherTraySubClass)Check.Value;
                        uiTreeParent = Parent.uiFolderType;
                        if (uiConfigParent != uiTreeParent)
                        {
                            continue;
                        }
                        uiRtnNumber = Parent.uiCustomNumer;
                        ((FdrPrpOtherTraySubClass)Wk).uiParentFolder = uiRtnNumber;
                        return uiRtnNumber;
                    }
                }
                //--- 2012/10/01 ---//
                //--- 2012/10/04 取出トレイボックスユーザフォルダ追加対応 ---//
                if (Check.Value is FdrPrpTmInboxSubClass)
                {
                    // This test is a plain if, not part of the else-if chain above, so it also
                    // runs for entries that went through an earlier branch without returning.
                    if (Wk is FdrPrpTmInboxSubClass)
                    {
                        FdrPrpTmInboxSubClass WkClass = (FdrPrpTmInboxSubClass)Wk;
                        uiConfigParent = WkClass.uiCfgParentType;
                        FdrPrpTmInboxSubClass ParentClass = (FdrPrpTmInboxSubClass)Check.Value;
                        uiTreeParent = ParentClass.uiFolderType;
                        if (uiConfigParent == uiTreeParent)
                        {
                            uiRtnNumber = ParentClass.uiCustomNumer;
                            WkClass.uiParentFolder = uiRtnNumber;
                            return uiRtnNumber;
                        }
                    }
                }
                //--- 2012/10/04 取出トレイボックスユーザフォルダ追加対応 ---//
            }
            // Reached when no parent matched. The value is the last uiTreeParent assigned during
            // the scan, or 0 if none was, and is not a custom number. SetTreeView searches the
            // tree for this value as a node key and adds the folder at the root if no node has it.
            return uiTreeParent;
        }//GetParentCustomNumber

        /// <summary>
        /// Chooses the text shown for a folder. The fourteen Dm/Tm tray, send, append, mail, fax,
        /// mono and color types always show the record's strName. Any other type uses the string
        /// stored in htbTreeViewStrings under its folder type when that entry exists and is
        /// non-empty, and otherwise falls back to strName.
        /// </summary>
        private String GetDisplayFolderName(CfgFdFolder objFolder)
        {
            String strName = objFolder.strName;
            if ((objFolder.uiType == (UInt32)OptionManagement.FolderType.FolderDmTray)
                || (objFolder.uiType == (UInt32)OptionManagement.FolderType.FolderDmSend)
                || (objFolder.uiType == (UInt32)OptionManagement.FolderType.FolderDmAppend)
                || (objFolder.uiType == (UInt32)OptionManagement.FolderType.FolderDmMail)
                || (objFolder.uiType == (UInt32)OptionManagement.FolderType.FolderDmFax)
                || (objFolder.uiType == (UInt32)OptionManagement.FolderType.FolderDmMono)
                || (objFolder.uiType == (UInt32)OptionManagement.FolderType.FolderDmColor)
                || (objFolder.uiType == (UInt32)OptionManagement.FolderType.FolderTmTray)
                || (objFolder.uiType == (UInt32)OptionManagement.FolderType.FolderTmSend)
                || (objFolder.uiType == (UInt32)OptionManagement.FolderType.FolderTmAppend)
                || (objFolder.uiType == (UInt32)OptionManagement.FolderType.FolderTmMail)
                || (objFolder.uiType == (UInt32)OptionManagement.FolderType.FolderTmFax)
                || (objFolder.uiType == (UInt32)OptionManagement.FolderType.FolderTmMono)
                || (objFolder.uiType == (UInt32)OptionManagement.FolderType.FolderTmColor)
                )
            {
                return strName;
            }

            //-------追加-------//
            object objValStr = this.htbTreeViewStrings[(OptionManagement.FolderType)objFolder.uiType];
            // A custom folder number cast to FolderType is legal even without a matching enum
            // member, and the lookup yields null when the table has no such key, so that folder
            // keeps strName. Example: a FolderDmInboxAll record with a non-empty table entry shows
            // that entry instead of strName.
            if (objValStr != null)
            {
                string strValue = (string)objValStr;
                if (!string.IsNullOrEmpty(strValue))
                {                   
                    strName = (string)objValStr;
                }
            }
            //-------追加-------//

            return strName;
        }//GetDisplayFolderName

        /// <summary>
        /// Adds one folder's node to trvSubCategory and styles it. Built-in types (below
        /// cCUSTOMFOLDER) are keyed by their uiType and placed under the node keyed by uiParent.
        /// Custom folders are keyed by _uiCustomFolderNumber and go under a built-in parent
        /// directly or, when the parent is itself custom, under the node found through
        /// GetParentCustomNumber. If no parent node is found, the folder goes to the root, so
        /// parents must be added before their children.
        /// </summary>
        private void SetTreeView(CfgFdFolder objFolder, UInt32 uiParent)
        {
            TreeNode Node = null;

            if (objFolder.uiType < cCUSTOMFOLDER)
            {
                // Find with searchAllChildren true scans the whole tree for nodes whose Name
                // equals the key. Only the first hit is used, so duplicate keys put the child
                // under the first node found.
                TreeNode[] dd = this.trvSubCategory.Nodes.Find(objFolder.uiParent.ToString(), true);
                if (dd.Length > 0)
                {
                    TreeNode parent = dd[0];
                    // The text given here is provisional; GetDisplayFolderName replaces it near
                    // the end of this method.
                    Node = parent.Nodes.Add(objFolder.uiType.ToString(), objFolder.strName);
                }
                else
                {

                    Node = this.trvSubCategory.Nodes.Add(objFolder.uiType.ToString(), objFolder.strName);
                }

            }
            else
            {
                // Custom folder with a built-in parent: the parent is found by its type key, but
                // the new node is keyed by the current custom number so that custom children can
                // find it later.
                if (objFolder.uiParent < cCUSTOMFOLDER)
                {
                    TreeNode[] ff = this.trvSubCategory.Nodes.Find(objFolder.uiParent.ToString(), true);
                    if (ff.Length > 0)
                    {
                        TreeNode parent = ff[0];
                        //--- 2012/09/10 表示修正 ---//
                        if ((objFolder.uiParent == (uint)OptionManagement.FolderType.FolderDm) || (objFolder.uiParent == (uint)OptionManagement.FolderType.FolderTm))
                        {
                            // Under the top-level Dm or Tm node, custom folders are slotted in by
                            // name. System and top-level nodes are skipped. The new node goes
                            // before the first Dovin or InboxNNr node, or before the first child
                            // whose text sorts after the new name (String.CompareTo,
                            // culture-sensitive). Example: with children System, Alpha, Delta,
                            // Dovin and the new name Beta, nIndex is 1 after System and 2 after
                            // Alpha; Delta sorts after Beta, so Beta is inserted at index 2.
                            int nIndex = 0;
                            bool bInsert = false;
                            foreach (TreeNode child in parent.Nodes)
                            {
                                if ((child.Name == ((uint)OptionManagement.FolderType.FolderDmSystem).ToString()) ||
                                    (child.Name == ((uint)OptionManagement.FolderType.FolderTmSystem).ToString()) ||
                                    (child.Name == ((uint)OptionManagement.FolderType.FolderDm).ToString()) ||
                                    (child.Name == ((uint)OptionManagement.FolderType.FolderTm).ToString()))
                                {
                                    ++nIndex;
                                }
                                else if ((child.Name == ((uint)OptionManagement.FolderType.FolderDmDovin).ToString()) ||
                                     (child.Name == ((uint)OptionManagement.FolderType.FolderTmInboxNNr).ToString()) ||
                                     (child.Text.CompareTo(objFolder.strName) > 0))
                                {
                                    // Insert(int, string) sets only the text, so the key Name is
                                    // assigned on the next line for later Find calls.
                                    Node = parent.Nodes.Insert(nIndex, objFolder.strName);
                                    Node.Name = this._uiCustomFolderNumber.ToString();
                                    bInsert = true;
                                    break;
                                }
                                else
                                {
                                    ++nIndex;
                                }
                            }
                            // No insertion point was found, meaning the folder sorts after every
                            // child compared, so it is appended at the end.
                            if (bInsert == false)
                            {
                                Node = parent.Nodes.Add(this._uiCustomFolderNumber.ToString(), objFolder.strName);
                            }

                        }
                        else
                        {
                            Node = parent.Nodes.Add(this._uiCustomFolderNumber.ToString(), objFolder.strName);
                        }
                    }
                    else
                    {

                        Node = this.trvSubCategory.Nodes.Add(this._uiCustomFolderNumber.ToString(), objFolder.strName);
                    }

                }
                else
                {
                    //--- 2012/09/20 親フォルダは採番ナンバー経由で取得するように変更 ---//
                    UInt32 uiTreeParent = this.GetParentCustomNumber(objFolder.uiType);//親フォルダが採番ナンバーで取得される。
                    // The custom number returned is used as a node key. If no node carries it, the
                    // folder is added at the root.
                    TreeNode[] ss = this.trvSubCategory.Nodes.Find(uiTreeParent.ToString(), true);
                    if (ss.Length > 0)
                    {
                        TreeNode parent = ss[0];
                        Node = parent.Nodes.Add(this._uiCustomFolderNumber.ToString(), objFolder.strName);
                    }
                    else
                    {

                        Node = this.trvSubCategory.Nodes.Add(this._uiCustomFolderNumber.ToString(), objFolder.strName);
                    }
                    //--- 2012/09/20 親フォルダは採番ナンバー経由で取得するように変更 ---//
                }
            }

            //--- 2012/05/17 表示デザイン ---//
            bool Unc = CheckPathIsUnc(objFolder.strPath);
            // Icon values are indexes into the tree's image list: ImageIndex is used when the node
            // is not selected, SelectedImageIndex when it is. For most tray types, a path that
            // CheckPathIsUnc reports as UNC selects a second pair. Types not listed keep the
            // node's default indexes.
            OptionManagement.FolderType eFolderType = (OptionManagement.FolderType)objFolder.uiType;
            switch (eFolderType)
            {
                case OptionManagement.FolderType.FolderDmSystem:
                case OptionManagement.FolderType.FolderTmSystem:
                    Node.ImageIndex = 1;
                    Node.SelectedImageIndex = 1;
                    break;
                case OptionManagement.FolderType.FolderDmTray:
                case OptionManagement.FolderType.FolderTmTray:
                    if (Unc)
                    {
                        Node.ImageIndex = 33;
                        Node.SelectedImageIndex = 34;
                    }
                    else
                    {
                        Node.ImageIndex = 2;
                        Node.SelectedImageIndex = 3;
                    }
                    break;
                case OptionManagement.FolderType.FolderDmSend:
                case OptionManagement.FolderType.FolderTmSend:
                    if (Unc)
                    {
                        Node.ImageIndex = 35;
                        Node.SelectedImageIndex = 36;
                    }
                    else
                    {
                        Node.ImageIndex = 4;
                        Node.SelectedImageIndex = 5;
                    }
                    break;
                case OptionManagement.FolderType.FolderDmAppend:
                case OptionManagement.FolderType.FolderTmAppend:
                    if (Unc)
                    {
                        Node.ImageIndex = 37;
                        Node.SelectedImageIndex = 38;
                    }
                    else
                    {
                        Node.ImageIndex = 6;
                        Node.SelectedImageIndex = 7;
                    }
                    break;
                case OptionManagement.FolderType.FolderDmMail:
                case OptionManagement.FolderType.FolderTmMail:
                    if (Unc)
                    {
                        Node.ImageIndex = 39;
                        Node.SelectedImageIndex = 40;
                    }
                    else
                    {
                        Node.ImageIndex = 8;
                        Node.SelectedImageIndex = 9;
                    }
                    break;
                case OptionManagement.FolderType.FolderDmFax:
                case OptionManagement.FolderType.FolderTmFax:
                    if (Unc)
                    {
                        Node.ImageIndex = 41;
                        Node.SelectedImageIndex = 42;
                    }
                    else
                    {
                        Node.ImageIndex = 10;
                        Node.SelectedImageIndex = 11;
                    }
                    break;
                case OptionManagement.FolderType.FolderDmMono:
                case OptionManagement.FolderType.FolderTmMono:
                    if (Unc)
                    {
                        Node.ImageIndex = 43;
                        Node.SelectedImageIndex = 44;
                    }
                    else
                    {
                        Node.ImageIndex = 12;
                        Node.SelectedImageIndex = 13;
                    }
                    break;
                case OptionManagement.FolderType.FolderDmColor:
                case OptionManagement.FolderType.FolderTmColor:
                    if (Unc)
                    {
                        Node.ImageIndex = 45;
                        Node.SelectedImageIndex = 46;
                    }
                    else
                    {
                        Node.ImageIndex = 14;
                        Node.SelectedImageIndex = 15;
                    }
                    break;
                case OptionManagement.FolderType.FolderDmDovin:
                    Node.ImageIndex = 16;
                    Node.SelectedImageIndex = 16;
                    break;
                //--- 2012/09/11 NNr修正対応 ---//
                case OptionManagement.FolderType.FolderDmNNr:
                case OptionManagement.FolderType.FolderTmNNr:
                //--- 2012/09/11 NNr修正対応 ---//
                case OptionManagement.FolderType.FolderTmNNrCorrection:
                    Node.ImageIndex = 17;
                    Node.SelectedImageIndex = 17;
                    break;
                case OptionManagement.FolderType.FolderDmDictaNet:
                case OptionManagement.FolderType.FolderTmDictaNet:
                case OptionManagement.FolderType.FolderTmDictaNetCorrection:
                    Node.ImageIndex = 18;
                    Node.SelectedImageIndex = 18;
                    break;
                case OptionManagement.FolderType.FolderDmDss:
                case OptionManagement.FolderType.FolderTmDss:
                case OptionManagement.FolderType.FolderTmDssCorrection:
                    Node.ImageIndex = 19;
                    Node.SelectedImageIndex = 19;
                    break;
                case OptionManagement.FolderType.FolderDmTranscript:
                case OptionManagement.FolderType.FolderTmTranscript:
                    if (Unc)
                    {
                        Node.ImageIndex = 49;
                        Node.SelectedImageIndex = 49;

                    }
                    else
                    {
                        Node.ImageIndex = 20;
                        Node.SelectedImageIndex = 20;
                    }
                    break;
                case OptionManagement.FolderType.FolderDmInboxAll:
                case OptionManagement.FolderType.FolderTmInboxAll:
                    if (Unc)
                    {
                        Node.ImageIndex = 50;
                        Node.SelectedImageIndex = 50;
                    }
                    else
                    {
                        Node.ImageIndex = 21;
                        Node.SelectedImageIndex = 21;
                    }
                    break;
                case OptionManagement.FolderType.FolderDmInboxNew:
                case OptionManagement.FolderType.FolderTmInboxNew:
                    if (Unc)
                    {
                        Node.ImageIndex = 51;
                        Node.SelectedImageIndex = 51;
                    }
                    else
                    {
                        Node.ImageIndex = 22;
                        Node.SelectedImageIndex = 22;
                    }
                    break;
                case OptionManagement.FolderType.FolderDmInboxSpeech:
                case OptionManagement.FolderType.FolderTmInboxSpeech:
                    if (Unc)
                    {
                        Node.ImageIndex = 52;
                        Node.SelectedImageIndex = 52;
                    }
                    else
                    {
                        Node.ImageIndex = 23;
                        Node.SelectedImageIndex = 23;
                    }
                    break;
                case OptionManagement.FolderType.FolderDmInboxMail:
                case OptionManagement.FolderType.FolderTmInboxMail:
                    if (Unc)
                    {
                        Node.ImageIndex = 53;
                        Node.SelectedImageIndex = 53;
                    }
                    else
                    {
                        Node.ImageIndex = 24;
                        Node.SelectedImageIndex = 24;
                    }
                    break;

                //--- 2012/09/11 NNr修正対応 ---//
                case OptionManagement.FolderType.FolderTmInboxNNr:
                    Node.ImageIndex = 27;
                    Node.SelectedImageIndex = 27;
                    break;
                case OptionManagement.FolderType.FolderTmInboxDovin:
                    Node.ImageIndex = 28;
                    Node.SelectedImageIndex = 28;
                    break;
                //--- 2012/09/11 NNr修正対応 ---//
                case OptionManagement.FolderType.FolderDmInboxFax:
                case OptionManagement.FolderType.FolderTmInboxFax:
                    if (Unc)
                    {
                        Node.ImageIndex = 54;
                        Node.SelectedImageIndex = 54;
                    }
                    else
                    {
                        Node.ImageIndex = 31;
                        Node.SelectedImageIndex = 31;
                    }
                    break;
                // 2013/08/05
                case OptionManagement.FolderType.FolderTmPrintJob:
                    if (Unc)
                    {
                        Node.ImageIndex = 55;
                        Node.SelectedImageIndex = 55;
                    }
                    else
                    {
                        Node.ImageIndex = 32;
                        Node.SelectedImageIndex = 32;
                    }
                    break;
            }

            // Custom folders get icons by parent instead, overriding whatever the switch set.
            // Order matters: a Dovin parent (the uiParent argument) is checked first. Next, a
            // top-level Dm/Tm parent, checked on the record's uiParent and then on the argument,
            // gives the top-level custom pair. Any other parent gets the nested pair. UNC paths
            // use one shared pair in all three non-Dovin cases.
            if (objFolder.uiType >= cCUSTOMFOLDER)
            {
                if (uiParent == (uint)OptionManagement.FolderType.FolderDmDovin)
                {
                    Node.ImageIndex = 16;
                    Node.SelectedImageIndex = 16;
                }
                else if ((objFolder.uiParent == (uint)OptionManagement.FolderType.FolderDm) || (objFolder.uiParent == (uint)OptionManagement.FolderType.FolderTm))
                {
                    if (Unc)
                    {
                        Node.ImageIndex = 47;
                        Node.SelectedImageIndex = 48;

                    }
                    else
                    {
                        Node.ImageIndex = 30;
                        Node.SelectedImageIndex = 29;
                    }
                }
                else if ((uiParent == (uint)OptionManagement.FolderType.FolderDm) || (uiParent == (uint)OptionManagement.FolderType.FolderTm))
                {
                    if (Unc)
                    {
                        Node.ImageIndex = 47;
                        Node.SelectedImageIndex = 48;
                    }
                    else
                    {
                        Node.ImageIndex = 30;
                        Node.SelectedImageIndex = 29;
                    }
                }
                else
                {
                    if (Unc)
                    {
                        Node.ImageIndex = 47;
                        Node.SelectedImageIndex = 48;
                    }
                    else
                    {
                        Node.ImageIndex = 25;
                        Node.SelectedImageIndex = 26;
                    }
                }
            }
            //--- 2012/05/17 表示デザイン ---//

            Node.Checked = UintToBool(objFolder.uiEnabled);
            //--- 2012/07/19  USTY1-142 無限ループ対応 ---//
            Node.Tag = objFolder.uiType;
            //--- 2012/07/19  USTY1-142 無限ループ対応 ---//
            //--- 2012/10/04 ---//
            Node.Text = GetDisplayFolderName(objFolder);
            //--- 2012/10/04 ---//

            //--- 2012/09/10 フォルダ展開処理修正 ---//
            switch (uiParent)
            {
                // Nodes whose parent argument is the top-level Dm, Tm or InboxNNr node are
                // expanded only at tree levels 0 and 1, since Level is zero-based. For other
                // parents whose value is not greater than FolderTmTranscript, nodes up to level 2
                // are expanded. All other nodes stay collapsed.
                case (uint)OptionManagement.FolderType.FolderDm:
                case (uint)OptionManagement.FolderType.FolderTm:
                case (uint)OptionManagement.FolderType.FolderTmInboxNNr:
                    {
                        if (Node.Level < 2)
                        {
                            Node.Expand();
                        }
                        break;
                    }
                default:
                    {
                        if ((uiParent <= (uint)OptionManagement.FolderType.FolderTmTranscript) && (Node.Level < 3))
                        {
                            Node.Expand();
                        }
                        break;
                    }
            }
            //--- 2012/09/10 フォルダ展開処理修正 ---//
        }//SetTreeView
        #endregion

        /// <summary>
        /// Invalidate only marks the tree for repainting, so icons redraw on the next paint after a
        /// property change; no node is rebuilt.
        /// </summary>
        public void _ucSettingDetail_PropertyChangeDrawIcon()
        {
            this.trvSubCategory.Invalidate();
        }

        /// <summary>
        /// Dispose releases the tree control itself rather than pausing its painting. No member
        /// that touches trvSubCategory, such as SetTreeView or the redraw method above, should run
        /// on this instance afterwards.
        /// </summary>
        public void TreeViewDrawStop()
        {
            //--- 2012/07/27  USTY1-146 フォルダ設定でフォーマットエラーが出る場合がある。描画を止める。 ---//
            this.trvSubCategory.Dispose();
        }

        /// <summary>
        /// Gives a custom folder node (type at or above cCUSTOMFOLDER) the non-UNC icon pair that
        /// SetTreeView uses for custom folders whose parent is neither Dovin nor a top-level Dm/Tm
        /// node. Built-in types are left unchanged.
        /// </summary>
        private void SetOtherTypeIcon(TreeNode trnNode, uint uiType)
        {
            if (uiType >= FolderDesignSettingUC.cCUSTOMFOLDER)
            {
                trnNode.ImageIndex = 25;
                trnNode.SelectedImageIndex = 26;
            }
        }
    }
}
