/*
 * Carries one flat row that puts a template's header fields beside a single line's part, location,
 * quantity and LineNo. There is no logic, so nothing checks ItemType or ties ID to JobTemplateID.
 */
namespace Palladium.Entities
{
    public class WSJobTemplateListingReportEntity
    {
        public long JobTemplateID { get; set; }
        public string JobTemplateCode { get; set; }
        public string JobTemplateDescription { get; set; }
        public string ServiceableItemTypeCode { get; set; }
        public bool IsInactive { get; set; }
        public decimal FrequencyOfService { get; set; }
        public string Notes { get; set; }
        public string ServiceableItemTypeDescription { get; set; }
        public string PartNumber { get; set; }
        public string PartDesc { get; set; }
        public byte ItemType { get; set; }
        public string Location { get; set; }
        public decimal Qty { get; set; }
        public long ID { get; set; }
        public int LineNo { get; set; }
    }
}
