/*
 * Maps one per-store item row for Entity Framework to tblUtilityPervMultiStoreTrn, identified by
 * an integer key while StoreCode, InvGroup and ItemCode are plain nullable columns. Besides stock
 * levels and dates it carries long runs of numbered money columns: ten each of SellExcl, SellIncl,
 * NewExcl and NewIncl, and thirteen each of CostThis, QtyBuyThis, QtyAdjustThis, QtySellThis and
 * AmtSellThis, with one Last column for each of those five. Nothing groups a series in code, so
 * any loop over one must name every property or use reflection.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
	[Table("tblUtilityPervMultiStoreTrn")]
	public class tblUtilityPervMultiStoreTrn
	{
		/// <summary>
		/// StoreCode has the same three-character width as StoreCode in tblUtilityPervMultiStore,
		/// but no navigation property or foreign key attribute links the two, so queries must join
		/// them by hand.
		/// </summary>
		[StringLength(3)]
		public string StoreCode { get; set; }
		[StringLength(3)]
		public string InvGroup { get; set; }
		/// <summary>
		/// ItemCode and Bin are both limited to fifteen characters, so a sixteen-character value
		/// fails validation on save.
		/// </summary>
		[StringLength(15)]
		public string ItemCode { get; set; }
		[StringLength(15)]
		public string Bin { get; set; }
		/// <summary>
		/// Both dates are nullable, so in a LINQ to Entities filter such as LastInvDate &lt; cutoff
		/// a row with a null date is left out rather than matched.
		/// </summary>
		public Nullable<System.DateTime> LastInvDate { get; set; }
		public Nullable<System.DateTime> LastPurchDate { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> LastPurchAmt { get; set; }
		/// <summary>
		/// ReorderLevel and MaximumLevel hold whole numbers only, unlike the quantity columns,
		/// which are money-typed decimals.
		/// </summary>
		public Nullable<int> ReorderLevel { get; set; }
		public Nullable<int> MaximumLevel { get; set; }
		/// <summary>
		/// Quantities are stored in money columns, so each keeps at most four decimal places: 2.5
		/// or 0.0001 fit, 0.00005 does not.
		/// </summary>
		[Column(TypeName = "money")]
		public Nullable<decimal> OpeningQty { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> ActualQty { get; set; }
		/// <summary>
		/// SellExcl01 to SellExcl10 sit beside SellIncl01 to SellIncl10 below, but no code here
		/// derives one from the other; each of the twenty columns is set on its own.
		/// </summary>
		[Column(TypeName = "money")]
		public Nullable<decimal> SellExcl01 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> SellExcl02 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> SellExcl03 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> SellExcl04 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> SellExcl05 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> SellExcl06 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> SellExcl07 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> SellExcl08 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> SellExcl09 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> SellExcl10 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> SellIncl01 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> SellIncl02 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> SellIncl03 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> SellIncl04 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> SellIncl05 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> SellIncl06 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> SellIncl07 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> SellIncl08 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> SellIncl09 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> SellIncl10 { get; set; }
		/// <summary>
		/// SpecialPriceExcl and SpecialPriceIncl are single values rather than numbered series,
		/// paired with the start and end dates that follow.
		/// </summary>
		[Column(TypeName = "money")]
		public Nullable<decimal> SpecialPriceExcl { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> SpecialPriceIncl { get; set; }
		public Nullable<System.DateTime> SpecialStartDate { get; set; }
		/// <summary>
		/// By convention the property name is the column name, so SpecailEndDate must be used as
		/// spelled; renaming it changes the mapped column unless a Column attribute keeps the old
		/// name.
		/// </summary>
		public Nullable<System.DateTime> SpecailEndDate { get; set; }
		/// <summary>
		/// NewExcl01 to NewExcl10 and NewIncl01 to NewIncl10 repeat the money type and numbering of
		/// the Sell series, adding twenty more independently set columns.
		/// </summary>
		[Column(TypeName = "money")]
		public Nullable<decimal> NewExcl01 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> NewExcl02 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> NewExcl03 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> NewExcl04 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> NewExcl05 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> NewExcl06 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> NewExcl07 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> NewExcl08 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> NewExcl09 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> NewExcl10 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> NewIncl01 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> NewIncl02 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> NewIncl03 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> NewIncl04 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> NewIncl05 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> NewIncl06 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> NewIncl07 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> NewIncl08 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> NewIncl09 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> NewIncl10 { get; set; }
		/// <summary>
		/// CostThis, QtyBuyThis, QtyAdjustThis, QtySellThis and AmtSellThis each run from 01 to 13,
		/// so suffix n in one series lines up by name with suffix n in the other four.
		/// </summary>
		[Column(TypeName = "money")]
		public Nullable<decimal> CostThis01 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> CostThis02 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> CostThis03 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> CostThis04 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> CostThis05 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> CostThis06 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> CostThis07 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> CostThis08 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> CostThis09 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> CostThis10 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> CostThis11 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> CostThis12 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> CostThis13 { get; set; }
		/// <summary>
		/// QtyBuyThis uses money like the costs, so bought quantities carry four decimal places
		/// just as OpeningQty and ActualQty do.
		/// </summary>
		[Column(TypeName = "money")]
		public Nullable<decimal> QtyBuyThis01 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> QtyBuyThis02 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> QtyBuyThis03 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> QtyBuyThis04 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> QtyBuyThis05 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> QtyBuyThis06 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> QtyBuyThis07 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> QtyBuyThis08 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> QtyBuyThis09 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> QtyBuyThis10 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> QtyBuyThis11 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> QtyBuyThis12 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> QtyBuyThis13 { get; set; }
		/// <summary>
		/// Money is a signed type ranging from about minus to plus 922 trillion, so QtyAdjustThis
		/// values can be negative as well as positive.
		/// </summary>
		[Column(TypeName = "money")]
		public Nullable<decimal> QtyAdjustThis01 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> QtyAdjustThis02 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> QtyAdjustThis03 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> QtyAdjustThis04 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> QtyAdjustThis05 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> QtyAdjustThis06 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> QtyAdjustThis07 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> QtyAdjustThis08 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> QtyAdjustThis09 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> QtyAdjustThis10 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> QtyAdjustThis11 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> QtyAdjustThis12 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> QtyAdjustThis13 { get; set; }
		/// <summary>
		/// QtySellThis holds quantities and AmtSellThis below holds amounts, yet both use the same
		/// money column type, so only the name tells them apart.
		/// </summary>
		[Column(TypeName = "money")]
		public Nullable<decimal> QtySellThis01 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> QtySellThis02 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> QtySellThis03 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> QtySellThis04 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> QtySellThis05 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> QtySellThis06 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> QtySellThis07 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> QtySellThis08 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> QtySellThis09 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> QtySellThis10 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> QtySellThis11 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> QtySellThis12 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> QtySellThis13 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> AmtSellThis01 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> AmtSellThis02 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> AmtSellThis03 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> AmtSellThis04 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> AmtSellThis05 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> AmtSellThis06 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> AmtSellThis07 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> AmtSellThis08 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> AmtSellThis09 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> AmtSellThis10 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> AmtSellThis11 { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> AmtSellThis12 { get; set; }
		/// <summary>
		/// Summing a thirteen-column series in C# adds nullable values, and a single null makes the
		/// total null: 5 + null gives null unless each term is coalesced, for example with ?? 0.
		/// </summary>
		[Column(TypeName = "money")]
		public Nullable<decimal> AmtSellThis13 { get; set; }
		/// <summary>
		/// CostLast, QtyBuyLast, QtyAdjustLast, QtySellLast and AmtSellLast are single columns
		/// matching the five thirteen-column series by name; nothing here moves values into them.
		/// </summary>
		[Column(TypeName = "money")]
		public Nullable<decimal> CostLast { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> QtyBuyLast { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> QtyAdjustLast { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> QtySellLast { get; set; }
		[Column(TypeName = "money")]
		public Nullable<decimal> AmtSellLast { get; set; }
		/// <summary>
		/// This key is the only non-nullable column, and Entity Framework's convention for a single
		/// int key makes it database-generated unless configured otherwise.
		/// </summary>
		[Key]
		public int UtilityPervMultiStoreTrnID { get; set; }
	}
}
