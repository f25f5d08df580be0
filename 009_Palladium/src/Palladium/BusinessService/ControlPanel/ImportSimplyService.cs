/*
 * Copies a company's records from a Jet (Access-format) database, read through OLE DB, into the
 * application's own tables, and also offers a few read-only lookups. Each Import method opens its
 * own OleDbConnection and wraps its writes in a TransactionScope. It reads source rows with an
 * OleDbDataReader and writes one entity per row through the inherited _dBContext, saving after
 * most rows. A duplicate-key SQL error skips the row; any other error ends the method with the
 * scope not completed. ImportSimplyInventory with isLinkSets finds account sets by their GL
 * numbers, so ImportSimplyAccountSets must have run first; the account and tax imports read
 * tblAccountsLegend ranges.
 */
using Palladium.Common.Enums;
using Palladium.Entities;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Linq;
using Palladium.Common.Helpers;
using System.Transactions;

namespace Palladium.BusinessService.ControlPanel
{
    /// <summary>
    /// All destination access goes through the inherited _dBContext. The repository inserts, Save
    /// calls, stored-procedure runs and the procedure name and parameter list used by the inventory
    /// import all share that one context.
    /// </summary>
    public class ImportSimplyService : BaseService
    {
        /// <summary>
        /// Used only as a reader column index in the customer import, where position 20 (0-based)
        /// of the SELECT list is tCustomr.sShipCity. It points at a different column if that SELECT
        /// list is reordered.
        /// </summary>
        private const int CL_PROVERSION = 20;
        public ImportSimplyService()
            : base(false)
        {
        }


        /// <summary>
        /// Projects every tblAccountSet row into an AccountSetsEntity and sorts by set label, with
        /// inactive sets included. The query is deferred, so it runs against _dBContext only when
        /// the caller enumerates the result.
        /// </summary>
        public IEnumerable<AccountSetsEntity> GetAccountSets()
        {
            return _dBContext.Repository<Model.tblAccountSet>().Table()
            .Select(accountSet => new AccountSetsEntity
            {
                AcctSet = accountSet.strAcctSet,
                Service = accountSet.blnService,
                Buyout = accountSet.blnBuyout,
                Inactive = accountSet.blnInactive
            }).OrderBy(j => j.AcctSet);
        }

        /// <summary>
        /// Returns every term, unsorted, with its default-vendor, default-customer and allowed-in
        /// values.
        /// </summary>
        public IEnumerable<TermEntity> GetTermsInfo()
        {
            // Select is deferred, so this try only covers building the query. Errors raised while
            // reading rows surface later, when the caller enumerates, outside this block.
            try
            {
                return _dBContext.Repository<Model.tblTerm>().Table().Select(terms => new TermEntity()
                {
                    Term = terms.strTerm,
                    DefVendors = terms.bitDefVendors,
                    DefCustomers = terms.bitDefCustomers,
                    AllowedIn = terms.intAllowedIn
                });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Counts every tblAccount row with no filter, so inactive accounts are counted too.
        /// </summary>
        public int GetCountFromAccount()
        {
            return _dBContext.Repository<Model.tblAccount>().Table().Count();
        }

        /// <summary>
        /// Counts every tblInv row with no filter.
        /// </summary>
        public int GetCountFromInv()
        {
            return _dBContext.Repository<Model.tblInv>().Table().Count();
        }

        /// <summary>
        /// Imports the chart of accounts in two passes and returns how many accounts were inserted.
        /// Pass one reads tAccount and inserts one tblAccount per row. Pass two reads the first
        /// tLinkAct line and sets link flags on accounts that already exist. The
        /// ImportSimplyAccountLY stored procedure then runs before the scope completes.
        /// homeCurrency becomes the currency of every new account.
        /// </summary>
        public int ImportSimplyAccount(string fileLocation, string homeCurrency)
        {
            // Declared outside the try so the finally block can close it whether opening, reading
            // or writing failed.
            OleDbConnection cn = null;

            try
            {
                // Builds a Jet 4.0 OLE DB connection to the file at fileLocation. The system
                // (workgroup) database path is the same path with its last character replaced by
                // 'w', so 'C:\co\data.sai' gives 'C:\co\data.saw'. An empty fileLocation makes
                // Substring throw before anything opens.
                cn = new OleDbConnection(
                       "Provider=Microsoft.Jet.OLEDB.4.0;" +
                        "Persist Security Info=False;" +
                       string.Format("Data Source={0};", fileLocation) +
                       "User ID=winsim;" +
                       "Password=YOUR_PASSWORD;" +
                       string.Format("Jet OLEDB:System Database={0}", fileLocation.Substring(0,fileLocation.Length-1) + "w"));

                // The connection opens before the TransactionScope exists, so reading the source
                // file is not part of that transaction; only the destination writes through
                // _dBContext can be.
                cn.Open();
                // If control leaves this block without reaching Complete, disposing the scope
                // rolls back the work enlisted in it. A single failing row therefore undoes the
                // accounts this call already wrote.
                using (var scope2 = new TransactionScope())
                {
                    // Counts only accounts whose insert and Save succeeded. Duplicate-key skips
                    // and the whole link pass leave it unchanged.
                    int count = 0;

                    // The legend rows are loaded once into a list. Their Min and Max bound the
                    // accepted account numbers. ElementAt positions below index this list in the
                    // order the repository returned it, since no OrderBy is applied; ElementAt(3)
                    // needs at least four legend rows.
                    var allTI = _dBContext.Repository<Model.tblAccountsLegend>().Table().ToList();
                    // Columns are read by position: 0 lId, 1 sName, 2 cFunc, 3 nAcctClass, 4
                    // bInactive. Ordering by lId makes accounts insert in source id order.
                    OleDbCommand fetchRecordCMD = new OleDbCommand("SELECT tAccount.lId, tAccount.sName, tAccount.cFunc, tAccount.nAcctClass, tAccount.bInactive FROM tAccount ORDER BY tAccount.lId", cn);

                    using (OleDbDataReader drdr = fetchRecordCMD.ExecuteReader())
                    {
                        while (drdr.Read())
                        {
                            try
                            {
                                // An id with a suffix keeps only the text before the first dash,
                                // so '1060-02' becomes '1060'. That trimmed text is also what is
                                // stored as intGLNumber, which means '1060-01' and '1060-02' both
                                // store '1060'.
                                var stringAccount = Convert.ToString(drdr[0]);
                                if (stringAccount.Contains("-"))
                                {
                                    stringAccount = stringAccount.Split(new[] { '-' })[0];
                                }
                                // Convert.ToInt16 limits numbers to -32768..32767 and throws on
                                // non-numeric or larger text; the generic catch rethrows that,
                                // which ends the import. The first character becomes
                                // newStringAccount, so '1060' gives 1.
                                var newIntAccount = Convert.ToInt16(stringAccount);
                                var newStringAccount = Convert.ToByte(stringAccount.Substring(0, 1));

                                // Accepted numbers run from the smallest intGLNumberFrom to the
                                // largest intGLNumberTo over all legend rows. With ranges
                                // 1000-1999 and 5000-5999, 3000 also passes, because gaps between
                                // legend ranges are not tested. Both bounds are recomputed for
                                // each row even though allTI never changes.
                                var minGLAccount = allTI.Min(a => a.intGLNumberFrom);
                                var maxGLAccount = allTI.Max(a => a.intGLNumberTo);

                                if (newIntAccount < minGLAccount || newIntAccount > maxGLAccount)
                                    throw new InvalidUserOperationException("Account number invalid: " + newIntAccount + ".");

                                // The leading digit must be 1 to 5. It is stored as intAccType and
                                // cast to AccountTypeEnum in ConvertSimplyClass. '0999' can pass
                                // the range test above yet fails here with leading digit 0.
                                if (newStringAccount < 1 || newStringAccount > 5)
                                    throw new InvalidUserOperationException("Account number invalid: " + newIntAccount + ".");


                                // cFunc and nAcctClass together choose the group code. The three
                                // nAcctClass values 5000, 5001 and 5002 map directly; any other
                                // value falls through to a choice based on cFunc.
                                var sClass = Convert.ToString(drdr[2]);
                                var intAcctClass = Convert.ToInt32(drdr[3]);


                                // new GroupCodeEnum() is the enum's zero value. Every path of the
                                // switch either overwrites it or throws, so that zero never
                                // reaches the insert.
                                GroupCodeEnum eGroupCode = new GroupCodeEnum();
                                switch (intAcctClass)
                                {
                                    case 5000:
                                        eGroupCode = GroupCodeEnum.eProfitLoss;
                                        break;
                                    case 5001:
                                        eGroupCode = GroupCodeEnum.eExpense;
                                        break;
                                    case 5002:
                                        eGroupCode = GroupCodeEnum.eRevenue;
                                        break;
                                    default:
                                       
                                        // 'L' gives eBalance, and 'R' and 'X' both give eCapital.
                                        // Any other cFunc, including an empty one, throws with the
                                        // account number in the message, and the import stops.
                                        switch (sClass)
                                        {
                                            case "L":
                                                eGroupCode = GroupCodeEnum.eBalance;
                                                break;
                                            case "R":
                                                eGroupCode = GroupCodeEnum.eCapital;
                                                break;
                                            case "X":
                                                eGroupCode = GroupCodeEnum.eCapital;
                                                break;
                                            default:
                                                throw new Palladium.Common.Helpers.ArgumentException("Account function invalid: " + newIntAccount + ".");
                                        }
                                        break;
                                }

                                int iAcctClass;
                                bool blnInactive;
                                bool bitBank;
                                bool bitInventory;
                                // Comparing byte values sends eExpense, and every group code
                                // numbered above it, into the first branch. Those accounts get
                                // class 999, are forced active whatever bInactive says, and are
                                // never bank or inventory accounts. Group codes below eExpense get
                                // a class mapped from the source.
                                if (Convert.ToByte(eGroupCode) >= (byte)GroupCodeEnum.eExpense)
                                {
                                    iAcctClass = 999;
                                    blnInactive = false;
                                    bitBank = false;
                                    bitInventory = false;
                                }
                                else
                                {
                                    // ConvertSimplyClass gets the leading digit and nAcctClass.
                                    // Example: when the digit casts to AccountTypeEnum.eAsset and
                                    // nAcctClass is 2, the class is eDebtsDebtors, so bitBank
                                    // below is true and bitInventory is false. Only these
                                    // balance-side accounts take bInactive from the source.
                                    iAcctClass = Convert.ToInt16(ConvertSimplyClass(newStringAccount, intAcctClass));
                                    blnInactive = Convert.ToBoolean(drdr[4]);
                                    bitBank = (iAcctClass == (int)AccountClassEnum.eCurrentAsset ||
                                               iAcctClass == (int)AccountClassEnum.eDebtsDebtors);
                                    bitInventory = (iAcctClass == (int)AccountClassEnum.eFixedAsset);
                                }


                                // Every imported account starts with zero balances (home and
                                // foreign, this year and last), no link flags, empty custom
                                // fields, cheque number 1 and currency homeCurrency.
                                // bitAllowCenters is true when the number is at or above
                                // intGLNumberFrom of the fourth legend row in list order. Link
                                // flags are set afterward by the tLinkAct pass.
                                _dBContext.Repository<Model.tblAccount>().Insert(new Model.tblAccount
                                {
                                    intGLNumber = stringAccount,
                                    strDesc = Convert.ToString(drdr[1]),
                                    intAccType = newStringAccount,  //AccountType
                                    intGroupCode = Convert.ToByte(eGroupCode), //Group
                                    intAccClass = iAcctClass,
                                    bitInactive = blnInactive,
                                    decOpenBalance = 0,
                                    decBalance = 0,
                                    decLYOpenBalance = 0,
                                    decLYEndBalance = 0,
                                    bitBank = bitBank,
                                    bitRecon = false,
                                    bitInventory = bitInventory,
                                    bitBudget = false,
                                    bitUsed = false,
                                    bitUsedLY = false,
                                    bitLinkREarnings = false,
                                    bitLinkCEarnings = false,
                                    bitLinkAP = false,
                                    bitLinkPurDisc = false,
                                    bitLinkAR = false,
                                    bitLinkSalesDisc = false,
                                    bitLinkAssCosts = false,
                                    bitLinkAdjWriteOff = false,
                                    bitIsLinkedAccount = false,


                                    bitDefBank = false,
                                    bitLinkDeposit = false,
                                    bitLinkPrePay = false,

                                    strField1 = string.Empty,
                                    strField2 = string.Empty,
                                    strField3 = string.Empty,
                                    strField4 = string.Empty,
                                    strField5 = string.Empty,
                                    strField6 = string.Empty,

                                    bitLinkExc = false,
                                    bitAllowCenters = (newIntAccount >= allTI.ElementAt(3).intGLNumberFrom ? true : false),
                                    intCheqNumber = 1,
                                    strCurrency = homeCurrency,
                                    decOpenBalanceF = 0,
                                    decBalanceF = 0,
                                    decLYOpenBalanceF = 0,
                                    decLYEndBalanceF = 0,
                                    bitLinkGRV = false,
                                    bitLinkAddCost = false,
                                    bitLinkDelAdvice = false,
                                    bitLinkWIP = false,
                                    bitLinkManStandardCost = false
                                });
                                // Saving after each insert ties any database error to the row that
                                // caused it, so the handlers below act on one account at a time.
                                _dBContext.Save();

                                count++;
                            }
                            catch (SqlException e)
                            {
                                // Error 2627 is SQL Server's primary-key or unique-constraint
                                // violation. Such a row is skipped without counting and the loop
                                // continues. Any other SqlException is rethrown, ending the method
                                // with the scope not completed.
                                if (e.Number != 2627)
                                    throw e;
                            }
                            catch (Exception e)
                            {
                                // Non-SQL failures, such as a bad number, an account out of range
                                // or an unknown cFunc, are rethrown and stop the whole import.
                                throw e;
                            }
                        }
                        // Closing the reader frees the connection for the tLinkAct command that
                        // follows, because an OLE DB connection serves one open reader at a time.
                        drdr.Close();
                    }

                    // Only the row with nLineNum 1 is read. Column 0 sets bitLinkREarnings, 1 sets
                    // bitLinkCEarnings, 2 sets bitLinkAP and bitLinkPrePay, 3 sets bitLinkPurDisc,
                    // 4 sets bitLinkAR and bitLinkDeposit, 5 sets bitLinkSalesDisc, 6 sets
                    // bitLinkAssCosts, 7 sets bitLinkAdjWriteOff and 8 sets bitDefBank.
                    OleDbCommand cmd = new OleDbCommand("SELECT tLinkAct.lAcNretErn, tLinkAct.lAcNcurErn, tLinkAct.lAcNaccPay, tLinkAct.lAcNpurDis, tLinkAct.lAcNaccRec, tLinkAct.lAcNsalDis, tLinkAct.lAcNadcExp, tLinkAct.lAcNinvAdj, tLinkAct.lAcNcashC FROM tLinkAct WHERE (((tLinkAct.nLineNum)=1))", cn);

                    using (OleDbDataReader drdr = cmd.ExecuteReader())
                    {
                        while (drdr.Read())
                        {
                            // One try covers all nine columns. A failure in one column, such as
                            // non-numeric text reaching Convert.ToInt16, skips the flags of every
                            // later column in that row. The empty catch swallows it, so the link
                            // pass never stops the import or changes the returned count.
                            try
                            {

                                // Each linked number is trimmed at the first dash, as account ids
                                // were, so its text can equal a stored intGLNumber.
                                var accountNumber = Convert.ToString(drdr[0]);
                                if (accountNumber.Contains("-"))
                                {
                                    accountNumber = accountNumber.Split(new[] { '-' })[0];
                                }
                                if ((Convert.ToInt16(accountNumber) >= allTI.ElementAt(2).intGLNumberFrom) || (Convert.ToInt16(accountNumber) <= allTI.ElementAt(2).intGLNumberTo))
                                {
                                    // Looks up an account inserted in pass one with the same
                                    // number text. When none exists, nothing is flagged and
                                    // nothing fails. A found account gets the column's own flag
                                    // plus bitIsLinkedAccount and is saved at once.
                                    var tblAccount = _dBContext.Repository<Model.tblAccount>().Table().Where(a => a.intGLNumber == accountNumber).FirstOrDefault();
                                    if (tblAccount != null)
                                    {
                                        tblAccount.bitLinkREarnings = true;
                                        tblAccount.bitIsLinkedAccount = true;
                                        _dBContext.Repository<Model.tblAccount>().Update(tblAccount);
                                        _dBContext.Save();
                                    }
                                }
                                // Column 1 goes through the same trim, lookup and flag steps as
                                // column 0.
                                accountNumber = Convert.ToString(drdr[1]);
                                if (accountNumber.Contains("-"))
                                {
                                    accountNumber = accountNumber.Split(new[] { '-' })[0];
                                }
                                if ((Convert.ToInt16(accountNumber) >= allTI.ElementAt(2).intGLNumberFrom) || (Convert.ToInt16(accountNumber) <= allTI.ElementAt(2).intGLNumberTo))
                                {
                                    var tblAccount = _dBContext.Repository<Model.tblAccount>().Table().Where(a => a.intGLNumber == accountNumber).FirstOrDefault();
                                    if (tblAccount != null)
                                    {
                                        tblAccount.bitLinkCEarnings = true;
                                        tblAccount.bitIsLinkedAccount = true;
                                        _dBContext.Repository<Model.tblAccount>().Update(tblAccount);
                                        _dBContext.Save();
                                    }
                                }


                                accountNumber = Convert.ToString(drdr[2]);
                                if (accountNumber.Contains("-"))
                                {
                                    accountNumber = accountNumber.Split(new[] { '-' })[0];
                                }
                                if ((Convert.ToInt16(accountNumber) >= allTI.ElementAt(1).intGLNumberFrom) || (Convert.ToInt16(accountNumber) <= allTI.ElementAt(1).intGLNumberTo))
                                {
                                    var tblAccount = _dBContext.Repository<Model.tblAccount>().Table().Where(a => a.intGLNumber == accountNumber).FirstOrDefault();
                                    if (tblAccount != null)
                                    {
                                        tblAccount.bitLinkAP = true;
                                        tblAccount.bitIsLinkedAccount = true;
                                        _dBContext.Repository<Model.tblAccount>().Update(tblAccount);
                                        _dBContext.Save();
                                    }
                                }


                                // accountNumber still holds column 2 and is not read again, so the
                                // account flagged bitLinkAP also gets bitLinkPrePay when it is
                                // found.
                                if ((Convert.ToInt16(accountNumber) >= allTI.ElementAt(0).intGLNumberFrom) || (Convert.ToInt16(accountNumber) <= allTI.ElementAt(1).intGLNumberTo))
                                {
                                    var tblAccount = _dBContext.Repository<Model.tblAccount>().Table().Where(a => a.intGLNumber == accountNumber).FirstOrDefault();
                                    if (tblAccount != null)
                                    {
                                        tblAccount.bitLinkPrePay = true;
                                        tblAccount.bitIsLinkedAccount = true;
                                        _dBContext.Repository<Model.tblAccount>().Update(tblAccount);
                                        _dBContext.Save();
                                    }
                                }

                                accountNumber = Convert.ToString(drdr[3]);
                                if (accountNumber.Contains("-"))
                                {
                                    accountNumber = accountNumber.Split(new[] { '-' })[0];
                                }
                                if ((Convert.ToInt16(accountNumber) >= allTI.ElementAt(4).intGLNumberFrom) || (Convert.ToInt16(accountNumber) <= allTI.ElementAt(4).intGLNumberTo))
                                {
                                    var tblAccount = _dBContext.Repository<Model.tblAccount>().Table().Where(a => a.intGLNumber == accountNumber).FirstOrDefault();
                                    if (tblAccount != null)
                                    {
                                        tblAccount.bitLinkPurDisc = true;
                                        tblAccount.bitIsLinkedAccount = true;
                                        _dBContext.Repository<Model.tblAccount>().Update(tblAccount);
                                        _dBContext.Save();
                                    }
                                }

                                accountNumber = Convert.ToString(drdr[4]);
                                if (accountNumber.Contains("-"))
                                {
                                    accountNumber = accountNumber.Split(new[] { '-' })[0];
                                }
                                if ((Convert.ToInt16(accountNumber) >= allTI.ElementAt(0).intGLNumberFrom) || (Convert.ToInt16(accountNumber) <= allTI.ElementAt(0).intGLNumberTo))
                                {
                                    var tblAccount = _dBContext.Repository<Model.tblAccount>().Table().Where(a => a.intGLNumber == accountNumber).FirstOrDefault();
                                    if (tblAccount != null)
                                    {
                                        tblAccount.bitLinkAR = true;
                                        tblAccount.bitIsLinkedAccount = true;
                                        _dBContext.Repository<Model.tblAccount>().Update(tblAccount);
                                        _dBContext.Save();
                                    }
                                }


                                // accountNumber still holds column 4, so the account flagged
                                // bitLinkAR also gets bitLinkDeposit.
                                if ((Convert.ToInt16(accountNumber) >= allTI.ElementAt(0).intGLNumberFrom) || (Convert.ToInt16(accountNumber) <= allTI.ElementAt(1).intGLNumberTo))
                                {
                                    var tblAccount = _dBContext.Repository<Model.tblAccount>().Table().Where(a => a.intGLNumber == accountNumber).FirstOrDefault();
                                    if (tblAccount != null)
                                    {
                                        tblAccount.bitLinkDeposit = true;
                                        tblAccount.bitIsLinkedAccount = true;
                                        _dBContext.Repository<Model.tblAccount>().Update(tblAccount);
                                        _dBContext.Save();
                                    }
                                }

                                accountNumber = Convert.ToString(drdr[5]);
                                if (accountNumber.Contains("-"))
                                {
                                    accountNumber = accountNumber.Split(new[] { '-' })[0];
                                }
                                if ((Convert.ToInt16(accountNumber) >= allTI.ElementAt(3).intGLNumberFrom) || (Convert.ToInt16(accountNumber) <= allTI.ElementAt(3).intGLNumberTo))
                                {
                                    var tblAccount = _dBContext.Repository<Model.tblAccount>().Table().Where(a => a.intGLNumber == accountNumber).FirstOrDefault();
                                    if (tblAccount != null)
                                    {
                                        tblAccount.bitLinkSalesDisc = true;
                                        tblAccount.bitIsLinkedAccount = true;
                                        _dBContext.Repository<Model.tblAccount>().Update(tblAccount);
                                        _dBContext.Save();
                                    }
                                }

                                accountNumber = Convert.ToString(drdr[6]);
                                if (accountNumber.Contains("-"))
                                {
                                    accountNumber = accountNumber.Split(new[] { '-' })[0];
                                }
                                if ((Convert.ToInt16(accountNumber) >= allTI.ElementAt(4).intGLNumberFrom) || (Convert.ToInt16(accountNumber) <= allTI.ElementAt(4).intGLNumberTo))
                                {
                                    var tblAccount = _dBContext.Repository<Model.tblAccount>().Table().Where(a => a.intGLNumber == accountNumber).FirstOrDefault();
                                    if (tblAccount != null)
                                    {
                                        tblAccount.bitLinkAssCosts = true;
                                        tblAccount.bitIsLinkedAccount = true;
                                        _dBContext.Repository<Model.tblAccount>().Update(tblAccount);
                                        _dBContext.Save();
                                    }
                                }

                                accountNumber = Convert.ToString(drdr[7]);
                                if (accountNumber.Contains("-"))
                                {
                                    accountNumber = accountNumber.Split(new[] { '-' })[0];
                                }
                                if ((Convert.ToInt16(accountNumber) >= allTI.ElementAt(4).intGLNumberFrom) || (Convert.ToInt16(accountNumber) <= allTI.ElementAt(4).intGLNumberTo))
                                {
                                    var tblAccount = _dBContext.Repository<Model.tblAccount>().Table().Where(a => a.intGLNumber == accountNumber).FirstOrDefault();
                                    if (tblAccount != null)
                                    {
                                        tblAccount.bitLinkAdjWriteOff = true;
                                        tblAccount.bitIsLinkedAccount = true;
                                        _dBContext.Repository<Model.tblAccount>().Update(tblAccount);
                                        _dBContext.Save();
                                    }
                                }

                                // Column 8 marks its account as the default bank through
                                // bitDefBank, alongside bitIsLinkedAccount.
                                accountNumber = Convert.ToString(drdr[8]);
                                if (accountNumber.Contains("-"))
                                {
                                    accountNumber = accountNumber.Split(new[] { '-' })[0];
                                }
                                if ((Convert.ToInt16(accountNumber) >= allTI.ElementAt(0).intGLNumberFrom) || (Convert.ToInt16(accountNumber) <= allTI.ElementAt(0).intGLNumberTo))
                                {
                                    var tblAccount = _dBContext.Repository<Model.tblAccount>().Table().Where(a => a.intGLNumber == accountNumber).FirstOrDefault();
                                    if (tblAccount != null)
                                    {
                                        tblAccount.bitDefBank = true;
                                        tblAccount.bitIsLinkedAccount = true;
                                        _dBContext.Repository<Model.tblAccount>().Update(tblAccount);
                                        _dBContext.Save();
                                    }
                                }
                            }
                            catch (Exception ex)
                            { }
                        }
                        drdr.Close();
                    }

                    // Runs once, after all accounts and link flags are saved, so the procedure
                    // sees the finished account rows. It sits inside the scope, so if it fails the
                    // imported accounts are not committed either.
                    _dBContext.ExecuteWithStoreProcedure("ImportSimplyAccountLY");
                    _dBContext.Save();

                    // Complete only marks the scope to commit. The commit happens when the using
                    // block disposes the scope, after the return value has been computed.
                    scope2.Complete();

                    return count;
                }
            }
            catch (Exception em)
            {
                // Anything escaping the scope reaches the caller; the finally block still runs and
                // closes the connection.
                throw em;
            }
            finally
            {
                // Errors from Close are swallowed so they cannot replace an exception already on
                // its way out of the import.
                try
                {
                    if (cn != null)
                    {
                        cn.Close();
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Creates one account set per distinct combination of inventory GL accounts and service
        /// flag found in tInvent, labelled 'Invent n' or 'Serv n'. Returns 'Done' once the scope
        /// completes. Errors other than duplicate keys propagate instead.
        /// </summary>
        public string ImportSimplyAccountSets(string fileLocation)
        {
            OleDbConnection cn = null;

            try
            {
                // Same connection rule as the account import: the file at fileLocation, with its
                // last character replaced by 'w' for the system database.
                cn = new OleDbConnection(
                       "Provider=Microsoft.Jet.OLEDB.4.0;" +
                        "Persist Security Info=False;" +
                       string.Format("Data Source={0};", fileLocation) +
                       "User ID=winsim;" +
                       "Password=YOUR_PASSWORD;" +
                       string.Format("Jet OLEDB:System Database={0}", fileLocation.Substring(0,fileLocation.Length-1) + "w"));

                cn.Open();
                using (var scope2 = new
                  TransactionScope())
                {
                    // Inventory and service sets have separate running numbers, both starting at
                    // 1. Three inventory combinations and one service combination become 'Invent
                    // 1' to 'Invent 3' and 'Serv 1'. A counter moves only after its row's insert
                    // and procedure run succeed, so a skipped duplicate does not use up a number.
                    int itemCount01 = 1;
                    int itemCount02 = 1;

                    // DISTINCT covers all five columns. Items sharing the same asset, revenue,
                    // expense and variance accounts and the same service flag yield one set. Two
                    // items that differ only in their variance account yield two sets.
                    OleDbCommand cmd = new OleDbCommand("SELECT DISTINCT tInvent.lAcNAsset, tInvent.lAcNRev, tInvent.lAcNExp, tInvent.lAcNVar, tInvent.bService FROM tInvent", cn);
                    
                    using (OleDbDataReader drdr = cmd.ExecuteReader())
                    {
                        while (drdr.Read())
                        {
                            try
                            {
                                var service = Convert.ToBoolean(drdr[4]);
                                string accountSetLabel = null;
                                string accountsetDesc = null;

                                // service is a bool, so exactly one of these branches runs and
                                // both the label and the description end up non-null.
                                if (service == false)
                                {
                                    accountSetLabel = "Invent " + Convert.ToString(itemCount01);
                                    accountsetDesc = "Imported Inventory Set";
                                }

                                if (service == true)
                                {
                                    accountSetLabel = "Serv " + Convert.ToString(itemCount02);
                                    accountsetDesc = "Imported Service Set";
                                }


                                // Service sets store an empty asset account and an empty variance
                                // account. An inventory set uses its variance account when that
                                // number is above zero, otherwise its expense account: lAcNVar 0
                                // with lAcNExp 5100 gives intGLVariance '5100'. The numbers are
                                // stored as read, without trimming at a dash.
                                _dBContext.Repository<Model.tblAccountSet>().Insert(new Model.tblAccountSet
                                {
                                    strAcctSet = accountSetLabel,            // Account Set Label
                                    strDesc = accountsetDesc,               // Account Set Description
                                    blnService = service,                      // Is a service account Set (no Asset, variance)
                                    blnInactive = false,
                                    intGLAsset = (service == false) ? Convert.ToString(drdr[0]) : string.Empty,             // GL Number, Assets
                                    intGLRevenue = Convert.ToString(drdr[1]),           // GL Number, Revenue
                                    intGLExpCOGS = Convert.ToString(drdr[2]),             // GL Number, Expense/COGS
                                    intGLVariance = (service == false ? (Convert.ToInt16(drdr[3]) > 0) ? Convert.ToString(drdr[3]) : Convert.ToString(drdr[2]) : string.Empty),              // GL Number, Variance
                                    blnBuyout = false,                      // True, if this is a buyout set
                                });
                                _dBContext.Save();
                                // The ImportSimplyAccountSets stored procedure runs after every
                                // saved set, not once at the end, so each run sees all the sets
                                // saved so far in this call.
                                _dBContext.ExecuteWithStoreProcedure("ImportSimplyAccountSets");
                                _dBContext.Save();

                                if (service == false)
                                {
                                    itemCount01++;
                                }
                                else
                                {
                                    itemCount02++;
                                }
                            }
                            catch (SqlException e)
                            {
                                // A duplicate-key error skips this set without advancing its label
                                // counter. Any other SQL error ends the import with the scope not
                                // completed.
                                if (e.Number != 2627)
                                    throw e;
                            }
                            catch (Exception e)
                            {
                                throw e;
                            }
                        }

                        drdr.Close();
                        // Complete is reached only when every row was inserted or skipped as a
                        // duplicate. The commit itself happens when the outer using disposes the
                        // scope.
                        scope2.Complete();
                    }
                    // Success is the only way to reach this return; every failure leaves as an
                    // exception instead.
                    return "Done";
                }
            }
            catch (Exception em)
            {
                throw em;
            }
            finally
            {
                try
                {
                    if (cn != null)
                    {
                        cn.Close();
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Imports tax setup in three passes over the source. Tax authorities go into tblTaxDef,
        /// tax codes into tblTaxCode, and per-code authority details into tblTaxCodeExt. All three
        /// share one scope, so a failure in any pass commits none of them. Returns 'Done'.
        /// </summary>
        public string ImportSimplyTaxCodes(string fileLocation)
        {
            OleDbConnection cn = null;
            try
            {
                // Same Jet connection rule as the other imports, with the system database path
                // derived from fileLocation.
                cn = new OleDbConnection(
                      "Provider=Microsoft.Jet.OLEDB.4.0;" +
                       "Persist Security Info=False;" +
                      string.Format("Data Source={0};", fileLocation) +
                      "User ID=winsim;" +
                      "Password=YOUR_PASSWORD;" +
                      string.Format("Jet OLEDB:System Database={0}", fileLocation.Substring(0,fileLocation.Length-1) + "w"));
                cn.Open();

                using (var scope2 = new
                  TransactionScope())
                {
                    // Authorities whose purchase and sales accounts sum to zero are left out. An
                    // authority with both accounts 0 is dropped, while one with only a sales
                    // account still comes through and must then pass the sales-range check.
                    OleDbCommand cmd = new OleDbCommand("SELECT tTaxAuth.sName, tTaxAuth.lAcPurTax, tTaxAuth.lAcSalTax FROM tTaxAuth WHERE (tTaxAuth.lAcPurTax + tTaxAuth.lAcSalTax) <> 0", cn);
                    using (OleDbDataReader drdr = cmd.ExecuteReader())
                    {
                        while (drdr.Read())
                        {
                            try
                            {
                                var purchTax = Convert.ToString(drdr[1]);
                                if (purchTax.Contains("-"))
                                {
                                    purchTax = purchTax.Split(new[] { '-' })[0];
                                }

                                // The legend row at position 1 is fetched again for each
                                // authority, straight from the repository with no ordering. Its
                                // From..To range bounds both tax accounts.
                                var maxGL = _dBContext.Repository<Model.tblAccountsLegend>().Table().ElementAt(1);
                                if ((Convert.ToInt16(purchTax) >= maxGL.intGLNumberFrom) || (Convert.ToInt16(purchTax) <= maxGL.intGLNumberTo))
                                {
                                    // This inner test is what rejects a purchase account outside
                                    // intGLNumberFrom..intGLNumberTo. The
                                    // InvalidUserOperationException is rethrown by the generic
                                    // catch, and the whole tax import stops.
                                    if (Convert.ToInt16(purchTax) < maxGL.intGLNumberFrom || Convert.ToInt16(purchTax) > maxGL.intGLNumberTo)
                                        throw new InvalidUserOperationException("Tax Authorities Not Liability Account. Number invalid: " + purchTax + ".");
                                }



                                var saleTax = Convert.ToString(drdr[2]);
                                if (saleTax.Contains("-"))
                                {
                                    saleTax = saleTax.Split(new[] { '-' })[0];
                                }
                                // The sales account must lie in the same range. With a range of
                                // 2000..2999, '2310' passes and '1310' throws.
                                if (Convert.ToInt16(saleTax) < maxGL.intGLNumberFrom || Convert.ToInt16(saleTax) > maxGL.intGLNumberTo)
                                    throw new InvalidUserOperationException("Tax Authorities Not Liability Account. Number invalid: " + saleTax + ".");


                                // Unlike the other loops, no Save follows this insert. strTaxName
                                // keeps the first ten characters of sName, the same cut the third
                                // pass uses for tblTaxCodeExt.strTaxName, so the two names match.
                                _dBContext.Repository<Model.tblTaxDef>().Insert(new Model.tblTaxDef
                                {
                                    strTaxName = Convert.ToString(drdr[0]).Substring(0, 10),      // Tax Authority Name
                                    intSalesAcct = saleTax,      //Sales Account
                                    intPurchAcct = purchTax      //Purchases Account
                                });
                            }
                            catch (SqlException e)
                            {
                                if (e.Number != 2627)
                                    throw e;
                            }
                            catch (Exception e)
                            {
                                throw e;
                            }
                        }
                        drdr.Close();
                    }

                    //only 1 vendors and customer pre taxcode
                    bool blnVendor = false;
                    // Both flags live outside the loop. Only the first code read with lUseInFlag 2
                    // becomes the default vendor code, and only the first with 4 becomes the
                    // default customer code. 'First' follows the reader's order, which the query
                    // does not fix with ORDER BY.
                    bool blnCustomer = false;
                    // Codes with an empty sCode are excluded, so every inserted code has text to
                    // cut down to two characters.
                    OleDbCommand taxCodesCmd = new OleDbCommand("SELECT tTaxCode.sCode, tTaxCode.sDesc, tTaxCode.lUseInFlag FROM tTaxCode WHERE tTaxCode.sCode <> ''", cn);
                    using (OleDbDataReader drdr = taxCodesCmd.ExecuteReader())
                    {
                        while (drdr.Read())
                        {
                            try
                            {
                              

                                // lUseInFlag 2 maps to BothUsed, 4 to JustSalesUsed, and any other
                                // value to JustPurchaseUsed. Codes read with flags 4, 2, 4, 1
                                // become JustSalesUsed as default customer, BothUsed as default
                                // vendor, JustSalesUsed with no default, and JustPurchaseUsed.
                                var usedin = Convert.ToInt32(drdr[2]);
                                // Starts at the enum's zero value; each branch below replaces it
                                // before the insert.
                                TaxCodeJournalAllowedInEnum taxCodeJournalAllowed = new TaxCodeJournalAllowedInEnum();
                                bool bitDefVendors = false;
                                bool bitDefCustomers = false;
                                if (usedin == 2)
                                {
                                    taxCodeJournalAllowed = TaxCodeJournalAllowedInEnum.BothUsed;

                                    if (blnVendor == false)
                                    {
                                        bitDefVendors = true;
                                        blnVendor = true;
                                    }
                                }
                                else if (usedin == 4)
                                {
                                    taxCodeJournalAllowed = TaxCodeJournalAllowedInEnum.JustSalesUsed;

                                    if (blnCustomer == false) { bitDefCustomers = true; blnCustomer = true; }

                                }
                                else
                                {
                                    taxCodeJournalAllowed = TaxCodeJournalAllowedInEnum.JustPurchaseUsed;
                                }

                                // strTaxCode keeps the first two characters of sCode, and
                                // tblTaxCodeExt rows take the same two characters, so details line
                                // up with their code. intAllowedJournals stores the enum's byte
                                // value.
                                _dBContext.Repository<Model.tblTaxCode>().Insert(new Model.tblTaxCode
                                {
                                    strTaxCode = Convert.ToString(drdr[0]).Substring(0, 2),   //Code 
                                    strDescription = Convert.ToString(drdr[1]).Substring(0, 20),   //Description

                                    intAllowedJournals = Convert.ToByte(taxCodeJournalAllowed), //Used in

                                    bitDefCustomers = bitDefCustomers,
                                    bitDefVendors = bitDefVendors
                                });
                                _dBContext.Save();
                            }
                            catch (SqlException e)
                            {
                                if (e.Number != 2627)
                                    throw e;
                            }
                            catch (Exception e)
                            {
                                throw e;
                            }
                        }
                        drdr.Close();
                    }

                    // Joins each tTxCdDtl row to its code through lTaxId and to its authority
                    // through lTaxAuth, giving one row per code and authority pair. The inner
                    // joins drop details whose code or authority is missing.
                    OleDbCommand taxCodeExtCmd = new OleDbCommand("SELECT tTaxCode.sCode, tTaxAuth.sName, tTxCdDtl.dPct, tTxCdDtl.bInPrice, tTxCdDtl.bRefundbl, tTxCdDtl.nStatus FROM tTaxAuth INNER JOIN (tTaxCode INNER JOIN tTxCdDtl ON tTaxCode.lId = tTxCdDtl.lTaxId) ON tTaxAuth.lId = tTxCdDtl.lTaxAuth", cn);
                    using (OleDbDataReader drdr = taxCodeExtCmd.ExecuteReader())
                    {
                        while (drdr.Read())
                        {
                            try
                            {

                                var taxCodeExt = new Model.tblTaxCodeExt
                                {
                                    strTaxCode = Convert.ToString(drdr[0]).Substring(0, 2),
                                    strTaxName = Convert.ToString(drdr[1]).Substring(0, 10)
                                };



                                // nStatus 0 keeps the source rate and the included and refundable
                                // flags. 1 gives an exempt entry and any other value a
                                // not-applicable entry, both with rate 0 and both flags false. So
                                // nStatus 1 with dPct 15 stores rate 0.
                                switch (Convert.ToInt16(drdr[5]))
                                {
                                    case 0:
                                        taxCodeExt.intStatus = Convert.ToInt16(TaxStatusEnum.Active);
                                        taxCodeExt.decRate = Convert.ToDecimal(drdr[2]);
                                        taxCodeExt.bitIncluded = Convert.ToBoolean(drdr[3]);
                                        taxCodeExt.bitRefundable = Convert.ToBoolean(drdr[4]);
                                        break;
                                    case 1:
                                        taxCodeExt.intStatus = Convert.ToInt16(TaxStatusEnum.Exempt);
                                        taxCodeExt.decRate = 0;
                                        taxCodeExt.bitIncluded = false;
                                        taxCodeExt.bitRefundable = false;
                                        break;
                                    default:
                                        taxCodeExt.intStatus = Convert.ToInt16(TaxStatusEnum.NotApplicable);
                                        taxCodeExt.decRate = 0;
                                        taxCodeExt.bitIncluded = false;
                                        taxCodeExt.bitRefundable = false;
                                        break;
                                }



                                // Each detail is saved as it is read, so a duplicate code and
                                // authority pair is skipped on its own by the handler below.
                                _dBContext.Repository<Model.tblTaxCodeExt>().Insert(taxCodeExt);
                                _dBContext.Save();
                            }
                            catch (SqlException e)
                            {
                                if (e.Number != 2627)
                                    throw e;
                            }
                            catch (Exception e)
                            {
                                throw e;
                            }
                        }
                        drdr.Close();
                    }
                    // One Complete covers all three passes.
                    scope2.Complete();
                }
                // Reached only after the scope has been disposed and committed.
                return "Done";
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                try
                {
                    if (cn != null)
                    {
                        cn.Close();
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Copies every source price list except 'Regular' into tblPricelist and returns how many
        /// were inserted. Each list gets the same fixed settings and differs only in its name.
        /// </summary>
        public int ImportSimplyPricelist(string fileLocation)
        {
            OleDbConnection cn = null;

            try
            {
                // Same Jet connection rule as the other imports.
                cn = new OleDbConnection(
                       "Provider=Microsoft.Jet.OLEDB.4.0;" +
                        "Persist Security Info=False;" +
                       string.Format("Data Source={0};", fileLocation) +
                       "User ID=winsim;" +
                       "Password=YOUR_PASSWORD;" +
                       string.Format("Jet OLEDB:System Database={0}", fileLocation.Substring(0, fileLocation.Length - 1) + "w"));

                cn.Open();
                using (var scope2 = new
                  TransactionScope())
                {
                    int count = 0;

                    // 'Regular' is excluded by an exact match on sDesc.
                    OleDbCommand cmd = new OleDbCommand("SELECT sDesc,bActive FROM tPrcList WHERE sDesc <> 'Regular'", cn);

                    using (OleDbDataReader drdr = cmd.ExecuteReader())
                    {
                        while (drdr.Read())
                        {
                            try
                            {
                                // The name is the source description plus ' Pricelist', so
                                // 'Preferred' becomes 'Preferred Pricelist'.
                                _dBContext.Repository<Model.tblPricelist>().Insert(new Model.tblPricelist
                                {
                                    strPricelist = Convert.ToString(drdr[0])+" Pricelist",     //Description    
                                    intPriceListType = 0,    //Inventory     
                                    decPercentage = 1,       // Markup Percentage
                                    intRoundPrices = 2,      //Round price to          
                                    bitUpdateSellingPrice = false,    // Update selling prices with LAST GRV cost
                                    bitOnlySellingPriceIncrease = false, //Update selling prices with increased LAST GRV costs only
                                    bitShowZeroSellingPrice = false
                                });
                                _dBContext.Save();

                                count++;
                            }
                            catch (SqlException e)
                            {
                                // A duplicate-key error skips the list without counting it; other
                                // SQL errors end the import.
                                if (e.Number != 2627)
                                    throw e;
                            }
                            catch (Exception e)
                            {
                                throw e;
                            }
                        }
                        drdr.Close();
                    }
                    scope2.Complete();

                    return count;
                }
            }
            catch (Exception em)
            {
                throw em;
            }
            finally
            {
                try
                {
                    if (cn != null)
                    {
                        cn.Close();
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Imports customers, their ship-to addresses and then their tax ids, and returns the
        /// number of customers inserted. Each customer gets a generated account number, the given
        /// terms and home currency, today as the since date, and the not-national print method.
        /// </summary>
        public int ImportSimplyCustomer(string fileLocation, string customerTerm, string homeCurrency)
        {
            OleDbConnection cn = null;

            try
            {
                cn = new OleDbConnection(
                       "Provider=Microsoft.Jet.OLEDB.4.0;" +
                        "Persist Security Info=False;" +
                       string.Format("Data Source={0};", fileLocation) +
                       "User ID=winsim;" +
                       "Password=YOUR_PASSWORD;" +
                       string.Format("Jet OLEDB:System Database={0}", fileLocation.Substring(0, fileLocation.Length - 1) + "w"));

                cn.Open();
                using (var scope2 = new
                  TransactionScope())
                {
                    int count = 0;

                    // The INNER JOIN with tPrcList means a customer whose lPrcListId matches no
                    // price list is never read. Ordering by name decides which generated account
                    // number each customer receives.
                    OleDbCommand cmd = new OleDbCommand("SELECT tCustomr.sName, tCustomr.sStreet1, tCustomr.sStreet2, tCustomr.sCity, tCustomr.sProvState, tCustomr.sPostalZip, tCustomr.sPhone1, tCustomr.sPhone2, tCustomr.sFax,tCustomr.sEmail,tCustomr.dCrLimit, tCustomr.fDiscPay, tCustomr.nDiscDay, tCustomr.nNetDay, tCustomr.bEmailForm, tCustomr.bInactive, tCustomr.sCntcName, tPrcList.sDesc,tCustomr.sShipStrt1,tCustomr.sShipStrt2, tCustomr.sShipCity, tCustomr.sShipPrvSt, tCustomr.sShipPstZp FROM tPrcList INNER JOIN tCustomr ON tPrcList.lId = tCustomr.lPrcListId ORDER BY tCustomr.sName", cn);
                
                    using (OleDbDataReader drdr = cmd.ExecuteReader())
                    {
                        while (drdr.Read())
                        {
                            try
                            {
                                // The account number is 'ACCT' plus count + 1, padded with zeros
                                // to five digits: count 0 gives 'ACCT00001' and count 41 gives
                                // 'ACCT00042'. Numbering restarts at 1 on every call. Because
                                // count rises only after success, a skipped row's number goes to
                                // the next customer.
                                var accountNumber = "ACCT";

                                var countNumber = Convert.ToString(count + 1);

                                while (countNumber.Length < 5)
                                {
                                    countNumber = "0" + countNumber;
                                }
                                accountNumber += countNumber;
                                // dCrLimit drives three fields. A negative limit turns credit
                                // control off and stores 10000. Zero turns control on with limit 0
                                // and credit hold on. A positive limit such as 2500 turns control
                                // on, keeps 2500 and leaves hold off.
                                var decCreditLimit = Convert.ToDecimal(drdr[10]);

                                // strCustName holds the generated number and strCustDesc holds the
                                // source name; the later tax-id pass finds customers by that name.
                                // intDelMethod is 1 when bEmailForm is set, otherwise 0.
                                var customer = new Model.tblCustomer
                                {
                                    strCustName = accountNumber,       //Account Number
                                    strStreet1 = Convert.ToString(drdr[1]),       //Street 1
                                    strStreet2 = Convert.ToString(drdr[2]),       //Street 2
                                    strCity = Convert.ToString(drdr[3]),        //City
                                    strProvince = Convert.ToString(drdr[4]),    //Province
                                    strPostal = Convert.ToString(drdr[5]),     //Postal   
                                    strFax = Convert.ToString(drdr[8]),

                                    strEmail = Convert.ToString(drdr[9]),      //EMail     
                                    strVAT = string.Empty,   //VAT Reg Number             
                                    strCK = string.Empty,  //Company Reg nr         

                                    intDelMethod = Convert.ToBoolean(drdr[14]) == true ? 1 : 0, //Pref. Del. Method

                                    bitCreditCtrl = (decCreditLimit >= 0),     //Credit Control                
                                    decCreditLimit = decCreditLimit < 0 ? 10000 : (decCreditLimit == 0) ? 0 : decCreditLimit, //Credit Limit       
                                    bitCreditHold = (decCreditLimit == 0),     //On Credit Hold            
                                    bitInactive = Convert.ToBoolean(drdr[15]), //In Active               
                                    strContact = Convert.ToString(drdr[16]),   //Contact
                                    dteSince = DateTime.Today,     //Date           
                                    strPricelist = Convert.ToString(drdr[17]).Substring(0, 20),   //Price List                 
                                    strCustDesc = Convert.ToString(drdr[0]),     //Customer Name
                                    strTerm = customerTerm,     //Terms
                                    strCurrency = homeCurrency,

                                    strEmailOso = string.Empty, //supplier online
                                    intNAPrintMethod = Convert.ToInt16(NationalAccountsEnum.NotNational),
                                    strDelMethodCode = null

                                };


                                // A missing phone column stays an empty string, so the helper
                                // calls below never receive a DBNull value.
                                string tel01 = "";
                                string tel02 = "";

                                if (!drdr.IsDBNull(6))
                                {
                                    tel01 = Convert.ToString(drdr[6]);
                                }
                                if (!drdr.IsDBNull(7))
                                {
                                    tel02 = Convert.ToString(drdr[7]);
                                }


                                // Both numbers are stripped, empty ones included, before the
                                // cell-prefix test, so the test and the stored values both use the
                                // stripped form.
                                tel01 = CommonFunctions.StripCharsFromNumber(tel01);
                                tel02 = CommonFunctions.StripCharsFromNumber(tel02);

                                // sPhone1 is tested first. If it passes, it becomes the cell and
                                // sPhone2 the phone. Otherwise a passing sPhone2 becomes the cell.
                                // If neither passes, sPhone1 is the phone, the cell is left empty,
                                // and sPhone2 is not stored.
                                if (CommonFunctions.IsCellPhonePrefix(tel01))
                                {
                                    customer.strPhone = tel02;
                                    customer.strCellPhone = tel01;
                                }
                                else if (CommonFunctions.IsCellPhonePrefix(tel02))
                                {
                                    customer.strPhone = tel01;
                                    customer.strCellPhone = tel02;
                                }
                                else
                                {
                                    customer.strPhone = tel01;
                                    customer.strCellPhone = string.Empty;
                                }


                                // The customer is saved before its location, so the tblCustomerLoc
                                // row written next refers to an already saved strCustName.
                                _dBContext.Repository<Model.tblCustomer>().Insert(customer);
                                _dBContext.Save();

                                // A ship-to location named 'Ship To' is added only when sShipStrt1
                                // is present and non-empty; its other address fields are copied
                                // even when empty.
                                if (!drdr.IsDBNull(18) && Convert.ToString(drdr[18]).Length>0)
                                {
                                    var customerLoc = new Model.tblCustomerLoc
                                    {
                                        strCustName = accountNumber,
                                        strLocName = "Ship To",
                                        strStreet1 = Convert.ToString(drdr[18]),       //Street 1
                                        strStreet2 = Convert.ToString(drdr[19]),       //Street 2
                                        strCity = Convert.ToString(drdr[CL_PROVERSION]),        //City
                                        strProvince = Convert.ToString(drdr[21]),    //Province
                                        strPostal = Convert.ToString(drdr[22]),     //Postal   
                                        strCountry = string.Empty,
                                        decDistance = 0,
                                        strNumber = null
                                    };
                                    _dBContext.Repository<Model.tblCustomerLoc>().Insert(customerLoc);
                                    _dBContext.Save();
                                }

                                count++;
                            }
                            catch (SqlException e)
                            {
                                if (e.Number != 2627)
                                    throw e;
                            }
                            catch (Exception e)
                            {
                                throw e;
                            }
                        }
                        drdr.Close();
                    }


                    // Second pass: tax ids from tCusTxDt with a non-empty sTaxId, joined to
                    // customers through lCustId. A customer with several tax rows is updated once
                    // per row, so the last one read remains in strValueBased.
                    OleDbCommand cmd02 = new OleDbCommand("SELECT tCustomr.sName, tCusTxDt.sTaxId FROM tCustomr INNER JOIN tCusTxDt ON tCustomr.lId = tCusTxDt.lCustId WHERE tCusTxDt.sTaxId <> '' ORDER BY tCustomr.sName", cn);

                    using (OleDbDataReader drdr = cmd02.ExecuteReader())
                    {
                        while (drdr.Read())
                        {
                            // Matches on strCustDesc, the source name, and takes the first match,
                            // so of two customers with the same name only one receives tax ids. No
                            // try wraps this loop; any failure ends the import without Complete.
                            var cusData = _dBContext.Repository<Model.tblCustomer>().Table().Where(c => c.strCustDesc == Convert.ToString(drdr[0])).FirstOrDefault();
                            if (cusData != null)
                            {
                                cusData.strValueBased = Convert.ToString(drdr[1]); //VAT Number
                                _dBContext.Repository<Model.tblCustomer>().Update(cusData);
                                _dBContext.Save();
                            }
                        }
                        drdr.Close();
                    }



                    scope2.Complete();

                    return count;
                }
            }
            catch (Exception em)
            {
                throw em;
            }
            finally
            {
                try
                {
                    if (cn != null)
                    {
                        cn.Close();
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Imports every tVendor row into tblVendor with a generated account number, the given
        /// terms and home currency, and returns how many were inserted. isGL decides whether a
        /// vendor with a default expense account becomes an expense vendor.
        /// </summary>
        public int ImportSimplyVendor(string fileLocation, string vendorTerm, string homeCurrency, bool isGL)
        {
            OleDbConnection cn = null;
            try
            {
                cn = new OleDbConnection(
                      "Provider=Microsoft.Jet.OLEDB.4.0;" +
                       "Persist Security Info=False;" +
                      string.Format("Data Source={0};", fileLocation) +
                      "User ID=winsim;" +
                      "Password=YOUR_PASSWORD;" +
                      string.Format("Jet OLEDB:System Database={0}", fileLocation.Substring(0, fileLocation.Length - 1) + "w"));

                cn.Open();

                using (var scope2 = new TransactionScope())
                {
                    int count = 0;

                    // No join limits this query, so every vendor is read. Name order fixes which
                    // generated number each vendor gets.
                    OleDbCommand cmd = new OleDbCommand("SELECT sName, sStreet1, sStreet2, sCity, sProvState, sPostalZip, sPhone1, sPhone2, sFax, sEmail, fDiscPay, nDiscDay, nNetDay, bEmailForm, bInactive, lAcDefExp, sCntcName FROM tVendor ORDER BY sName", cn);

                    using (OleDbDataReader drdr = cmd.ExecuteReader())
                    {
                        while (drdr.Read())
                        {
                            try
                            {
                                // Numbering follows the customer import: 'ACCT' plus count + 1
                                // padded to five digits, restarting at 'ACCT00001' on each call.
                                var accountNumber = "ACCT";

                                var countNumber = Convert.ToString(count + 1);

                                while (countNumber.Length < 5)
                                {
                                    countNumber = "0" + countNumber;
                                }

                                accountNumber += countNumber;

                                // A vendor is an expense vendor only when isGL is true and
                                // lAcDefExp is non-zero; intExpAcct then holds that number as
                                // text. isGL true with 5200 gives an expense vendor with
                                // intExpAcct '5200'. isGL false, or account 0, gives an inventory
                                // vendor with no expense account.
                                var exDef = Convert.ToDecimal(drdr[15]);
                                var blnExp = (isGL == true && (exDef != 0));

                                // bitInventoryVendor and bitExpenseVendor are always opposite, so
                                // each vendor is exactly one of the two kinds.
                                var vendor = new Model.tblVendor
                                {
                                    strVendName = accountNumber,      //Account Number
                                    strStreet1 = Convert.ToString(drdr[1]) ?? string.Empty,      //Street 1
                                    strStreet2 = Convert.ToString(drdr[2]) ?? string.Empty,      //Street 2
                                    strCity = Convert.ToString(drdr[3]) ?? string.Empty,       //City
                                    strProvince = Convert.ToString(drdr[4]) ?? string.Empty,   //Province
                                    strPostal = Convert.ToString(drdr[5]) ?? string.Empty,    //Postal   
                                    strFax = Convert.ToString(drdr[8]),               //Fax
                                    strEmail = Convert.ToString(drdr[9]),      //EMail                 
                                    strVAT = string.Empty,   //VAT Reg Number             
                                    strCK = string.Empty,    //Company Reg nr         
                                    intDelMethod = (Convert.ToBoolean(drdr[13])) ? 1 : 0, //Pref. Del. Method

                                    bitInventoryVendor = (!blnExp),
                                    bitExpenseVendor = blnExp,
                                    intExpAcct = (blnExp) ? Convert.ToString(exDef) : null,
                                    bitInactive = Convert.ToBoolean(drdr[14]),     //In Active               
                                    strContact = Convert.ToString(drdr[16]),   //Contact
                                    dteSince = DateTime.Today,     //Date           
                                    strVendDesc = Convert.ToString(drdr[0]),     //Vendor Name
                                    strTerm = vendorTerm,     //Terms
                                    strCurrency = homeCurrency    //Currency              
                                };

                                string tel01 = "";
                                string tel02 = "";

                                if (!drdr.IsDBNull(6))
                                {
                                    tel01 = Convert.ToString(drdr[6]);
                                }
                                if (!drdr.IsDBNull(7))
                                {
                                    tel02 = Convert.ToString(drdr[7]);
                                }


                                tel01 = CommonFunctions.StripCharsFromNumber(tel01);
                                tel02 = CommonFunctions.StripCharsFromNumber(tel02);

                                // Same phone rule as for customers: sPhone1 is tested first, and a
                                // second number is kept only when one of the two counts as a cell
                                // number.
                                if (CommonFunctions.IsCellPhonePrefix(tel01))
                                {
                                    vendor.strPhone = tel02;
                                    vendor.strCellPhone = tel01;
                                }
                                else if (CommonFunctions.IsCellPhonePrefix(tel02))
                                {
                                    vendor.strPhone = tel01;
                                    vendor.strCellPhone = tel02;
                                }
                                else
                                {
                                    vendor.strPhone = tel01;
                                    vendor.strCellPhone = string.Empty;
                                }


                                // Vendors have no ship-to or tax-id pass, so this insert and its
                                // Save complete the row.
                                _dBContext.Repository<Model.tblVendor>().Insert(vendor);
                                _dBContext.Save();
                                count++;
                            }
                            catch (SqlException e)
                            {
                                if (e.Number != 2627)
                                    throw e;
                            }
                            catch (Exception e)
                            {
                                throw e;
                            }
                        }
                        drdr.Close();
                    }

                    scope2.Complete();

                    return count;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                try
                {
                    if (cn != null)
                    {
                        cn.Close();
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Imports inventory and service items through the ImportSimplyInv stored procedure, then
        /// their selling prices into tblInvPrice. Returns the number of items processed; price rows
        /// are not counted. category applies to every item. Account sets come from acctSetInv and
        /// acctSetService, or, when isLinkSets is true, from existing sets matched by GL accounts.
        /// </summary>
        public int ImportSimplyInventory(string fileLocation, string category, string acctSetInv, string acctSetService, bool isLinkSets)
        {
            OleDbConnection cn = null;
            try
            {
                cn = new OleDbConnection(
                      "Provider=Microsoft.Jet.OLEDB.4.0;" +
                       "Persist Security Info=False;" +
                      string.Format("Data Source={0};", fileLocation) +
                      "User ID=winsim;" +
                      "Password=YOUR_PASSWORD;" +
                      string.Format("Jet OLEDB:System Database={0}", fileLocation.Substring(0, fileLocation.Length - 1) + "w"));

                cn.Open();
                using (var scope2 = new TransactionScope())
                {
                    int count = 0;
                    // tInvent is read with no filter or order, so inactive items are imported too
                    // and flagged through IsInactive.
                    OleDbCommand cmd = new OleDbCommand("SELECT tInvent.sPartCode, tInvent.sName, tInvent.bService, tInvent.sBuyUnit, tInvent.sStockUnit, tInvent.dBuyRel, tInvent.bInactive, tInvent.lAcNAsset, tInvent.lAcNRev, tInvent.lAcNExp FROM tInvent", cn);
                    using (OleDbDataReader drdr = cmd.ExecuteReader())
                    {
                        while (drdr.Read())
                        {
                            try
                            {
                                var blnService = Convert.ToBoolean(drdr[2]);
                                var buytoStock = Convert.ToDecimal(drdr[5]);

                                // Service items always get a buy-to-stock ratio of 1, as do items
                                // with zero or negative dBuyRel. dBuyRel 12 on a stock item stays
                                // 12, 0 becomes 1, and 12 on a service item becomes 1.
                                if (blnService == true || (buytoStock <= 0))
                                {
                                    buytoStock = 1;
                                }

                                var acctSetLabel = "";

                                // Without linking, every stock item gets acctSetInv and every
                                // service item gets acctSetService, whatever its GL accounts.
                                if (!isLinkSets)
                                {
                                    acctSetLabel = (blnService == true) ? acctSetService : acctSetInv;
                                }
                                else
                                {
                                    // With linking, the set is the first tblAccountSet with the
                                    // same service flag and equal revenue and expense numbers;
                                    // stock items must match the asset number too.
                                    // ImportSimplyAccountSets stored these same columns as text,
                                    // so they compare equal. When nothing matches, FirstOrDefault
                                    // gives null and null is passed as AcctSet.
                                    if (blnService == true)
                                    {
                                        acctSetLabel = _dBContext.Repository<Model.tblAccountSet>().Table().Where(a => a.blnService == blnService && a.intGLRevenue == Convert.ToString(drdr[8]) && a.intGLExpCOGS == Convert.ToString(drdr[9])).Select(a => a.strAcctSet).FirstOrDefault();

                                    }
                                    else
                                    {
                                        acctSetLabel = _dBContext.Repository<Model.tblAccountSet>().Table().Where(a => a.blnService == blnService && a.intGLAsset == Convert.ToString(drdr[7]) && a.intGLRevenue == Convert.ToString(drdr[8]) && a.intGLExpCOGS == Convert.ToString(drdr[9])).Select(a => a.strAcctSet).FirstOrDefault();
                                    }
                                }

                                // The procedure name and parameter list live on the shared
                                // _dBContext, so they are set again for each item. The order is:
                                // procedure name, CreateParameters, one AddParameters per
                                // argument, then GetExecuteSqlCommand builds the call. Parameter
                                // names are passed exactly as spelled here.
                                _dBContext.ProcedureName = "ImportSimplyInv";
                                _dBContext.CreateParameters();
                                _dBContext.AddParameters("PartNumber", Convert.ToString(drdr[0]));
                                _dBContext.AddParameters("Desciption", Convert.ToString(drdr[1]));
                                // Type is the byte value of InvItemTypeEnum.Service or
                                // InvItemTypeEnum.InvItem. MatriXExclusionType is always
                                // MatrixTypesEnum.Web.
                                _dBContext.AddParameters("Type", (blnService == true) ? Convert.ToByte(InvItemTypeEnum.Service) : Convert.ToByte(InvItemTypeEnum.InvItem));
                                _dBContext.AddParameters("Category", category);
                                // BuyUnit and SellUnit are cut from sBuyUnit and sStockUnit with
                                // Substring(0, 15).
                                _dBContext.AddParameters("BuyUnit", Convert.ToString(drdr[3]).Substring(0, 15));
                                _dBContext.AddParameters("SellUnit", Convert.ToString(drdr[4]).Substring(0, 15));
                                _dBContext.AddParameters("BuyToStock", buytoStock);
                                _dBContext.AddParameters("IsInactive", Convert.ToBoolean(drdr[6]));
                                _dBContext.AddParameters("AcctSet", acctSetLabel);
                                _dBContext.AddParameters("MatriXExclusionType", MatrixTypesEnum.Web);
                                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                _dBContext.Save();
                                // count rises once the procedure call and Save succeed; a
                                // duplicate-key skip leaves it unchanged.
                                count++;
                            }
                            catch (SqlException e)
                            {
                                if (e.Number != 2627)
                                    throw e;
                            }
                            catch (Exception e)
                            {
                                throw e;
                            }
                        }
                        drdr.Close();
                    }

                    // Prices are read only where lCurrncyId is 1, one row per item and price list.
                    // The inner joins drop prices whose item or price list is missing. This pass
                    // runs after every item has gone through ImportSimplyInv.
                    OleDbCommand cmd01 = new OleDbCommand("SELECT tInvent.sPartCode, tPrcList.sDesc, tInvPrc.dPrice FROM tPrcList INNER JOIN (tInvent INNER JOIN tInvPrc ON tInvent.lId = tInvPrc.lInventId) ON tPrcList.lId = tInvPrc.lPrcListId WHERE (((tInvPrc.lCurrncyId)=1))", cn);

                    using (OleDbDataReader drdr = cmd01.ExecuteReader())
                    {
                        while (drdr.Read())
                        {
                            try
                            {
                                // strPricelist is the first twenty characters of the source
                                // price-list description. decSelling is the price rounded to four
                                // decimals, so 12.345678 becomes 12.3457.
                                _dBContext.Repository<Model.tblInvPrice>().Insert(new Model.tblInvPrice
                                {
                                    strPartNumber = Convert.ToString(drdr[0]),
                                    strPricelist = Convert.ToString(drdr[1]).Substring(0, 20),
                                    decSelling = Math.Round(Convert.ToDecimal(drdr[2]), 4)
                                });
                                _dBContext.Save();
                            }
                            catch (SqlException e)
                            {
                                if (e.Number != 2627)
                                    throw e;
                            }
                            catch (Exception e)
                            {
                                throw e;
                            }
                        }
                        drdr.Close();
                    }

                    // One Complete covers both the item pass and the price pass, so a failure in
                    // either leaves the scope uncompleted for both.
                    scope2.Complete();
                    return count;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                try
                {
                    if (cn != null)
                    {
                        cn.Close();
                    }
                }
                catch
                {
                }
            }
        }



        /// <summary>
        /// Dispatches on the account's leading digit, cast to AccountTypeEnum, to the class table
        /// for that account type. A digit that matches none of the five types gives eBank. The only
        /// caller has already limited the digit to 1..5.
        /// </summary>
        private AccountClassEnum ConvertSimplyClass(int accountType, int simplyClass)
        {
            switch ((AccountTypeEnum)accountType)
            {
                case AccountTypeEnum.eAsset:
                    return ConvertSimplyAsset(simplyClass);

                case AccountTypeEnum.eLiabilities:
                    return ConvertSimplyLiablility(simplyClass);

                case AccountTypeEnum.eEquity:
                    return ConvertSimplyEquity(simplyClass);

                case AccountTypeEnum.eRevenues:
                    return ConvertSimplyRevenue(simplyClass);

                case AccountTypeEnum.eExpenses:
                    return ConvertSimplyExpense(simplyClass);

                default:
                    return AccountClassEnum.eBank;
            }
        }

        /// <summary>
        /// Asset table: several source values share one class, so 0, 3 and 7 all give eBank. Any
        /// value not listed, such as 15, gives eOtherAsset, as 5, 9, 20, 23, 24 and 27 do.
        /// </summary>
        private AccountClassEnum ConvertSimplyAsset(int SimplyClass)
        {
            switch (SimplyClass)
            {
                case 0:
                    return AccountClassEnum.eBank;

                case 1:
                    return AccountClassEnum.eCurrentAsset;

                case 2:
                    return AccountClassEnum.eDebtsDebtors;

                case 3:
                    return AccountClassEnum.eBank;

                case 4:
                    return AccountClassEnum.eInventory;

                case 5:
                    return AccountClassEnum.eOtherAsset;

                case 6:
                    return AccountClassEnum.eFixedAsset;

                case 7:
                    return AccountClassEnum.eBank;

                case 8:
                    return AccountClassEnum.eFAssetAtCOST;

                case 9:
                    return AccountClassEnum.eOtherAsset;

                case 20:
                    return AccountClassEnum.eOtherAsset;

                case 21:
                    return AccountClassEnum.eEmployeeAdvance;

                case 22:
                    return AccountClassEnum.eDeferredTax;

                case 23:
                    return AccountClassEnum.eOtherAsset;

                case 24:
                    return AccountClassEnum.eOtherAsset;

                case 25:
                    return AccountClassEnum.eEmployeeAdvance;

                case 26:
                    return AccountClassEnum.eFAssetDepreciation;

                case 27:
                    return AccountClassEnum.eOtherAsset;

                default:
                    return AccountClassEnum.eOtherAsset;
            }
        }

        /// <summary>
        /// Liability table: 1 and 2 give eShortTermDebt, and 6 and 24 give eOutstandingInvest. Any
        /// value not listed, such as 10, gives eOtherSpecificLiabilities, as 5, 9, 28 and 29 do.
        /// </summary>
        private AccountClassEnum ConvertSimplyLiablility(int SimplyClass)
        {
            switch (SimplyClass)
            {
                case 0:
                    return AccountClassEnum.eOtherLiabilities;

                case 1:
                    return AccountClassEnum.eShortTermDebt;

                case 2:
                    return AccountClassEnum.eShortTermDebt;

                case 3:
                    return AccountClassEnum.eLongTermDebtLiabilities;

                case 4:
                    return AccountClassEnum.eReturnSales;

                case 5:
                    return AccountClassEnum.eOtherSpecificLiabilities;

                case 6:
                    return AccountClassEnum.eOutstandingInvest;

                case 7:
                    return AccountClassEnum.eOtherLiabilities;

                case 8:
                    return AccountClassEnum.eOtherLiabilities;

                case 9:
                    return AccountClassEnum.eOtherSpecificLiabilities;

                case 20:
                    return AccountClassEnum.eLoanFromGerman;

                case 21:
                    return AccountClassEnum.ePreliminaryExpenses;

                case 22:
                    return AccountClassEnum.eExpenddWithInterestLending;

                case 23:
                    return AccountClassEnum.eOtherLongTermDebt;

                case 24:
                    return AccountClassEnum.eOutstandingInvest;

                case 25:
                    return AccountClassEnum.eOtherLiabilities;

                case 26:
                    return AccountClassEnum.eOtherAccountPayable;

                case 27:
                    return AccountClassEnum.eOtherLiabilities;

                case 28:
                    return AccountClassEnum.eOtherSpecificLiabilities;

                case 29:
                    return AccountClassEnum.eOtherSpecificLiabilities;

                default:
                    return AccountClassEnum.eOtherSpecificLiabilities;
            }
        }

        /// <summary>
        /// Equity table: 1, 2 and 3 all give eRetainedEarnings. Values not listed fall back to
        /// eContributedCapital, the same class as 0.
        /// </summary>
        private AccountClassEnum ConvertSimplyEquity(int SimplyClass)
        {
            switch (SimplyClass)
            {
                case 0:
                    return AccountClassEnum.eContributedCapital;

                case 1:
                    return AccountClassEnum.eRetainedEarnings;

                case 2:
                    return AccountClassEnum.eRetainedEarnings;

                case 3:
                    return AccountClassEnum.eRetainedEarnings;

                case 4:
                    return AccountClassEnum.eCurrentYearNetIncome;

                case 5:
                    return AccountClassEnum.ePriorYearNetIncome;

                case 6:
                    return AccountClassEnum.ePastYearNetIncome;

                case 7:
                    return AccountClassEnum.eActualCapital;

                case 8:
                    return AccountClassEnum.eDividend;

                case 20:
                    return AccountClassEnum.eDisagreementItemToward;

                default:
                    return AccountClassEnum.eContributedCapital;
            }
        }

        /// <summary>
        /// Revenue table: 20 and 22 give eOtherOperatingIncome, and 23 and 24 give
        /// eInterestDividend. Any value not listed, such as 2, gives eOtherSalesIncome, the same as
        /// 21.
        /// </summary>
        private AccountClassEnum ConvertSimplyRevenue(int SimplyClass)
        {
            switch (SimplyClass)
            {
                case 0:
                    return AccountClassEnum.eSales;

                case 1:
                    return AccountClassEnum.eOtherIncome;

                case 20:
                    return AccountClassEnum.eOtherOperatingIncome;

                case 21:
                    return AccountClassEnum.eOtherSalesIncome;

                case 22:
                    return AccountClassEnum.eOtherOperatingIncome;

                case 23:
                    return AccountClassEnum.eInterestDividend;

                case 24:
                    return AccountClassEnum.eInterestDividend;

                default:
                    return AccountClassEnum.eOtherSalesIncome;
            }
        }

        /// <summary>
        /// Expense table: 27 and 28 both give eClosingEntries, and values not listed fall back to
        /// eAdjustingEntries, the same as 26. It is reached only for accounts whose group code is
        /// below eExpense; the others get class 999 without any table lookup.
        /// </summary>
        private AccountClassEnum ConvertSimplyExpense(int SimplyClass)
        {
            switch (SimplyClass)
            {
                case 0:
                    return AccountClassEnum.eOtherOperatingCharge;

                case 1:
                    return AccountClassEnum.eFixedCosts;

                case 2:
                    return AccountClassEnum.eAdmAndRetail;

                case 3:
                    return AccountClassEnum.eCorporationTax;

                case 20:
                    return AccountClassEnum.eExchangeDifference;

                case 21:
                    return AccountClassEnum.eOtherTaxesInclDutiesDuties;

                case 22:
                    return AccountClassEnum.ePhoneNetFees;

                case 23:
                    return AccountClassEnum.eInterestCosts;

                case 24:
                    return AccountClassEnum.eNonOperatingCosts;

                case 25:
                    return AccountClassEnum.eOtherExpenses;

                case 26:
                    return AccountClassEnum.eAdjustingEntries;

                case 27:
                    return AccountClassEnum.eClosingEntries;

                case 28:
                    return AccountClassEnum.eClosingEntries;

                default:
                    return AccountClassEnum.eAdjustingEntries;
            }
        }
    }
}
