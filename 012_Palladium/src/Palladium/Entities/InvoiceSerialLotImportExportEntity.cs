/*
 * Carries one serial or lot entry for a document line; ExpiryDate is nullable here, so a missing
 * date stays null.
 */
using System;

namespace Palladium.Entities
{

	public class InvoiceSerialLotImportExportEntity
	{
		public InvoiceSerialLotImportExportEntity()
		{
		}
        public string DocID { get; set; }

        public int LineNo { get; set; }

		public string SerialNumber { get; set; }

		public decimal Qty { get; set; }

		public bool IsExpiryDate { get; set; }

		public DateTime?ExpiryDate { get; set; }


		public string BinCode { get; set; }

		public int SerialLotType { get; set; }

	}
}
