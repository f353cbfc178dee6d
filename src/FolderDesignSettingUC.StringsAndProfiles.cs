/*
 * Loads glossary strings into this control's caption fields, onto FDComClass and into the
 * tree-view caption table, and keeps folder send settings in step when an email or FTP profile is
 * removed or renamed. Whenever a profile setting changes, every tree node whose key matches the
 * folder's key is found and refreshed through ChangeDmCustomFolderProperty. Selecting a tree node
 * turns the tag key into a folder kind, reads that folder's path and access value from
 * _hstProperties, and sets New, Add and Remove from them. The same key indexes _hstProperties,
 * names tree nodes and feeds ChangeSubCategory. GetStrings must run before anything reads the
 * captions, help texts or htbTreeViewStrings.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.IO;
using System.Text;
using System.Windows.Forms;
using GlossaryLibrary;
using OptionManagement;
using Description = System.ComponentModel.DescriptionAttribute;

namespace OptionDialog
{
	/// <summary>
	/// ディクテーションフォルダサブ画面のユーザコントローラです。
	/// </summary>
	public partial class FolderDesignSettingUC : SettingUC
	{
		/// <summary>
		/// 用語データを取得します。
		/// </summary>
		private void GetStrings()
		{
			// treeViewDemo			
			_strTxtTreeView = _objVelvodorDataKeepFd.GetDataString(1);
			// Each caption is fetched by a fixed index from a glossary store, and the index only
			// selects the entry, so changing a number shows a different string and nothing else
			// checks it.
			_strTxtCustomFolder	= 	_objVelvodorDataKeepFd.GetDataString(2);

			//管理・追加・削除
			_strTxtNew = _objVelvodorDataKeepFd.GetDataString(3);
			_strTxtAdd = _objVelvodorDataKeepFd.GetDataString(4);
			_strTxtRemove = _objVelvodorDataKeepFd.GetDataString(5);

			// メッセージ用
			_strTxtMsgTitle = _objVelvodorDataKeepFd.GetDataString(46);
			_strTxtMsgNoFolderToSave = _objVelvodorDataKeepFd.GetDataString(47);
			_strTxtMsgEmailProfileRegist = _objVelvodorDataKeepFd.GetDataString(48);
			_strTxtMsgFTPProfileRegist = _objVelvodorDataKeepFd.GetDataString(49);
			_strTxtMsgForwardedRegist = _objVelvodorDataKeepFd.GetDataString(50);
			_strTxtMsgBackupSetting = _objVelvodorDataKeepFd.GetDataString(53); // バックアップ
			_strTxtMsgRecycleSetting = _objVelvodorDataKeepFd.GetDataString(54); // リサイクル

			// フォルダ管理
			_strTxtMsgRemoveConfirm = _objVelvodorDataKeepFd.GetDataString(51);
			// These two removal messages come from _objVelvodorDataKeepDl, not the Fd store used
			// around them, so their indices belong to that store's numbering.
			_strTxtMsgRemoveCustomFolder = _objVelvodorDataKeepDl.GetDataString(346);
			_strTxtMsgRemoveCustomSubFolder = _objVelvodorDataKeepDl.GetDataString(345);
			_strTxtMsgManagedFolder = _objVelvodorDataKeepFd.GetDataString(52);
			_strTxtMsgNoEmailProfile = _objVelvodorDataKeepFd.GetDataString(55);
			_strTxtMsgNoFTPProfile = _objVelvodorDataKeepFd.GetDataString(56);
			_strTxtMsgFinishedSetting = _objVelvodorDataKeepFd.GetDataString(57);
			// From here the strings are read through OlyKeepDataFd, a different member from the
			// _objVelvodorDataKeepFd used above.
			_strTxtMsgAddFolderBelongingParentFolder = OlyKeepDataFd.GetDataString(111);
			_strTxtMsgAddFolderBelongingChildFolder = OlyKeepDataFd.GetDataString(112);
			_strTxtMsgChangeEnabledUseWFDownload = OlyKeepDataFd.GetDataString(113);
			_strTxtMsgChangeEnabledUseWFDirrec = OlyKeepDataFd.GetDataString(114);
			_strTxtMsgChangeEnabledUseWFAutoCollectRule = OlyKeepDataFd.GetDataString(115);
			_strTxtMsgChangeEnabledUseWFAutoClassification = OlyKeepDataFd.GetDataString(116);

			// 自動送信通知文言
			_strTitleAutoSendAlert = OlyKeepDataDl.GetDataString(348);
			// Title and body of the auto-send notice both come from OlyKeepDataDl, with the title
			// at the higher index.
			_strTxtMegAutoSendAlert = OlyKeepDataDl.GetDataString(347);

			//FolderDesignSettingUCComClassに用語データのセットを行う
			FDComClass.HelpEnabled = _objVelvodorDataKeepFd.GetDataString(34);
			FDComClass.HelpName = _objVelvodorDataKeepFd.GetDataString(36);
			FDComClass.HelpPath = _objVelvodorDataKeepFd.GetDataString(40);
			FDComClass.HelpEncryption = _objVelvodorDataKeepFd.GetDataString(35);
			FDComClass.HelpPassword = _objVelvodorDataKeepFd.GetDataString(39);
			FDComClass.HelpOwnership = _objVelvodorDataKeepFd.GetDataString(38);
			FDComClass.HelpSupportDocumentType = _objVelvodorDataKeepFd.GetDataString(45);
			FDComClass.HelpAutoDownload	= _objVelvodorDataKeepFd.GetDataString(7);
			FDComClass.HelpFormatConversion	= _objVelvodorDataKeepFd.GetDataString(29);
			FDComClass.HelpFormatConversionEnabled	= _objVelvodorDataKeepFd.GetDataString(31);
			FDComClass.HelpFormatConversionFormat	= _objVelvodorDataKeepFd.GetDataString(32);
			FDComClass.HelpFormatConversionAttribute = _objVelvodorDataKeepFd.GetDataString(30);
			FDComClass.HelpFormatConversionOrgDel = _objVelvodorDataKeepFd.GetDataString(33);
			FDComClass.HelpAutoSendviaEmail	= _objVelvodorDataKeepFd.GetDataString(8);
			FDComClass.HelpAutoSendviaEmailEnabled	= _objVelvodorDataKeepFd.GetDataString(12);
			FDComClass.HelpAutoSendviaEmailProfile	= _objVelvodorDataKeepFd.GetDataString(13);
			FDComClass.HelpAutoSendviaEmailTO	= _objVelvodorDataKeepFd.GetDataString(16);
			FDComClass.HelpAutoSendviaEmailCC	= _objVelvodorDataKeepFd.GetDataString(11);
			FDComClass.HelpAutoSendviaEmailBCC	= _objVelvodorDataKeepFd.GetDataString(9);
			FDComClass.HelpAutoSendviaEmailSubject	= _objVelvodorDataKeepFd.GetDataString(15);
			FDComClass.HelpAutoSendviaEmailBody	= _objVelvodorDataKeepFd.GetDataString(10);
			FDComClass.HelpAutoSendviaEmailPrompt	= _objVelvodorDataKeepFd.GetDataString(14);
			FDComClass.HelpAutoSendviaEmailAlt	= _objVelvodorDataKeepFd.GetDataString(17);
			FDComClass.HelpAutoSendviaFTP	= _objVelvodorDataKeepFd.GetDataString(18);
			FDComClass.HelpAutoSendviaFTPEnabled	= _objVelvodorDataKeepFd.GetDataString(19);
			FDComClass.HelpAutoSendviaFTPProfile	= _objVelvodorDataKeepFd.GetDataString(20);
			FDComClass.HelpAutoSendviaFTPPrompt	= _objVelvodorDataKeepFd.GetDataString(21);
			FDComClass.HelpAutoSendviaFTPAlt	= _objVelvodorDataKeepFd.GetDataString(22);
			FDComClass.HelpBackup	= _objVelvodorDataKeepFd.GetDataString(23);
			FDComClass.HelpCleaning	= _objVelvodorDataKeepFd.GetDataString(24);
			FDComClass.HelpCleaningEnabled	= _objVelvodorDataKeepFd.GetDataString(25);
			FDComClass.HelpCleaningPeriod	= _objVelvodorDataKeepFd.GetDataString(27);
			FDComClass.HelpCleaningUnit	= _objVelvodorDataKeepFd.GetDataString(28);
			FDComClass.HelpCleaningOption	= _objVelvodorDataKeepFd.GetDataString(26);
			FDComClass.HelpPurge	= _objVelvodorDataKeepFd.GetDataString(41);
			FDComClass.HelpPurgeEnabled	= _objVelvodorDataKeepFd.GetDataString(42);
			FDComClass.HelpPurgePeriod	= _objVelvodorDataKeepFd.GetDataString(43);
			FDComClass.HelpPurgeUnit	= _objVelvodorDataKeepFd.GetDataString(44);
			FDComClass.HelpNotification	= _objVelvodorDataKeepFd.GetDataString(37);
			
			FDComClass.HelpFDLocked = _objVelvodorDataKeepFd.GetDataString(60);
			FDComClass.HelpItemEnabled = _objVelvodorDataKeepFd.GetDataString(61);

			FDComClass.HelpCleaningTarget = _objVelvodorDataKeepFd.GetDataString(94);
			FDComClass.HelpPurgeTarget = _objVelvodorDataKeepFd.GetDataString(95);

			//プルダウン
			FDComClass.TxtMonth = _objVelvodorDataKeepDl.GetDataString(294);
			FDComClass.TxtWeek = _objVelvodorDataKeepDl.GetDataString(295);
			FDComClass.TxtDay = _objVelvodorDataKeepDl.GetDataString(296);
			// 音声形式・属性・クリーニングオプション（PropertyCleaning.cs と同じ並び）
			FDComClass.strAudioFormat = new string[] { _objVelvodorDataKeepDl.GetDataString(237), _objVelvodorDataKeepDl.GetDataString(213), _objVelvodorDataKeepDl.GetDataString(216), _objVelvodorDataKeepDl.GetDataString(238) };
			// Position is what ties each array to its consumers, as the comment above implies: WAV
			// and WMA each hold eight entries, DSS one, DSS Pro two, and the cleaning options two.
			// Keep both the length and the order when editing.
			FDComClass.strAudioAttributeWAV = new string[] { _objVelvodorDataKeepDl.GetDataString(235), _objVelvodorDataKeepDl.GetDataString(233), _objVelvodorDataKeepDl.GetDataString(231), _objVelvodorDataKeepDl.GetDataString(229), _objVelvodorDataKeepDl.GetDataString(234), _objVelvodorDataKeepDl.GetDataString(230), _objVelvodorDataKeepDl.GetDataString(226), _objVelvodorDataKeepDl.GetDataString(222) };
			FDComClass.strAudioAttributeDSS = new string[] { _objVelvodorDataKeepDl.GetDataString(215) };
			FDComClass.strAudioAttributeDSSPro = new string[] { _objVelvodorDataKeepDl.GetDataString(219), _objVelvodorDataKeepDl.GetDataString(218) };
			FDComClass.strAudioAttributeWMA = new string[] { _objVelvodorDataKeepDl.GetDataString(241), _objVelvodorDataKeepDl.GetDataString(246), _objVelvodorDataKeepDl.GetDataString(244), _objVelvodorDataKeepDl.GetDataString(240), _objVelvodorDataKeepDl.GetDataString(245), _objVelvodorDataKeepDl.GetDataString(243), _objVelvodorDataKeepDl.GetDataString(242), _objVelvodorDataKeepDl.GetDataString(239) };
			FDComClass.strCleaningOption = new string[] { _objVelvodorDataKeepDl.GetDataString(155), _objVelvodorDataKeepDl.GetDataString(153) };

			
			// 共通フォルダのデータ
			OlyDataFd = _objVelvodorDataKeepFd;
			// プロパティグリッドのカテゴリ文言
			strAttribute = _objVelvodorDataKeepFd.GetDataString(63);
			// strAttribute and strActions hold the category captions for the property grid.
			strActions = _objVelvodorDataKeepFd.GetDataString(64);

			// ツリービューの表示文言
			htbTreeViewStrings.Add(FolderType.User, _objVelvodorDataKeepFd.GetDataString(117));
			// Keys are FolderType values, so a caption lookup must use the same enum value the
			// tree node represents. None of the DM_ tray kinds or TM_Tray_ kinds handled in
			// trvSubCategory_AfterSelect get an entry in this table.
			htbTreeViewStrings.Add(FolderType.Shared, _objVelvodorDataKeepFd.GetDataString(118));
			htbTreeViewStrings.Add(FolderType.DM, _objVelvodorDataKeepFd.GetDataString(126));

			htbTreeViewStrings.Add(FolderType.TM, _objVelvodorDataKeepFd.GetDataString(127));

			htbTreeViewStrings.Add(FolderType.TM_Inbox, _objVelvodorDataKeepFd.GetDataString(128));

			htbTreeViewStrings.Add(FolderType.TM_Outbox, _objVelvodorDataKeepFd.GetDataString(129));
			htbTreeViewStrings.Add(FolderType.TM_Finished, _objVelvodorDataKeepFd.GetDataString(130));
			htbTreeViewStrings.Add(FolderType.TM_WordProcessed, _objVelvodorDataKeepFd.GetDataString(131));
			htbTreeViewStrings.Add(FolderType.TM_SentItems, _objVelvodorDataKeepFd.GetDataString(132));
			htbTreeViewStrings.Add(FolderType.TM_Forwarded, _objVelvodorDataKeepFd.GetDataString(133));
			htbTreeViewStrings.Add(FolderType.TM_Recognized, _objVelvodorDataKeepFd.GetDataString(134));
			htbTreeViewStrings.Add(FolderType.TM_Attachiment, _objVelvodorDataKeepFd.GetDataString(135));
			htbTreeViewStrings.Add(FolderType.TM_Inbox_sub, _objVelvodorDataKeepFd.GetDataString(136));
			htbTreeViewStrings.Add(FolderType.TM_Outbox_sub, _objVelvodorDataKeepFd.GetDataString(137));
			htbTreeViewStrings.Add(FolderType.TM_Finished_sub, _objVelvodorDataKeepFd.GetDataString(138));
			htbTreeViewStrings.Add(FolderType.TM_SentItems_sub, _objVelvodorDataKeepFd.GetDataString(139));
			htbTreeViewStrings.Add(FolderType.TM_Forward_sub, _objVelvodorDataKeepFd.GetDataString(140));
			htbTreeViewStrings.Add(FolderType.TM_Recognized_sub, _objVelvodorDataKeepFd.GetDataString(141));

			htbTreeViewStrings.Add(FolderType.Others, _objVelvodorDataKeepFd.GetDataString(142));

			htbTreeViewStrings.Add(FolderType.OT_AttachFile, _objVelvodorDataKeepFd.GetDataString(143));

			htbTreeViewStrings.Add(FolderType.CG_Recycle, _objVelvodorDataKeepFd.GetDataString(144));
			htbTreeViewStrings.Add(FolderType.CG_Custom_DM, _objVelvodorDataKeepFd.GetDataString(152));
			htbTreeViewStrings.Add(FolderType.CG_Custom_TM, _objVelvodorDataKeepFd.GetDataString(153));
			htbTreeViewStrings.Add(FolderType.CG_Custom_OT, _objVelvodorDataKeepFd.GetDataString(154));

			htbTreeViewStrings.Add(FolderType.CG_CustomSub_OT, _objVelvodorDataKeepFd.GetDataString(155));
			htbTreeViewStrings.Add(FolderType.CG_CustomSub_DM, _objVelvodorDataKeepFd.GetDataString(156));
			htbTreeViewStrings.Add(FolderType.CG_CustomSub_TM, _objVelvodorDataKeepFd.GetDataString(157));
			htbTreeViewStrings.Add(FolderType.CG_Recycle_scan, _objVelvodorDataKeepFd.GetDataString(158));

			htbTreeViewStrings.Add(FolderType.CG_Recycle_profile, _objVelvodorDataKeepFd.GetDataString(159));

			// .NET Framework 2.0から追加されているーー　ここから
			FDComClass.HelpDictationEnabled = _objVelvodorDataKeepFd.GetDataString(161);
			// More help texts follow, for per-tray enable switches, names, paths, cleaning,
			// encryption, passwords and ownership. Again the indices are not sequential: the My
			// Document password text uses 191, between 188 and 189.
			FDComClass.HelpDownloadEnabled = _objVelvodorDataKeepFd.GetDataString(162);
			FDComClass.HelpOutboxEnabled = _objVelvodorDataKeepFd.GetDataString(163);
			FDComClass.HelpOutboxEmailEnabled = _objVelvodorDataKeepFd.GetDataString(164);
			FDComClass.HelpOutboxFTPEnabled = _objVelvodorDataKeepFd.GetDataString(165);
			FDComClass.HelpTranscriptionEnabled = _objVelvodorDataKeepFd.GetDataString(166);
			FDComClass.HelpDocumentOutboxSentItemEnabled = _objVelvodorDataKeepFd.GetDataString(167);
			FDComClass.HelpDictationName = _objVelvodorDataKeepFd.GetDataString(168);
			FDComClass.HelpDownloadName = _objVelvodorDataKeepFd.GetDataString(169);
			FDComClass.HelpFolderName = _objVelvodorDataKeepFd.GetDataString(170);
			FDComClass.HelpTranscriptionistName = _objVelvodorDataKeepFd.GetDataString(171);
			FDComClass.HelpDownloadPath = _objVelvodorDataKeepFd.GetDataString(172);
			FDComClass.HelpDownloadAutoDownload = _objVelvodorDataKeepFd.GetDataString(173);
			FDComClass.HelpDownloadEmail = _objVelvodorDataKeepFd.GetDataString(174);
			FDComClass.HelpDownloadEmailAlt = _objVelvodorDataKeepFd.GetDataString(175);
			FDComClass.HelpDownloadFTP = _objVelvodorDataKeepFd.GetDataString(176);
			FDComClass.HelpDownloadFTPAlt = _objVelvodorDataKeepFd.GetDataString(177);
			FDComClass.HelpDownloadBuckup = _objVelvodorDataKeepFd.GetDataString(178);
			FDComClass.HelpDownloadFormatConv = _objVelvodorDataKeepFd.GetDataString(179);
			FDComClass.HelpDownloadClean = _objVelvodorDataKeepFd.GetDataString(180);
			FDComClass.HelpFinishedClean = _objVelvodorDataKeepFd.GetDataString(181);
			FDComClass.HelpSentItemsClean = _objVelvodorDataKeepFd.GetDataString(182);
			FDComClass.HelpForwardedClean = _objVelvodorDataKeepFd.GetDataString(183);
			FDComClass.HelpFolderNotification = _objVelvodorDataKeepFd.GetDataString(184);
			FDComClass.HelpDMFolderEncryption = _objVelvodorDataKeepFd.GetDataString(185);
			FDComClass.HelpTMFolderEncryption = _objVelvodorDataKeepFd.GetDataString(186);
			FDComClass.HelpDMFolderPassword = _objVelvodorDataKeepFd.GetDataString(187);
			FDComClass.HelpTMFolderPassword = _objVelvodorDataKeepFd.GetDataString(188);
			FDComClass.HelpMyDocumentPassword = _objVelvodorDataKeepFd.GetDataString(191);
			FDComClass.HelpDMFolderOwnership = _objVelvodorDataKeepFd.GetDataString(189);
			FDComClass.HelpTMFolderOwnership = _objVelvodorDataKeepFd.GetDataString(190);
			FDComClass.HelpCleaningAgingPeriod = _objVelvodorDataKeepFd.GetDataString(192);
			FDComClass.HelpTMFinishedClean = _objVelvodorDataKeepFd.GetDataString(194);
			FDComClass.HelpDocumentEMailEncryption = _objVelvodorDataKeepFd.GetDataString(196);
			FDComClass.HelpDocumentFTPEncryption = _objVelvodorDataKeepFd.GetDataString(197);
			FDComClass.HelpTMOutboxPassword = _objVelvodorDataKeepFd.GetDataString(198);
			FDComClass.HelpDictationEMailEncryption = _objVelvodorDataKeepFd.GetDataString(199);
			FDComClass.HelpDictationFTPEncryption = _objVelvodorDataKeepFd.GetDataString(200);
			FDComClass.HelpApplyToTheMembers = _objVelvodorDataKeepFd.GetDataString(203);
			// .NET Framework 2.0から追加されているーー　ここまで

            FDComClass.Profile = Profile;
        }

		/// <summary>
		/// パスがUNCパスであるか判断する
		/// </summary>
		/// <param name="strDirPath"></param>
		/// <returns></returns>
		public bool CheckPathIsUnc(string strDirPath)
		{
			// 空文字の場合はfalse
			if (String.IsNullOrEmpty(strDirPath))
			{
				// A null or empty path is never treated as UNC.
				return false;
			}
			// 変数がある場合はfalse
			int intPos1 = strDirPath.IndexOf("[");
			int intPos2 = strDirPath.IndexOf("]");
			// A path that starts with "[" and has a "]" at any later position, such as
			// "[Home]\\work", is taken as a placeholder and reported as not UNC, whatever it would
			// expand to.
			if (intPos1 == 0 && intPos2 > 0)
			{
				return false;
			}
			// Single-character paths are neither form, and this length check also keeps
			// Substring(0, 2) from throwing.
			if (strDirPath.Length >= 2)
			{
				// ¥¥で始まればUNCパス
				if (strDirPath.Substring(0, 2) == Convert.ToString(Path.DirectorySeparatorChar) + Convert.ToString(Path.DirectorySeparatorChar))
				{
					// The prefix is built from Path.DirectorySeparatorChar twice, so on Windows
					// "\\\\server\\share" returns true, while "//server/share" does not match and
					// goes on to the drive-letter test.
					return true;
				}
				// ドライブレターのみの場合はドライブレターの割り当てがネットワークの場合にのみTrueとする
				try
				{
					// Only the drive form, with the colon at index 1, reaches DriveInfo.
					// "C:\\data" continues, while "data\\x" or "ab:c" return false here.
					int intPos = strDirPath.IndexOf(":");
					if (intPos != 1)
					{
						return false;
					}

					// A drive letter mapped to a network share reports DriveType.Network, so
					// "Z:\\dictation" on a mapped drive counts as UNC. If DriveInfo throws, for
					// example on an invalid drive name, the empty catch falls through to false.
					DriveInfo driveInfo = new DriveInfo(strDirPath);
					if(driveInfo.DriveType == DriveType.Network)
					{
						return true;
					}
				}
				catch (Exception)
				{
				}
			}
			// Local, removable and all other drive types, plus every path not matched above, end
			// here as false.
			return false;
		}

		/// <summary>
		/// 登録されている全てのパスを返す
		/// </summary>
		/// <returns></returns>
        private string[] GetAllRegisteredPaths()
        {
            // Passes every value of _hstProperties, one property object per folder key, to the
            // overload that takes a collection.
            return GetAllRegisteredPaths(_hstProperties.Values);
        }

        /// <summary>
        /// メール送信プロファイル削除のイベントハンドラです。フォルダ設定中のメール送信プロファイルを削除して、クリアします。
        /// </summary>
        /// <param name="clsSendViaEmail">メール送信情報。</param>
        /// <param name="strProfile">プロファイル名。</param>
        /// <param name="uiKey">トレイフォルダ情報のキー。</param>
        /// <param name="strName">削除対象のフォルダ名。</param>
        private void RemoveEmailProfileOneItem(FdrPrpSubDmAutoSubmitEmailClass clsSendViaEmail, string strProfile, uint uiKey, string strName)
        {
            // Returns without doing anything when there is no email setting, when the setting
            // holds no profile, or when no profile name is given.
            if (clsSendViaEmail == null || String.IsNullOrEmpty(clsSendViaEmail.Profile) || String.IsNullOrEmpty(strProfile))
            {
                return;
            }
            // The email setting holds one profile name, compared whole with case-sensitive
            // equality. A setting naming a different profile is left as it is.
            if (clsSendViaEmail.Profile == strProfile)
            {
                // Clearing to String.Empty leaves the folder with no email profile; no replacement
                // is chosen, unlike the FTP variant.
                clsSendViaEmail.Profile = String.Empty;
                // カスタムフォルダ・カスタムサブフォルダ
                if (strName != String.Empty)
                {
                    // Nodes.Find with searchAllChildren true matches node Names at any depth equal
                    // to the decimal key, so key 1005 finds every node named "1005", and each
                    // match is refreshed. An empty strName skips the tree refresh entirely.
                    TreeNode[] beforeNodes = trvSubCategory.Nodes.Find(uiKey.ToString(), true);
                    for (int index = 0; index < beforeNodes.Length; index++)
                    {
                        ChangeDmCustomFolderProperty(beforeNodes[index], strName, clsSendViaEmail);
                    }
                }
            }
        }

        /// <summary>
        /// FTP送信プロファイル削除のイベントハンドラです。フォルダ設定中のFTP送信プロファイルを削除して、先頭を格納します。
        /// </summary>
        /// <param name="clsSendViaFTP">FTP送信情報。</param>
        /// <param name="strProfile">プロファイル名。</param>
        /// <param name="uiKey">トレイフォルダ情報のキー。</param>
        /// <param name="strName">削除対象のフォルダ名。</param>
        private void RemoveFTPProfileOneItem(FdrPrpSubDmAutoSubmitFTPClass clsSendViaFTP, string strProfile, uint uiKey, string strName)
        {
            // Same guards as the email variant: a missing setting, an empty stored list or an
            // empty name to remove leaves everything unchanged.
            if (clsSendViaFTP == null || String.IsNullOrEmpty(clsSendViaFTP.Profile) || String.IsNullOrEmpty(strProfile))
            {
                return;
            }
            // ディクテーションフォルダのサブフォルダとカスタムフォルダをFTPプロファイルユニークで保持する
            string[] proArray = clsSendViaFTP.Profile.Split(',');
            // firstStr records the first surviving non-empty entry, which later supplies the
            // numeric profile id.
            string firstStr = string.Empty;
            StringBuilder proStr = new StringBuilder();
            // blDelete becomes true only when at least one entry matches exactly. Otherwise the
            // rebuilt string is thrown away and the setting is untouched. Every matching entry is
            // dropped, so "A,B,A" minus "A" leaves "B".
            bool blDelete = false;
            for (int index = 0; index < proArray.Length; index++)
            {
                if (proArray[index] == strProfile)
                {
                    blDelete = true;
                }
                else
                {
                    proStr.Append(proArray[index]);
                    proStr.Append(',');
                    if (String.IsNullOrEmpty(firstStr))
                    {
                        //先頭プロファイルを格納
                        firstStr = proArray[index];
                    }
                }
            }
            if (blDelete == true)
            {
                string strProfiles = proStr.ToString();
                // 文字列の最後にカンマがついていたら、取り除いておく
                strProfiles = strProfiles.TrimEnd(new char[] { ',' });
                // Example: "A,B,C" with "B" removed builds "A,C," and trims it to "A,C", and
                // firstStr is "A". Removing the only entry "A" leaves Profile empty and passes an
                // empty name to the id lookup.
                clsSendViaFTP.Profile = strProfiles;
                // 先頭の送信先プロファイルIDを解決して、UIに格納
                clsSendViaFTP.uiProfile = CacheOptMgr.GetCfgMfFTPProfileNameToId(firstStr);
                // カスタムフォルダ・カスタムサブフォルダ
                if (strName != String.Empty)
                {
                    // Refreshes every node carrying this folder's key, as in the email case, but
                    // only when something was actually removed.
                    TreeNode[] beforeNodes = trvSubCategory.Nodes.Find(uiKey.ToString(), true);
                    for (int index = 0; index < beforeNodes.Length; index++)
                    {
                        ChangeDmCustomFolderProperty(beforeNodes[index], strName, clsSendViaFTP);
                    }
                }
            }
        }

        /// <summary>
        /// プロファイル名が変更されたら、変更された名前に整合性が合うように変更を行います。
        /// </summary>
        /// <param name="clsSendViaEmail">メール送信情報。</param>
        /// <param name="strBeforeProfile">変更前プロファイル名。</param>
        /// <param name="strAfterProfile">変更後プロファイル名。</param>
        /// <param name="uiKey">トレイフォルダ情報のキー。</param>
        /// <param name="strName">対象のフォルダ名。</param>
        private void EmailChangedNotifyOneItem(FdrPrpSubDmAutoSubmitEmailClass clsSendViaEmail, string strBeforeProfile, string strAfterProfile, uint uiKey, string strName)
        {
            // strAfterProfile is not checked, so renaming to an empty or null name writes that
            // value into the setting.
            if (clsSendViaEmail == null || String.IsNullOrEmpty(clsSendViaEmail.Profile) || String.IsNullOrEmpty(strBeforeProfile))
            {
                return;
            }
            // Only an exact, case-sensitive match of the old name is replaced; the setting is one
            // name, not a list.
            if (clsSendViaEmail.Profile == strBeforeProfile)
            {
                clsSendViaEmail.Profile = strAfterProfile;
                // カスタムフォルダ・カスタムサブフォルダ
                if (strName != String.Empty)
                {
                    // Refreshes every node whose Name is the decimal key, so the displayed
                    // custom-folder property shows the new profile name.
                    TreeNode[] beforeNodes = trvSubCategory.Nodes.Find(uiKey.ToString(), true);
                    for (int index = 0; index < beforeNodes.Length; index++)
                    {
                        ChangeDmCustomFolderProperty(beforeNodes[index], strName, clsSendViaEmail);
                    }
                }
            }
        }

		/// <summary>
		/// 名前に沿うメールを返す
		/// </summary>
		/// <param name="strName"></param>
		/// <param name="arrMails"></param>
		/// <returns></returns>
        private CfgMfMailAddress SearchMailData(string strName, ArrayList arrMails)
        {
            // Linear scan of arrMails that returns the first entry whose strName equals strName
            // exactly, or null when none matches or the list is empty. Each element is cast to
            // CfgMfMailAddress, so an element of another type throws InvalidCastException.
            CfgMfMailAddress resMail = null;
            for (int intNum = 0; intNum < arrMails.Count; intNum++)
            {
                CfgMfMailAddress mail = (CfgMfMailAddress)arrMails[intNum];
                if (strName == mail.strName)
                {
                    resMail = mail;
                    break;
                }
            }
            return resMail;
        }

		/// <summary>
		/// ノードの選択が変更された時のイベントハンドラです。
		/// </summary>
		/// <param name="sender">イベントの発行元。</param>
		/// <param name="e">イベントのデータ。</param>
		private void trvSubCategory_AfterSelect(object sender, TreeViewEventArgs e) {

			// While _blnDisableChangeButtonEnableProperty is set, the handler returns before
			// touching any button and before ChangeSubCategory, so the shown sub-category does not
			// change either.
			if(_blnDisableChangeButtonEnableProperty) return;

			// The node Tag holds the folder key. Keys at or above cCUSTOMFOLDER are custom folders
			// found by the runtime type of their property object, and lower keys are read as
			// FolderType values.
			uint tagKey = Convert.ToUInt32 (e.Node.Tag);
			// カスタムフォルダーの場合
			if (tagKey >= cCUSTOMFOLDER)
			{
				// パスの判定
				string path = "";
				// The switch compares the runtime type's short name as a string, so a type not
				// listed leaves path as "" and locked as true. An empty path then fails
				// CheckPathIsUnc and takes the else branch.
				object data = _hstProperties[tagKey];
				Type dataType = data.GetType();
				// ロック状態の判定
				bool locked = true;
				// locked starts true and is cleared only when a custom folder reports a nonzero
				// uiFolderAccess. The sub-folder and inbox-sub kinds never clear it, so for them
				// only the path decides.
				switch (dataType.Name)
				{
				case "FdrPrpUserDmCustomFolderClass":
				case "FdrPrpGroupDmCustomFolderClass":
					// カスタムフォルダーDM(仮想トレイ)
					FdrPrpDmCustomFolderClass clsDmCust = (FdrPrpDmCustomFolderClass)_hstProperties[tagKey];
					path = clsDmCust.Path.Path;
					if(clsDmCust.uiFolderAccess != 0)
					{
						locked = false;
					}
					break;
				case "FdrPrpDmCustomSubFolderClass":
					FdrPrpDmCustomSubFolderClass clsDmSubCust = (FdrPrpDmCustomSubFolderClass)_hstProperties[tagKey];
					path = clsDmSubCust.Path.Path;
					break;
				case "FdrPrpUserTmCustomFolderClass":
				case "FdrPrpGroupTmCustomFolderClass":
					// カスタムフォルダーTM(タイピストトレイ)
					FdrPrpTmCustomFolderClass clsTmCust = (FdrPrpTmCustomFolderClass)_hstProperties[tagKey];
					path = clsTmCust.Path.Path;
					if (clsTmCust.uiFolderAccess != 0)
					{
						locked = false;
					}
					break;
				case "FdrPrpTmCustomSubFolderClass":
					FdrPrpTmCustomSubFolderClass clsTmSubCust = (FdrPrpTmCustomSubFolderClass)_hstProperties[tagKey];
					path = clsTmSubCust.Path.Path;
					break;
				case "FdrPrpTmInboxSubClass":
					FdrPrpTmInboxSubClass clsInboxSubCust = (FdrPrpTmInboxSubClass)_hstProperties[tagKey];
					path = clsInboxSubCust.Path.Path;
					break;
				}

				// Example: a custom folder at "\\\\srv\\dict" with uiFolderAccess 0 enables New
				// and Remove and disables Add. With nonzero access or a local path, New and Add go
				// off and Remove stays on. A button whose _blnbtn…Locked flag is set keeps its
				// previous state.
				if (CheckPathIsUnc(path) && locked == true)
				{
					// UNCパスでフォルダアクセスがなければ新規と削除を許可
					if (!_blnbtnNewLocked)
					{
						btnNew.Enabled = true;
					}
					if (!_blnbtnAddLocked)
					{
						btnAdd.Enabled = false;
					}
					if (!_blnbtnRemoveLocked)
					{
						btnRemove.Enabled = true;
					}
				}
				else
				{
					if (!_blnbtnNewLocked)
					{
						btnNew.Enabled = false;
					}
					if (!_blnbtnAddLocked)
					{
						btnAdd.Enabled = false;
					}
					if (!_blnbtnRemoveLocked)
					{
						btnRemove.Enabled = true;
					}
				}
			}
			else
			{
				// Same locked and path approach for built-in folder kinds: locked clears only on a
				// nonzero uiFolderAccess, and path stays "" for kinds that do not read one.
				bool locked = true;
				string path = "";
				FolderType flag = (FolderType)tagKey;
				switch (flag)
				{
					// ユーザーフォルダ
					case FolderType.User:
					// 添付ファイル
					case FolderType.OT_AttachFile:
						// 追加のみ許可
						if (!_blnbtnNewLocked)
						{
							// The user folder and the attachment folder allow only Add, and they
							// leave path empty, so the later path check does not override this.
							btnNew.Enabled = false;
						}
						if (!_blnbtnAddLocked)
						{
							btnAdd.Enabled = true;
						}
						if (!_blnbtnRemoveLocked)
						{
							btnRemove.Enabled = false;
						}
						break;
				    // ディクテーショントレイ系、添付トレイ系
				    case FolderType.DM_Inbox:
				    case FolderType.DM_Outbox:
				    case FolderType.DM_Finished:
				    case FolderType.DM_SentItems:
				    case FolderType.DM_Forwarded:
				    case FolderType.DM_Dictation:
				    case FolderType.DM_Attachiment:
						// Every DM tray kind shares one property type, from which both the path
						// and the access value are read.
						FdrPrpDmFolderAtoGClass clsDmAtoG = (FdrPrpDmFolderAtoGClass)_hstProperties[tagKey];
						path = clsDmAtoG.Path.Path;
						if(clsDmAtoG.uiFolderAccess != 0)
						{
							locked = false;
						}
						break;
					// タイピストトレイ系
				    case FolderType.TM_Tray_Outbox:
				    case FolderType.TM_Tray_Finished:
				    case FolderType.TM_Tray_WordProcessed:
				    case FolderType.TM_Tray_SentItems:
				    case FolderType.TM_Tray_Forwarded:
				    case FolderType.TM_Tray_Recognized:
				    case FolderType.TM_Tray_Attachiment:
						// The TM tray kinds are handled the same way through their shared property
						// type.
						FdrPrpTmFolderAtoGClass clsTmAtoG = (FdrPrpTmFolderAtoGClass)_hstProperties[tagKey];
						path = clsTmAtoG.Path.Path;
						if (clsTmAtoG.uiFolderAccess != 0)
						{
							locked = false;
						}
						break;
				    //  TM受信トレイ
				    case FolderType.TM_Inbox_sub:
						// The TM inbox sub-folder reads only a path, so locked stays true and a
						// UNC path alone enables New.
						FdrPrpTmInboxClass clsTmInbox = (FdrPrpTmInboxClass)_hstProperties[tagKey];
						path = clsTmInbox.Path.Path;
						break;
				    // ディクテーショントレイフォルダ
				    case FolderType.DM:
					// The DM root folder disables all three buttons, still respecting each lock
					// flag.
					if (!_blnbtnNewLocked)
					{
						btnNew.Enabled = false;
					}
					if (!_blnbtnAddLocked)
					{
						btnAdd.Enabled = false;
					}
					if (!_blnbtnRemoveLocked)
					{
						btnRemove.Enabled = false;
					}
					break;
					// その他のトレイ
				    default:
					// Any other folder kind disables all three buttons directly, without
					// consulting the _blnbtn…Locked flags.
					btnNew.Enabled = false;
					btnAdd.Enabled = false;
					btnRemove.Enabled = false;
					break;
				}

				// An empty path covers the user, attachment, DM root and default cases, whose
				// button states were already set in the switch.
				if (path != "")
				{
					if (CheckPathIsUnc(path) && locked == true)
					{
						// The listed kinds are exactly those that assign path, so any non-empty
						// path that is UNC with locked still true enables only New. For example,
						// DM_Inbox at "\\\\srv\\in" with access 0 gives New on, Add and Remove
						// off.
						if (flag == FolderType.DM_Inbox ||  
							flag == FolderType.DM_Outbox ||  
							flag == FolderType.DM_Finished ||  
							flag == FolderType.DM_SentItems ||  
							flag == FolderType.DM_Forwarded ||  
							flag == FolderType.DM_Dictation ||  
							flag == FolderType.DM_Attachiment ||  
							flag == FolderType.TM_Tray_Outbox ||  
							flag == FolderType.TM_Tray_Finished ||  
							flag == FolderType.TM_Tray_WordProcessed ||  
							flag == FolderType.TM_Tray_SentItems ||  
							flag == FolderType.TM_Tray_Forwarded ||  
							flag == FolderType.TM_Tray_Recognized ||  
							flag == FolderType.TM_Tray_Attachiment ||
							flag == FolderType.TM_Inbox_sub
							)
						{
							// 新規のみ許可
							if (!_blnbtnNewLocked)
							{
								btnNew.Enabled = true;
							}
							if (!_blnbtnAddLocked)
							{
								btnAdd.Enabled = false;
							}
							if (!_blnbtnRemoveLocked)
							{
								btnRemove.Enabled = false;
							}
						}
					}
					else
					{
						// A local path or a nonzero access value turns all three buttons off,
						// respecting the lock flags.
						if (!_blnbtnNewLocked)
						{
							btnNew.Enabled = false;
						}
						if (!_blnbtnAddLocked)
						{
							btnAdd.Enabled = false;
						}
						if (!_blnbtnRemoveLocked)
						{
							btnRemove.Enabled = false;
						}
					}
				}
			}
			// Runs for every selection that passed the early return, after the button states are
			// settled, so the right-hand view follows the key just selected.
			ChangeSubCategory(tagKey);
		}

		/// <summary>
		/// 自動送信に利用するプロファイルの有無からチェック項目の活性・非活性を制御する
		/// </summary>
		/// <param name="uiFolderType"></param>
		/// <returns></returns>
		private bool ChangeEnabledbyAutoSendProfile(uint uiFolderType)
		{
			// Returns true only for TM_Inbox_sub, TM_Finished and TM_Outbox_sub, and only when at
			// least one email or FTP profile exists. For example, 0 email and 2 FTP profiles give
			// true for those kinds.
			bool blEnabled = false;
			// Both profile counts are read before the switch, even for folder kinds whose result
			// ignores them.
			int intMail = CacheOptMgr.GetCfgMfEmailProfileCount();
			int intFTP = CacheOptMgr.GetCfgMfFTPProfileCount();
			FolderType uiFoldertypeEnum = (FolderType)uiFolderType;
			switch (uiFoldertypeEnum)
			{
				case FolderType.Others:
					FdrPrpOtherTrayClass clsOtherTray = (FdrPrpOtherTrayClass)_hstProperties[uiFolderType];
					break;
				case FolderType.TM_Inbox_sub:
					FdrPrpTmInboxClass clsInbox = (FdrPrpTmInboxClass)_hstProperties[uiFolderType];
					if ((intMail + intFTP) > 0)
					{
						blEnabled = true;
					}
					break;
				case FolderType.TM_Inbox:
				case FolderType.TM_Forward_sub:
				case FolderType.CG_Recycle_scan:
					FdrPrpOutboxClass clsOutbox = (FdrPrpOutboxClass)_hstProperties[uiFolderType];
					break;
				case FolderType.TM_Finished:
				case FolderType.TM_Outbox_sub:
					FdrPrpFinishedClass clsTmFinished = (FdrPrpFinishedClass)_hstProperties[uiFolderType];
					if ((intMail + intFTP) > 0)
					{
						blEnabled = true;
					}
					break;
				// These kinds, and any kind not listed at all, leave blEnabled false whatever the
				// profile counts are.
				case FolderType.TM:
				case FolderType.TM_Outbox:
				case FolderType.TM_SentItems_sub:
				case FolderType.TM_Recognized_sub:
				case FolderType.CG_Custom_DM:
				case FolderType.CG_Custom_TM:
				case FolderType.CG_Custom_OT:
				case FolderType.TM_Finished_sub:
				case FolderType.CG_CustomSub_OT:
				case FolderType.CG_CustomSub_DM:
				case FolderType.CG_CustomSub_TM:
				case FolderType.CG_Recycle_profile:
					break;
			}
			return blEnabled;
		}
	}
}
