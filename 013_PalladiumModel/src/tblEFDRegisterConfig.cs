/*
 * Maps to the tblEFDRegisterConfig table and stores a POS device's serial number, vendor, software
 * version, model, IP address and port, plus the row's last update time.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblEFDRegisterConfig")]
    public class tblEFDRegisterConfig
    {
        [Key]
        public int intID { get; set; }
        /// <summary>
        /// This is separate from the intID key and is nullable, so a row may have no value here.
        /// </summary>
        public int? intEFDRegisterConfigID { get; set; }
        public string strPosSerialNumber { get; set; }
        public string strPosVendor { get; set; }
        public string strPosSoftVersion { get; set; }
        public string strPosModel { get; set; }
        public string strIPAddress { get; set; }
        public int intPort { get; set; }
        public DateTime dteRowUpdated { get; set; }
    }
}
