/*
 * Serves the accounts receivable browser: company option fields and settings, and per-customer
 * contact, order, transaction, analysis and payment-plan data. Most methods follow one sequence on
 * the inherited _dBContext: set ProcedureName, call CreateParameters, add named parameters, then
 * pass GetExecuteSqlCommand() and the parameter array to ExecWithStoreProcedure, typed to the
 * entity each row maps to. The remaining methods query repository tables with LINQ and project
 * columns onto entity objects. The procedure name and parameter list live on the shared context,
 * so each call must finish its whole set-up sequence before another stored-procedure method on the
 * same instance begins. Every method passes any exception back to its caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.BusinessService;
using Palladium.Entities;
using System.Linq.Expressions;
using Palladium.Model;
using System.Transactions;

namespace Palladium.BusinessService.AccountsReceivable
{
    /// <summary>
    /// Holds no fields of its own. Every stored-procedure method overwrites the procedure name and
    /// parameter list on the inherited _dBContext, so two calls interleaved on one instance would
    /// mix their parameters.
    /// </summary>
    public class BrowserARService : BaseService
    {
        public BrowserARService() : base(false)
        {
        }

        public IEnumerable<OptFieldsEntity> GetBrowserOptFields()
        {
            IEnumerable<OptFieldsEntity> _optFieldsEntity;
            try
            {
                // Select is deferred, so tblOptField is read only when the caller enumerates the
                // result. Each row yields one OptFieldsEntity, with strRec1 through strRec18
                // copied to Rec1 through Rec18 in the same order.
                _optFieldsEntity = _dBContext.Repository<tblOptField>().Table()
                            .Select((optFields) => new OptFieldsEntity
                            {
                                Rec1 = optFields.strRec1,
                                Rec2 = optFields.strRec2,
                                Rec3 = optFields.strRec3,
                                Rec4 = optFields.strRec4,
                                Rec5 = optFields.strRec5,
                                Rec6 = optFields.strRec6,
                                Rec7 = optFields.strRec7,
                                Rec8 = optFields.strRec8,
                                Rec9 = optFields.strRec9,
                                Rec10 = optFields.strRec10,
                                Rec11 = optFields.strRec11,
                                Rec12 = optFields.strRec12,
                                Rec13 = optFields.strRec13,
                                Rec14 = optFields.strRec14,
                                Rec15 = optFields.strRec15,
                                Rec16 = optFields.strRec16,
                                Rec17 = optFields.strRec17,
                                Rec18 = optFields.strRec18
                            });
                // The query itself is returned, not a list, so each enumeration by the caller
                // reads the table again.
                return _optFieldsEntity;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public CoOptEntity GetCompanyOptions()
        {
            try
            {
                // Takes the first tblCoOpt row with no OrderBy, so if there are several rows the
                // database decides which one is used. It returns null when the table is empty.
                // Only the three receivable periods and the receipts-on-sales-order flag are
                // copied; any other CoOptEntity property keeps its default.
                return _dBContext.Repository<tblCoOpt>().Table().Select(item => new CoOptEntity
                {
                    RecPeriod1 = item.intRecPeriod1,
                    RecPeriod2 = item.intRecPeriod2,
                    RecPeriod3 = item.intRecPeriod3,
                    IsAllowReceiptOnSalesOrder = item.bitARReceiptsOnSalesOrder
                }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //Get CustomerInfo
        public IEnumerable<DisplayClientInfoBrowserAREntity> GetClientInfo(string customerNumber, bool isForeign)
        {
            try
            {
                // CreateParameters comes after the procedure name and before any AddParameters.
                // GetExecuteSqlCommand is called last so that it sees the name and every parameter
                // set above.
                _dBContext.ProcedureName = "GetClientInfo";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerNumber", customerNumber);
                _dBContext.AddParameters("IsForeign", isForeign);
                // ToArray takes a copy of Parameters at this point. Rows come back typed as
                // DisplayClientInfoBrowserAREntity.
                return _dBContext.ExecWithStoreProcedure<DisplayClientInfoBrowserAREntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //Get CustomerContacts
        public IEnumerable<CustomerContactsEntity> GetCustomerContacts(string customerNumber)
        {
            try
            {
                // Uses the same sequence as GetClientInfo but passes only the customer number.
                // Rows map to CustomerContactsEntity.
                _dBContext.ProcedureName = "GetCustomerContacts";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerNumber", customerNumber);
                return _dBContext.ExecWithStoreProcedure<CustomerContactsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //Get Vendor Contacts
        public IEnumerable<VendorContactsEntity> GetVendorContacts(string VendorNumber)
        {
            try
            {
                // This is the vendor form of the contact lookup. The key is sent as VendorNumber
                // rather than CustomerNumber, and rows map to VendorContactsEntity.
                _dBContext.ProcedureName = "GetVendorContacts";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("VendorNumber", VendorNumber);
                return _dBContext.ExecWithStoreProcedure<VendorContactsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //Get CustomerLocations
        public IEnumerable<CustomerLocEntity> GetCustomerLocations(string customerNumber)
        {
            try
            {
                // Takes the single customer key, and each returned row becomes one
                // CustomerLocEntity.
                _dBContext.ProcedureName = "GetCustomerLocations";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerNumber", customerNumber);
                return _dBContext.ExecWithStoreProcedure<CustomerLocEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //Get Customer P&L
        public IEnumerable<DisplayCustomerProfitabilityEntity> GetCustomerProfitability(string customerNumber)
        {
            try
            {
                // Takes the single customer key, and rows map to
                // DisplayCustomerProfitabilityEntity.
                _dBContext.ProcedureName = "GetCustomerProfitability";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerNumber", customerNumber);
                return _dBContext.ExecWithStoreProcedure<DisplayCustomerProfitabilityEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        // Get Customer Open Take Off (Quotes)
        public IEnumerable<OrderDocEntity> GetQuotesInfo(string customerNumber, bool isShowQuotes, DateTime fromDate, DateTime toDate)
        {
            try
            {
                // Sends four parameters: the customer, the IsShowQuotes switch, then FromDate and
                // ToDate. The dates are passed as given, with no check here that FromDate is not
                // later than ToDate.
                _dBContext.ProcedureName = "GetQuotesInfo";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerNumber", customerNumber);
                _dBContext.AddParameters("IsShowQuotes", isShowQuotes);
                _dBContext.AddParameters("FromDate", fromDate);
                _dBContext.AddParameters("ToDate", toDate);
                return _dBContext.ExecWithStoreProcedure<OrderDocEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        // Get Customer Open Orders
        public IEnumerable<DisplayOpenOrdersEntity> GetOpenOrdersInfo(string customerNumber, bool isShowOrders, DateTime fromDate, DateTime toDate)
        {
            try
            {
                // The procedure run is GetOpenOrdersProcessJobInfo, so searching for this method's
                // own name will not find it in the database. The parameters mirror GetQuotesInfo,
                // with IsShowOrders as the switch.
                _dBContext.ProcedureName = "GetOpenOrdersProcessJobInfo";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerNumber", customerNumber);
                _dBContext.AddParameters("IsShowOrders", isShowOrders);
                _dBContext.AddParameters("FromDate", fromDate);
                _dBContext.AddParameters("ToDate", toDate);
                return _dBContext.ExecWithStoreProcedure<DisplayOpenOrdersEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //Get Contract & Bill Enquiries
        public IEnumerable<DisplayCustomerEnquiryEntity> GetContractBillEnquiriesSelect(string customerNumber)
        {
            try
            {
                // Takes the single customer key, and rows map to DisplayCustomerEnquiryEntity.
                _dBContext.ProcedureName = "GetContractBillEnquiriesSelect";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerNumber", customerNumber);
                return _dBContext.ExecWithStoreProcedure<DisplayCustomerEnquiryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //Get Age Analysis Data
        public IEnumerable<CustTransEntity> GetAgeAnalysisData(string customerNumber, int transType, DateTime currentYearEnds, DateTime includePaidInDate, bool isParameterAvailbale)
        {
            try
            {
                _dBContext.ProcedureName = "GetAgeAnalysisData";
                _dBContext.CreateParameters();
                // The IsParameterAvailable flag is added first, ahead of the customer key, unlike
                // the other methods. It is followed by the transaction type as an int, the
                // year-end date and the paid-in cut-off date. Rows share the CustTransEntity type
                // with GetCustomerTransactions.
                _dBContext.AddParameters("IsParameterAvailable", isParameterAvailbale);
                _dBContext.AddParameters("CustomerNumber", customerNumber);
                _dBContext.AddParameters("TransType", transType);
                _dBContext.AddParameters("CurrentYearEnds", currentYearEnds);
                _dBContext.AddParameters("IncludePaidInDate", includePaidInDate);
                return _dBContext.ExecWithStoreProcedure<CustTransEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //Get Invoice Document List for a Customer
        public IEnumerable<string> GetInvDocIDList(string customerNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvDocIDList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerNumber", customerNumber);
                // The element type is string, not an entity, so each returned row is expected to
                // carry a single invoice document ID.
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //Get Linked Customers
        public IEnumerable<CustomerEntity> GetLinkedCustomers(string parentCustomerNumber)
        {
            try
            {
                // ToList runs the query here, inside the try. Customers whose strParentCust equals
                // the argument come back with only name and description filled, and the result is
                // an empty list when none match.
                return _dBContext.Repository<tblCustomer>().Table()
                                        .Where(x => x.strParentCust == parentCustomerNumber)
                                        .Select((item) => new CustomerEntity
                                        {
                                            CustomerName = item.strCustName,
                                            CustomerDesc = item.strCustDesc
                                        }).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //Get Item Sales (Sales Analysis) Data
        public IEnumerable<DisplayItemSalesEntity> GetItemSalesData(string customerNumber, DateTime fromDate, DateTime toDate)
        {
            try
            {
                // The customer key and date range are passed unchanged, and rows map to
                // DisplayItemSalesEntity.
                _dBContext.ProcedureName = "GetItemSalesData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerNumber", customerNumber);
                _dBContext.AddParameters("FromDate", fromDate);
                _dBContext.AddParameters("ToDate", toDate);
                return _dBContext.ExecWithStoreProcedure<DisplayItemSalesEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //Customer Targets (Budgets) Data
        public IEnumerable<DisplayCustomerTargetEntity> GetCustomerTargets(string customerNumber)
        {
            try
            {
                // Takes only the customer key, and rows map to DisplayCustomerTargetEntity.
                _dBContext.ProcedureName = "GetCustomerTargets";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerNumber", customerNumber);
                return _dBContext.ExecWithStoreProcedure<DisplayCustomerTargetEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //Get Item Price List
        public IEnumerable<InvCustomerEntity> GetCustomerItems(string customerNumber)
        {
            try
            {
                // Takes only the customer key, and each row becomes an InvCustomerEntity.
                _dBContext.ProcedureName = "GetCustomerItems";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerNumber", customerNumber);
                return _dBContext.ExecWithStoreProcedure<InvCustomerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //Customer Manufacturing Jobs Data
        public IEnumerable<ManJobEntity> GetCustomerManJobs(string customerNumber, int jobOpen, int jobWIP)
        {
            try
            {
                // jobOpen and jobWIP are ints, not bools. They go to the procedure unchanged as
                // JobOpen and JobWIP.
                _dBContext.ProcedureName = "GetCustomerManJobs";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerNumber", customerNumber);
                _dBContext.AddParameters("JobOpen", jobOpen);
                _dBContext.AddParameters("JobWIP", jobWIP);
                return _dBContext.ExecWithStoreProcedure<ManJobEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //Customer Transactions Data
        public IEnumerable<CustTransEntity> GetCustomerTransactions(string customerNumber, int transType, bool isChkOpenSalesOrder, bool IsChkZeroReceipt, DateTime fromDate, DateTime toDate)
        {
            try
            {
                // Sends six parameters in this order: customer, transaction type, the
                // open-sales-order and zero-receipt switches, then FromDate and ToDate.
                _dBContext.ProcedureName = "GetCustomerTransactions";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerNumber", customerNumber);
                _dBContext.AddParameters("TransType", transType);
                _dBContext.AddParameters("IsChkOpenSalesOrder", isChkOpenSalesOrder);
                _dBContext.AddParameters("IsChkZeroReceipt", IsChkZeroReceipt);
                _dBContext.AddParameters("FromDate", fromDate);
                _dBContext.AddParameters("ToDate", toDate);
                return _dBContext.ExecWithStoreProcedure<CustTransEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //Customer Transactions Data for openBalance
        public IEnumerable<CustTransEntity> GetCustomerTransactionsOpenBal(string customerNumber, int transType, DateTime fromDate, bool isChkOpenSalesOrder)
        {
            try
            {
                // This is the open-balance form of GetCustomerTransactions. It takes only
                // FromDate, with no ToDate and no zero-receipt switch, and adds its parameters in
                // a different order.
                _dBContext.ProcedureName = "GetCustomerTransactionsOpenBal";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerNumber", customerNumber);
                _dBContext.AddParameters("TransType", transType);
                _dBContext.AddParameters("FromDate", fromDate);
                _dBContext.AddParameters("IsChkOpenSalesOrder", isChkOpenSalesOrder);
                return _dBContext.ExecWithStoreProcedure<CustTransEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //Get Customer Trends Data
        public IEnumerable<DisplayTrendsEntity> GetTrendsData(string customerNumber, DateTime fromDate, DateTime toDate)
        {
            try
            {
                // Takes the customer key plus a FromDate/ToDate range, and rows map to
                // DisplayTrendsEntity.
                _dBContext.ProcedureName = "GetTrendsData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerNumber", customerNumber);
                _dBContext.AddParameters("FromDate", fromDate);
                _dBContext.AddParameters("ToDate", toDate);
                return _dBContext.ExecWithStoreProcedure<DisplayTrendsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        // Get Payment plan data
        public PaymentPlanEntity GetPaymentPlanData(string invDocID)
        {
            try
            {
                // Returns the first tblPaymentPlan row for the invoice document, or null if there
                // is none. Each amount column is paired with an F-suffixed column copied to the
                // matching F property. decPenaltyInterestRate lands in OverdueInterest, while
                // decFcPrtn and decFcLastPrtn fill FcPrtn and FcLastPrtn.
                return _dBContext.Repository<tblPaymentPlan>().Table().Where(x => x.strInvDocID == invDocID).Select((pmntplan) => new PaymentPlanEntity
                {
                    Total = pmntplan.Total,
                    InsuranceRate = pmntplan.InsuranceRate,
                    Deposit = pmntplan.Deposit,
                    InstallmentAmount = pmntplan.InstallmentAmount,
                    LastInstallment = pmntplan.LastInstallment,
                    FcPrtn = pmntplan.decFcPrtn,
                    FcLastPrtn = pmntplan.decFcLastPrtn,
                    OverdueInterest = pmntplan.decPenaltyInterestRate,
                    TotalF = pmntplan.TotalF,
                    InsuranceRateF = pmntplan.InsuranceRateF,
                    DepositF = pmntplan.DepositF,
                    InstallmentAmountF = pmntplan.InstallmentAmountF,
                    LastInstallmentF = pmntplan.LastInstallmentF,
                    FcPrtnF = pmntplan.decFcPrtnF,
                    FcLastPrtnF = pmntplan.decFcLastPrtnF,
                    InterestRate = pmntplan.InterestRate,
                    InstallmentPeriod = pmntplan.InstallmentPeriod,
                    FirstInstallmentDate = pmntplan.FirstInstallmentDate
                }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        // Get Amount for HP Contract
        public IEnumerable<HPContractAmountEntity> GetAmountForHPContract(string customerNumber, string invDocID, DateTime perionEndDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetAmountForHPContract";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerNumber", customerNumber);
                _dBContext.AddParameters("InvDocID", invDocID);
                // The argument perionEndDate is sent under the name PeriodEndDate, together with
                // both the customer and the invoice document ID.
                _dBContext.AddParameters("PeriodEndDate", perionEndDate);
                return _dBContext.ExecWithStoreProcedure<HPContractAmountEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        } 

        // Get HistoryTrans value
        public InvoiceDocEntity GetHistoryTrans(string invDocID)
        {
            try
            {
                // Only HistoryTrans is filled, from bitHistoryTrans; every other InvoiceDocEntity
                // property keeps its default. The result is null when no invoice has that ID, so
                // callers must check it before reading the flag.
                return _dBContext.Repository<tblInvoiceDoc>().Table().Where(x => x.strInvDocID == invDocID).Select((invoice) => new InvoiceDocEntity
                {
                    HistoryTrans = invoice.bitHistoryTrans
                }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        // Get CustPayID
        public CustomerPayEntity GetCustPayID(string docNumber)
        {
            try
            {
                // Matches docNumber against strSource and takes the first hit with no ordering. If
                // several payments share a source, which one is returned is not fixed, and the
                // result is null when none match.
                return _dBContext.Repository<tblCustPay>().Table().Where(x => x.strSource == docNumber).Select(item => new CustomerPayEntity
                {
                    CustPayID = item.lngCustPayID
                }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
        // Get Customer History
        public IEnumerable<CustomerInvoice> GetCustomerHistory(string customerNumber)
        {
            try
            {
                // The filter compares strCustName with the customerNumber argument. Each matching
                // invoice becomes a CustomerInvoice holding the document ID, journal date,
                // decTotal and decTotalF, and ToList runs the query here.
                return _dBContext.Repository<tblInvoiceDoc>().Table().Where(x => x.strCustName == customerNumber).
                                        Select((history) => new CustomerInvoice
                                        {
                                            InvoiceDocNumber = history.strInvDocID,
                                            InvoiceDate = history.dteJournalDate,
                                            Amount = history.decTotal,
                                            AmountF = history.decTotalF

                                        }).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
