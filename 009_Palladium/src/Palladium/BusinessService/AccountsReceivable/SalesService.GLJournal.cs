/*
 * Builds, posts and commits a general-ledger journal for a sales document, and returns the journal
 * number it was given. SetupGLJournalEntry and SetupGLJournalEntryReq work out the customer
 * description, the department and the AR account, and create a GLEntry header. ShouldAccrueCost
 * then picks one of two posting paths. The first is a delivery-advice cost accrual that posts
 * COGS, revenue, delivery advice and AR for each sales line. The second copies the lines the
 * InvEntry already holds. Each path adds tax lines, loads the linked accounts for the current year
 * to build a GLEntryHelperEntity, and commits through uCommit; if those accounts fail to load,
 * nothing is committed and 0 is returned.
 */
using Palladium.BusinessService.ControlPanel;
using Palladium.BusinessService.HelperService;
using Palladium.Common;
using Palladium.Common.Enums;
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;
using Palladium.Entities.Inventory;
using Palladium.Model;
using Palladium.Model.DBContext;
using NorreLio.Obberen.Common;
using NorreLio.Obberen.Common.Tax;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace Palladium.BusinessService.AccountsReceivable
{
    public partial class SalesService : BaseService
    {
        /// <summary>
        /// Selects the posting path for a normal sale. The customer AR account is passed only to
        /// the accrual path; the inventory path takes its accounts from the InvEntry lines.
        /// </summary>
        private long SetupGLJournalEntry(SalesHelperEntity salesHelper, InvEntry invEntry)
        {
            try
            {
                var customerName = GetCustomerDesc(salesHelper.CustName);
                var department = GetDepartment(salesHelper);
                var customerDepartment = GetCustomerDepartment(salesHelper.CustName);
                // For cash sales or IS-term sales, a missing selected department (0) falls back to
                // the customer's default department. For example, if nothing is selected and the
                // customer's department is 12, the journal uses 12. On-account sales that are not
                // IS-term keep the selected value, even when it is 0.
                department = !salesHelper.IsOnAccount || salesHelper.IsISTerm ? (department == 0 ? customerDepartment : department) : department;

                var glEntryJournal = CreateGLEntryJournal(salesHelper, customerName, department);
                string arAccountNumber = GetCustomerARAccount(salesHelper.CustName, glEntryJournal.LinkedAccounts.AR);
                string depositsAccountNumber = GetCustomerDepositsAccount(salesHelper.CustName, glEntryJournal.LinkedAccounts.Deposits);

                var journalEntryNumber = 0L;

                // The accrual path is taken only when ShouldAccrueCost is true; every other sale
                // posts the lines prepared by the InvEntry.
                if (ShouldAccrueCost(salesHelper))
                {
                    journalEntryNumber = ProcessCostAccrual(salesHelper, invEntry, department, glEntryJournal, arAccountNumber);
                }
                else
                {
                    journalEntryNumber = ProcessInventoryEntries(salesHelper, invEntry, department, glEntryJournal);
                }

                return journalEntryNumber;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Same setup as SetupGLJournalEntry, except that the accrual branch calls
        /// ProcessCostAccrualReq. That method posts AR to the linked AR account, so the customer AR
        /// account resolved here is not passed on.
        /// </summary>
        private long SetupGLJournalEntryReq(SalesHelperEntity salesHelper, InvEntry invEntry)
        {
            try
            {
                var customerName = GetCustomerDesc(salesHelper.CustName);
                var department = GetDepartment(salesHelper);
                var customerDepartment = GetCustomerDepartment(salesHelper.CustName);
                department = !salesHelper.IsOnAccount || salesHelper.IsISTerm ? (department == 0 ? customerDepartment : department) : department;

                var glEntryJournal = CreateGLEntryJournal(salesHelper, customerName, department);
                string arAccountNumber = GetCustomerARAccount(salesHelper.CustName, glEntryJournal.LinkedAccounts.AR);
                string depositsAccountNumber = GetCustomerDepositsAccount(salesHelper.CustName, glEntryJournal.LinkedAccounts.Deposits);

                var journalEntryNumber = 0L;

                if (ShouldAccrueCost(salesHelper))
                {
                    journalEntryNumber = ProcessCostAccrualReq(salesHelper, invEntry, department, glEntryJournal);
                }
                else
                {
                    journalEntryNumber = ProcessInventoryEntries(salesHelper, invEntry, department, glEntryJournal);
                }

                return journalEntryNumber;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Posts four entries for each sales line that is not type 5, adds VAT, and commits once.
        /// Unlike the other two paths, it adds no payment entries and does not commit inventory
        /// transactions.
        /// </summary>
        private long ProcessCostAccrual(SalesHelperEntity salesHelper, InvEntry invEntry, int department, GLEntry glEntryJournal, string arAccountNumber)
        {
            var journalEntryNumber = 0L;
            var costAmount = 0.00M;

            for (int index = 0; index < salesHelper.SalesEntities.Count; index++)
            {
                var salesEntity = salesHelper.SalesEntities[index];
                // Type 5 lines are skipped entirely here, so they produce no COGS, revenue or AR
                // postings.
                if (salesEntity.Type == 5)
                    continue;

                // Only type 1 lines carry a cost, equal to StockQty times Cost rounded to two
                // places. For example, 3 × 4.333 = 12.999 becomes 13.00. Every other type posts a
                // zero cost.
                if (salesEntity.Type == 1)
                    costAmount = Math.Round(Convert.ToDecimal(salesEntity.StockQty) * Convert.ToDecimal(salesEntity.Cost), 2);
                else
                    costAmount = 0.00M;

                var varianceAccount = GetVarianceAccount(salesEntity.Location, salesEntity.Number);
                string revenueAccount = varianceAccount.GLRevenue;
                string cogsAccount = varianceAccount.GLExpCOGS;

                var totalAmount = salesEntity.Amount;
                // AR gets the line's tax on top of the amount only when the tax is not already
                // included in the price. For example, Amount 100 with 15 of excluded tax posts 115
                // to AR, while revenue stays at 100.
                if (salesEntity.TaxObject != null && !((clTaxLine)salesEntity.TaxObject).ReturnTaxIncluded())
                    totalAmount += salesEntity.Tax;

                string conversionComment = "DA Conversion " + salesEntity.DADocNum;

                // Judging by the credit flags passed to AddEntry, COGS and AR are debited and
                // revenue and delivery advice are credited, so the two cost postings offset each
                // other. Home-currency sales post the amounts as they stand. When adjusting a
                // foreign DA, only revenue and AR are multiplied by ExchangeValue and the cost
                // stays unconverted. Other foreign sales convert all four amounts.
                if (!salesHelper.IsForeign)
                {
                    glEntryJournal.AddEntry(cogsAccount, costAmount, false, salesEntity.DADocNum, department, 0.00M, "", false, "", 0.00M);
                    glEntryJournal.AddEntry(revenueAccount, salesEntity.Amount, true, salesEntity.DADocNum, department, 0.00M, "", false, "", 0.00M);
                    glEntryJournal.AddEntry(glEntryJournal.LinkedAccounts.DeliveryAdvice, costAmount, true, conversionComment, department, 0.00M, "", false, "", 0.00M);
                    glEntryJournal.AddEntry(arAccountNumber, totalAmount, false, salesHelper.DocumentNumber, department, 0.00M, "", false, "", 0.00M);
                }
                else if (salesHelper.IsAdjustingDA)
                {
                    glEntryJournal.AddEntry(cogsAccount, costAmount, false, salesEntity.DADocNum, department, 0.00M, "", false, "", 0.00M);
                    glEntryJournal.AddEntry(revenueAccount, salesEntity.Amount * salesHelper.ExchangeValue, true, salesEntity.DADocNum, department, 0.00M, "", false, "", 0.00M);
                    glEntryJournal.AddEntry(glEntryJournal.LinkedAccounts.DeliveryAdvice, costAmount, true, conversionComment, department, 0.00M, "", false, "", 0.00M);
                    glEntryJournal.AddEntry(arAccountNumber, totalAmount * salesHelper.ExchangeValue, false, salesHelper.DocumentNumber, department, 0.00M, "", false, "", 0.00M);
                }
                else
                {
                    glEntryJournal.AddEntry(cogsAccount, costAmount * salesHelper.ExchangeValue, false, salesEntity.DADocNum, department, 0.00M, "", false, "", 0.00M);
                    glEntryJournal.AddEntry(revenueAccount, salesEntity.Amount * salesHelper.ExchangeValue, true, salesEntity.DADocNum, department, 0.00M, "", false, "", 0.00M);
                    glEntryJournal.AddEntry(glEntryJournal.LinkedAccounts.DeliveryAdvice, costAmount * salesHelper.ExchangeValue, true, conversionComment, department, 0.00M, "", false, "", 0.00M);
                    glEntryJournal.AddEntry(arAccountNumber, totalAmount * salesHelper.ExchangeValue, false, salesHelper.DocumentNumber, department, 0.00M, "", false, "", 0.00M);
                }
            }

            // VAT is added once, after all the lines, so the tax credits balance the tax part of
            // the AR debits.
            AddGLEntryForVAT(salesHelper, glEntryJournal, department);

            // Linked accounts are loaded for the current year's start date. If GetAllAccounts
            // returns false, the journal is never committed and this method returns 0.
            var linkedAccounts = new LinkedAccountForSetUpGLService(_mSysVariablesEntity.dteCurrentYearBegan, "");
            if (linkedAccounts.GetAllAccounts())
            {
                var glEntryHelper = new GLEntryHelperEntity
                {
                    LinkedAcctTrans_CurrentEarnings = linkedAccounts.CurrentEarnings,
                    LinkedAcctTrans_DeliveryAdvice = linkedAccounts.DeliveryAdvice,
                    LinkedAcctCY_CurrentEarnings = salesHelper.GLHelper.LinkedAcctCY_CurrentEarnings,
                    LinkedAcctCY_RetainedEarnings = salesHelper.GLHelper.LinkedAcctCY_RetainedEarnings
                };
                if (linkedAccounts.CurrencyExchange != null)
                    glEntryHelper.LinkedAcctTrans_CurrencyExchange = linkedAccounts.CurrencyExchange;

                // Commits with the second flag false, while the other two paths pass true. The
                // journal number is read only after the commit.
                glEntryJournal.uCommit(glEntryHelper, false, false, 0L, false, 0.00M);
                journalEntryNumber = glEntryJournal.RETURNTransJournalNumber;
            }

            return journalEntryNumber;
        }

        /// <summary>
        /// Cost comes from moving-average stock data instead of the line's own cost. Amounts post
        /// in home currency, and AR goes to the linked AR account rather than the customer's.
        /// Returns 0 when nothing is posted or the linked accounts never load.
        /// </summary>
        private long ProcessCostAccrualReq(SalesHelperEntity salesHelper, InvEntry invEntry, int department, GLEntry glEntryJournal)
        {
            var journalEntryNumber = 0L;
            var costAmount = 0.00M;

            for (int index = 0; index < salesHelper.SalesEntities.Count; index++)
            {
                var salesEntity = salesHelper.SalesEntities[index];
                // The return value of GetDAAmount is not used here.
                GetDAAmount(salesEntity.DADocNum, salesEntity.LineNumber);

                var onHand = 0.00M;
                var stockValue = 0.00M;
                var lastPurchaseUnitPrice = 0.00M;
                var buyToStock = 0.00M;

                // When several rows come back, each one overwrites the previous values, so the
                // last row decides on-hand, stock value, last purchase price and buy-to-stock.
                // With no rows, all four stay at 0.
                var extData = new ObservableCollection<GetInvInvExtDataEntity>(GetDataFromInvInvExt(salesEntity.Number, salesEntity.Location));
                if (extData != null && extData.Count > 0)
                {
                    foreach (GetInvInvExtDataEntity data in extData)
                    {
                        onHand = data.OnHand;
                        stockValue = data.Value;
                        lastPurchaseUnitPrice = data.LastPPUnit;
                        buyToStock = data.BuyToStock;
                    }
                }

                bool allowNegativeMovingAverage = _dataIntegrityService.GetNegInvMovingAvg();
                var inventory = GetInventoryDataForPartNumber(salesEntity.Number, salesEntity.Unit);

                var unitCostPrice = 0.00M;
                // The inventory record's last purchase unit price only decides whether the COG
                // fallback is tried. That fallback value is used below only when it is non-zero,
                // which isCostOfGoods records.
                if (inventory != null)
                    unitCostPrice = inventory.LastPPUnit;

                bool isCostOfGoods = false;
                if (unitCostPrice == 0)
                {
                    unitCostPrice = GetCOG(salesEntity.Number, salesEntity.Location);
                    if (unitCostPrice != 0)
                        isCostOfGoods = true;
                }

                var averageCost = 0.00M;
                // With stock on hand, the unrounded moving average is stock value divided by
                // on-hand. For example, 500 / 40 = 12.5.
                if (onHand != 0)
                {
                    averageCost = stockValue / onHand;
                }
                else
                {
                    // With no stock on hand, cost is the chosen unit price divided by buyToStock,
                    // rounded to two places. For example, 24 / 12 = 2.00. A buyToStock of 0 throws
                    // DivideByZeroException, which the catch turns into a cost of 0.
                    try
                    {
                        averageCost = isCostOfGoods ? Math.Round(unitCostPrice / buyToStock, 2) : Math.Round(lastPurchaseUnitPrice / buyToStock, 2);
                    }
                    catch
                    {
                        averageCost = 0.00M;
                    }
                }

                // Costs the line's stock quantity at the average. The check below compares on-hand
                // against Qty, not StockQty.
                costAmount = Math.Round(averageCost * salesEntity.StockQty, 2);
                // When the sale would take on-hand below zero and negative moving averages are
                // off, the cost is capped at the whole stock value. For example, with on-hand 5,
                // Qty 8 and stock value 60, the cost becomes 60.
                if (onHand - salesEntity.Qty < 0 && !allowNegativeMovingAverage)
                    costAmount = stockValue;

                var varianceAccount = GetVarianceAccount(salesEntity.Location, salesEntity.Number);
                string revenueAccount = varianceAccount.GLRevenue;
                string cogsAccount = varianceAccount.GLExpCOGS;

                var totalAmount = salesEntity.Amount;
                if (salesEntity.TaxObject != null && !((clTaxLine)salesEntity.TaxObject).ReturnTaxIncluded())
                    totalAmount += salesEntity.Tax;

                // Rounds again because the capped stock value may carry more than two decimal
                // places.
                costAmount = Math.Round(costAmount, 2);

                // The delivery-advice comment is filled from a shared template, with any
                // apostrophes removed from the DA document number.
                string conversionComment = string.Format(Palladium.Common.Shared.SystemVariables.CommentReq, salesEntity.DADocNum.Replace("'", ""));

                // Every amount here posts in home currency, whatever IsForeign says. AR goes to
                // the journal's linked AR account, with the DA document number as the reference
                // instead of the sales document number.
                glEntryJournal.AddEntry(cogsAccount, costAmount, false, salesEntity.DADocNum, department, 0.00M, "", false, "", 0.00M);
                glEntryJournal.AddEntry(revenueAccount, salesEntity.Amount, true, salesEntity.DADocNum, department, 0.00M, "", false, "", 0.00M);
                glEntryJournal.AddEntry(glEntryJournal.LinkedAccounts.DeliveryAdvice, costAmount, true, conversionComment, department, 0.00M, "", false, "", 0.00M);
                glEntryJournal.AddEntry(glEntryJournal.LinkedAccounts.AR, totalAmount, false, salesEntity.DADocNum, department, 0.00M, "", false, "", 0.00M);
            }

            AddGLEntryForVAT(salesHelper, glEntryJournal, department);
            // Payment entries are added after VAT and before the commit, so they belong to the
            // same journal.
            AddGLEntryForPayment(salesHelper, glEntryJournal, department);

            var linkedAccounts = new LinkedAccountForSetUpGLService(_mSysVariablesEntity.dteCurrentYearBegan, "");
            if (linkedAccounts.GetAllAccounts())
            {
                var glEntryHelper = new GLEntryHelperEntity
                {
                    LinkedAcctTrans_CurrentEarnings = linkedAccounts.CurrentEarnings,
                    LinkedAcctTrans_DeliveryAdvice = linkedAccounts.DeliveryAdvice,
                    LinkedAcctCY_CurrentEarnings = salesHelper.GLHelper.LinkedAcctCY_CurrentEarnings,
                    LinkedAcctCY_RetainedEarnings = salesHelper.GLHelper.LinkedAcctCY_RetainedEarnings
                };
                if (linkedAccounts.CurrencyExchange != null)
                    glEntryHelper.LinkedAcctTrans_CurrencyExchange = linkedAccounts.CurrencyExchange;

                // The journal is committed first so that its number can be stamped on the
                // inventory transactions committed next. Neither commit happens if the linked
                // accounts fail to load.
                glEntryJournal.uCommit(glEntryHelper, true, false, 0L, false, 0.00M);
                journalEntryNumber = glEntryJournal.RETURNTransJournalNumber;
                invEntry.uCommitInvTrans(journalEntryNumber, InvTrackingModuleTypesEnum.Sales, salesHelper.DocumentNumber, salesHelper.CustName, salesHelper.UserName, false, false, false);
            }

            return journalEntryNumber;
        }

        /// <summary>
        /// Copies the revenue, expense and variance postings of every InvEntry line, each with its
        /// own credit flag and with the sales document number as reference. Asset postings are
        /// added only when stock is integrated, that is, when PL_NonIntegratedStock is false.
        /// </summary>
        private long ProcessInventoryEntries(SalesHelperEntity salesHelper, InvEntry invEntry, int department, GLEntry glEntryJournal)
        {
            var journalEntryNumber = 0L;

            for (int index = 0; index <= invEntry.EntriesCount - 1; index++)
            {
                var entryLine = invEntry.Entries(index);
                glEntryJournal.AddEntry(entryLine.RevenueAccount, entryLine.AmountRevenue, entryLine.AmountRevenueIsCredit, salesHelper.DocumentNumber, department, 0.00M, "", false, "", 0.00M);
                glEntryJournal.AddEntry(entryLine.ExpenseAccount, entryLine.AmountExp, entryLine.AmountExpIsCredit, salesHelper.DocumentNumber, department, 0.00M, "", false, "", 0.00M);
                glEntryJournal.AddEntry(entryLine.VarianceAccount, entryLine.AmountVariance, entryLine.AmountVarianceIsCredit, salesHelper.DocumentNumber, department, 0.00M, "", false, "", 0.00M);
                if (!salesHelper.PL_NonIntegratedStock)
                    glEntryJournal.AddEntry(entryLine.AssetAccount, entryLine.AmountAsset, entryLine.AmountAssetIsCredit, salesHelper.DocumentNumber, department, 0.00M, "", false, "", 0.00M);
            }

            AddGLEntryForVAT(salesHelper, glEntryJournal, department);

            // Company settings are reloaded into _mSysVariablesEntity before the year start date
            // is read, so later calls on this service also see the refreshed settings.
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
            var linkedAccounts = new LinkedAccountForSetUpGLService(_mSysVariablesEntity.dteCurrentYearBegan, "");
            bool accountsLoaded = linkedAccounts.GetAllAccounts();
            // The linked AR account is stored on the helper before the payment entries are added,
            // whether or not GetAllAccounts succeeded.
            salesHelper.GlLinkedAccountAR = linkedAccounts.AR;

            // Payment entries are added even when the accounts failed to load, but in that case
            // the journal is never committed.
            AddGLEntryForPayment(salesHelper, glEntryJournal, department);

            if (accountsLoaded)
            {
                var glEntryHelper = new GLEntryHelperEntity();
                glEntryHelper.LinkedAcctTrans_CurrentEarnings = linkedAccounts.CurrentEarnings;
                // Any exception raised while copying these optional accounts is swallowed, so the
                // helper simply keeps whatever it already held for them.
                try
                {
                    if (linkedAccounts.DeliveryAdvice != null)
                        glEntryHelper.LinkedAcctTrans_DeliveryAdvice = linkedAccounts.DeliveryAdvice;
                    if (linkedAccounts.CurrencyExchange != null)
                        glEntryHelper.LinkedAcctTrans_CurrencyExchange = linkedAccounts.CurrencyExchange;
                }
                catch
                {
                }
                glEntryHelper.LinkedAcctCY_CurrentEarnings = salesHelper.GLHelper.LinkedAcctCY_CurrentEarnings;
                glEntryHelper.LinkedAcctCY_RetainedEarnings = salesHelper.GLHelper.LinkedAcctCY_RetainedEarnings;

                glEntryJournal.uCommit(glEntryHelper, true, false, 0L, false, 0.00M);
                journalEntryNumber = glEntryJournal.RETURNTransJournalNumber;
                // The inventory transactions are committed under the journal number just assigned,
                // tagged as sales along with the document, customer and user.
                invEntry.uCommitInvTrans(journalEntryNumber, InvTrackingModuleTypesEnum.Sales, salesHelper.DocumentNumber, salesHelper.CustName, salesHelper.UserName, false, false, false);
            }

            return journalEntryNumber;
        }

        /// <summary>
        /// Runs the GetVarianceAccount stored procedure for the location and part, and returns the
        /// first row, or null when there are none. Callers read GLRevenue and GLExpCOGS from the
        /// result directly.
        /// </summary>
        private VarianceAccountEntity GetVarianceAccount(string location, string partNumber)
        {
            _dBContext.ProcedureName = "GetVarianceAccount";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("InvLocation", location);
            _dBContext.AddParameters("PartNumber", partNumber);
            return _dBContext.ExecWithStoreProcedure<VarianceAccountEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        /// <summary>
        /// Looks up the first customer whose name matches exactly and returns its description,
        /// which feeds the journal comment "name - description".
        /// </summary>
        private string GetCustomerDesc(string custName)
        {
            return _dBContext.Repository<tblCustomer>().Table().FirstOrDefault(c => c.strCustName == custName).strCustDesc;
        }

        /// <summary>
        /// The department code is the first four characters of the selected department text, parsed
        /// as a 16-bit integer. For example, "0012 - Sales" gives 12. It returns 0 unless an entry
        /// other than index 0 is selected, the text is not null and departments are enabled. Text
        /// shorter than four characters or not numeric throws.
        /// </summary>
        private int GetDepartment(SalesHelperEntity salesHelper)
        {
            if (salesHelper.SelectedDepartmentIndex != 0 && salesHelper.SelectedDepartment != null && salesHelper.PL_DepartmentsEnabled)
            {
                return Convert.ToInt16(salesHelper.SelectedDepartment.Substring(0, 4));
            }
            return 0;
        }

        /// <summary>
        /// Returns the matching customer's department, or 0 when there is no such customer or its
        /// department is null.
        /// </summary>
        private int GetCustomerDepartment(string custName)
        {
            return _dBContext.Repository<tblCustomer>().Table().Where(x => x.strCustName == custName).Select(x => x.intDept).FirstOrDefault() ?? 0;
        }

        /// <summary>
        /// Creates the journal header using the sale's date, currency and exchange rate, tags it as
        /// a customers-and-sales invoice journal, and sets its source to the sales document number.
        /// </summary>
        private GLEntry CreateGLEntryJournal(SalesHelperEntity salesHelper, string customerName, int department)
        {
            var glEntryJournal = new GLEntry(salesHelper.JournalDate, salesHelper.CustomerCurrencyCode, salesHelper.ExchangeValue, false, salesHelper.UserName);
            glEntryJournal.CallingModule = GLEntry.JournalModule.aecjm_CustomersAndSales;
            glEntryJournal.BankReconTransType = GLEntry.BankReconTransTransactionTypes.Sales;
            glEntryJournal.BankReconType = GLEntry.BankReconTransModuleTypes.Customer;
            glEntryJournal.CustVendGenInvID = salesHelper.CustName;
            glEntryJournal.EntryType = GLEntry.JournalEntryType.aecjet_SalesInvoices;
            glEntryJournal.PayType = GLEntry.JournalEntryPayType.Unclassifed;
            glEntryJournal.Comment = salesHelper.CustName + " - " + customerName;
            glEntryJournal.Source = salesHelper.DocumentNumber;

            return glEntryJournal;
        }

        /// <summary>
        /// A customer-specific AR account takes priority. An empty or whitespace-only result falls
        /// back to the linked default.
        /// </summary>
        private string GetCustomerARAccount(string custName, string defaultARAccount)
        {
            string arAccountNumber = new GLEntryService().GetARAccount(custName);
            return !string.IsNullOrWhiteSpace(arAccountNumber) ? arAccountNumber : defaultARAccount;
        }

        /// <summary>
        /// Same fallback rule as the AR lookup, applied to the deposits account.
        /// </summary>
        private string GetCustomerDepositsAccount(string custName, string defaultDepositsAccount)
        {
            string depositsAccountNumber = new GLEntryService().GetDepositAccount(custName);
            return !string.IsNullOrWhiteSpace(depositsAccountNumber) ? depositsAccountNumber : defaultDepositsAccount;
        }

        /// <summary>
        /// Accrual needs DAAccrualType 0 and one of two conditions: a DA conversion in progress, or
        /// a document number not starting with "CN" while the class's dADocNumber field starts with
        /// "DA-". For example, "INV-100" with "DA-7" accrues, while "CN-5" accrues only while
        /// converting.
        /// </summary>
        private bool ShouldAccrueCost(SalesHelperEntity salesHelper)
        {
            return salesHelper.DAAccrualType == 0 && (salesHelper.IsConvertingDA || (!salesHelper.DocumentNumber.StartsWith("CN") && !string.IsNullOrEmpty(dADocNumber) && dADocNumber.StartsWith("DA-")));
        }

        /// <summary>
        /// Posts one entry per non-zero tax detail line of each taxed item, unless tax is not set
        /// up. A positive amount is credited and a negative amount is debited, each posted as an
        /// absolute value.
        /// </summary>
        private void AddGLEntryForVAT(SalesHelperEntity salesHelper, GLEntry glEntryJournal, int department)
        {
            var linkedAccountNumber = string.Empty;
            var taxAmount = 0.00M;
            var taxAmountDisplayed = 0.00M;

            foreach (SalesEntity item in salesHelper.SalesEntities)
            {
                if (item.TaxObject != null && !salesHelper.TaxNotSetup)
                {
                    var taxCalcClass = (clTaxLine)item.TaxObject;

                    for (int i = 0; i < taxCalcClass.Count; i++)
                    {
                        // For discount-tax items, the item's own Tax is used only when
                        // RoundingAmount is 0, and 0 otherwise. All other items use the amount
                        // calculated for each detail line.
                        taxAmountDisplayed = item.IsDiscountTAX ? (salesHelper.RoundingAmount == 0 ? item.Tax : 0) : taxCalcClass.get_DetailLine(i).ReturnTaxAmount();

                        if (string.IsNullOrEmpty(linkedAccountNumber))
                            linkedAccountNumber = taxCalcClass.get_DetailLine(i).LinkedAccount;


                        if (taxAmountDisplayed != 0)
                        {
                            // Home-currency sales and Req conversions post the tax as it stands.
                            // Other foreign sales post the converted amount rounded to two places
                            // and pass the unconverted amount as the last argument. For example,
                            // 7.5 × 1.3333 = 9.99975 posts as 10.00, with 7.5 passed alongside.
                            if (!salesHelper.IsForeign || salesHelper.IsConvertingReq)
                                glEntryJournal.AddEntry(taxCalcClass.get_DetailLine(i).LinkedAccount, Math.Abs(taxAmountDisplayed), (taxAmountDisplayed > 0) ? true : false, salesHelper.DocumentNumber, department, 0.00M, "", false, "", 0.00M);
                            else
                                glEntryJournal.AddEntry(taxCalcClass.get_DetailLine(i).LinkedAccount, Math.Abs(Math.Round(taxAmountDisplayed * salesHelper.ExchangeValue, 2)), (taxAmountDisplayed > 0) ? true : false, salesHelper.DocumentNumber, department, Math.Abs(taxAmountDisplayed));
                        }
                        taxAmount += taxAmountDisplayed;
                    }

                    // For webstore API calls, type 5 discount-tax lines with non-zero tax also
                    // post that tax to the account named by the line's Number, converted the same
                    // way for foreign sales.
                    if (SharedConstants.IsWebstoreApiCall && item.Type == 5 && item.IsDiscountTAX && item.Tax != 0)
                    {
                        taxAmountDisplayed = item.Tax;

                        if (!salesHelper.IsForeign)
                            glEntryJournal.AddEntry(item.Number, Math.Abs(item.Tax), (taxAmountDisplayed > 0) ? true : false, salesHelper.DocumentNumber, department, 0.00M, "", false, "", 0.00M);
                        else
                            glEntryJournal.AddEntry(item.Number, Math.Abs(Math.Round(taxAmountDisplayed * salesHelper.ExchangeValue, 2)), (taxAmountDisplayed > 0) ? true : false, salesHelper.DocumentNumber, department, Math.Abs(taxAmountDisplayed));
                    }
                }
            }
        }

    }
}
