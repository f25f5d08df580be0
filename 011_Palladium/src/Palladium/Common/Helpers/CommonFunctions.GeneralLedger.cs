using System;
using System.Collections.Generic;
using System.Linq;
using NorreLio.Obberen.Common.Settings;
using Palladium.Common.Enums;
using Palladium.Entities;

namespace Palladium.Common.Helpers
{
    public static partial class CommonFunctions
    {
        /// <summary>
        /// The account type of the accounts-legend range that holds the GL number (its department
        /// part ignored); default(AccountTypeEnum), which names no type, when no range holds it.
        /// </summary>
        public static AccountTypeEnum AccountTypeFromGLNumber(List<AccountsLegendEntity> accountsLegend, string glNumber)
        {
            int number;
            if (accountsLegend == null || !int.TryParse(mSysFunctions.GetAccountNumber(glNumber), out number))
            {
                return default(AccountTypeEnum);
            }
            AccountsLegendEntity range = accountsLegend.FirstOrDefault(l => number >= l.GLNumberFrom && number <= l.GLNumberTo);
            return range == null ? default(AccountTypeEnum) : (AccountTypeEnum)range.AccType;
        }

        /// <summary>
        /// The net change to current earnings of all the lines: the sum of each line's
        /// CurrentEarningsEffectiveAmount (only income-statement lines count).
        /// </summary>
        public static decimal ReturnEffectiveCurrEarnAmount(IEnumerable<JournalEntry> journalEntries)
        {
            return journalEntries == null ? 0 : journalEntries.Sum(j => j.CurrentEarningsEffectiveAmount());
        }

        /// <summary>
        /// The first statement date on or after the journal date, as mSysFunctions.GetStatementDate
        /// gives it (TermsStatementDateIsEnum numbers the days as PL_TermsStatementDateIs does).
        /// </summary>
        public static DateTime GetStatementDate(DateTime journalDate, TermsStatementDateIsEnum statementDateIs)
        {
            return mSysFunctions.GetStatementDate(journalDate, (mEntEnums.PL_TermsStatementDateIs)(int)statementDateIs);
        }
    }
}
