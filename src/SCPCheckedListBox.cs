/*
 * A checked list box that remembers which string items were checked or unchecked since the last
 * ResetApply. OnItemCheck collects the item texts into _editListItems while not loading.
 * AppendApplyTable then writes either a lock marker alone, or a @TransferValue marker followed by
 * one keyHeader.Name.item entry per touched item.
 */
using System;
using System.Windows.Forms;

namespace OptionDialog
{
    class SCPCheckedListBox : CheckedListBox, ICheckingRecords
    {
        private SCPControlStatus _status = new SCPControlStatus();
        public SCPControlStatus Status { get { return _status; } set { _status = value; } }
        System.Collections.Hashtable _editListItems = new System.Collections.Hashtable();

        #region ICheckingRecords メンバ
        public void ResetApply()
        {
            Status.IsEdit = false;
            _editListItems.Clear();
        }

        public void AppendApplyTable(String keyHeader, System.Collections.Hashtable tbl)
        {
            // A locked list reports only keyHeader.Name@Lock and skips its item entries.
            // Hashtable.Add throws if a key is already in tbl, so each list can be appended only
            // once per table.
            if (Status.IsLocked)
            {
                tbl.Add(keyHeader + "." + Name + "@Lock", true);
                return;
            }

            if (_editListItems.Count > 0)
            {
                tbl.Add(keyHeader + "." + Name + "@TransferValue", true);
            }

            foreach (System.Collections.DictionaryEntry entry in _editListItems)
            {
                tbl.Add(keyHeader + "." + Name + "." + entry.Key, entry.Value);
            }
        }
        #endregion

        /// <summary>
        /// Only string items are recorded. The stored value is true whether the item was checked or
        /// unchecked, and toggling the same item again keeps a single entry.
        /// </summary>
        protected override void OnItemCheck(ItemCheckEventArgs ice)
        {
            if (!Status.IsLoading)
            {
                Object item = Items[ice.Index];
                if (item is string)
                {
                    String item_string = (String)item;
                    if (!_editListItems.ContainsKey(item_string))
                    {
                        _editListItems.Add(item_string, true);
                    }
                }
                Status.IsEdit = true;
            }
            base.OnItemCheck(ice);
        }
    }
}
