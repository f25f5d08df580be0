/*
 * Reads company pricing options, inventory categories and price lists, and writes price changes
 * for the price list updater, all through the shared _dBContext from BaseService. Company options
 * come from a LINQ query over the tblCoOpt repository, while every other method names a procedure,
 * builds named parameters and executes the procedure command. Read methods return the mapped rows.
 * The two price-writing methods run the procedure without reading rows and then call Save, and
 * UpdateInvPriceData also wraps that work in a TransactionScope. GetPriceListsByDate sends a null
 * list name as DBNull, GetPriceDataForPriceList sends a single space, and the other methods pass
 * arguments as given.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Transactions;
using Palladium.Model;
using Palladium.Entities;
using Palladium.Entities.Inventory;
using System.Data.Entity.Core.Objects;
using System.Data.SqlClient;
using CommonEntity = Palladium.Entities.CommonEntity;

namespace Palladium.BusinessService.Inventory
{
    public class InvPricelistUpdaterSetService : BaseService
    {

        /// <summary>
        /// isFromAdoNet is passed unchanged to the BaseService constructor and defaults to false.
        /// </summary>
        public InvPricelistUpdaterSetService(bool isFromAdoNet = false)
            : base(isFromAdoNet)
        {
        }

        /// <summary>
        /// Projects the company options table into a CoOptEntity by copying its four SSP fields.
        /// Only the first row is used, and an empty table gives null.
        /// </summary>
        public CoOptEntity GetCoOptsDetails()
        {
            try
            {
                return _dBContext.Repository<tblCoOpt>().Table().Select(CoOption => new CoOptEntity
                {
                    SSPPercentage = CoOption.decSSPPercentage,
                    SSPMargMark = CoOption.intSSPMargMark,
                    SSPUpdate = CoOption.intSSPUpdate,
                    SSPRound = CoOption.intSSPRound
                }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the inventory category list from a procedure that takes no parameters.
        /// CreateParameters is still called before execution, keeping the same sequence used by
        /// every procedure call here.
        /// </summary>
        public IEnumerable<UtilityInvCatEntity> GetInvCategoryList()
        {
            try
            {
                _dBContext.ProcedureName = "GetInvCategoryList";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<UtilityInvCatEntity>(_dBContext.GetExecuteSqlCommand(),
                          _dBContext.Parameters.ToArray());

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns price data across all price lists; GetPriceDataForPriceList returns the same
        /// entity type for a given list argument.
        /// </summary>
        public IEnumerable<PriceDataEntity> GetAllPriceList()
        {
            try
            {
                _dBContext.ProcedureName = "GetAllPriceList";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<PriceDataEntity>(_dBContext.GetExecuteSqlCommand(),
                          _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<PriceListsByDateEntity> GetPriceListsByDate(bool isUpdateMultiple, string Pricelist)
        {
            try
            {
                _dBContext.ProcedureName = "GetPriceListsByDate";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsUpdateMultiple", isUpdateMultiple);
                // A null Pricelist becomes DBNull.Value, since ADO.NET needs DBNull rather than
                // null to send SQL NULL. Any non-null string, empty included, is sent as is.
                _dBContext.AddParameters("Pricelist", Pricelist == null ? (object)DBNull.Value : Pricelist);
                return _dBContext.ExecWithStoreProcedure<PriceListsByDateEntity>(_dBContext.GetExecuteSqlCommand(),
                          _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns price list information for a date range sent as StartDate and FinishDate. The
        /// DateTime values are passed unchanged, so any time-of-day portion goes with them.
        /// </summary>
        public IEnumerable<PriceListInfoEntity> GetPriceListsByDateByDate(DateTime fromDate, DateTime toDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetPriceListsByDateByDate";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("StartDate", fromDate);
                _dBContext.AddParameters("FinishDate", toDate);
                return _dBContext.ExecWithStoreProcedure<PriceListInfoEntity>(_dBContext.GetExecuteSqlCommand(),
                          _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fetches selling rows to copy for one price list and price basis GUID, with the usage
        /// period sent as SQStart and SQFinish. sQDateSelected is a string passed alongside them,
        /// not a date.
        /// </summary>
        public IEnumerable<InvSellingsCopyEntity> GetFlxSellingCopyList(string pricelist, Guid priceBasedID,
                    string sQDateSelected, DateTime usagePeriodDateFrom, DateTime usagePeriodDateTo, bool invSortDescription)
        {
            try
            {
                _dBContext.ProcedureName = "GetFlxSellingCopyList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQPriceList", pricelist);
                _dBContext.AddParameters("uidPriceBasedID", priceBasedID);
                _dBContext.AddParameters("SQDateSelected", sQDateSelected);
                _dBContext.AddParameters("SQStart", usagePeriodDateFrom);
                _dBContext.AddParameters("SQFinish", usagePeriodDateTo);
                _dBContext.AddParameters("InvSortDescription", invSortDescription);
                return _dBContext.ExecWithStoreProcedure<InvSellingsCopyEntity>(_dBContext.GetExecuteSqlCommand(),
                          _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fetches price list selling rows between two dates. PriceListCondition and
        /// PriceListDataOrder are passed as plain strings and are interpreted only by the
        /// procedure.
        /// </summary>
        public IEnumerable<flxPLSellingCopyEntity> GetFlxPLSellingCopyList(string strPricelist, DateTime fromDate, DateTime toDate,
                                   string PriceListCondition, string PriceListDataOrder)
        {
            try
            {
                _dBContext.ProcedureName = "GetFlxPLSellingCopyList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQPriceList", strPricelist);
                _dBContext.AddParameters("SQDateFrom", fromDate);
                _dBContext.AddParameters("SQDateTo", toDate);
                _dBContext.AddParameters("PriceListCondition", PriceListCondition);
                _dBContext.AddParameters("PriceListDataOrder", PriceListDataOrder);
                return _dBContext.ExecWithStoreProcedure<flxPLSellingCopyEntity>(_dBContext.GetExecuteSqlCommand(),
                          _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Updates sell, local cost and import cost for one part on one price list through the
        /// UpdateInvPriceAndInvData procedure, whose name differs from this method's. The uid
        /// string is sent as PriceBasedID. The call and Save run inside a TransactionScope, and
        /// "Done" is returned only after Complete.
        /// </summary>
        public string UpdateInvPriceData(decimal newSell, decimal newLocalCost, decimal newImportCost,
                                                            string partNumber, string priceList, string uid)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "UpdateInvPriceAndInvData";
                    _dBContext.CreateParameters();
                    // Parameter names here are passed to AddParameters
                    // exactly as written and must match what the procedure call expects.
                    _dBContext.AddParameters("NewSell", newSell);
                    _dBContext.AddParameters("NewLocalCost", newLocalCost);
                    _dBContext.AddParameters("NewImportCost", newImportCost);
                    _dBContext.AddParameters("PartNumber", partNumber);
                    _dBContext.AddParameters("PriceList", priceList);
                    _dBContext.AddParameters("PriceBasedID", uid);
                    // No rows are read back here: this is the non-generic
                    // ExecuteWithStoreProcedure call, unlike the ExecWithStoreProcedure<T> calls
                    // used by the query methods.
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    // If the procedure or Save throws, Complete is skipped, and disposing the
                    // scope rolls back enlisted work before the catch rethrows.
                    scope.Complete();
                }
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns price list detail rows for one part number, in the PricelistDetailsEntity shape
        /// that GetPricelistsLinkDetails also takes as input and returns.
        /// </summary>
        public IEnumerable<PricelistDetailsEntity> GetPriceListDataForUpdatePriceList(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetPriceListDataForUpdatePriceList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                return _dBContext.ExecWithStoreProcedure<PricelistDetailsEntity>(_dBContext.GetExecuteSqlCommand(),
                          _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs the tracking procedure for one part's price on one price list and calls Save. It
        /// always returns null rather than rows, and unlike UpdateInvPriceData it opens no
        /// TransactionScope.
        /// </summary>
        public IEnumerable<CommonEntity.TrackEntity> UpdateInvPriceBasedOnPricelistTracking(string pricelist,
                                        Guid priceGUID, string partNumber, decimal priceTo)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateInvPriceBasedOnPricelistTracking";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PriceList", pricelist);
                _dBContext.AddParameters("PriceGUID", priceGUID);
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("PriceTo", priceTo);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                          _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends one PricelistDetailsEntity's price list, price GUID, part number, fixed-percentage
        /// and price-level fields, together with the category-link flag, and returns the detail
        /// rows the procedure produces. The entity argument must not be null, because its
        /// properties are read directly.
        /// </summary>
        public IEnumerable<PricelistDetailsEntity> GetPricelistsLinkDetails(PricelistDetailsEntity temppriceListDetails,
                                                                   bool IsLinkToOtherPriceListByCategory)
        {
            try
            {
                _dBContext.ProcedureName = "GetPricelistsLinkDetails";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PriceList", temppriceListDetails.Pricelist);
                _dBContext.AddParameters("PriceGUID", temppriceListDetails.PriceBaseId);
                _dBContext.AddParameters("PartNumber", temppriceListDetails.PartNumber);
                _dBContext.AddParameters("AllItemsFixedPer", temppriceListDetails.AllItemsFixedPer);
                _dBContext.AddParameters("SpecificItemsFixedPer", temppriceListDetails.SpecificItemsFixedPer);
                _dBContext.AddParameters("PriceLevelTypeFixed", temppriceListDetails.PriceLevelTypeFixed);
                _dBContext.AddParameters("IsLinkToOtherPriceListByCategory", IsLinkToOtherPriceListByCategory);
                return _dBContext.ExecWithStoreProcedure<PricelistDetailsEntity>(_dBContext.GetExecuteSqlCommand(),
                          _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<PriceDataEntity> GetPriceDataForPriceList(string priceListArray)
        {
            try
            {
                _dBContext.ProcedureName = "GetPriceDataForPriceList";
                _dBContext.CreateParameters();
                // A null priceListArray is sent as a single space instead of DBNull, so the
                // procedure always receives a non-null text value.
                _dBContext.AddParameters("PriceListArray", priceListArray == null ? " " : priceListArray);
                return _dBContext.ExecWithStoreProcedure<PriceDataEntity>(_dBContext.GetExecuteSqlCommand(),
                          _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
