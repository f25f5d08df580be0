/*
 * Describes a notice-list response: result code, message and date, plus a data block whose
 * noticeList holds NoticeList rows.
 */
using System.Collections.Generic;
namespace Palladium.Entities
{
    public class NoticeListData
    {
        public List<NoticeList> noticeList { get; set; }
    }

    public class KenyaGetNoticListResponseEntity
    {
        public string resultCd { get; set; }
        public string resultMsg { get; set; }
        public string resultDt { get; set; }
        public NoticeListData data { get; set; }
    }
}
