namespace Palladium.Model
{
    /// <summary>
    /// A row of a customer's statement as GetWebstoreCustomerStatement returns it: the document
    /// and its amount in each ageing period.
    /// </summary>
    public class tblCustomerStatRpt
    {
        public string DocNumber { get; set; }
        public decimal Amount1 { get; set; }
        public decimal Amount2 { get; set; }
        public decimal Amount3 { get; set; }
        public decimal Amount4 { get; set; }
        public decimal Amount5 { get; set; }
        public decimal AmountTotal { get; set; }
    }
}
