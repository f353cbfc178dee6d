/*
 * Edits one device's job-data element: an Author ID list and a Worktype ID list, each row with a
 * check box, plus a priority level. LoadOptions finds the element in the cached device
 * configuration and fills both grids and the spinner while _blnDataLoading is raised, so the
 * change handlers don't mark fields for transfer. While the user edits, the handlers clear the
 * other check boxes when one is clicked, reject duplicate IDs, force upper case and set the
 * per-field transfer flags. WriteBackOptions validates, rebuilds the ID lists from the grids,
 * copies the chosen author ID into element "1", saves the device to CacheOptMgr and raises
 * JobDataChangedNotify with the device name. SetEachProfileSettings loads the display strings and
 * rebuilds the grid columns and rows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using GlossaryLibrary;
using OptionManagement;

namespace OptionDialog
{
    public partial class DVTemplateJobDataSDetailUC : SettingDetailUC
    {
        // 定数
        private const uint cPRIORITYLEVELMIN = 0;
        /// <summary>
        /// Same upper bound as the spinner's Maximum set in InitializeComponent.
        /// </summary>
        private const uint cPRIORITYLEVELMAX = 15;
        /// <summary>
        /// Shown by LoadOptions when the stored level lies outside the spinner's range, so a stored
        /// 20 is displayed as 7.
        /// </summary>
        private const uint cPRIORITYLEVELDEFAULT = 7;

        // メンバ変数
        public CfgDvElmtTmpJobData _objCfgDvElmtTmpJobData;
        /// <summary>
        /// Fetched again from CacheOptMgr by DeviceName in both LoadOptions and WriteBackOptions
        /// before use.
        /// </summary>
        private OptionManagement.CfgDvDevice _objCfgDvDevice;
        /// <summary>
        /// LoadOptions compares this, as a uint, with each element's uiType, so it has to be set
        /// before the options load.
        /// </summary>
        private OptionManagement.CfgDvDevice.DeviceElemantType _typDeviceElement;
        /// <summary>
        /// Key of the matched element in hstElementList; WriteBackOptions puts the edited element
        /// back under this same key.
        /// </summary>
        private string _strElementKey;

        // デバイス用Olybase辞書
        private GlossaryLibrary.api _objVelvodorDataKeepDv;

        /// <summary>
        /// データ通知デリゲート
        /// </summary>
        public event SetStringEventHandler JobDataChangedNotify
        {
            // Subscribers receive DeviceName, and only after WriteBackOptions has saved
            // successfully.
            add { _dgtJobDataChangedNotify += value; }
            remove { _dgtJobDataChangedNotify -= value; }
        }

        /// <summary>
        /// データ通知デリゲート
        /// </summary>
        private SetStringEventHandler _dgtJobDataChangedNotify;

        /// <summary>
        /// 入力値変更中
        /// </summary>
        private bool _blnInputValueChanging = false;

        /// <summary>
        /// 入力値が編集されたかどうかのフラグ
        /// </summary>
        private bool _blnAuthorIDListTransfer = false;
        /// <summary>
        /// Like _blnAuthorIDListTransfer, these become true once the user changes the matching
        /// field outside loading, are read from the element as 0 or 1, and are written back the
        /// same way.
        /// </summary>
        private bool _blnWorkTypeIDListTransfer = false;
        private bool _blnPriorityLevelTransfer = false;

        // プロパティ
        /// <summary>
        /// DeviceElementプロパティ
        /// </summary>
        public OptionManagement.CfgDvDevice.DeviceElemantType DeviceElement
        {
            get { return _typDeviceElement; }
            set { _typDeviceElement = value; }
        }

        /// <summary>
        /// デバイスOlyDtKPプロパティ
        /// </summary>
        public GlossaryLibrary.api VelvodorKeepDataDv
        {
            // GetStrings reads every display string from this object, so it has to be assigned
            // before SetEachProfileSettings runs.
            get { return _objVelvodorDataKeepDv; }
            set { _objVelvodorDataKeepDv = value; }
        }

        // ラベル・項目名等文字列
        // Format => _strXxxxxxText = "label's string";
        // 上記、既定値に説明中の各文言を代入。（データがない時に使用するもの）
        #region String
        private string _strLblInformationText = "Checked item ID is selected in the recorder after transferring";
        private string _strGrpAuthorIDText = "Author ID";
        private string _strGrpWorktypeText = "Worktype";
        private string _strGrpPriorityLevelText = "Priority Level";

        /// <summary>
        /// Message texts and titles have no defaults here; GetStrings assigns them.
        /// </summary>
        private string _strTxterrmsgCheckAuthorID = "";
        private string _strTxterrmsgCheckWorktypeID = "";
        private string _strTxterrmsgErrorTitle = "";
        private string _strTxterrmsgNotSetAuthorID = "";
        private string _strTxterrmsgNotSetWorktype = "";

        /// <summary>
        /// Titles of the invalid-ID warnings raised by CheckValue.
        /// </summary>
        private string _strTextMsgTitelAuthorID = "";
        private string _strTextMsgTitelWorktypeID = "";

        /// <summary>
        /// Used by dgrdSameNameCheck when an Author ID is entered twice; the pair below does the
        /// same for worktypes.
        /// </summary>
        private string _strTextMsgTitleAuthorIDSameName = "";
        private string _strTextMsgAuthorIDSameName = "";

        private string _strTextMsgTitleWorktypeSameName = "";
        private string _strTextMsgWorktypeSameName = "";
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DVTemplateJobDataSDetailUC()
        {
            // Must come first: InitGroupApplyControlList adds the grids and spinner created here,
            // and those fields are still null before this call.
            InitializeComponent();
            InitGroupApplyControlList();
        }

        /// <summary>
        /// クラス内オプションの値の確認を行い、カスタムOptionManagerに設定する。
        /// </summary>
        public override bool WriteBackOptions()
        {
            #region チェック処理
            // Committing moves text still open in an editing cell into the cell value, so
            // CheckValue and GetIDArrayFromDataGrid read what the user last typed.
            dgrdAuthorID.CommitEdit(DataGridViewDataErrorContexts.Commit);
            dgrdWorktype.CommitEdit(DataGridViewDataErrorContexts.Commit);

            // CheckValue has already shown the warning; returning here leaves the cached device
            // untouched.
            if (CheckValue() == false)
            {
                return false;
            }
            #endregion

            #region 確認登録処理
            // The device is fetched again, and the job-data element loaded earlier is put into
            // this fresh copy before saving.
            if (CacheOptMgr.GetCfgDvDevice(DeviceName, out _objCfgDvDevice) !=
                OptionManagement.Return.OK) return false;
            // Nothing can be saved when no job-data element was loaded.
            if (_objCfgDvElmtTmpJobData == null) return false;

            string strAuthorIDCheckedItem = string.Empty;
            System.Collections.ArrayList arrAuthorIDTemp;

            // strAuthorIDCheckedItem receives the representative ID picked by
            // GetIDArrayFromDataGrid, or stays empty when none qualifies.
            GetIDArrayFromDataGrid(dgrdAuthorID, out arrAuthorIDTemp, out strAuthorIDCheckedItem);
            _objCfgDvElmtTmpJobData.arrAuthorIdList = arrAuthorIDTemp;

            string strWorkTypeCheckedItem = string.Empty;
            System.Collections.ArrayList arrWorkTypeIDTemp;

            GetIDArrayFromDataGrid(dgrdWorktype, out arrWorkTypeIDTemp, out strWorkTypeCheckedItem);
            _objCfgDvElmtTmpJobData.arrWorkTypeIdList = arrWorkTypeIDTemp;

            // A non-empty list needs a representative ID: IDs "A" and "B" with no box checked
            // leave the checked item empty, so an error is shown and nothing is saved.
            if (arrAuthorIDTemp.Count >= 1 && string.IsNullOrEmpty(strAuthorIDCheckedItem))
            {
                CommonMessageBox.Show(_strTxterrmsgNotSetAuthorID,  _strTxterrmsgErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Same rule for the Worktype list.
            if (arrWorkTypeIDTemp.Count >= 1 && string.IsNullOrEmpty(strWorkTypeCheckedItem))
            {
                CommonMessageBox.Show(_strTxterrmsgNotSetWorktype,  _strTxterrmsgErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Both grids are filled again from the lists just stored in the element.
            DataToControlDataGridView();

            // The spinner holds a decimal; Convert.ToUInt32 gives the stored level.
            _objCfgDvElmtTmpJobData.uiPriorityLevel = Convert.ToUInt32(updwnPriorityLevel.Value);
            // Convert.ToUInt32 of a bool gives 1 for true and 0 for false, the form the element
            // stores.
            _objCfgDvElmtTmpJobData.uiAuthorIdListTransferValue = Convert.ToUInt32(_blnAuthorIDListTransfer);
            _objCfgDvElmtTmpJobData.uiWorkTypeIdListTransferValue = Convert.ToUInt32(_blnWorkTypeIDListTransfer);
            _objCfgDvElmtTmpJobData.uiPriorityLevelTransferValue = Convert.ToUInt32(_blnPriorityLevelTransfer);

            // The edited job-data element replaces the entry at _strElementKey in the device's
            // element table.
            Hashtable hashElementTemp = _objCfgDvDevice.hstElementList;
            hashElementTemp[_strElementKey] = _objCfgDvElmtTmpJobData;

            // Entry "1" is read as the basic element, whose strAuthorID is made to follow the
            // representative Author ID chosen here.
            CfgDvElmtBasic objCfgDvElmtBasicTemp =
            (CfgDvElmtBasic)(hashElementTemp["1"]);
            //arrAuthorIDTempがCount 0は不具合抑止の為
            if (arrAuthorIDTemp.Count >= 1)
            {
                // Author1を消す可能性がないので
                // Author1のIDが今回新たに設定されたIDと異なる場合
                // Author1のTransferValueをTrueにする。
                if (objCfgDvElmtBasicTemp.strAuthorID != strAuthorIDCheckedItem)
                {
                    // The flag is raised only when the ID actually changes: stored "A" with
                    // checked "B" sets it, stored "B" with checked "B" leaves it as it was.
                    objCfgDvElmtBasicTemp.uiAuthorIDTransferValue = Convert.ToUInt32(true);
                }

                objCfgDvElmtBasicTemp.strAuthorID = strAuthorIDCheckedItem;
                // Written back under the element's own uiId rather than under the literal "1".
                hashElementTemp[objCfgDvElmtBasicTemp.uiId.ToString()] = objCfgDvElmtBasicTemp;
            }
            // The table goes back onto the device before SetCfgDvDevice saves it.
            _objCfgDvDevice.hstElementList = hashElementTemp;

            // デバイス設定の登録
            OptionManagement.Return objRtn = CacheOptMgr.SetCfgDvDevice(_objCfgDvDevice);

            // Only a successful save notifies subscribers and returns true; any other result
            // returns false.
            if (objRtn == OptionManagement.Return.OK)
            {
                // デバイス名の通知
                if (_dgtJobDataChangedNotify != null)
                {
                    _dgtJobDataChangedNotify(DeviceName);
                }

                return true;
            }
            #endregion
            return false;
        }

        /// <summary>
        /// VelvodorBaseの言語ファイルから表示文字列を取好、コントールを設定する
        /// </summary>
        public override void SetEachProfileSettings()
        {
            // 言語文字列をOlyBaseから取得する。
            GetStrings();

            // 文字列情報でUIのラベル設定等を行う。
            SetControls();
        }

        /// <summary>
        /// Optionの値をフォームのコントロールへ設定する
        /// </summary>
        protected override void LoadOptions()
        {
            // アイテム情報取得処理を実行
            if (CacheOptMgr.GetCfgDvDevice(DeviceName, out _objCfgDvDevice) ==
                OptionManagement.Return.OK)
            {
                // データ取得中設定
                _blnDataLoading = true;

                // 対象エレメントの検索
                foreach (DictionaryEntry objDe in _objCfgDvDevice.hstElementList)
                {
                    // The first element whose uiType equals DeviceElement is taken as the job-data
                    // element; when none matches, _objCfgDvElmtTmpJobData and _strElementKey keep
                    // their earlier values.
                    if (Convert.ToUInt32(_typDeviceElement) == ((OptionManagement.CfgDvElement)objDe.Value).uiType)
                    {
                        _objCfgDvElmtTmpJobData = (OptionManagement.CfgDvElmtTmpJobData)objDe.Value;
                        _strElementKey = objDe.Key.ToString();
                        break;
                    }
                }

                // This runs while _blnDataLoading is true, so handlers that test the flag don't
                // mark the lists for transfer.
                DataToControlDataGridView();

                // 優先度読込
                if ((decimal)_objCfgDvElmtTmpJobData.uiPriorityLevel < updwnPriorityLevel.Minimum ||
                    updwnPriorityLevel.Maximum < (decimal)_objCfgDvElmtTmpJobData.uiPriorityLevel)
                {
                    // NumericUpDown.Value throws ArgumentOutOfRangeException outside
                    // Minimum..Maximum, so a stored 16 is shown as 7 instead of being assigned.
                    updwnPriorityLevel.Value = cPRIORITYLEVELDEFAULT;
                }
                else
                {
                    updwnPriorityLevel.Value = (decimal)_objCfgDvElmtTmpJobData.uiPriorityLevel;
                }

                if (_objCfgDvElmtTmpJobData != null)
                {
                    // The flags are read after the controls are filled, so the stored transfer
                    // state replaces anything set during the load.
                    _blnAuthorIDListTransfer = UintToBool(_objCfgDvElmtTmpJobData.uiAuthorIdListTransferValue);
                    _blnWorkTypeIDListTransfer = UintToBool(_objCfgDvElmtTmpJobData.uiWorkTypeIdListTransferValue);
                    _blnPriorityLevelTransfer = UintToBool(_objCfgDvElmtTmpJobData.uiPriorityLevelTransferValue);
                }

                // データ取得中設定解除
                _blnDataLoading = false;
            }
        }

        /// <summary>
        /// 入力された値を、チックする
        /// </summary>
        /// <returns></returns>
        protected override bool CheckValue()
        {
            // Only column 1, the ID text, is validated; null cells are skipped, and the first
            // invalid ID stops the check with a warning.
            for (int intIndex = 0; intIndex < dgrdAuthorID.RowCount; intIndex++)
            {
                if (dgrdAuthorID.Rows[intIndex].Cells[1].Value != null)
                {
                    string strAuthorIDTemp = (string)dgrdAuthorID.Rows[intIndex].Cells[1].Value;
                    if (CheckAuthorID(strAuthorIDTemp) == false)
                    {
                        CommonMessageBox.Show(_strTxterrmsgCheckAuthorID, _strTextMsgTitelAuthorID, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
            }

            // Same check for the Worktype grid, using CheckWorktypeID and its own message.
            for (int intIndex = 0; intIndex < dgrdWorktype.RowCount; intIndex++)
            {
                if (dgrdWorktype.Rows[intIndex].Cells[1].Value != null)
                {
                    string strWorkTypeTemp = (string)dgrdWorktype.Rows[intIndex].Cells[1].Value;
                    if (CheckWorktypeID(strWorkTypeTemp) == false)
                    {
                        CommonMessageBox.Show(_strTxterrmsgCheckWorktypeID, _strTextMsgTitelWorktypeID, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// AuthorID変更通知
        /// </summary>
        public void AuthorIDChangedNotify()
        {
            // Reloads the element and all controls from the cached device configuration.
            this.LoadOptions();
        }

        /// <summary>
        /// iGridKind 0 selects the Author ID grid and any other value the Worktype grid; every row
        /// except intSelRowIndex gets its check cell set to false, so clicking one box clears the
        /// others. SetValues with a one-element array sets only column 0 and leaves the ID text
        /// alone.
        /// </summary>
        private void Single_Check(int iGridKind, int intSelRowIndex)
        {
            if (iGridKind == 0)
            {
                for (int intIndex = 0; intIndex < dgrdAuthorID.RowCount; intIndex++)
                {
                    if (intIndex != intSelRowIndex)
                    {
                        dgrdAuthorID.Rows[intIndex].SetValues(new object[] { false });
                    }
                }
            }
            else
            {
                for (int intIndex = 0; intIndex < dgrdWorktype.RowCount; intIndex++)
                {
                    if (intIndex != intSelRowIndex)
                    {
                        dgrdWorktype.Rows[intIndex].SetValues(new object[] { false });
                    }
                }
            }
        }

        // 言語取得
        private void GetStrings()
        {
            // Strings are looked up by numeric key; the two warning titles below reuse keys 209
            // and 210, the same keys as the group captions.
            _strLblInformationText = _objVelvodorDataKeepDv.GetDataString(208);
            _strGrpAuthorIDText = _objVelvodorDataKeepDv.GetDataString(209);
            _strGrpWorktypeText = _objVelvodorDataKeepDv.GetDataString(210);
            _strGrpPriorityLevelText = _objVelvodorDataKeepDv.GetDataString(211);

            _strTxterrmsgCheckAuthorID = _objVelvodorDataKeepDv.GetDataString(323);
            _strTxterrmsgCheckWorktypeID = _objVelvodorDataKeepDv.GetDataString(324);
            _strTextMsgTitelAuthorID = _objVelvodorDataKeepDv.GetDataString(209);
            _strTextMsgTitelWorktypeID = _objVelvodorDataKeepDv.GetDataString(210);
            _strTxterrmsgErrorTitle = _objVelvodorDataKeepDv.GetDataString(189);
            _strTxterrmsgNotSetAuthorID = _objVelvodorDataKeepDv.GetDataString(65);
            _strTxterrmsgNotSetWorktype = _objVelvodorDataKeepDv.GetDataString(214); 

            _strTextMsgTitleAuthorIDSameName = _objVelvodorDataKeepDv.GetDataString(66);
            _strTextMsgAuthorIDSameName = _objVelvodorDataKeepDv.GetDataString(344);

            _strTextMsgTitleWorktypeSameName = _objVelvodorDataKeepDv.GetDataString(320);
            _strTextMsgWorktypeSameName = _objVelvodorDataKeepDv.GetDataString(345);
        }

        // テキスト設定
        private void SetControls()
        {
            lblInformation.Text = _strLblInformationText;
            grpAuthorID.Text = _strGrpAuthorIDText;
            grpWorktype.Text = _strGrpWorktypeText;
            grpPriorityLevel.Text = _strGrpPriorityLevelText;

            // dgrdAuthorID
            dgrdAuthorID.Columns.Clear();

            // Column 0 is the check box and column 1 the ID text; every other method indexes cells
            // by these positions, so the order must stay.
            DataGridViewColumn dgrdCol1 = new DataGridViewColumn();
            DataGridViewCheckBoxCell dgrdCell1 = new DataGridViewCheckBoxCell();

            DataGridViewCellStyle dgrdCelStyle1 = new DataGridViewCellStyle();
            // NullValue false makes a check cell with no value display as unchecked.
            dgrdCelStyle1.NullValue = false;
            dgrdCol1.DefaultCellStyle = dgrdCelStyle1;
            dgrdCol1.CellTemplate = dgrdCell1;
            dgrdCol1.Width = 20;
            dgrdAuthorID.Columns.Add(dgrdCol1);

            DataGridViewColumn dgrdCol2 = new DataGridViewColumn();
            DataGridViewTextBoxCell dgrdCell2 = new DataGridViewTextBoxCell();

            dgrdCol2.CellTemplate = dgrdCell2;
            // Widths 20 + 155 = 175 fit inside the grid's 178-pixel width, which has no scroll
            // bars.
            dgrdCol2.Width = 155;
            dgrdAuthorID.Columns.Add(dgrdCol2);

            // 行の追加禁止
            dgrdAuthorID.AllowUserToAddRows = false;

            // 行のサイズ変更禁止
            dgrdAuthorID.AllowUserToResizeRows = false;

            // 列のサイズ変更禁止
            dgrdAuthorID.AllowUserToResizeColumns = false;

            // Users edit a fixed set of ten rows, since adding rows is switched off above.
            dgrdAuthorID.RowCount = 10;



            // dgrdWorktype
            dgrdWorktype.Columns.Clear();

            DataGridViewColumn dgrdCol3 = new DataGridViewColumn();
            DataGridViewCheckBoxCell dgrdCell3 = new DataGridViewCheckBoxCell();

            DataGridViewCellStyle dgrdCelStyle3 = new DataGridViewCellStyle();
            dgrdCelStyle3.NullValue = false;
            dgrdCol3.DefaultCellStyle = dgrdCelStyle3;
            dgrdCol3.CellTemplate = dgrdCell3;
            dgrdCol3.Width = 20;
            dgrdWorktype.Columns.Add(dgrdCol3);

            DataGridViewColumn dgrdCol4 = new DataGridViewColumn();
            DataGridViewTextBoxCell dgrdCell4 = new DataGridViewTextBoxCell();

            dgrdCol4.CellTemplate = dgrdCell4;
            dgrdCol4.Width = 155;
            dgrdWorktype.Columns.Add(dgrdCol4);

            // 行の追加禁止
            dgrdWorktype.AllowUserToAddRows = false;

            // 行のサイズ変更禁止
            dgrdWorktype.AllowUserToResizeRows = false;

            // 列のサイズ変更禁止
            dgrdWorktype.AllowUserToResizeColumns = false;

            // Same fixed ten rows for the Worktype grid.
            dgrdWorktype.RowCount = 10;
        }

        /// <summary>
        /// Every row with non-empty text becomes a CfgDvId whose uiIdEnable is 1 when its box is
        /// checked. strCheckedItemID is the first non-empty ID at or after the first checked row,
        /// because blnChkFound stays set. Rows ("A", unchecked), ("", checked), ("B", unchecked)
        /// give the list A, B and the checked item "B".
        /// </summary>
        private void GetIDArrayFromDataGrid(DataGridView dgrdTarget, out System.Collections.ArrayList arrIdList, out string strCheckedItemID)
        {
            arrIdList = new System.Collections.ArrayList();
            strCheckedItemID = string.Empty;

            bool blnChkFound = false;

            for (int intRow = 0; intRow < dgrdTarget.RowCount; intRow++)
            {
                DataGridViewRow dgrdViewTemp = dgrdTarget.Rows[intRow];

                bool blnChecked = false;

                // A null check cell counts as unchecked.
                if (dgrdViewTemp.Cells[0].Value != null)
                {
                    if (Convert.ToBoolean(dgrdViewTemp.Cells[0].Value))
                    {
                        blnChecked = true;
                        // チェック済みのアイテムの最初のみをチェック項目とする
                        blnChkFound = true;
                    }
                }

                // テキストボックスが空の場合登録しない
                if (!string.IsNullOrEmpty((string)dgrdViewTemp.Cells[1].Value))
                {
                    CfgDvId cfgIdtemp = new CfgDvId();
                    cfgIdtemp.strId = (string)dgrdTarget.Rows[intRow].Cells[1].Value;
                    cfgIdtemp.uiIdEnable = Convert.ToUInt32(blnChecked);
                    arrIdList.Add(cfgIdtemp);

                    // 論理和であるため1つでも有効になっていれば、
                    if (blnChkFound && string.IsNullOrEmpty(strCheckedItemID))
                    {
                        // 代表値を登録
                        strCheckedItemID = cfgIdtemp.strId;
                        // The enable flag is set on the representative entry after that entry has
                        // been added to arrIdList.
                        cfgIdtemp.uiIdEnable = Convert.ToUInt32(true);
                    }
                }
            }
        }

        // 選択中デバイスID情報表示状態更新処理
        private void DataToControlDataGridView()
        {
            // The element's stored lists are handed to the grids' InitView to fill the rows.
            ArrayList arrListUC1 = _objCfgDvElmtTmpJobData.arrAuthorIdList;

            dgrdAuthorID.InitView(arrListUC1);

            ArrayList arrListUC2 = _objCfgDvElmtTmpJobData.arrWorkTypeIdList;

            dgrdWorktype.InitView(arrListUC2);
        }

        /// <summary>
        /// Only edits to column 1 are checked. "Author" selects the Author grid and any other
        /// string the Worktype grid. The edited ID is compared with column 1 of every other row; on
        /// a match the edited cell is emptied and an error shown. stdId is read once before the
        /// loop, so later rows are still compared with the text as it was before emptying.
        /// </summary>
        private void dgrdSameNameCheck(DataGridViewCellEventArgs e, string strIDtype)
        {
            if (e.ColumnIndex == 1)
            {
                if (strIDtype == "Author")
                {
                    string stdId = (string)dgrdAuthorID.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                    if (!string.IsNullOrEmpty(stdId))
                    {
                        for (int intRow = 0; intRow < dgrdAuthorID.RowCount; intRow++)
                        {
                            // 自分自信とは比較しない
                            // 自分自信はContentsChangeのタイミングによって比較すると誤りがおきる可能性あり
                            if (intRow != e.RowIndex)
                            {
                                string stdIdInDgrdDtat = (string)dgrdAuthorID.Rows[intRow].Cells[1].Value;
                                if (stdId == stdIdInDgrdDtat)
                                {
                                    // 値を消す
                                    dgrdAuthorID.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = string.Empty;

                                    CommonMessageBox.Show(_strTextMsgAuthorIDSameName, _strTextMsgTitleAuthorIDSameName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                    }
                }
                else
                {
                    string stdId = (string)dgrdWorktype.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                    if (!string.IsNullOrEmpty(stdId))
                    {
                        for (int intRow = 0; intRow < dgrdWorktype.RowCount; intRow++)
                        {
                            // 自分自信とは比較しない
                            // 自分自信はContentsChangeのタイミングによって比較すると誤りがおきる可能性あり
                            if (intRow != e.RowIndex)
                            {
                                string stdIdInDgrdDtat = (string)dgrdWorktype.Rows[intRow].Cells[1].Value;
                                if (stdId == stdIdInDgrdDtat)
                                {
                                    // 値を消す
                                    dgrdWorktype.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = string.Empty;

                                    CommonMessageBox.Show(_strTextMsgWorktypeSameName, _strTextMsgTitleWorktypeSameName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                    }
                }
            }
        }

        #region イベントメソッド

        /// <summary>
        /// 入力値変更（フォーカス移動で絶対ではない）イベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InputValue_Changed(Object sender, EventArgs e)
        {
            // Single_Check changes the other rows' check cells; the flag makes any call that
            // arrives while that is under way return at once.
            if (_blnInputValueChanging)
            {
                return;
            }

            this._blnInputValueChanging = true;

            DataGridView dgrdView;

            // Only the focused grid is handled, and only when its current cell is the check
            // column.
            if (dgrdAuthorID.Focused)
            {
                Point p = dgrdAuthorID.CurrentCellAddress;

                if (p.X == 0)
                {
                    this.Single_Check(0, dgrdAuthorID.CurrentCellAddress.Y);
                }
            }
            else if (dgrdWorktype.Focused)
            {
                Point p = dgrdWorktype.CurrentCellAddress;

                if (p.X == 0)
                {
                    this.Single_Check(1, dgrdWorktype.CurrentCellAddress.Y);
                }
            }

            this._blnInputValueChanging = false;

            // ApplySetting runs on every call that passes the guard, whichever cell changed.
            this.ApplySetting();

            // The cast holds because this handler is wired only to the two grids' events; a list
            // is marked for transfer only when its check column changed outside loading.
            if (!(_blnDataLoading))
            {
                dgrdView = (DataGridView)sender;

                if(dgrdView.Equals(dgrdAuthorID))
                {
                    Point p = dgrdView.CurrentCellAddress;
                    if (p.X == 0)
                    {
                        _blnAuthorIDListTransfer = true;
                    }
                }

                if (dgrdView.Equals(dgrdWorktype))
                {
                    if (dgrdView.CurrentCellAddress.X == 0)
                    {
                        _blnWorkTypeIDListTransfer = true;
                    }
                }
            }
        }

        private void CellValue_Changed(Object sender, DataGridViewCellEventArgs e)
        {
            // Every cell value change, including the emptying done by dgrdSameNameCheck, is
            // reported through ApplySetting.
            this.ApplySetting();
        }

        private void dgrdAuthorID_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            dgrdSameNameCheck(e, "Author");
        }

        private void dgrdWorktype_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            dgrdSameNameCheck(e, "Worktype");
        }

        /// <summary>
        /// dgrdAuthorID_EditingControlShowing attaches this to the editing text box, so typing in
        /// an Author ID cell marks that list for transfer.
        /// </summary>
        private void dgrdAuthorID_TextBox_TextChanged(object sender, EventArgs e)
        {
            // システムがフォームの初期化などで内部的にこのメソッドを呼ばないようにしないといけない
            if (!_blnDataLoading)
            {
                _blnAuthorIDListTransfer = true;
            }
        }

        private void dgrdWorktype_TextBox_TextChanged(object sender, EventArgs e)
        {
            // システムがフォームの初期化などで内部的にこのメソッドを呼ばないようにしないといけない
            if (!_blnDataLoading)
            {
                _blnWorkTypeIDListTransfer = true;
            }
        }

        /// <summary>
        /// ApplySetting always runs; the transfer flag is set only outside loading, so LoadOptions
        /// assigning Value leaves it alone.
        /// </summary>
        private void updwnPriorityLevel_ValueChanged(object sender, EventArgs e)
        {
            ApplySetting();

            NumericUpDown numTemp = (NumericUpDown)sender;

            // システムがフォームの初期化などで内部的にこのメソッドを呼ばないようにしないといけない
            if (!(_blnDataLoading) && numTemp.Equals(updwnPriorityLevel))
            {
                _blnPriorityLevelTransfer = true;
            }
        }

        /// <summary>
        /// Typed IDs are forced to upper case. The grid reuses its editing text box between cells,
        /// so the handler is removed first and attached again only when column 1 is edited, which
        /// keeps at most one subscription. While loading, no handler is attached.
        /// </summary>
        private void dgrdAuthorID_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                DataGridViewTextBoxEditingControl dgMyTextBox = (DataGridViewTextBoxEditingControl)e.Control;

                // 常に『TextChanged』を入力完了にイベント設定する。
                // KeyPressのタイミングでは前回値と差分が分かってしまうために、
                // テキストチェンジという手法を取った。
                dgMyTextBox.CharacterCasing = CharacterCasing.Upper;

                if (!(_blnDataLoading))
                {
                    dgMyTextBox.TextChanged -= new System.EventHandler(dgrdAuthorID_TextBox_TextChanged);

                    DataGridView dgrdView = (DataGridView)sender;

                    if (dgrdView.Equals(dgrdAuthorID))
                    {
                        if (dgrdView.CurrentCellAddress.X == 1)
                        {
                            dgMyTextBox.TextChanged += new System.EventHandler(dgrdAuthorID_TextBox_TextChanged);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same handling for the Worktype grid, with its own TextChanged handler.
        /// </summary>
        private void dgrdWorktype_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                DataGridViewTextBoxEditingControl dgMyTextBox = (DataGridViewTextBoxEditingControl)e.Control;

                // 常に『TextChanged』を入力完了にイベント設定する。
                // KeyPressのタイミングでは前回値と差分が分かってしまうために、
                // テキストチェンジという手法を取った。
                dgMyTextBox.CharacterCasing = CharacterCasing.Upper;

                if (!(_blnDataLoading))
                {
                    dgMyTextBox.TextChanged -= new System.EventHandler(dgrdWorktype_TextBox_TextChanged);

                    DataGridView dgrdView = (DataGridView)sender;

                    if (dgrdView.Equals(dgrdWorktype))
                    {
                        if (dgrdView.CurrentCellAddress.X == 1)
                        {
                            dgMyTextBox.TextChanged += new System.EventHandler(dgrdWorktype_TextBox_TextChanged);
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// (変更反映)コントロールグループアレイ初期化
        /// </summary>
        private void InitGroupApplyControlList()
        {
            // Registers the two grids and the spinner, in that order, in _listGroupApply.
            _listGroupApply = new GroupArrayList();
            _listGroupApply.Add(dgrdAuthorID);
            _listGroupApply.Add(dgrdWorktype);
            _listGroupApply.Add(updwnPriorityLevel);
        }

        /// <summary>
        /// (変更反映)Hashtableに全ID設定追加処理
        /// </summary>
        public override int AppendGroupApply(string keyParentName, System.Collections.Hashtable tbl)
        {
            // ハッシュテーブルキー追加
            string strKeyNameHash = keyParentName;

            // デバイス名
            dgrdAuthorID.DeviceNameKey = DeviceName;

            // The key joins the parent key, the device name and ".5": parent "Option" and device
            // "Rec1" give "Option.Rec1.5"; GroupApplyBase's result is returned unchanged.
            int iRet = GroupApplyBase(strKeyNameHash + "." + DeviceName + ".5", tbl);

            return iRet;
        }
    }
}
