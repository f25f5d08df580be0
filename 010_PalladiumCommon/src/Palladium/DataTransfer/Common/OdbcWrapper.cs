/*
 * Lists the ODBC data sources registered on the machine by calling the native ODBC driver manager
 * through P/Invoke rather than through the System.Data.Odbc classes. ListODBCsources allocates an
 * environment handle, then calls SQLDataSources repeatedly with two reused string buffers, copying
 * each returned name and driver into an ODBC_System_DSN_Entry.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Runtime.InteropServices;
using System.Text;

namespace Palladium.DataTransfer.Common
{
    public static class OdbcWrapper
    {
        public const int SQL_SUCCESS = 0;
        public const int SQL_FETCH_NEXT = 1;
        [DllImport("odbc32.dll", CharSet = CharSet.Ansi)]
        public static extern int SQLDataSources(int EnvHandle, int Direction, StringBuilder ServerName, int ServerNameBufferLenIn, ref int ServerNameBufferLenOut, StringBuilder Driver, int DriverBufferLenIn, ref int DriverBufferLenOut);

        [DllImport("odbc32.dll", CharSet = CharSet.Ansi)]
        public static extern int SQLAllocEnv(ref int EnvHandle);

        [DllImport("odbc32.dll", CharSet = CharSet.Ansi)]
        internal static extern int SQLAllocEnv(ref long EnvHandle);

        [DllImport("odbc32.dll", CharSet = CharSet.Ansi)]
        private static extern int SQLAllocEnv(ref IntPtr EnvHandle);

        [DllImport("odbc32.dll", CharSet = CharSet.Ansi)]
        private static extern int SQLDataSources(IntPtr EnvHandle, int Direction, StringBuilder ServerName, int ServerNameBufferLenIn, ref int ServerNameBufferLenOut, StringBuilder Driver, int DriverBufferLenIn, ref int DriverBufferLenOut);

        public static List<ODBC_System_DSN_Entry> ListODBCsources()
        {
            List<ODBC_System_DSN_Entry> odbc_Entry = new List<ODBC_System_DSN_Entry>();
            long lResult;
            IntPtr lEvHandle = IntPtr.Zero;
            // Only a -1 return counts as failure, and then the caller gets null rather than an
            // empty list, so null means the environment could not be allocated.
            if (OdbcWrapper.SQLAllocEnv(ref lEvHandle) != -1)
            {
                // Both buffers are reused for every call, and ToString copies their current
                // contents into each entry, so later fetches don't overwrite earlier entries.
                StringBuilder pszDSN = new StringBuilder(1024);
                StringBuilder pszDRVR = new StringBuilder(1024);
                int dSN_len = 0;
                int driver_len = 0;
                // The first call passes direction 32 to start the enumeration, and later calls
                // pass SQL_FETCH_NEXT to continue from the previous position.
                lResult = OdbcWrapper.SQLDataSources(lEvHandle, 32, pszDSN, pszDSN.Capacity, ref dSN_len, pszDRVR, pszDRVR.Capacity, ref driver_len);
                // Any result other than SQL_SUCCESS ends the loop, so running out of sources
                // returns the list collected so far, which may be empty.
                while (lResult == OdbcWrapper.SQL_SUCCESS)
                {                    
                    odbc_Entry.Add(new ODBC_System_DSN_Entry(pszDSN.ToString(), pszDRVR.ToString()));
                    lResult = OdbcWrapper.SQLDataSources(lEvHandle, OdbcWrapper.SQL_FETCH_NEXT, pszDSN, pszDSN.Capacity, ref dSN_len, pszDRVR, pszDRVR.Capacity, ref driver_len);
                }
                return odbc_Entry;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Holds a data source name and its driver description, exposed as read-only properties
        /// over internal fields.
        /// </summary>
        public struct ODBC_System_DSN_Entry
        {
            internal string _server;
            internal string _driver;
            internal ODBC_System_DSN_Entry(string server, string driver)
            {
                _server = server;
                _driver = driver;
            }
            public string Server { get { return _server; } }
            public string Driver { get { return _driver; } }
        }
    }
}
