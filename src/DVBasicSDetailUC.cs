/*
 * Backs a DV device settings tab that holds an author ID box and a list of folder names.
 * LoadOptions reads the device's basic element from the option cache into the controls.
 * WriteBackOptions validates the input and rewrites that element. On models outside the 2400/2800
 * series it also updates the enabled entries of the author ID job table, then saves the whole
 * device back to the cache. Folder names are edited in place through a hidden text box that Rename
 * places over the selected row, and leaving the box commits the text. A save that changes the
 * author ID raises BasicChangedNotify with the device name.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GlossaryLibrary;
using OptionManagement;

namespace OptionDialog
{
    /// <summary>
    /// DVデバイスパネル、タブ「基本設定」ユーザーコントロール
    /// </summary>
    public partial class DVBasicSDetailUC : SettingDetailUC
    {
        #region 定数
        /// <summary>
        /// Width in pixels of the single folder-name column that SetControls adds to the list view.
        /// </summary>
        private const int cFOLDER_NAME_COLUMN_WIDTH = 240;
        #endregion
        #region メンバ変数
        /// <summary>
        /// Element type this tab edits; LoadOptions matches it against each element's uiType to
        /// find the basic element.
        /// </summary>
        private CfgDvDevice.DeviceElemantType _typDeviceElement;
        /// <summary>
        /// Source of the localized UI strings; GetStrings reads it, so it must be set before
        /// SetEachProfileSettings runs.
        /// </summary>
        private api _objVelvodorDataKeepDv = null;
        /// <summary>
        /// Hashtable key under which LoadOptions found the basic element; WriteBackOptions stores
        /// the edited element back under the same key.
        /// </summary>
        private string _strElementKey = "";
        private CfgDvDevice _clsCfgDvDevice = null;
        private CfgDvElmtBasic _clsCfgDvElmtBasic = null;
        /// <summary>
        /// True once the user has typed in the author ID box, or when the loaded element's transfer
        /// value was nonzero; WriteBackOptions turns it into uiAuthorIDTransferValue.
        /// </summary>
        private bool _blnAuthorIDTransfer = false;

        /// <summary>
        /// English defaults for the captions and messages; GetStrings overwrites them with strings
        /// looked up by numeric keys.
        /// </summary>
        private string _strTxtgrpAuthorID = "Author ID";
        private string _strTxtgrpFolderName = "Folder Name";
        private string _strTxtcolFolderName = "Folder Name";
        private string _strTxtbtnRename = "&Rename";
        private string _strTxterrmsgCheckAuthorID = "";
        private string _strTextMsgTitel = "";
        private string _strTextMsgTitleAuthorIDSameName = "";
        private string _strTextMsgAuthorIDSameName = "";
        /// <summary>
        /// Per-row transfer flags kept in step with lvwFolderName by index: LoadOptions fills both
        /// together, and txtFolderName_Leave sets the flag of the row it renames.
        /// </summary>
        private ArrayList _arrFolderNameTransfer = new ArrayList();
        /// <summary>
        /// Last folder-name text that passed the Shift-JIS byte limit; txtFolderName_TextChanged
        /// puts it back when an edit goes over the limit.
        /// </summary>
        private string strFolderName = string.Empty;

        private SetStringEventHandler _dgtBasicChangedNotify;

        public CfgDvDevice.DeviceElemantType DeviceElement
        {
            get { return _typDeviceElement; }
            set { _typDeviceElement = value; }
        }

        public api VelvodorKeepDataDv
        {
            get { return _objVelvodorDataKeepDv; }
            set { _objVelvodorDataKeepDv = value; }
        }
        #endregion
        #region 公開イベント
        public event SetStringEventHandler BasicChangedNotify
        {
            add
            {
                this._dgtBasicChangedNotify += value;
            }
            remove
            {
                this._dgtBasicChangedNotify -= value;
            }
        }
        #endregion
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DVBasicSDetailUC()
        {
            // InitializeComponent must run first, because the lines below use the controls it
            // creates.
            InitializeComponent();

            // Links the folder image list to the list view, so the image index that LoadOptions
            // gives each row resolves to a picture.
            this.lvwFolderName.SmallImageList = this.imlLvwFolderName;

            // Registers the author ID box and the folder list for group apply.
            InitGroupApplyControlList();
        }
        #endregion
        #region 公開関数
        /// <summary>
        /// 設定を書き込む
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        public override bool WriteBackOptions()
        {
            // Validation runs before anything is fetched, so a rejected value leaves the cached
            // device untouched.
            if (!CheckForLack())
            {
                return false;
            }

            if (!CheckValue())
            {
                return false;
            }

            // Fetches the device from the cache again instead of reusing the copy from
            // LoadOptions, then changes and saves that copy.
            OptionManagement.Return rtn = base.CacheOptMgr.GetCfgDvDevice(base.DeviceName, out _clsCfgDvDevice);
            if (rtn != Return.COMP)
            {
                return false;
            }

            // The basic element is set only by LoadOptions; without an earlier successful load
            // there is nothing to write.
            if (_clsCfgDvElmtBasic == null)
            {
                return false;
            }

            // Author ID as it was before this save; it is compared later to set the transfer flag
            // and to decide whether to raise BasicChangedNotify.
            string strBackupAuthorID = _clsCfgDvElmtBasic.strAuthorID;


            Hashtable hstEleMentList = _clsCfgDvDevice.hstElementList;
            // 2400系,2800系はAUthor ID Jobテーブルがないので処理対象外
            if(!Is2400or2800())
            {
                // Flag held while the job table and element are rewritten, and cleared on both the
                // error return and the normal path.
                _blnDataLoading = true;
                // Author ID Jobテーブルから、情報を取得する
                CfgDvElmtTmpJobData elmTmpJobData = null;
                foreach (DictionaryEntry entry in _clsCfgDvDevice.hstElementList)
                {
                    // Finds the first element whose type is AutherIdJob; it holds the list of
                    // author ID entries.
                    if (Convert.ToUInt32(CfgDvDevice.DeviceElemantType.AutherIdJob) == ((CfgDvElement)entry.Value).uiType)
                    {
                        elmTmpJobData = (CfgDvElmtTmpJobData)entry.Value;
                        break;
                    }
                }

                // Author ID Jobテーブル 取得
                ArrayList arrAuthorIdList = elmTmpJobData.arrAuthorIdList;



                // Author ID Box名とAuthor ID Jobテーブル名が同じファンクションか判定
                if (!CheckSameNameJobData(arrAuthorIdList))
                {
                    // Author ID Jobテーブルに入力したAuthordIDのJobがあったらエラー
                    _blnDataLoading = false;
                    return false;
                }

                ArrayList arrDvAuthorIdList = new ArrayList();
                // Job entries are rewritten only when the box is non-empty and differs from the
                // saved ID. For example, saved "A1" and typed "B2": each enabled entry's strId
                // becomes "B2", disabled entries pass through unchanged, and the list transfer
                // value becomes 1.
                if (strBackupAuthorID != txtAuthorID.Text
                    && txtAuthorID.Text != null && txtAuthorID.Text != string.Empty)
                {
                    for (int i = 0; i < arrAuthorIdList.Count; i++)
                    {
                        CfgDvId cfgDvAuthorId = (CfgDvId)arrAuthorIdList[i];
                        if (cfgDvAuthorId.uiIdEnable != 0)
                        {
                            // AuthorIDを変更する場合は、Author ID Jobが必ず1番に表示されているので、
                            // ファンクション切替でProcess IDが有効のものを更新する。
                            cfgDvAuthorId.strId = txtAuthorID.Text;
                            elmTmpJobData.uiAuthorIdListTransferValue = Convert.ToUInt32(true);
                            arrDvAuthorIdList.Add(cfgDvAuthorId);
                        }
                        else
                        {
                            // ファンクション切替でProcess IDが無効のものはそのまま返す。
                            arrDvAuthorIdList.Add(cfgDvAuthorId);
                        }
                    }
                    elmTmpJobData.arrAuthorIdList = arrDvAuthorIdList;
                    // Puts the rebuilt job element back into the device's element table under its
                    // own uiId as the key.
                    hstEleMentList[elmTmpJobData.uiId.ToString()] = elmTmpJobData;
                }

                /* DvBasicタブのAuthorIDの書き換え */
                if (string.IsNullOrEmpty(txtAuthorID.Text))
                {
                    
                    // Both branches below do the same thing: with a non-empty job list, the basic
                    // element takes the strId of the last enabled entry, because the loop never
                    // breaks. With entries [disabled "X", enabled "B2"], strAuthorID becomes "B2";
                    // with an empty list the box text is used.
                    if (arrAuthorIdList.Count >= 1)
                    {
                        for (int i = 0; i < arrAuthorIdList.Count; i++ )
                        {
                            CfgDvId cfgDvAuthorId = (CfgDvId)arrAuthorIdList[i];
                            if (cfgDvAuthorId.uiIdEnable != 0)
                            {
                                this._clsCfgDvElmtBasic.strAuthorID = cfgDvAuthorId.strId;
                                this._clsCfgDvElmtBasic.uiAuthorIDTransferValue = Convert.ToUInt32(true);
                            }
                        }
                    }
                    else
                    {
                        this._clsCfgDvElmtBasic.strAuthorID = txtAuthorID.Text;
                    }
                    
                }
                else
                {
                    if (arrAuthorIdList.Count >= 1)
                    {
                        for (int i = 0; i < arrAuthorIdList.Count; i++)
                        {
                            CfgDvId cfgDvAuthorId = (CfgDvId)arrAuthorIdList[i];
                            if (cfgDvAuthorId.uiIdEnable != 0)
                            {
                                this._clsCfgDvElmtBasic.strAuthorID = cfgDvAuthorId.strId;
                                this._clsCfgDvElmtBasic.uiAuthorIDTransferValue = Convert.ToUInt32(true);
                            }
                        }

                    }
                    else
                    {
                        this._clsCfgDvElmtBasic.strAuthorID = txtAuthorID.Text;
                    }
                }
            }
            else
            {
                // 2400系、2800系はAuthorIDの変更に対する既定値の処理なし
                this._clsCfgDvElmtBasic.strAuthorID = txtAuthorID.Text;
            }
            // Cleared here for the 2400/2800 path, which never set it, as well as for the
            // job-table path.
            _blnDataLoading = false;

            // フォルダ名リストボックス
            ArrayList arrFl = new ArrayList();

            // Rebuilds the folder list from the visible rows, dropping rows with empty text; each
            // kept row takes the transfer flag at its row index.
            for (int i = 0; i < this.lvwFolderName.Items.Count; i++)
            {
                string str = this.lvwFolderName.Items[i].Text;
                if (!string.IsNullOrEmpty(str))
                {
                    CfgDvFolderBasic cfgDvFolderBasic = new CfgDvFolderBasic();
                    cfgDvFolderBasic.strFolderName = str;
                    cfgDvFolderBasic.uiFolderNameTransferValue = Convert.ToUInt32(_arrFolderNameTransfer[i]);

                    arrFl.Add(cfgDvFolderBasic);
                }
            }

            // After the folder list is replaced, the transfer value is set when the user edited
            // the box or when the final author ID differs from the backup.
            this._clsCfgDvElmtBasic.arrFolderList = arrFl;
            // Author ID変更チェックボックス
            this._clsCfgDvElmtBasic.uiAuthorIDTransferValue = Convert.ToUInt32(this._blnAuthorIDTransfer || strBackupAuthorID != this._clsCfgDvElmtBasic.strAuthorID);

            // _strElementKey comes from LoadOptions, which also set the basic element.
            hstEleMentList[this._strElementKey] = this._clsCfgDvElmtBasic;
            // The element table, which includes any job element replaced above, is assigned back,
            // and the whole device is then saved in one SetCfgDvDevice call.
            _clsCfgDvDevice.hstElementList = hstEleMentList;

            rtn = base.CacheOptMgr.SetCfgDvDevice(_clsCfgDvDevice);

            if (rtn == Return.COMP)
            {
                if (_dgtBasicChangedNotify != null)
                {
                    // Subscribers hear only about saves that changed the author ID, and receive
                    // the device name.
                    if(strBackupAuthorID != this._clsCfgDvElmtBasic.strAuthorID) 
                    _dgtBasicChangedNotify(DeviceName);
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 設定読み込み
        /// </summary>
        public override void SetEachProfileSettings()
        {
            // Strings must be loaded before SetControls applies them to captions and the column
            // header.
            GetStrings();
            SetControls();
        }

        /// <summary>
        /// AuthorIDの値切り替え時に通知を受けるメソッド
        /// </summary>
        public void AuthorIDChangedNotify()
        {
            // Reloads everything from the cache, so an author ID changed elsewhere shows up in
            // this tab.
            LoadOptions();
        }

        /// <summary>
        /// 一括適用用の情報を追加する
        /// </summary>
        /// <param name="keyParentName"></param>
        /// <param name="tbl"></param>
        /// <returns></returns>
        public override int AppendGroupApply(string keyParentName, Hashtable tbl)
        {
            // Hands the device name to the author ID box before building the group-apply key; for
            // example, parent "P" and device "DV1" give the key "P.DV1.1".
            this.txtAuthorID.DeviceNameKey = DeviceName;
            return GroupApplyBase(keyParentName + "." + DeviceName + ".1", tbl);
        }
        #endregion
        #region 非公開関数
        /// <summary>
        /// オプションセット読み込み
        /// </summary>
        protected override void LoadOptions()
        {
            // If the device cannot be fetched, the controls keep their current values and the base
            // load is skipped.
            OptionManagement.Return rtn = base.CacheOptMgr.GetCfgDvDevice(base.DeviceName, out _clsCfgDvDevice);
            if (rtn != Return.COMP)
            {
                return;
            }
            // While set, the author ID TextChanged handler does not mark the value as
            // user-changed.
            _blnDataLoading = true;
            foreach (DictionaryEntry entry in _clsCfgDvDevice.hstElementList)
            {
                if (Convert.ToUInt32(_typDeviceElement) == ((CfgDvElement)entry.Value).uiType)
                {
                    _clsCfgDvElmtBasic = (CfgDvElmtBasic)entry.Value;
                    _strElementKey = entry.Key.ToString();
                    break;
                }
            }

            if (null != _clsCfgDvElmtBasic)
            {
                // Setting the text fires txtAuthorID_TextChanged, but with loading in progress
                // that handler only calls ApplySetting.
                txtAuthorID.Text = _clsCfgDvElmtBasic.strAuthorID;

                _blnAuthorIDTransfer = UintToBool(_clsCfgDvElmtBasic.uiAuthorIDTransferValue);


                // The row index doubles as the image index, so the first row shows image 0, the
                // second image 1, and so on.
                int cnt = 0;

                // フォルダ名
                this.lvwFolderName.Items.Clear();
                // Clears the flags together with the rows so both lists restart at index 0.
                _arrFolderNameTransfer.Clear();
                foreach (CfgDvFolderBasic FolderBasic in _clsCfgDvElmtBasic.arrFolderList)
                {
                    // フォルダ名の追加
                    // 項目名、画像のインデックス
                    this.lvwFolderName.Items.Add(FolderBasic.strFolderName, cnt);
                    // 変更フラグの設定
                    bool bFlag = UintToBool(FolderBasic.uiFolderNameTransferValue);
                    _arrFolderNameTransfer.Insert(cnt, bFlag);
                    cnt += 1;

                    // 2400系、2800系の場合は5つまでで表示終了
                    if (Is2400or2800() && cnt == 5)
                    {
                        // On 2400/2800 models only the first five folders are shown, so a sixth
                        // one is neither displayed nor written back.
                        break;
                    }
                }

            }
            this._blnDataLoading = false;

            // The base load runs after the controls are filled and the loading flag is cleared.
            base.LoadOptions();
        }

        /// <summary>
        /// Check For Lack
        /// </summary>
        /// <returns></returns>
        protected override bool CheckForLack()
        {
            // This tab has no required fields to check.
            return true;
        }

        /// <summary>
        /// CheckValue
        /// </summary>
        /// <returns></returns>
        protected override bool CheckValue()
        {
            // AuthorID
            if (!CheckAuthorID(txtAuthorID.Text))
            {
                // Shows a warning and stops the save when CheckAuthorID rejects the box text.
                CommonMessageBox.Show(this._strTxterrmsgCheckAuthorID, this._strTextMsgTitel, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// データ取得関係
        /// </summary>
        private void GetStrings()
        {
            // Lookup keys into the string source; key 204 supplies both the author ID group
            // caption and the message box title.
            this._strTxtgrpAuthorID = this._objVelvodorDataKeepDv.GetDataString(204);
            this._strTxtgrpFolderName = this._objVelvodorDataKeepDv.GetDataString(205);
            this._strTxtcolFolderName = this._objVelvodorDataKeepDv.GetDataString(206);
            this._strTxtbtnRename = this._objVelvodorDataKeepDv.GetDataString(207);
            this._strTxterrmsgCheckAuthorID = _objVelvodorDataKeepDv.GetDataString(323);
            this._strTextMsgTitel = this._objVelvodorDataKeepDv.GetDataString(204);
            this._strTextMsgTitleAuthorIDSameName = _objVelvodorDataKeepDv.GetDataString(66);
            this._strTextMsgAuthorIDSameName = _objVelvodorDataKeepDv.GetDataString(344);

        }

        /// <summary>
        /// コンポーネント設定
        /// </summary>
        private void SetControls()
        {
            // Remembers the button's right edge before localizing it: in the designer layout this
            // is 219 + 62 = 281.
            int BtnRenameRight = this.btnRename.Right;

            this.grpAuthorID.Text = this._strTxtgrpAuthorID;

            this.grpFolderName.Text = this._strTxtgrpFolderName;

            // ListView setting
            this.lvwFolderName.Columns.Add(this._strTxtcolFolderName, cFOLDER_NAME_COLUMN_WIDTH);

            this.btnRename.Text = this._strTxtbtnRename;

            // Keeps the right edge fixed when AutoSize changes the width: if the localized text
            // makes the button 80 wide, its left edge moves to 281 − 80 = 201.
            this.btnRename.Location = new Point(BtnRenameRight - this.btnRename.Width, this.btnRename.Top);
        }

        /// <summary>
        /// Author ID Jobテーブルに入力したAuthor IDがあるJobがないかチェックする
        /// </summary>
        /// <param name="arrAuthorIdList"></param>
        /// <returns></returns>
        private bool CheckSameNameJobData(ArrayList arrAuthorIdList)
        {

            // Fails on a disabled job entry whose ID matches the typed one exactly. For example, a
            // disabled "ABC" with "ABC" typed shows an error and returns false; an enabled "ABC"
            // is allowed.
            string strAuthorID = this.txtAuthorID.Text;
            for (int i = 0; i < arrAuthorIdList.Count; i++)
            {
                CfgDvId cfgDvAuthorId = (CfgDvId)arrAuthorIdList[i];
                if ((cfgDvAuthorId.uiIdEnable == 0)&&(cfgDvAuthorId.strId == strAuthorID))
                {
                    // Show Message
                    CommonMessageBox.Show(this._strTextMsgAuthorIDSameName, this._strTextMsgTitleAuthorIDSameName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 一括適用対象のコントロールを登録する
        /// </summary>
        private void InitGroupApplyControlList()
        {
            // Replaces any earlier list with the two controls that take part in group apply.
            _listGroupApply = new SettingDetailUC.GroupArrayList();
            _listGroupApply.Add(this.txtAuthorID);
            _listGroupApply.Add(this.lvwFolderName);
        }

        #endregion
        #region テキストボックス関連イベント処理
        private void txtAuthorID_TextChanged(object sender, EventArgs e)
        {
            // ApplySetting runs for every change, including changes made while loading; only the
            // transfer flag depends on the loading state.
            ApplySetting();

            if (!this._blnDataLoading)
            {
                TextBox objSender = (TextBox)sender;
                if (objSender.Equals(this.txtAuthorID))
                {
                    this._blnAuthorIDTransfer = true;
                }
            }
        }
        #endregion
        #region ボタン関連イベント処理
        /// <summary>
        /// Rename 押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRename_Click(object sender, EventArgs e)
        {
            // Does nothing when no row is selected.
            if (0 != this.lvwFolderName.SelectedItems.Count)
            {
                // The edit box covers only the text part of the row: the row's icon width plus an
                // 8-pixel gap is skipped.
                int imgWidth = this.imlLvwFolderName.Images[this.lvwFolderName.SelectedItems[0].ImageIndex].Width;

                int w = this.lvwFolderName.SelectedItems[0].Bounds.Width
                    - imgWidth - 8;
                int h = this.lvwFolderName.SelectedItems[0].Bounds.Bottom
                    - this.lvwFolderName.SelectedItems[0].Bounds.Top;
                Size reSize = new Size(w, h);
                this.txtFolderName.Size = reSize;

                // The position is converted to this control's coordinates, because txtFolderName
                // is a direct child of the control and not of the list. For example, a row at
                // Bounds.X 0 with a 16-pixel icon gives x = 8 + 33 + 0 + 16 + 8 = 65.
                int x = this.grpFolderName.Location.X
                    + this.lvwFolderName.Location.X
                    + this.lvwFolderName.SelectedItems[0].Bounds.X
                    + imgWidth + 8;
                int y = this.grpFolderName.Location.Y
                    + this.lvwFolderName.Location.Y
                    + this.lvwFolderName.SelectedItems[0].Bounds.Y;
                Point loc = new Point(x, y);
                this.txtFolderName.Location = loc;

                this.txtFolderName.Text
                    = this.lvwFolderName.SelectedItems[0].Text;
                // The box is shown and focused before the byte limit is set; its TextChanged
                // handler applies the matching Shift-JIS byte limit.
                this.txtFolderName.Visible = true;
                this.txtFolderName.Focus();
                
                // maxLengthをShift-JISの必要バイト数に変更
                if (Is2400or2800())
                {
                    this.txtFolderName.MaxLength = 16;
                }
                else
                {
                    this.txtFolderName.MaxLength = 12;
                }
            }
        }

        /// <summary>
        /// テキストボックスから移動したときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtFolderName_Leave(object sender, EventArgs e)
        {
            // Empty or whitespace-only text leaves the row as it was, and the box is still hidden
            // below.
            if ((txtFolderName.Text.Length > 0)
                && (txtFolderName.Text.Trim() != ""))
            {
                lvwFolderName.SelectedItems[0].Text = this.txtFolderName.Text;
                int index = lvwFolderName.SelectedIndices[0];
                // Marks this row's name to be transferred; WriteBackOptions copies the flag into
                // the folder entry.
                _arrFolderNameTransfer[index] = true;

                this.lvwFolderName.ModSelect();
                ApplySetting();
            }
            this.txtFolderName.Visible = false;
        }


        private void txtFolderName_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus back to the list, which fires Leave and commits the text.
            if (e.KeyCode == Keys.Enter)
            {
                this.lvwFolderName.Focus();
            }

            if (e.KeyCode == Keys.Escape)
            {
                // Escape first restores the row's current name, so the Leave that follows writes
                // back the unchanged text.
                txtFolderName.Text = this.lvwFolderName.SelectedItems[0].Text;
                this.lvwFolderName.Focus();
            }
        }

        private void txtFolderName_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape is this box's key, so that it reaches txtFolderName_KeyDown before the
            // window's CancelButton closes the window.
            if (e.KeyCode == Keys.Escape)
            {
                e.IsInputKey = true;
            }
        }

        #endregion

        private void txtFolderName_TextChanged(object sender, EventArgs e)
        {
            if (Is2400or2800())
            {
                // Shift-JIS uses two bytes for most full-width characters, so the byte count can
                // exceed the character count: 8 full-width characters need 16 bytes and pass,
                // while 9 need 18 and are rejected.
                int length = System.Text.Encoding.GetEncoding("Shift-JIS").GetByteCount(txtFolderName.Text);

                // Shift-JISでの必要バイト数が16byteを超えたら戻す
                if (length > 16)
                {
                    // 変更を戻す
                    ((System.Windows.Forms.TextBox)sender).Text = strFolderName;
                    return;
                }
                // 最新の状態を保持しておく
                strFolderName = ((System.Windows.Forms.TextBox)sender).Text;
            }
            else
            {
                // Same rule with a 12-byte limit: 6 full-width characters pass, while a 7th makes
                // 14 bytes, and the box is reset to the last accepted text. That reset fires this
                // handler again with text inside the limit.
                int length = System.Text.Encoding.GetEncoding("Shift-JIS").GetByteCount(txtFolderName.Text);

                // Shift-JISでの必要バイト数が12byteを超えたら戻す
                if (length > 12)
                {
                    // 変更を戻す
                    ((System.Windows.Forms.TextBox)sender).Text = strFolderName;
                    return;
                }
                // 最新の状態を保持しておく
                strFolderName = ((System.Windows.Forms.TextBox)sender).Text;
            }
        }
    }
}
