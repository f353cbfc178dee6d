/*
 * Grids of device author or worktype IDs, where column 0 is an enable checkbox and column 1 is the
 * ID text. They record which IDs the user toggled, typed or cleared. OnCellValueChanged notes
 * checkbox changes by ID. OnEditingControlShowing hooks the ID editor so that edit_LostFocus can
 * record a new ID as true or a cleared ID as false. AppendApplyTable prefixes each ID with WhoAmI,
 * which the derived constructor sets to Author or WorkType.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using OptionManagement;

namespace OptionDialog
{
    public abstract class SCPDeviceJobDataGridView : DataGridView, ICheckingRecords
    {
        private SCPControlStatus _status = new SCPControlStatus();
        public SCPControlStatus Status { get { return _status; } set { _status = value; } }

       /// <summary>
       /// Set by any checkbox change made outside loading, and read by the author grid to report a
       /// changed default author ID. ResetApply clears it.
       /// </summary>
       protected bool _isChengeCheck = false; // 編集が直前に行われたか。

        public void ResetApply()
        {
            _isChengeCheck = false;
            Status.IsEdit = false;
            _editListItems.Clear();
        }

        /// <summary>
        /// Example: header H, grid Name g, WhoAmI Author and recorded ID A1 give H.g = true and
        /// H.Author/A1 with its recorded value.
        /// </summary>
        public virtual void AppendApplyTable(String keyHeader, System.Collections.Hashtable tbl)
        {
            if (_editListItems.Count > 0)
            {
                tbl.Add(keyHeader + "." + Name, true);
            }
            foreach (System.Collections.DictionaryEntry entry in _editListItems)
            {
                string key = WhoAmI + "/" + (string)entry.Key;
                tbl.Add(keyHeader + "." + key, entry.Value);
            }
        }

        System.Collections.Hashtable _editListItems = new System.Collections.Hashtable();
        protected enum DeviceJobDataType
        {
            Author,
            WorkType,
        }
        String _whoamI = String.Empty;

        protected String WhoAmI
        {
            get
            {
                return _whoamI;
            }
            set
            {
                _whoamI = value;
            }
        }

        int _SaveLatestCheckCurrentCellAddressY = -1; // 保存した行番号   複数セレクトに備え

        /// <summary>
        /// DataGridView の ThreeState プロパティ設定がターゲットとするセルの値がコミットされた時に発生するイベントです。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            // Outside loading, a change in the checkbox column records the current row's ID text
            // as true. If the ID cell holds something other than a string, such as null, only
            // _isChengeCheck is set.
            if (!Status.IsLoading)
            {
                Point hoge = CurrentCellAddress;
                if (hoge.X == 0)
                {
                    Object oName = Rows[CurrentCellAddress.Y].Cells[1].Value;
                    if (oName is string)
                    {
                        String name = (String)oName;
                        if (!_editListItems.ContainsKey(name))
                        {
                            _editListItems.Add(name, true);
                        }
                    }

                    _isChengeCheck = true;
                }
            }
            else
            {
                // ロード時

                Point hoge = CurrentCellAddress;
                if (hoge.X == 0)
                {
                    Object oCheck = Rows[CurrentCellAddress.Y].Cells[0].Value;
                    if (oCheck is Boolean)
                    {
                        if ((bool)oCheck)
                        {
                            _SaveLatestCheckCurrentCellAddressY = CurrentCellAddress.Y;
                        }
                    }
                }

            }
            base.OnCellValueChanged(e);
        }

        String _EditingName;
        Boolean _isEdit;

        /// <summary>
        /// The cast requires a text box editor. The handlers are removed first because the grid can
        /// hand back the same editing control. Without the removal, a handler would be attached
        /// again on each edit, and editors in other columns would keep reporting.
        /// </summary>
        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridViewTextBoxEditingControl textbox = (DataGridViewTextBoxEditingControl)e.Control;
                textbox.TextChanged -= new EventHandler(TextBox_TextChanged);
                textbox.LostFocus -= new EventHandler(edit_LostFocus);
            if (CurrentCellAddress.X == 1)
            {
                // Remembers the ID as it was before editing, so that clearing the cell can be
                // recorded as a removal of that ID.
                _EditingName = textbox.Text;
                _isEdit = false;

                textbox.TextChanged += new EventHandler(TextBox_TextChanged);
                textbox.LostFocus += new EventHandler(edit_LostFocus);
            }
            base.OnEditingControlShowing(e);
        }

        /// <summary>
        /// Runs only if the text changed after the editor opened. Editing A1 to B2 records B2 =
        /// true, and clearing A1 records A1 = false. Clearing an already empty cell records
        /// nothing. A rename does not record the old ID.
        /// </summary>
        void edit_LostFocus(object sender, EventArgs e)
        {
            if (_isEdit)
            {
                DataGridViewTextBoxEditingControl textbox = (DataGridViewTextBoxEditingControl)sender;

                Boolean isEdit = true;
                String key = null;
                // チェックを反転させる文字列を、先に削除する文字列にセットする。
                if (String.IsNullOrEmpty(textbox.Text))
                {
                    if (String.IsNullOrEmpty(_EditingName))
                    {
                        // 入力フォームが空の状態でロストフォーカスされた。
                        return;
                    }
                    isEdit = false;
                    key = _EditingName;
                }
                else
                {
                    isEdit = true;
                    key = textbox.Text;
                }

                // 既に記録されているか
                if (!_editListItems.ContainsKey(key))
                {
                    _editListItems.Add(key, isEdit);
                }
                else
                {
                    _editListItems[key] = isEdit;
                }
            }
        }

        void TextBox_TextChanged(object sender, EventArgs e)
        {
            _isEdit = true;
        }

        //グリッドに反映
        public void InitView(System.Collections.ArrayList array)
        {
            // Fills the rows in order from array, which must hold CfgDvId items. Rows beyond the
            // array's length are unchecked and emptied, and array items beyond RowCount are
            // ignored. If Status.IsLoading is not set, these value changes pass through
            // OnCellValueChanged and may be recorded as user edits.
            for (int index = 0; index < RowCount; index++)
            {
                if (index < array.Count)
                {
                    CfgDvId Author = (CfgDvId)array[index];
                    //ACTIVEかどうか　表示するならtrue
                    Rows[index].Cells[0].Value = Convert.ToBoolean(Author.uiIdEnable);
                    //IDをセット
                    Rows[index].Cells[1].Value = Author.strId;
                }
                else
                {
                    Rows[index].Cells[0].Value = false;
                    //IDをセット
                    Rows[index].Cells[1].Value = String.Empty;
                }
            }
        }
    }

    /// <summary>
    /// An author grid that also reports DEVICE.DeviceNameKey.1.txtAuthorID whenever a checkbox
    /// changed after the last ResetApply.
    /// </summary>
    class SCPDeviceJobAuthorDataGridView : SCPDeviceJobDataGridView
    {
        private int _windowNo = 1;

        public SCPDeviceJobAuthorDataGridView()
        {
            WhoAmI = DeviceJobDataType.Author.ToString();
        }

        /// <summary>
        /// The device key is added first, and only if it is absent. The base entries are added
        /// after it.
        /// </summary>
        public override void AppendApplyTable(String keyHeader, System.Collections.Hashtable tbl)
        {
            if (IsChangeDefaultAuthorID())
            {
                String key = "DEVICE."+DeviceNameKey+".1.txtAuthorID";
                if (!tbl.ContainsKey(key))
                {
                    tbl.Add(key, true);
                }
            }

            base.AppendApplyTable(keyHeader, tbl);
        }

        // デフォルトのIDが変更されたか
        private Boolean IsChangeDefaultAuthorID()
        {
            return _isChengeCheck;
        }

        private String _deviceNameKey = String.Empty;
        public String DeviceNameKey
        {
            get
            {
                return _deviceNameKey;
            }
            set
            {
                _deviceNameKey = value;
            }
        }


        public int WindowNo
        {
            get
            {
                return _windowNo;
            }
            set
            {
                _windowNo = value;
            }
        }
    }

    /// <summary>
    /// A worktype grid that keeps the base behaviour and uses WorkType as the key prefix.
    /// </summary>
    class SCPDeviceJobWorktypeDataGridView : SCPDeviceJobDataGridView
    {
        public SCPDeviceJobWorktypeDataGridView()
        {
            WhoAmI = DeviceJobDataType.WorkType.ToString();
        }
    }
}   
