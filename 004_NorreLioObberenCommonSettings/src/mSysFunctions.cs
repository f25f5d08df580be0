/*
 * Splits and builds ledger account strings made of a GL number, a dash and a department, and finds
 * statement dates. The account part is what comes before the first dash. The department is parsed
 * from what follows it and is 0 when there is no dash or the rest is not an integer.
 * GetAccountNumberForDisplay joins the two again. GetStatementDate takes this month's statement
 * day, or next month's when the journal date is past it.
 */
using System;

namespace NorreLio.Obberen.Common.Settings
{
    /// <summary>
    /// Ledger account and statement date helpers. An account with a department is shown as the
    /// GL number, a dash and the four-digit department ("1000-0012"); department 0 is none.
    /// </summary>
    public static class mSysFunctions
    {
        public static string GetAccountNumber(object Account)
        {
            return Account == null ? null : GetAccountNumber(Convert.ToString(Account));
        }

        public static string GetAccountNumber(this string Account)
        {
            if (Account == null)
            {
                return null;
            }
            string account = Account.Trim();
            int dash = account.IndexOf('-');
            // Example: " 1000-0012 " gives "1000", and "1000" with no dash gives "1000".
            return dash < 0 ? account : account.Substring(0, dash);
        }

        public static int GetDepartmentNumber(object Account)
        {
            return GetDepartmentNumber(Convert.ToString(Account));
        }

        public static int GetDepartmentNumber(this string Account)
        {
            if (Account == null)
            {
                return 0;
            }
            string account = Account.Trim();
            int dash = account.IndexOf('-');
            int department;
            // Example: "1000-0012" gives 12, while "1000-AB" and "1000" give 0, the same as no
            // department.
            return dash >= 0 && int.TryParse(account.Substring(dash + 1), out department) ? department : 0;
        }

        public static string GetAccountNumberForDisplay(object GLNumber, int Department)
        {
            if (GLNumber == null)
            {
                return null;
            }
            string glNumber = Convert.ToString(GLNumber).Trim();
            // Department 12 pads to "0012". A department of 10000 or more prints all its digits.
            return Department == 0 ? glNumber : glNumber + "-" + Department.ToString("0000");
        }

        //the first statement date on or after the journal date
        public static DateTime GetStatementDate(DateTime JournalDate, mEntEnums.PL_TermsStatementDateIs StatementDateIs)
        {
            DateTime statement = StatementDay(JournalDate.Year, JournalDate.Month, StatementDateIs);
            // Only the date part is compared, so the time of day doesn't matter. Example with a
            // statement day of 15: a journal on the 20th is past it and moves to the 15th of next
            // month, while a journal on the 15th keeps that same day.
            if (JournalDate.Date > statement)
            {
                DateTime next = JournalDate.AddMonths(1);
                // Only the year and month of the added month are used, so a journal on the 31st
                // still lands in the following month.
                statement = StatementDay(next.Year, next.Month, StatementDateIs);
            }
            return statement;
        }

        private static DateTime StatementDay(int Year, int Month, mEntEnums.PL_TermsStatementDateIs StatementDateIs)
        {
            int day = StatementDateIs >= mEntEnums.PL_TermsStatementDateIs.LastDay ? DateTime.DaysInMonth(Year, Month) : (int)StatementDateIs + 1;
            return new DateTime(Year, Month, day);
        }
    }
}
