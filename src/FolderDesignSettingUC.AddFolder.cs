/*
 * Adds user folders to the folder settings tree and gives each one a property object, stored in
 * _hstProperties under a new type key. AddCustomFolder inserts a node in name order under the
 * currently selected node and numbers it. It picks a property class by profile and by the nearest
 * listed ancestor type from GetTopParentFolderType, fills it with defaults or copies from the
 * selected folder, and returns the folder path it recorded. AddCustomFolderFromExistFolder mirrors
 * a directory tree on disk by calling AddCustomFolder once per subfolder, moving the selection to
 * the right parent before each call. The selected node, _uiCustomFolderNumber and
 * _uiCustomFolderType are shared state, so the selection must be the intended parent when
 * AddCustomFolder runs.
 */
using System;
using System.Collections;
using GlossaryLibrary;

using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace OptionDialog
{
	/// <summary>
	/// フォルダ設定画面コントロールクラス
	/// </summary>
	public partial class FolderDesignSettingUC : SettingUC
	{
		/// <summary>
		/// フォルダ詳細の情報設定（プロパティ、クラス）
		/// </summary>
		/// <param name="objFolder">[I/ ]</param>
		/// <param name="uiFolderType">[I/ ]</param>
		/// <param name="blnTopCustom">[I/ ]</param>
		/// <remarks></remarks>
		private void SetFolderPrpInfo(FdrPrpTmCustomSubFolderClass objFolder
									, uint uiFolderType, bool blnTopCustom)
		{
			// 固定フォルダ
			if ((uiFolderType >= Convert.ToUInt32(OptionManagement.FolderType.TMInboxA))
				&& (uiFolderType <= Convert.ToUInt32(OptionManagement.FolderType.TMLimitedBoxE1))) {
				// The fixed-folder range is tested first, so for these types blnTopCustom is
				// ignored. The entry at uiFolderType must exist and be of this class, or the cast
				// fails.
				FdrPrpTmFolderAtoGClass atoGClassWk
				= (FdrPrpTmFolderAtoGClass)_hstProperties[uiFolderType];
				
				// Copies the parent's enabled, encryption and ownership switches into the new
				// folder's existing sub-objects, value by value.
				objFolder.blnEnabled = atoGClassWk.Enabled.Enabled;
				objFolder.Encryption.Enabled = atoGClassWk.Encryption.Enabled;
				objFolder.Ownership.Enabled = atoGClassWk.Ownership.Enabled;
				// Parent holds a reference to the parent's property object itself, not a copy.
				objFolder.Parent = atoGClassWk;
				
				// The new folder gets its own format-conversion object, so later edits to it do
				// not change the instance held by the parent.
				FdrPrpSubDmROFormatConversionClass objFormat
					= new FdrPrpSubDmROFormatConversionClass();
				objFormat.Attribute = atoGClassWk.FormatConversion.Attribute;
				objFormat.Enabled = atoGClassWk.FormatConversion.Enabled;
				objFormat.Locked = atoGClassWk.FormatConversion.Locked;
				objFormat.Format = atoGClassWk.FormatConversion.Format;
				objFormat.OriginalDeletion = atoGClassWk.FormatConversion.OriginalDeletion;
				objFormat.VelvodorDataKeepDl = atoGClassWk.FormatConversion.VelvodorDataKeepDl;
				objFolder.FormatConversion = objFormat;
				
				objFolder.Password.Password = atoGClassWk.Password.Password;
				objFolder.Password.Locked = atoGClassWk.Password.Locked;
				objFolder.Password.LockFixed = atoGClassWk.Password.LockFixed;
				objFolder.Password.VelvodorDataKeepDl = atoGClassWk.Password.VelvodorDataKeepDl;
				
				objFolder.Path.Path = atoGClassWk.Path.Path;
				objFolder.Path.Locked = atoGClassWk.Path.Locked;
				
				objFolder.Backup.Enabled = atoGClassWk.Backup.Enabled;
				objFolder.Backup.Locked = atoGClassWk.Backup.Locked;
				
				objFolder.Notification.Enabled = atoGClassWk.Notification.Enabled;
				objFolder.Notification.Locked = atoGClassWk.Notification.Locked;
				objFolder.Notification.LockFixed = atoGClassWk.Notification.LockFixed;
				
				// The per-item lock flags are inherited as well, so a setting locked on the parent
				// stays locked on the new subfolder.
				objFolder.blnBackupLocked = atoGClassWk.blnBackupLocked;
				objFolder.blnEnabledLocked = atoGClassWk.blnEnabledLocked;
				objFolder.blnFormatConversionLocked = atoGClassWk.blnFormatConversionLocked;
				objFolder.blnNameLocked = atoGClassWk.blnNameLocked;
				objFolder.blnPasswordLocked = atoGClassWk.blnPasswordLocked;
				objFolder.blnPathLocked = atoGClassWk.blnPathLocked;
				
				// For a fixed folder the config parent type is that fixed type itself.
				objFolder.uiCfgParentType = uiFolderType;
			}
			// ユーザー追加
			else if (blnTopCustom) {
				// The caller passes true when the selected node sits directly under the editor or
				// TR folder, so its entry is a user-added top custom folder.
				FdrPrpTmCustomFolderClass custFolderClassWk
				= (FdrPrpTmCustomFolderClass)_hstProperties[uiFolderType];
				
				objFolder.blnEnabled = custFolderClassWk.Enabled.Enabled;
				objFolder.Encryption.Enabled = custFolderClassWk.Encryption.Enabled;
				objFolder.Ownership.Enabled = custFolderClassWk.Ownership.Enabled;
				// Parent refers to the custom folder's own object, so the sub-objects copied below
				// come from it.
				objFolder.Parent = custFolderClassWk;
				
				FdrPrpSubDmROFormatConversionClass objFormat
					= new FdrPrpSubDmROFormatConversionClass();
				objFormat.Attribute = custFolderClassWk.FormatConversion.Attribute;
				objFormat.Enabled = custFolderClassWk.FormatConversion.Enabled;
				objFormat.Locked = custFolderClassWk.FormatConversion.Locked;
				objFormat.Format = custFolderClassWk.FormatConversion.Format;
				objFormat.OriginalDeletion = custFolderClassWk.FormatConversion.OriginalDeletion;
				objFormat.VelvodorDataKeepDl = custFolderClassWk.FormatConversion.VelvodorDataKeepDl;
				objFolder.FormatConversion = objFormat;
				
				objFolder.Password.Password = custFolderClassWk.Password.Password;
				objFolder.Password.Locked = custFolderClassWk.Password.Locked;
				objFolder.Password.LockFixed = custFolderClassWk.Password.LockFixed;
				objFolder.Password.VelvodorDataKeepDl = custFolderClassWk.Password.VelvodorDataKeepDl;
				
				objFolder.Path.Path = custFolderClassWk.Path.Path;
				objFolder.Path.Locked = custFolderClassWk.Path.Locked;
				
				objFolder.Backup.Enabled = custFolderClassWk.Backup.Enabled;
				objFolder.Backup.Locked = custFolderClassWk.Backup.Locked;
				
				objFolder.Notification.Enabled = custFolderClassWk.Notification.Enabled;
				objFolder.Notification.Locked = custFolderClassWk.Notification.Locked;
				objFolder.Notification.LockFixed = custFolderClassWk.Notification.LockFixed;
				
				objFolder.blnBackupLocked = custFolderClassWk.blnBackupLocked;
				objFolder.blnEnabledLocked = custFolderClassWk.blnEnabledLocked;
				objFolder.blnFormatConversionLocked = custFolderClassWk.blnFormatConversionLocked;
				objFolder.blnNameLocked = custFolderClassWk.blnNameLocked;
				objFolder.blnPasswordLocked = custFolderClassWk.blnPasswordLocked;
				objFolder.blnPathLocked = custFolderClassWk.blnPathLocked;
				
				// 親フォルダの転記種類番号も、親フォルダクラスの転記種類番号を引き継ぐ。
				objFolder.uiCfgParentType
					= Convert.ToUInt32( Convert.ToInt32( OptionManagement.FolderType.TMGeneralBoxF) );
			}
			// フォルダ追加
			else if (uiFolderType >= cCUSTOMFOLDER) {
				// Keys at or above cCUSTOMFOLDER belong to added subfolders. If none of the three
				// branches match, nothing is copied and objFolder keeps its constructor values.
				FdrPrpTmCustomSubFolderClass odFolderClassWk
				= (FdrPrpTmCustomSubFolderClass)_hstProperties[uiFolderType];
				
				objFolder.blnEnabled = odFolderClassWk.blnEnabled;
				objFolder.Encryption.Enabled = odFolderClassWk.Encryption.Enabled;
				objFolder.Ownership.Enabled = odFolderClassWk.Ownership.Enabled;
				objFolder.Parent = odFolderClassWk;
				
				FdrPrpSubDmROFormatConversionClass objFormat
					= new FdrPrpSubDmROFormatConversionClass();
				objFormat.Attribute = odFolderClassWk.FormatConversion.Attribute;
				objFormat.Enabled = odFolderClassWk.FormatConversion.Enabled;
				objFormat.Locked = odFolderClassWk.FormatConversion.Locked;
				objFormat.Format = odFolderClassWk.FormatConversion.Format;
				objFormat.OriginalDeletion = odFolderClassWk.FormatConversion.OriginalDeletion;
				objFormat.VelvodorDataKeepDl = odFolderClassWk.FormatConversion.VelvodorDataKeepDl;
				objFolder.FormatConversion = objFormat;
				
				objFolder.Password.Password = odFolderClassWk.Password.Password;
				objFolder.Password.Locked = odFolderClassWk.Password.Locked;
				objFolder.Password.LockFixed = odFolderClassWk.Password.LockFixed;
				objFolder.Password.VelvodorDataKeepDl = odFolderClassWk.Password.VelvodorDataKeepDl;
				
				objFolder.Path.Path = odFolderClassWk.Path.Path;
				objFolder.Path.Locked = odFolderClassWk.Path.Locked;
				
				objFolder.Backup.Enabled = odFolderClassWk.Backup.Enabled;
				objFolder.Backup.Locked = odFolderClassWk.Backup.Locked;
				
				objFolder.Notification.Enabled = odFolderClassWk.Notification.Enabled;
				objFolder.Notification.Locked = odFolderClassWk.Notification.Locked;
				objFolder.Notification.LockFixed = odFolderClassWk.Notification.LockFixed;
				
				objFolder.blnBackupLocked = odFolderClassWk.blnBackupLocked;
				objFolder.blnEnabledLocked = odFolderClassWk.blnEnabledLocked;
				objFolder.blnFormatConversionLocked = odFolderClassWk.blnFormatConversionLocked;
				objFolder.blnNameLocked = odFolderClassWk.blnNameLocked;
				objFolder.blnPasswordLocked = odFolderClassWk.blnPasswordLocked;
				objFolder.blnPathLocked = odFolderClassWk.blnPathLocked;
				// Here the config parent type is the immediate parent's own key, not the type of
				// the topmost folder.
				objFolder.uiCfgParentType = odFolderClassWk.uiFolderType;
			}
		}

		/// <summary>
		/// 選択中フォルダの１世代目の親フォルダタイプを取得
		/// </summary>
		/// <param name="tnFolderNode">[I/ ] フォルダノード</param>
		/// <returns>親フォルダタイプ</returns>
		/// <remarks></remarks>
		private OptionManagement.FolderType GetTopParentFolderType(TreeNode tnFolderNode)
		{
			// blnFlag turns true only when a listed base type is found, and that is what ends the
			// loop normally.
			bool blnFlag = false;
			OptionManagement.FolderType eWkTag = OptionManagement.FolderType.Non;
			
			while (blnFlag == false){
				// A node with no parent stops the walk before its Tag is read, so a top-level
				// node's own type is never returned.
				if (tnFolderNode.Parent == null) {
					break;
				}
				
				// Tag must convert to an unsigned number. Added folders hold their numeric key
				// there, which is not in the list below, so they fall to the default case.
				eWkTag = (OptionManagement.FolderType)Convert.ToUInt32(tnFolderNode.Tag);
				switch(eWkTag){
					// The starting node counts too. Selecting a TMInboxA node returns TMInboxA
					// without climbing.
					case OptionManagement.FolderType.GeneralFolderF:
					case OptionManagement.FolderType.BasicFolderM:
					case OptionManagement.FolderType.BasicFolderBD:
					case OptionManagement.FolderType.BasicFolderOlymBasic:
					case OptionManagement.FolderType.BasicFolderOlymBranch:
					case OptionManagement.FolderType.BasicFolderShared:
					case OptionManagement.FolderType.BasicFolderEV:
					case OptionManagement.FolderType.BasicFolderFW:
					case OptionManagement.FolderType.DMLimitedFoldE:
					case OptionManagement.FolderType.DMOtherTrayA:
					case OptionManagement.FolderType.TMGeneralBoxF:
					case OptionManagement.FolderType.TMSentOutFolderD:
					case OptionManagement.FolderType.TMInboxA:
					case OptionManagement.FolderType.TMReturnedB:
					case OptionManagement.FolderType.TMToninTrayI:
					case OptionManagement.FolderType.TMPretypistTrayG:
					case OptionManagement.FolderType.TMOnTypistTrayE2:
					case OptionManagement.FolderType.TMAuthorCheckTrayR2:
					case OptionManagement.FolderType.TMLimitedBoxE1:
					case OptionManagement.FolderType.TMOtherTrayA:
						blnFlag = true;
						break;
					default:
						// An unlisted type, such as an added folder, moves the walk one level up.
						tnFolderNode = tnFolderNode.Parent;
						break;
				}
			}

			// Example: added folder X under added folder Y under a DMOtherTrayA node that has a
			// parent gives DMOtherTrayA. If the walk ran out at the root, the result is Non.
			if (blnFlag == true) {
				return eWkTag;
			}
			else {
				return OptionManagement.FolderType.Non;
			}
		}
		
		/// <summary>
		/// 指定したフォルダから、フォルダを追加
		/// </summary>
		/// <param name="strName">親フォルダのフルパス</param>
		/// <param name="strPath">追加フォルダのフルパス</param>
		/// <remarks></remarks>
		private void AddCustomFolderFromExistFolder(string strName, string strPath)
		{
			// 全子フォルダの取得
			// ※親フォルダを現在の絶対階層とし、数が大きくなる順にフォルダ配下のフォルダ情報を取得
			// 　同じ数のフォルダ情報は最初に出現した親フォルダの子フォルダとして作成する
			
			// 選択していたフォルダを保存する
			TreeNode tnSavedCurrentFolderNode = trvSubCategory.SelectedNode;
			
			// カーソル情報を一旦保存しておく
			Cursor cPreviousCursor = Cursor.Current;
			// カーソルを変更
			Cursor.Current = Cursors.WaitCursor;
			
			// The finally block restores tree drawing, the button flag, the selection and the
			// cursor even when directory listing or an add throws.
			try {
				// パス正規化
				string strTrimPath = strPath;
				// strPath must be non-empty, since its last character is read directly. A trailing
				// separator is trimmed so the separator count equals the folder's depth:
				// "D:\Voice\" becomes "D:\Voice" with count 1, and its child "D:\Voice\A" has
				// count 2.
				if (strPath[strPath.Length - 1] == Path.DirectorySeparatorChar)
				{
					strTrimPath = strPath.Substring(0,strPath.Length - 1);
				}
				
				// The tree stops repainting during the many inserts, and the flag is raised so
				// other code in the class can hold back while the batch runs.
				trvSubCategory.BeginUpdate();
				_blnDisableChangeButtonEnableProperty = true;
				
				List<string> lstPath = new List<string>();
				// Listing the chosen folder itself is not guarded, so an access error there leaves
				// through the finally block. Deeper folders that cannot be read are still listed,
				// without their children.
				GetAllFolderChild(Directory.GetDirectories(strPath), lstPath);
				// Sorting puts every folder after its parent, because a string sorts before any
				// longer string that begins with it. The depth walk below relies on that.
				lstPath.Sort(StringComparer.InvariantCulture);
				
				ArrayList lstTreeNodes = new ArrayList();
				ArrayList lstTreeNodes_New = new ArrayList();
				lstTreeNodes.Clear();
				// Snapshot of every node before the top folder is added. It is compared afterward
				// to find the new node.
				GetAllTreeChildNodes(trvSubCategory.Nodes, lstTreeNodes);

				// 編集者フォルダ、TRフォルダの場合は、指定フォルダを追加する
				if (Convert.ToUInt32(trvSubCategory.SelectedNode.Tag) == Convert.ToUInt32(OptionManagement.FolderType.GeneralFolderF)
				    || Convert.ToUInt32(trvSubCategory.SelectedNode.Tag) == Convert.ToUInt32(OptionManagement.FolderType.TMGeneralBoxF)) {
					// Only under the editor or TR folder does the chosen folder itself become a
					// node. Elsewhere its subfolders are added directly under the selected node.
					AddCustomFolder(strName, strPath);
				}

				lstTreeNodes_New.Clear();
				// Snapshot after the add. The single node present here and not in the earlier list
				// is the one just created.
				GetAllTreeChildNodes(trvSubCategory.Nodes, lstTreeNodes_New);
				
				// 選択フォルダを見つける
				foreach (TreeNode tnItem in lstTreeNodes_New) {
					// If no node was added, none differs, and the selection stays on the original
					// node.
					if (!lstTreeNodes.Contains(tnItem))
					{
						trvSubCategory.SelectedNode = tnItem;
						break;
					}
				}
				
				// Maps a depth to the node that folders one level deeper must be added under.
				Dictionary<int, TreeNode> dicTmpTreeNodeMemory = new Dictionary<int, TreeNode>();
				int iWrkCharCountInPath = GetCharCountInString(strTrimPath,Path.DirectorySeparatorChar);
				// The chosen folder's depth maps to the node just added, or to the original
				// selection when no top node was added.
				dicTmpTreeNodeMemory[iWrkCharCountInPath] = trvSubCategory.SelectedNode;
				
				foreach(string strWkPath in lstPath)
				{
					// ディレクトリ区切りの含む文字数をカウントし、
					// 親フォルダから、順に追加する
					int iNowCharCountInPath = GetCharCountInString(strWkPath,Path.DirectorySeparatorChar);
					// A deeper path is a child of the previous path. The node added in the last
					// pass becomes the parent and is recorded under the previous depth.
					if (iWrkCharCountInPath < iNowCharCountInPath)
					{
						foreach (TreeNode tnItem in lstTreeNodes_New) {
							if (!lstTreeNodes.Contains(tnItem))
							{
								trvSubCategory.SelectedNode = tnItem;
								// Recording it lets later siblings at the next depth find the same
								// parent after deeper folders have been added.
								dicTmpTreeNodeMemory[iWrkCharCountInPath] = tnItem;
								break;
							}
						}
					}
					else
					{
						//選択階層が飛んでいる。
						if (dicTmpTreeNodeMemory.ContainsKey(iNowCharCountInPath))
						{
							// An entry at this depth belongs to an earlier branch of the tree and
							// is dropped.
							dicTmpTreeNodeMemory.Remove(iNowCharCountInPath);
						}
						
						// The parent is the node recorded one level up. Example with root "C:\A":
						// "C:\A\B" (2) goes under A, "C:\A\B\C" (3) goes under B, and then
						// "C:\A\D" (2) uses entry 1, which is A.
						TreeNode tnSelectedNode = dicTmpTreeNodeMemory[iNowCharCountInPath-1];
						trvSubCategory.SelectedNode = tnSelectedNode;
					}
					
					// 追加された選択子フォルダを一時記録
					lstTreeNodes.Clear();
					// This snapshot comes before the add, so the next pass can pick out the node
					// this add creates.
					GetAllTreeChildNodes(trvSubCategory.Nodes, lstTreeNodes);
					
					// An empty path makes AddCustomFolder build the folder path from the parent's
					// path plus this name.
					AddCustomFolder(Path.GetFileName(strWkPath), "");
					
					lstTreeNodes_New.Clear();
					GetAllTreeChildNodes(trvSubCategory.Nodes, lstTreeNodes_New);
					
					// The next path's depth is compared against this one.
					iWrkCharCountInPath = iNowCharCountInPath;
				}
			} finally {
				trvSubCategory.EndUpdate();
				_blnDisableChangeButtonEnableProperty = false;
				// The saved node is selected again and expanded, so the user sees the result under
				// the folder they started from.
				trvSubCategory.SelectedNode = tnSavedCurrentFolderNode;
				trvSubCategory.SelectedNode.Expand();
				
				// カーソルを戻す。
				Cursor.Current = cPreviousCursor;
			}
		}

		/// <summary>
		/// 指定したツリーノード以下の配下ツリーノードを取得します
		/// </summary>
		/// <param name="aryNodes">[I/ ] ツリーノードコレクション</param>
		/// <param name="aryRetList">[ /O] ツリーノード詰め合わせ</param>
		private void GetAllTreeChildNodes(TreeNodeCollection aryNodes, IList aryRetList)
		{
			// A null output list makes the walk do nothing.
			if (aryRetList == null) {
				return;
			}
			
			// Depth-first pre-order: each node is listed before its children, and the whole tree
			// is visited in display order.
			foreach (TreeNode tnNodeWk in aryNodes)
			{
				aryRetList.Add(tnNodeWk);
				GetAllTreeChildNodes(tnNodeWk.Nodes, aryRetList);
			}
		}
		/// <summary>
		/// 指定したフォルダパス以下の全ての子フォルダを取得します。
		/// </summary>
		/// <param name="straryParentFolderPaths">[I/ ]調査対象のフォルダパス</param>
		/// <param name="straryPathList">[ /O]子フォルダ全てのパス</param>
		private void GetAllFolderChild(string[] straryParentFolderPaths, IList straryPathList)
		{
			// A null output list makes the walk do nothing.
			if (straryPathList == null) {
				return;
			}
			
			foreach (string strWkPath in straryParentFolderPaths)
			{
				// The folder is recorded before its children are read, so an unreadable folder
				// still appears, only without its children.
				straryPathList.Add(strWkPath);
				// Any exception from reading children is swallowed, which skips just that branch.
				try
				{
					// 対象ディレクトリのアクセス権が無い場合は、無視します。
					GetAllFolderChild(Directory.GetDirectories(strWkPath), straryPathList);
				}
				catch (Exception)
				{
					// アクセス権が無い場合は、無視する
				}
			}
		}
		
		/// <summary>
		/// 文字列中に指定された文字が含まれている文字数を返します。
		/// </summary>
		/// <param name="strSource">調査対象の文字列</param>
		/// <param name="chrSearchChar">調査する文字</param>
		/// <returns>カウント結果</returns>
		private int GetCharCountInString(string strSource, char chrSearchChar)
		{
			// Null or empty input counts as zero.
			if (string.IsNullOrEmpty(strSource))
			{
				return 0;
			}
			int iWrkCount = 0;
			// Plain character scan: "C:\A\B" with '\' returns 2.
			for (int iWrkIndex = 0; iWrkIndex < strSource.Length; iWrkIndex++)
			{
				if (strSource[iWrkIndex] == chrSearchChar)
				{
					iWrkCount++;
				}
			}
			return iWrkCount;
		}
		
		/// <summary>
		/// フォルダ追加
		/// </summary>
		/// <param name="strName">[I/ ] フォルダ名称</param>
		/// <param name="strPath">[I/ ] 追加パス</param>
		/// <remarks></remarks>
		private string AddCustomFolder(string strName, string strPath)
		{
			// 追加フォルダTreeNode
			TreeNode tnNode = null;
			
			// 追加されるフォルダが（編集者フォルダ、TRフォルダ）配下はTRI2化
			bool blnEditorFlag = false;
			// strRetPath is returned to the caller. It stays empty if no branch sets it.
			string strRetPath = string.Empty;
			// Under the editor or TR folder counting starts at 1, and skipped nodes do not advance
			// it.
			int iIndex = 1;
			
			// フォルダ
			// (編集者フォルダ、TRフォルダ)
			if (Convert.ToUInt32(trvSubCategory.SelectedNode.Tag) == Convert.ToUInt32(OptionManagement.FolderType.GeneralFolderF)
			    || Convert.ToUInt32(this.trvSubCategory.SelectedNode.Tag) == Convert.ToUInt32(OptionManagement.FolderType.TMGeneralBoxF)) {
				
				// マスタフォルダ代替、TR送信フォルダ、外部スクランボル代替は外していく
				foreach (TreeNode tnItem in trvSubCategory.SelectedNode.Nodes) {
					// The master-alternative and TR send nodes are passed over and never become
					// insertion points.
					if (tnItem.Name == Convert.ToString(Convert.ToInt32(OptionManagement.FolderType.BasicFolderM))
					    || tnItem.Name == Convert.ToString(Convert.ToInt32(OptionManagement.FolderType.TMSentOutFolderD))) {
						continue;
					}
					else if (tnItem.Name == Convert.ToString(Convert.ToInt32(OptionManagement.FolderType.DMOtherTrayA))
					         || tnItem.Name == Convert.ToString(Convert.ToInt32(OptionManagement.FolderType.TMOtherTrayA))
					         || tnItem.Text.CompareTo(strName) > 0) {
						// Insertion happens before the other-tray node or before the first child
						// whose text sorts after the new name. Example: with children M, "Alpha",
						// "Zeta", OtherTray and the name "Beta", "Zeta" is reached with iIndex 2,
						// so "Beta" lands between "Alpha" and "Zeta".
						tnNode = trvSubCategory.SelectedNode.Nodes.Insert(iIndex, strName);
						break;
					}
					iIndex++;
				}
				// tnNode is set only when the loop met a stopping node, so the editor or TR folder
				// needs one among its children. New top folders start checked.
				tnNode.Checked = true;
				tnNode.ImageIndex = 30;
				tnNode.SelectedImageIndex = 29;

			}
			// それ以外
			else {
				// ソートしながら、追加する
				iIndex = 0;
				// Sorted insertion by culture-aware CompareTo, before the first child whose text
				// sorts later.
				foreach (TreeNode tnItem in trvSubCategory.SelectedNode.Nodes) {
					if (tnItem.Text.CompareTo(strName) > 0) {
						tnNode = trvSubCategory.SelectedNode.Nodes.Insert(iIndex, strName);
						break;
					}
					iIndex++;
				}
				// No later child was found, because the list was empty or the loop ran to the end
				// with iIndex equal to Count, so the node is appended.
				if ((trvSubCategory.SelectedNode.Nodes.Count == 0) || (trvSubCategory.SelectedNode.Nodes.Count == iIndex)) {
					tnNode = trvSubCategory.SelectedNode.Nodes.Add(strName);
				}
				// Ordinary subfolders inherit the parent's check state.
				tnNode.Checked = trvSubCategory.SelectedNode.Checked;
				tnNode.ImageIndex = 25;
				tnNode.SelectedImageIndex = 26;
			}
			
			// True when the selected node is a direct child of the editor or TR folder. It is
			// passed to SetFolderPrpInfo as blnTopCustom.
			if (trvSubCategory.SelectedNode.Parent != null) {
				if ((Convert.ToUInt32(trvSubCategory.SelectedNode.Parent.Tag) == Convert.ToUInt32(OptionManagement.FolderType.GeneralFolderF))
				    || (Convert.ToUInt32(trvSubCategory.SelectedNode.Parent.Tag) == Convert.ToUInt32(OptionManagement.FolderType.TMGeneralBoxF))) {
					blnEditorFlag = true;
				}
			}
			
			// フォルダ参照から追加した場合は必ず展開
			if (_blnFolderExpand == true) {
				// The flag is one-shot: it is cleared after a single expand.
				trvSubCategory.SelectedNode.Expand();
				_blnFolderExpand = false;
			}
			// それ以外は折りたたみ
			else if((Convert.ToUInt32(trvSubCategory.SelectedNode.Tag) != Convert.ToUInt32(OptionManagement.FolderType.GeneralFolderF))
			        && (Convert.ToUInt32(trvSubCategory.SelectedNode.Tag) != Convert.ToUInt32(OptionManagement.FolderType.TMGeneralBoxF))) {
				// The editor and TR folders stay as they are. Other parents fold up after each
				// add.
				trvSubCategory.SelectedNode.Collapse();
			}
			
			// Folder numbers begin at cCUSTOMFOLDER and then rise by one per add: cCUSTOMFOLDER,
			// cCUSTOMFOLDER+1, and so on.
			if (_uiCustomFolderNumber == 0) {
				_uiCustomFolderNumber = cCUSTOMFOLDER;
			}
			else {
				_uiCustomFolderNumber++;
			}
			// Name holds the running number. Tag holds the property key that each branch below
			// stores under and then advances.
			tnNode.Name = Convert.ToString(_uiCustomFolderNumber);
			tnNode.Tag = _uiCustomFolderType;
			
			// 追加されたフォルダの最親フォルダタイプ
			OptionManagement.FolderType eParentFolderType = OptionManagement.FolderType.Non;
			
			// The parent's key is read before any branch runs. It picks the source entry and is
			// stored as the new folder's parent.
			uint uiSelectedFolderType = Convert.ToUInt32(trvSubCategory.SelectedNode.Tag);
			
			// StandAlone and AuthorGroup profiles use the DM classes. Every other profile uses the
			// TM classes.
			if (Profile == OptionBaseForm.ProfileType.StandAlone || Profile == OptionBaseForm.ProfileType.AuthorGroup) {
				eParentFolderType = GetTopParentFolderType(trvSubCategory.SelectedNode);
				
				// Anything under the DM other-tray folder gets the other-tray class, whatever its
				// depth.
				if (eParentFolderType == OptionManagement.FolderType.DMOtherTrayA) {
					FdrPrpOtherTraySubClass objOtherTraySubClass;
					objOtherTraySubClass = new FdrPrpOtherTraySubClass();
					// Properties are copied from the selected folder before the name, number and
					// path are set here.
					SetFolderPrpInfo(objOtherTraySubClass, uiSelectedFolderType);
					objOtherTraySubClass.VelvodorDataKeepDl = _objVelvodorDataKeepDl;
					objOtherTraySubClass.Name.Name = strName;
					objOtherTraySubClass.Path.VelvodorKeepDataFd = _objVelvodorDataKeepFd;
					objOtherTraySubClass.blnIsNewFolder = true;
					objOtherTraySubClass.uiParentFolder = uiSelectedFolderType;
					objOtherTraySubClass.uiCustomNumer= _uiCustomFolderNumber;
					// A given path replaces the inherited one. The name is then appended in either
					// case, so "D:\Data" with name "X" becomes "D:\Data\X".
					if (!string.IsNullOrEmpty(strPath)) {
						objOtherTraySubClass.Path.Path = strPath;
					}
					if (!string.IsNullOrEmpty(objOtherTraySubClass.Path.Path)) {
						objOtherTraySubClass.Path.Path = objOtherTraySubClass.Path.Path + "\\" + strName;
					}
					objOtherTraySubClass.uiFolderType = _uiCustomFolderType;
					// プロパティ保存
					_hstProperties.Add(objOtherTraySubClass.uiFolderType, objOtherTraySubClass);
					// The key advances only after storing, so the node's Tag and the stored key
					// match and the next folder gets a fresh key.
					_uiCustomFolderType++;
					
					// ハードディスクのアイコンにする
					tnNode.ImageIndex = 16;
					tnNode.SelectedImageIndex = 16;
					
					strRetPath = objOtherTraySubClass.Path.Path;
				}
				else if (uiSelectedFolderType == Convert.ToUInt32(OptionManagement.FolderType.GeneralFolderF)) {
					// Selecting the DM editor folder itself creates a new top custom folder with
					// default settings instead of copying from a parent.
					FdrPrpDmCustomFolderClass dmCustClass;
					dmCustClass = null;
					
					if (Profile == OptionBaseForm.ProfileType.StandAlone) {
						dmCustClass = new FdrPrpUserDmCustomFolderClass();
					}
					else {
						// The AuthorGroup profile gets the group class, registered with
						// apply-members set to No.
						dmCustClass = new FdrPrpGroupDmCustomFolderClass();
						// グループ共通設定の場合は、適用メンバを「しない」で登録する
						IFdrPrpGroupApplyMembers members = dmCustClass as IFdrPrpGroupApplyMembers;
						members.ApplyMembers = YesNoType.No;
					}

					dmCustClass.VelvodorDataKeepDl = _objVelvodorDataKeepDl;
					dmCustClass.CacheOptionManager = CacheOptMgr;
					// The new folder starts enabled, with encryption, ownership and format
					// conversion off and backup on.
					dmCustClass.Enabled.Enabled = YesNoType.Yes;
					dmCustClass.Name.Name = strName;
					dmCustClass.Path.VelvodorKeepDataFd = _objVelvodorDataKeepFd;
					dmCustClass.blnIsNewFolder = true;
					dmCustClass.uiParentFolder = uiSelectedFolderType;
					dmCustClass.uiCfgParentType = uiSelectedFolderType;
					dmCustClass.uiCustomNumer= _uiCustomFolderNumber;
					dmCustClass.uiFolderAccess = 0;

					if (Profile == OptionBaseForm.ProfileType.AuthorGroup) {
						dmCustClass.blnAuthorType = true;
					}
					else {
						dmCustClass.blnAuthorType = false;
					}

					dmCustClass.Cleaning.VelvodorKeepDataOpt = _objVelvodorDataKeepDl;
					dmCustClass.Cleaning.CacheOptionManager = CacheOptMgr;

					// イベントの登録
					dmCustClass.AutoSendViaEmail.CacheOptionManager = CacheOptMgr;
					dmCustClass.AutoSendViaEmailAlt.CacheOptionManager = CacheOptMgr;
					dmCustClass.AutoSendViaFTP.CacheOptionManager = CacheOptMgr;
					dmCustClass.AutoSendViaFTPAlt.CacheOptionManager = CacheOptMgr;

					// Both e-mail entries share one category-change handler, and both FTP entries
					// share the other.
					dmCustClass.AutoSendViaEmail.ChangeCategoryRequested += new CheckEventHandler(AutoSendViaEmail_ChangeCategoryRequested);
					dmCustClass.AutoSendViaEmailAlt.ChangeCategoryRequested += new CheckEventHandler(AutoSendViaEmail_ChangeCategoryRequested);
					dmCustClass.AutoSendViaFTP.ChangeCategoryRequested += new CheckEventHandler(AutoSendViaFTP_ChangeCategoryRequested);
					dmCustClass.AutoSendViaFTPAlt.ChangeCategoryRequested += new CheckEventHandler(AutoSendViaFTP_ChangeCategoryRequested);

					dmCustClass.AutoSendViaEmail.VelvodorDataKeepDl = _objVelvodorDataKeepDl;
					dmCustClass.AutoSendViaEmailAlt.VelvodorDataKeepDl = _objVelvodorDataKeepDl;
					dmCustClass.AutoSendViaFTP.VelvodorDataKeepDl = _objVelvodorDataKeepDl;
					dmCustClass.AutoSendViaFTPAlt.VelvodorDataKeepDl = _objVelvodorDataKeepDl;

					dmCustClass.FormatConversion.CacheOptionManager = CacheOptMgr;
					dmCustClass.FormatConversion.VelvodorKeepDataOpt = _objVelvodorDataKeepDl;
					dmCustClass.Encryption.Enabled = YesNoType.No;
					dmCustClass.Ownership.Enabled = YesNoType.No;
					dmCustClass.FormatConversion.Enabled = YesNoType.No;
					// Format, attribute and cleaning defaults come from the loaded data by fixed
					// index.
					dmCustClass.FormatConversion.Format = _objVelvodorDataKeepDl.GetDataString(237);
					dmCustClass.FormatConversion.Attribute = _objVelvodorDataKeepDl.GetDataString(235);
					dmCustClass.Cleaning.Option = _objVelvodorDataKeepDl.GetDataString(155);
					dmCustClass.Cleaning.Unit = _objVelvodorDataKeepDl.GetDataString(294);
					dmCustClass.Backup.Enabled = YesNoType.Yes;

					// A given path is used as is. Otherwise the name is appended only to a
					// non-empty default path, and an empty default stays empty.
					if (!string.IsNullOrEmpty(strPath)) {
						dmCustClass.Path.Path = strPath;
					}
					else if (!string.IsNullOrEmpty(dmCustClass.Path.Path)) {
						dmCustClass.Path.Path = dmCustClass.Path.Path + "\\" + strName;
					}

					// The DM editor folder's entry becomes the parent object.
					dmCustClass.Parent = (FdrPrpBaseClass)_hstProperties[(uint)OptionManagement.FolderType.GeneralFolderF];
					// プロパティ保存
					_hstProperties.Add(_uiCustomFolderType, dmCustClass);
					// GroupSettingのときは共通フォルダ先以下は入力不可
					SubFolderAttrSetProperty(dmCustClass.Path.Path, _uiCustomFolderType);				
					
					// SubFolderAttrSetProperty runs first with the current key, so it applies to
					// this folder before the key advances.
					_uiCustomFolderType++;
					tnNode.ImageIndex = 30;
					tnNode.SelectedImageIndex = 29;
					
					strRetPath = dmCustClass.Path.Path;
				}
				else {
					// Deeper DM subfolders copy their settings from the selected folder's entry.
					FdrPrpDmCustomSubFolderClass dmSubCustClass = new FdrPrpDmCustomSubFolderClass();
					
					// blnEditorFlag tells the copy that the selected folder is a top custom
					// folder, whose config parent type is then set to the TR folder type.
					SetFolderPrpInfo(dmSubCustClass, uiSelectedFolderType, blnEditorFlag);
					
					dmSubCustClass.VelvodorDataKeepDl = _objVelvodorDataKeepDl;
					dmSubCustClass.Path.VelvodorKeepDataFd = _objVelvodorDataKeepFd;
					dmSubCustClass.CacheOptionManager = CacheOptMgr;
					
					dmSubCustClass.Name.Name = strName;
					dmSubCustClass.blnIsNewFolder = true;
					// The parent key comes from the selected node's Tag.
					dmSubCustClass.uiParentFolder = Convert.ToUInt32(trvSubCategory.SelectedNode.Tag);
					dmSubCustClass.uiCustomNumer= _uiCustomFolderNumber;
					dmSubCustClass.Backup.Enabled = YesNoType.Yes;
					
					if (!string.IsNullOrEmpty(strPath)) {
						dmSubCustClass.Path.Path = strPath;
					}
					
					// A separator is added only when the path lacks one: "D:\Work\" and "D:\Work"
					// both give "D:\Work\Sub".
					if (!string.IsNullOrEmpty(dmSubCustClass.Path.Path)) {
						if (dmSubCustClass.Path.Path.EndsWith(Convert.ToString(Path.DirectorySeparatorChar))) {
							dmSubCustClass.Path.Path = dmSubCustClass.Path.Path + strName;
						}
						else {
							dmSubCustClass.Path.Path = dmSubCustClass.Path.Path + "\\" + strName;
						}
					}
					
					// プロパティ保存
					_hstProperties.Add(_uiCustomFolderType, dmSubCustClass);
					
					// uiFolderType is set after storing. The stored entry is this same object, so
					// the stored value sees the change.
					dmSubCustClass.uiFolderType = _uiCustomFolderType;
					
					// GroupSettingのときは共通フォルダ先以下は入力不可
					SubFolderAttrSetProperty(dmSubCustClass.Path.Path, _uiCustomFolderType);
					
					_uiCustomFolderType++;
					
					// 親フォルダが追加フォルダの配下には鍵をつけない。
					if (eParentFolderType == OptionManagement.FolderType.Non) {
						// These icons are applied only when no listed ancestor type was found.
						// Otherwise the icon set during insertion stays.
						tnNode.ImageIndex = 30;
						tnNode.SelectedImageIndex = 29;
					}
					
					strRetPath = dmSubCustClass.Path.Path;
				}
			}
			else {
				// The TM profiles follow the same three-way choice with TM classes.
				eParentFolderType = GetTopParentFolderType(trvSubCategory.SelectedNode);
				
				// Anything under the TM other-tray folder gets the inbox-sub class, whatever its
				// depth.
				if (eParentFolderType == OptionManagement.FolderType.TMOtherTrayA) {
					FdrPrpTmInboxSubClass tmInboxClass;
					tmInboxClass = new FdrPrpTmInboxSubClass();
					
					// Properties are copied from the selected folder first. The name, number and
					// path are set after.
					SetFolderPrpInfo(tmInboxClass, uiSelectedFolderType);
					tmInboxClass.VelvodorDataKeepDl = _objVelvodorDataKeepDl;
					tmInboxClass.CacheOptionManager = CacheOptMgr;
					
					tmInboxClass.Name.Name = strName;
					tmInboxClass.Path.VelvodorKeepDataFd = _objVelvodorDataKeepFd;
					tmInboxClass.blnIsNewFolder = true;
					tmInboxClass.uiParentFolder = Convert.ToUInt32(trvSubCategory.SelectedNode.Tag);
					tmInboxClass.uiCustomNumer= _uiCustomFolderNumber;
					
					if (!string.IsNullOrEmpty(strPath)) {
						tmInboxClass.Path.Path = strPath;
					}
					
					// Same separator rule as for DM subfolders: a separator is added only when the
					// path lacks one.
					if (!string.IsNullOrEmpty(tmInboxClass.Path.Path)) {
						if (tmInboxClass.Path.Path.EndsWith(Convert.ToString(Path.DirectorySeparatorChar))) {
							tmInboxClass.Path.Path = tmInboxClass.Path.Path + strName;
						}
						else {
							tmInboxClass.Path.Path = tmInboxClass.Path.Path + "\\" + strName;
						}
					}
					
					// The key is set before storing, so the entry is stored and tagged under the
					// same number.
					tmInboxClass.uiFolderType = _uiCustomFolderType;
					
					// プロパティ保存
					_hstProperties.Add(_uiCustomFolderType, tmInboxClass);
					_uiCustomFolderType++;
					tnNode.ImageIndex = 30;
					tnNode.SelectedImageIndex = 29;
					
					strRetPath = tmInboxClass.Path.Path;
				}
				else if (uiSelectedFolderType == Convert.ToUInt32(OptionManagement.FolderType.TMGeneralBoxF)) {
					// Selecting the TR folder itself creates a new top custom folder with
					// defaults.
					FdrPrpTmCustomFolderClass tmCustFolderClass;
					tmCustFolderClass = null;

					// TranscriptionistGroup gets the group class with apply-members set to No.
					// Other TM profiles get the user class.
					if (Profile == OptionBaseForm.ProfileType.TranscriptionistGroup) {
						tmCustFolderClass = new FdrPrpGroupTmCustomFolderClass();
						IFdrPrpGroupApplyMembers members = tmCustFolderClass as IFdrPrpGroupApplyMembers;
						members.ApplyMembers = YesNoType.No;
					}
					else {
						tmCustFolderClass = new FdrPrpUserTmCustomFolderClass();
					}

					tmCustFolderClass.VelvodorDataKeepDl = _objVelvodorDataKeepDl;
					tmCustFolderClass.CacheOptionManager = CacheOptMgr;
					tmCustFolderClass.Enabled.Enabled = YesNoType.Yes;
					tmCustFolderClass.Name.Name = strName;
					tmCustFolderClass.Path.VelvodorKeepDataFd = _objVelvodorDataKeepFd;
					tmCustFolderClass.blnIsNewFolder = true;
					tmCustFolderClass.uiParentFolder = uiSelectedFolderType;
					tmCustFolderClass.uiCfgParentType = uiSelectedFolderType;
					tmCustFolderClass.uiCustomNumer= _uiCustomFolderNumber;
					tmCustFolderClass.uiFolderAccess = 0;
					
					tmCustFolderClass.FormatConversion.CacheOptionManager = CacheOptMgr;
					tmCustFolderClass.FormatConversion.VelvodorKeepDataOpt = _objVelvodorDataKeepDl;
					tmCustFolderClass.FormatConversion.Enabled = YesNoType.No;
					tmCustFolderClass.FormatConversion.Format = _objVelvodorDataKeepDl.GetDataString(237);
					tmCustFolderClass.FormatConversion.Attribute = _objVelvodorDataKeepDl.GetDataString(235);
					// Unlike the DM top folder, notification starts enabled here.
					tmCustFolderClass.Notification.Enabled = YesNoType.Yes;
					tmCustFolderClass.Backup.Enabled = YesNoType.Yes;
					
					// A given path is used as is. Otherwise the name is appended only to a
					// non-empty default path.
					if (!string.IsNullOrEmpty(strPath)) {
						tmCustFolderClass.Path.Path = strPath;
					}
					else if (!string.IsNullOrEmpty(tmCustFolderClass.Path.Path)) {
						tmCustFolderClass.Path.Path = tmCustFolderClass.Path.Path + "\\" + strName;
					}
					
					// プロパティ保存
					_hstProperties.Add(_uiCustomFolderType, tmCustFolderClass);
					// Parent is set after storing. The stored entry is this same object, so it
					// sees the change.
					tmCustFolderClass.Parent = (FdrPrpBaseClass)_hstProperties[(uint)OptionManagement.FolderType.TMGeneralBoxF];
					
					// GroupSettingのときは共通フォルダ先以下は入力不可
					SubFolderAttrSetProperty(tmCustFolderClass.Path.Path, _uiCustomFolderType);
					
					// The key advances after SubFolderAttrSetProperty has used the current one.
					_uiCustomFolderType++;
					tnNode.ImageIndex = 30;
					tnNode.SelectedImageIndex = 29;
					
					strRetPath = tmCustFolderClass.Path.Path;
				}
				else {
					// Deeper TM subfolders copy their settings from the selected folder's entry.
					FdrPrpTmCustomSubFolderClass tmSubCustClass = new FdrPrpTmCustomSubFolderClass();
					
					// blnEditorFlag marks a selected top custom folder, whose entry is read as the
					// custom-folder class.
					SetFolderPrpInfo(tmSubCustClass, uiSelectedFolderType, blnEditorFlag);
					tmSubCustClass.VelvodorDataKeepDl = _objVelvodorDataKeepDl;
					tmSubCustClass.CacheOptionManager = CacheOptMgr;
					
					tmSubCustClass.Name.Name = strName;
					tmSubCustClass.Path.VelvodorKeepDataFd = _objVelvodorDataKeepFd;
					tmSubCustClass.blnIsNewFolder = true;
					tmSubCustClass.uiParentFolder = uiSelectedFolderType;
					tmSubCustClass.uiCustomNumer= _uiCustomFolderNumber;
					tmSubCustClass.Backup.Enabled = YesNoType.Yes;
					
					if (!string.IsNullOrEmpty(strPath)) {
						tmSubCustClass.Path.Path = strPath;
					}
					
					// A separator is added only when the inherited or given path lacks one.
					if (!string.IsNullOrEmpty(tmSubCustClass.Path.Path)) {
						if (tmSubCustClass.Path.Path.EndsWith(Convert.ToString(Path.DirectorySeparatorChar))) {
							tmSubCustClass.Path.Path = tmSubCustClass.Path.Path + strName;
						}
						else {
							tmSubCustClass.Path.Path = tmSubCustClass.Path.Path + "\\" + strName;
						}
					}
					
					// This number is both the storage key and the node's Tag.
					tmSubCustClass.uiFolderType = _uiCustomFolderType;
					
					// プロパティ保存
					_hstProperties.Add(tmSubCustClass.uiFolderType, tmSubCustClass);
					
					// GroupSettingのときは共通フォルダ先以下は入力不可
					SubFolderAttrSetProperty(tmSubCustClass.Path.Path, _uiCustomFolderType);
					
					_uiCustomFolderType++;
					// 親フォルダが追加フォルダの配下には鍵をつけない。
					if (eParentFolderType == OptionManagement.FolderType.Non) {
						// These icons are applied only when no listed ancestor type was found.
						// Otherwise the icon set during insertion stays.
						tnNode.ImageIndex = 30;
						tnNode.SelectedImageIndex = 29;
					}
					
					strRetPath = tmSubCustClass.Path.Path;
				}
			}
			
			// UNCパスの場合は、アイコンを変更する。
			int iBefImageIndex = tnNode.ImageIndex;		// 変更前のアイコン
			int iBefSelImageIndex = tnNode.SelectedImageIndex;	// 変更前のアイコン
			// Only the two plain folder icon pairs may switch. The other-tray icon 16 is never
			// replaced.
			if ((iBefImageIndex == 25 && iBefSelImageIndex == 26) ||(iBefImageIndex == 30 && iBefSelImageIndex == 29)) {
				// CheckPathIsUnc receives the recorded path. For a UNC path the node gets icons 47
				// and 48.
				if(this.CheckPathIsUnc(strRetPath)){
					tnNode.ImageIndex = 47;
					tnNode.SelectedImageIndex = 48;
				}
			}
			// The result is the folder path stored in the new property object.
			// AddCustomFolderFromExistFolder does not use it.
			return strRetPath;
		}
	}
}
