/*
 * One row of a user's clock history with login date, time in, break start and end, and time out.
 * Each is nullable, so a step not yet recorded stays null. A date range and a company name are
 * carried alongside.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Palladium.Entities.CommonEntity
{
    public class ClockHistoryEntity
    {
        public string strUserName { get; set; }
        public string strName { get; set; }
        public DateTime? dteLoginDate { get; set; }
        public DateTime? dteTimeIn { get; set; }
        public DateTime? dteStartBreak { get; set; }
        public DateTime? dteEndBreak { get; set; }
        public DateTime? dteTimeOut { get; set; }

        /// <summary>
        /// Shown as a date only, as two-digit day, two-digit month and four-digit year joined by
        /// hyphens.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MM-yyyy}")]
        public DateTime? FromDate { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MM-yyyy}")]
        public DateTime? ToDate { get; set; }

        public string Companyname { get; set; }

    }
}
