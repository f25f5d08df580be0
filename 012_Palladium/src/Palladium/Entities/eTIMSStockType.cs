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

		// No eTIMS stock movement type given (the goods receiving journal).
		eTS_Unknown = 0
	}

}
