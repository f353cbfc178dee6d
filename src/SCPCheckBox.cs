/*
 * Marks its Status as edited when the check state changes while Status.IsLoading is false, so code
 * that fills it under IsLoading leaves no mark. AppendApplyTable adds this box to a table if it
 * was edited or is locked, and ResetApply clears the edit mark.
 */
using System;
using System.Windows.Forms;

namespace OptionDialog
{
    /// <summary>
    /// Check box that marks an edit when its check state changes outside loading.
    /// </summary>
    class SCPCheckBox : CheckBox, ICheckingRecords
    {
        private SCPControlStatus _status = new SCPControlStatus();
        public SCPControlStatus Status { get { return _status; } set { _status = value; } }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (!Status.IsLoading)
            {
                Status.IsEdit = true;
            }
            // The mark is set before base raises CheckedChanged, so handlers already see IsEdit.
            base.OnCheckedChanged(e);
        }

        #region ICheckingRecords メンバ
        public void ResetApply()
        {
            Status.IsEdit = false;
        }

        public void AppendApplyTable(String keyHeader, System.Collections.Hashtable tbl)
        {
            if (Status.IsEdit || Status.IsLocked)
            {
                // Hashtable.Add throws on a duplicate key, so each name may appear only once per
                // table, for example "Page.chkName".
                tbl.Add(keyHeader + "." + Name, true);
            }
        }
        #endregion
    }
}
