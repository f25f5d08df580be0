/*
 * Holds one SMS log row: sender, entry time, cell number, message and a reply flag, each plainly
 * settable.
 */
using System;

namespace Palladium.Entities.SMS
{
    public class RptSMSLogEntity
    {
        public string strSentBy { get; set; }

        public DateTime dteEntered { get; set; }

        public string strCellNumber { get; set; }

        public string strMessage { get; set; }

        public Boolean bitReply { get; set; }
    }
}
