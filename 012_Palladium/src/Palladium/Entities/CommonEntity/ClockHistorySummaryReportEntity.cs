/*
 * Summary report row per user and login date, with nullable time in and time out. TotalHour and
 * TotalBreak are kept as preformatted strings rather than numbers. FromDate and ToDate carry the
 * report range.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Palladium.Entities.CommonEntity
{
   public class ClockHistorySummaryReportEntity
    {
        public string strUserName { get; set; }
        public string strName { get; set; }
        public DateTime? LoginDate { get; set; }
        public DateTime? dteTimeIn { get; set; }         
        public string TotalHour { get; set; }  
        public string TotalBreak { get; set; }  
        public DateTime? dteTimeOut { get; set; }

        public DateTime? FromDate { get; set; }
        public DateTime? ToDate { get; set; }

        public string Companyname { get; set; }

    }
}
