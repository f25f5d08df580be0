/*
 * Writes sales order, quote and repair-job headers through a stored procedure, and reads related
 * order, invoice, issue-request, delivery and bill-of-materials data for the sales service. Every
 * stored-procedure call follows the same order on the shared _dBContext: set ProcedureName, call
 * CreateParameters, add the named parameters, then execute GetExecuteSqlCommand with the
 * Parameters array. The remaining reads are LINQ queries over repository tables. InsertUpdateSales
 * maps a SalesHelperEntity onto the header parameters, converting amounts to home currency for
 * foreign documents. On a duplicate-key SqlException it refreshes the entity's next document
 * numbers and marks it for rollback before rethrowing, and every method rethrows whatever it
 * catches.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Palladium.Common.Enums;
using Palladium.Common.Helpers;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;
using Palladium.Model;
using Mf = System.Math;
using Sys = System.DateTime;


namespace Palladium.BusinessService.AccountsReceivable
{
    public partial class SalesService : BaseService
    {
        #region private/public Methods

        /// <summary>
        /// Builds the full parameter set for AddUpdateOrderDocument from salesHelperEntity and runs
        /// it. isForeign decides two things: whether the main amount columns get the entity's
        /// values as they are or values converted with ExchangeValue, and whether the F columns
        /// carry the entity's own amounts or zero. On a duplicate-key failure the entity itself is
        /// modified before the exception leaves (see the SqlException handler).
        /// </summary>
        private void InsertUpdateSales(SalesHelperEntity salesHelperEntity, bool isForeign)
        {
            try
            {
                // The procedure name and parameter list live on the shared _dBContext, so they are
                // set here in order before the single execute call at the end.
                _dBContext.ProcedureName = "AddUpdateOrderDocument";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("OrderDocID", salesHelperEntity.DocumentNumber);

                // Maps the transaction type to DocType: SalesInvoiceOrder stores a sales order,
                // types 1 and 3 store a quote, and RepairJob stores a repair job. Any other type
                // throws before the procedure is executed.
                if ((int)salesHelperEntity.TransactionType == SalesTransactionTypeEnum.SalesInvoiceOrder)
                {
                    _dBContext.AddParameters("DocType", OrderDocTypeEnum.SalesOrder);
                }
                else if ((int)salesHelperEntity.TransactionType == 1 || (int)salesHelperEntity.TransactionType == 3)
                {
                    _dBContext.AddParameters("DocType", OrderDocTypeEnum.Quote);
                }
                else if ((int)salesHelperEntity.TransactionType == SalesTransactionTypeEnum.RepairJob)
                {
                    _dBContext.AddParameters("DocType", OrderDocTypeEnum.RepairJob);
                }
                else
                {
                    throw new Palladium.Common.Helpers.ArgumentException(SystemVariables.DocumentTypeIncorrect);
                }

                // SystemDate is today's local date with the time part at midnight, while
                // JournalDate and Required come from the entity.
                _dBContext.AddParameters("SystemDate", Sys.Today);
                _dBContext.AddParameters("JournalDate", salesHelperEntity.JournalDate);
                _dBContext.AddParameters("Required", salesHelperEntity.Required);
                _dBContext.AddParameters("UserName", salesHelperEntity.UserName);
                _dBContext.AddParameters("CustName", salesHelperEntity.CustName);
                _dBContext.AddParameters("SoldTo", salesHelperEntity.SoldTo);
                _dBContext.AddParameters("ShipTo", salesHelperEntity.ShipTo);
                // A null Reference is sent as an empty string, not as DBNull.
                _dBContext.AddParameters("Reference", salesHelperEntity.Reference ?? string.Empty);
                _dBContext.AddParameters("DiscountPercentage", salesHelperEntity.DiscountPercentage);

                // Home-currency documents pass the entity's amounts straight through to the main
                // columns.
                if (!isForeign)
                {
                    _dBContext.AddParameters("SubTotal", salesHelperEntity.SubTotal);
                    _dBContext.AddParameters("DiscountAmount", salesHelperEntity.DiscountAmount);
                    _dBContext.AddParameters("VAT", salesHelperEntity.VAT);
                    _dBContext.AddParameters("Total", salesHelperEntity.Total);
                    _dBContext.AddParameters("DeliveryCost", salesHelperEntity.DeliveryCost);
                }
                else
                {
                    // Each foreign amount is multiplied by ExchangeValue and rounded to two places
                    // with decimal Math.Round, which rounds a midpoint to even. For example, with
                    // rate 1.2345, SubTotal 100 gives 123.45, DiscountAmount 10 gives 12.345,
                    // which rounds to 12.34, and VAT 15 gives 18.5175, which rounds to 18.52.
                    decimal subTotal = Mf.Round(salesHelperEntity.SubTotal *
                                                salesHelperEntity.ExchangeValue, 2);
                    decimal discountAmount = Mf.Round(salesHelperEntity.DiscountAmount *
                                                      salesHelperEntity.ExchangeValue, 2);
                    decimal vAT = Mf.Round(salesHelperEntity.VAT *
                                           salesHelperEntity.ExchangeValue, 2);
                    decimal deliveryCost = Mf.Round(salesHelperEntity.DeliveryCost *
                                                    salesHelperEntity.ExchangeValue, 2);
                    // Total is built from the three rounded values instead of converting
                    // salesHelperEntity.Total, so the figures above give 123.45 + 12.34 + 18.52 =
                    // 154.31. The converted delivery cost is not part of this sum.
                    decimal total = subTotal + discountAmount + vAT;
                    _dBContext.AddParameters("SubTotal", subTotal);
                    _dBContext.AddParameters("DiscountAmount", discountAmount);
                    _dBContext.AddParameters("VAT", vAT);
                    _dBContext.AddParameters("Total", total);
                    _dBContext.AddParameters("DeliveryCost", deliveryCost);
                }
                _dBContext.AddParameters("Notes", salesHelperEntity.Notes);
                // A newly saved header always starts as not printed, not emailed and not cleared.
                _dBContext.AddParameters("IsPrinted", false);
                _dBContext.AddParameters("IsEmailed", false);
                _dBContext.AddParameters("IsCleared", false);
                // With no salesperson selected, the column receives DBNull.
                _dBContext.AddParameters("SalesName", salesHelperEntity.SelectedSalesPerson != null ? salesHelperEntity.SelectedSalesPerson : (object)DBNull.Value);
                _dBContext.AddParameters("AdditionalInfo", salesHelperEntity.AdditionalInfo);
                // Currency is the home currency code for local documents and the customer's
                // currency code for foreign ones.
                _dBContext.AddParameters("Currency", !isForeign ? salesHelperEntity.PL_HomeCurrencyCode : salesHelperEntity.CustomerCurrencyCode);
                _dBContext.AddParameters("IsForeign", isForeign ? true : false);
                // The F columns hold the amounts in the customer's currency as entered, and local
                // documents send zero for them with an exchange rate of one. For a foreign
                // document, an F subtotal, discount, VAT or delivery cost times ExchangeRate gives
                // the stored value before its two-place rounding.
                _dBContext.AddParameters("SubTotalF", !isForeign ? decimal.Zero : salesHelperEntity.SubTotal);
                _dBContext.AddParameters("DiscAmtF", !isForeign ? decimal.Zero : salesHelperEntity.DiscountAmount);
                _dBContext.AddParameters("VATF", !isForeign ? decimal.Zero : salesHelperEntity.VAT);
                _dBContext.AddParameters("TotalF", !isForeign ? decimal.Zero : salesHelperEntity.Total);
                _dBContext.AddParameters("DeliveryCostF", !isForeign ? decimal.Zero : salesHelperEntity.DeliveryCost);
                _dBContext.AddParameters("ExchangeRate", !isForeign ? decimal.One : salesHelperEntity.ExchangeValue);
                _dBContext.AddParameters("Term", salesHelperEntity.Term);
                // A department is sent only when departments are enabled and one is selected. Its
                // first four characters are parsed as a 16-bit number, so "0012 Sales" gives 12,
                // and a selection shorter than four characters gives DBNull. Non-numeric leading
                // characters make Convert.ToInt16 throw, and the general catch rethrows that
                // exception.
                if (salesHelperEntity.SelectedDepartment != null && salesHelperEntity.PL_DepartmentsEnabled)
                {
                    if (salesHelperEntity.SelectedDepartment.Length >= 4)
                    {
                        _dBContext.AddParameters("Dept", Convert.ToInt16((salesHelperEntity.SelectedDepartment).Substring(0, 4)));
                    }
                    else
                    {
                        _dBContext.AddParameters("Dept", (object)DBNull.Value);
                    }
                }
                else
                {
                    _dBContext.AddParameters("Dept", (object)DBNull.Value);
                }
                _dBContext.AddParameters("Field1", salesHelperEntity.Field1);
                _dBContext.AddParameters("Field2", salesHelperEntity.Field2);
                _dBContext.AddParameters("Field3", salesHelperEntity.Field3);
                _dBContext.AddParameters("Field4", salesHelperEntity.Field4);
                _dBContext.AddParameters("Field5", salesHelperEntity.Field5);
                _dBContext.AddParameters("Field6", salesHelperEntity.Field6);
                _dBContext.AddParameters("Field7", salesHelperEntity.Field7);
                _dBContext.AddParameters("Field8", salesHelperEntity.Field8);
                _dBContext.AddParameters("Field9", salesHelperEntity.Field9);
                _dBContext.AddParameters("Field10", salesHelperEntity.Field10);
                _dBContext.AddParameters("Field11", salesHelperEntity.Field11);
                _dBContext.AddParameters("Field12", salesHelperEntity.Field12);
                _dBContext.AddParameters("SubFormatted", salesHelperEntity.SubFormatted);
                _dBContext.AddParameters("DiscountFormatted", salesHelperEntity.DiscountFormatted);
                _dBContext.AddParameters("VATFormatted", salesHelperEntity.VATFormatted);
                _dBContext.AddParameters("TotalFormatted", salesHelperEntity.TotalFormatted);
                _dBContext.AddParameters("DeliveryCostFormatted", salesHelperEntity.DeliveryCostFormatted);
                _dBContext.AddParameters("Field13", salesHelperEntity.Field13);
                _dBContext.AddParameters("Field14", salesHelperEntity.Field14);
                // The conditional operator binds looser than ||, so the test is
                // (IsSalesFreehandQuotes or a non-empty SalesFQDocNumber). When it is true,
                // SalesFQDocNumber is passed as it stands; otherwise DBNull is passed.
                _dBContext.AddParameters("OrdFQDocID", salesHelperEntity.IsSalesFreehandQuotes || 
                    !string.IsNullOrEmpty(salesHelperEntity.SalesFQDocNumber) ? salesHelperEntity.SalesFQDocNumber : (object)DBNull.Value);

                // Convert.ToString of a null object returns an empty string, so no selected status
                // type gives DBNull. Otherwise the selected type's StatusTypeCode is read.
                _dBContext.AddParameters("StatusTypeCode",
                                           string.IsNullOrEmpty(Convert.ToString(salesHelperEntity.SelectedStatusType))
                                               ? (object)DBNull.Value
                                               : salesHelperEntity.SelectedStatusType.StatusTypeCode);
                // The bookmark flag is stored only when its checkbox is visible; a hidden checkbox
                // saves false whatever its checked state.
                _dBContext.AddParameters("IsBookmark",
                                      salesHelperEntity.IsBookmarkChkVisible
                                          ? salesHelperEntity.IsBookmarkChecked
                                          : false);
                // A null or empty credit-note reason is stored as DBNull.
                _dBContext.AddParameters("CNReasonCode",
                                          !string.IsNullOrEmpty(salesHelperEntity.SelectedCreditNote)
                                              ? salesHelperEntity.SelectedCreditNote
                                              : (object)DBNull.Value);

                _dBContext.AddParameters("IsRepair", salesHelperEntity.IsRepairChecked);

                // The delivery method is stored only when its selector is visible and something is
                // selected; otherwise DBNull is sent.
                _dBContext.AddParameters("DelMethodCode",
                                          !salesHelperEntity.IsDeliveryMethodVisible ||
                                          salesHelperEntity.SelectedDeliveryMethod == null
                                              ? (object)DBNull.Value
                                              : salesHelperEntity.SelectedDeliveryMethod);

                // Weights are recorded only when processing documents are active; otherwise both
                // weight columns get zero.
                _dBContext.AddParameters("TotalWeight", salesHelperEntity.IsActivateProcessingDoc ? salesHelperEntity.TotalWeight : decimal.Zero);
                _dBContext.AddParameters("TotalVolWeight", salesHelperEntity.IsActivateProcessingDoc ? salesHelperEntity.TotalVolWeight : decimal.Zero);

                // This method always sends a NULL sales-order reason and a false shipments audit
                // flag.
                _dBContext.AddParameters("SOReasonCode", DBNull.Value);
                _dBContext.AddParameters("IsShipmentsAuditTrail", false);

                if ((int)salesHelperEntity.TransactionType == SalesTransactionTypeEnum.SalesInvoiceOrder || (int)salesHelperEntity.TransactionType == 1 ||
                    (int)salesHelperEntity.TransactionType == SalesTransactionTypeEnum.RepairJob || (int)salesHelperEntity.TransactionType == 3)
                {
                    // Without a selected revision the revision number is 1. Otherwise the selected
                    // value is converted to a 16-bit number, so "2" gives 2.
                    _dBContext.AddParameters("RevisionNumber",
                                              salesHelperEntity.SelectedRevisionNumber == null
                                                  ? 1
                                                  : Convert.ToInt16(salesHelperEntity.SelectedRevisionNumber));
                }
                else
                {
                    _dBContext.AddParameters("RevisionNumber", 1);
                }

                // Layby is taken from IsAllowReceiptOnSalesOrder only for invoices, repair jobs
                // and sales orders; every other type stores false.
                if (salesHelperEntity.TransactionType == SalesTransactionTypeEnum.SalesInvoice ||
                    salesHelperEntity.TransactionType == SalesTransactionTypeEnum.RepairJob ||
                    salesHelperEntity.TransactionType == SalesTransactionTypeEnum.SalesInvoiceOrder)
                {
                    _dBContext.AddParameters("IsLayby", salesHelperEntity.IsAllowReceiptOnSalesOrder ? true : false);
                }
                else
                {
                    _dBContext.AddParameters("IsLayby", false);
                }

                _dBContext.AddParameters("IsAdjusting", salesHelperEntity.IsAdjusting);
                // A null or empty delivery location gives DBNull instead of an empty store number.
                _dBContext.AddParameters("StoreNumber", salesHelperEntity.DeliveryLocationSelected != string.Empty && salesHelperEntity.DeliveryLocationSelected != null ? salesHelperEntity.DeliveryLocationSelected : (object)DBNull.Value);
                // A null or empty EDI value is stored as DBNull.
                _dBContext.AddParameters("EDI", string.IsNullOrEmpty(salesHelperEntity.EDI) ? (object)DBNull.Value : salesHelperEntity.EDI);
                _dBContext.AddParameters("IsFromWorkshop", salesHelperEntity.IsWorkshop);

                // The signature parameter is added only when a signature exists. For an unsigned
                // document it is left out of the call entirely rather than sent as NULL.
                if (salesHelperEntity.DocumentSignature != null)
                {
                    _dBContext.AddParameters("DocumentSignature", salesHelperEntity.DocumentSignature);
                }

                // This is the only point where the procedure runs. The DocType exception above is
                // raised before it, so that case never calls the database.
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (SqlException sqlException)
            {
                // While adjusting, any SqlException is rethrown unchanged; only ordinary saves get
                // the duplicate-key handling below.
                if (!salesHelperEntity.IsAdjusting)
                {
                    // 2627 is SQL Server's error number for a PRIMARY KEY or UNIQUE constraint
                    // violation. The handler first reloads the latest next-number values for
                    // invoices, sales orders, quotes, credit notes and receipts into the entity.
                    // From those, CommonFunctions.GetNextDocNumber computes a new number, and the
                    // same exception is then rethrown with the updated entity and IsRollback set.
                    if (sqlException.Number == 2627)
                    {
                        //Get the last document numbers and update the data
                        var nextDocuments = GetNextDocNumbersSales();

                        salesHelperEntity.NextInvoiceNumber = nextDocuments.InvNumber;
                        salesHelperEntity.NextSONumber = nextDocuments.SONumber;
                        salesHelperEntity.NextQuoteNumber = nextDocuments.QuoteNumber;
                        salesHelperEntity.NextCNNumber = nextDocuments.CNNumber;
                        salesHelperEntity.NextCRNumber = nextDocuments.CRNumber;

                        System.Collections.ArrayList documentNumbers = CommonFunctions.GetNextDocNumber(salesHelperEntity);

                        // If GetNextDocNumber returns null or an empty list, DocumentNumber keeps
                        // its old value, but IsRollback is still set.
                        if (documentNumbers != null && documentNumbers.Count >= 1)
                        {
                            salesHelperEntity.DocumentNumber = Convert.ToString(documentNumbers[0]);
                        }

                        salesHelperEntity.IsRollback = true;
                        throw sqlException;
                    }
                    throw sqlException;
                }
                throw sqlException;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Returns the part number of an inventory row with intType 5 whose intExpAcct equals
        /// salesDiscount, or null when none matches. The query has no ordering, so with several
        /// matches the row returned is not fixed.
        /// </summary>
        public string GetPartnumbers(string salesDiscount)
        {
            try
            {
                return (from a in _dBContext.Repository<tblInv>().Table() where a.intType == 5 && a.intExpAcct == salesDiscount select a.strPartNumber).FirstOrDefault();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Reads who created a document and its system date.
        /// </summary>
        public OrderDocEntity GetUserData(ARSalesType transactionType, string docNumber)
        {
            try
            {
                // Invoice and RepairJobsInvoice look in the invoice document table, and every
                // other sales type looks in the order document table. A document number not found
                // in the chosen table gives null.
                if (transactionType == ARSalesType.Invoice || transactionType == ARSalesType.RepairJobsInvoice)
                {
                    return (from i in _dBContext.Repository<tblInvoiceDoc>().Table()
                            where i.strInvDocID == docNumber
                            select new OrderDocEntity()
                            {
                                SystemDate = i.dteSystemDate,
                                UserName = i.strUserName
                            }).FirstOrDefault();
                }
                return (from i in _dBContext.Repository<tblOrderDoc>().Table()
                        where i.strOrdDocID == docNumber
                        select new OrderDocEntity()
                        {
                            SystemDate = i.dteSystemDate,
                            UserName = i.strUserName
                        }).FirstOrDefault();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Runs GetOrderDocDTSerialForMulSOSQConversion for the document number and returns its
        /// serial rows as the procedure yields them.
        /// </summary>
        public IEnumerable<InvoiceOrderDocDTSerialEntity> GetOrderDocDTSerialForMulSOSQConversion(string docNumber, int lineNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetOrderDocDTSerialForMulSOSQConversion";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                return _dBContext.ExecWithStoreProcedure<InvoiceOrderDocDTSerialEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Returns the picked rows for one document through GetPickedDataForMulSOSQDoc, passing the
        /// number as DocID.
        /// </summary>
        public IEnumerable<PickTicketsDTEntity> GetPickedDataForMulSOSQDoc(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetPickedDataForMulSOSQDoc";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocID", docNumber);
                return _dBContext.ExecWithStoreProcedure<PickTicketsDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Returns the first header row from GetOrderDocDAData, or null when the procedure yields
        /// no row.
        /// </summary>
        public OrderDocDAEntity GetOrderDocDA(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetOrderDocDAData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNum", docNumber);
                return _dBContext.ExecWithStoreProcedure<OrderDocDAEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        // get invissreq doc
        public InvIssReqDocEntity GetInvIssReqDoc(string docNumber)
        {
            // Returns the first issue-request header from GetInvIssReqDocData, or null when no row
            // comes back.
            try
            {
                _dBContext.ProcedureName = "GetInvIssReqDocData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNum", docNumber);
                return _dBContext.ExecWithStoreProcedure<InvIssReqDocEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// isMultipleDA is passed to the procedure as IsMultipleDA. ToList copies the rows into a
        /// list before returning.
        /// </summary>
        public IEnumerable<OrderDocDADTEntity> GetOrderDocDADT(string docNumber, bool isMultipleDA)
        {
            try
            {
                _dBContext.ProcedureName = "GetOrderDocDADT";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("IsMultipleDA", isMultipleDA);
                return _dBContext.ExecWithStoreProcedure<OrderDocDADTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        // get invissreq docDT
        public IEnumerable<InvIssReqDocDTEntity> GetInvIssReqDocDT(string docNumber)
        {
            // Fetches the issue-request lines for the document through GetInvIssReqDocDT. ToList
            // copies them into a list before returning.
            try
            {
                _dBContext.ProcedureName = "GetInvIssReqDocDT";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                return _dBContext.ExecWithStoreProcedure<InvIssReqDocDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Returns the serial rows for the document's lines through GetOrderDocDADTSerialData.
        /// </summary>
        public IEnumerable<OrderDocDADTSerialEntity> GetOrderDocDADTSerialData(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetOrderDocDADTSerialData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                return _dBContext.ExecWithStoreProcedure<OrderDocDADTSerialEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Uses GetInvIssReqDTSerialData but maps its rows onto the same OrderDocDADTSerialEntity
        /// type as the order serial read above.
        /// </summary>
        public IEnumerable<OrderDocDADTSerialEntity> GetInvIssReqDTSerialData(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvIssReqDTSerialData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                return _dBContext.ExecWithStoreProcedure<OrderDocDADTSerialEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Returns the first integer the procedure yields for the code, or 0 when it yields none.
        /// </summary>
        public int GetDimProLinesForLoadDimensions(string proCode)
        {
            try
            {
                _dBContext.ProcedureName = "GetDimProLinesForLoadDimensions";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrDimProCode", proCode);
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Returns the part's bitDimProSales flag. A part number not in the inventory table gives
        /// false, the default for bool, so a missing part and a part with the flag off look the
        /// same to callers.
        /// </summary>
        public bool GetDimProSales(string partNumber)
        {
            try
            {
                return (from p in _dBContext.Repository<tblInv>().Table()
                        where p.strPartNumber == partNumber
                        select p.bitDimProSales).FirstOrDefault();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Passes both the document number and the sales document type, and returns the journal ids
        /// the procedure yields.
        /// </summary>
        public IEnumerable<JournalIdEntity> GetJournalId(string docNumber, int salesDocType)
        {
            try
            {
                _dBContext.ProcedureName = "GetJournalId";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocID", docNumber);
                _dBContext.AddParameters("SQSalesDocType", salesDocType);
                return _dBContext.ExecWithStoreProcedure<JournalIdEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Looks up one order line by document number and line number and returns its stock
        /// quantity and remaining stock quantity. It returns null when no such line exists.
        /// </summary>
        public OrderDocDTEntity GetRemainingQtyForOrderDoc(string docNumber, int lineNumber)
        {
            try
            {
                return (from x in _dBContext.Repository<tblOrderDocDT>().Table()
                        where x.strOrdDocID == docNumber
                                           && x.intLineNo == lineNumber
                        select new OrderDocDTEntity()
                        {
                            StockQty = x.decStockQty,
                            StockQtyRemain = x.decStockQtyRemain
                        }).FirstOrDefault();
            }
            catch (Exception exception)
            {
                throw exception;
            }

        }

        /// <summary>
        /// Returns each distinct non-empty order number recorded on the invoice's voucher lines.
        /// The query is deferred, so it runs when the caller enumerates the result, after this try
        /// block has returned.
        /// </summary>
        public IEnumerable<string> GetOrderNumners(string documentId)
        {
            try
            {
                return (from i in _dBContext.Repository<tblInvoiceDocDTVoucher>().Table()
                        where i.strInvDocID == documentId && !string.IsNullOrEmpty(i.strOrderNumber)
                        select i.strOrderNumber).Distinct();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Copies the invoice line rows into a new List before returning, so they are all read
        /// here.
        /// </summary>
        public IEnumerable<InvAdjItemEntity> GetInvoiceDocDTData(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvoiceDocDTData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocumentId", docNumber);
                return new List<InvAdjItemEntity>(_dBContext.ExecWithStoreProcedure<InvAdjItemEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()));
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Reads the bill-of-materials inventory entries for the document through GetBOMInvEntries
        /// and copies them into a new List.
        /// </summary>
        public IEnumerable<InvBOMEntity> GetBOMInvEntries(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetBOMInvEntries";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocumentId", docNumber);
                return new List<InvBOMEntity>(_dBContext.ExecWithStoreProcedure<InvBOMEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()));
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Same shape as GetBOMInvEntries, but reads the delivery-side entries through
        /// GetBOMOrderDocDAEntries into the same InvBOMEntity type.
        /// </summary>
        public IEnumerable<InvBOMEntity> GetBOMOrderDocDAEntries(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetBOMOrderDocDAEntries";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocumentId", docNumber);
                return new List<InvBOMEntity>(_dBContext.ExecWithStoreProcedure<InvBOMEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()));
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        #endregion
    }
}
