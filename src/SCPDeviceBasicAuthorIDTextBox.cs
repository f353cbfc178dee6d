/*
 * An author-ID text box for a device page. Besides the base text-box entry, it records author-ID
 * changes for two specific device keys. It relies on SCPTextBox keeping _loadText (the text seen
 * during loading) and _latestText (the most recent text). With these it can mark the old ID as
 * removed and the new ID as added.
 */
using System;
using OptionManagement;

namespace OptionDialog
{
    class SCPDeviceBasicAuthorIDTextBox : SCPTextBox
    {
        public override void AppendApplyTable(String keyHeader, System.Collections.Hashtable tbl)
        {
            if (Status.IsEdit)
            {
                String keyString;
                // For any other device key, only the base keyHeader.Name entry is written.
                if ((DeviceNameKey == "DS-4000") ||
                    (DeviceNameKey == "DS-3300"))
                {
                    // Example: with DeviceNameKey D, a loaded ID A1 changed to B2 gives
                    // DEVICE.D.5.Author/A1 = false and DEVICE.D.5.Author/B2 = true. The old ID is
                    // written first, so if both texts are equal, the later true wins.
                    if (!String.IsNullOrEmpty(_loadText))
                    {
                        String strID = _loadText;
                        keyString = "DEVICE."+DeviceNameKey+".5.Author/" + strID;
                        if (!tbl.ContainsKey(keyString))
                        {
                            tbl.Add(keyString, false);
                        }
                        else
                        {
                            tbl[keyString] = false;
                        }
                    }


                    if (!String.IsNullOrEmpty(_latestText))
                    {
                        String strID = _latestText;
                        keyString = "DEVICE." + DeviceNameKey + ".5.Author/" + strID;
                        if (!tbl.ContainsKey(keyString))
                        {
                            tbl.Add(keyString, true);
                        }
                        else
                        {
                            tbl[keyString] = true;
                        }
                    }

                    // This marker is written whenever the box is edited on these devices, even if
                    // both texts are empty. An existing entry keeps its value.
                    keyString = "DEVICE." + DeviceNameKey + ".5.dgrdAuthorID";
                    if (!tbl.ContainsKey(keyString))
                    {
                        tbl.Add(keyString, true);
                    }
                }
            }
            base.AppendApplyTable(keyHeader, tbl);
        }

        private String _deviceNameKey = String.Empty;
        public String DeviceNameKey
        {
            get
            {
                return _deviceNameKey;
            }
            set
            {
                _deviceNameKey = value;
            }
        }
    }
}
