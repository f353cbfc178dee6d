/*
 * A panel that watches the radio buttons placed in it and marks itself as edited when any of their
 * checked states changes. It reports keyHeader.Name to the apply table when edited or locked.
 */
using System;
using System.Windows.Forms;

namespace OptionDialog
{
    class SCPRadioPanel : Panel, ICheckingRecords
    {
        private SCPControlStatus _status = new SCPControlStatus();
        public SCPControlStatus Status { get { return _status; } set { _status = value; } }

        /// <summary>
        /// Hooks are attached per child as it is added and removed, so only direct child radio
        /// buttons are watched. Radio buttons inside a further container are not watched.
        /// </summary>
        public SCPRadioPanel()
        {
            ControlRemoved += new ControlEventHandler(Control_Removed);
            ControlAdded += new ControlEventHandler(Control_Added);
        }

        void Control_Added(object sender, ControlEventArgs e)
        {
            if (e.Control is RadioButton)
            {
                RadioButton control = (RadioButton)e.Control;
                control.CheckedChanged += new EventHandler(radio_CheckedChanged);
            }
        }

        void Control_Removed(object sender, ControlEventArgs e)
        {
            if (e.Control is RadioButton)
            {
                RadioButton control = (RadioButton)e.Control;
                // Removing a handler through a new delegate works because delegates to the same
                // method and target compare equal.
                control.CheckedChanged -= new EventHandler(radio_CheckedChanged);
            }
        }

        /// <summary>
        /// This fires for both the button turned off and the one turned on. It also fires while
        /// loading, since IsLoading is not checked.
        /// </summary>
        void radio_CheckedChanged(object sender, EventArgs e)
        {
            Status.IsEdit = true;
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
