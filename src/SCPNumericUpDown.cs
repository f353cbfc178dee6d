/*
 * A numeric up-down that marks itself as edited on every value change, including changes made
 * while loading. It reports keyHeader.Name to the apply table when edited or locked.
 */
using System;
using System.Windows.Forms;

namespace OptionDialog
{
    class SCPNumericUpDown : NumericUpDown, ICheckingRecords
    {
        private SCPControlStatus _status = new SCPControlStatus();
        public SCPControlStatus Status { get { return _status; } set { _status = value; } }

        /// <summary>
        /// There is no IsLoading check here, so a Value set in code counts as an edit until
        /// ResetApply clears it.
        /// </summary>
        protected override void OnChanged(object source, EventArgs e)
        {
            Status.IsEdit = true;
            base.OnChanged(source, e);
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
