/*
 * Carries one report row of order header figures, a part line with quantities and on-hand stock,
 * and transfer and location data, all as plain properties outside BaseEntity. Remain, Remain2 and
 * Remain3 are three independent decimals that nothing here relates. Its DateTime fields are not
 * nullable, so a row built without dates holds DateTime.MinValue rather than an empty value.
 */
using System;
namespace Palladium.Entities.Warehouse
{
    public class RptOSOAllOrdersEntity
    {
        public string strOrdDocID
        { get; set; }

        public DateTime dteJournalDate
        { get; set; }

        public DateTime dteRequired
        { get; set; }
        public Decimal decTotal
        { get; set; }

        public Decimal Remain
        { get; set; }
        public Decimal Remain2
        { get; set; }

        public Decimal DocumentDisc
        { get; set; }

        public Decimal Tax
        { get; set; }

        public string CustLocName
        { get; set; }

        public string strCustDesc
        { get; set; }

        public Decimal decSubTotal
        { get; set; }

        public Decimal Remain3
        { get; set; }

        public string strPartNumber
        { get; set; }

        public Decimal decQty
        { get; set; }

        public Decimal decQtyRemaining
        { get; set; }

        public string strPartDesc
        { get; set; }
        public Decimal decSumOnHand
        { get; set; }

        public string strInvTrfOrdDocID
        { get; set; }

        public DateTime dteReceivingDate
        { get; set; }

        public string strLocName
        { get; set; }
        public string strDesc
        { get; set; }
    }
}
