/*
 * A character-wrapping text box that records any text change as an edit. It reports itself to the
 * apply table as keyHeader.Name when edited or locked.
 */
using System;
using System.Windows.Forms;

namespace OptionDialog
{
    class SCPCharWrapTextBox : CharWrapTextBox, ICheckingRecords
    {
        private SCPControlStatus _status = new SCPControlStatus();
        public SCPControlStatus Status { get { return _status; } set { _status = value; } }

        /// <summary>
        /// IsEdit is set even while Status.IsLoading is true, so text placed in the box during
        /// loading also counts as an edit until ResetApply runs.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            Status.IsEdit = true;
            base.OnTextChanged(e);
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
                tbl.Add(keyHeader + "." + Name, true); 
            }
        }
        #endregion
    }
}
