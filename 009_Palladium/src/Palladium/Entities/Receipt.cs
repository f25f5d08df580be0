namespace Palladium.Entities
{
    /// <summary>
    /// The receipt part of an eTIMS sale.
    /// </summary>
    public class Receipt
    {
        public string prchrAcptcYn { get; set; }
        public int rptNo { get; set; }
    }
}
