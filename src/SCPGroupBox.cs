/*
 * Hooks the CheckedChanged event of each radio button added directly to the box. While
 * Status.IsLoading is false, any of those changes marks the box as edited. AppendApplyTable and
 * ResetApply then report and clear that mark for the whole group.
 */
using System;
using System.Windows.Forms;

namespace OptionDialog
{
    /// <summary>
    /// Group box that marks an edit when one of its radio buttons is checked outside loading.
    /// </summary>
    class SCPGroupBox : GroupBox, ICheckingRecords
    {
        private SCPControlStatus _status = new SCPControlStatus();
        public SCPControlStatus Status { get { return _status; } set { _status = value; } }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // Radio buttons inside a nested container are not direct children, so they are not
            // hooked.
            if (e.Control is RadioButton)
            {
                ((RadioButton)e.Control).CheckedChanged += new EventHandler(Radio_CheckedChanged);
            }
        }

        private void Radio_CheckedChanged(object sender, EventArgs e)
        {
            if (!Status.IsLoading)
            {
                // Switching radio buttons raises CheckedChanged on the one unchecked and the one
                // checked, and both calls set the same mark.
                Status.IsEdit = true;
            }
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
                // A duplicate key makes Hashtable.Add throw, so the same keyHeader and Name must
                // not reach one table twice.
                tbl.Add(keyHeader + "." + Name, true);
            }
        }
        #endregion
    }
}
