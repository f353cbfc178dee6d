namespace OptionDialog
{
    /// <summary>
    /// Yes / No list of a YesNoType property.
    /// </summary>
    internal class ComboBoxYesNoTypeConverterClass : System.ComponentModel.EnumConverter
    {
        public ComboBoxYesNoTypeConverterClass()
            : base(typeof(YesNoType))
        {
        }
    }
}
