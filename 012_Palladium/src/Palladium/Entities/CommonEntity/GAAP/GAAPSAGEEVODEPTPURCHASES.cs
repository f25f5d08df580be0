/*
 * One department purchase row with exclusive and inclusive amounts held as double.
 */
using System;

namespace Palladium.Entities.CommonEntity.GAAP
{
    public class GAAPSAGEEVODEPTPURCHASES
    {
        #region Property Declaration

        //[StoreID]
        public string NODE { get; set; }

        //[TransactionDate]
        public DateTime TRANSDATE { get; set; }

        //[CreditorAccountNumber]
        public string ACCOUNT { get; set; }

        //[DocumentNumber]
        public string TRANSCODE { get; set; }

        //[DebitAmount]
        public double AMOUNTEXCL { get; set; }

        /// <summary>
        /// Stored on its own; nothing here derives it from AMOUNTEXCL, so the caller fills both.
        /// </summary>
        public double AMOUNTINCL { get; set; }

        //[GLContraAccount]
        public string GLCONTRACODE { get; set; }

        #endregion Property Declaration
    }
}
