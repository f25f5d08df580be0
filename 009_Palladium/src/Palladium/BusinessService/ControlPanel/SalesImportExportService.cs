/*
 * Moves sales documents between import and export screens and the database, and answers the
 * lookups those screens use to check rows before importing. Read methods either project repository
 * tables into entity lists or run a named stored procedure and return its rows. Import methods
 * split flat rows into documents, send a header and then numbered lines to the database, and after
 * each header call the allocated-stock service to sync allocations for the new document. Every
 * database call goes through the one `_dBContext` this class inherits. That context holds the
 * current procedure name and parameter list, so each call sets the name, creates a fresh parameter
 * list, adds parameters, and only then runs the command.
 */
using NorreLio.Obberen.Common.Tax;
using Palladium.Common;
using Palladium.Common.Enums;
using Palladium.Common.Helpers;
using Palladium.Entities;
using Palladium.Model;
using Palladium.Model.DBContext;
using Palladium.BusinessService.HelperService;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Transactions;
using System.Linq;
using System.Data;
using System.Collections.ObjectModel;

namespace Palladium.BusinessService.ControlPanel
{
    /// <summary>
    /// The sequence of procedure name, parameter list and execute is shared state on `_dBContext`.
    /// Two calls interleaved on one instance would overwrite each other's name and parameters.
    /// </summary>
    public class SalesImportExportService : BaseService
    {
        /// <summary>
        /// Used only by the import methods, right after a new order or layby header is saved, to
        /// sync allocations for that document under `AllocationSourceEnum.OpenOrder`.
        /// </summary>
        readonly InvAllocatedService _invAllocatedService;
        /// <summary>
        /// Passes false to the base constructor, which supplies `_dBContext`, and creates its own
        /// allocated-stock service rather than sharing one.
        /// </summary>
        public SalesImportExportService() : base(false)
        {
            _invAllocatedService = new InvAllocatedService();
        }

        #region Optional Fields and Olugossary

        /// <summary>
        /// Returns the `strRecDoc13` value of the first `tblOptField` row. Returns null when the
        /// table has no rows or when that value is null or empty, so callers only ever see a
        /// non-empty string or null.
        /// </summary>
        public string GetFieldRecDoc13()
        {
            try
            {
                // This guard runs first so that `FirstOrDefault()` below never yields null.
                // Without it, reading `strRecDoc13` on an empty table would throw.
                if (_dBContext.Repository<tblOptField>().Table() == null || _dBContext.Repository<tblOptField>().Table().Count() == 0)
                    return null;

                if (_dBContext.Repository<tblOptField>().Table() != null || _dBContext.Repository<tblOptField>().Table().Count() != 0)
                {
                    // Both null and empty text map to null. For example, a stored "" gives null,
                    // while a stored "Ref" is returned unchanged.
                    if (_dBContext.Repository<tblOptField>().Table().FirstOrDefault().strRecDoc13 == null || _dBContext.Repository<tblOptField>().Table().FirstOrDefault().strRecDoc13 == string.Empty)
                        return null;
                    else
                        return _dBContext.Repository<tblOptField>().Table().FirstOrDefault().strRecDoc13;
                }

                return null;

            }
            catch (Exception )
            {
                throw;
            }
        }

        /// <summary>
        /// Same lookup as `GetFieldRecDoc13`, but for `strRecDoc14` of the first `tblOptField` row.
        /// An empty table, a null value or empty text all give null.
        /// </summary>
        public string GetFieldRecDoc14()
        {
            try
            {
                if (_dBContext.Repository<tblOptField>().Table() == null || _dBContext.Repository<tblOptField>().Table().Count() == 0)
                    return null;

                if (_dBContext.Repository<tblOptField>().Table() != null || _dBContext.Repository<tblOptField>().Table().Count() != 0)
                {
                    if (_dBContext.Repository<tblOptField>().Table().FirstOrDefault().strRecDoc14 == null || _dBContext.Repository<tblOptField>().Table().FirstOrDefault().strRecDoc14 == string.Empty)
                        return null;
                    else
                        return _dBContext.Repository<tblOptField>().Table().FirstOrDefault().strRecDoc14;
                }

                return null;
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

        #region Sales Import Export

        /// <summary>
        /// Returns a deferred projection of every customer's name and description. The query runs
        /// when the caller enumerates it, so errors raised by that query surface there, outside
        /// this try block.
        /// </summary>
        public IEnumerable<CustomerEntity> GetAllCustomer()
        {
            try
            {
                return _dBContext.Repository<tblCustomer>().Table().Select(customer => new CustomerEntity
                {
                    CustomerName = customer.strCustName,
                    Description = customer.strCustDesc

                });

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Deferred projection of every tender type's name and GL number. As with the other
        /// projections, nothing is read until the result is enumerated.
        /// </summary>
        public IEnumerable<TenderTypesEntity> GetAllTenderType()
        {
            try
            {
                return _dBContext.Repository<tblTenderType>().Table().Select(tenderType => new TenderTypesEntity
                {
                    Name = tenderType.strName,
                    GLNumber = tenderType.intGLNumber
                });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deferred projection of each inventory row's part number and sell unit. Other columns are
        /// left at their defaults on the returned entities.
        /// </summary>
        public IEnumerable<InvEntity> GetAllInventory()
        {
            try
            {
                return _dBContext.Repository<tblInv>().Table().Select(inventory => new InvEntity
                {
                    PartNumber = inventory.strPartNumber,
                    SellUnit = inventory.strSellUnit
                });
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Runs the `GetAllInvLoc` procedure with no parameters through the ADO.NET helper. Because
        /// it reads straight from the connection string, it does not use the context's
        /// procedure-name state. The returned table is converted to a list of `InvLocEntity`.
        /// </summary>
        public IEnumerable<InvLocEntity> GetAllInvLocation()
        {
            try
            {
                return ADONetOperations.ConvertToList<
                    InvLocEntity>(ADONetOperations.
                    GetDataInDataTable(_dBContext.ConnectionString, "GetAllInvLoc", null));
            }
            catch (Exception ex)
            {

                throw ex;
            }

        }

        /// <summary>
        /// Same path as `GetAllInvLocation`, but it runs `GetAllInvLocHistory`.
        /// </summary>
        public IEnumerable<InvLocEntity> GetAllInvLocationForHistory()
        {
            try
            {
                return ADONetOperations.ConvertToList<
                    InvLocEntity>(ADONetOperations.
                    GetDataInDataTable(_dBContext.ConnectionString, "GetAllInvLocHistory", null));
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Deferred projection that fills only the `TaxCode` field of each entity.
        /// </summary>
        public IEnumerable<TaxCodeEntity> GetAllTaxCodes()
        {
            try
            {
                return _dBContext.Repository<tblTaxCode>().Table().Select(taxCode => new TaxCodeEntity
                {
                    TaxCode = taxCode.strTaxCode,
                });

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deferred projection that fills only `SalesName` for each sales person.
        /// </summary>
        public IEnumerable<SalesPersonEntity> GetAllSalesPerson()
        {
            try
            {
                return _dBContext.Repository<tblSalesPerson>().Table().Select(salesPerson => new SalesPersonEntity
                {
                    SalesName = salesPerson.strSalesName

                });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs `GetStandardSP` for one part and customer and returns the first row, or the type's
        /// default when the procedure returns none.
        /// </summary>
        public InvPriceEntity GetStandardSP(string partNumber, string custName)
        {
            try
            {
                // The transaction scope wraps both the execute and the save. Leaving the block
                // without reaching `Complete()`, for example on an exception, ends the scope
                // without committing.
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    // The order matters: the name is set, the parameter list is reset by
                    // `CreateParameters`, the parameters are added, and only then is the command
                    // built and run. Skipping `CreateParameters` would leave parameters from the
                    // previous call on the list.
                    _dBContext.ProcedureName = "GetStandardSP";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("PartNumber", partNumber);
                    _dBContext.AddParameters("CustName", custName);
                    var stdPrice = _dBContext.ExecWithStoreProcedure<InvPriceEntity>(_dBContext.GetExecuteSqlCommand(),
                            _dBContext.Parameters.ToArray()).FirstOrDefault();

                    // `Save` runs inside the scope so any pending context changes commit with the
                    // same transaction as the procedure call.
                    _dBContext.Save();

                    transactionScope.Complete();

                    return stdPrice;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Passes the date window and the name of the date field to filter on to
        /// `GetInvoiceDocData`, and returns all rows it produces.
        /// </summary>
        public IEnumerable<InvoiceDocEntity> GetInvoiceData(DateTime startDate, DateTime endDate, string filterDateField)
        {
            try
            {
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetInvoiceDocData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("StartDate", startDate);
                    _dBContext.AddParameters("EndDate", endDate);
                    _dBContext.AddParameters("FilterDateFieldName", filterDateField);

                    var resultList = _dBContext.ExecWithStoreProcedure<InvoiceDocEntity>(_dBContext.GetExecuteSqlCommand(),
                            _dBContext.Parameters.ToArray());

                    _dBContext.Save();

                    transactionScope.Complete();

                    return resultList;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Uses the overload that takes only a procedure name, because `GetINRecurring` is called
        /// without parameters.
        /// </summary>
        public IEnumerable<SalesREEntity> GetInvoiceRecurring()
        {
            try
            {
                using (TransactionScope transactionScope = new TransactionScope())
                {

                    var resultList = _dBContext.ExecWithStoreProcedure<SalesREEntity>("GetINRecurring");
                    _dBContext.Save();
                    transactionScope.Complete();
                    return resultList;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Filters order documents by date window, the named date field, an active-only flag and a
        /// numeric document type. All five values go to `GetOrderDocData` unchanged.
        /// </summary>
        public IEnumerable<OrderDocEntity> GetOrderDocData(DateTime startDate, DateTime endDate, string filterDateField, bool showActive, int docType)
        {
            try
            {
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetOrderDocData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("StartDate", startDate);
                    _dBContext.AddParameters("EndDate", endDate);
                    _dBContext.AddParameters("FilterDateFieldName", filterDateField);
                    _dBContext.AddParameters("ShowActive", showActive);
                    _dBContext.AddParameters("DocType", docType);

                    var resultList = _dBContext.ExecWithStoreProcedure<OrderDocEntity>(_dBContext.GetExecuteSqlCommand(),
                            _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    transactionScope.Complete();
                    return resultList;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the order-document rows `GetInvoicesStandardTemplate` produces for the SQStart
        /// to SQEnd window.
        /// </summary>
        public IEnumerable<OrderDocEntity> GetInvoicesStandardTemplate(DateTime SQStart, DateTime SQEnd)
        {
            try
            {
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetInvoicesStandardTemplate";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("SQStart", SQStart);
                    _dBContext.AddParameters("SQEnd", SQEnd);
                    var resultList = _dBContext.ExecWithStoreProcedure<OrderDocEntity>(_dBContext.GetExecuteSqlCommand(),
                            _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    transactionScope.Complete();
                    return resultList;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same pattern as the standard template, but it reads `GetCmbInvoicesStandardTemplate`
        /// into `InvoiceDocImportExportEntity` rows.
        /// </summary>
        public IEnumerable<InvoiceDocImportExportEntity> GetCmbInvoicesStandardTemplate(DateTime SQStart, DateTime SQEnd)
        {
            try
            {
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetCmbInvoicesStandardTemplate";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("SQStart", SQStart);
                    _dBContext.AddParameters("SQEnd", SQEnd);
                    var resultList = _dBContext.ExecWithStoreProcedure<InvoiceDocImportExportEntity>(_dBContext.GetExecuteSqlCommand(),
                            _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    transactionScope.Complete();
                    return resultList;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads serial and lot rows for the window from `GetSerialLotInvoicesStandardTemplate`.
        /// </summary>
        public IEnumerable<InvoiceSerialLotImportExportEntity> GetSerialLotInvoicesStandardTemplate(DateTime SQStart, DateTime SQEnd)
        {
            try
            {
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetSerialLotInvoicesStandardTemplate";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("SQStart", SQStart);
                    _dBContext.AddParameters("SQEnd", SQEnd);

                    var resultList = _dBContext.ExecWithStoreProcedure<InvoiceSerialLotImportExportEntity>(_dBContext.GetExecuteSqlCommand(),
                            _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    transactionScope.Complete();
                    return resultList;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends each row of the list to `ImportINRecurring`, one procedure call per row, inside a
        /// single transaction scope. Any exception leaves the scope uncompleted, so the rows
        /// already sent in this call are not committed. It returns "Done" only after every row has
        /// gone through.
        /// </summary>
        public string ImportInvoiceRecurring(ObservableCollection<SalesREEntity> invoiceREList)
        {
            try
            {
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    foreach (var salesRE in invoiceREList)
                    {
                        // The name and parameter list are rebuilt for each row because the context
                        // keeps them between calls. Building them once outside the loop would add
                        // a second set of parameters on the second row.
                        _dBContext.ProcedureName = "ImportINRecurring";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("REName", salesRE.RecurringName);
                        _dBContext.AddParameters("CustName", salesRE.CustomerNumber);
                        _dBContext.AddParameters("SoldTo", salesRE.SoldTo);
                        _dBContext.AddParameters("ShipTo", salesRE.ShipTo);
                        _dBContext.AddParameters("Reference", salesRE.Reference);
                        _dBContext.AddParameters("SubTotal", salesRE.SubTotal);
                        _dBContext.AddParameters("VAT", salesRE.VAT);
                        _dBContext.AddParameters("Total", salesRE.Total);
                        _dBContext.AddParameters("Notes", salesRE.Notes);
                        _dBContext.AddParameters("PaidBy", salesRE.PaidBy);
                        // An empty or null account number or sales name is sent as `DBNull`. Other
                        // text fields are passed as they are, null included.
                        _dBContext.AddParameters("Account", string.IsNullOrEmpty(salesRE.AccountNumber) ? System.DBNull.Value : (object)salesRE.AccountNumber);
                        _dBContext.AddParameters("SalesName", string.IsNullOrEmpty(salesRE.SalesName) ? System.DBNull.Value : (object)salesRE.SalesName);
                        _dBContext.AddParameters("AddInfo", salesRE.AdditionalInfo);
                        _dBContext.AddParameters("DiscPerc", salesRE.DiscountPerc);
                        _dBContext.AddParameters("DiscAmt", salesRE.DiscountAmount);
                        _dBContext.AddParameters("LineNo", salesRE.LineNumber);
                        _dBContext.AddParameters("PartNumber", salesRE.InventoryNumber);
                        _dBContext.AddParameters("Location", salesRE.Location);
                        _dBContext.AddParameters("PartDesc", salesRE.InventoryDesc);
                        _dBContext.AddParameters("Qty", salesRE.Quantity);
                        _dBContext.AddParameters("Unit", salesRE.Unit);
                        _dBContext.AddParameters("PriceEaInc", salesRE.PriceEaInc);
                        _dBContext.AddParameters("TaxCode", salesRE.TaxCode);
                        _dBContext.AddParameters("LineTaxAmt", salesRE.LineTaxAmt);
                        _dBContext.AddParameters("LineTotInc", salesRE.LineTotInc);
                        _dBContext.AddParameters("InvField1", salesRE.InventoryField1);
                        _dBContext.AddParameters("InvField2", salesRE.InventoryField2);
                        _dBContext.AddParameters("InvField3", salesRE.InventoryField3);
                        _dBContext.AddParameters("InvField4", salesRE.InventoryField4);
                        _dBContext.AddParameters("InvField5", salesRE.InventoryField5);
                        _dBContext.AddParameters("InvField6", salesRE.InventoryField6);
                        _dBContext.AddParameters("LineField1", salesRE.LineField1);
                        _dBContext.AddParameters("LineField2", salesRE.LineField2);
                        _dBContext.AddParameters("LineField3", salesRE.LineField3);
                        _dBContext.AddParameters("LineField4", salesRE.LineField4);
                        _dBContext.AddParameters("LineField5", salesRE.LineField5);
                        _dBContext.AddParameters("LineField6", salesRE.LineField6);
                        _dBContext.AddParameters("LineField7", salesRE.LineField7);
                        _dBContext.AddParameters("LineField8", salesRE.LineField8);
                        _dBContext.AddParameters("LineField9", salesRE.LineField9);
                        _dBContext.AddParameters("LineField10", salesRE.LineField10);
                        _dBContext.AddParameters("LineField11", salesRE.LineField11);
                        _dBContext.AddParameters("LineField12", salesRE.LineField12);
                        _dBContext.AddParameters("LineDiscPerc", salesRE.LineDiscPerc);
                        _dBContext.AddParameters("LineDiscAmt", salesRE.LineDiscAmt);
                        // Every row is sent with `IsItem` set to the constant 1.
                        _dBContext.AddParameters("IsItem", 1);

                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                                _dBContext.Parameters.ToArray());

                        _dBContext.Save();
                    }
                    // Reached only when every row has executed and saved, so the whole batch
                    // commits together.
                    transactionScope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Single-row form of the import above, with the same parameter set. It opens no
        /// transaction scope of its own, so it commits as its save does, or joins whatever ambient
        /// transaction the caller has opened.
        /// </summary>
        public string ImportInvoiceRecurring(SalesREEntity salesRE)
        {
            try
            {
                _dBContext.ProcedureName = "ImportINRecurring";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("REName", salesRE.RecurringName);
                _dBContext.AddParameters("CustName", salesRE.CustomerNumber);
                _dBContext.AddParameters("SoldTo", salesRE.SoldTo);
                _dBContext.AddParameters("ShipTo", salesRE.ShipTo);
                _dBContext.AddParameters("Reference", salesRE.Reference);
                _dBContext.AddParameters("SubTotal", salesRE.SubTotal);
                _dBContext.AddParameters("VAT", salesRE.VAT);
                _dBContext.AddParameters("Total", salesRE.Total);
                _dBContext.AddParameters("Notes", salesRE.Notes);
                _dBContext.AddParameters("PaidBy", salesRE.PaidBy);
                _dBContext.AddParameters("Account", string.IsNullOrEmpty(salesRE.AccountNumber) ? System.DBNull.Value : (object)salesRE.AccountNumber);
                _dBContext.AddParameters("SalesName", string.IsNullOrEmpty(salesRE.SalesName) ? System.DBNull.Value : (object)salesRE.SalesName);
                _dBContext.AddParameters("AddInfo", salesRE.AdditionalInfo);
                _dBContext.AddParameters("DiscPerc", salesRE.DiscountPerc);
                _dBContext.AddParameters("DiscAmt", salesRE.DiscountAmount);
                _dBContext.AddParameters("LineNo", salesRE.LineNumber);
                _dBContext.AddParameters("PartNumber", salesRE.InventoryNumber);
                _dBContext.AddParameters("Location", salesRE.Location);
                _dBContext.AddParameters("PartDesc", salesRE.InventoryDesc);
                _dBContext.AddParameters("Qty", salesRE.Quantity);
                _dBContext.AddParameters("Unit", salesRE.Unit);
                _dBContext.AddParameters("PriceEaInc", salesRE.PriceEaInc);
                _dBContext.AddParameters("TaxCode", salesRE.TaxCode);
                _dBContext.AddParameters("LineTaxAmt", salesRE.LineTaxAmt);
                _dBContext.AddParameters("LineTotInc", salesRE.LineTotInc);
                _dBContext.AddParameters("InvField1", salesRE.InventoryField1);
                _dBContext.AddParameters("InvField2", salesRE.InventoryField2);
                _dBContext.AddParameters("InvField3", salesRE.InventoryField3);
                _dBContext.AddParameters("InvField4", salesRE.InventoryField4);
                _dBContext.AddParameters("InvField5", salesRE.InventoryField5);
                _dBContext.AddParameters("InvField6", salesRE.InventoryField6);
                _dBContext.AddParameters("LineField1", salesRE.LineField1);
                _dBContext.AddParameters("LineField2", salesRE.LineField2);
                _dBContext.AddParameters("LineField3", salesRE.LineField3);
                _dBContext.AddParameters("LineField4", salesRE.LineField4);
                _dBContext.AddParameters("LineField5", salesRE.LineField5);
                _dBContext.AddParameters("LineField6", salesRE.LineField6);
                _dBContext.AddParameters("LineField7", salesRE.LineField7);
                _dBContext.AddParameters("LineField8", salesRE.LineField8);
                _dBContext.AddParameters("LineField9", salesRE.LineField9);
                _dBContext.AddParameters("LineField10", salesRE.LineField10);
                _dBContext.AddParameters("LineField11", salesRE.LineField11);
                _dBContext.AddParameters("LineField12", salesRE.LineField12);
                _dBContext.AddParameters("LineDiscPerc", salesRE.LineDiscPerc);
                _dBContext.AddParameters("LineDiscAmt", salesRE.LineDiscAmt);
                _dBContext.AddParameters("IsItem", 1);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray());

                _dBContext.Save();

                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Imports flat layby rows as documents. Rows are sorted by `DocumentNumber`, and the first
        /// row of each number creates a header with a newly built `LB-` ID. Each row then becomes a
        /// line under the current header. The whole batch shares one transaction scope, so an error
        /// remark or exception abandons every document in the call.
        /// </summary>
        public string ImportLayBysStandard(ObservableCollection<OrderDocEntity> SOStandardList, string userLBNumber, string userName)
        {
            try
            {
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    string strRemarks = string.Empty;
                    int LineCount = 0;
                    int LineNo = 0;
                    string orderDocID = string.Empty;
                    List<OrderDocEntity> newSonoList = new List<OrderDocEntity>();

                    // Sorting keeps rows with the same `DocumentNumber` next to each other. The
                    // header-detection test below relies on this, because the current `orderDocID`
                    // stays in use until a new number appears.
                    foreach (var salesRE in SOStandardList.OrderBy(o => o.DocumentNumber))
                    {
                        // Counts every row in sorted order, not documents. The count is appended
                        // to an error remark, so the fifth sorted row failing gives the remark
                        // text followed by "5".
                        LineCount++;

                        // A row whose `DocumentNumber` has not been seen yet starts a new
                        // document. The input number only groups rows; the stored ID is generated
                        // below.
                        if (newSonoList.Where(o => o.DocumentNumber == salesRE.DocumentNumber).FirstOrDefault() == null)
                        {
                            LineNo = 0;

                            // The next layby number is the largest `lngLBNumber` in `tblLastID`
                            // plus one, read again for each new document.
                            long LBNumber = _dBContext.Repository<tblLastID>().Table().Max(l => l.lngLBNumber) + 1;

                            orderDocID = LBNumber.ToString();
                            string stringlength = "";
                            // Left-pads with zeros up to nine digits. For example, 57 has two
                            // digits, so seven zeros are added. A number of nine or more digits
                            // gets no padding.
                            for (int i = 0; i < 9 - orderDocID.Length; i++)
                                stringlength = stringlength + "0";

                            // A user prefix goes between the `LB-` prefix and the padded number.
                            // With prefix "B" and number 57 the ID is "LB-B-000000057"; without a
                            // prefix it is "LB-000000057".
                            if (!string.IsNullOrEmpty(userLBNumber))
                                stringlength = userLBNumber + "-" + stringlength;

                            orderDocID = "LB-" + stringlength + orderDocID;



                            _dBContext.ProcedureName = "ImportSalesOrderStandard";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("NextSONumber", LBNumber);
                            _dBContext.AddParameters("OrderDocID", orderDocID);
                            // Every header imported here is stored with the `Layby` document type,
                            // whatever the input row carries.
                            _dBContext.AddParameters("DocType", OrderDocTypeEnum.Layby);
                            _dBContext.AddParameters("SystemDate", System.DateTime.Now);
                            _dBContext.AddParameters("JournalDate", salesRE.JournalDate);
                            _dBContext.AddParameters("UserName", userName);
                            _dBContext.AddParameters("CustName", salesRE.CustomerNumber);
                            _dBContext.AddParameters("Reference", salesRE.Reference);
                            _dBContext.AddParameters("DiscPerc", salesRE.DiscountPercentage);
                            _dBContext.AddParameters("SubTotal", salesRE.SubTotal);
                            _dBContext.AddParameters("DiscAmt", salesRE.DiscountAmount);
                            _dBContext.AddParameters("VAT", salesRE.VAT);
                            _dBContext.AddParameters("Total", salesRE.Total);
                            _dBContext.AddParameters("IsCleared", salesRE.IsCleared);
                            _dBContext.AddParameters("AddInfo", salesRE.AdditionalInfo);
                            _dBContext.AddParameters("Currency", salesRE.CurrencyCode);
                            _dBContext.AddParameters("IsForeign", salesRE.IsForeign);
                            _dBContext.AddParameters("SubTotalF", salesRE.SubTotalForeign);
                            _dBContext.AddParameters("DiscAmtF", salesRE.DiscountAmountForeign);
                            _dBContext.AddParameters("VATF", salesRE.VATForeign);
                            _dBContext.AddParameters("TotalF", salesRE.TotalForeign);
                            _dBContext.AddParameters("Exchange", salesRE.ExchangeRate);
                            _dBContext.AddParameters("Field1", salesRE.Field1);
                            _dBContext.AddParameters("Field2", salesRE.Field2);
                            _dBContext.AddParameters("Field3", salesRE.Field3);
                            _dBContext.AddParameters("Field4", salesRE.Field4);
                            _dBContext.AddParameters("Field5", salesRE.Field5);
                            _dBContext.AddParameters("Field6", salesRE.Field6);
                            _dBContext.AddParameters("Field7", salesRE.Field7);
                            _dBContext.AddParameters("Field8", salesRE.Field8);
                            _dBContext.AddParameters("Field9", salesRE.Field9);
                            _dBContext.AddParameters("Field10", salesRE.Field10);
                            _dBContext.AddParameters("Field11", salesRE.Field11);
                            _dBContext.AddParameters("Field12", salesRE.Field12);
                            _dBContext.AddParameters("Field13", salesRE.Field13);
                            _dBContext.AddParameters("Field14", salesRE.Field14);
                            _dBContext.AddParameters("SubFormatted", salesRE.SubFormatted);
                            _dBContext.AddParameters("DiscFormatted", salesRE.DiscountFormatted);
                            _dBContext.AddParameters("VATFormatted", salesRE.VATFormatted);
                            _dBContext.AddParameters("TotFormatted", salesRE.TotalFormatted);
                            _dBContext.AddParameters("TotalWeight", salesRE.TotalWeight);
                            _dBContext.AddParameters("TotalVolWeight", salesRE.TotalVolWeight);
                            _dBContext.AddParameters("DeliveryCost", salesRE.DeliveryCost);
                            _dBContext.AddParameters("DeliveryCostF", salesRE.DeliveryCostForeign);
                            // These three optional values are sent as `DBNull` when null, and as
                            // text otherwise.
                            _dBContext.AddParameters("DeliveryCostFormatted", salesRE.DeliveryCostFormatted != null ? (object)salesRE.DeliveryCostFormatted : System.DBNull.Value);
                            _dBContext.AddParameters("StoreNumber", salesRE.StoreNumber != null ? (object)salesRE.StoreNumber : System.DBNull.Value);
                            _dBContext.AddParameters("EDI", salesRE.EDI != null ? (object)salesRE.EDI : System.DBNull.Value);
                            _dBContext.AddParameters("IsFromWorkshop", false);

                            strRemarks = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(),
                                    _dBContext.Parameters.ToArray()).FirstOrDefault();

                            // The header procedure reports failure by returning text that contains
                            // "Error". Returning here skips `Complete()`, so disposing the scope
                            // ends it without commit.
                            if (strRemarks.Contains("Error"))
                            {
                                return (strRemarks + LineCount.ToString());
                            }
                            _dBContext.Save();
                            // Allocation is synced once the header is saved, before any of that
                            // document's lines are sent.
                            _invAllocatedService.SyncAllocated((int)AllocationSourceEnum.OpenOrder, orderDocID, false);
                            newSonoList.Add(salesRE);
                        }

                        LineNo++;
                        _dBContext.ProcedureName = "ImportSalesOrderStandardSub";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("OrderDocID", orderDocID);
                        _dBContext.AddParameters("LineNo", LineNo);
                        _dBContext.AddParameters("PartNumber", salesRE.InventoryNumber);
                        _dBContext.AddParameters("Location", salesRE.Location);
                        _dBContext.AddParameters("Qty", salesRE.Quantity);
                        _dBContext.AddParameters("Unit", salesRE.Unit);
                        _dBContext.AddParameters("Type", salesRE.Type);
                        _dBContext.AddParameters("PriceEaExc", salesRE.PriceEaExc);
                        _dBContext.AddParameters("LineTotExc", salesRE.LineTotExc);
                        _dBContext.AddParameters("LineTaxAmt", salesRE.LineTaxAmt);
                        _dBContext.AddParameters("PriceEaInc", salesRE.PriceEaInc);
                        _dBContext.AddParameters("LineTotInc", salesRE.LineTotInc);
                        _dBContext.AddParameters("TaxCode", salesRE.TaxCode);
                        _dBContext.AddParameters("Currency", salesRE.CurrencyCode);
                        _dBContext.AddParameters("IsForeign", salesRE.IsForeign);
                        _dBContext.AddParameters("PriceEaExcF", salesRE.PriceEaExcF);
                        _dBContext.AddParameters("LineTotExcF", salesRE.LineTotExcF);
                        _dBContext.AddParameters("LineTaxAmtF", salesRE.LineTaxAmtF);
                        _dBContext.AddParameters("EaIncTaxF", salesRE.EaIncTaxF);
                        _dBContext.AddParameters("TotIncTaxF", salesRE.TotIncTaxF);
                        _dBContext.AddParameters("InvField1", salesRE.InventoryField1);
                        _dBContext.AddParameters("InvField2", salesRE.InventoryField2);
                        _dBContext.AddParameters("InvField3", salesRE.InventoryField3);
                        _dBContext.AddParameters("InvField4", salesRE.InventoryField4);
                        _dBContext.AddParameters("InvField5", salesRE.InventoryField5);
                        _dBContext.AddParameters("InvField6", salesRE.InventoryField6);
                        _dBContext.AddParameters("LineField1", salesRE.LineField1);
                        _dBContext.AddParameters("LineField2", salesRE.LineField2);
                        _dBContext.AddParameters("LineField3", salesRE.LineField3);
                        _dBContext.AddParameters("LineField4", salesRE.LineField4);
                        _dBContext.AddParameters("LineField5", salesRE.LineField5);
                        _dBContext.AddParameters("LineField6", salesRE.LineField6);
                        _dBContext.AddParameters("LineField7", salesRE.LineField7);
                        _dBContext.AddParameters("LineField8", salesRE.LineField8);
                        _dBContext.AddParameters("LineField9", salesRE.LineField9);
                        _dBContext.AddParameters("LineField10", salesRE.LineField10);
                        _dBContext.AddParameters("LineField11", salesRE.LineField11);
                        _dBContext.AddParameters("LineField12", salesRE.LineField12);
                        _dBContext.AddParameters("LineDiscPerc", salesRE.LineDiscPerc);
                        _dBContext.AddParameters("LineDiscAmt", salesRE.LineDiscAmt);
                        _dBContext.AddParameters("LineDiscAmtF", salesRE.LineDiscAmtF);
                        _dBContext.AddParameters("PartExtendedDesc", salesRE.PartExtendedDesc);
                        _dBContext.AddParameters("BuyoutCost", salesRE.BuyoutCost);
                        _dBContext.AddParameters("ItemWeight", salesRE.ItemWeight);
                        _dBContext.AddParameters("VolumetricWeight", salesRE.VolumetricWeight);
                        _dBContext.AddParameters("IsContainerItem", salesRE.IsContainerItem);

                        // The line procedure's returned remark is checked the same way as the
                        // header's. A remark containing "Error" aborts the whole batch with the
                        // running row count appended.
                        strRemarks = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(),
                                _dBContext.Parameters.ToArray()).FirstOrDefault();

                        if (strRemarks.Contains("Error"))
                        {
                            return (strRemarks + LineCount.ToString());
                        }

                        _dBContext.Save();
                    }

                    // Reached only after every row is in, committing all layby headers and lines
                    // together.
                    transactionScope.Complete();
                    return ("Success");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads bin rows for the window from `GetBinInvoicesStandardTemplate`.
        /// </summary>
        public IEnumerable<InvoiceBinImportExportEntity> GetBinInvoicesStandardTemplate(DateTime SQStart, DateTime SQEnd)
        {
            try
            {
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetBinInvoicesStandardTemplate";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("SQStart", SQStart);
                    _dBContext.AddParameters("SQEnd", SQEnd);

                    var resultList = _dBContext.ExecWithStoreProcedure<InvoiceBinImportExportEntity>(_dBContext.GetExecuteSqlCommand(),
                            _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    transactionScope.Complete();
                    return resultList;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Single-row layby import. When `isInsert` is true it first creates a header with a new
        /// `LB-` ID, using the same numbering as the batch form, and then sends this row as a line.
        /// Errors return the remark without a row count. No transaction scope is opened here.
        /// </summary>
        public string ImportLayBysStandard(OrderDocEntity salesRE, string userLBNumber, string userName, bool isInsert)
        {
            try
            {
                string strRemarks = string.Empty;
                int LineCount = 0;
                string orderDocID = string.Empty;

                if (isInsert)
                {
                    LineCount = 0;
                    // The ID is built as in the batch form: the largest stored layby number plus
                    // one, zero-padded to nine digits, with an optional user prefix.
                    long LBNumber = _dBContext.Repository<tblLastID>().Table().Max(l => l.lngLBNumber) + 1;

                    orderDocID = LBNumber.ToString();
                    string stringlength = "";
                    for (int i = 0; i < 9 - orderDocID.Length; i++)
                        stringlength = stringlength + "0";

                    if (!string.IsNullOrEmpty(userLBNumber))
                        stringlength = userLBNumber + "-" + stringlength;

                    orderDocID = "LB-" + stringlength + orderDocID;

                    _dBContext.ProcedureName = "ImportSalesOrderStandard";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("NextSONumber", LBNumber);
                    _dBContext.AddParameters("OrderDocID", orderDocID);
                    _dBContext.AddParameters("DocType", OrderDocTypeEnum.Layby);
                    _dBContext.AddParameters("SystemDate", System.DateTime.Now);
                    _dBContext.AddParameters("JournalDate", salesRE.JournalDate);
                    _dBContext.AddParameters("UserName", userName);
                    _dBContext.AddParameters("CustName", salesRE.CustomerNumber);
                    _dBContext.AddParameters("Reference", salesRE.Reference);
                    _dBContext.AddParameters("DiscPerc", salesRE.DiscountPercentage);
                    _dBContext.AddParameters("SubTotal", salesRE.SubTotal);
                    _dBContext.AddParameters("DiscAmt", salesRE.DiscountAmount);
                    _dBContext.AddParameters("VAT", salesRE.VAT);
                    _dBContext.AddParameters("Total", salesRE.Total);
                    _dBContext.AddParameters("IsCleared", salesRE.IsCleared);
                    _dBContext.AddParameters("AddInfo", salesRE.AdditionalInfo);
                    _dBContext.AddParameters("Currency", salesRE.CurrencyCode);
                    _dBContext.AddParameters("IsForeign", salesRE.IsForeign);
                    _dBContext.AddParameters("SubTotalF", salesRE.SubTotalForeign);
                    _dBContext.AddParameters("DiscAmtF", salesRE.DiscountAmountForeign);
                    _dBContext.AddParameters("VATF", salesRE.VATForeign);
                    _dBContext.AddParameters("TotalF", salesRE.TotalForeign);
                    _dBContext.AddParameters("Exchange", salesRE.ExchangeRate);
                    _dBContext.AddParameters("Field1", salesRE.Field1);
                    _dBContext.AddParameters("Field2", salesRE.Field2);
                    _dBContext.AddParameters("Field3", salesRE.Field3);
                    _dBContext.AddParameters("Field4", salesRE.Field4);
                    _dBContext.AddParameters("Field5", salesRE.Field5);
                    _dBContext.AddParameters("Field6", salesRE.Field6);
                    _dBContext.AddParameters("Field7", salesRE.Field7);
                    _dBContext.AddParameters("Field8", salesRE.Field8);
                    _dBContext.AddParameters("Field9", salesRE.Field9);
                    _dBContext.AddParameters("Field10", salesRE.Field10);
                    _dBContext.AddParameters("Field11", salesRE.Field11);
                    _dBContext.AddParameters("Field12", salesRE.Field12);
                    _dBContext.AddParameters("Field13", salesRE.Field13);
                    _dBContext.AddParameters("Field14", salesRE.Field14);
                    _dBContext.AddParameters("SubFormatted", salesRE.SubFormatted);
                    _dBContext.AddParameters("DiscFormatted", salesRE.DiscountFormatted);
                    _dBContext.AddParameters("VATFormatted", salesRE.VATFormatted);
                    _dBContext.AddParameters("TotFormatted", salesRE.TotalFormatted);
                    _dBContext.AddParameters("TotalWeight", salesRE.TotalWeight);
                    _dBContext.AddParameters("TotalVolWeight", salesRE.TotalVolWeight);
                    _dBContext.AddParameters("DeliveryCost", salesRE.DeliveryCost);
                    _dBContext.AddParameters("DeliveryCostF", salesRE.DeliveryCostForeign);
                    _dBContext.AddParameters("DeliveryCostFormatted", salesRE.DeliveryCostFormatted != null ? (object)salesRE.DeliveryCostFormatted : System.DBNull.Value);
                    _dBContext.AddParameters("StoreNumber", salesRE.StoreNumber != null ? (object)salesRE.StoreNumber : System.DBNull.Value);
                    _dBContext.AddParameters("EDI", salesRE.EDI != null ? (object)salesRE.EDI : System.DBNull.Value);
                    _dBContext.AddParameters("IsFromWorkshop", false);

                    strRemarks = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(),
                            _dBContext.Parameters.ToArray()).FirstOrDefault();

                    // A failed header returns before the line is sent, so no line is written under
                    // a header that was not created.
                    if (strRemarks.Contains("Error"))
                        return strRemarks;

                    _dBContext.Save();
                    _invAllocatedService.SyncAllocated((int)AllocationSourceEnum.OpenOrder, orderDocID, false);
                }
                LineCount++;
                _dBContext.ProcedureName = "ImportSalesOrderStandardSub";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("OrderDocID", orderDocID);
                _dBContext.AddParameters("LineNo", LineCount);
                _dBContext.AddParameters("PartNumber", salesRE.InventoryNumber);
                _dBContext.AddParameters("Location", salesRE.Location);
                _dBContext.AddParameters("Qty", salesRE.Quantity);
                _dBContext.AddParameters("Unit", salesRE.Unit);
                _dBContext.AddParameters("Type", salesRE.Type);
                _dBContext.AddParameters("PriceEaExc", salesRE.PriceEaExc);
                _dBContext.AddParameters("LineTotExc", salesRE.LineTotExc);
                _dBContext.AddParameters("LineTaxAmt", salesRE.LineTaxAmt);
                _dBContext.AddParameters("PriceEaInc", salesRE.PriceEaInc);
                _dBContext.AddParameters("LineTotInc", salesRE.LineTotInc);
                _dBContext.AddParameters("TaxCode", salesRE.TaxCode);
                _dBContext.AddParameters("Currency", salesRE.CurrencyCode);
                _dBContext.AddParameters("IsForeign", salesRE.IsForeign);
                _dBContext.AddParameters("PriceEaExcF", salesRE.PriceEaExcF);
                _dBContext.AddParameters("LineTotExcF", salesRE.LineTotExcF);
                _dBContext.AddParameters("LineTaxAmtF", salesRE.LineTaxAmtF);
                _dBContext.AddParameters("EaIncTaxF", salesRE.EaIncTaxF);
                _dBContext.AddParameters("TotIncTaxF", salesRE.TotIncTaxF);
                _dBContext.AddParameters("InvField1", salesRE.InventoryField1);
                _dBContext.AddParameters("InvField2", salesRE.InventoryField2);
                _dBContext.AddParameters("InvField3", salesRE.InventoryField3);
                _dBContext.AddParameters("InvField4", salesRE.InventoryField4);
                _dBContext.AddParameters("InvField5", salesRE.InventoryField5);
                _dBContext.AddParameters("InvField6", salesRE.InventoryField6);
                _dBContext.AddParameters("LineField1", salesRE.LineField1);
                _dBContext.AddParameters("LineField2", salesRE.LineField2);
                _dBContext.AddParameters("LineField3", salesRE.LineField3);
                _dBContext.AddParameters("LineField4", salesRE.LineField4);
                _dBContext.AddParameters("LineField5", salesRE.LineField5);
                _dBContext.AddParameters("LineField6", salesRE.LineField6);
                _dBContext.AddParameters("LineField7", salesRE.LineField7);
                _dBContext.AddParameters("LineField8", salesRE.LineField8);
                _dBContext.AddParameters("LineField9", salesRE.LineField9);
                _dBContext.AddParameters("LineField10", salesRE.LineField10);
                _dBContext.AddParameters("LineField11", salesRE.LineField11);
                _dBContext.AddParameters("LineField12", salesRE.LineField12);
                _dBContext.AddParameters("LineDiscPerc", salesRE.LineDiscPerc);
                _dBContext.AddParameters("LineDiscAmt", salesRE.LineDiscAmt);
                _dBContext.AddParameters("LineDiscAmtF", salesRE.LineDiscAmtF);
                _dBContext.AddParameters("PartExtendedDesc", salesRE.PartExtendedDesc);
                _dBContext.AddParameters("BuyoutCost", salesRE.BuyoutCost);
                _dBContext.AddParameters("ItemWeight", salesRE.ItemWeight);
                _dBContext.AddParameters("VolumetricWeight", salesRE.VolumetricWeight);
                _dBContext.AddParameters("IsContainerItem", salesRE.IsContainerItem);

                strRemarks = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray()).FirstOrDefault();

                if (strRemarks.Contains("Error"))
                    return strRemarks;

                _dBContext.Save();

                return ("Success");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns `newValue` unless it is null, empty or whitespace, in which case it falls back
        /// to `oldValue`. If that is blank too, the result is a single space. For example, ("A",
        /// "B") gives "A", ("  ", "B") gives "B", and (null, "") gives " ".
        /// </summary>
        private string KeepOldIfNull(string newValue, string oldValue)
        {
            string result = string.IsNullOrWhiteSpace(newValue) ? oldValue : newValue;
            result = string.IsNullOrWhiteSpace(result) ? " " : result;
            return result;
        }

        /// <summary>
        /// Picks `newDate`, then `oldDate`, then 1 January 1900, and clamps the result to the range
        /// 1 January 1900 to 6 June 2079. These are the bounds of the SQL Server smalldatetime
        /// type.
        /// </summary>
        private DateTime SafeDate(DateTime? newDate, DateTime? oldDate)
        {
            // Worked example: a new date of null with an old date of 1 January 1753 gives 1753,
            // which the first check raises to 1 January 1900. A new date in 2090 is lowered to 6
            // June 2079.
            DateTime d = newDate ?? oldDate ?? new DateTime(1900, 1, 1);

            if (d < new DateTime(1900, 1, 1))
                d = new DateTime(1900, 1, 1);

            if (d > new DateTime(2079, 6, 6))
                d = new DateTime(2079, 6, 6);

            return d;
        }


        /// <summary>
        /// Overwrites existing order documents from flat rows grouped by `DocumentNumber`. Header
        /// fields are taken from the first row of each group, and lines are matched to stored lines
        /// by position. Lines that no row refers to are deleted, and the context is saved once per
        /// document. Unlike the other import methods it returns "Error: " plus the message instead
        /// of rethrowing. Documents saved before a failure stay saved, because no transaction scope
        /// is opened.
        /// </summary>
        public string ImportSalesOrderStandardUpdate(ObservableCollection<OrderDocEntity> SOStandardList, string userSONumber, string userName, clTaxCodes TaxCodes, string strSalesType)
        {
            try
            {
                bool docWasInsertedOrUpdatedOrDeleted = false;

                // Groups by the raw `DocumentNumber`, without removing spaces or changing case.
                // The lookup below must match `strOrdDocID` exactly.
                foreach (var group in SOStandardList.GroupBy(x => x.DocumentNumber))
                {
                    string docNum = group.Key;
                    var first = group.First();

                    // ======================================================
                    // HEADER UPDATE
                    // ======================================================

                    var header = _dBContext.Repository<tblOrderDoc>()
                        .Table()
                        .FirstOrDefault(h => h.strOrdDocID == docNum);

                    // If no stored header matches, `header` is null and this assignment throws.
                    // The outer catch turns that into the returned "Error: " text.
                    header.intDocType = first.DocType;
                    // The system date is always reset to now, whatever the row holds.
                    header.dteSystemDate = DateTime.Now;

                    // Avoid SQL minimum date
                    header.dteJournalDate = SafeDate(first.JournalDate, header.dteJournalDate);
                    header.dteRequired = SafeDate(first.RequiredDate, header.dteRequired);

                    header.strUserName = userName;
                    header.strReference = first.Reference;
                    header.decSubTotal = first.SubTotal;
                    header.decVAT = first.VAT;
                    header.decTotal = first.Total;

                    // Notes, additional info and `Field1` to `Field12` go through `KeepOldIfNull`,
                    // so a blank incoming value keeps the stored one. All other header fields are
                    // overwritten outright, nulls included.
                    header.strNotes = KeepOldIfNull(first.Notes, header.strNotes);

                    header.bitPrinted = first.Printed;
                    header.bitEmailed = first.Emailed;
                    header.bitCleared = first.IsCleared;

                    header.strSalesName = first.SalesName;
                    header.strAddInfo = KeepOldIfNull(first.AdditionalInfo, header.strAddInfo);

                    header.strCurrency = first.CurrencyCode;
                    header.bitIsForeign = first.IsForeign;

                    header.decSubTotalF = first.SubTotalForeign;
                    header.decVATF = first.VATForeign;
                    header.decTotalF = first.TotalForeign;
                    header.decExchange = first.ExchangeRate;


                    header.strField1 = KeepOldIfNull(first.Field1, header.strField1);
                    header.strField2 = KeepOldIfNull(first.Field2, header.strField2);
                    header.strField3 = KeepOldIfNull(first.Field3, header.strField3);
                    header.strField4 = KeepOldIfNull(first.Field4, header.strField4);
                    header.strField5 = KeepOldIfNull(first.Field5, header.strField5);
                    header.strField6 = KeepOldIfNull(first.Field6, header.strField6);

                    header.strField7 = KeepOldIfNull(first.Field7, header.strField7);
                    header.strField8 = KeepOldIfNull(first.Field8, header.strField8);
                    header.strField9 = KeepOldIfNull(first.Field9, header.strField9);
                    header.strField10 = KeepOldIfNull(first.Field10, header.strField10);
                    header.strField11 = KeepOldIfNull(first.Field11, header.strField11);
                    header.strField12 = KeepOldIfNull(first.Field12, header.strField12);

                    header.strSubFormated = first.SubFormatted;
                    header.strVATFormatted = first.VATFormatted;
                    header.strTotFormatted = first.TotalFormatted;

                    header.decDiscPerc = first.DiscountPercentage;
                    header.decDiscAmt = first.DiscountAmount;
                    header.decDiscAmtF = first.DiscountAmountForeign;
                    header.strDiscFormatted = first.DiscountFormatted;

                    header.strOrdFQDocID = first.OrdFQDocID;
                    header.strStatusTypeCode = first.StatusTypeCode;

                    header.bitBookmark = first.Bookmark;
                    header.strCNReasonCode = first.CNReasonCode;

                    header.bitIsRepair = first.IsRepair;

                    header.decTotalWeight = first.TotalWeight;
                    header.decTotalVolWeight = first.TotalVolWeight;

                    header.strSOReasonCode = first.SOReasonCode;

                    header.decDeliveryCost = first.DeliveryCost;
                    header.decDeliveryCostF = first.DeliveryCostForeign;
                    header.strDeliveryCostFormatted = first.DeliveryCostFormatted;


                    header.bitShipmentsAuditTrail = first.ShipmentsAuditTrail;
                    header.intRevisionNumber = first.RevisionNumber;

                    header.strStoreNumber = first.StoreNumber;
                    header.strEDI = first.EDI;


                    header.CustomerSignature = first.CustomerSignature;
                    header.varDocumentSignature = first.DocumentSignature;
                    //Line section
                    var existingLines = _dBContext.Repository<tblOrderDocDT>()
                        .Table()
                        .Where(l => l.strOrdDocID == docNum)
                        .ToList();

                    int lineNo = 1;

                    foreach (var incoming in group.OrderBy(l => l.LineNo))
                    {
                        // A position with no stored line gets a new line inserted with that
                        // number, and the change flag is set.
                        var dbLine = existingLines.FirstOrDefault(l => l.intLineNo == lineNo);

                        if (dbLine == null)
                        {
                            // INSERT NEW LINE
                            dbLine = new tblOrderDocDT
                            {
                                strOrdDocID = docNum,
                                intLineNo = lineNo
                            };
                            _dBContext.Repository<tblOrderDocDT>().Insert(dbLine);
                            docWasInsertedOrUpdatedOrDeleted = true;
                        }

                        // ALWAYS UPDATE ALL FIELDS
                        dbLine.strPartNumber = incoming.InventoryNumber;
                        dbLine.strLocation = incoming.Location;
                        dbLine.strPartDesc = incoming.PartDesc;
                        dbLine.decQty = incoming.Quantity;
                        dbLine.strUnit = incoming.Unit;
                        // `Type` is narrowed to byte for `intType`, so the incoming value must fit
                        // in 0 to 255.
                        dbLine.intType = (byte)incoming.Type;

                        dbLine.decPriceEaExc = incoming.PriceEaExc;
                        dbLine.decLineTotExc = incoming.LineTotExc;
                        dbLine.decLineTaxAmt = incoming.LineTaxAmt;

                        dbLine.decPriceEaInc = incoming.PriceEaInc;
                        dbLine.decLineTotInc = incoming.LineTotInc;

                        dbLine.strTaxCode = incoming.TaxCode;

                        dbLine.strCurrency = incoming.CurrencyCode;
                        dbLine.bitIsForeign = incoming.IsForeign;

                        dbLine.decPriceEaExcF = incoming.PriceEaExcF;
                        dbLine.decLineTotExcF = incoming.LineTotExcF;
                        dbLine.decLineTaxAmtF = incoming.LineTaxAmtF;
                        dbLine.decEaIncTaxF = incoming.EaIncTaxF;
                        dbLine.decTotIncTaxF = incoming.TotIncTaxF;

                        dbLine.strInvField1 = incoming.InventoryField1;
                        dbLine.strInvField2 = incoming.InventoryField2;
                        dbLine.strInvField3 = incoming.InventoryField3;
                        dbLine.strInvField4 = incoming.InventoryField4;
                        dbLine.strInvField5 = incoming.InventoryField5;
                        dbLine.strInvField6 = incoming.InventoryField6;

                        dbLine.strLineField1 = incoming.LineField1;
                        dbLine.strLineField2 = incoming.LineField2;
                        dbLine.strLineField3 = incoming.LineField3;
                        dbLine.strLineField4 = incoming.LineField4;
                        dbLine.strLineField5 = incoming.LineField5;
                        dbLine.strLineField6 = incoming.LineField6;
                        dbLine.strLineField7 = incoming.LineField7;
                        dbLine.strLineField8 = incoming.LineField8;
                        dbLine.strLineField9 = incoming.LineField9;
                        dbLine.strLineField10 = incoming.LineField10;
                        dbLine.strLineField11 = incoming.LineField11;
                        dbLine.strLineField12 = incoming.LineField12;

                        dbLine.decLineDiscPerc = incoming.LineDiscPerc;
                        dbLine.decLineDiscAmt = incoming.LineDiscAmt;
                        dbLine.decLineDiscAmtF = incoming.LineDiscAmtF;

                        dbLine.strSalesName = incoming.SalesName;
                        dbLine.strPartExtendedDesc = incoming.PartExtendedDesc;

                        dbLine.decBuyoutCost = incoming.BuyoutCost;
                        dbLine.decItemWeight = incoming.ItemWeight;
                        dbLine.decVolumetricWeight = incoming.VolumetricWeight;
                        dbLine.bitContainerItem = incoming.IsContainerItem;

                        lineNo++;
                    }
                    // -------------------------------------------
                    // DELETE LINES NOT PRESENT IN INPUT SET
                    // -------------------------------------------
                    foreach (var dbLine in existingLines)
                    {
                        bool lineExists = group.Any(l => l.LineNo == dbLine.intLineNo);
                        if (!lineExists)
                        {
                            _dBContext.Repository<tblOrderDocDT>().Delete(dbLine);
                            docWasInsertedOrUpdatedOrDeleted = true;
                        }
                    }

                    // -------------------------------------------
                    // SAVE CHANGES TO THE DATABASE
                    // -------------------------------------------
                    try
                    {
                        // Each document is saved on its own, so an exception here leaves earlier
                        // documents in the call already saved.
                        _dBContext.Save();
                    }
                    catch (System.Data.Entity.Validation.DbEntityValidationException ex)
                    {
                        foreach (var result in ex.EntityValidationErrors)
                        {
                            // Validation errors are written to the console before the rethrow. The
                            // outer catch then reports only the exception message.
                            Console.WriteLine($"Entity of type \"{result.Entry.Entity.GetType().Name}\" in state \"{result.Entry.State}\" has validation errors:");
                            foreach (var error in result.ValidationErrors)
                            {
                                Console.WriteLine($"- Property: \"{error.PropertyName}\", Error: \"{error.ErrorMessage}\"");
                            }
                        }
                        throw;
                    }


                }

                // The flag is set only by line inserts and deletes. A call that changes only
                // header fields or existing lines still saves them, but returns the "Fail: Nothing
                // inserted" text.
                return docWasInsertedOrUpdatedOrDeleted ? "Success" : "Fail: Nothing inserted";

            }
            catch (Exception ex)
            {
                // Any exception, including a missing header or a validation failure, is returned
                // as text rather than thrown.
                return "Error: " + ex.Message;
            }
        }



        // Recalculate the totals of all order documents from their lines
        public void RecalculateAllOrderTotals()
        {
            // Loads every header into memory, then queries the lines for each one, so the work
            // grows with the number of documents. All changes are written by the single save at
            // the end.
            foreach (var header in _dBContext.Repository<tblOrderDoc>().Table().ToList())
            {
                var lines = _dBContext.Repository<tblOrderDocDT>()
                    .Table()
                    .Where(l => l.strOrdDocID == header.strOrdDocID)
                    .ToList();

                if (!lines.Any())
                {
                    // No lines? Set everything to zero
                    header.decSubTotal = 0;
                    header.decVAT = 0;
                    header.decTotal = 0;

                    header.decSubTotalF = 0;
                    header.decVATF = 0;
                    header.decTotalF = 0;
                }
                else
                {
                    // Recalculate original currency totals
                    header.decSubTotal = lines.Sum(l => l.decLineTotExc);
                    header.decVAT = lines.Sum(l => l.decLineTaxAmt);
                    // Totals are rebuilt as the sum of exclusive line totals plus the sum of line
                    // tax. For example, lines of 100.00 and 50.00 exclusive with 15.00 and 7.50
                    // tax give 150.00, 22.50 and 172.50.
                    header.decTotal = header.decSubTotal + header.decVAT;

                    // Recalculate foreign currency totals
                    header.decSubTotalF = lines.Sum(l => l.decLineTotExcF);
                    header.decVATF = lines.Sum(l => l.decLineTaxAmtF);
                    header.decTotalF = header.decSubTotalF + header.decVATF;
                }

                // Update formatted strings
                header.strSubFormated = header.decSubTotal.ToString("N2");
                header.strVATFormatted = header.decVAT.ToString("N2");
                header.strTotFormatted = header.decTotal.ToString("N2");
            }

            // One save covers every header changed in the loop.
            _dBContext.Save();
        }


        /// <summary>
        /// Inserts new sales orders or quotes from flat rows, grouped by `DocumentNumber` with
        /// spaces removed and the text upper-cased. Existing documents are skipped. For each new
        /// document it checks every line's tax and inclusive total, then recomputes the header
        /// totals. It then sends the header and lines through stored procedures, adjusts stock
        /// allocation per line and moves the last-used counter forward, all in one transaction
        /// scope per document.
        /// </summary>
        public string ImportSalesOrderStandard(System.Collections.ObjectModel.ObservableCollection<OrderDocEntity> SOStandardList, string userSONumber, string userName, clTaxCodes TaxCodes, string strSalesType)
        {
            try
            {
                string strRemarks = string.Empty;
                int LineCount = 0;
                int LineNo = 0;
                string orderDocID = string.Empty;

                // Both next numbers are read once, before the loop, as the stored maximum plus
                // one. Every document in this call sends the same `NextSONumber` value.
                long SONumber = _dBContext.Repository<tblLastID>().Table().Max(l => l.lngSONumber) + 1;
                long QuoteNumber = _dBContext.Repository<tblLastID>().Table().Max(l => l.lngQuoteNumber) + 1;
                long NextSONumber = SONumber;
                long NextQuoteNumber = QuoteNumber;

                // Track already inserted DocumentNumbers to prevent re-insertion
                HashSet<string> insertedDocNumbers = new HashSet<string>();

                // Group and sort in memory
                foreach (var group in SOStandardList
                    .GroupBy(x => x.DocumentNumber.Replace(" ", "").ToUpper())
                    .OrderBy(g => g.Key))
                {
                    // The normalised key becomes the stored ID: rows numbered "so-000 057" and
                    // "SO-000057" both go to document "SO-000057".
                    orderDocID = group.Key;

                    // Check for an existing orderDocID in the database
                    var existingDoc = _dBContext.Repository<tblOrderDoc>()
                        .Table()
                        .FirstOrDefault(h => h.strOrdDocID == orderDocID);

                    // A document that already exists is skipped whole, header and lines, with no
                    // error and no change to the counters.
                    if (existingDoc != null)
                        continue; // Skip inserting both header and lines

                    if (insertedDocNumbers.Contains(orderDocID))
                        continue; // Skip already inserted

                    insertedDocNumbers.Add(orderDocID);

                    var salesRE = group.First(); // Header info for this group

                    // Counts documents that get past the skip checks. The count is appended to an
                    // error remark, so a failure on the third new document gives the remark text
                    // followed by "3".
                    LineCount++;

                    CommonService obj = new CommonService("", false);
                    clTaxExemptions HeaderTaxExempt = new clTaxExemptions();

                    // Header exemptions come from the customer name of the group's first row. Each
                    // returned item contributes only its first element, as text.
                    foreach (var item in obj.GetTaxName(salesRE.CustomerName))
                    {
                        HeaderTaxExempt.Add(item.FirstOrDefault().ToString());
                    }

                    clTaxExemptions tLTaxExempt = new clTaxExemptions();
                    // Inventory exemptions are gathered only when tax is set up, and only for the
                    // first row's part. The same serialized tax object is later stored on every
                    // line of the document.
                    if (!(TaxCodes.TaxNotSetup))
                    {
                        foreach (string taxName in obj.GetTaxInvName(salesRE.InventoryNumber))
                        {
                            tLTaxExempt.Add(taxName);
                        }
                    }

                    // --- 3. Build the TaxObj from HEADER ONLY (outside the line loop) ---
                    clTaxLine HlineTax = new clTaxLine(ref TaxCodes, ref HeaderTaxExempt, ref tLTaxExempt);
                    // Serializes the header-level tax line to bytes once per document. It is
                    // passed as `TaxObj` with each line insert below.
                    byte[] TaxObj = NorreLio.Obberen.Common.Tax.modTxFunctions.TaxObjectSerialize(HlineTax);

                    // --- 4. Build totals from lines only (for validation) ---
                    LineNo = 0;
                    decimal decSubExc = 0, totalDiscount = 0, totaltax = 0;
                    int i = 0;
                    foreach (var line in group)
                    {
                        i = i + 1;

                        CommonService linePart = new CommonService("", false);
                        clTaxExemptions TaxExempt = new clTaxExemptions();

                        foreach (var item in linePart.GetTaxName(line.CustomerName))
                        {
                            TaxExempt.Add(item.FirstOrDefault().ToString());
                        }

                        clTaxExemptions tTaxExempt = new clTaxExemptions();
                        if (!(TaxCodes.TaxNotSetup))
                        {
                            foreach (string taxName in linePart.GetTaxInvName(line.InventoryNumber))
                            {
                                tTaxExempt.Add(taxName);
                            }
                        }

                        clTaxLine lineTax = new clTaxLine(ref TaxCodes, ref TaxExempt, ref tTaxExempt);
                        decimal lQty = line.Quantity;
                        decimal unitWithTax = line.PriceEaInc;
                        decimal discount = 0;


                        // The gross line amount is rounded to two decimals before any discount is
                        // applied.
                        decimal total = Math.Round(unitWithTax * lQty, 2);

                        // The line discount percentage is clamped to the range 0 to 100 on the row
                        // itself, so the clamped value is also what the line insert sends. At 100
                        // or more the discount cancels the whole amount; a negative percentage
                        // gives no discount.
                        if (line.LineDiscPerc >= 100)
                        {
                            line.LineDiscPerc = 100;
                            discount = total * -1;
                        }
                        else if (line.LineDiscPerc < 0)
                        {
                            line.LineDiscPerc = 0;
                            discount = 0;
                        }
                        else
                        {
                            discount = Math.Round(total * (line.LineDiscPerc / 100), 2) * -1;
                        }


                        // The amount to check is the rounded gross plus the negative discount.
                        // Example: price 11.50 × quantity 3 = 34.50; at 10% the discount is -3.45,
                        // giving 31.05. The row's `LineTotInc` must then equal exactly 31.05.
                        unitWithTax = Math.Round(((unitWithTax * lQty) + discount), 2);

                        lineTax.InputTaxCode = line.TaxCode;
                        lineTax.InputLineAmount = unitWithTax;
                        // Foreign lines compare the computed tax with `LineTaxAmtF` ×
                        // `ExchangeRate` by exact decimal equality. The product is not rounded, so
                        // 2.00 × 1.2345 = 2.469 must match the tax to the last digit.
                        if (line.IsForeign)
                        {
                            if (lineTax.ReturnTotalTax() != line.LineTaxAmtF * line.ExchangeRate)
                                throw new Palladium.Common.Helpers.InvalidUserOperationException($"Line# {i}: Tax Amounts are not balanced");
                        }
                        else
                        {
                            if (lineTax.ReturnTotalTax() != line.LineTaxAmt)
                                throw new Palladium.Common.Helpers.InvalidUserOperationException($"Line# {i}: Tax Amounts are not balanced");
                        }

                        // Any mismatch throws with the 1-based position of the row in the group.
                        // The exception propagates out of the method before anything for this
                        // document is written.
                        if (line.LineTotInc != unitWithTax)
                            throw new Palladium.Common.Helpers.InvalidUserOperationException($"Line# {i}: Amounts are not balanced");

                        // The subtotal built here is the sum of the tax-inclusive line amounts
                        // checked above.
                        decSubExc += unitWithTax;
                        totalDiscount += line.IsForeign ? line.LineDiscAmtF : line.LineDiscAmt;
                        totaltax += lineTax.ReturnTotalTax();
                    }

                    // --- 5. Recalculate totals and store in header object ---
                    decimal dVAT = totaltax;
                    // The header discount applies `DiscountPercentage` to both the subtotal and
                    // the tax. Example: subtotal 200, tax 26, 5% gives discount -10.00, tax
                    // adjustment -1.30, VAT 24.70 and total 200 + 24.70 - 10 = 214.70.
                    // `Math.Round` on decimals rounds midpoints to even, so 3.105 becomes 3.10.
                    decimal dDisc = Math.Round(decSubExc * (salesRE.DiscountPercentage / 100), 2) * -1;
                    decimal VAT = Math.Round((totaltax) * (salesRE.DiscountPercentage / 100), 2) * -1;
                    dVAT += VAT;
                    decimal dTotal = decSubExc + dVAT + dDisc;

                    // These totals overwrite the fields on the group's first row object, which
                    // then supplies the header parameters below.
                    salesRE.SubTotal = decSubExc;
                    salesRE.Total = dTotal;
                    salesRE.VAT = dVAT;

                    // --- 6. Insert header ---
                    using (TransactionScope transactionScope = new TransactionScope())
                    {
                        _dBContext.ProcedureName = "ImportSalesOrderStandard";
                        _dBContext.CreateParameters();
                        // The sales type arrives as the integer value of `ARSalesType`, in text
                        // form. Any other value adds neither `NextSONumber` nor `DocType` to the
                        // parameters.
                        if (strSalesType == System.Convert.ToString((int)ARSalesType.SalesOrder))
                        {
                            _dBContext.AddParameters("NextSONumber", SONumber);
                            _dBContext.AddParameters("DocType", OrderDocTypeEnum.SalesOrder);
                        }
                        else if (strSalesType == System.Convert.ToString((int)ARSalesType.Quote))
                        {
                            _dBContext.AddParameters("NextSONumber", QuoteNumber);
                            _dBContext.AddParameters("DocType", OrderDocTypeEnum.Quote);
                        }
                        _dBContext.AddParameters("OrderDocID", orderDocID);
                        _dBContext.AddParameters("SystemDate", System.DateTime.Now);
                        _dBContext.AddParameters("JournalDate", salesRE.JournalDate);
                        _dBContext.AddParameters("UserName", userName);
                        _dBContext.AddParameters("CustName", salesRE.CustomerNumber);
                        _dBContext.AddParameters("Reference", salesRE.Reference);
                        _dBContext.AddParameters("DiscPerc", salesRE.DiscountPercentage);
                        _dBContext.AddParameters("SubTotal", salesRE.SubTotal);
                        _dBContext.AddParameters("DiscAmt", salesRE.DiscountAmount);
                        _dBContext.AddParameters("VAT", salesRE.VAT);
                        _dBContext.AddParameters("Total", salesRE.Total);
                        _dBContext.AddParameters("IsCleared", salesRE.IsCleared);
                        _dBContext.AddParameters("AddInfo", salesRE.AdditionalInfo);
                        _dBContext.AddParameters("Currency", salesRE.CurrencyCode);
                        _dBContext.AddParameters("IsForeign", salesRE.IsForeign);
                        _dBContext.AddParameters("SubTotalF", salesRE.SubTotalForeign);
                        _dBContext.AddParameters("DiscAmtF", salesRE.DiscountAmountForeign);
                        _dBContext.AddParameters("VATF", salesRE.VATForeign);
                        _dBContext.AddParameters("TotalF", salesRE.TotalForeign);
                        _dBContext.AddParameters("Exchange", salesRE.ExchangeRate);
                        _dBContext.AddParameters("Field1", salesRE.Field1);
                        _dBContext.AddParameters("Field2", salesRE.Field2);
                        _dBContext.AddParameters("Field3", salesRE.Field3);
                        _dBContext.AddParameters("Field4", salesRE.Field4);
                        _dBContext.AddParameters("Field5", salesRE.Field5);
                        _dBContext.AddParameters("Field6", salesRE.Field6);
                        _dBContext.AddParameters("Field7", salesRE.Field7);
                        _dBContext.AddParameters("Field8", salesRE.Field8);
                        _dBContext.AddParameters("Field9", salesRE.Field9);
                        _dBContext.AddParameters("Field10", salesRE.Field10);
                        _dBContext.AddParameters("Field11", salesRE.Field11);
                        _dBContext.AddParameters("Field12", salesRE.Field12);
                        _dBContext.AddParameters("Field13", salesRE.Field13);
                        _dBContext.AddParameters("Field14", salesRE.Field14);
                        _dBContext.AddParameters("SubFormatted", salesRE.SubFormatted);
                        _dBContext.AddParameters("DiscFormatted", salesRE.DiscountFormatted);
                        _dBContext.AddParameters("VATFormatted", salesRE.VATFormatted);
                        _dBContext.AddParameters("TotFormatted", salesRE.TotalFormatted);
                        _dBContext.AddParameters("TotalWeight", salesRE.TotalWeight);
                        _dBContext.AddParameters("TotalVolWeight", salesRE.TotalVolWeight);
                        _dBContext.AddParameters("DeliveryCost", salesRE.DeliveryCost);
                        _dBContext.AddParameters("DeliveryCostF", salesRE.DeliveryCostForeign);
                        _dBContext.AddParameters("DeliveryCostFormatted", salesRE.DeliveryCostFormatted != null ? (object)salesRE.DeliveryCostFormatted : System.DBNull.Value);
                        _dBContext.AddParameters("StoreNumber", salesRE.StoreNumber != null ? (object)salesRE.StoreNumber : System.DBNull.Value);
                        _dBContext.AddParameters("EDI", salesRE.EDI != null ? (object)salesRE.EDI : System.DBNull.Value);
                        _dBContext.AddParameters("IsFromWorkshop", false);

                        strRemarks = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(),
                                _dBContext.Parameters.ToArray()).FirstOrDefault();

                        // Returning before `Complete()` disposes this document's scope without
                        // committing. Documents completed earlier in the loop remain committed.
                        if (strRemarks.Contains("Error"))
                        {
                            return (strRemarks + LineCount.ToString());
                        }

                        _dBContext.Save();
                        // Allocation is synced after the header is saved and before the lines
                        // below are sent.
                        _invAllocatedService.SyncAllocated((int)AllocationSourceEnum.OpenOrder, orderDocID, false);

                        // Insert lines from group
                        LineNo = 0;
                        // Lines are numbered 1, 2, 3 in the order the rows appear in the group,
                        // not by their `LineNo`.
                        foreach (var line in group)
                        {
                            LineNo++;
                            _dBContext.ProcedureName = "ImportSalesOrderStandardSub";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("OrderDocID", orderDocID);
                            _dBContext.AddParameters("LineNo", LineNo);
                            _dBContext.AddParameters("PartNumber", line.InventoryNumber);
                            _dBContext.AddParameters("Location", line.Location);
                            _dBContext.AddParameters("Qty", line.Quantity);
                            _dBContext.AddParameters("Unit", line.Unit);
                            _dBContext.AddParameters("Type", line.Type);
                            _dBContext.AddParameters("PriceEaExc", line.PriceEaExc);
                            _dBContext.AddParameters("LineTotExc", line.LineTotExc);
                            _dBContext.AddParameters("LineTaxAmt", line.LineTaxAmt);
                            _dBContext.AddParameters("PriceEaInc", line.PriceEaInc);
                            _dBContext.AddParameters("LineTotInc", line.LineTotInc);
                            _dBContext.AddParameters("TaxCode", line.TaxCode);
                            _dBContext.AddParameters("TaxObj", TaxObj);
                            _dBContext.AddParameters("Currency", line.CurrencyCode);
                            _dBContext.AddParameters("IsForeign", line.IsForeign);
                            _dBContext.AddParameters("PriceEaExcF", line.PriceEaExcF);
                            _dBContext.AddParameters("LineTotExcF", line.LineTotExcF);
                            _dBContext.AddParameters("LineTaxAmtF", line.LineTaxAmtF);
                            _dBContext.AddParameters("EaIncTaxF", line.EaIncTaxF);
                            _dBContext.AddParameters("TotIncTaxF", line.TotIncTaxF);
                            _dBContext.AddParameters("InvField1", line.InventoryField1);
                            _dBContext.AddParameters("InvField2", line.InventoryField2);
                            _dBContext.AddParameters("InvField3", line.InventoryField3);
                            _dBContext.AddParameters("InvField4", line.InventoryField4);
                            _dBContext.AddParameters("InvField5", line.InventoryField5);
                            _dBContext.AddParameters("InvField6", line.InventoryField6);
                            _dBContext.AddParameters("LineField1", line.LineField1);
                            _dBContext.AddParameters("LineField2", line.LineField2);
                            _dBContext.AddParameters("LineField3", line.LineField3);
                            _dBContext.AddParameters("LineField4", line.LineField4);
                            _dBContext.AddParameters("LineField5", line.LineField5);
                            _dBContext.AddParameters("LineField6", line.LineField6);
                            _dBContext.AddParameters("LineField7", line.LineField7);
                            _dBContext.AddParameters("LineField8", line.LineField8);
                            _dBContext.AddParameters("LineField9", line.LineField9);
                            _dBContext.AddParameters("LineField10", line.LineField10);
                            _dBContext.AddParameters("LineField11", line.LineField11);
                            _dBContext.AddParameters("LineField12", line.LineField12);
                            _dBContext.AddParameters("LineDiscPerc", line.LineDiscPerc);
                            _dBContext.AddParameters("LineDiscAmt", line.LineDiscAmt);
                            _dBContext.AddParameters("LineDiscAmtF", line.LineDiscAmtF);
                            _dBContext.AddParameters("PartExtendedDesc", line.PartExtendedDesc);
                            _dBContext.AddParameters("BuyoutCost", line.BuyoutCost);
                            _dBContext.AddParameters("ItemWeight", line.ItemWeight);
                            _dBContext.AddParameters("VolumetricWeight", line.VolumetricWeight);
                            _dBContext.AddParameters("IsContainerItem", line.IsContainerItem);

                            strRemarks = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(),
                                    _dBContext.Parameters.ToArray()).FirstOrDefault();

                            // Each imported line moves its quantity from available to allocated,
                            // both on the part total and on the part's row for that location. A
                            // part or location with no matching row makes this throw, which aborts
                            // the method. These changes are written by the save below.
                            tblInv iteminv = _dBContext.Repository<tblInv>().Table().FirstOrDefault(x => x.strPartNumber == line.InventoryNumber);
                            tblInvExt invlocation = _dBContext.Repository<tblInvExt>().Table().FirstOrDefault(x => x.strPartNumber == line.InventoryNumber && x.strLocName == line.Location);
                            iteminv.decSumAlloc += line.Quantity;
                            iteminv.decSumAvail -= line.Quantity;
                            invlocation.decAlloc += line.Quantity;
                            invlocation.decAvail -= line.Quantity;

                            // The remark is checked after the stock figures have been changed in
                            // memory. An error return skips the save and the commit for this
                            // document.
                            if (strRemarks.Contains("Error"))
                            {
                                return (strRemarks + LineCount.ToString());
                            }

                            _dBContext.Save();
                        }

                        // Update the last used document numbers
                        if (_dBContext.Repository<tblLastID>().Table().FirstOrDefault() != null)
                        {
                            // All rows in a group share the normalised key, so maxDoc is that key.
                            // The number is the text after the last dash, or after the first two
                            // characters when there is none, so "SO-000000057", "SO-B-000000057"
                            // and "SO57" all give 57. Any other text there, or a key shorter than
                            // two characters, throws and aborts the call.
                            string maxDoc = group.Max(d => d.DocumentNumber.Replace(" ", "").ToUpper());
                            string prefix = maxDoc.Substring(0, 2);
                            int value = int.Parse(maxDoc.Substring(2).Split('-').Last());

                            // The counter is moved forward only when the new value is larger, so
                            // importing a lower number never lowers it. For example, a key ending
                            // in 57 sets the counter to 58 only if it is below 58. Keys starting
                            // with any prefix other than "SO" or "QU" leave both counters alone.
                            if (prefix == "SO")
                            {
                                _dBContext.ExecuteWithStoreProc(
                                    "UPDATE tblLastIDs SET lngSONumber = @p0 WHERE lngSONumber < @p0",
                                    value + 1);

                            }
                            else if (prefix == "QU")
                            {
                                _dBContext.ExecuteWithStoreProc(
                                     "UPDATE tblLastIDs SET lngQuoteNumber = @p0 WHERE lngQuoteNumber < @p0",
                                     value + 1);
                            }
                            _dBContext.Save();
                        }

                        // Commits this document's header, lines, stock changes and counter update
                        // together. Each document gets its own scope.
                        transactionScope.Complete();
                    }

                    // Advance doc number counters
                    if (strSalesType == System.Convert.ToString((int)ARSalesType.SalesOrder))
                        NextSONumber++;
                    else
                        NextQuoteNumber++;
                }

                return ("Success");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Inserts one sales order or quote directly through the repositories. `salesRE` supplies
        /// the header, and every item of the list becomes a line numbered from 1. It takes the next
        /// number from the first `tblLastID` row and increments it there. No transaction scope is
        /// opened, and no remark string is involved.
        /// </summary>
        public string ImportSalesOrderStandard(System.Collections.ObjectModel.ObservableCollection<OrderDocEntity> SOStandardList, OrderDocEntity salesRE, string userSONumber, string userName, clTaxCodes TaxCodes, string strSalesType, bool isInsert)
        {
            try
            {
                // Only the insert path exists. Passing false always throws before anything is
                // read.
                if (!isInsert)
                    throw new InvalidOperationException("Only insert is supported in LINQ version.");

                // Get latest IDs
                var lastId = _dBContext.Repository<tblLastID>().Table().FirstOrDefault();
                if (lastId == null)
                    throw new Exception("tblLastIDs not initialized.");

                // Determine next document ID
                string orderDocID;
                long nextNumber;

                if (strSalesType == Convert.ToString((int)ARSalesType.SalesOrder))
                {
                    // The pre-increment raises the counter on the loaded row and uses the raised
                    // value. A stored 56 becomes 57, and 57 is the number of the new document.
                    nextNumber = ++lastId.lngSONumber;
                    // The ID is built like the layby IDs: with prefix "B" and number 57 it is
                    // "SO-B-000000057", without a prefix "SO-000000057". `PadLeft` leaves numbers
                    // of nine or more digits unchanged.
                    orderDocID = "SO-" + (!string.IsNullOrEmpty(userSONumber) ? userSONumber + "-" : "") + nextNumber.ToString().PadLeft(9, '0');
                }
                else if (strSalesType == Convert.ToString((int)ARSalesType.Quote))
                {
                    nextNumber = ++lastId.lngQuoteNumber;
                    orderDocID = "QU-" + (!string.IsNullOrEmpty(userSONumber) ? userSONumber + "-" : "") + nextNumber.ToString().PadLeft(9, '0');
                }
                else
                {
                    throw new InvalidOperationException("Invalid sales type.");
                }

                // Create and populate tblOrderDoc
                var orderDoc = new tblOrderDoc
                {
                    strOrdDocID = orderDocID,
                    dteSystemDate = DateTime.Now,
                    dteJournalDate = salesRE.JournalDate,
                    strCustName = salesRE.CustomerNumber,
                    strReference = salesRE.Reference,
                    decDiscPerc = salesRE.DiscountPercentage,
                    decSubTotal = salesRE.SubTotal,
                    decDiscAmt = salesRE.DiscountAmount,
                    decVAT = salesRE.VAT,
                    decTotal = salesRE.Total,
                    bitCleared = salesRE.IsCleared,
                    strAddInfo = salesRE.AdditionalInfo,
                    strCurrency = salesRE.CurrencyCode,
                    bitIsForeign = salesRE.IsForeign,
                    decSubTotalF = salesRE.SubTotalForeign,
                    decDiscAmtF = salesRE.DiscountAmountForeign,
                    decVATF = salesRE.VATForeign,
                    decTotalF = salesRE.TotalForeign,
                    decExchange = salesRE.ExchangeRate,
                    strUserName = userName
                };
                // Only the header fields listed above are set; the others keep their defaults on
                // the new row.
                _dBContext.Repository<tblOrderDoc>().Insert(orderDoc);

                // === Child Line (tblOrderDocDT) ===
                int lineNo = 1;
                foreach (var line in SOStandardList)
                {
                    clTaxExemptions TaxExempt = new clTaxExemptions();
                    clTaxExemptions tLTaxExempt = new clTaxExemptions();
                    // Each line gets a tax object built from the shared tax codes with empty
                    // exemption lists. No customer or part exemptions are looked up on this path.
                    byte[] TaxObj = NorreLio.Obberen.Common.Tax.modTxFunctions.TaxObjectSerialize(new clTaxLine(ref TaxCodes, ref TaxExempt, ref tLTaxExempt));
                    var processLine = new tblOrderDocDT
                    {
                        strOrdDocID = orderDocID,
                        intLineNo = lineNo++,
                        strPartNumber = line.InventoryNumber,
                        strLocation = line.Location,
                        decQty = line.Quantity,
                        strUnit = line.Unit,
                        intType = (byte)line.Type,
                        decPriceEaExc = line.PriceEaExc,
                        decLineTotExc = line.LineTotExc,
                        decLineTaxAmt = line.LineTaxAmt,
                        decPriceEaInc = line.PriceEaInc,
                        decLineTotInc = line.LineTotInc,
                        strTaxCode = line.TaxCode,
                        imgTaxObj = TaxObj,
                        strCurrency = line.CurrencyCode,
                        bitIsForeign = line.IsForeign,
                        decPriceEaExcF = line.PriceEaExcF,
                        decLineTotExcF = line.LineTotExcF,
                        decLineTaxAmtF = line.LineTaxAmtF,
                        decEaIncTaxF = line.EaIncTaxF,
                        decTotIncTaxF = line.TotIncTaxF,
                        strPartExtendedDesc = line.PartExtendedDesc,
                        decBuyoutCost = line.BuyoutCost,
                        decItemWeight = line.ItemWeight,
                        decVolumetricWeight = line.VolumetricWeight,
                        bitContainerItem = line.IsContainerItem
                    };
                    _dBContext.Repository<tblOrderDocDT>().Insert(processLine);

                }
                _dBContext.Save();
                // Update last used ID
                _dBContext.Repository<tblLastID>().Update(lastId);
                _dBContext.Save();
                // Allocation is synced only after both saves have succeeded.
                _invAllocatedService.SyncAllocated((int)AllocationSourceEnum.OpenOrder, orderDocID, false);
                return "Success";
            }
            catch (Exception)
            {
                throw;
            }
        }


        #endregion

        /// <summary>
        /// Counts customers whose name matches exactly. A result of 0 means the name is not on
        /// file.
        /// </summary>
        public int GetSalesImportExportCustomerCount(string customerName)
        {
            try
            {
                return _dBContext.Repository<tblCustomer>().Table().Where(c => c.strCustName == customerName).Count();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Counts delivery methods with exactly this code.
        /// </summary>
        public int GetSalesImportExportDeliveryMethodCount(string deliveryCode)
        {
            try
            {
                return _dBContext.Repository<tblDeliveryMethod>()
                    .Table()
                    .Where(c => c.strDelMethodCode == deliveryCode).Count();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Counts inventory rows with `intType` 1 whose part number or either bar code equals the
        /// given text. A bar code match therefore counts as found.
        /// </summary>
        public int GetSalesImportExportPartNumber(string partNumber)
        {
            try
            {
                return _dBContext.Repository<tblInv>()
                    .Table()
                    .Where(a => a.intType == 1 && (a.strPartNumber == partNumber || a.strBarCode == partNumber || a.strBarCode2 == partNumber)).Count();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs `GetOrderInfoSalesImportExport` with the store number and customer GLN, and returns
        /// every row.
        /// </summary>
        public IEnumerable<SOZenvafenEntity> GetOrderInfo(string storeNumber, string customerGLN)
        {
            try
            {
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetOrderInfoSalesImportExport";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("Number", storeNumber);
                    _dBContext.AddParameters("EDISwitch", customerGLN);
                    var stdPrice = _dBContext.ExecWithStoreProcedure<SOZenvafenEntity>(_dBContext.GetExecuteSqlCommand(),
                            _dBContext.Parameters.ToArray());

                    _dBContext.Save();

                    transactionScope.Complete();

                    return stdPrice;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Looks up item rows for a part and customer through `GetItemInfoSalesImportExport`.
        /// </summary>
        public IEnumerable<SOZenvafenEntity> GetItemInfo(string partNumber, string custNumber)
        {
            try
            {
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetItemInfoSalesImportExport";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("PartNumber", partNumber);
                    _dBContext.AddParameters("CustName", custNumber);
                    var stdPrice = _dBContext.ExecWithStoreProcedure<SOZenvafenEntity>(_dBContext.GetExecuteSqlCommand(),
                            _dBContext.Parameters.ToArray());

                    _dBContext.Save();

                    transactionScope.Complete();

                    return stdPrice;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Looks up store rows by store number through `GetStoreInfoSalesImportExport`.
        /// </summary>
        public IEnumerable<SOZenvafenEntity> GetStoreInfo(string storeNumber)
        {
            try
            {
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetStoreInfoSalesImportExport";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("StoreNumber", storeNumber);
                    var stdPrice = _dBContext.ExecWithStoreProcedure<SOZenvafenEntity>(_dBContext.GetExecuteSqlCommand(),
                            _dBContext.Parameters.ToArray());

                    _dBContext.Save();

                    transactionScope.Complete();

                    return stdPrice;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same inputs as `GetItemInfo`, but it calls `GetItemInfoSOGameSalesImportExport`.
        /// </summary>
        public IEnumerable<SOZenvafenEntity> GetItemInfoSoGame(string partNumber, string custNumber)
        {
            try
            {
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetItemInfoSOGameSalesImportExport";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("PartNumber", partNumber);
                    _dBContext.AddParameters("CustName", custNumber);
                    var stdPrice = _dBContext.ExecWithStoreProcedure<SOZenvafenEntity>(_dBContext.GetExecuteSqlCommand(),
                            _dBContext.Parameters.ToArray());

                    _dBContext.Save();

                    transactionScope.Complete();

                    return stdPrice;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns a deferred list of the autocomplete entries for one module, ordered by value.
        /// Each entry carries its field number and text.
        /// </summary>
        public IEnumerable<AutoCompleteEntity> GetAutoCompleteData(byte module)
        {
            try
            {
                return _dBContext.Repository<tblAutoComplete>()
                    .Table()
                    .Where(s => s.intModule == module)
                    .OrderBy(s => s.strValue)
                    .Select(item => new AutoCompleteEntity
                    {
                        Field = item.intField,
                        Value = item.strValue,
                    });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Inserts each autocomplete entry and saves it on its own, so a duplicate can be skipped
        /// without losing the others. Everything sits in one scope, which completes only when the
        /// whole list has been processed.
        /// </summary>
        public string SaveOptionalFieldsAutoComplete(List<AutoCompleteEntity> autoCompleteList)
        {
            try
            {
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    foreach (var item in autoCompleteList)
                    {
                        try
                        {
                            _dBContext.Repository<tblAutoComplete>()
                            .Insert(
                            new tblAutoComplete
                            {
                                intField = item.Field,
                                strValue = item.Value,
                                intModule = item.Module
                            });

                            _dBContext.Save();
                        }
                        catch (System.Data.SqlClient.SqlException exception)
                        {
                            // SQL Server error 2627 is its unique or primary key violation, so an
                            // existing value is skipped and the loop moves on. Any other error
                            // propagates and leaves the scope uncompleted.
                            if (exception.Number != 2627)
                                throw exception;
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                    }

                    transactionScope.Complete();

                }
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deferred projection of each part's number, volumetric weight and mass.
        /// </summary>
        public IEnumerable<InvEntity> GetVolumetricWeightAndMass()
        {
            try
            {
                return _dBContext.Repository<tblInv>().Table().Select(inventory => new InvEntity
                {
                    VolumetricWeight = inventory.decVolumetricWeight,
                    Mass = inventory.decMass,
                    PartNumber = inventory.strPartNumber,
                });
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Returns the default bin code from `GetDefaultBinCode` as text. A result of 0, which
        /// includes the no-row case, becomes an empty string; 1234 becomes "1234".
        /// </summary>
        public string GetDefaultBinCode(string PartNumber, string Location)
        {
            try
            {
                _dBContext.ProcedureName = "GetDefaultBinCode";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", PartNumber);
                _dBContext.AddParameters("Location", Location);
                long result = _dBContext.ExecWithStoreProcedure<long>(_dBContext.GetExecuteSqlCommand(),
                            _dBContext.Parameters.ToArray()).FirstOrDefault<long>();
                return result == 0 ? string.Empty : result.ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string GetSerialLotTypeImportExport(string partNumber)
        {
            try
            {
                this._dBContext.ProcedureName = "GetSerialLotTypeImportExport";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("PartNumber", partNumber);
                // When the procedure returns no row, `FirstOrDefault` gives 0, so the caller
                // receives "0".
                int result = Enumerable.FirstOrDefault<int>(this._dBContext.ExecWithStoreProcedure<int>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray<object>()));
                return result.ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the stored `intType` of a part. Blank input returns -1 without querying. The
        /// nullable projection lets a missing part return 0 rather than throw, so 0 covers both a
        /// missing part and a stored 0.
        /// </summary>
        public int GetType(string partNumber)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(partNumber)) return -1;

                return _dBContext.Repository<tblInv>()
                    .Table()
                    .Where(i => i.strPartNumber == partNumber)
                    .Select(i => (int?)i.intType)
                    .FirstOrDefault() ?? 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the first boolean `GetInvoicDocStatus` yields for the document ID, or false when
        /// it returns no row.
        /// </summary>
        public bool GetInvoicDocStatus(string DocId)
        {
            try
            {
                this._dBContext.ProcedureName = "GetInvoicDocStatus";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("DocId", DocId);
                return Enumerable.FirstOrDefault<bool>(this._dBContext.ExecWithStoreProcedure<bool>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray<object>()));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
