/*
 * Represents one row of a sales-cycle run, with cycle, customer, tax code, delivery method,
 * status, invoice amount and an image index. Only ImageIndex and InvoiceAmount notify on change.
 */
namespace Palladium.Entities
{
    public class SalesCycleRunEntity : BaseEntity
    {
        public string CycName { get; set; }
        public string CustDesc { get; set; }
        public string TaxCode { get; set; }
        public int DelMethod { get; set; }
        public string DelMethodOutput { get; set; }
        /// <summary>
        /// This private auto-property is the store behind InvoiceAmount. The amount is kept as
        /// text, so any arithmetic needs parsing first.
        /// </summary>
        private string _invoiceAmount { get; set; }
        public string Status { get; set; }

        /// <summary>
        /// Starts at 0 until a caller sets another index.
        /// </summary>
        private int _imageIndex = 0;
        public int ImageIndex
        {
            get { return _imageIndex;}
            set { _imageIndex = value;
                OnPropertyChanged("ImageIndex");
            } 
            
        }

        public string InvoiceAmount
        {
            get { return _invoiceAmount; }
            set
            {
                _invoiceAmount = value;
                OnPropertyChanged("InvoiceAmount");
            }

        }
    }
}
