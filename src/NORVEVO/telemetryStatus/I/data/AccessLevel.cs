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
        /// Logged and plotted but not shown in the tables; above Expert, below NotAvailable.
        /// </summary>
        Unattended,
        /// <summary>
        /// Accepted in the level columns; a setting with this level is treated as Advanced.
        /// </summary>
        Unspecified,
        /// <summary>
        /// Set to 9 on purpose, apart from the ordered levels.
        /// </summary>
        NotAvailable = 9
    }
}
