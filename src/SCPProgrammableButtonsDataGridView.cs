/*
 * A grid for programmable button assignments that records edited cells in a 4 by 4 bit table.
 * EditPostion marks a cell and ResetApply clears all marks. AppendApplyTable reads each public
 * property of the nested table by reflection. It writes keyHeader.property for each marked cell,
 * or for every property when the grid is edited.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace OptionDialog
{
    class SCPProgrammableButtonsDataGridView : DataGridView, ICheckingRecords
    {
        #region ICheckingRecords メンバ
        private SCPControlStatus _status = new SCPControlStatus();
        public SCPControlStatus Status { get { return _status; } set { _status = value; } }

        public void ResetApply()
        {
            Status.IsEdit = false;
            _buttons.Reset();
        }

        public void AppendApplyTable(String keyHeader, System.Collections.Hashtable tbl)
        {
            if(Status.IsLocked)
            {
                tbl.Add(keyHeader + "." + Name + "@Lock", true);
                return;
            }
            Type type = _buttons.GetType();
            System.Reflection.PropertyInfo[] proparty = type.GetProperties();
            foreach (System.Reflection.PropertyInfo p in proparty)
            {
                bool del = (bool)type.InvokeMember(        
                    p.Name,
                    System.Reflection.BindingFlags.GetProperty,
                    null,
                    _buttons,
                    null
                );
                if (del || Status.IsLocked || Status.IsEdit)
                {
                    tbl.Add(keyHeader + "." + p.Name, true); 
                }
            }
        }
        #endregion

        private SCPProgrammableButtonsTable _buttons = new SCPProgrammableButtonsTable();

        /// <summary>
        /// Only rows 0 to 3 with columns 1 to 3 map to a property. Column 0 marks are stored but
        /// never reported. Values outside 0 to 3 either land on another cell or fall outside the 16
        /// bits and throw.
        /// </summary>
        public void EditPostion(int row, int col)
        {
            _buttons.Set(row, col, true);
        }

        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
        {
            e.Cancel = true;
            base.OnDataError(displayErrorDialogIfNoHandler, e);
        }
        /// <summary>
        /// The bits are row-major at index row * 4 + col, so row 2, column 1 is bit 9. Properties
        /// name the cells by row (New, Stop, Rec and Play for rows 0 to 3) and by column (F1 to F3
        /// for columns 1 to 3).
        /// </summary>
        private class SCPProgrammableButtonsTable
        {
            private const int MAXROW = 4;
            private const int MAXCOL = 4;
            private BitArray _table = new BitArray(MAXROW*MAXCOL);

            public bool NewF1
            {
                set { Set(0,1, value); }
                get { return Get(0, 1); }
            }
            public bool StopF1
            {
                set { Set(1, 1, value); }
                get { return Get(1, 1); }
            }
            public bool RecF1
            {
                set { Set(2, 1, value); }
                get { return Get(2, 1); }
            }
            public bool PlayF1
            {
                set { Set(3, 1, value); }
                get { return Get(3, 1); }
            }
            public bool NewF2
            {
                set { Set(0, 2, value); }
                get { return Get(0, 2); }
            }
            public bool StopF2
            {
                set { Set(1, 2, value); }
                get { return Get(1, 2); }
            }
            public bool RecF2
            {
                set { Set(2, 2, value); }
                get { return Get(2, 2); }
            }
            public bool PlayF2
            {
                set { Set(3, 2, value); }
                get { return Get(3, 2); }
            }
            public bool NewF3
            {
                set { Set(0, 3, value); }
                get { return Get(0, 3); }
            }
            public bool StopF3
            {
                set { Set(1, 3, value); }
                get { return Get(1, 3); }
            }
            public bool RecF3
            {
                set { Set(2, 3, value); }
                get { return Get(2, 3); }
            }
            public bool PlayF3
            {
                set { Set(3, 3, value); }
                get { return Get(3, 3); }
            }

                
            public void Set(int row, int col, bool value)
            {
                _table[row*MAXCOL+col] = value;
            }
            public bool Get(int row, int col)
            {
                return _table[row * MAXCOL + col];
            }

            /// <summary>
            /// Replaces the array instead of clearing it, and a new BitArray starts with all bits
            /// false.
            /// </summary>
            public void Reset()
            {
                _table = new BitArray(MAXROW * MAXCOL);
            }
        };
    }
}
