/*
 * Moves customers in and out of tblCustomer and keeps the GL accounts that customers use for AR
 * and deposits flagged as such. Export copies rows by Copy, plus names set by hand. Import sends
 * each customer to the ImportCustomers procedure with the parameters SetImportParameters builds.
 * After an import, the caller passes old and new customers on. UpdateAccountsFlags sets and clears
 * account flags through a procedure fed by GetCountOfCustomersByAccount, and
 * CreateJournalEntriesToBalanceAccounts posts a journal moving each changed customer's balance to
 * its new account.
 */
using Palladium.BusinessService.HelperService;
using Palladium.Common.Helpers;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.ControlPanel
{
    /// <summary>
    /// Customer export and import, and the customers' AR and deposit control accounts: the customer
    /// side of VendorsImportExportService (AP and prepayment accounts), written the same way.
    /// </summary>
    public class CustomersImportExportService : BaseService
    {
        public CustomersImportExportService() : base(false) { }

        public IEnumerable<CustomerEntity> GetCustomersData()
        {
            // These keys differ from the columns' (custname against customername, dept against
            // department), so Copy would miss them; the initializer maps them by hand.
            return _dBContext.Repository<tblCustomer>().Table().OrderBy(x => x.strCustName).ToList()
                .Select(x => CompanyOptionsService.Copy(x, new CustomerEntity
                {
                    CustomerName = x.strCustName,
                    Description = x.strCustDesc,
                    Category = x.strCustCategory,
                    Department = x.intDept,
                    ARAccount = x.intGLNumberAR,
                    DepositAccount = x.intGLNumberDeposit
                })).ToList();
        }

        /// <summary>
        /// Imports the customers in one transaction. The reply counts errors, then updates
        /// ("Success: errors, updated"); a constraint (547) or truncation (8152) error answers
        /// "Error n: position" and rolls the whole batch back.
        /// </summary>
        public string ImportCustomers(ObservableCollection<CustomerEntity> customers, string homeCurrency)
        {
            // imported counts customers tried, so in an error reply it is the 1-based position of
            // the failing customer.
            int imported = 0, updated = 0, errors = 0;
            using (var ts = new TransactionScope())
            {
                try
                {
                    foreach (var customer in customers)
                    {
                        imported++;
                        // The parameter list is rebuilt for every customer.
                        SetImportParameters(customer, homeCurrency);
                        // The procedure answers with one text row, read as the reply.
                        var reply = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                        // Takes the text two places after the first colon: "Result: 1" gives "1"
                        // and counts as an update, and any other text counts as an error. With no
                        // colon, IndexOf gives -1 and the text from position 1 is compared.
                        if (reply.Substring(reply.IndexOf(":") + 2) == "1")
                            updated++;
                        else
                            errors++;
                        _dBContext.Save();
                    }
                    // Complete is reached only after the last customer, so the batch commits as a
                    // whole when the scope is disposed.
                    ts.Complete();
                    // Errors come first: 5 customers with one error give "Success: 1, 4".
                    return "Success: " + errors.ToString() + ", " + updated.ToString();
                }
                catch (SqlException ex)
                {
                    // Returning here skips Complete, so disposing the scope rolls back every
                    // customer of the batch; failing on the third gives "Error 547: 3". Other SQL
                    // errors are rethrown, with the same rollback.
                    if (ex.Number == 547 || ex.Number == 8152)
                        return "Error " + ex.Number + ": " + imported.ToString();
                    throw;
                }
            }
        }

        /// <summary>One customer, with its document password and TPIN; the procedure's reply is returned as it is.</summary>
        public string ImportCustomers(CustomerEntity customer, string homeCurrency, int itemIndex = 0)
        {
            try
            {
                SetImportParameters(customer, homeCurrency);
                // Added after the shared set, so this overload sends two more parameters than the
                // batch one; the password is the customer name encrypted with the ownership key.
                _dBContext.AddParameters("DocPassword", EncryptionHelper.EncryptString(customer.CustomerName ?? "", SystemVariables.PL_EncryptKeyOwnership));
                // An empty or whitespace TPIN goes as empty text.
                _dBContext.AddParameters("TPIN", string.IsNullOrWhiteSpace(customer.CustTPIN) ? string.Empty : customer.CustTPIN);
                var result = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                // No scope here: each call is saved by itself.
                _dBContext.Save();
                return result;
            }
            catch (SqlException ex)
            {
                // itemIndex is whatever position the caller passes, 0 if none.
                if (ex.Number == 547 || ex.Number == 8152)
                    return "Error " + ex.Number + ": " + itemIndex.ToString();
                throw;
            }
        }

        private void SetImportParameters(CustomerEntity customer, string homeCurrency)
        {
            // The procedure name and a new parameter list are set before any AddParameters call.
            _dBContext.ProcedureName = "ImportCustomers";
            _dBContext.CreateParameters();
            // Null texts go as empty strings; CountryCode, DelMethodCode and TaxCode instead go as
            // DBNull when empty.
            _dBContext.AddParameters("CustName", customer.CustomerName ?? "");
            _dBContext.AddParameters("CustDesc", customer.Description ?? "");
            _dBContext.AddParameters("Contact", customer.Contact ?? "");
            _dBContext.AddParameters("Contact2", customer.Contact2 ?? "");
            _dBContext.AddParameters("Street1", customer.Street1 ?? "");
            _dBContext.AddParameters("Street2", customer.Street2 ?? "");
            _dBContext.AddParameters("Suburb", customer.Suburb ?? "");
            _dBContext.AddParameters("City", customer.City ?? "");
            _dBContext.AddParameters("Province", customer.Province ?? "");
            _dBContext.AddParameters("Postal", customer.Postal ?? "");
            _dBContext.AddParameters("Country", customer.Country ?? "");
            _dBContext.AddParameters("CountryCode", !string.IsNullOrEmpty(customer.CountryCode) ? (object)customer.CountryCode : DBNull.Value);
            _dBContext.AddParameters("Phone", customer.Phone ?? "");
            _dBContext.AddParameters("CellPhone", CommonFunctions.StripCharsFromNumber(customer.CellPhone));
            _dBContext.AddParameters("Fax", customer.Fax ?? "");
            _dBContext.AddParameters("Email", customer.Email ?? "");
            _dBContext.AddParameters("EmailInv", customer.EmailInv ?? "");
            _dBContext.AddParameters("EmailStat", customer.EmailStat ?? "");
            _dBContext.AddParameters("VAT", customer.VAT ?? "");
            _dBContext.AddParameters("CK", customer.CK ?? "");
            var fields = new[] { customer.Field1, customer.Field2, customer.Field3, customer.Field4, customer.Field5, customer.Field6,
                customer.Field7, customer.Field8, customer.Field9, customer.Field10, customer.Field11, customer.Field12 };
            // The names Field1 to Field12 follow the array positions.
            for (int i = 0; i < fields.Length; i++)
                _dBContext.AddParameters("Field" + (i + 1), fields[i] ?? "");
            _dBContext.AddParameters("Notes", customer.Notes ?? "");
            _dBContext.AddParameters("Term", customer.Term ?? "");
            _dBContext.AddParameters("Pricelist", customer.Pricelist ?? "");
            _dBContext.AddParameters("CustCategory", customer.Category ?? "");
            // Boxing lets ?? send DBNull when Department has no value.
            _dBContext.AddParameters("Dept", (object)customer.Department ?? DBNull.Value);
            // An empty currency takes the home currency, and an empty tender type takes "On
            // Account".
            _dBContext.AddParameters("Currency", string.IsNullOrEmpty(customer.Currency) ? homeCurrency : customer.Currency);
            _dBContext.AddParameters("TenderType", string.IsNullOrEmpty(customer.TenderType) ? "On Account" : customer.TenderType);
            _dBContext.AddParameters("TradeDiscPerc", customer.TradeDiscPerc);
            _dBContext.AddParameters("CreditCtrl", customer.IsCreditCtrl);
            _dBContext.AddParameters("CreditLimit", customer.CreditLimit);
            _dBContext.AddParameters("CreditHold", customer.IsCreditHold);
            _dBContext.AddParameters("Inactive", customer.IsInactive);
            _dBContext.AddParameters("InvWorkflowNew", customer.IsInvWorkflowNew);
            _dBContext.AddParameters("InvWorkflowDA", customer.IsInvWorkflowDA);
            _dBContext.AddParameters("InvWorkflowSO", customer.IsInvWorkflowSO);
            _dBContext.AddParameters("Website", customer.Website ?? "");
            _dBContext.AddParameters("CustomerType", customer.CustomerType ?? "");
            _dBContext.AddParameters("DelMethodCode", !string.IsNullOrEmpty(customer.DelMethodCode) ? (object)customer.DelMethodCode : DBNull.Value);
            _dBContext.AddParameters("TaxCode", !string.IsNullOrEmpty(customer.TaxCode) ? (object)customer.TaxCode : DBNull.Value);
            // Blank or whitespace-only accounts go as empty text.
            _dBContext.AddParameters("ARAccount", string.IsNullOrWhiteSpace(customer.ARAccount) ? string.Empty : customer.ARAccount);
            _dBContext.AddParameters("DepositAccount", string.IsNullOrWhiteSpace(customer.DepositAccount) ? string.Empty : customer.DepositAccount);
        }

        #region Customer control accounts
        /// <summary>Item1 the default AR account, Item2 the default deposit account (null when no account carries the link).</summary>
        public Tuple<string, string> GetDefaultAccountsForARDeposit()
        {
            var accounts = _dBContext.Repository<tblAccount>().Table();
            // Two separate queries; the ?. gives null when no account carries the flag.
            return new Tuple<string, string>(accounts.FirstOrDefault(x => x.bitLinkAR == true)?.intGLNumber, accounts.FirstOrDefault(x => x.bitLinkDeposit == true)?.intGLNumber);
        }

        /// <summary>
        /// Marks the imported customers' AR and deposit accounts as control accounts, and the
        /// replaced ones as no longer used, pairing updatedCustomerEntities[i] with
        /// oldCustomerEntities[i]; customers of customerEntities not in the updated list are new.
        /// </summary>
        public string UpdateAccountsFlags(List<CustomerEntity> customerEntities, List<CustomerEntity> updatedCustomerEntities, List<CustomerEntity> oldCustomerEntities)
        {
            // Pairs by index, so both lists must be in the same order: updatedCustomerEntities[i]
            // is the new state of oldCustomerEntities[i]. If either list is empty, every customer
            // is handled as new.
            if (updatedCustomerEntities.Count != 0 && oldCustomerEntities.Count != 0)
            {
                for (int i = 0; i < updatedCustomerEntities.Count; i++)
                    UpdateAccountFlags(updatedCustomerEntities[i], oldCustomerEntities[i]);
                // Except, using CustomerEntity's equality, takes the updated customers out so they
                // aren't flagged a second time as new ones.
                customerEntities = customerEntities.Except(updatedCustomerEntities).ToList();
            }
            foreach (var customer in customerEntities)
                UpdateAccountFlags(customer, null);
            return "Done";
        }

        private void UpdateAccountFlags(CustomerEntity customer, CustomerEntity old)
        {
            // Customers on the new accounts whose accounts are not yet flagged; the procedure
            // receives these counts with the account names.
            var counts = GetCountOfCustomersByAccount(customer.ARAccount, customer.DepositAccount);
            // Without an old customer, both old counts are 0 and the old account names are empty.
            var oldCounts = old == null ? new Tuple<int, int>(0, 0) : GetCountOfCustomersByAccount(old.ARAccount, old.DepositAccount);
            _dBContext.ProcedureName = "UpdateAccountsFlagsARDeposit";
            _dBContext.CreateParameters();
            // Counts for the new accounts go under the "True" names, counts for the replaced ones
            // under the "False" names.
            _dBContext.AddParameters("ARAccCntTrue", counts.Item1);
            _dBContext.AddParameters("DepositAccCntTrue", counts.Item2);
            _dBContext.AddParameters("NewARAccount", customer.ARAccount ?? string.Empty);
            _dBContext.AddParameters("NewDepositAccount", customer.DepositAccount ?? string.Empty);
            _dBContext.AddParameters("ARAccCntFalse", oldCounts.Item1);
            _dBContext.AddParameters("DepositAccCntFalse", oldCounts.Item2);
            _dBContext.AddParameters("OldARAccount", old == null ? string.Empty : old.ARAccount);
            _dBContext.AddParameters("OldDepositAccount", old == null ? string.Empty : old.DepositAccount);
            // Runs and saves once per customer.
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();
        }

        /// <summary>Customers on the given AR / deposit account whose account is not yet linked as such.</summary>
        public Tuple<int, int> GetCountOfCustomersByAccount(string strARAccount, string strDepositAccount)
        {
            // Both queries stay unexecuted until the counts below, which each run as one SQL join.
            var customers = _dBContext.Repository<tblCustomer>().Table();
            var accounts = _dBContext.Repository<tblAccount>().Table();
            // Joins on the AR GL number: three customers on 1100 whose account is not flagged
            // bitLinkAR give 3, and 0 once it is flagged.
            int ar = customers.Join(accounts, c => c.intGLNumberAR, a => a.intGLNumber, (c, a) => new { c, a })
                .Count(h => h.a.bitLinkAR == false && h.c.intGLNumberAR == strARAccount);
            // The same count for deposit accounts, joined on the deposit GL number and checked
            // against bitLinkDeposit.
            int deposit = customers.Join(accounts, c => c.intGLNumberDeposit, a => a.intGLNumber, (c, a) => new { c, a })
                .Count(h => h.a.bitLinkDeposit == false && h.c.intGLNumberDeposit == strDepositAccount);
            return new Tuple<int, int>(ar, deposit);
        }

        public string CheckARDepositFlagUpdatedCorrectly(string strDefaultARAccount, string strDefaultDepositAccount)
        {
            // Passes both default accounts, empty when null, to the procedure; "Done" is returned
            // once it has run and saved.
            _dBContext.ProcedureName = "CheckARDepositFlagUpdatedCorrectly";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("DefaultARAccount", strDefaultARAccount ?? string.Empty);
            _dBContext.AddParameters("DefaultDepositAccount", strDefaultDepositAccount ?? string.Empty);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();
            return "Done";
        }

        public bool IsAllowControlAccAR()
        {
            // False when tblCoOpt has no row.
            return _dBContext.Repository<tblCoOpt>().Table().Select(x => x.bitAllowControlAccAR).FirstOrDefault();
        }

        public string SetCustomersAccountsToDefaultAccounts(List<CustomerEntity> customerEntities)
        {
            // One procedure call and one Save per customer, with no surrounding transaction.
            foreach (var customer in customerEntities)
            {
                _dBContext.ProcedureName = "SetCustomersAccountsToDefaultAccounts";
                _dBContext.CreateParameters();
                // Unlike the import, null values are passed as they are.
                _dBContext.AddParameters("CustName", customer.CustomerName);
                _dBContext.AddParameters("ARAccount", customer.ARAccount);
                _dBContext.AddParameters("DepositAccount", customer.DepositAccount);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
            }
            return "Done";
        }

        /// <summary>Every customer (null) or the named ones, with their AR and deposit accounts.</summary>
        public List<CustomerEntity> GetCustomersWithAccountNumbers(string[] arrayCustNames = null)
        {
            var customers = _dBContext.Repository<tblCustomer>().Table();
            // null means no filter; an empty array matches no customer.
            if (arrayCustNames != null)
                customers = customers.Where(x => arrayCustNames.Contains(x.strCustName));
            // Projected in SQL to the three fields; other properties stay at default.
            return customers.Select(x => new CustomerEntity { CustomerName = x.strCustName, ARAccount = x.intGLNumberAR, DepositAccount = x.intGLNumberDeposit }).ToList();
        }

        public decimal GetCustomerDueBalance(string strCustName, int intAccountType)
        {
            _dBContext.ProcedureName = "GetCustomerDueBalance";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("CustName", strCustName);
            _dBContext.AddParameters("AccountType", intAccountType);
            // 0 when the procedure returns no row.
            return _dBContext.ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        public DateTime? GetCustomerJournalDate(string strCustName, int intAccountType)
        {
            _dBContext.ProcedureName = "GetCustomerJournalDate";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("CustName", strCustName);
            _dBContext.AddParameters("AccountType", intAccountType);
            // null when the procedure returns no row.
            return _dBContext.ExecWithStoreProcedure<DateTime?>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        /// <summary>
        /// For each customer whose AR or deposit account changed, moves the balance (as of its
        /// journal date) from the old account to the new one in a general journal, in home currency.
        /// </summary>
        public string CreateJournalEntriesToBalanceAccounts(List<CustomerEntity> updatedCustomerEntities, List<CustomerEntity> oldCustomerEntities)
        {
            // Only customers in the updated list are looked at; old entries with no updated match
            // are ignored.
            foreach (var updated in updatedCustomerEntities)
            {
                // Here old and new are matched by name, not by position as in UpdateAccountsFlags;
                // a customer with no old record is skipped.
                var old = oldCustomerEntities.FirstOrDefault(x => x.CustomerName == updated.CustomerName);
                if (old == null)
                    continue;
                // The balance and journal date come from the updated entity, filled in by the
                // caller.
                if (old.ARAccount != updated.ARAccount)
                    PostAccountChange(updated, old.ARAccount, updated.ARAccount, updated.ARAccountBalance, updated.ARJournalDate, "Customer AR Account Change: ");
                if (old.DepositAccount != updated.DepositAccount)
                    PostAccountChange(updated, old.DepositAccount, updated.DepositAccount, updated.DepositAccountBalance, updated.DepositJournalDate, "Customer Deposit Account Change: ");
            }
            return "Done";
        }

        /// <summary>
        /// A positive balance (owed by the customer) is debited to the new account and credited to
        /// the old one; a negative balance the other way round. A zero balance posts nothing.
        /// </summary>
        private void PostAccountChange(CustomerEntity customer, string oldAccount, string newAccount, decimal balance, DateTime journalDate, string comment)
        {
            // A zero balance needs no journal.
            if (balance == 0)
                return;
            // Rate 1.00 in the customer's home currency code; the journal is dated at the
            // balance's journal date.
            var entry = new GLEntry(journalDate, customer.PL_HomeCurrencyCode, 1.00M, false, customer.CurrentUser)
            {
                CallingModule = GLEntry.JournalModule.aecjm_GeneralJournal,
                BankReconTransType = GLEntry.BankReconTransTransactionTypes.Misc,
                BankReconType = GLEntry.BankReconTransModuleTypes.General,
                CustVendGenInvID = "0",
                EntryType = GLEntry.JournalEntryType.aecjet_General,
                PayType = GLEntry.JournalEntryPayType.Unclassifed,
                Comment = comment + customer.CustomerName,
                Source = "Customers"
            };
            // Balance 500, moving AR from 1100 to 1150: 1150 is debited 500 and 1100 is credited
            // 500. Balance -200: 1150 is credited 200 and 1100 is debited 200. The two lines
            // always carry the same amount, so the journal balances.
            decimal amount = Math.Abs(balance);
            entry.AddEntry(glNumber: newAccount, homeAmount: amount, amountIsCredit: balance < 0, comment: comment + customer.CustomerName);
            entry.AddEntry(glNumber: oldAccount, homeAmount: amount, amountIsCredit: balance > 0, comment: comment + customer.CustomerName);
            entry.uCommit();
        }
        #endregion
    }
}
