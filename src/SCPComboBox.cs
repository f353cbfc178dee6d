/*
 * A combo box that marks itself as edited on text changes made outside loading. It reports
 * keyHeader.Name to the apply table when edited or locked.
 */
using System;
using System.Windows.Forms;

namespace OptionDialog
{
    class SCPComboBox : ComboBox, ICheckingRecords
    {
        private SCPControlStatus _status = new SCPControlStatus();
        public SCPControlStatus Status { get { return _status; } set { _status = value; } }

        protected override void OnTextChanged(EventArgs e)
        {
            // Text set while Status.IsLoading is true is treated as loaded data, not a user edit,
            // so IsEdit stays unchanged.
            if (!Status.IsLoading)
            {
                Status.IsEdit = true;
            }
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
