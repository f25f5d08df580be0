/*
 * A lighter attachment record holding the document number, file name, bytes, line link and posted
 * flag.
 */
namespace Palladium.Entities
{
    public class DocumentsEntity : BaseEntity
    {
        public DocumentsEntity()
        {
        }

        public string DocumentNumber { get; set; }
        public string FileName { get; set; }       
        public byte[] File { get; set; }
        public bool ItemLine { get; set; }
        public int LineNo { get; set; }
        public bool Posted { get; set; }
    }
}
