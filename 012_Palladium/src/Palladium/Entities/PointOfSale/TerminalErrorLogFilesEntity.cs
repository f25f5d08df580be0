using System;
using System.ComponentModel.DataAnnotations;

namespace Palladium.Entities.PointOfSale
{
    /// <summary>
    /// A terminal error log file with the date it covers.
    /// </summary>
    public class TerminalErrorLogFilesEntity
    {
        /// <summary>
        /// Log Date
        /// </summary>
        public DateTime LogDate { get; set; }

        /// <summary>
        /// LogFile
        /// </summary>
        public string LogFile { get; set; }
    }
}
