using System;

namespace Palladium.Entities
{
	/// <summary>
	/// Enum to represent TIMS Stock Type
	/// </summary>
	///
	public enum eTIMSStockType
	{
		/// <summary>
		/// Importation
		/// </summary>
		Import = 1,
		/// <summary>
		/// Local Purchases (subject to input tax)
		/// </summary>
		Purchases = 2,
		/// <summary>
		/// Debit Memo
		/// </summary>
		Debit = 3,
		//
		// Summary:
		//      Stock Adjustments, Disposal, Destuction, Reasons other than return or transfer
		Adjustment=6,

		// Summary:
		//      Sales To Customer
		Sales=11,

		//
		// Summary:
		//      customer claim for refund - VAT applies
		Credit=12,

		// Assembly: components used and assembled items
		Asset_Codes = 13,

		// Inventory transfer between locations
		INVwpInvTransfer = 18,

		eTIMSJournalReversal = 16,

		eTIMSStockTypeCheck = 17,

		Type22 = 22,

		Manufactured = 14,

		WorkInProgress = 15,

		// No eTIMS stock movement type given (the goods receiving journal).
		eTS_Unknown = 0,
		eijc_UsedStock = 19
	}

}
