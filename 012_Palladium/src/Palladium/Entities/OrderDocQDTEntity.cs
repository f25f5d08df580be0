/*
 * Order document line on BaseEntity, holding part and location, quantity, cost and markup, prices
 * and totals excluding and including tax, foreign amounts, discount, free fields, weights and
 * container details. Every property is a plain auto-property and no total is derived, so
 * LineTotExc stays as assigned even if Qty or PriceEaExc change afterwards.
 */
using System;

namespace Palladium.Entities
{
	public class OrderDocQDTEntity : BaseEntity
	{
		public string OrdDocID { get; set; }
		public int LineNo { get; set; }
		public string PartNumber { get; set; }
		public string Location { get; set; }
		public string PartDesc { get; set; }
		public decimal Qty { get; set; } = 0;
		public string Unit { get; set; }
		public decimal Cost { get; set; } = 0;
		public decimal MarkUp { get; set; } = 0;
		public decimal PriceEaExc { get; set; } = 0;
		public decimal LineTotExc { get; set; } = 0;
		public decimal LineTaxAmt { get; set; } = 0;
		public decimal PriceEaInc { get; set; } = 0;
		public decimal LineTotInc { get; set; } = 0;
		public string TaxCode { get; set; }
		/// <summary>
		/// TaxObj holds raw bytes that this class neither reads nor checks; it is null until
		/// assigned.
		/// </summary>
		public byte[] TaxObj { get; set; }
		public string Currency { get; set; }
		public bool IsForeign { get; set; }
		public decimal PriceEaExcF { get; set; } = 0;
		public decimal LineTotExcF { get; set; } = 0;
		public decimal LineTaxAmtF { get; set; } = 0;
		public decimal EaIncTaxF { get; set; } = 0;
		public decimal TotIncTaxF { get; set; } = 0;
		public decimal TotalCost { get; set; } = 0;
		public string InvField1 { get; set; }
		public string InvField2 { get; set; }
		public string InvField3 { get; set; }
		public string InvField4 { get; set; }
		public string InvField5 { get; set; }
		public string InvField6 { get; set; }
		public string LineField1 { get; set; }
		public string LineField2 { get; set; }
		public string LineField3 { get; set; }
		public string LineField4 { get; set; }
		public string LineField5 { get; set; }
		public string LineField6 { get; set; }
		public string LineField7 { get; set; }
		public string LineField8 { get; set; }
		public string LineField9 { get; set; }
		public string LineField10 { get; set; }
		public string LineField11 { get; set; }
		public string LineField12 { get; set; }
		/// <summary>
		/// LineDiscPerc has no explicit default but, like every decimal here, starts at 0.
		/// </summary>
		public decimal LineDiscPerc { get; set; }
		public decimal LineDiscAmt { get; set; } = 0;
		public decimal LineDiscAmtF { get; set; } = 0;
		public string VendName { get; set; }
		public bool IsDiscountTax { get; set; }
		public string SalesName { get; set; }
		public string PartExtendedDesc { get; set; }
		public decimal ItemWeight { get; set; } = 0;
		public decimal VolumetricWeight { get; set; } = 0;
		public bool IsContainerItem { get; set; }
		public bool IsDelCost { get; set; }
		/// <summary>
		/// BillingMethod is a bare int with no range check here.
		/// </summary>
		public int BillingMethod { get; set; }
		/// <summary>
		/// Both Guid? IDs are null until assigned.
		/// </summary>
		public Guid? TransactionFieldID { get; set; }
		public Guid? ContainerItemID { get; set; }
		/// <summary>
		/// decPrice, decPriceDisc and decDiscPerc are stored apart from PriceEaExc and
		/// LineDiscPerc, and nothing keeps them equal.
		/// </summary>
		public decimal decPrice { get; set; } = 0;
		public decimal decPriceDisc { get; set; } = 0;
		public decimal decDiscPerc { get; set; } = 0;
	}
}
