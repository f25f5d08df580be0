/*
 * Stages bank statement lines for preview in the bank manager. It reads imported rows and setup
 * rows, inserts split rows and grid rows, updates or deletes single rows, and looks up tax codes,
 * customers, vendors, accounts and vendor bank details used to fill them in. Most methods drive
 * the shared _dBContext from BaseService in one order: set ProcedureName, call CreateParameters,
 * add named parameters, execute with GetExecuteSqlCommand and the parameter array, then usually
 * call Save. Because ProcedureName and Parameters live on that shared context, every
 * procedure-based method sets both again before it executes. The tax, customer and vendor lookups
 * and DeleteBankManagerStatePrevImports use LINQ or repository calls on mapped tables instead, and
 * write methods return the literal "Done" once their calls succeed.
 */
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.Entities.Business;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using System.Linq;

namespace Palladium.BusinessService.Business.BankManager
{
    public class BankManagerStatementPreviewService : BaseService
    {

        public BankManagerStatementPreviewService()
            : base(false)
        {

        }


        /// <summary>
        /// Returns imported statement rows for the date range through GetBMImportsData. When
        /// isUserBy is false the userName argument is ignored and UserName is sent as DBNull, so
        /// the procedure gets no user value to filter on.
        /// </summary>
        public IEnumerable<BankManagerStatementPreviewEntity> GetBMImportsData(bool isUserBy, DateTime startDate, DateTime endDate, string userName)
        {
            _dBContext.ProcedureName = "GetBMImportsData";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("IsByUser", isUserBy);
            _dBContext.AddParameters("StartDate", startDate);
            _dBContext.AddParameters("EndDate", endDate);

            if (isUserBy)
            {
                _dBContext.AddParameters("UserName", userName);
            }
            else
            {
                _dBContext.AddParameters("UserName", DBNull.Value);
            }

            var entity = _dBContext
                            .ExecWithStoreProcedure<BankManagerStatementPreviewEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());



            _dBContext.Save();
            return entity;
        }


        /// <summary>
        /// Loads the setup rows for one preview line by ID through GetBMPreviewSelect. The entity
        /// type is the same one UpdateBMPreviewStatementData takes back in, so a row read here can
        /// be edited and written back.
        /// </summary>
        public IEnumerable<BankManagerSetupEntity> GetBMSetupData(long ID)
        {
            try
            {
                _dBContext.ProcedureName = "GetBMPreviewSelect";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ID", ID);

                var entity = _dBContext.ExecWithStoreProcedure<BankManagerSetupEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return entity;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }





        /// <summary>
        /// Runs DeleteUpdateStatePreviewPayments for one import, passing importID under the
        /// parameter name lngId. DeleteUpdateReceipts makes the same call against the receipts
        /// procedure.
        /// </summary>
        public string DeleteUpdatePayments(long importID)
        {
            try
            {
                _dBContext.ProcedureName = "DeleteUpdateStatePreviewPayments";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("lngId", importID);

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
        /// Joins tblTaxCode to tblTaxCodeExt on strTaxCode so each result carries both the default
        /// flags and the rate. It keeps codes flagged as the default for payments or for receipts
        /// and returns the first as a TaxCodeEntity. A code with no extension row is dropped by the
        /// inner join, and null is returned when nothing matches.
        /// </summary>
        public TaxCodeEntity GetBMTaxData()
        {
            try
            {
                return _dBContext.Repository<tblTaxCode>().Table()
                    .Join(_dBContext.Repository<tblTaxCodeExt>().Table(),
                          tax => tax.strTaxCode,
                          taxEx => taxEx.strTaxCode,
                          (tax, taxEx) => new { tax, taxEx })
                    .Where(x => x.tax.bitDefCBPayments == true || x.tax.bitDefCBReceipts == true)
                    .Select(x => new TaxCodeEntity
                    {
                        TaxCode = x.tax.strTaxCode,
                        Description = x.tax.strDescription,
                        IsDefPayment = x.tax.bitDefCBPayments,
                        IsDefReceipt = x.tax.bitDefCBReceipts,
                        Included = x.taxEx.bitIncluded,
                        Rate = x.taxEx.decRate,
                    })
                    .FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns bank details for one vendor through GetVendorBankDetailData, passing vendorName
        /// as given.
        /// </summary>
        public IEnumerable<VendorBankDetailEntity> GetVendorBankDetailData(string vendorName)
        {
            try
            {
                _dBContext.ProcedureName = "GetVendorBankDetailData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("vendorName", vendorName);

                var entity = _dBContext.ExecWithStoreProcedure<VendorBankDetailEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                _dBContext.Save();
                return entity;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same call shape as GetVendorBankDetailData but with an empty parameter list, so no
        /// vendor name is passed to the procedure.
        /// </summary>
        public IEnumerable<VendorBankDetailEntity> GetAllVendorBankDetailData()
        {
            try
            {
                _dBContext.ProcedureName = "GetAllVendorBankDetailData";
                _dBContext.CreateParameters();

                var entity = _dBContext.ExecWithStoreProcedure<VendorBankDetailEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                _dBContext.Save();
                return entity;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Rewrites one preview row: ImportedID together with the entity's Id identify it, and the
        /// other values come from bankManagerSetupEntity. Null text fields are sent as DBNull,
        /// MappingName is always DBNull, and the account name goes to one of CustName, VendName or
        /// GLNumber depending on AccountType.
        /// </summary>
        public string UpdateBMPreviewStatementData(long importID, string username, BankManagerSetupEntity bankManagerSetupEntity)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateBMPreviewStatementData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ImportedID", importID);
                _dBContext.AddParameters("ID", bankManagerSetupEntity.Id);
                _dBContext.AddParameters("UserName", username);
                _dBContext.AddParameters("dteDate", bankManagerSetupEntity.Date);
                // The cast to object lets both sides of ?? share a type, so a string or
                // DBNull.Value can be passed.
                _dBContext.AddParameters("StatementDescription", bankManagerSetupEntity.StatementDescription ?? (object)DBNull.Value);
                _dBContext.AddParameters("DocumentType", bankManagerSetupEntity.DocumentType);
                _dBContext.AddParameters("AccountType", bankManagerSetupEntity.AccountType ?? (object)DBNull.Value);
                _dBContext.AddParameters("Comment", bankManagerSetupEntity.Comment ?? (object)DBNull.Value);
                _dBContext.AddParameters("TaxCode", bankManagerSetupEntity.TaxCode ?? (object)DBNull.Value);
                _dBContext.AddParameters("Amount", bankManagerSetupEntity.Amount);
                _dBContext.AddParameters("MappingName", DBNull.Value);
                _dBContext.AddParameters("GroupId", bankManagerSetupEntity.GroupId);

                // Set Customer, Vendor, or GLNumber based on AccountType
                switch (bankManagerSetupEntity.AccountType)
                {
                    // Each branch adds all three name parameters: AccountName goes to one of them
                    // and DBNull to the other two, and a blank or whitespace AccountName also
                    // becomes DBNull. Example: AccountType "Vendor" with AccountName "ACME" sends
                    // CustName DBNull, VendName "ACME" and GLNumber DBNull.
                    case "Customer":
                        _dBContext.AddParameters("CustName", string.IsNullOrWhiteSpace(bankManagerSetupEntity.AccountName) ? (object)DBNull.Value : bankManagerSetupEntity.AccountName);
                        _dBContext.AddParameters("VendName", DBNull.Value);
                        _dBContext.AddParameters("GLNumber", DBNull.Value);
                        break;
                    case "Vendor":
                        _dBContext.AddParameters("CustName", DBNull.Value);
                        _dBContext.AddParameters("VendName", string.IsNullOrWhiteSpace(bankManagerSetupEntity.AccountName) ? (object)DBNull.Value : bankManagerSetupEntity.AccountName);
                        _dBContext.AddParameters("GLNumber", DBNull.Value);
                        break;
                    case "General Ledger":
                        _dBContext.AddParameters("CustName", DBNull.Value);
                        _dBContext.AddParameters("VendName", DBNull.Value);
                        _dBContext.AddParameters("GLNumber", string.IsNullOrWhiteSpace(bankManagerSetupEntity.AccountName) ? (object)DBNull.Value : bankManagerSetupEntity.AccountName);
                        break;
                    // A bank transfer carries its target in GLNumber, the same as a general ledger
                    // row.
                    case "Bank Transfer":
                        _dBContext.AddParameters("CustName", DBNull.Value);                                
                        _dBContext.AddParameters("VendName", DBNull.Value);
                        _dBContext.AddParameters("GLNumber", string.IsNullOrWhiteSpace(bankManagerSetupEntity.AccountName) ? (object)DBNull.Value : bankManagerSetupEntity.AccountName);
                        break;
                    // A null AccountType, or any value not listed above, lands here and sends all
                    // three names as DBNull.
                    default:
                        _dBContext.AddParameters("CustName", DBNull.Value);
                        _dBContext.AddParameters("VendName", DBNull.Value);
                        _dBContext.AddParameters("GLNumber", DBNull.Value);
                        break;
                }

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
        /// Mirror of DeleteUpdatePayments for receipts, again passing importID as lngId.
        /// </summary>
        public string DeleteUpdateReceipts(long importID)
        {
            try
            {
                _dBContext.ProcedureName = "DeleteUpdateStatePreviewReceipts";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("lngId", importID);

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
        /// Runs DeleteBMPreviewStatementImport for the row keyed by both importID and id.
        /// DeleteBankManagerStatePrevImports removes the same key pair through the repository
        /// instead of a procedure.
        /// </summary>
        public string DeleteBMPreviewStatementImport(long importID, long id)
        {
            try
            {
                _dBContext.ProcedureName = "DeleteBMPreviewStatementImport";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ImportedID", importID);
                _dBContext.AddParameters("ID", id);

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
        /// Inserts the split rows of one statement line, skipping rows with a blank AccountName or
        /// a zero Amount. Each kept row gets the next Id after BMID, a DocumentType from the sign
        /// of its amount, and a Total equal to its Amount. These values are written onto the items
        /// in lstSplitRows, so the caller sees them. importID, userName, statementDescription,
        /// dteDate and groupID are shared by every row. BMID is a by-value copy, so the caller's
        /// counter does not advance.
        /// </summary>
        public string InsertBankManagerImportsData(ObservableCollection<BankManagerSetupEntity> lstSplitRows, long BMID, long importID, string userName,
            string statementDescription, DateTime dteDate, long groupID)
        {
            try
            {
                foreach (BankManagerSetupEntity item in lstSplitRows)
                {
                    if (!string.IsNullOrWhiteSpace(item.AccountName) && item.Amount != 0)
                    {
                        // Ids go only to kept rows. Example: BMID 10 with named rows of Amount 50,
                        // 0 and -20 gives Ids 11 and 12, and the zero row keeps its old Id.
                        BMID += 1;
                        item.Id = BMID;

                        // An amount above zero becomes a Receipt and a negative one a Payment.
                        // Zero never reaches this point because of the filter above.
                        if (item.Amount > 0)
                        {
                            item.DocumentType = "Receipt";
                        }
                        else
                        {
                            item.DocumentType = "Payment";
                        }
                        // Total is required or the Preview Statement Reconcile fails
                        item.Total = item.Amount;

                        // The procedure name and the parameters are set again inside the loop, so
                        // each row is executed with its own values.
                        _dBContext.ProcedureName = "InsertBankManagerImportsData";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("ImportedID", importID);
                        _dBContext.AddParameters("UserName", userName);
                        _dBContext.AddParameters("Id", item.Id);
                        _dBContext.AddParameters("Date", dteDate);
                        _dBContext.AddParameters("StatementDescription", statementDescription);
                        _dBContext.AddParameters("DocumentType", item.DocumentType);
                        _dBContext.AddParameters("AccountType", item.AccountType);

                        // Set Customer, Vendor, or GLNumber based on AccountType
                        switch (item.AccountType)
                        {
                            // AccountName is passed as is because the filter has already rejected
                            // blank names. This switch has no default, so an AccountType other
                            // than these four adds none of CustName, VendName or GLNumber.
                            case "Customer":
                                _dBContext.AddParameters("CustName", item.AccountName);
                                _dBContext.AddParameters("VendName", DBNull.Value);
                                _dBContext.AddParameters("GLNumber", DBNull.Value);
                                break;
                            case "Vendor":
                                _dBContext.AddParameters("CustName", DBNull.Value);
                                _dBContext.AddParameters("VendName", item.AccountName);
                                _dBContext.AddParameters("GLNumber", DBNull.Value);
                                break;
                            case "General Ledger":
                                _dBContext.AddParameters("CustName", DBNull.Value);
                                _dBContext.AddParameters("VendName", DBNull.Value);
                                _dBContext.AddParameters("GLNumber", item.AccountName);
                                break;
                            case "Bank Transfer":
                                _dBContext.AddParameters("CustName", DBNull.Value);
                                _dBContext.AddParameters("VendName", DBNull.Value);
                                _dBContext.AddParameters("GLNumber", item.AccountName);
                                break;
                        }
                        _dBContext.AddParameters("Comment", !string.IsNullOrWhiteSpace(item.Comment) ? item.Comment : (object)DBNull.Value);
                        // TaxCode and MappingName are sent as empty strings, not DBNull, while a
                        // blank Comment becomes DBNull.
                        _dBContext.AddParameters("TaxCode", "");
                        _dBContext.AddParameters("Amount", item.Amount);
                        _dBContext.AddParameters("MappingName", "");
                        _dBContext.AddParameters("GroupId", groupID);

                        // Each row is executed and saved on its own, so if a later row throws, the
                        // earlier rows have already been sent.
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }

                }
            
            return "Done";

            }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// Inserts one statement row for each DataRow in dataTable. The table must have the columns
    /// read here: lngBMINumber, User, ID, Date, Name, DocType, Amount, YodleeReference and
    /// Reference, plus AccType, Customer, Vendor, GLNumber and TaxCode when isCustomLayout is true.
    /// A missing column makes the DataRow indexer throw ArgumentException. Cell values, DBNull
    /// included, are passed through without conversion.
    /// </summary>
    public string InsertBankManagerImportsGridData(System.Data.DataTable dataTable, bool isCustomLayout)
    {
        try
        {

            foreach (System.Data.DataRow row in dataTable.Rows)
            {

                _dBContext.ProcedureName = "InsertBankManagerImportsGridData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ImportedID", row["lngBMINumber"]);
                _dBContext.AddParameters("UserName", row["User"]);
                _dBContext.AddParameters("Id", row["ID"]);
                _dBContext.AddParameters("Date", row["Date"]);            
                _dBContext.AddParameters("StatementDescription", row["Name"]);
                _dBContext.AddParameters("DocumentType", row["DocType"]);
                // With a custom layout the account fields come from the row. Otherwise AccountType
                // and TaxCode are sent as empty strings and the three account names as DBNull.
                if(isCustomLayout)
                {
                   _dBContext.AddParameters("AccountType", row["AccType"]);
                   _dBContext.AddParameters("CustName", row["Customer"]);
                   _dBContext.AddParameters("VendName", row["Vendor"]);
                   _dBContext.AddParameters("GLNumber", row["GLNumber"]);
                   _dBContext.AddParameters("TaxCode", row["TaxCode"]);
                }
                else
                {
                    _dBContext.AddParameters("AccountType", "");
                    _dBContext.AddParameters("CustName", DBNull.Value);
                    _dBContext.AddParameters("VendName", DBNull.Value);
                    _dBContext.AddParameters("GLNumber", DBNull.Value);
                    _dBContext.AddParameters("TaxCode", "");
                }
                // For grid rows Comment, MappingName and GroupId are fixed as empty, empty and 0.
                _dBContext.AddParameters("Comment", "");
                _dBContext.AddParameters("Amount", row["Amount"]);
                _dBContext.AddParameters("MappingName", "");
                _dBContext.AddParameters("GroupId", 0);
                _dBContext.AddParameters("YodleeReference", row["YodleeReference"]);
                _dBContext.AddParameters("Reference", row["Reference"]);     
                // Each DataRow is executed and saved separately, so rows before a failing one have
                // already been sent.
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                _dBContext.Save();
            }

            return "Done";
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// Matches customerName against either strCustName or strCustDesc, so a customer can be found
    /// by name or by description. Returns null when no customer matches.
    /// </summary>
    public CustomerEntity GetCustomerData(string customerName)
    {
        try
        {
            return _dBContext.Repository<tblCustomer>().Table()
           .Where(c => c.strCustName == customerName || c.strCustDesc == customerName)
           .Select(customer => new CustomerEntity
           {
               Description = customer.strCustDesc,
               CustomerName = customer.strCustName,
           })
           .FirstOrDefault();
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// Same lookup for vendors, against strVendName or strVendDesc, returning null when none
    /// matches.
    /// </summary>
    public VendorEntity GetVendorData(string vendorName)
    {
        try
        {
            return _dBContext.Repository<tblVendor>().Table()
                .Where(c => c.strVendName == vendorName || c.strVendDesc == vendorName)
                .Select(customer => new VendorEntity
                {
                    Description = customer.strVendDesc,
                    VendorName = customer.strVendName,
                })
                .FirstOrDefault();
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// Runs GetBMPreviewStatementAccountData and returns the first Account, or null for an empty
    /// result. The one currency value is sent as both HomeCurrency and ForeignCurrency, and no Save
    /// follows this read.
    /// </summary>
    public Account GetBMPreviewStatementAccountData(bool isLastYear, bool isAllowLinkedJE, string text, string currency)
    {
        try
        {
            _dBContext.ProcedureName = "GetBMPreviewStatementAccountData";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("IsLastYear", isLastYear);
            _dBContext.AddParameters("IsAllowLinkedJE", isAllowLinkedJE);
            _dBContext.AddParameters("Text", text);
            _dBContext.AddParameters("HomeCurrency", currency);
            _dBContext.AddParameters("ForeignCurrency", currency);

            return _dBContext.ExecWithStoreProcedure<Account>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }
        catch (Exception)
        {

            throw;
        }
    }

    /// <summary>
    /// Looks up a transfer account by text and returns the first match, or null, without calling
    /// Save.
    /// </summary>
    public Account GetBMPreviewStatementTransferData(string text)
    {
        try
        {
            _dBContext.ProcedureName = "GetBMPreviewStatementTransferData";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("Text", text);
            return _dBContext.ExecWithStoreProcedure<Account>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }
        catch (Exception)
        {

            throw;
        }
    }

    /// <summary>
    /// Deletes the tblBankManagerImport rows whose lngImportedID and lngId both match through the
    /// repository, then saves.
    /// </summary>
    public string DeleteBankManagerStatePrevImports(long importID, long id)
    {
        try
        {
            _dBContext.Repository<tblBankManagerImport>().Delete(x => x.lngImportedID == importID && x.lngId == id);
            _dBContext.Save();
            return "Done";
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

}
}
