/*
 * Holds one dimension value for a document line. It carries the document ID, three int positions
 * (DocLineNo, DimLineNo and DimColNo), a heading and two flags, and has no base class.
 */
namespace Palladium.Entities
{
    public class InvoiceDocDimensionsEntity
    {
        #region Constructor

        public InvoiceDocDimensionsEntity()
        {

        }

        #endregion Constructor

        #region Properties

        public string InvDocID { get; set; }
        public int DocLineNo { get; set; }
        public int DimLineNo { get; set; }
        public int DimColNo { get; set; }
        public decimal Value { get; set; }
        public string DimColHeading { get; set; }
        public bool IsVisible { get; set; }
        public bool IsAllowEditing { get; set; }

        #endregion Properties
    }
}
