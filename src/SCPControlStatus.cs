namespace OptionDialog
{
    /// <summary>
    /// Edit state of a page control: edited, loading, locked.
    /// </summary>
    public class SCPControlStatus
    {
        public bool IsEdit { get; set; }
        public bool IsLoading { get; set; }
        public bool IsLocked { get; set; }
    }
}
