/*
 * A text box that keeps the text seen during loading and the latest text for derived classes. It
 * marks every text change as an edit and reports keyHeader.Name to the apply table when edited or
 * locked.
 */
using System;
using System.Windows.Forms;
using OptionManagement;
namespace OptionDialog
{
    class SCPTextBox : TextBox, ICheckingRecords
    {
        private SCPControlStatus _status = new SCPControlStatus();
        public SCPControlStatus Status { get { return _status; } set { _status = value; } }

        protected String _latestText = String.Empty;
        protected String _loadText = String.Empty;

        /// <summary>
        /// During loading, both fields take the text; afterwards only _latestText follows it.
        /// IsEdit is set even while loading, so loaded text counts as an edit until ResetApply
        /// runs.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            if (Status.IsLoading)
            {
                _loadText = this.Text;
            }
            _latestText = this.Text;
            Status.IsEdit = true;
            base.OnTextChanged(e);
        }

        #region ICheckingRecords メンバ
        public void ResetApply()
        {
            Status.IsEdit = false;
        }

        public virtual void AppendApplyTable(String keyHeader, System.Collections.Hashtable tbl)
        {
            if (Status.IsEdit || Status.IsLocked)
            {
                tbl.Add(keyHeader + "." + Name, true); 
            }
        }
        #endregion
    }

}
