using System;

namespace Palladium.Common.Settings
{
    /// <summary>
    /// The database upgraded exception: the company database is of a newer version than this program.
    /// </summary>
    public class DatabaseUpgradedException : ApplicationException
    {
        public DatabaseUpgradedException(string message)
            : base(message)
        {
        }

        public string ErrorTitle
        {
            get { return "Database Upgraded"; }
        }

        public string Resolve
        {
            get
            {
                return "The company database has been upgraded by a newer version of the program. " +
                    "Please install the latest version of the program on this computer before you continue.";
            }
        }
    }
}
