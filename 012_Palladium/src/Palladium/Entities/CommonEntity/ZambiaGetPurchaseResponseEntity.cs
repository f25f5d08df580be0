/*
 * Models a purchase lookup reply as nested plain objects: a result code, message and date string,
 * then data holding a saleList, with each SaleList carrying header amounts and its own itemList.
 * None of the lists starts initialized, so data, saleList and itemList can each be null.
 */
using System;
using System.Collections.Generic;

namespace Palladium.Entities.CommonEntity
{
    public class ZambiaGetPurchaseResponseEntity
    {
        public string resultCd { get; set; }
        public string resultMsg { get; set; }
        public string resultDt { get; set; }
        public GetPurchaseData data { get; set; }
    }

    public class GetPurchaseData
    {
        public List<SaleList> saleList { get; set; }
    }

    public class SaleList
    {
        public string spplrTpin { get; set; }
        public string spplrNm { get; set; }
        public string spplrBhfId { get; set; }
        public int spplrInvcNo { get; set; }
        public string rcptTyCd { get; set; }
        public string pmtTyCd { get; set; }
        /// <summary>
        /// cfmDt and stockRlsDt are nullable, so an absent value stays null instead of
        /// DateTime.MinValue, while salesDt remains an unparsed string.
        /// </summary>
        public DateTime? cfmDt { get; set; }
        public string salesDt { get; set; }
        public DateTime? stockRlsDt { get; set; }
        public int totItemCnt { get; set; }
        public decimal totTaxblAmt { get; set; }
        public decimal totTaxAmt { get; set; }
        public decimal totAmt { get; set; }
        public string remark { get; set; }
        public List<PurchasesItemList> itemList { get; set; }
    }
}
