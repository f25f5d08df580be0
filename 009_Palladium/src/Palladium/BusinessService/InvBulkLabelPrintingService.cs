/*
 * Runs the database queries behind bulk label printing: item lists for labels, the location, bin,
 * category, subcategory and price-list pickers, label fill data, and serial type and company
 * lookups. Every method except the price-list one drives the shared _dBContext inherited from
 * BaseService in the same order: set ProcedureName, call CreateParameters, add named parameters,
 * then execute. The execute step reads the procedure and parameters back from that same context,
 * so these steps stay together in one call and in that order. Results come back as entity
 * sequences, a single entity or a DataSet, and any exception is rethrown to the caller.
 */
using Palladium.Entities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Palladium.BusinessService
{
    /// <summary>
    /// Holds no state of its own; each method works through the _dBContext it inherits from
    /// BaseService.
    /// </summary>
    public class InvBulkLabelPrintingService : BaseService
    {
        #region Constructor
        public InvBulkLabelPrintingService() : base(false)
        {
        }
        #endregion

        #region Public Function
        /// <summary>
        /// Takes the same filters as GetBulkLabelPrintingItems plus SQPartNumber and sends them to
        /// GetBulkLabelPrintingItemsSerial; with the defaults, PageSize 25 and PageNum 1 are sent,
        /// and the paging itself is left to the procedure.
        /// </summary>
        public IEnumerable<BulkLabelPrintingItemEntity> GetBulkLabelPrintingItemsSerial(DateTime sessionDate, bool applyOnHand, string category, string subCategory, string location, string searchText, string priceList, string priceListId, bool ispricelist, bool isShowprices, DateTime afterDate, bool isShowOnHandQtyOnly, string binLocation, string partNumbers, int pageSize = 25, int pageNum = 1)
        {
            try
            {
                _dBContext.ProcedureName = "GetBulkLabelPrintingItemsSerial";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDate", sessionDate);
                _dBContext.AddParameters("SQApply", applyOnHand);
                _dBContext.AddParameters("SQCategory", category);
                _dBContext.AddParameters("SQSubCategory", subCategory);
                _dBContext.AddParameters("SQLocation", location);
                // A null search text is sent as an empty string, while the other string filters
                // are passed through as given, null included.
                _dBContext.AddParameters("SQSearch", searchText == null ? "" : searchText);
                _dBContext.AddParameters("SQPricelist", priceList);
                _dBContext.AddParameters("SQuidPriceBasedID", priceListId);
                _dBContext.AddParameters("SQWithPrice", ispricelist);
                _dBContext.AddParameters("SQShowPrices", isShowprices);
                _dBContext.AddParameters("SQPriceSince", afterDate);
                _dBContext.AddParameters("SQShowOnHandQtyOnly", isShowOnHandQtyOnly);
                _dBContext.AddParameters("SQBinCode", binLocation);
                _dBContext.AddParameters("SQPartNumber", partNumbers); 
                _dBContext.AddParameters("PageSize", pageSize);
                _dBContext.AddParameters("PageNum", pageNum);

                // GetExecuteSqlCommand takes no arguments, so the command comes from the
                // ProcedureName set above; the parameter list is turned into an array for the
                // call.
                return _dBContext.ExecWithStoreProcedure<BulkLabelPrintingItemEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {

                // Failures reach the caller with the same exception; nothing is logged or retried
                // here.
                throw ex;
            }
        }
        /// <summary>
        /// IsOptItemChecked picks the procedure: true, the default, calls
        /// GetBulkLabelPrintingItems, and false calls GetBulkLabelPrintingSerial. Both branches
        /// send the same fifteen parameters and, unlike GetBulkLabelPrintingItemsSerial, no part
        /// number filter.
        /// </summary>
        public IEnumerable<BulkLabelPrintingItemEntity> GetBulkLabelPrintingItems(DateTime sessionDate, bool applyOnHand, string category, string subCategory, string location, string searchText, string priceList, string priceListId, bool ispricelist, bool isShowprices, DateTime afterDate, bool isShowOnHandQtyOnly, string binLocation,int pageSize = 25, int pageNum = 1, bool IsOptItemChecked = true)
        {
            try
            {
                if(IsOptItemChecked == true) { 
                _dBContext.ProcedureName = "GetBulkLabelPrintingItems";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDate", sessionDate);
                _dBContext.AddParameters("SQApply", applyOnHand);
                _dBContext.AddParameters("SQCategory", category);
                _dBContext.AddParameters("SQSubCategory", subCategory);
                _dBContext.AddParameters("SQLocation", location);
                _dBContext.AddParameters("SQSearch", searchText == null ? "" : searchText);
                _dBContext.AddParameters("SQPricelist", priceList);
                _dBContext.AddParameters("SQuidPriceBasedID", priceListId);
                _dBContext.AddParameters("SQWithPrice", ispricelist);
                _dBContext.AddParameters("SQShowPrices", isShowprices);
                _dBContext.AddParameters("SQPriceSince", afterDate);
                _dBContext.AddParameters("SQShowOnHandQtyOnly", isShowOnHandQtyOnly);
                _dBContext.AddParameters("SQBinCode", binLocation);
                _dBContext.AddParameters("PageSize", pageSize);
                _dBContext.AddParameters("PageNum", pageNum);
            }
            else
                {
                    // Only the procedure name differs from the branch above; the two parameter
                    // lists are kept identical.
                    _dBContext.ProcedureName = "GetBulkLabelPrintingSerial";

                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("SQDate", sessionDate);
                    _dBContext.AddParameters("SQApply", applyOnHand);
                    _dBContext.AddParameters("SQCategory", category);
                    _dBContext.AddParameters("SQSubCategory", subCategory);
                    _dBContext.AddParameters("SQLocation", location);
                    _dBContext.AddParameters("SQSearch", searchText == null ? "" : searchText);
                    _dBContext.AddParameters("SQPricelist", priceList);
                    _dBContext.AddParameters("SQuidPriceBasedID", priceListId);
                    _dBContext.AddParameters("SQWithPrice", ispricelist);
                    _dBContext.AddParameters("SQShowPrices", isShowprices);
                    _dBContext.AddParameters("SQPriceSince", afterDate);
                    _dBContext.AddParameters("SQShowOnHandQtyOnly", isShowOnHandQtyOnly);
                    _dBContext.AddParameters("SQBinCode", binLocation);
                    _dBContext.AddParameters("PageSize", pageSize);
                    _dBContext.AddParameters("PageNum", pageNum);
                }

                // Runs whichever procedure the chosen branch stored in ProcedureName.
                return _dBContext.ExecWithStoreProcedure<BulkLabelPrintingItemEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        public IEnumerable<string> GetPriceListForPriceData()
        {
            try
            {
                // Reads tblPriceData through the repository rather than a stored procedure and
                // sorts by strPricelist; there is no Distinct, so a name appears once for each row
                // that holds it.
                return _dBContext.Repository<Model.tblPriceData>().Table().OrderBy(a => a.strPricelist).Select(a => a.strPricelist);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns the bins for one location; the location string is passed as given, null
        /// included.
        /// </summary>
        public IEnumerable<InvLocationBinEntity> GetBinLocation(string location) {
            try
            {
                #region Create DBContxt parameters
                _dBContext.ProcedureName = "GetBinLocation";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Location", location);
                #endregion
                return _dBContext.ExecWithStoreProcedure<InvLocationBinEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get location for Bulk Printing
        /// </summary>
        public IEnumerable<InvLocationBinEntity> GetLocationForBulkPrinting()
        {
            try
            {
                #region Create DBContxt parameters
                _dBContext.ProcedureName = "GetLocationForBulkPrinting";
                // CreateParameters is still called even though no parameter is added, keeping the
                // same set-up order as the other methods before executing.
                _dBContext.CreateParameters();
                #endregion
                return _dBContext.ExecWithStoreProcedure<InvLocationBinEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Category detail for Bulk Printing
        /// </summary>
        public IEnumerable<InvCatSecCustomEntity> GetCategoryForBulkPrinting(string currentUser)
        {
            try
            {
                #region Create DBContxt parameters
                _dBContext.ProcedureName = "GetCategoryForBulkPrinting";
                _dBContext.CreateParameters();
                // The current user's name is the only filter sent to the procedure.
                _dBContext.AddParameters("UserName", currentUser);
                #endregion
                return _dBContext.ExecWithStoreProcedure<InvCatSecCustomEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get subCategory detail for Bulk Printing
        /// </summary>
        public IEnumerable<InvCatEntity> GetSubCategory(string category)
        {
            try
            {
                #region Create DBContxt parameters
                _dBContext.ProcedureName = "GetSubCategory";
                _dBContext.CreateParameters();
                // The category string is passed as given; null is not turned into DBNull here.
                _dBContext.AddParameters("Category", category);
                #endregion
                return _dBContext.ExecWithStoreProcedure<InvCatEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get data for FillDataProdLabels
        /// </summary>
        public DataSet FillDataProdLabels(string location, bool isPrintPrice, string price, string priceBasedID,string partNumber)
        {
            try
            {
                #region Create DBContxt parameters
                _dBContext.ProcedureName = "FillDataProdLabels";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Location", location);
                _dBContext.AddParameters("IsPrintPrice", isPrintPrice);
                // A null price or price-based ID is sent as DBNull.Value, while a null location or
                // part number is passed as it is.
                _dBContext.AddParameters("Price", price ?? (object)DBNull.Value);
                _dBContext.AddParameters("PriceBasedID", priceBasedID ?? (object)DBNull.Value);
                _dBContext.AddParameters("PartNumber", partNumber);
                #endregion
                // Unlike the other queries, this passes the procedure name and the parameter list
                // itself to ExecWithStoreProcedureDataset and returns a DataSet, which can carry
                // more than one result table.
                return _dBContext.ExecWithStoreProcedureDataset(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public  InvSerialTypeEntity GetSerialTypesDetails(string serialType)
        {
            try
            {
                #region Create DBContxt parameters
                _dBContext.ProcedureName = "GetSerialTypesDetails";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SerialType", serialType);
                #endregion
                // Only the first row is used; if the procedure returns no rows, FirstOrDefault
                // yields null, so callers get null for an unknown serial type.
                return _dBContext.ExecWithStoreProcedure<InvSerialTypeEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// To Get Company data For Company
        /// </summary>
        public CompanyEntity GetCompanyDataForCompany(string company)
        {
            try
            {
                #region Create DBContxt parameters
                _dBContext.ProcedureName = "GetCompanyDataForCompany";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CompanyName", company);
                #endregion
                // As with serial types, a company with no matching row comes back as null and any
                // rows after the first are dropped.
                return _dBContext.ExecWithStoreProcedure<CompanyEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
