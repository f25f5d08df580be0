namespace Palladium.BusinessService.AccountsReceivable
{
    using Model.DBContext;
    using Palladium.Common.Enums;
    using Palladium.Entities;
    using Palladium.Entities.AccountsReceivable;
    using Palladium.Model;
    using System;
    using System.Collections.Generic;
    using System.Drawing.Printing;
    using System.Linq;
    using System.Transactions;

    /// <summary>
    /// AR Module
    /// </summary>
    public partial class SalesService : BaseService
    {
        /// <summary>
        /// Purpose of this Method is to GetInvCashPrice
        /// </summary>
        /// <param name="custName">custName as string</param>
        /// <param name="docDate">document Date as datetime</param>
        /// <returns cref="InvCashPriceEntity">enumerable</returns>
        /// <exception cref="Exception"></exception>
        public IEnumerable<InvCashPriceEntity> GetInvCashPriceData(string custName, DateTime docDate)
        {
            try
            {
                // The context holds a single procedure name and parameter set at a time. For each
                // call, set ProcedureName, then call CreateParameters, then AddParameters, and
                // only then execute.
                this._dBContext.ProcedureName = "GetInvCashPriceData";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("CustName", custName);
                this._dBContext.AddParameters("DocDate", docDate);

                return this._dBContext.ExecWithStoreProcedure<InvCashPriceEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Purpose of this Method is to get Inventory Prices for resetting sales on Tender Type
        /// </summary>
        /// <param name="partNumbers">partNumbers as string</param>
        /// <param name="docNumber">document Number as string</param>
        /// <returns cref="InvoiceDocDTCashPriceEntity">enumerable</returns>
        /// <exception cref="Exception"></exception>
        public IEnumerable<InvoiceDocDTCashPriceEntity> GetInvPriceforResetSalesOnTenderType(string partNumbers, string docNumber)
        {
            try
            {
                this._dBContext.ProcedureName = "GetInvPriceforResetSalesOnTenderType";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("PartNumbers", partNumbers);
                this._dBContext.AddParameters("DocNumber", docNumber);

                return this._dBContext.ExecWithStoreProcedure<InvoiceDocDTCashPriceEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Retrieves the List of Inventory items with Pallet flag and Repair Charge.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<InvEntity> GetPallet()
        {
            try
            {
                // The projection is returned as a query that runs when the caller enumerates it,
                // so database errors surface there rather than in this try block. Every inventory
                // row is included, not only pallets.
                return this._dBContext.Repository<tblInv>()
                              .Table()
                              .Select(inv => new InvEntity()
                              {
                                  PartNumber = inv.strPartNumber,
                                  IsPallet = inv.bitPallet,
                                  RepairCharge = inv.decRepairCharge
                              });
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        ///  Method to get Repairing Charge for partnumber.
        /// </summary>
        /// <param name="partNumber">Selected part number</param>
        /// <returns>InvEntity</returns>
        public InvEntity GetRepairCharge(string partNumber)
        {
            try
            {
                // First throws InvalidOperationException when no inventory row has this part
                // number. The filter is applied after the projection, on PartNumber.
                return this._dBContext.Repository<tblInv>()
                                        .Table()
                                        .Select(inv => new InvEntity()
                                        {
                                            PartNumber = inv.strPartNumber,
                                            RepairCharge = inv.decRepairCharge
                                        }).Where(x => x.PartNumber == partNumber).First();

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Gets the Distance from CustomerLoc data to populate tblInvoiceDoc
        /// </summary>
        /// <param name="customerName"></param>
        /// <param name="selectedLocation"></param>
        /// <returns></returns>
        public decimal GetDistance(string customerName, string selectedLocation)
        {
            try
            {
                // When no customer location matches, FirstOrDefault returns 0, so a missing
                // location reads as a zero distance.
                return this._dBContext.Repository<tblCustomerLoc>()
                                                      .Table()
                                                      .Where(a => a.strCustName == customerName && a.strLocName == selectedLocation)
                                                      .Select(a => a.decDistance).FirstOrDefault();

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Get Delivery Charge, Delivery Tax and Billing Code using Delivery Method
        /// </summary>
        /// <param name="selectedDeliveryMethod">Selected Delivery Method</param>
        /// <returns>IEnumerable<DisplayDeliveryMethodRateServicesAndBillingEntity></returns>
        /// <exception cref="Exception"></exception>
        public IEnumerable<DisplayDeliveryMethodRateServicesAndBillingEntity> GetDeliveryMethodRateBillingWithTax(string selectedDeliveryMethod)
        {
            try
            {
                this._dBContext.ProcedureName = "GetDeliveryMethodRateBillingWithTax";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("DeliveryMethodCode", selectedDeliveryMethod);

                return this._dBContext.ExecWithStoreProcedure<DisplayDeliveryMethodRateServicesAndBillingEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Navigates the Document by Given Parameters for Customer
        /// </summary>
        /// <param name="transactionType">Transaction Type Document such as ARSales, , Order, Quotation</param>
        /// <param name="customerName">Customer Name</param>
        /// <param name="documentId">Current Document Id</param>
        /// <param name="isPrevious">true for Previous Document and false for Next Document </param>
        /// <param name="isARReturnIcon">is ARReturnIcon </param>
        /// <returns>Document Number</returns>
        public string NavigateDocumentNumberByCustomer(ARSalesType transactionType, string customerName, string documentId, bool isPrevious, bool isARReturnIcon)
        {
            try
            {
                this._dBContext.ProcedureName = "NavigateSalesByCustomer";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("IsARReturnIcon", isARReturnIcon);
                this._dBContext.AddParameters("TransactionType", transactionType);
                this._dBContext.AddParameters("CustomerName", customerName);
                this._dBContext.AddParameters("DocumentID", documentId);
                this._dBContext.AddParameters("IsPrevious", isPrevious);
                // When the procedure returns no row, this throws a plain Exception with no
                // message, which the catch rethrows. Callers get that exception, never null.
                return this._dBContext.ExecWithStoreProcedure<string>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault() ?? throw new Exception();
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        /// Navigates the Document by Given Parameters for Number
        /// </summary>
        /// <param name="transactionType">Transaction Type Document such as ARSales, , Order, Quotation</param>
        /// <param name="documentId">Current Document Id</param>
        /// <param name="isPrevious">true for Previous Document and false for Next Document </param>
        /// <param name="isARReturnIcon">is ARReturnIcon </param>
        /// <param name="UserName">UserName </param>
        /// <returns>Document Number</returns>
        public string NavigateDocumentNumberByNumber(ARSalesType transactionType, string documentId, bool isPrevious, bool isARReturnIcon, string UserName)
        {
            try
            {
                this._dBContext.ProcedureName = "NavigateSalesByNumber";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("IsARReturnIcon", isARReturnIcon);
                this._dBContext.AddParameters("TransactionType", transactionType);
                this._dBContext.AddParameters("DocumentID", documentId);
                this._dBContext.AddParameters("IsPrevious", isPrevious);
                // The tools mode flag is read from the shared system variables at call time, not
                // taken from the caller.
                this._dBContext.AddParameters("IsBPToolsMode", Common.Shared.SystemVariables.IsBPToolsMode);
                this._dBContext.AddParameters("UserName", UserName);
                // As with navigation by customer, an empty result throws a plain Exception rather
                // than returning null.
                return (this._dBContext.ExecWithStoreProcedure<string>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault() ?? throw new Exception()).ToString();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Gets the Invoice Doc Journal Data to Populate Invoice Doc
        /// </summary>
        /// <param name="documentId">Selected Document ID</param>
        /// <returns>Invoice Doc with Journal Data</returns>
        public InvoiceDocEntity GetInvDocJournalData(string documentId)
        {
            try
            {
                // Returns null when the document does not exist. A null journal ID becomes 0.
                return this._dBContext.Repository<tblInvoiceDoc>()
                                              .Table()
                                              .Where(i => i.strInvDocID == documentId)
                                              .Select(invDoc => new InvoiceDocEntity()
                                              {
                                                  JourID = invDoc.lngJourID ?? 0,
                                                  JournalDate = invDoc.dteJournalDate,
                                                  SystemDate = invDoc.dteSystemDate,
                                                  UserName = invDoc.strUserName,
                                                  Printed = invDoc.bitPrinted
                                              }).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Gets Journal Center Data
        /// </summary>
        /// <param name="journalId">selected Journal Id</param>
        /// <param name="isCurrentYearAdjust">current/LastYear Adjust Flag</param>
        /// <returns>Collection of Sting as Account and Dept</returns>
        public IEnumerable<string> GetJournalCenterData(long journalId, bool isCurrentYearAdjust)
        {
            try
            {
                this._dBContext.ProcedureName = "GetJournalCenterData";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("JournalID", journalId);
                this._dBContext.AddParameters("IsCurrentYearAdjust", isCurrentYearAdjust);
                // ToList runs the procedure here, so the account and department strings are read
                // before this method returns.
                return this._dBContext.ExecWithStoreProcedure<string>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Remove Center Allocation for Journal
        /// </summary>
        /// <param name="journalId">selected Journal ID</param>
        /// <param name="isCurrentYearAdjust">current/LastYear Adjust Flag</param>
        /// <returns>Done if Success</returns>
        public string RemoveCenterAllocation(long journalId, bool isCurrentYearAdjust)
        {
            try
            {
                // The flag chooses the table: current-year center entries when true, last-year
                // entries when false.
                if (isCurrentYearAdjust)
                {
                    this._dBContext.Repository<tblCenterEnt>().Delete(c => c.lngJourID == journalId);
                }
                else
                {
                    this._dBContext.Repository<tblCenterEntLY>().Delete(c => c.lngJourID == journalId);
                }

                // "Done" is returned whether or not any rows matched the journal ID.
                return "Done";
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Gets Revision Number for Given DocumentID
        /// </summary>
        /// <param name="documentId">selected DocumentID</param>
        /// <returns>Revision Number List</returns>
        public IEnumerable<string> GetInvoiceDocRevisionNumber(string documentId, int module)
        {
            try
            {
                return this._dBContext.Repository<tblInvoiceDocREV>()
                                       .Table()
                                       .Where(i => i.strInvDocID == documentId && i.intModule == module)
                                       .Select(i => i.intRevisionNumber).AsEnumerable().Select(r => r.ToString());
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Called While Edit or Delete Document and Check Number of Revisions for document
        /// </summary>
        /// <param name="documentId">Selected DocumentID</param>
        /// <param name="transactionType">Selected TransactionType</param>
        /// <returns>Record Exist or not </returns>
        public int CheckRevisionNumber(string documentId, int transactionType)
        {
            try
            {
                var recordExist = 0;
                // The count is taken on the header table chosen by type: invoice documents for AR
                // and AR returns, order documents for quotes, orders, subscriptions and REP. Any
                // other value leaves the count at 0, the same result as a document that does not
                // exist.
                switch ((ARSalesType)transactionType)
                {
                    case ARSalesType.Invoice:
                    case ARSalesType.CreditNote:
                        recordExist = this._dBContext.Repository<tblInvoiceDoc>()
                                                        .Table()
                                                        .Where(i => i.strInvDocID == documentId)
                                                        .Count();
                        break;
                    case ARSalesType.Quote:
                    case ARSalesType.SalesOrder:
                    case ARSalesType.Subscription:
                    case ARSalesType.REP:
                        recordExist = this._dBContext.Repository<tblOrderDoc>()
                                                        .Table()
                                                        .Where(i => i.strOrdDocID == documentId)
                                                        .Count();
                        break;
                }

                return recordExist;

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Gets Next Revision Number for Given DocumentID
        /// </summary>
        /// <param name="documentId">selected DocumentID</param>
        /// <returns>Next Revision Number</returns>
        public string GetRevisionNumber(string documentId, int module)
        {
            try
            {
                // Max over no matching revisions yields null, which becomes 0, so the first
                // revision is "1". With revisions 1, 2 and 3 stored for this document and module,
                // the result is "4".
                return ((this._dBContext.Repository<tblInvoiceDocREV>()
                                       .Table()
                                       .Where(i => i.strInvDocID == documentId && i.intModule == module)
                                       .Max(i => i.intRevisionNumber) ?? 0) + 1).ToString();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Gets Document Number for Given Reference
        /// </summary>
        /// <param name="documentNumber">selected DocumentID</param>
        /// <param name="referenceNumber">SOmetimes Reference Number will be same for Different Document</param>
        /// <param name="customerName">Additional filter with Customer Name</param>
        /// <returns>Document Number List</returns>
        public IEnumerable<string> GetDocumentsForReference(string documentNumber, string referenceNumber, string customerName)
        {
            try
            {
                // Leaves out the current document, orders by journal date newest first and returns
                // at most 10 IDs. The query runs when the caller enumerates it.
                return this._dBContext.Repository<tblInvoiceDoc>()
                                      .Table()
                                      .Where(i => i.strReference == referenceNumber && i.strCustName == customerName && i.strInvDocID != documentNumber)
                                      .OrderByDescending(i => i.dteJournalDate)
                                      .Select(i => i.strInvDocID)
                                      .Take(10);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        ///  Purpose of this Method to Update Doc SalesPerson to Doc Lines and InvoiceDoc
        /// </summary>
        /// <param name="isSPLine">Is Need to Update SalesPerson With Lines</param>
        /// <param name="invoiceDocData">InvoiceDoc Entity</param>
        /// <param name="isInvoice">Is Document Invoice or Not</param>
        /// <returns>invoice document entity</returns>
        public InvoiceDocEntity UpdateSalesPersonToLines(bool isSPLine, InvoiceDocEntity invoiceDocData, bool isInvoice)
        {
            try
            {
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    // The line-level update runs only when isSPLine is true. The header update
                    // below runs in both cases, inside the same transaction scope.
                    if (isSPLine == true)
                    {
                        this._dBContext.ProcedureName = "UpdateSalesPersonToLines";
                        this._dBContext.CreateParameters();
                        this._dBContext.AddParameters("DocumentId", invoiceDocData.InvDocID);
                        // An empty or null SalesName is sent as DBNull, not as an empty string.
                        this._dBContext.AddParameters("SalesName", !string.IsNullOrEmpty(invoiceDocData.SalesName) ? (object)invoiceDocData.SalesName : DBNull.Value);
                        this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                        this._dBContext.Save();

                        //to update new salesperson in UI for Salesitem and Scheduleitem
                        foreach (var sale in invoiceDocData.SalesEntities.Where(s => !string.IsNullOrEmpty(s.Number)))
                        {
                            // Only entries with a Number get the new salesperson, and both
                            // SalesPerson and PreviousSalesperson are set to it. These objects are
                            // changed in memory before the header update runs, and they stay
                            // changed if a later step throws and the transaction is not completed.
                            sale.SalesPerson = sale.PreviousSalesperson = invoiceDocData.SalesName;
                        }
                    }
                    this._dBContext.ProcedureName = "UpdateDocumentChangeSales";
                    this._dBContext.CreateParameters();
                    this._dBContext.AddParameters("IsInvoice", isInvoice);
                    this._dBContext.AddParameters("DocumentId", invoiceDocData.InvDocID);
                    // Free-text fields map null to an empty string. SalesName, StatusTypeCode and
                    // CNReasonCode map null or empty to DBNull instead. Field13 and Field14 are
                    // passed through as they are.
                    this._dBContext.AddParameters("Reference", invoiceDocData.Reference ?? string.Empty);
                    this._dBContext.AddParameters("Notes", invoiceDocData.Notes ?? string.Empty);
                    this._dBContext.AddParameters("SalesName", !string.IsNullOrEmpty(invoiceDocData.SalesName) ? (object)invoiceDocData.SalesName : DBNull.Value);
                    this._dBContext.AddParameters("AddInfo", invoiceDocData.AddInfo ?? string.Empty);
                    this._dBContext.AddParameters("StatusTypeCode", !string.IsNullOrEmpty(invoiceDocData.StatusTypeCode) ? (object)invoiceDocData.StatusTypeCode : DBNull.Value);
                    this._dBContext.AddParameters("CNReasonCode", !string.IsNullOrEmpty(invoiceDocData.CNReasonCode) ? (object)invoiceDocData.CNReasonCode : DBNull.Value);
                    this._dBContext.AddParameters("Field1", invoiceDocData.Field1 ?? string.Empty);
                    this._dBContext.AddParameters("Field2", invoiceDocData.Field2 ?? string.Empty);
                    this._dBContext.AddParameters("Field3", invoiceDocData.Field3 ?? string.Empty);
                    this._dBContext.AddParameters("Field4", invoiceDocData.Field4 ?? string.Empty);
                    this._dBContext.AddParameters("Field5", invoiceDocData.Field5 ?? string.Empty);
                    this._dBContext.AddParameters("Field6", invoiceDocData.Field6 ?? string.Empty);
                    this._dBContext.AddParameters("Field7", invoiceDocData.Field7 ?? string.Empty);
                    this._dBContext.AddParameters("Field8", invoiceDocData.Field8 ?? string.Empty);
                    this._dBContext.AddParameters("Field9", invoiceDocData.Field9 ?? string.Empty);
                    this._dBContext.AddParameters("Field10", invoiceDocData.Field10 ?? string.Empty);
                    this._dBContext.AddParameters("Field11", invoiceDocData.Field11 ?? string.Empty);
                    this._dBContext.AddParameters("Field12", invoiceDocData.Field12 ?? string.Empty);
                    this._dBContext.AddParameters("Field13", invoiceDocData.Field13);
                    this._dBContext.AddParameters("Field14", invoiceDocData.Field14);
                    this._dBContext.AddParameters("IsBookmark", invoiceDocData.Bookmark);
                    // The procedure receives the negation of the entity flag, so IsNoPODRequired
                    // true is sent as false. Keep this inversion in step with the procedure if
                    // either side changes.
                    this._dBContext.AddParameters("IsNoPODRequired", !invoiceDocData.IsNoPODRequired);
                    this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                    this._dBContext.Save();
                    //save AuthorizeTracking
                    var authorizeTracking = new HelperService.AuthorizeTracking();
                    authorizeTracking.Save(invoiceDocData.InvDocID, invoiceDocData.AuthorizeTrackingList);
                    // Complete is reached only after the line update, the header update and the
                    // tracking save have all returned. An exception before this point disposes the
                    // scope without committing.
                    transactionScope.Complete();
                }

                return invoiceDocData;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Stores List of Auto Complete Optional Fields
        /// </summary>
        /// <param name="autoCompleteList">autoCompleteList as list of AutoCompleteEntity</param>
        public string SaveOptionalFieldsAutoComplete(List<AutoCompleteEntity> autoCompleteList)
        {
            try
            {
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    // An empty list runs no procedure, completes the scope and still returns
                    // "Done". A null list throws before any procedure runs.
                    foreach (var item in autoCompleteList)
                    {
                        try
                        {
                            this._dBContext.ProcedureName = "SaveAutoCompleteFields";
                            this._dBContext.CreateParameters();
                            this._dBContext.AddParameters("intField", item.Field);
                            this._dBContext.AddParameters("strValue", item.Value);
                            this._dBContext.AddParameters("intModule", item.Module);
                            this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                            this._dBContext.Save();
                        }
                        catch (System.Data.SqlClient.SqlException ex)
                        {
                            // Error 2627 is SQL Server's unique key violation. A value already
                            // stored for this field and module is skipped and the loop goes on.
                            // Any other SQL error leaves the loop, and the scope is disposed
                            // without Complete, so nothing from this call is committed.
                            if (ex.Number != 2627)
                            {
                                throw ex;
                            }
                        }
                        catch (Exception e)
                        {
                            throw e;
                        }
                    };
                    transactionScope.Complete();
                }
                return "Done";
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Gets Data for Delivery Method
        /// </summary>
        ///  <returns>Delivery Method List</returns>
        /// <exception cref="Exception"></exception>
        public IEnumerable<DelMethodListMagento> GetDeliveryMethodList()
        {
            try
            {
                this._dBContext.ProcedureName = "GetDeliveryMethodList";
                this._dBContext.CreateParameters();

                return this._dBContext.ExecWithStoreProcedure<DelMethodListMagento>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Get Delivery Charge and Billing Code using Delivery Method
        /// </summary>
        /// <param name="selectedDeliveryMethod">Selected Delivery Method</param>
        /// <returns>IEnumerable<DisplayDeliveryMethodRateServicesAndBillingEntity></returns>
        /// <exception cref="Exception"></exception>
        public IEnumerable<DisplayDeliveryMethodRateServicesAndBillingEntity> GetDeliveryMethodRateBilling(string selectedDeliveryMethod)
        {
            try
            {
                this._dBContext.ProcedureName = "GetDeliveryMethodRateBilling";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("DeliveryMethodCode", selectedDeliveryMethod);

                return this._dBContext.ExecWithStoreProcedure<DisplayDeliveryMethodRateServicesAndBillingEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Gets List of Container for Given Part Number
        /// </summary>
        /// <param name="partNumber">Part Number</param>
        /// <param name="location">Location for Part number</param>
        /// <returns>List of Container Postions for Part Number and Location</returns>
        /// <exception cref="Exception"></exception>
        public IEnumerable<InvItemContainersEntity> GetInvContainerList(string partNumber, string location)
        {
            try
            {
                this._dBContext.ProcedureName = "GetInvContainersData";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("PartNumber", partNumber);
                this._dBContext.AddParameters("Location", location);
                return this._dBContext.ExecWithStoreProcedure<InvItemContainersEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Purpose of this Method is to retrieve partnumber prices from price list based on StartDate and EndDate from ProcedureName "GetPriceListByDate".
        /// </summary>
        /// <param name="partNumber">Selected Invoice Item Part Number</param>
        /// <param name="priceList">Selected Price List</param>
        /// <param name="docDate">Invoice Document date</param>
        /// <param name="Unit">Unit</param>
        /// <returns>cref="IEnumerable<PriceListByStartEndDateEntity>"</returns>
        /// <exception cref="Exception">throws exception</exception>
        public IEnumerable<PriceListByStartEndDateEntity> GetPriceListByDocDate(string partNumber, string priceList, DateTime docDate, string Unit)
        {
            try
            {
                this._dBContext.ProcedureName = "GetPriceListByDate";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("PartNumber", partNumber);
                this._dBContext.AddParameters("PriceList", priceList);
                this._dBContext.AddParameters("DocDate", docDate);
                this._dBContext.AddParameters("Unit", Unit);

                return this._dBContext.ExecWithStoreProcedure<PriceListByStartEndDateEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Purpose of this Method is to GetPriceListByDocDateForSales
        /// </summary>
        /// <param name="partNumber">Selected Invoice Item Part Number</param>
        /// <param name="priceList">Selected Price List</param>
        /// <param name="docDate">Invoice Document date</param>
        /// <param name="Unit">Unit</param>
        /// <returns>cref="IEnumerable<PriceListByStartEndDateEntity>"</returns>
        /// <exception cref="Exception">throws exception</exception>
        public IEnumerable<PriceListByStartEndDateEntity> GetPriceListByDocDateForSales(string partNumber, string priceList, DateTime docDate, string Unit)
        {
            try
            {
                this._dBContext.ProcedureName = "GetPriceListByDocDateForSales";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("PartNumber", partNumber);
                this._dBContext.AddParameters("PriceList", priceList);
                this._dBContext.AddParameters("DocDate", docDate);
                this._dBContext.AddParameters("Unit", Unit);

                return this._dBContext.ExecWithStoreProcedure<PriceListByStartEndDateEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Purpose of this Method is to retrieve prices of several part numbers from price list from ProcedureName "GetPriceListByDateForPartNumbers".
        /// </summary>
        /// <param name="partNumberCSV">Selected Invoice Item Part Numbers in CSV</param>
        /// <param name="priceList">Selected Price List</param>
        /// <returns>cref="IEnumerable<PriceListByStartEndDateEntity>"</returns>
        /// <exception cref="Exception">throws exception</exception>
        public IEnumerable<PriceListByStartEndDateEntity> GetPriceListByDocDateForPartNumbers(string partNumberCSV, string priceList)
        {
            try
            {
                this._dBContext.ProcedureName = "GetPriceListByDateForPartNumbers";
                this._dBContext.CreateParameters();
                // All part numbers travel in one comma-separated string, and no document date is
                // sent.
                this._dBContext.AddParameters("PartNumbers", partNumberCSV);
                this._dBContext.AddParameters("PriceList", priceList);

                return this._dBContext.ExecWithStoreProcedure<PriceListByStartEndDateEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Purpose of this Method to Get Account Desc When Selecting Account NO
        /// </summary>
        /// <param name="accountNumber">Entered Account Number</param>
        /// <returns>string</returns>
        public string GetAccountDesc(string accountNumber) => this._dBContext.Repository<tblAccount>()
                                                                        .Table()
                                                                        .Where(n => n.intGLNumber == accountNumber)
                                                                        .Select(d => d.strDesc).FirstOrDefault();
    }
}
