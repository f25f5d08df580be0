/*
 * Splits each journal line's amount across its allocation entries by percentage and checks the
 * result before posting; it also works out signed amounts for journal entries. Centers holds one
 * CenterLines per journal line. Each CenterLines carries an account type, the line's total in the
 * matching Asset, Liability, Revenue or Expense field, and a list of CenterLineEntity allocations
 * with Percent and Amount. Centers.CalcAmountsInEachObject fills every allocation's Amount.
 * CheckGoodToGoUNSAFE then throws on the first line that has no allocations, does not add up to
 * its total, or has a zero amount. JournalEntry stands apart: it turns an unsigned amount and a
 * credit flag into a signed figure by account type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Entities;
using Palladium.Common.Enums;

namespace Palladium.Common.Helpers
{
    public class Centers
    {
        /// <summary>
        /// Recreates the list if the public field was set to null, so lines can still be added
        /// after it is cleared.
        /// </summary>
        internal void Add(CenterLines CenterObject)
        {
            if (CenterLinesList == null)
            {
                CenterLinesList = new List<CenterLines>();
            }
            CenterLinesList.Add(CenterObject);
        }

        /// <summary>
        /// Returns the first line whose JournalLineNo equals the argument, or null when none
        /// matches; the Int32 field is widened to Int64 for the comparison. Unlike Add, this does
        /// not guard a null list, so Where throws ArgumentNullException if CenterLinesList was set
        /// to null.
        /// </summary>
        public CenterLines LineByJournal(Int64 journalLine)
        {
            return CenterLinesList.Where(c => c.JournalLineNo == journalLine).FirstOrDefault();
        }

        public List<CenterLines> CenterLinesList = new List<CenterLines>();

        /// <summary>
        /// Stops at the first failing line and check, in this order: allocations present, then
        /// expense, revenue, asset and liability totals, then zero amounts. Only the total that
        /// matches a line's AccountType is really compared, because the other three balance checks
        /// return true. A null or empty collection throws InvalidOperationException, and each
        /// per-line failure throws InvalidUserOperationException naming the journal line number.
        /// </summary>
        public void CheckGoodToGoUNSAFE()
        {
            try
            {
                if (CenterLinesList == null || CenterLinesList.Count == 0)
                {
                    throw new InvalidOperationException("No Journal Lines were found to process.");
                }
                foreach (CenterLines centerline in CenterLinesList)
                {
                    if (centerline.Count() == 0)
                    {
                        throw new InvalidUserOperationException("Journal Line number " + Convert.ToString(centerline.JournalLineNo) + " has no allocations associated with it.");
                    }
                    if (!centerline.ExpenseBalances())
                    {
                        throw new InvalidUserOperationException("Journal Line number " + Convert.ToString(centerline.JournalLineNo) + " amounts do not match total Expense.");
                    }
                    if (!centerline.RevenueBalances())
                    {
                        throw new InvalidUserOperationException("Journal Line number " + Convert.ToString(centerline.JournalLineNo) + " amounts do not match total Revenue.");
                    }
                    if (!centerline.AssetBalances())
                    {
                        throw new InvalidUserOperationException("Journal Line number " + Convert.ToString(centerline.JournalLineNo) + " amounts do not match total Assets.");
                    }
                    if (!centerline.LiabilityBalances())
                    {
                        throw new InvalidUserOperationException("Journal Line number " + Convert.ToString(centerline.JournalLineNo) + " amounts do not match total Liabilities.");
                    }
                    // Runs after the totals checks, so a line whose allocations sum correctly is
                    // still rejected if any single allocation is 0, e.g. percents 100 and 0.
                    if (centerline.HasZeroBalances())
                    {
                        throw new InvalidUserOperationException("Journal Line number " + Convert.ToString(centerline.JournalLineNo) + " has amounts that are zero.");
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// After this runs, each line that has at least one allocation has amounts summing exactly
        /// to its total for the four handled account types, so the balance checks in
        /// CheckGoodToGoUNSAFE then pass.
        /// </summary>
        public void CalcAmountsInEachObject()
        {
            foreach (CenterLines centerline in CenterLinesList)
            {
                CenterLines centerobj = new CenterLines();
                centerline.CalcAmountsInEachObject();
            }
        }
    }

    /// <summary>
    /// One journal line and its allocations. AccountType picks which of Asset, Liability, Revenue
    /// or Expense is the line's total; the split and balance methods read no other total.
    /// </summary>
    public class CenterLines
    {
        public CenterLines()
        {
            CenterLineList = new List<CenterLineEntity>();
        }
        public Int32 JournalLineNo;
        public string AcctNumber;
        public string AcctDescription;
        public AccountTypeEnum AccountType;
        public decimal Asset;
        public decimal Liability;
        public decimal Revenue;
        public decimal Expense;        
        /// <summary>
        /// Percent is the input share and Amount is written by CalcAmountsInEachObject; Add and the
        /// checks tolerate this field being set to null.
        /// </summary>
        public List<CenterLineEntity> CenterLineList = new List<CenterLineEntity>();

        public int Count()
        {
            if (CenterLineList != null)
            {
                return CenterLineList.Count();
            }
            return 0;
        }

        public void Add(CenterLineEntity CenterObject)
        {
            if (CenterLineList == null)
            {
                CenterLineList = new List<CenterLineEntity>();
            }
            CenterLineList.Add(CenterObject);
        }

        public void Add(List<CenterLineEntity> CenterObjects)
        {
            if (CenterLineList == null)
            {
                CenterLineList = new List<CenterLineEntity>();
            }
            CenterLineList.AddRange(CenterObjects);
        }

        /// <summary>
        /// A null list counts as having no zero amounts, and an empty list also gives false from
        /// Any.
        /// </summary>
        public bool HasZeroBalances()
        {
            if (CenterLineList == null)
            {
                return false;
            }
            else
            {
                return CenterLineList.Any(c => c.Amount == 0);
            }
        }

        /// <summary>
        /// Sums every allocation Amount and compares it with Asset exactly, with no rounding
        /// tolerance; lines of any other account type pass. The three methods below follow the same
        /// pattern for their own total.
        /// </summary>
        public bool AssetBalances()
        {
            if (this.AccountType != AccountTypeEnum.Asset)
            {
                return true;
            }
            decimal totalAsset = 0;
            if (CenterLineList != null)
            {
                totalAsset = CenterLineList.Sum(c => c.Amount);
            }
            return (totalAsset == this.Asset);
        }

        public bool LiabilityBalances()
        {
            if (this.AccountType != AccountTypeEnum.Liability)
            {
                return true;
            }
            decimal totalLiability = 0;
            if (CenterLineList != null)
            {
                totalLiability = CenterLineList.Sum(c => c.Amount);
            }
            return (totalLiability == this.Liability);
        }

        public bool RevenueBalances()
        {
            if (this.AccountType != AccountTypeEnum.Revenue)
            {
                return true;
            }
            decimal totalRevenue = 0;
            if (CenterLineList != null)
            {
                totalRevenue = CenterLineList.Sum(c => c.Amount);
            }
            return (totalRevenue == this.Revenue);
        }

        public bool ExpenseBalances()
        {
            if (this.AccountType != AccountTypeEnum.Expense)
            {
                return true;
            }
            decimal totalExpense = 0;
            if (CenterLineList != null)
            {
                totalExpense = CenterLineList.Sum(c => c.Amount);
            }
            return (totalExpense == this.Expense);
        }

        /// <summary>
        /// Requires the Percent values to sum to exactly 100, so three entries of 33.33 (99.99)
        /// fail, and a null or empty list gives 0 and fails. CheckGoodToGoUNSAFE does not call this
        /// method.
        /// </summary>
        public bool PercentBalances()
        {
            decimal percBalance = 0;
            if (CenterLineList != null)
            {
                percBalance = CenterLineList.Sum(c => c.Percent);
            }
            return (percBalance == 100);
        }

        /// <summary>
        /// Gives each allocation except the last its percent share of the line total, rounded to 2
        /// places, and gives the last whatever remains, so the amounts add back to the total.
        /// Example: Expense 100 with percents 33.333, 33.333 and 33.334: each of the first two gets
        /// 33.333 rounded to 33.33, cumAmt becomes 66.66, and the last gets 100 - 66.66 = 33.34.
        /// </summary>
        public void CalcAmountsInEachObject()
        {
            if (CenterLineList == null)
            {
                return;
            }
            decimal cumAmt = 0;

            foreach (CenterLineEntity obj in this.CenterLineList)
            {
                // The entry equal to Last() takes the remainder branch, so its own Percent is
                // never read.
                if (obj != CenterLineList.Last())
                {
                    decimal CalcAmt = 0;
                    // With an account type outside these four, no case matches and every amount
                    // stays 0, which HasZeroBalances later rejects.
                    switch (this.AccountType)
                    {
                        case AccountTypeEnum.Revenue:
                            CalcAmt = obj.Percent / 100 * Revenue;
                            break;
                        case AccountTypeEnum.Expense:
                            CalcAmt = obj.Percent / 100 * Expense;
                            break;
                        case AccountTypeEnum.Asset:
                            CalcAmt = obj.Percent / 100 * Asset;
                            break;
                        case AccountTypeEnum.Liability:
                            CalcAmt = obj.Percent / 100 * Liability;
                            break;
                    }
                    // Math.Round with no mode argument uses banker's rounding, so 0.125 becomes
                    // 0.12 and 0.135 becomes 0.14; only the rounded value is added to cumAmt.
                    CalcAmt = Math.Round(CalcAmt, 2);
                    cumAmt = cumAmt + CalcAmt;
                    obj.Amount = CalcAmt;
                }
                else
                {
                    decimal CalcAmt = 0;
                    switch (this.AccountType)
                    {
                        case AccountTypeEnum.Revenue:
                            // The remainder is not rounded, so a total with more than 2 decimals
                            // leaves those extra digits on the last amount.
                            CalcAmt = Revenue - cumAmt;
                            break;
                        case AccountTypeEnum.Expense:
                            CalcAmt = Expense - cumAmt;
                            break;
                        case AccountTypeEnum.Asset:
                            CalcAmt = Asset - cumAmt;
                            break;
                        case AccountTypeEnum.Liability:
                            CalcAmt = Liability - cumAmt;
                            break;
                    }
                    obj.Amount = CalcAmt;
                }
            }
        }
    }
    public class JournalEntry
    {
        public string GLNumber { get; set; }
        public int Department { get; set; }
        // Posting Currency
        public decimal AmountHome { get; set; }
        // Journal Entry Currency
        public decimal AmountForeign { get; set; }
        public string CurrencyCode { get; set; }
        public decimal ExchangeRate { get; set; }
        public bool AmountIsCredit { get; set; }
        public string Comment { get; set; }
        public byte AccountType { get; set; }
        private GroupCodeEnum _groupCode { get; set; }
        public bool IsRecon { get; set; }
        public bool IsForeignBalanceInAccount { get; set; }
        public string AccountCurrencyType { get; set; }
        public string Source { get; set; }
        public string Formula { get; set; }

        public bool IsRevaluated { get; set; }
        
        public bool IsVerified { get; set; }
        public GroupCodeEnum GroupCode
        {
            get { return this._groupCode; }
            // Only GroupAccount and SubAccount are stored; any other value is ignored, and the
            // previous group code, initially the enum default, is kept.
            set
            {
                switch (value)
                {
                    case GroupCodeEnum.GroupAccount:
                        this._groupCode = value;
                        break;
                    case GroupCodeEnum.SubAccount:
                        this._groupCode = value;
                        break;
                }
            }
        }

        /// <summary>
        /// Type 4 returns EffectiveAmount unchanged, type 5 returns it negated, and every other
        /// type contributes 0. Example: a type 5 credit of 50 gives EffectiveAmount -50, so this
        /// returns 50.
        /// </summary>
        public decimal CurrentEarningsEffectiveAmount()
        {
            switch (AccountType)
            {
                case 4://Expense
                    return (this.EffectiveAmount());
                case 5://Revenue
                    return (this.EffectiveAmount() * -1);
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Types 1 and 5 return false, and every other byte value, including an unset 0, returns
        /// true; the result picks the sign convention used by EffectiveAmount and
        /// EffectiveAmountForeign.
        /// </summary>
        public bool AccountIsCreditType()
        {
            switch (this.AccountType)
            {
                case 1://Liability
                    return false;
                case 5://Revenue
                    return false;
                default:
                    return true;
            }
        }
        /// <summary>
        /// Returns a debit as a negative amount and a credit as a positive amount.
        /// </summary>
        /// <returns>
        /// AmountHome is the Posting Currency
        /// </returns>
        public decimal EffectiveAmount()
        {
            // Types answering true give a credit as positive and a debit as negative; types 1 and
            // 5 flip both signs, so a debit of 50 on type 1 returns +50.
            if (this.AccountIsCreditType())
            {
                if (AmountIsCredit)
                {
                    return AmountHome;
                }
                else
                {
                    return (AmountHome * -1);
                }
            }
            else
            {
                if (AmountIsCredit)
                {
                    return (AmountHome * -1);
                }
                else
                {
                    return AmountHome;
                }

            }
        }
        /// <summary>
        /// Returns a debit as a negative amount and a credit as a positive amount.
        /// </summary>
        /// <returns>
        /// AmountForeign is the Journal Entry Currency
        /// </returns>
        public decimal EffectiveAmountForeign()
        {
            if (this.AccountIsCreditType())
            {
                if (AmountIsCredit)
                {
                    return this.AmountForeign;
                }
                else
                {
                    return (this.AmountForeign * -1);
                }
            }
            else
            {
                if (AmountIsCredit)
                {
                    return (this.AmountForeign * -1);
                }
                else
                {
                    return this.AmountForeign;
                }

            }
        }
    }
}
