/*
 * Loads the folder configuration from the option cache into this settings control, builds its
 * folder properties and tree, and works out which properties a user may edit. LoadFolderList
 * drives the load: it fills _aryFolderList once with duplicates dropped, finds each folder's top
 * parent with GetTopParentUi, and passes the folder to LoadFolder, which routes custom folders by
 * their parent and fixed folders by FolderType. For Transcriptionist profiles, a custom folder
 * whose path matches a custom sub-folder is merged into that sub-folder and removed from the
 * cache. Each such sub-folder is recorded in _hstPassFolderList, and after loading its password
 * and notification are pushed down its subtree. The four lock methods first lock every handled
 * property, then unlock each one whose group/user pair GetLockCondition reports as None.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using OptionManagement;

namespace OptionDialog
{
	/// <summary>
	/// フォルダデザイン用ベースクラス
	/// </summary>
	public partial class FolderDesignSettingUC : SettingUC
	{
        /// <summary>
        /// Climbs the parent chain until it reaches a folder whose type is one of the FolderType
        /// values listed below, and returns that type. For example, take a sub-folder whose parent
        /// P is a numbered custom folder under Inbox. The scan matches P, which is not listed, so
        /// it recurses with P's uiParent (Inbox), matches the Inbox entry and returns Inbox. If no
        /// entry matches uiParent, the value comes back unchanged.
        /// </summary>
        private uint GetTopParentUi(ArrayList aryFolderList, uint uiParent)
        {
            // The scan reads the _aryFolderList field; the aryFolderList parameter is only handed
            // on to the recursive call.
            foreach (CfgFdFolder objCfgFdFolder in _aryFolderList)
			{
                if( uiParent == objCfgFdFolder.uiType )
				{
					// Only the enumerated types count as a top parent; any other type number drops
					// past the switch and the search moves one level up.
					switch( (FolderType)objCfgFdFolder.uiType )
					{
                        case FolderType.Dictation:
                        case FolderType.Download:
                        case FolderType.ABlock:
                        case FolderType.BBlock:
                        case FolderType.CBlock:
                        case FolderType.DBlock:
                        case FolderType.EBlock:
                        case FolderType.FBlock:
                        case FolderType.GBlock:
                        case FolderType.Others:
                        case FolderType.Outbox:
                        case FolderType.WordProcessConvert:
                        case FolderType.TranscriptionPostMessage:
                        case FolderType.Finished:
                        case FolderType.WordProcessConvertSave:
                        case FolderType.Backup:
                        case FolderType.EmailBackup:
                        case FolderType.Document:
                        case FolderType.MyDocument:
                        case FolderType.DictationCustom:
                        case FolderType.DownloadCustom:
                        case FolderType.ABlockCustom:
                        case FolderType.BBlockCustom:
                        case FolderType.CBlockCustom:
                        case FolderType.DBlockCustom:
                        case FolderType.EBlockCustom:
                        case FolderType.FBlockCustom:
                        case FolderType.GBlockCustom:
                        case FolderType.Inbox:
                        case FolderType.OutboxCustom:
                        case FolderType.WordProcessConvertCustom:
                        case FolderType.TranscriptionPostMessageCustom:
                        case FolderType.FinishedCustom:
                        case FolderType.WordProcessConvertSaveCustom:
                        case FolderType.BackupCustom:
                        case FolderType.EmailBackupCustom:
                        case FolderType.DictationSubCustom:
                        case FolderType.DocumentCustom:
                        case FolderType.MyDocumentCustom:
                        case FolderType.OutBoxCustomSub:
                        case FolderType.WordProcessConvertSubCustom:
                        case FolderType.TranscriptionPostMessageCustomSub:
                        case FolderType.OtherCustom:
                            {
                                return objCfgFdFolder.uiType;
                            }
					}
					// The recursive result replaces uiParent and the outer scan goes on with it,
					// so a later entry with that type can still end the search.
					uiParent = GetTopParentUi( aryFolderList, objCfgFdFolder.uiParent );
				}
			}

			// 一向にトップがとれずにフォルダが削除されているかもしれない
            return uiParent;
        }
        #region フォルダーデザインの初期表示
		/// <summary>
		/// フォルダ一覧に読み込むの処理
		/// </summary>
		private void LoadFolderList()
		{
			// Starts as Success so that when the list was already loaded and the cache is not
			// read, the per-folder loading below still runs.
			Return objReturn = Return.Success;

			// The cache is only read when the list is empty, so a repeated call reuses the list
			// built the first time.
			if( _aryFolderList.Count == 0 )
			{
				ArrayList aryFolderList = new ArrayList();
				_aryFolderList = new ArrayList();
				// The result is checked only after the de-duplication loop, which runs over
				// whatever the call left in aryFolderList.
				objReturn = CacheOptMgr.GetCfgFdFolderList( ref aryFolderList );
				foreach ( CfgFdFolder objFolder in aryFolderList )
				{
					// Keeps the first entry for each uiType. When a later entry repeats a type,
					// the cache is asked to remove the already kept object and the later entry is
					// skipped.
					bool blnRepeated = false;
					foreach( CfgFdFolder objFolderTemp in _aryFolderList )
					{
						if( objFolderTemp.uiType == objFolder.uiType )
						{
							blnRepeated = true;
							CacheOptMgr.RemoveCfgFdFolder(objFolderTemp);
							break;
						}
					}
					if( !blnRepeated )
					{
						// Entries are appended in cache order, and LoadFolderList and LoadFolder
						// later depend on that order when they walk the list.
						_aryFolderList.Add( objFolder );
					}
				}
			}
			if( objReturn == Return.Success )
			{
				// uiTopParent is recomputed for every folder, so a sub-folder is routed by its
				// topmost listed ancestor and not by its direct parent.
				uint uiTopParent = 0;
                foreach (CfgFdFolder objCfgFdFolder in _aryFolderList)
                {
                    // The top parent has to be known before LoadFolder, because LoadFolder uses it
                    // to pick the Inbox, Others or sub-folder path.
                    uiTopParent = GetTopParentUi(_aryFolderList, objCfgFdFolder.uiParent);
                    LoadFolder(objCfgFdFolder, uiTopParent);

                    // LoadFolder clears this flag when it merges a folder away and removes it, so
                    // no tree entry is built for that folder; the check must therefore come after
                    // LoadFolder.
                    if (_blnTMCustomSubFlag)
                    {
                        SetTreeView(objCfgFdFolder, uiTopParent);
                    }

                    // The flag is set back to true after every folder, so a clear from LoadFolder
                    // only affects the folder just loaded.
                    _blnTMCustomSubFlag = true;
                }
                // _hstPassFolderList holds the custom sub-folders, keyed by uiType, that took a
                // password and notification from a merged custom folder. Their values now have to
                // reach their descendants in the tree.
                if (_hstPassFolderList.Count != 0)
                {
                    foreach (CfgFdFolder objCfgFdFolder in _hstPassFolderList.Values)
                    {
                        // The property object is looked up by the folder number, and the branch is
                        // picked by the runtime type name of that object.
                        object objFolder = _hstProperties[Convert.ToUInt32(objCfgFdFolder.uiType)];
                        Type clsType = objFolder.GetType();
                        if (clsType.Name == "FdrPrpTmCustomSubFolderClass")
                        {
                            FdrPrpTmCustomSubFolderClass objSubFolder = (FdrPrpTmCustomSubFolderClass)objFolder;
                            // Nodes are searched through every level by the custom number as key,
                            // and the first match is taken as the subtree root.
                            TreeNode[] objNodes = trvSubCategory.Nodes.Find(objSubFolder.uiCustomNumer.ToString(), true);
                            if (objNodes != null)
                            {
                                SetChildPassAndNotificationCustom(objSubFolder, objNodes[0]);
                            }
                        }
                        else if (clsType.Name == "FdrPrpTmInboxSubClass")
                        {
                            FdrPrpTmInboxSubClass objSubFolder = (FdrPrpTmInboxSubClass)objFolder;
                            TreeNode[] objNodes = trvSubCategory.Nodes.Find(objSubFolder.uiCustomNumer.ToString(), true);
                            // The Inbox branch does the same for Inbox sub-folders, copying along
                            // the Inbox sub-folder tree.
                            SetChildPassAndNotificationInbox(objSubFolder, objNodes[0]);
                        }
                    }
                }
			}
			// Selects the first root node once loading is done, so the tree needs at least one
			// node at this point.
			trvSubCategory.SelectedNode = trvSubCategory.Nodes[0];
		}
		#endregion
        #region カスタムフォルダを親カスタムフォルダーに合わせて下の階層すべて変更
		/// <summary>
		/// カスタムフォルダを親カスタムフォルダーに合わせて下の階層すべてを変更する
		/// </summary>
		/// <param name="objFolder">フォルダ情報</param>
		/// <param name="trnNode">ノード</param>
		private void SetChildPassAndNotificationCustom(FdrPrpTmCustomSubFolderClass objFolder, TreeNode trnNode)
		{
			// Walks the subtree depth first and copies the parent's password and notification
			// state onto every descendant. A child that is itself in _hstPassFolderList is skipped
			// together with its subtree, because LoadFolderList starts a separate walk from it
			// with its own values.
			foreach (TreeNode trnChildNode in trnNode.Nodes)
			{
				if (!_hstPassFolderList.ContainsKey(Convert.ToUInt32(trnChildNode.Tag)))
				{
					// A node Tag holds the folder number. The cast expects every descendant
					// reached here to be a custom sub-folder property object.
					FdrPrpTmCustomSubFolderClass objChildFolder = (FdrPrpTmCustomSubFolderClass)_hstProperties[Convert.ToUInt32(trnChildNode.Tag)];
					objChildFolder.Password.Password = objFolder.Password.Password;
					objChildFolder.Notification.Enabled = objFolder.Notification.Enabled;
					// The child now holds the copied values, so recursing with it passes the same
					// password and notification one level further down.
					SetChildPassAndNotificationCustom(objChildFolder, trnChildNode);
				}
			}
		}

		/// <summary>
		/// カスタムフォルダを親カスタムフォルダーに合わせて下の階層すべてを変更する
		/// </summary>
		/// <param name="objFolder">フォルダ情報</param>
		/// <param name="trnNode">ノード</param>
        private void SetChildPassAndNotificationInbox(FdrPrpTmInboxSubClass objFolder, TreeNode trnNode)
		{
			// Works like SetChildPassAndNotificationCustom, but for Inbox sub-folder property
			// objects, with the same skip rule for folders already in _hstPassFolderList.
			foreach (TreeNode trnChildNode in trnNode.Nodes)
			{
				if (!_hstPassFolderList.ContainsKey(Convert.ToUInt32(trnChildNode.Tag)))
				{
					FdrPrpTmInboxSubClass objChildFolder = (FdrPrpTmInboxSubClass)_hstProperties[Convert.ToUInt32(trnChildNode.Tag)];
                    objChildFolder.Password.Password = objFolder.Password.Password;
					objChildFolder.Notification.Enabled = objFolder.Notification.Enabled;
					SetChildPassAndNotificationInbox(objChildFolder, trnChildNode);
				}
			}
		}
		#endregion
        #region フォルダの読み込み
		/// <summary>
		/// フォルダの読み込み処理を行う。
		/// </summary>
		/// <param name="objFolder">読み込むフォルダ</param>
		/// <param name="uiParent">親フォルダ</param>
        private void LoadFolder(CfgFdFolder objFolder, uint uiParent)
		{
            // Only folder numbers at or above cCUSTOMFOLDER that have no property object yet take
            // the custom path. Custom numbers already loaded fall through to the lookup below,
            // which does nothing for them.
            if(objFolder.uiType >= cCUSTOMFOLDER &&  !_hstProperties.Contains(objFolder.uiType))
            {
                // フォルダ番号の揚げ作業
                if (_uiCustomFolderNumber == 0)
                {
                    // The counter starts at cCUSTOMFOLDER and rises by one for each further custom
                    // folder. With three custom folders it ends at cCUSTOMFOLDER + 2, and it rises
                    // even for folders that are merged and removed below.
                    _uiCustomFolderNumber = cCUSTOMFOLDER;
                }
                else
                {
                    _uiCustomFolderNumber++;
                }

                // uiParent is the top parent from GetTopParentUi, so this branch covers custom
                // folders at any depth below Inbox.
                if (uiParent == (int)(FolderType.Inbox))
                {
                    // 受信箱のカスタム
                    bool blnLoad = true;

                    // For Transcriptionist and Transcriptionist Group profiles, an Inbox custom
                    // folder numbered below cCUSTOMSUBFOLDER is never loaded. It is merged into a
                    // matching sub-folder if one exists and then always removed from the cache.
                    if (Profile == OptionBaseForm.ProfileType.Transcriptionist || Profile == OptionBaseForm.ProfileType.TranscriptionistGroup)
                    {
                        // Transcriptionist/Transcriptionist Group
                        if (objFolder.uiType < cCUSTOMSUBFOLDER)
                        {
                            // カスタムサブフォルダで同じパスのものがあるか調べて同じパスが見つかったら情報を置き換える
                            foreach (CfgFdFolder objTempFolder in _aryFolderList)
                            {
                                // The match needs a sub-folder number, the same path and a
                                // different number. Only the first match takes the values, because
                                // of the break.
                                if ((objTempFolder.uiType >= cCUSTOMSUBFOLDER) && (objTempFolder.strPath == objFolder.strPath) && (objTempFolder.uiType != objFolder.uiType))
                                {
                                    // ハッシュの更新と移動パスの保持
                                    CopyToCustomSubFolder(objFolder, objTempFolder);
                                    // Recording the sub-folder here makes LoadFolderList push the
                                    // copied password and notification down to its children after
                                    // every folder is loaded.
                                    _hstPassFolderList[objTempFolder.uiType] = objTempFolder;
                                    break;
                                }
                            }
                            // 元のカスタムフォルダは存在しないので消す
                            _blnTMCustomSubFlag = false;
                            blnLoad = false;
                            // The removed folder is still in _aryFolderList for the rest of this
                            // load; only the cache entry is removed.
                            CacheOptMgr.RemoveCfgFdFolder(objFolder);
                        }
                    }
                    if (blnLoad)
                    {
                        // Reached for every profile other than the two Transcriptionist ones, and
                        // for Inbox folders numbered at or above cCUSTOMSUBFOLDER.
                        LoadInboxSubData(objFolder);
                    }
                    return;
                }
                else if (uiParent == (int)(FolderType.Others))
                {
                    // その他のカスタム
                    LoadOthertraySubData(objFolder);
                    return;
                }
                else if (objFolder.uiParent == (int)(FolderType.Dictation) || objFolder.uiParent == (int)(FolderType.DictationCustom))
                {
                    // カスタムフォルダ
                    LoadCustomFolderData(objFolder);
                    return;
                }
                else
                {
                    // カスタムサブフォルダ
                    bool blnLoad = true;
                    // Applies the same merge-and-remove rule as the Inbox branch to all remaining
                    // custom folders numbered below cCUSTOMSUBFOLDER.
                    if (Profile == OptionBaseForm.ProfileType.Transcriptionist || Profile == OptionBaseForm.ProfileType.TranscriptionistGroup)
                    {
                        // Transcriptionist/Transcriptionist Group
                        // 同じパスはカスタムサブフォルダー扱いはしないようにする
                        if (objFolder.uiType < cCUSTOMSUBFOLDER)
                        {
                            // カスタムサブフォルダで同じパスのものがあるか調べて同じパスが見つかったら情報を置き換える
                            foreach (CfgFdFolder objTempFolder in _aryFolderList)
                            {
                                if ((objTempFolder.uiType >= cCUSTOMSUBFOLDER) && (objTempFolder.strPath == objFolder.strPath) && (objTempFolder.uiType != objFolder.uiType))
                                {
                                    // ハッシュの更新と移動パスの保持
                                    CopyToCustomSubFolder(objFolder, objTempFolder);
                                    _hstPassFolderList[objTempFolder.uiType] = objTempFolder;
                                    break;
                                }
                            }
                            // 元のカスタムフォルダは存在しないので消す
                            _blnTMCustomSubFlag = false;
                            blnLoad = false;
                            CacheOptMgr.RemoveCfgFdFolder(objFolder);
                        }
                    }
                    if (blnLoad)
                    {
                        // Reached for profiles other than the two Transcriptionist ones, and for
                        // folders numbered at or above cCUSTOMSUBFOLDER.
                        LoadCustomSubFolderData(objFolder);
                    }
                    return;
                }
            }
			// ここまで通ってるのはカスタムフォルダ、カスタムサブフォルダ以外
            FolderType uiFolderType = (FolderType)objFolder.uiType;

            // A Hashtable indexer gives null for a missing key, so each fixed folder is loaded at
            // most once. Types not named in the switch are ignored.
            if (_hstProperties[objFolder.uiType] == null)
            {
                switch (uiFolderType)
                {
					case FolderType.Dictation:
					case FolderType.DictationCustom:
					// DictationSubCustom shares the Dictation loader with the two Dictation types.
					case FolderType.DictationSubCustom:
                        {
                            LoadDictationTrayData(objFolder);
                            return;
                        }
                    case FolderType.Download:
					// Download and its custom variant share one loader.
					case FolderType.DownloadCustom:
						{
							LoadDownloadTrayData( objFolder );
							return;
						}
                    case FolderType.ABlock:
                    case FolderType.BBlock:
                    case FolderType.CBlock:
                    case FolderType.DBlock:
                    case FolderType.EBlock:
                    case FolderType.FBlock:
                    case FolderType.GBlock:
                    case FolderType.ABlockCustom:
                    case FolderType.BBlockCustom:
                    case FolderType.CBlockCustom:
                    case FolderType.DBlockCustom:
                    case FolderType.EBlockCustom:
                    case FolderType.FBlockCustom:
                    case FolderType.GBlockCustom:
                        {
                            // All seven lettered blocks and their custom variants share one
                            // loader.
                            LoadFolderAtoGData(objFolder);
                            return;
                        }
                    case FolderType.Others:
                    // OtherCustom is loaded like Others here; this is the fixed-type path,
                    // separate from the Others sub-data path above.
                    case FolderType.OtherCustom:
                        {
                            LoadOtherTrayData(objFolder);
                            return;
                        }
                    case FolderType.Inbox:
                        {
                            // Inbox has no custom variant in this switch; Inbox custom folders are
                            // handled by the custom path above.
                            LoadInboxData(objFolder);
                            return;
                        }
                    case FolderType.Outbox:
                    case FolderType.OutboxCustom:
                    case FolderType.WordProcessConvert:
                    case FolderType.WordProcessConvertCustom:
                    case FolderType.TranscriptionPostMessage:
                    case FolderType.TranscriptionPostMessageCustom:
                    case FolderType.OutBoxCustomSub:
                    case FolderType.WordProcessConvertSubCustom:
                    case FolderType.TranscriptionPostMessageCustomSub:
                        {
                            // The Outbox, word-process-convert and transcription-post-message
                            // families, including their sub-custom types, all load as Outbox data.
                            LoadOutboxData(objFolder);
                            return;
                        }
                    case FolderType.Finished:
                    case FolderType.FinishedCustom:
                    case FolderType.WordProcessConvertSave:
                    case FolderType.WordProcessConvertSaveCustom:
                        {
                            // Finished and word-process-convert-save types share the Finished
                            // loader.
                            LoadFinishedData(objFolder);
                            return;
                        }
                    case FolderType.Backup:
                    case FolderType.BackupCustom:
                    case FolderType.EmailBackup:
                    case FolderType.EmailBackupCustom:
                        {
                            // Backup and email backup types share one loader.
                            LoadBackupData(objFolder);
                            return;
                        }
                    case FolderType.Document:
                    case FolderType.DocumentCustom:
                        {
                            // Document and its custom variant share one loader.
                            LoadDocumentTrayData(objFolder);
                            return;
                        }
                    case FolderType.MyDocument:
                        {
                            LoadMyDocumentData(objFolder);
                            return;
                        }
                    case FolderType.MyDocumentCustom:
	                    {
		                    // MyDocumentCustom uses the same loader as MyDocument.
		                    LoadMyDocumentData(objFolder);
		                    return;
	                    }
                }
            }
		}
		#endregion

        #region カスタムフォルダからカスタムサブフォルダに移動する情報作成
        /// <summary>
        /// カスタムフォルダからカスタムサブフォルダに移動する情報を作成する
        /// </summary>
        /// <param name="objFolder">フォルダ情報</param>
        /// <param name="clsFolder">カスタムサブフォルダのフォルダ情報</param>
        private void CopyToCustomSubFolder(CfgFdFolder objFolder, CfgFdFolder clsFolder)
        {
			// Only the password and notification setting move to the sub-folder; its path and
			// other settings stay as they were.
			clsFolder.strPassword = objFolder.strPassword;
			clsFolder.uiNotifiacation = objFolder.uiNotifiacation;
        }
        #endregion

		#region プロパティーのLOCK情報と違うのを再設定する

		/// <summary>
		/// Dictationカスタムフォルダーのロック条件を設定
		/// </summary>
		/// <param name="objDmCustonFolder"></param>
		/// <param name="objFolder"></param>
		private void SetDmCustomFolderLockCondition(FdrPrpDmCustomFolderClass objDmCustonFolder, CfgFdFolder objFolder)
		{
			// Clears LockFixed for eleven properties. Encryption and Password keep their current
			// LockFixed value.
			objDmCustonFolder.Enabled.LockFixed = YesNoType.No;
			objDmCustonFolder.Name.LockFixed = YesNoType.No;
			objDmCustonFolder.Path.LockFixed = YesNoType.No;
			objDmCustonFolder.Ownership.LockFixed = YesNoType.No;
			objDmCustonFolder.FormatConversion.LockFixed = YesNoType.No;
			objDmCustonFolder.AutoSendViaEmail.LockFixed = YesNoType.No;
			objDmCustonFolder.AutoSendViaEmailAlt.LockFixed = YesNoType.No;
			objDmCustonFolder.AutoSendViaFTP.LockFixed = YesNoType.No;
			objDmCustonFolder.AutoSendViaFTPAlt.LockFixed = YesNoType.No;
			objDmCustonFolder.Backup.LockFixed = YesNoType.No;
            objDmCustonFolder.Cleaning.LockFixed = YesNoType.No;

			// Every property starts locked, and each check below may unlock it, so a property
			// stays locked unless its group/user pair yields LockCondition.None.
			objDmCustonFolder.Enabled.Locked = YesNoType.Yes;
			objDmCustonFolder.Name.Locked = YesNoType.Yes;
			objDmCustonFolder.Path.Locked = YesNoType.Yes;
			objDmCustonFolder.Ownership.Locked = YesNoType.Yes;
			objDmCustonFolder.FormatConversion.Locked = YesNoType.Yes;
			objDmCustonFolder.AutoSendViaEmail.Locked = YesNoType.Yes;
			objDmCustonFolder.AutoSendViaEmailAlt.Locked = YesNoType.Yes;
			objDmCustonFolder.AutoSendViaFTP.Locked = YesNoType.Yes;
			objDmCustonFolder.AutoSendViaFTPAlt.Locked = YesNoType.Yes;
			objDmCustonFolder.Backup.Locked = YesNoType.Yes;
			objDmCustonFolder.Cleaning.Locked = YesNoType.Yes;
			objDmCustonFolder.Encryption.Locked = YesNoType.Yes;
			objDmCustonFolder.Password.Locked = YesNoType.Yes;

			// For AuthorGroup the user and group of the four auto-send settings are cleared on the
			// passed CfgFdFolder itself. Their lock state below is then decided from those cleared
			// values, not the stored ones.
			if (Profile == OptionBaseForm.ProfileType.AuthorGroup)
			{
                objFolder.clsAutoMail.strUser = string.Empty;
                objFolder.clsAutoMail.strGroup = string.Empty;
                objFolder.clsAlternativeAutoMail.strUser = string.Empty;
                objFolder.clsAlternativeAutoMail.strGroup = string.Empty;
                objFolder.clsAutoFTP.strUser = string.Empty;
                objFolder.clsAutoFTP.strGroup = string.Empty;
                objFolder.clsAlternativeAutoFTP.strUser = string.Empty;
                objFolder.clsAlternativeAutoFTP.strGroup = string.Empty;
			}

			// Each check reads one group/user pair and unlocks only its own property; the checks
			// do not depend on each other.
			OptionBaseForm.LockCondition objCondition = GetLockCondition(objFolder.strEnabledGroup, objFolder.strEnabledUser);
			if (objCondition == OptionBaseForm.LockCondition.None)
			{
				objDmCustonFolder.Enabled.Locked = YesNoType.No;
			}

			objCondition = GetLockCondition(objFolder.strEncryptionGroup, objFolder.strEncryptionUser);
			if (objCondition == OptionBaseForm.LockCondition.None)
			{
				objDmCustonFolder.Encryption.Locked = YesNoType.No;
			}

			objCondition = GetLockCondition(objFolder.strPasswordGroup, objFolder.strPasswordUser);
			if (objCondition == OptionBaseForm.LockCondition.None)
			{
				objDmCustonFolder.Password.Locked = YesNoType.No;
			}

			objCondition = GetLockCondition(objFolder.strNameGroup, objFolder.strNameUser);
			if (objCondition == OptionBaseForm.LockCondition.None)
			{
				objDmCustonFolder.Name.Locked = YesNoType.No;
			}

			objCondition = GetLockCondition(objFolder.strPathGroup, objFolder.strPathUser);
			if (objCondition == OptionBaseForm.LockCondition.None)
			{
				objDmCustonFolder.Path.Locked = YesNoType.No;
			}

			objCondition = GetLockCondition(objFolder.strOwnershipGroup, objFolder.strOwnershipUser);
			if (objCondition == OptionBaseForm.LockCondition.None)
			{
				objDmCustonFolder.Ownership.Locked = YesNoType.No;
			}

			objCondition = GetLockCondition(objFolder.strFormatConversionGroup, objFolder.strFormatConversionUser);
			if (objCondition == OptionBaseForm.LockCondition.None)
			{
				objDmCustonFolder.FormatConversion.Locked = YesNoType.No;
			}

			// The four auto-send checks read the pairs that may have just been cleared for
			// AuthorGroup.
			objCondition = GetLockCondition(objFolder.clsAutoMail.strGroup, objFolder.clsAutoMail.strUser);
			if (objCondition == OptionBaseForm.LockCondition.None)
			{
				objDmCustonFolder.AutoSendViaEmail.Locked = YesNoType.No;
			}

			objCondition = GetLockCondition(objFolder.clsAlternativeAutoMail.strGroup, objFolder.clsAlternativeAutoMail.strUser);
			if (objCondition == OptionBaseForm.LockCondition.None)
			{
				objDmCustonFolder.AutoSendViaEmailAlt.Locked = YesNoType.No;
			}

			objCondition = GetLockCondition(objFolder.clsAutoFTP.strGroup, objFolder.clsAutoFTP.strUser);
			if (objCondition == OptionBaseForm.LockCondition.None)
			{
				objDmCustonFolder.AutoSendViaFTP.Locked = YesNoType.No;
			}

			objCondition = GetLockCondition(objFolder.clsAlternativeAutoFTP.strGroup, objFolder.clsAlternativeAutoFTP.strUser);
			if (objCondition == OptionBaseForm.LockCondition.None)
			{
				objDmCustonFolder.AutoSendViaFTPAlt.Locked = YesNoType.No;
			}

			objCondition = GetLockCondition(objFolder.strBuckupGroup, objFolder.strBuckupUser);
			if (objCondition == OptionBaseForm.LockCondition.None)
			{
				objDmCustonFolder.Backup.Locked = YesNoType.No;
			}

            objCondition = GetLockCondition(objFolder.strCleaningGroup, objFolder.strCleaningUser);
            if (objCondition == OptionBaseForm.LockCondition.None)
            {
                objDmCustonFolder.Cleaning.Locked = YesNoType.No;
            }
		}

        /// <summary>
        /// Dictationカスタムサブフォルダーのロック条件を設定
        /// </summary>
        /// <param name="objDmCustonFolder"></param>
        /// <param name="objFolder"></param>
        private void SetDmCustomSubFolderLockCondition(FdrPrpDmCustomSubFolderClass objDmCustonFolder, CfgFdFolder objFolder)
        {
			// Unlike the custom folder version, LockFixed is not touched for sub-folders; only
			// Locked is set.
			objDmCustonFolder.Enabled.Locked = YesNoType.Yes;
			objDmCustonFolder.Name.Locked = YesNoType.Yes;
			objDmCustonFolder.Path.Locked = YesNoType.Yes;
			objDmCustonFolder.Ownership.Locked = YesNoType.Yes;
			objDmCustonFolder.FormatConversion.Locked = YesNoType.Yes;
			objDmCustonFolder.AutoSendViaEmail.Locked = YesNoType.Yes;
			objDmCustonFolder.AutoSendViaEmailAlt.Locked = YesNoType.Yes;
			objDmCustonFolder.AutoSendViaFTP.Locked = YesNoType.Yes;
			objDmCustonFolder.AutoSendViaFTPAlt.Locked = YesNoType.Yes;
			objDmCustonFolder.Backup.Locked = YesNoType.Yes;
			objDmCustonFolder.Cleaning.Locked = YesNoType.Yes;
			objDmCustonFolder.Encryption.Locked = YesNoType.Yes;
			objDmCustonFolder.Password.Locked = YesNoType.Yes;

			// As for custom folders, AuthorGroup clears the auto-send user and group on the passed
			// object before they are checked.
			if (Profile == OptionBaseForm.ProfileType.AuthorGroup)
			{
				objFolder.clsAutoMail.strUser = string.Empty;
				objFolder.clsAutoMail.strGroup = string.Empty;
				objFolder.clsAlternativeAutoMail.strUser = string.Empty;
				objFolder.clsAlternativeAutoMail.strGroup = string.Empty;
				objFolder.clsAutoFTP.strUser = string.Empty;
				objFolder.clsAutoFTP.strGroup = string.Empty;
				objFolder.clsAlternativeAutoFTP.strUser = string.Empty;
				objFolder.clsAlternativeAutoFTP.strGroup = string.Empty;
			}

			// Same rule as the custom folder version: a property is unlocked only when its
			// group/user pair gives LockCondition.None.
			OptionBaseForm.LockCondition objCondition = GetLockCondition(objFolder.strEnabledGroup, objFolder.strEnabledUser);
			if (objCondition == OptionBaseForm.LockCondition.None)
			{
				objDmCustonFolder.Enabled.Locked = YesNoType.No;
			}

			objCondition = GetLockCondition(objFolder.strEncryptionGroup, objFolder.strEncryptionUser);
			if (objCondition == OptionBaseForm.LockCondition.None)
			{
				objDmCustonFolder.Encryption.Locked = YesNoType.No;
			}

			objCondition = GetLockCondition(objFolder.strPasswordGroup, objFolder.strPasswordUser);
			if (objCondition == OptionBaseForm.LockCondition.None)
			{
				objDmCustonFolder.Password.Locked = YesNoType.No;
			}

			objCondition = GetLockCondition(objFolder.strNameGroup, objFolder.strNameUser);
			if (objCondition == OptionBaseForm.LockCondition.None)
			{
				objDmCustonFolder.Name.Locked = YesNoType.No;
			}

			objCondition = GetLockCondition(objFolder.strPathGroup, objFolder.strPathUser);
			if (objCondition == OptionBaseForm.LockCondition.None)
			{
				objDmCustonFolder.Path.Locked = YesNoType.No;
			}

			objCondition = GetLockCondition(objFolder.strOwnershipGroup, objFolder.strOwnershipUser);
			if (objCondition == OptionBaseForm.LockCondition.None)
			{
				objDmCustonFolder.Ownership.Locked = YesNoType.No;
			}

			objCondition = GetLockCondition(objFolder.strFormatConversionGroup, objFolder.strFormatConversionUser);
			if (objCondition == OptionBaseForm.LockCondition.None)
			{
				objDmCustonFolder.FormatConversion.Locked = YesNoType.No;
			}

			objCondition = GetLockCondition(objFolder.clsAutoMail.strGroup, objFolder.clsAutoMail.strUser);
			if (objCondition == OptionBaseForm.LockCondition.None)
			{
				objDmCustonFolder.AutoSendViaEmail.Locked = YesNoType.No;
			}

			objCondition = GetLockCondition(objFolder.clsAlternativeAutoMail.strGroup, objFolder.clsAlternativeAutoMail.strUser);
			if (objCondition == OptionBaseForm.LockCondition.None)
			{
				objDmCustonFolder.AutoSendViaEmailAlt.Locked = YesNoType.No;
			}

			objCondition = GetLockCondition(objFolder.clsAutoFTP.strGroup, objFolder.clsAutoFTP.strUser);
			if (objCondition == OptionBaseForm.LockCondition.None)
			{
				objDmCustonFolder.AutoSendViaFTP.Locked = YesNoType.No;
			}

			objCondition = GetLockCondition(objFolder.clsAlternativeAutoFTP.strGroup, objFolder.clsAlternativeAutoFTP.strUser);
			if (objCondition == OptionBaseForm.LockCondition.None)
			{
				objDmCustonFolder.AutoSendViaFTPAlt.Locked = YesNoType.No;
			}

			objCondition = GetLockCondition(objFolder.strBuckupGroup, objFolder.strBuckupUser);
			if (objCondition == OptionBaseForm.LockCondition.None)
			{
				objDmCustonFolder.Backup.Locked = YesNoType.No;
			}

            objCondition = GetLockCondition(objFolder.strCleaningGroup, objFolder.strCleaningUser);
            if (objCondition == OptionBaseForm.LockCondition.None)
            {
                objDmCustonFolder.Cleaning.Locked = YesNoType.No;
            }
        }

		/// <summary>
		/// Transcriptionカスタムフォルダーのロック条件を設定
		/// </summary>
		/// <param name="objTmCustonFolder"></param>
		/// <param name="objFolder"></param>
		private void SetTmCustomFolderLockCondition(FdrPrpTmCustomFolderClass objTmCustonFolder, CfgFdFolder objFolder)
		{
			// Clears LockFixed for seven properties. Encryption and Ownership keep their current
			// LockFixed value.
			objTmCustonFolder.Enabled.LockFixed = YesNoType.No;
			objTmCustonFolder.Name.LockFixed = YesNoType.No;
			objTmCustonFolder.Path.LockFixed = YesNoType.No;
			objTmCustonFolder.Password.LockFixed = YesNoType.No;
			objTmCustonFolder.FormatConversion.LockFixed = YesNoType.No;
			objTmCustonFolder.Notification.LockFixed = YesNoType.No;
			objTmCustonFolder.Backup.LockFixed = YesNoType.No;

			// All nine handled properties start locked; this version has no auto-send or cleaning
			// properties and no AuthorGroup step.
			objTmCustonFolder.Encryption.Locked = YesNoType.Yes;
			objTmCustonFolder.Ownership.Locked = YesNoType.Yes;
			objTmCustonFolder.Enabled.Locked = YesNoType.Yes;
			objTmCustonFolder.Name.Locked = YesNoType.Yes;
			objTmCustonFolder.Path.Locked = YesNoType.Yes;
			objTmCustonFolder.Password.Locked = YesNoType.Yes;
			objTmCustonFolder.FormatConversion.Locked = YesNoType.Yes;
			objTmCustonFolder.Notification.Locked = YesNoType.Yes;
			objTmCustonFolder.Backup.Locked = YesNoType.Yes;

			OptionBaseForm.LockCondition objCondition = GetLockCondition(objFolder.strEnabledGroup, objFolder.strEnabledUser);
			if (objCondition == OptionBaseForm.LockCondition.None)
			{
				objTmCustonFolder.Enabled.Locked = YesNoType.No;
			}

			objCondition = GetLockCondition(objFolder.strNameGroup, objFolder.strNameUser);
			if (objCondition == OptionBaseForm.LockCondition.None)
			{
				objTmCustonFolder.Name.Locked = YesNoType.No;
			}

			objCondition = GetLockCondition(objFolder.strPathGroup, objFolder.strPathUser);
			if (objCondition == OptionBaseForm.LockCondition.None)
			{
				objTmCustonFolder.Path.Locked = YesNoType.No;
			}

			objCondition = GetLockCondition(objFolder.strPasswordGroup, objFolder.strPasswordUser);
			if (objCondition == OptionBaseForm.LockCondition.None)
			{
				objTmCustonFolder.Password.Locked = YesNoType.No;
			}

			objCondition = GetLockCondition(objFolder.strFormatConversionGroup, objFolder.strFormatConversionUser);
			if (objCondition == OptionBaseForm.LockCondition.None)
			{
				objTmCustonFolder.FormatConversion.Locked = YesNoType.No;
			}

			// Notification is checked against its own group/user pair, which the Dictation
			// versions do not read.
			objCondition = GetLockCondition(objFolder.strNotifiacationGroup, objFolder.strNotifiacationUser);
			if (objCondition == OptionBaseForm.LockCondition.None)
			{
				objTmCustonFolder.Notification.Locked = YesNoType.No;
			}

			objCondition = GetLockCondition(objFolder.strBuckupGroup, objFolder.strBuckupUser);
			if (objCondition == OptionBaseForm.LockCondition.None)
			{
				objTmCustonFolder.Backup.Locked = YesNoType.No;
			}

			objCondition = GetLockCondition(objFolder.strEncryptionGroup, objFolder.strEncryptionUser);
			if (objCondition == OptionBaseForm.LockCondition.None)
			{
				objTmCustonFolder.Encryption.Locked = YesNoType.No;
			}

			objCondition = GetLockCondition(objFolder.strOwnershipGroup, objFolder.strOwnershipUser);
			if (objCondition == OptionBaseForm.LockCondition.None)
			{
				objTmCustonFolder.Ownership.Locked = YesNoType.No;
			}
		}

		/// <summary>
		/// Transcriptionカスタムサブフォルダーのロック条件を設定
		/// </summary>
		/// <param name="objTmCustonFolder"></param>
		/// <param name="objFolder"></param>
		private void SetTmCustomSubFolderLockCondition(FdrPrpTmCustomSubFolderClass objTmCustonFolder, CfgFdFolder objFolder)
		{
			// Sub-folders clear LockFixed only for Name, Password and Notification; the other five
			// properties keep their LockFixed value.
			objTmCustonFolder.Name.LockFixed = YesNoType.No;
			objTmCustonFolder.Password.LockFixed = YesNoType.No;
			objTmCustonFolder.Notification.LockFixed = YesNoType.No;

			// All eight handled properties start locked before the checks; this version has no
			// Enabled property.
			objTmCustonFolder.Encryption.Locked = YesNoType.Yes;
			objTmCustonFolder.Ownership.Locked = YesNoType.Yes;
			objTmCustonFolder.Path.Locked = YesNoType.Yes;
			objTmCustonFolder.FormatConversion.Locked = YesNoType.Yes;
			objTmCustonFolder.Backup.Locked = YesNoType.Yes;
			objTmCustonFolder.Name.Locked = YesNoType.Yes;
			objTmCustonFolder.Password.Locked = YesNoType.Yes;
			objTmCustonFolder.Notification.Locked = YesNoType.Yes;

			// Each of the eight checks unlocks only its own property when the pair gives
			// LockCondition.None.
			OptionBaseForm.LockCondition objCondition = GetLockCondition(objFolder.strNameGroup, objFolder.strNameUser);
			if (objCondition == OptionBaseForm.LockCondition.None)
			{
				objTmCustonFolder.Name.Locked = YesNoType.No;
			}
			objCondition = GetLockCondition(objFolder.strPasswordGroup, objFolder.strPasswordUser);
			if (objCondition == OptionBaseForm.LockCondition.None)
			{
				objTmCustonFolder.Password.Locked = YesNoType.No;
			}
			objCondition = GetLockCondition(objFolder.strNotifiacationGroup, objFolder.strNotifiacationUser);
			if (objCondition == OptionBaseForm.LockCondition.None)
			{
				objTmCustonFolder.Notification.Locked = YesNoType.No;
			}
			objCondition = GetLockCondition(objFolder.strEncryptionGroup, objFolder.strEncryptionUser);
			if (objCondition == OptionBaseForm.LockCondition.None)
			{
				objTmCustonFolder.Encryption.Locked = YesNoType.No;
			}
			objCondition = GetLockCondition(objFolder.strOwnershipGroup, objFolder.strOwnershipUser);
			if (objCondition == OptionBaseForm.LockCondition.None)
			{
				objTmCustonFolder.Ownership.Locked = YesNoType.No;
			}
			objCondition = GetLockCondition(objFolder.strPathGroup, objFolder.strPathUser);
			if (objCondition == OptionBaseForm.LockCondition.None)
			{
				objTmCustonFolder.Path.Locked = YesNoType.No;
			}
			objCondition = GetLockCondition(objFolder.strFormatConversionGroup, objFolder.strFormatConversionUser);
			if (objCondition == OptionBaseForm.LockCondition.None)
			{
				objTmCustonFolder.FormatConversion.Locked = YesNoType.No;
			}
			objCondition = GetLockCondition(objFolder.strBuckupGroup, objFolder.strBuckupUser);
			if (objCondition == OptionBaseForm.LockCondition.None)
			{
				objTmCustonFolder.Backup.Locked = YesNoType.No;
			}		
		}
		#endregion
	}
}
