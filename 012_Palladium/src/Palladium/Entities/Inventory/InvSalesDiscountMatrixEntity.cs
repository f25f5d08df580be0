/*
 * Describes one column of a sales discount grid by its field name, header, field type, optional
 * mask and fixed flag.
 */
namespace Palladium.Entities.Inventory
{
    public class InvSalesDiscountMatrixEntity
    {
        public string FieldName { get; set; }

        public string Header { get; set; }

        public string Mask { get; set; }

        public FieldTypes FieldType { get; set; }

        public bool IsFixed { get; set; }

        /// <summary>
        /// This is the only constructor; mask defaults to null and isFixed to true when they are
        /// omitted.
        /// </summary>
        public InvSalesDiscountMatrixEntity(string field, string header, FieldTypes type, string mask = null, bool isFixed = true)
        {
            FieldName = field;
            Header = header;
            FieldType = type;
            Mask = mask;
            IsFixed = isFixed;
        }
    }
}
