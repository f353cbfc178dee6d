/*
 * A track bar that treats user scrolling outside loading as an edit. It reports keyHeader.Name to
 * the apply table when edited or locked.
 */
using System;
using System.Windows.Forms;

namespace OptionDialog
{
    class SCPTrackBar : TrackBar, ICheckingRecords
    {
        private SCPControlStatus _status = new SCPControlStatus();
        public SCPControlStatus Status { get { return _status; } set { _status = value; } }

        /// <summary>
        /// Scroll is raised when the slider is moved with the mouse or keyboard, not when Value is
        /// set in code, so a value changed in code does not mark the control as edited.
        /// </summary>
        protected override void OnScroll(EventArgs e)
        {
            if (!Status.IsLoading)
            {
                Status.IsEdit = true;
            }
            base.OnScroll(e);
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
