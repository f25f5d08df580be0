/*
 * Holds one row of a document-lines grid: a Number, the thirteen string columns Field1 to Field13,
 * and the DocID and LineNo that place the row in its document. Every value is a plain
 * auto-property, and none of them calls OnPropertyChanged, even though the class derives from
 * BaseEntity.
 */
namespace Palladium.Entities
{
    public class OptDocLinesGridDataFillEntity : BaseEntity
    {

        public string Number { get; set; }
        public string Field1 { get; set; }
        public string Field2 { get; set; }
        public string Field3 { get; set; }
        public string Field4 { get; set; }
        public string Field5 { get; set; }
        public string Field6 { get; set; }
        public string Field7 { get; set; }
        public string Field8 { get; set; }
        public string Field9 { get; set; }
        public string Field10 { get; set; }
        public string Field11 { get; set; }
        public string Field12 { get; set; }
        public string Field13 { get; set; }

        public string DocID { get; set; }
        public int LineNo { get; set; }




    }
}
