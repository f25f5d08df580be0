/*
 * Provides the receipt lookups and small writes used by the receipts workflow, as one part of the
 * ReceiptsService class. Most methods run a named stored procedure through the shared _dBContext
 * by setting ProcedureName, calling CreateParameters, adding parameters and executing. The rest
 * query tblCustPay, tblCustomer, tblTerm and tblTaxCodeExt through repository LINQ and take the
 * first match. UpdatenOnCustWithTransAndLastID is the one multi-step write: it updates customers
 * through a table-valued parameter, saves, then renames the receipt's documents from its temporary
 * GUID to its source document number and saves again. Single-value lookups return null, 0 or false
 * when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using Palladium.Entities;
using System.Xml;
using System.IO;
using System.Data;
using Palladium.Entities.PointOfSale;
using Palladium.Model;
using System.Data.SqlClient;

namespace Palladium.BusinessService.AccountsReceivable
{
    public partial class ReceiptsService : BaseService
    {
        #region Public Methods

        /// <summary>
        /// Returns the same helper it was given, with TempGuid set to SourceDoc once the database
        /// work succeeds; on any provider other than SQL Server nothing is written and the helper
        /// comes back unchanged. isPOSSync selects which customer-update procedure runs, and
        /// exceptions are rethrown with a bare throw, keeping the original stack trace.
        /// </summary>
        public ReceiptsHelper UpdatenOnCustWithTransAndLastID(ReceiptsHelper receiptsHelper,bool isPOSSync)
        {
            try
            {
                ObservableCollection<CustUpdateForReceiptEntity> data = new ObservableCollection<CustUpdateForReceiptEntity>();
                // One row is built per customer name, each stamped with dteCurrentYearBegan from
                // _mSysVariablesEntity; a null or empty CustomerDataList leaves the collection
                // empty.
                if (receiptsHelper.CustomerDataList != null && receiptsHelper.CustomerDataList.Count > 0)
                {
                    CustUpdateForReceiptEntity custUpdateForReceiptEntity;
                    foreach (string custName in receiptsHelper.CustomerDataList)
                    {
                        custUpdateForReceiptEntity = new CustUpdateForReceiptEntity();
                        custUpdateForReceiptEntity.CustName = custName;
                        custUpdateForReceiptEntity.CurrentYearBegan = _mSysVariablesEntity.dteCurrentYearBegan;
                        data.Add(custUpdateForReceiptEntity);
                    }
                }
               
                if (_dBContext.ProviderType == Model.DBContext.DataProvider.SqlServer)
                {                  
                    // The customer rows travel as a table-valued parameter, so this SqlParameter
                    // is built directly, with SqlDbType.Structured and the TypeName of the
                    // server-side table type.
                    SqlParameter parCustUpdateForReceiptEntityData = new SqlParameter();
                    parCustUpdateForReceiptEntityData.ParameterName = "@CustUpdateForReceiptEntityData";
                    parCustUpdateForReceiptEntityData.SqlDbType = SqlDbType.Structured;
                    // Zero customers give a null value instead of an empty record set.
                    parCustUpdateForReceiptEntityData.Value = (data.Count == 0) ? null : CreateSqlDataRecordsForCustUpdateForReceiptEntityData(data);
                    parCustUpdateForReceiptEntityData.TypeName = "CustUpdateForReceiptEntityDataTableType";
                    this._dBContext.CreateParameters();                  
                    // Without POS sync, the procedure receives NextRCNumber as a bigint alongside
                    // the customer table; during POS sync a different procedure runs that takes
                    // only the customer table. The parameter names are written into the command
                    // text, so they must match the SqlParameter names.
                    if(!isPOSSync)
                        this._dBContext.ExecuteWithStoreProcedure("UpdatenOnCustWithTransAndLastID @NextRCNumber,@CustUpdateForReceiptEntityData",
                            new SqlParameter("NextRCNumber", SqlDbType.BigInt)
                            {
                                Value = receiptsHelper.NextRCNumber,
                            }, parCustUpdateForReceiptEntityData);
                    else
                        this._dBContext.ExecuteWithStoreProcedure("UpdatenOnCustWithTrans @CustUpdateForReceiptEntityData",parCustUpdateForReceiptEntityData);
                    // Save is called here and again after SaveDocuments, so the customer update is
                    // saved before the document rename starts; if SaveDocuments then throws, the
                    // first step has already been saved.
                    this._dBContext.Save();
                    //Update Documents
                    this._dBContext.ProcedureName = "SaveDocuments";
                    this._dBContext.CreateParameters();
                    // The temporary GUID is the old document number and SourceDoc the new one; the
                    // assignment after the second Save copies SourceDoc into TempGuid, so a
                    // repeated call passes the already-renamed number as the old one.
                    this._dBContext.AddParameters("DocumentNumberOld", receiptsHelper.TempGuid);
                    this._dBContext.AddParameters("DocumentNumberNew", receiptsHelper.SourceDoc);
                    this._dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    this._dBContext.Save();
                    receiptsHelper.TempGuid = receiptsHelper.SourceDoc;
                }
                return receiptsHelper;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public long GetCustPayData(string documentNumber = "")
        {
            try
            {
                return this._dBContext.Repository<tblCustPay>().Table().Where(a => a.strSource == documentNumber).Select(a => a.lngCustPayID).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public CustomerPayEntity GetCustPayDataByPayID(long PayID)
        {
            try
            {
                this._dBContext.ProcedureName = "GetCustPayData";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("PayID", PayID);
                // Returns the first row for the payment ID, or null when the procedure returns
                // none.
                return this._dBContext
                    .ExecWithStoreProcedure<CustomerPayEntity>(_dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public int ReceiptsLoadRcGetCount(long SQPayIDLoaded)
        {
            try
            {
                this._dBContext.ProcedureName = "ReceiptsLoadRcGetCount";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("SQPayIDLoaded", SQPayIDLoaded);
                // ToList materializes every returned value before taking the first, which gives 0
                // when the procedure returns no row.
                return this._dBContext
                    .ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public CustomerEntity GetCustData(string custName)
        {
            try
            {
                // Copies only the listed customer columns into a new CustomerEntity; its other
                // properties keep their defaults, and an unknown name returns null.
                return this._dBContext.Repository<tblCustomer>().Table()
                    .Where(x => x.strCustName == custName).Select(item => new CustomerEntity
                    {
                        CustomerDesc = item.strCustDesc,
                        Currency = item.strCurrency,
                        IsWithholdTax = item.bitWithholdTax,
                        WithholdTaxCode = item.strWithholdTaxCode,
                        NAPrintMethod = item.intNAPrintMethod,
                        Pricelist = item.strPricelist,
                        TaxCode = item.strTaxCode,
                        IsMatrixType = item.bitMatrixType,
                        TradeDiscPerc = item.decTradeDiscPerc,
                        ValueBased = item.strValueBased,                        
                    }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<ReceiptsCustomerEntity> GetCustTransData(long payID,int transType)
        {
            try
            {
                this._dBContext.ProcedureName = "GetCustTransData";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("PayID", payID);
                this._dBContext.AddParameters("TransType", transType);
                // ToList runs the procedure inside the try block, so database errors are caught
                // and rethrown here rather than at the caller's enumeration.
                return this._dBContext
                    .ExecWithStoreProcedure<ReceiptsCustomerEntity>(_dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool GetIsHPCustomer(string custName)
        {
            try
            {
                // Two lookups: first the customer's payment term, then that term's bitIsHP flag.
                // If no term row matches, FirstOrDefault yields false.
                var term = this._dBContext.Repository<tblCustomer>().Table().Where(a => a.strCustName == custName)
                    .Select(a => a.strTerm).FirstOrDefault();
                return this._dBContext.Repository<tblTerm>().Table().Where(a => a.strTerm == term)
                    .Select(a => a.bitIsHP).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public TenderTypesEntity GetGLNumber(string tendorType)
        {
            try
            {
                // tendorType goes in as the Name parameter; the first row is returned, or null.
                this._dBContext.ProcedureName = "GetGLNumber";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("Name", tendorType);
                return this._dBContext
                    .ExecWithStoreProcedure<TenderTypesEntity>(_dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public CustomerPayEntity GetDataForUserForm(long PayId)
        {
            try
            {
                // Projects payments into CustomerPayEntity objects carrying only SystemDate,
                // UserName and CustPayID, then filters on the projected CustPayID; returns null
                // when no payment has that ID.
                return this._dBContext.Repository<tblCustPay>().Table().Select(customerPayEntity =>
                        new CustomerPayEntity
                        {
                            SystemDate = customerPayEntity.dteSystemDate,
                            UserName = customerPayEntity.strUserName,
                            CustPayID = customerPayEntity.lngCustPayID
                        }).Where(a => a.CustPayID == PayId)
                    .FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public decimal GetRateWTTaxCode(string code)
        {
            try
            {
                // Takes the decRate of the first row for the code, or 0 when no row exists.
                return this._dBContext.Repository<tblTaxCodeExt>().Table().Where(a => a.strTaxCode == code)
                    .Select(a => a.decRate).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string GetTaxCode(string custId)
        {
            try
            {
                // custId is matched against strCustName; the result is null when no customer
                // matches.
                return this._dBContext.Repository<tblCustomer>().Table().Where(a => a.strCustName == custId)
                    .Select(a => a.strTaxCode).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string GetVatDescription(string name)
        {
            try
            {
                this._dBContext.ProcedureName = "GetVatDescription";
                this._dBContext.CreateParameters();
                // The customer name goes in as SQCustName; the first string returned is the
                // result, or null.
                this._dBContext.AddParameters("SQCustName", name);
                return this._dBContext
                    .ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray())
                    .FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string GetCustTransID(string custNumber, string invDocID)
        {
            try
            {
                this._dBContext.ProcedureName = "GetCustTransID";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("CustNumber", custNumber);
                this._dBContext.AddParameters("InvDocID", invDocID);
                return this._dBContext
                    .ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray())
                    .FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<CustomerTransactionDTEntity> GetPenaltySum(string custNumber)
        {
            try
            {
                this._dBContext.ProcedureName = "GetPenaltySum";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("CustName", custNumber);
                return this._dBContext
                    .ExecWithStoreProcedure<CustomerTransactionDTEntity>(_dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public long GetJournalIdFromCode(long docNumber)
        {
            try
            {
                // Convert.ToInt64 turns the first lngJourID for that payment ID into a long; when
                // no payment matches, the result is 0.
                return Convert.ToInt64(this._dBContext.Repository<tblCustPay>().Table().Where(i => i.lngCustPayID == docNumber).Select(x => x.lngJourID)
                    .FirstOrDefault());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<ReceiptsCustomerEntity> GetReceiptsData(string custName, DateTime documentDate, string DocumentSearch,bool isAllowReceiptOnSalesOrder)
        {
            try
            {
                this._dBContext.ProcedureName = "GetReceiptsData";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("CustName", custName);
                this._dBContext.AddParameters("DocDate", documentDate);
                // A null DocumentSearch is sent as DBNull.Value so the procedure gets SQL NULL;
                // ToList then runs the query inside the try block.
                this._dBContext.AddParameters("DocSearch", DocumentSearch == null ? DBNull.Value : (object)DocumentSearch);
                this._dBContext.AddParameters("IsAllowReceiptOnSalesOrder", isAllowReceiptOnSalesOrder);
                return this._dBContext
                    .ExecWithStoreProcedure<ReceiptsCustomerEntity>(_dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray()).ToList();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public string SaveOfflineReceiptsData(string receiptsDetailEntity,int receiptActionType)
        {
            this._dBContext.ProcedureName = "InsertOfflineReceiptsData";
            this._dBContext.CreateParameters();
            // The receiptsDetailEntity string goes in under the parameter name
            // InsertOfflineReceiptsData, the same as the procedure name. There is no try block, so
            // failures propagate, and "Done" is returned only when the call succeeds.
            this._dBContext.AddParameters("InsertOfflineReceiptsData", (receiptsDetailEntity));
            this._dBContext.AddParameters("ReceiptActionType", receiptActionType);
            this._dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
          
            return "Done";
        }
        public List<OfflineReceiptsDTEntity> GetOfflineReceiptsData()
        {
            try
            {
                this._dBContext.ProcedureName = "GetOfflineReceiptsData";
                this._dBContext.CreateParameters();                
                // No parameters are added; every row the procedure returns is materialized with
                // ToList.
                return this._dBContext
                    .ExecWithStoreProcedure<OfflineReceiptsDTEntity>(_dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray()).ToList();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private int GetTerminalId()
        {
            // Reads the terminal ID from TerminalSetup.xml under Palladium in the user's roaming
            // application-data folder. A missing file gives 0. In an existing file without a
            // /TerminalSetup/TerminalId node, SelectSingleNode returns null and the InnerText
            // access throws; non-numeric text makes Convert.ToInt32 throw.
            string terminalID = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
                                "\\Palladium\\TerminalSetup.xml";
            if (System.IO.File.Exists(terminalID) == true)
            {
                System.Xml.XmlDocument setupDoc = new System.Xml.XmlDocument();
                setupDoc.Load(terminalID);
                return Convert.ToInt32(setupDoc.DocumentElement.SelectSingleNode("/TerminalSetup/TerminalId").InnerText);
            }
            else
            {
                return 0;
            }
        }

        public long GetCustTransIDByDocNumber(string docNumber)
        {
            try
            {
                this._dBContext.ProcedureName = "GetCustTransIDByDocNumber";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("DocNumber", docNumber);
                // Yields 0 when the procedure returns no row for that document number.
                return this._dBContext
                    .ExecWithStoreProcedure<long>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray())
                    .FirstOrDefault();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public long GetCustPayIdBySourceDoc(string docNumber)
        {
            // Runs the same query as GetCustPayData but with no try block and no default argument;
            // the result is 0 when no payment has that source document.
            return this._dBContext.Repository<tblCustPay>().Table().Where(a => a.strSource == docNumber).Select(a => a.lngCustPayID).FirstOrDefault();
        }

        public string UpdateReceiptsIsPrintedFlag(long PayID)
        {
            try
            {
                // Sets the printed flag for one payment; "Done" is returned only when the
                // procedure does not throw.
                this._dBContext.ProcedureName = "UpdateReceiptsIsPrintedFlag";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("PayID", PayID);
                this._dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }       
    }

        public bool GetPrintDetailforReceipt(long payId)
        {
            try
            {
                this._dBContext.ProcedureName = "GetPrintDetailforReceipt";
                this._dBContext.CreateParameters();
                // payId is sent under the name SQPayIDLoaded, the same name ReceiptsLoadRcGetCount
                // uses; an empty result reads as false.
                this._dBContext.AddParameters("SQPayIDLoaded", payId);
                return this._dBContext
                    .ExecWithStoreProcedure<bool>(_dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
