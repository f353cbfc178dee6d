namespace OptionDialog
{
    /// <summary>
    /// Unit of a cleaning or purge period. The values are the unit codes of FDComClass.ConvUnit.
    /// </summary>
    public enum FolderPeriodUnit : uint
    {
        Month = 1,
        Week = 2,
        Day = 3
    }
}
