/*
 * Defines the request envelope pieces: the globalInfo header, the data payload and the
 * dataDescription flags.
 */
using System;

namespace Palladium.Entities.CommonEntity
{
    public class globalInfo
    {
        /// <summary>
        /// Most header values are fixed strings behind getter-only properties; only interfaceCode,
        /// userName and the public fields deviceNo and tin can be assigned.
        /// </summary>
        public string appId { get => "AP04"; }
        public string version { get => "1.1.20191201"; }
        public string dataExchangeId { get => "9230489223014123"; }
        public string interfaceCode { get; set; }
        public string requestCode { get => "TP"; }
        /// <summary>
        /// Computed from the local clock on each read in 24-hour yyyy-MM-dd HH:mm:ss form, so two
        /// reads can differ.
        /// </summary>
        public string requestTime { get => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"); }
        public string responseCode { get => "TA"; }
        public string userName { get; set; }
        public string deviceMAC { get => "FFFFFFFFFFFF"; }
        public string deviceNo;
        public string tin;
        public string taxpayerID { get => "1"; }
        public string longitude { get => "116.397128"; }
        public string latitude { get => "39.916527"; }
    }

    public class data
    {
        public string content { get; set; }
        public string signature { get; set; } = "";
        /// <summary>
        /// A new data starts with an empty signature and all three description codes at "0".
        /// </summary>
        public dataDescription dataDescription { get; set; } = new dataDescription();
    }

    public class dataDescription
    {
        public string codeType { get; set; } = "0";
        public string encryptCode { get; set; } = "0";
        public string zipCode { get; set; } = "0";
    }
}
