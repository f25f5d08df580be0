/*
 * Variance row for one job component line. It pairs the closed quantity and amount with the
 * manufactured quantity and amount, and carries the variances as separate fields. The variance
 * fields are stored rather than computed, so nothing here ties decManQtyVar or decManAmountVar to
 * the other figures. Whoever loads the row decides how they relate.
 */
using System;

namespace Palladium.Entities.Manufacturing
{
   public class RptManVarianceEntity
    {
        #region Contract
        public string JobName { get; set; }
        public string strReference { get; set; }
        public string strJBDocID { get; set; }
        public DateTime dteJournalDate { get; set; }
        public int intType { get; set; }
        public string strWCCode { get; set; }
        public string strWCDesc { get; set; }
        public int intLineNo { get; set; }
        public string strCompNumber { get; set; }
        public string strCompDesc { get; set; }
        public string strLocation { get; set; }
        public decimal decManQtyClosed { get; set; }
        public decimal decManAmountClosed { get; set; }
        public decimal decManQty { get; set; }
        public decimal decManAmount { get; set; }
        public decimal decManQtyVar { get; set; }
        public decimal decManAmountVar { get; set; }
        #endregion
    }

}
