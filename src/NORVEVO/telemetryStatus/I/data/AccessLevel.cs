namespace NORVEVO.telemetryStatus.I.data
{
    /// <summary>
    /// (All available user level)
    /// </summary>
    public enum AccessLevel
    {
        /// <summary>
        /// Basic through Expert take the values 0, 1 and 2.
        /// </summary>
        Basic,
        Advanced ,
        Expert   ,
        /// <summary>
        /// Set to 9 on purpose, apart from the ordered levels.
        /// </summary>
        NotAvailable = 9
    }
}
