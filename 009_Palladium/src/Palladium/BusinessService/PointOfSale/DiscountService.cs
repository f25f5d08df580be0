using Palladium.Entities.PointOfSale;
using NorreLio.Obberen.Common.Tax;
using System;
using System.Linq;

namespace Palladium.BusinessService.PointOfSale
{
    /// <summary>
    /// Reads the ledger accounts used for discounts, chosen by tax type, through a stored
    /// procedure.
    /// </summary>
    public class DiscountService : BaseService
    {
        #region Constructors

        /// <summary>
        /// Set _dBContext to Null
        /// </summary>
        public DiscountService() : base(false) // to prevent new object intantiation
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Get Legacy Accounts By FormDiscountType for TaxType
        /// </summary>
        /// <returns>DiscountEntity for the FormDiscountType</returns>
        public DiscountEntity GetTblAccountsByFormDiscountType(modTxFunctions.PL_TaxType pL_TaxType)
        {
            try
            {
                _dBContext.ProcedureName = "GetTblAccountsByFormDiscountType";
                _dBContext.CreateParameters();
                // The tax type is passed as its integer enum value. FirstOrDefault gives null when
                // no row matches that type.
                _dBContext.AddParameters("FormDiscountType", (int)pL_TaxType);
                return _dBContext.ExecWithStoreProcedure<DiscountEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }
}
