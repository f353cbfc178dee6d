using System.Windows.Forms;

namespace OptionDialog
{
    /// <summary>
    /// Multi-line text box that wraps its text at any character.
    /// </summary>
    class CharWrapTextBox : TextBox
    {
        public CharWrapTextBox()
        {
            this.Multiline = true;
            this.WordWrap = true;
        }
    }
}
