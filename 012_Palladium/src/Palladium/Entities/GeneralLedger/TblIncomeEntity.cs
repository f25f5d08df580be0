using System;

namespace Palladium.Entities.GeneralLedger
{
    /// <summary>
    /// Income Entity
    /// </summary>
    public class TblIncomeEntity:BaseEntity
    {
        /// <summary>
        /// gets or sets GL number
        /// </summary>
        public string GLNumber { get; set; }

        /// <summary>
        /// gets or set Description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// gets or sets type
        /// </summary>
        public int Type { get; set; }

        /// <summary>
        /// gets or sets Group code
        /// </summary>
        public int GroupCode { get; set; }

        /// <summary>
        /// gets or sets balance value
        /// </summary>
        public decimal Balance { get; set; }

        /// <summary>
        /// gets or sets the Balance2 Decimal value
        /// </summary>
        public decimal Balance2 { get; set; }

        /// <summary>
        /// gets or sets account class
        /// </summary>
        public string AccountClass { get; set; }

        /// <summary>
        /// gets or sets the integer value of account class
        /// </summary>
        public int intAccClass { get; set; }

        /// <summary>
        /// variable name SubaccCount
        /// </summary>
        public int SubAccTotal { get; set; }
        /// <summary>
        /// variable name SubAccBalance
        /// </summary>
        public decimal SubAccBalance { get; set; }
        /// <summary>
        /// variable name SubaccCount2
        /// </summary>
        public int SubAccTotal2 { get; set; }
        /// <summary>
        /// variable name SubAccBalance2
        /// </summary>
        public decimal SubAccBalance2 { get; set; }

        /// <summary>
        /// gets or sets the integer value of GroupSeq
        /// </summary>
        public int GroupSeq { get; set; }

        /// <summary>
        /// variable name GLNNumber2
        /// </summary>
        public string GLNumber2 { get; set; }

        /// <summary>
        /// gets or sets date value
        /// </summary>
        public DateTime Date { get; set; }
    }
}
