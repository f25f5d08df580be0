/*
 * Maps contract bill type definitions, each with a name, a description, charge frequency and day
 * settings, an optional active date range and an occurrence limit.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public class tblContractBillType
	{
		/// <summary>
		/// With no Table attribute, EF's naming conventions pick the table. lngID is a single
		/// numeric key, which EF treats as a database-generated identity by default.
		/// </summary>
		[Key]
		public long lngID { get; set; }

		[Required]
        [StringLength(50)]
        public string strContBillType { get; set; }

        [Required]
        [StringLength(250)]
        public string strContBillTypeDesc { get; set; }

        public int intChargeonFreq { get; set; }

        public int intChargeonFreqType { get; set; }

        public int intChargeonDay { get; set; }

        [Column(TypeName = "date")]
        public DateTime? dteActivateFrom { get; set; }

        [Column(TypeName = "date")]
        public DateTime? dteTerminateOn { get; set; }

        public bool bitChargeImmediate { get; set; }

        public bool bitLimitOccourance { get; set; }

        public int intLimitOccouranceTimes { get; set; }

        /// <summary>
        /// smalldatetime stores values only to the minute.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public DateTime dteSystemDate { get; set; }

        public bool? bitInactive { get; set; }
	}
}
