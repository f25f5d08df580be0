/*
 * A printable row of the cash drawers list. It holds the drawer name, five int-prefixed fields
 * each followed by a description, and an optional department. The int-prefixed fields are strings.
 */
using System;

namespace Palladium.Entities.PointOfSale
{
    public class RptCashDrawersListPrintEntity
    {
        public string strDrawerName { get; set; }

        public string intCashCheq { get; set; }
        public string strDesc2 { get; set; }

        public string intCreditCard { get; set; }
        public string strDesc4 { get; set; }
        
        public string intCoupGift { get; set; }
        public string strDesc6 { get; set; }

        public string intOverShort { get; set; }
        public string strDesc8 { get; set; }

        public string intPettyCash { get; set; }
        public string strDesc10 { get; set; }

        public Int32? intDept { get; set; }
    }
}
