
/*
 * Places one decimal Value at a document line, a dimension line and a dimension column of the
 * document PDocID, with a column heading and flags for visibility and editing.
 */
namespace Palladium.Entities.AccountsPayable
{
    public class PurchaseDocDimensionsEntity : BaseEntity
    {
        public string PDocID { get; set; }
        public int DocLineNo { get; set; }
        public int DimLineNo { get; set; }
        public int DimColNo { get; set; }
        public decimal Value { get; set; }
        public string DimColHeading { get; set; }
        public bool IsVisible { get; set; }
        public bool IsAllowEditing { get; set; }

    }
}
