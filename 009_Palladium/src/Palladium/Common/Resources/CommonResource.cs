namespace Palladium.Common.Resources
{
    /// <summary>
    /// SQL text the point-of-sale terminal setup runs against a terminal's own server.
    /// </summary>
    public static class CommonResource
    {
        /// <summary>
        /// Restores the offline terminal database (mivezaOfflinePOS) from the backup file at @Path.
        /// </summary>
        public const string CopyOfflineTerminalDBfromDisc =
            "RESTORE DATABASE [mivezaOfflinePOS] FROM DISK = @Path WITH REPLACE";
    }
}
