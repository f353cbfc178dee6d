namespace OptionDialog
{
    /// <summary>
    /// The sub-categories of a page that the help names; the page itself is not part of this dialog.
    /// </summary>
    public class UserSettingsSettingUC
    {
        public enum SubCategoryType
        {
            General, Keybord, PlaybackControl, TranscribeBar
        }
    }
}
