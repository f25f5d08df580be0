/*
 * One stored fingerprint for an employee number: image bytes, a default-image flag, two template
 * byte arrays and the row update time.
 */
using System;

namespace Palladium.Entities.CommonEntity
{
    public class EmpFingerprintsEntity
    {
        public int ImageID { get; set; }
        public string EmpNumber { get; set; }
        public byte[] ImgData { get; set; }
        public bool IsDefaultImage { get; set; }
        public DateTime RowUpdated { get; set; }
        public byte[] TemplateData1 { get; set; }
        public byte[] TemplateData2 { get; set; }
    }
}
