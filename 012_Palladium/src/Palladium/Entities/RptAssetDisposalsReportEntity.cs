/*
 * Holds one code and description with a byte Type for the asset disposals report.
 */
using System;

namespace Palladium.Entities
{
    public class RptAssetDisposalsReportEntity : BaseEntity
    {
        public string Code { get; set; }
        public string Description { get; set; }
        public byte Type { get; set; }
    }
}
