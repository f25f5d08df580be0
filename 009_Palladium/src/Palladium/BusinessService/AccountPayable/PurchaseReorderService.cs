/*
 * Reads and writes purchase reorder documents, their item lines, print data and lookup values for
 * a purchase reorder screen. Each public method runs either one stored procedure or one LINQ query
 * through the `_dBContext` that `BaseService` provides. The stored-procedure methods follow the
 * same sequence on that shared context: set `ProcedureName`, call `CreateParameters`, add named
 * parameters, then build and run the command. Reads return the first row, a row sequence or a
 * `DataSet`. Writes return the literal "Done". Saving a document means calling
 * `InsertPurchaseReOrderData` for the header and `InsertPurchaseReOrderDTData` once per line;
 * `UpdateLastPRONumber` stores the number counter.
 */
using Microsoft.SqlServer.Server;
using Palladium.Common;
using Palladium.Common.Enums;
using Palladium.CustomControls;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity.SqlServer;
using System.Linq;
using Task = System.Threading.Tasks.Task;

namespace Palladium.BusinessService.AccountPayable
{
    /// <summary>
    /// Service for purchase reorder documents. All database work goes through the inherited
    /// `_dBContext`, so one instance keeps one procedure name and one parameter list at a time, and
    /// a call must finish before the next one starts.
    /// </summary>
    public class PurchaseReorderService : BaseService
    {
        /// <summary>
        /// Company settings, loaded once in the constructor and kept for the life of the instance.
        /// </summary>
        private MSysVariablesEntity _mSysVariablesEntity;
        /// <summary>
        /// Helper used only to load the company settings. It is built with an empty string and
        /// false before the constructor body runs.
        /// </summary>
        private CommonService _commonService = new CommonService(string.Empty, false);

        public PurchaseReorderService() : base(false)
        {
            // The field is still unassigned when it is passed in, and the returned object replaces
            // it.
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
        }
        /// <summary>
        /// Returns the first integer the procedure yields, or 0 when it returns no rows, because
        /// `FirstOrDefault` on an int sequence gives 0.
        /// </summary>
        public int GetDocumentCount(string docNumber)
        {
            try
            {

                _dBContext.ProcedureName = "GetDocumentCount";
                _dBContext.CreateParameters();
                // A null or blank document number adds no parameter, so the procedure runs with
                // its own defaults for `DocumentNumber`.
                if (!string.IsNullOrWhiteSpace(docNumber))
                {
                    _dBContext.AddParameters("DocumentNumber", docNumber);
                }
                // `GetExecuteSqlCommand` is called only after every parameter is added, so the
                // command text is built from the full parameter list.
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Loads the reorder lines produced for one process job document, identified by
        /// `processDocID`.
        /// </summary>
        public IEnumerable<PurchaseReorderEntity> GetDataForProcessJob(string processDocID)
        {
            try
            {
                _dBContext.ProcedureName = "GetDataForProcessJob";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ProcessDocID", processDocID);

                var data = _dBContext.ExecWithStoreProcedure<PurchaseReorderEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                // `Save` runs after the procedure call and before the rows are returned to the
                // caller.
                _dBContext.Save();
                return data;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns the document number next to `docNumber`; `isPrevious` is passed through as the
        /// `IsPrevious` flag that picks the direction.
        /// </summary>
        public string NavigateDocumentNumberByNumber(string docNumber, bool isPrevious)
        {
            try
            {
                _dBContext.ProcedureName = "NavigatePurchaseReOrderByNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("IsPrevious", isPrevious);
                var documentNumber = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                // When the procedure yields no row, `FirstOrDefault` gives null and a bare
                // `Exception` is thrown, so callers must catch it to detect that no neighbouring
                // document exists.
                if (documentNumber == null)
                {
                    throw new Exception();
                }
                else
                {
                    return documentNumber.ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Looks up warehouse details for one part at one location. Returns null when the procedure
        /// yields no row.
        /// </summary>
        public InvLocationPickerEntity GetWarehouseDetails(string partNumber, string location)
        {
            try
            {
                _dBContext.ProcedureName = "GetPROWarehouseDetails";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("Location", location);
                var data = _dBContext.ExecWithStoreProcedure<InvLocationPickerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                return data;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Loads the header of one reorder document by its ID. Returns null when no row matches.
        /// </summary>
        public OrderDocPEntity GetPurchaseReOrderDocData(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetPurchaseReOrderDocData";
                _dBContext.CreateParameters();
                // The procedure parameter is named `OrdDocID` even though the C# argument is
                // `docNumber`; both hold the document ID.
                _dBContext.AddParameters("OrdDocID", docNumber);
                var data = _dBContext.ExecWithStoreProcedure<OrderDocPEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                _dBContext.Save();
                return data;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Loads every line of one reorder document. The result is empty when the document has no
        /// lines.
        /// </summary>
        public IEnumerable<PurchaseReorderEntity> GetPurchaseReOrderDocDTData(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetPurchaseReOrderDocDTData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("OrdDocID", docNumber);
                var data = _dBContext.ExecWithStoreProcedure<PurchaseReorderEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return data;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Builds the header fields for printing directly from `tblReOrderDoc` with LINQ rather
        /// than a stored procedure.
        /// </summary>
        public OrderDocPEntity GetPurchaseReOrderPrintDocData(string docNumber)
        {
            try
            {
                // Only the listed print fields are filled; every other `OrderDocPEntity` property
                // keeps its default. `FirstOrDefault` returns null when no document has this ID.
                return _dBContext.Repository<tblReOrderDoc>().Table().Where(a=>a.strOrdDocID==docNumber).Select(docData => new OrderDocPEntity()
                    {
                        Notes = docData.strNotes,
                        SubFormated = docData.strSubFormated,
                        DiscFormatted = docData.strDiscFormatted,
                        VATFormatted = docData.strVATFormatted,
                        TotFormatted = docData.strTotFormatted,
                        JournalDate = docData.dteJournalDate,
                        Required = docData.dteRequired,
                        AddInfo = docData.strAddInfo,
                        ShipTo = docData.strShipTo,
                    }).FirstOrDefault();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Unlike `GetPurchaseReOrderPrintDocData`, this takes its print values from a stored
        /// procedure and returns only the first row, or null.
        /// </summary>
        public OrderDocPEntity GetPurchaseReOrderPrintDocDTData(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetPurchaseReOrderPrintDocDTData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("OrdDocID", docNumber);
                var data = _dBContext.ExecWithStoreProcedure<OrderDocPEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                _dBContext.Save();
                return data;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns a whole `DataSet` for the printed report, which can hold several result tables.
        /// </summary>
        public DataSet GetPurchaseReOrderFillPrintData(string docNumber, bool isDisplayLogo, string location)
        {
            try
            {
                _dBContext.ProcedureName = "GetPurchaseReOrderFillPrintData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("IsDisplayLogo", isDisplayLogo);
                _dBContext.AddParameters("LocationCriteria", location);
                // The dataset call takes the procedure name and the parameter collection directly,
                // not the command built by `GetExecuteSqlCommand`.
                return _dBContext.ExecWithStoreProcedureDataset(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Runs the item check for one part at one location and returns whatever rows the procedure
        /// yields. An empty sequence is what callers receive when nothing matches.
        /// </summary>
        public IEnumerable<PurchaseReorderEntity> PurchaseReOrderCheckItemValid(string partNumber, string locationName)
        {
            try
            {
                _dBContext.ProcedureName = "PurchaseReOrderCheckItemValid";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("LocationName", locationName);
                var generalPurchaseReOrderItemEntity = _dBContext.ExecWithStoreProcedure<PurchaseReorderEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return generalPurchaseReOrderItemEntity;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Loads reorder candidates for one part. `isCompanyChecked` is passed as the
        /// `IsCompanyChecked` flag next to the location name.
        /// </summary>
        public IEnumerable<PurchaseReorderEntity> GetPurchasesReOrderItem(bool isCompanyChecked, string partNumber, string locationName)
        {
            try
            {
                _dBContext.ProcedureName = "GetPurchasesReOrderItem";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsCompanyChecked", isCompanyChecked);
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("LocationName", locationName);
                // Here `Save` runs before the procedure executes, not after it as in the other
                // read methods.
                _dBContext.Save();
                // `ToList` reads every row before returning, so the caller gets a finished list.
                return _dBContext.ExecWithStoreProcedure<PurchaseReorderEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the first inventory row for the part, or null when there is none.
        /// </summary>
        public InvEntity GetPORInvoiceDoc(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetPORInvoiceDoc";
                _dBContext.CreateParameters();
                // A blank part number adds no parameter, the same rule as in `GetDocumentCount`.
                if (!string.IsNullOrWhiteSpace(partNumber))
                {
                    _dBContext.AddParameters("PartNumber", partNumber);
                }
                return _dBContext.ExecWithStoreProcedure<InvEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception)
            {
                // `throw;` passes on the caught exception unchanged.
                throw;
            }
        }
        /// <summary>
        /// Writes one reorder document header from the save entity and returns "Done"; any database
        /// failure surfaces as an exception instead.
        /// </summary>
        public string InsertPurchaseReOrderData(PurchasesReorderSaveDocSetEntity purchasesReorderSaveDocSetEntity)
        {
            try
            {
                _dBContext.ProcedureName = "InsertPurchaseReOrderData";
                _dBContext.CreateParameters();
                // For reference-type values the pattern `value ?? (object)DBNull.Value` needs the
                // cast so both sides of `??` share the type object. Any null is then sent as a
                // database NULL.
                _dBContext.AddParameters("OrdDocID", purchasesReorderSaveDocSetEntity.OrdDocID ?? (object)DBNull.Value);
                // For nullable value types the value is boxed first; a boxed empty nullable is
                // null, so `??` replaces it with `DBNull.Value`. For example, a null `SystemDate`
                // is sent as NULL.
                _dBContext.AddParameters("SystemDate", (object)purchasesReorderSaveDocSetEntity.SystemDate ?? DBNull.Value);
                _dBContext.AddParameters("JournalDate", (object)purchasesReorderSaveDocSetEntity.JournalDate ?? DBNull.Value);
                _dBContext.AddParameters("Required", (object)purchasesReorderSaveDocSetEntity.Required ?? DBNull.Value);
                _dBContext.AddParameters("UserName", purchasesReorderSaveDocSetEntity.UserName ?? (object)DBNull.Value);
                _dBContext.AddParameters("ShipTo", purchasesReorderSaveDocSetEntity.ShipTo ?? (object)DBNull.Value);
                _dBContext.AddParameters("Reference", purchasesReorderSaveDocSetEntity.Reference ?? (object)DBNull.Value);
                _dBContext.AddParameters("SubTotal", (object)purchasesReorderSaveDocSetEntity.SubTotal ?? DBNull.Value);
                _dBContext.AddParameters("VAT", (object)purchasesReorderSaveDocSetEntity.VAT ?? DBNull.Value);
                _dBContext.AddParameters("Total", (object)purchasesReorderSaveDocSetEntity.Total ?? DBNull.Value);
                // `Notes` is the one field that never goes out as NULL: a missing note is sent as
                // a single space.
                _dBContext.AddParameters("Notes", purchasesReorderSaveDocSetEntity.Notes ?? " ");
                _dBContext.AddParameters("IsPrinted", (object)purchasesReorderSaveDocSetEntity.IsPrinted ?? DBNull.Value);
                _dBContext.AddParameters("IsEmailed", (object)purchasesReorderSaveDocSetEntity.IsEmailed ?? DBNull.Value);
                _dBContext.AddParameters("IsCleared", (object)purchasesReorderSaveDocSetEntity.IsCleared ?? DBNull.Value);
                _dBContext.AddParameters("AddInfo", purchasesReorderSaveDocSetEntity.AddInfo ?? (object)DBNull.Value);
                _dBContext.AddParameters("Currency", purchasesReorderSaveDocSetEntity.Currency ?? (object)DBNull.Value);
                _dBContext.AddParameters("IsForeign", (object)purchasesReorderSaveDocSetEntity.IsForeign ?? DBNull.Value);
                _dBContext.AddParameters("SubTotalF", (object)purchasesReorderSaveDocSetEntity.SubTotalF ?? DBNull.Value);
                _dBContext.AddParameters("VATF", (object)purchasesReorderSaveDocSetEntity.VATF ?? DBNull.Value);
                _dBContext.AddParameters("TotalF", (object)purchasesReorderSaveDocSetEntity.TotalF ?? DBNull.Value);
                _dBContext.AddParameters("Exchange", (object)purchasesReorderSaveDocSetEntity.Exchange ?? DBNull.Value);
                _dBContext.AddParameters("Dept", purchasesReorderSaveDocSetEntity.Dept ?? (object)DBNull.Value);
                _dBContext.AddParameters("SubFormated", purchasesReorderSaveDocSetEntity.SubFormated ?? (object)DBNull.Value);
                _dBContext.AddParameters("VATFormatted", purchasesReorderSaveDocSetEntity.VATFormatted ?? (object)DBNull.Value);
                _dBContext.AddParameters("TotFormatted", purchasesReorderSaveDocSetEntity.TotFormatted ?? (object)DBNull.Value);
                _dBContext.AddParameters("TotalCost", (object)purchasesReorderSaveDocSetEntity.TotalCost ?? DBNull.Value);
                _dBContext.AddParameters("TotalMarkup", (object)purchasesReorderSaveDocSetEntity.TotalMarkup ?? DBNull.Value);
                _dBContext.AddParameters("DiscPerc", (object)purchasesReorderSaveDocSetEntity.DiscPerc ?? DBNull.Value);
                _dBContext.AddParameters("DiscAmt", (object)purchasesReorderSaveDocSetEntity.DiscAmt ?? DBNull.Value);
                _dBContext.AddParameters("DiscAmtF", (object)purchasesReorderSaveDocSetEntity.DiscAmtF ?? DBNull.Value);
                _dBContext.AddParameters("DiscFormatted", purchasesReorderSaveDocSetEntity.DiscFormatted ?? (object)DBNull.Value);
                _dBContext.AddParameters("StatusTypeCode", purchasesReorderSaveDocSetEntity.StatusTypeCode ?? (object)DBNull.Value);
                // `IsFromProcessJob` and `ProcessJobDocID` link the header to a process job when
                // the document was made from one; otherwise both go out as NULL.
                _dBContext.AddParameters("IsFromProcessJob", (object)purchasesReorderSaveDocSetEntity.IsFromProcessJob ?? DBNull.Value);
                _dBContext.AddParameters("ProcessJobDocID", purchasesReorderSaveDocSetEntity.ProcessJobDocID ?? (object)DBNull.Value);
                // `ExecuteWithStoreProcedure` is used because no rows are read back; `Save`
                // follows the execution.
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Writes one reorder line and returns "Done". Call it once per line after the header is
        /// written, with the same `OrdDocID` and a `LineNo` for each line.
        /// </summary>
        public string InsertPurchaseReOrderDTData(PurchaseReorderEntity purchaseReorderEntity)
        {
            try
            {
                _dBContext.ProcedureName = "InsertPurchaseReOrderDTData";
                _dBContext.CreateParameters();

                // Several procedure parameter names differ from the entity property names. For
                // example, `PartDesc` is taken from `Description`, `Unit` from `StockUnit`, `OnSO`
                // from `SalesOrder`, `OnPO` from `PurchaseOrder` and `VendorName` from `VendName`.
                _dBContext.AddParameters("OrdDocID", purchaseReorderEntity.OrdDocID ?? (object)DBNull.Value);
                _dBContext.AddParameters("LineNo", (object)purchaseReorderEntity.LineNo ?? DBNull.Value);
                _dBContext.AddParameters("PartNumber", purchaseReorderEntity.PartNumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("Location", purchaseReorderEntity.Location ?? (object)DBNull.Value);
                _dBContext.AddParameters("PartDesc", purchaseReorderEntity.Description ?? (object)DBNull.Value);
                _dBContext.AddParameters("Unit", purchaseReorderEntity.StockUnit ?? (object)DBNull.Value);
                _dBContext.AddParameters("OnHand", (object)purchaseReorderEntity.OnHand ?? DBNull.Value);
                _dBContext.AddParameters("OnSO", (object)purchaseReorderEntity.SalesOrder ?? DBNull.Value);
                _dBContext.AddParameters("OnPO", (object)purchaseReorderEntity.PurchaseOrder ?? DBNull.Value);
                // `ToOrderStockUnit` and `PurchaseQty` both carry the entity's `PurchaseQty`,
                // while `BuyToStock` carries `ToOrder`.
                _dBContext.AddParameters("ToOrderStockUnit", (object)purchaseReorderEntity.PurchaseQty ?? DBNull.Value);
                _dBContext.AddParameters("BuyToStock", (object)purchaseReorderEntity.ToOrder ?? DBNull.Value);
                _dBContext.AddParameters("PurchaseQty", (object)purchaseReorderEntity.PurchaseQty ?? DBNull.Value);
                _dBContext.AddParameters("ToOrderBuyUnit", (object)purchaseReorderEntity.ToOrderBuy ?? DBNull.Value);
                _dBContext.AddParameters("VendorName", purchaseReorderEntity.VendName ?? (object)DBNull.Value);
                _dBContext.AddParameters("Price", (object)purchaseReorderEntity.VendPrice ?? DBNull.Value);
                _dBContext.AddParameters("DiscountPer", (object)purchaseReorderEntity.VendDisc ?? DBNull.Value);
                _dBContext.AddParameters("DiscountAmount", (object)purchaseReorderEntity.VendDisc ?? DBNull.Value);
                _dBContext.AddParameters("LineTaxCode", purchaseReorderEntity.TaxCode ?? (object)DBNull.Value);
                // `LineTaxPer` is added without the object cast, so the entity property must be a
                // type that `??` can join with `DBNull`.
                _dBContext.AddParameters("LineTaxPer", purchaseReorderEntity.LineTaxPer ?? (object)DBNull.Value);
                _dBContext.AddParameters("LineTaxAmount", (object)purchaseReorderEntity.TaxRate ?? DBNull.Value);
                _dBContext.AddParameters("LineTotalCost", (object)purchaseReorderEntity.Amount ?? DBNull.Value);
                _dBContext.AddParameters("ProcessJobDocID", purchaseReorderEntity.ProcessJobDocID ?? (object)DBNull.Value);
                // `ProcessJobDocID` and `PJDocItemLineNo` tie the line to a line of a process job
                // document, or go out as NULL when absent.
                _dBContext.AddParameters("PJDocItemLineNo", purchaseReorderEntity.PJDocItemLineNo ?? (object)DBNull.Value);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Stores `nextPRONumber` as the last used reorder number through the procedure and returns
        /// "Done". No `Save` call follows the execution here.
        /// </summary>
        public string UpdateLastPRONumber(long nextPRONumber)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateLastPRONumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PRONumber", nextPRONumber);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns the tax codes of every vendor whose name equals `vendorName`: an empty list when
        /// none match, several entries if the name repeats.
        /// </summary>
        public IEnumerable<string> GetVendorTaxCodeName(string vendorName)
        {
            try
            {
                return _dBContext.Repository<tblVendor>().Table().Where(t => t.strVendName == vendorName).Select(t => t.strTaxCode).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Lists the vendor rows the procedure returns for one part, so a line can be priced from
        /// one of that part's vendors.
        /// </summary>
        public IEnumerable<InvVendorEntity> GetReOrderVendorData(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetReOrderVendorData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                var data = _dBContext.ExecWithStoreProcedure<InvVendorEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return data;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Collects the locations used by one process job document's lines. `Distinct` keeps one
        /// entry per location, so two lines at the same location give a single entry.
        /// </summary>
        public List<string> GetWSProcessLocation(string processDocID)
        {
            try
            {
                return _dBContext.Repository<tblWSProcessDocDT>().Table().Where(a => a.ProcessDocID == processDocID).Select(c => c.Location).Distinct().ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Loads all reorder candidates for a location, the list form of `GetPurchasesReOrderItem`
        /// without a part filter.
        /// </summary>
        public IEnumerable<PurchaseReorderEntity> GetPurchasesReOrderData(bool isCompanyChecked, string locationName)
        {
            try
            {
                _dBContext.ProcedureName = "GetPurchasesReOrderData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsCompanyChecked", isCompanyChecked);
                _dBContext.AddParameters("LocationName", locationName);
                var generalPurchaseReOrderItemEntity = _dBContext.ExecWithStoreProcedure<PurchaseReorderEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return generalPurchaseReOrderItemEntity;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads the system date and user name stored on one reorder document header. Returns null
        /// when no document has this ID.
        /// </summary>
        public OrderDocEntity GetUserDataForPurchaseReorder(PurchasesType transactionType, string docNumber)
        {
            try
            {
                // Only `SystemDate` and `UserName` are set on the returned entity; its other
                // properties keep their defaults.
                return _dBContext.Repository<tblReOrderDoc>().Table().Where(i => i.strOrdDocID == docNumber).Select(invoiveDoc => new OrderDocEntity()
                {

                    SystemDate = invoiveDoc.dteSystemDate,
                    UserName = invoiveDoc.strUserName
                }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
