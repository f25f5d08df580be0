/*
 * Describes one job that failed to sync: its ids in raw and display form, the error text, document
 * type and customer.
 */
namespace Palladium.Model.Zaltetro.Errors
{
    public class JobSyncErrorModel
    {
        public int? ZaltetroId { get; set; }
        public string DisplayZaltetroId { get; set; }
        public string ProcessDocID { get; set; }
        /// <summary>
        /// Returns the text "Not Synced" when ProcessDocID is null, empty or whitespace, so the
        /// display value is never blank.
        /// </summary>
        public string DisplayProcessDocID
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(ProcessDocID))
                {
                    return ProcessDocID;
                }
                else
                {
                    return "Not Synced";
                }
            }
        }
        public string StrError { get; set; }
        public string DocumentType { get; set; }
        public string CustomerCode { get; set; }
        public string CustomerName { get; set; }
    }
}
