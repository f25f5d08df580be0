/*
 * Fetches inventory details for one part by running one stored procedure per method through the
 * _dBContext inherited from BaseService. Most methods are keyed by a part number; four are keyed
 * by a BOM id. Each method follows the same sequence on that shared context: it sets
 * ProcedureName, calls CreateParameters, adds its named inputs, then hands GetExecuteSqlCommand()
 * and the Parameters array to ExecWithStoreProcedure, typed to the result entity. Most methods
 * return the rows as given, and three keep only the first row. No method calls another, and any
 * exception is rethrown as the same exception object.
 */
using Palladium.Entities;
using Palladium.Entities.Inventory;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.Inventory
{
    /// <summary>
    /// The class has no fields of its own. The state its methods use is the procedure name and
    /// parameter list held on _dBContext, and every method sets these afresh before adding its own
    /// inputs.
    /// </summary>
    public class BrowserInvService : BaseService
    {
        public IEnumerable<PriceListInfoEntity> GetPriceListInfo(String partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetPriceListInfo";
                // The parameters added after this call are read back from _dBContext.Parameters on
                // the return line, so every AddParameters call must come before that line.
                _dBContext.CreateParameters();
                // The parameter name here is lowercase partNumber, while later methods pass PartNo
                // or PartNumber. Each name is sent exactly as written, so a copied call needs its
                // name checked against the procedure it targets.
                _dBContext.AddParameters("partNumber", partNumber);
                // The sequence goes straight back to the caller with no filtering, ordering or
                // copying here, so row order and count are whatever the procedure produces.
                return _dBContext.ExecWithStoreProcedure<PriceListInfoEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                // This rethrows the caught exception object, so callers see its original type. No
                // logging or wrapping happens here or in any other method of the class.
                throw ex;
            }
        }

        public IEnumerable<InvLocationTabCustomEntity> GetLocationDataForBrowserInv(string partNumber, string username)
        {
            try
            {
                _dBContext.ProcedureName = "GetLocationDataForBrowserInv";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNo", partNumber);
                // Username is sent alongside PartNo. Neither value is checked or trimmed here.
                _dBContext.AddParameters("Username", username);
                return _dBContext.ExecWithStoreProcedure<InvLocationTabCustomEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public InvInfoCustomEntity GetInfoDataForBrowserInv(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetInfoDataForBrowserInv";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNo", partNumber);
                // ToList() reads every returned row before FirstOrDefault takes the first, so any
                // extra rows are fetched and dropped. With no rows the method returns the default
                // value, which is null for a reference type, so callers must handle a part with no
                // info row.
                return _dBContext.ExecWithStoreProcedure<InvInfoCustomEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<InvPricelistTabCustomEntity> GetPricelistDataForPricelistTab(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetPricelistDataForPricelistTab";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNo", partNumber);
                return _dBContext.ExecWithStoreProcedure<InvPricelistTabCustomEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This method and five others (sales orders, sales, purchases, purchase orders and BOM)
        /// all map their rows onto InvSalesQuoteTabCustomEntity. A change to that entity therefore
        /// touches all six lookups.
        /// </summary>
        public IEnumerable<InvSalesQuoteTabCustomEntity> GetSalesQuoteInfoForBrowserInv(string partNumber, string custNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetSalesQuoteInfoForBrowserInv";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNo", partNumber);
                _dBContext.AddParameters("CustNumber", custNumber);
                return _dBContext.ExecWithStoreProcedure<InvSalesQuoteTabCustomEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<InvSalesQuoteTabCustomEntity> GetSalesOrderInfoForBrowserInv(string partNumber, string custNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetSalesOrderInfoForBrowserInv";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNo", partNumber);
                _dBContext.AddParameters("CustNumber", custNumber);
                return _dBContext.ExecWithStoreProcedure<InvSalesQuoteTabCustomEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<InvStockAgeTabCustomEntity> GetStockAgeInfoForBrowserInv(string partNumber, string userName, DateTime toDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetStockAgeInfoForBrowserInv";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNo", partNumber);
                _dBContext.AddParameters("UserName", userName);
                // Formatting only the date part and parsing it back replaces the time of day with
                // 23:00:00. For example, 08:30 on a given day is sent as 23:00 on that day, and
                // 23:45 is moved back to 23:00. The date itself is kept. Both ToString and
                // Convert.ToDateTime use the current culture.
                _dBContext.AddParameters("ToDate", Convert.ToDateTime(toDate.ToString("yyyy-MM-dd 23:00:00")));
                return _dBContext.ExecWithStoreProcedure<InvStockAgeTabCustomEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<InvSalesQuoteTabCustomEntity> GetSalesInfoForBrowserInv(string partNumber, string custNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetSalesInfoForBrowserInv";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNo", partNumber);
                _dBContext.AddParameters("CustNumber", custNumber);
                return _dBContext.ExecWithStoreProcedure<InvSalesQuoteTabCustomEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<InvSalesQuoteTabCustomEntity> GetPurchaseInfoForBrowserInv(string partNumber, string vendNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetPurchaseInfoForBrowserInv";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNo", partNumber);
                // The purchase lookups send VendNumber where the sales lookups send CustNumber,
                // though both fill the same entity type.
                _dBContext.AddParameters("VendNumber", vendNumber);
                return _dBContext.ExecWithStoreProcedure<InvSalesQuoteTabCustomEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<InvSalesQuoteTabCustomEntity> GetPurchaseOrdersInfoForBrowserInv(string partNumber, string vendNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetPurchaseOrdersInfoForBrowserInv";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNo", partNumber);
                _dBContext.AddParameters("VendNumber", vendNumber);
                return _dBContext.ExecWithStoreProcedure<InvSalesQuoteTabCustomEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<InvTransactionTabCustomEntity> GetTransactionInfoForBrowserInv(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetTransactionInfoForBrowserInv";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNo", partNumber);
                return _dBContext.ExecWithStoreProcedure<InvTransactionTabCustomEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<InvProfitInfoTabCustomEntity> GetProfitInfoForBrowserInv(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetProfitInfoForBrowserInv";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNo", partNumber);
                return _dBContext.ExecWithStoreProcedure<InvProfitInfoTabCustomEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<InvTargetsTabCustomEntity> GetTargetsInfoForBrowserInv(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetTargetsInfoForBrowserInv";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNo", partNumber);
                return _dBContext.ExecWithStoreProcedure<InvTargetsTabCustomEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<InvSalesQuoteTabCustomEntity> GetBOMInfoForBrowserInv(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetBOMInfoForBrowserInv";
                _dBContext.CreateParameters();
                // Only the part number is sent for BOM rows. Unlike the sales and purchase
                // lookups, there is no customer or vendor input.
                _dBContext.AddParameters("PartNo", partNumber);
                return _dBContext.ExecWithStoreProcedure<InvSalesQuoteTabCustomEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<UOMEntity> GetUOMInfoForBrowserInv(string partNumber)
        {
            try
            {
                // The procedure name here differs from the method name. Procedure names also
                // differ from method names in InvBranchTransferOrders, GetInvCustomerData,
                // GetInvFilesData and GetInventoryUpsellsData, so search for the string in
                // ProcedureName rather than the method name.
                _dBContext.ProcedureName = "InvUOMs_Search";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                return _dBContext.ExecWithStoreProcedure<UOMEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The method, the stored procedure and the returned entity all share the name
        /// InvBinForLocationEntity. In the return type and the generic argument the name still
        /// resolves to the entity type, because lookup in a type position considers only types.
        /// </summary>
        public IEnumerable<InvBinForLocationEntity> InvBinForLocationEntity(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "InvBinForLocationEntity";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                return _dBContext.ExecWithStoreProcedure<InvBinForLocationEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<InvBranchTransferOrdersTab> InvBranchTransferOrders(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetBranchTransferOrdersInfo";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                return _dBContext.ExecWithStoreProcedure<InvBranchTransferOrdersTab>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<InvVendorTabEntity> GetInvVendorData(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvVendorData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                return _dBContext.ExecWithStoreProcedure<InvVendorTabEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<InvCustomerTabEntity> GetInvCustomerData(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvCustomersData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                return _dBContext.ExecWithStoreProcedure<InvCustomerTabEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<InvFilesTabEntity> GetInvFilesData(string partNumber, int attachOn)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvFiles";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                // attachOn is passed as a plain int and is not checked here.
                // GetInvItemAttachmentListByPartNumber fills the same InvFilesTabEntity from a
                // different procedure.
                _dBContext.AddParameters("AttachOn", attachOn);
                return _dBContext.ExecWithStoreProcedure<InvFilesTabEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<InvUpsellEntity> GetInventoryUpsellsData(string partNumbers)
        {
            try
            {
                _dBContext.ProcedureName = "GetInventoryUpsells";
                _dBContext.CreateParameters();
                // Despite the plural argument name, the whole string goes into a single PartNumber
                // parameter. Nothing is split or joined here.
                _dBContext.AddParameters("PartNumber", partNumbers);
                return _dBContext.ExecWithStoreProcedure<InvUpsellEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<DisplayTrendsEntity> GetBrowserInvTrends(string partNumbers, DateTime fromDate, DateTime toDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetBrowserInvTrends";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumbers);
                // FromDate and ToDate are sent as the DateTime values given, time of day included.
                // GetStockAgeInfoForBrowserInv, by contrast, moves its date to 23:00:00.
                _dBContext.AddParameters("FromDate", fromDate);
                _dBContext.AddParameters("ToDate", toDate);
                return _dBContext.ExecWithStoreProcedure<DisplayTrendsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<InvActivityEntity> GetInvActivity(string partNumbers, string startDate, string endDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvActivity";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumbers);
                // The start and end dates arrive as strings and are passed on without parsing, so
                // their format is whatever the caller supplies and is not checked here.
                _dBContext.AddParameters("StartDate", startDate);
                _dBContext.AddParameters("EndDate", endDate);
                return _dBContext.ExecWithStoreProcedure<InvActivityEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Identical to GetInvActivity except for the procedure it runs.
        /// </summary>
        public IEnumerable<InvActivityEntity> GetInvActivityForInv(string partNumbers, string startDate, string endDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvActivityForInv";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumbers);
                _dBContext.AddParameters("StartDate", startDate);
                _dBContext.AddParameters("EndDate", endDate);
                return _dBContext.ExecWithStoreProcedure<InvActivityEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This also returns InvActivityEntity rows, making three methods that share that entity
        /// type.
        /// </summary>
        public IEnumerable<InvActivityEntity> GetInvExtOpenQtyAndOpenValue(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvExtOpenQtyAndOpenValue";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                return _dBContext.ExecWithStoreProcedure<InvActivityEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool IsDimensionExists(String partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "IsDimensionExists";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                // ExecWithStoreProcedure is typed to bool, so the first value of the result
                // becomes the answer. When no rows come back, FirstOrDefault gives false, the
                // default for bool, so a part with no result reads as having no dimension.
                return _dBContext.ExecWithStoreProcedure<bool>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<InvLotExtEntity> GetInvLotExt(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvLotExt";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                return _dBContext.ExecWithStoreProcedure<InvLotExtEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This method and the labour, machinery and overhead lookups take a numeric ManBOMID
        /// instead of a part number. Nothing in this class derives that id, so the caller must
        /// already have it.
        /// </summary>
        public IEnumerable<InvManInventoryEntity> GetManInventory(long manBOMID)
        {
            try
            {
                _dBContext.ProcedureName = "GetManInventory";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ManBOMID", manBOMID);
                return _dBContext.ExecWithStoreProcedure<InvManInventoryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public InvBOMManufacturingInfo GetManufacturingInfo(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetManufacturingInfo";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                // Returns the first row, or the default value (null for a reference type) when
                // there is none. Unlike GetInfoDataForBrowserInv, it calls FirstOrDefault without
                // ToList first.
                return _dBContext.ExecWithStoreProcedure<InvBOMManufacturingInfo>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<InvManLabourInfoEntity> GetManLabourInfo(long manBOMID)
        {
            try
            {
                _dBContext.ProcedureName = "GetManLabourInfo";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ManBOMID", manBOMID);
                return _dBContext.ExecWithStoreProcedure<InvManLabourInfoEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<InvManMachineryInfoEntity> GetManMachineryInfo(long manBOMID)
        {
            try
            {
                _dBContext.ProcedureName = "GetManMachineryInfo";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ManBOMID", manBOMID);
                return _dBContext.ExecWithStoreProcedure<InvManMachineryInfoEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<InvManOverheadInfoEntity> GetManOverheadInfo(long manBOMID)
        {
            try
            {
                _dBContext.ProcedureName = "GetManOverheadInfo";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ManBOMID", manBOMID);
                return _dBContext.ExecWithStoreProcedure<InvManOverheadInfoEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<InvInternalRequisitionInfoEntity> GetInternalRequisitionInfo(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetInternalRequisitionInfo";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                return _dBContext.ExecWithStoreProcedure<InvInternalRequisitionInfoEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public IEnumerable<InvFilesTabEntity> GetInvItemAttachmentListByPartNumber(string partNumber, string fileNames)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvItemAttachmentListByPartNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                // FileNames is sent as one string alongside PartNumber. Any list held inside it is
                // not split here.
                _dBContext.AddParameters("FileNames", fileNames);
                return _dBContext.ExecWithStoreProcedure<InvFilesTabEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
