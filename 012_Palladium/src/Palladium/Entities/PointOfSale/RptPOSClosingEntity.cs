/*
 * Flattens one drawer-closing report row from two groups of fields. The POSDRSDT region holds a
 * transaction line's invoice, payment type, total and reference. The POSDRS region holds the
 * drawer session's users, dates, balances, per-tender expected, actual and variance amounts, and
 * drop details. It is a plain property bag with no logic.
 */
using Palladium.Entities;
using System;

namespace Palladium.Entities.PointOfSale
{
    public class RptPOSClosingEntity : BaseEntity
    {
        #region -- Properties [POSDRSDT] --
        public string strInvDocID { get; set; }

        public string strPaymentTypeName { get; set; }
        
        public decimal decTotal { get; set; }

        public string strReference { get; set; }
        #endregion

        #region -- Properties [POSDRS] --

        public string strDrawerName { get; set; }
        
        public Guid uidSessionID { get; set; }
        
        public int intStatus { get; set; }
        
        public string strAssignedUser { get; set; }
        
        public DateTime dteSessionDate { get; set; }
        
        public string strCreateUser { get; set; }
        
        public DateTime dteCreated { get; set; }
        
        /// <summary>
        /// Nullable, so a session without a cash-out time keeps null here rather than a default
        /// date.
        /// </summary>
        public DateTime? dteCashedOut { get; set; }
        
        public string strClosedUser { get; set; }
        
        public DateTime? dteClosed { get; set; }
        
        /// <summary>
        /// A separate display string for the close time. Nothing here derives it from dteClosed, so
        /// whoever fills the row must keep the two in step.
        /// </summary>
        public string dteClosedDispalyString { get; set; }
        
        public string strTerminal { get; set; }
        
        public decimal decOpenVal { get; set; }
        
        public decimal decCashBal { get; set; }
        
        public decimal decCkBal { get; set; }
        
        public decimal decCCBal { get; set; }
       
        public decimal decGiftCouBal { get; set; }
        
        public decimal decAccountBal { get; set; }
       
        public decimal decTotalDrops { get; set; }
        
        public decimal decTotalSales { get; set; }
        
        public decimal decCurrentVal { get; set; }
        
        public decimal decCloseVal { get; set; }
        
        public decimal decOvSht { get; set; }
        
        /// <summary>
        /// Declared int despite the dec prefix, so it holds whole amounts only, and assigning a
        /// decimal needs an explicit conversion.
        /// </summary>
        public int decActCloseVal { get; set; }
        
        /// <summary>
        /// Declared int despite the str prefix, so it stores a number, not reason text.
        /// </summary>
        public int strOvShtReason { get; set; }
        
        public decimal decCash { get; set; }
        
        public decimal decCashAct { get; set; }
        
        public decimal decCashVar { get; set; }
        
        public decimal decDrops { get; set; }
        
        public decimal decDropsAct { get; set; }
        
        public decimal decDropsVar { get; set; }
        
        public decimal decCK { get; set; }
        
        public decimal decCKAct { get; set; }
        
        public decimal decCKVar { get; set; }
        
        public decimal decCC { get; set; }
        
        public decimal decCCAct { get; set; }
        
        public decimal decCCVar { get; set; }
        
        public decimal decGiftCoup { get; set; }
        
        public decimal decGiftCoupAct { get; set; }

        public decimal decAccountVar { get; set; }
        
        public decimal decTotalAct { get; set; }
        
        public decimal decTotalVar { get; set; }
        
        public DateTime dteTimeStamp { get; set; }
        
        public string strCustName { get; set; }
        
        /// <summary>
        /// Differs from decCK above only by letter case, and C# treats the two as separate
        /// properties with separate values.
        /// </summary>
        public decimal decCk { get; set; }
        
        public decimal decAccount { get; set; }
        
        /// <summary>
        /// Separate from decDrops above, so setting one leaves the other unchanged.
        /// </summary>
        public decimal decDrop { get; set; }
        
        public string strDropUser { get; set; }

        /// <summary>
        /// Declared int despite the lng prefix, so IDs beyond the Int32 range do not fit.
        /// </summary>
        public int lngID { get; set; }

        public decimal decVariance { get; set; }
        #endregion
    }
}
