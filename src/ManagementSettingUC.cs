namespace OptionDialog
{
    /// <summary>
    /// The sub-categories of a page that the help names; the page itself is not part of this dialog.
    /// </summary>
    public class ManagementSettingUC
    {
        public enum SubCategoryType
        {
            Permission, Logging, SoftwareUpdate, FirmwareUpdate, DeviceDetector
        }
    }
}
