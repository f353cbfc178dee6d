namespace OptionDialog
{
    /// <summary>
    /// State shared by the pages.
    /// </summary>
    internal static class Flags
    {
        /// <summary>
        /// True while a page loads its settings.
        /// </summary>
        public static bool NowLoading = false;
    }
}
