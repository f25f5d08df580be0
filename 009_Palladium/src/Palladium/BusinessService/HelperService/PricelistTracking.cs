/*
 * Records a part's price change in one pricelist, together with its old and new promotional
 * details, by running the stored procedure InsertInvPriceTrackingData through the inherited
 * _dBContext. Save names the procedure, starts a new parameter set, and adds the fixed arguments.
 * It then turns absent promotional values into DBNull, executes the command and calls Save on the
 * same context. A small field-only class holds a pricelist, part number, from/to prices and a
 * Guid.
 */
using Palladium.Common.Helpers;
using Palladium.Model.DBContext;
using System;
using System.Linq;

namespace Palladium.BusinessService.HelperService
{
    public class PricelistTracking : BaseService
    {
        public PricelistTracking() : base(false)
        {
        }

        /// <summary>
        /// All promotional arguments are optional: both statuses default to false, dates and prices
        /// to null, and userName to an empty string.
        /// </summary>
        public void Save(string partNumber, string source, string pricelist, decimal priceFrom, decimal priceTo, Guid uId, 
            bool? isPromotionalStatusOld = false, DateTime? promotionalStartDateOld = null, DateTime? promotionalEndDateOld = null, decimal? promotionalPriceOld = null,
            bool? isPromotionalStatusNew = false, DateTime? promotionalStartDateNew = null, DateTime? promotionalEndDateNew = null, decimal? promotionalPriceNew = null,
            string userName = "")
        {
            try
            {
                _dBContext.ProcedureName = "InsertInvPriceTrackingData";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("UserName", userName);
                _dBContext.AddParameters("Source", source);
                _dBContext.AddParameters("Pricelist", pricelist);
                _dBContext.AddParameters("PriceFrom", priceFrom);
                _dBContext.AddParameters("PriceTo", priceTo);
                _dBContext.AddParameters("UId", uId);

                // DateTime.MinValue is treated as "no date", so a caller passing default(DateTime)
                // ends up sending DBNull rather than year 1.
                if (promotionalStartDateNew == DateTime.MinValue)
                {
                    promotionalStartDateNew = null;
                }
                if (promotionalStartDateOld == DateTime.MinValue)
                {
                    promotionalStartDateOld = null;
                }
                if (promotionalEndDateNew == DateTime.MinValue)
                {
                    promotionalEndDateNew = null;
                }
                if (promotionalEndDateOld == DateTime.MinValue)
                {
                    promotionalEndDateOld = null;
                }
                // An old promotional price with no old dates and an old status of false is
                // discarded. For example, 9.99 with both old dates at MinValue is sent as DBNull.
                // A null status does not trigger this, because null == false is false.
                if (promotionalStartDateOld == null && promotionalEndDateOld == null && isPromotionalStatusOld == false)
                {
                    promotionalPriceOld = null;
                }

                // Each nullable value goes out as DBNull.Value when null, otherwise as its plain
                // value.
                if (promotionalPriceOld == null) _dBContext.AddParameters("PromotionalPriceOld", DBNull.Value);
                else _dBContext.AddParameters("PromotionalPriceOld", promotionalPriceOld.Value);

                if (promotionalStartDateOld == null) _dBContext.AddParameters("PromotionalStartDateOld", DBNull.Value);
                else _dBContext.AddParameters("PromotionalStartDateOld", Convert.ToDateTime(promotionalStartDateOld));

                if (promotionalEndDateOld == null) _dBContext.AddParameters("PromotionalEndDateOld", DBNull.Value);
                else _dBContext.AddParameters("PromotionalEndDateOld", Convert.ToDateTime(promotionalEndDateOld));

                // Comparing with true unwraps the bool?, so only null becomes DBNull.
                if (isPromotionalStatusOld == null) _dBContext.AddParameters("IsPromotionalStatusOld", DBNull.Value);
                else _dBContext.AddParameters("IsPromotionalStatusOld", isPromotionalStatusOld == true);

                if (promotionalPriceNew == null) _dBContext.AddParameters("PromotionalPriceNew", DBNull.Value);
                else _dBContext.AddParameters("PromotionalPriceNew", promotionalPriceNew.Value);

                if (promotionalStartDateNew == null) _dBContext.AddParameters("PromotionalStartDateNew", DBNull.Value);
                else _dBContext.AddParameters("PromotionalStartDateNew", Convert.ToDateTime(promotionalStartDateNew));

                if (promotionalEndDateNew == null) _dBContext.AddParameters("PromotionalEndDateNew", DBNull.Value);
                else _dBContext.AddParameters("PromotionalEndDateNew", Convert.ToDateTime(promotionalEndDateNew));

                if (isPromotionalStatusNew == null) _dBContext.AddParameters("IsPromotionalStatusNew", DBNull.Value);
                else _dBContext.AddParameters("IsPromotionalStatusNew", isPromotionalStatusNew == true);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
            }
            catch (Exception ex)
            {
                // Any failure while building or executing the call is rethrown to the caller.
                throw ex;
            }
        }
    }

    /// <summary>
    /// Carries the same pricelist, part number, from/to prices and Guid that Save takes as
    /// arguments.
    /// </summary>
    class clPLTrack
    {
        public String Pricelist, PartNumber;
        public Decimal PriceFrom, PriceTo;
        public Guid PriceGuid;
    }
}
