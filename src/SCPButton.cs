/*
 * A button that takes part in the apply-table protocol. AppendApplyTable adds keyHeader.Name with
 * the value true when Status marks the button as edited or locked. ResetApply clears the edited
 * mark.
 */
using System;
using System.Windows.Forms;

namespace OptionDialog
{
    class SCPButton : Button, ICheckingRecords
    {
        private SCPControlStatus _status = new SCPControlStatus();
        public SCPControlStatus Status { get { return _status; } set { _status = value; } }

        /// <summary>
        /// A click only passes through to the base class. It does not set Status.IsEdit, so that
        /// flag changes only through the public Status object.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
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
