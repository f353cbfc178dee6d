using System.Windows.Forms;

namespace OptionDialog
{
    /// <summary>
    /// Lock box of a setting: checked means the setting is locked for the profiles below.
    /// </summary>
    class SCPLockCheckBox : CheckBox
    {
    }
}
