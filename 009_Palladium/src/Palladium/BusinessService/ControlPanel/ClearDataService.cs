/*
 * Purges old accounting records from a SQL Server database through one SqlConnection that the
 * caller supplies when constructing the service. Each public method opens that connection if it is
 * not already open, runs either a stored procedure or one or more DELETE statements, closes the
 * connection, and reports success as "Done" or true. On any exception it closes the connection and
 * rethrows, so callers learn of failure only through exceptions. Most purges take a cutoff date
 * and remove rows whose journal date is on or before it. The sales, purchase and order-document
 * purges run several statements inside one TransactionScope with the connection explicitly
 * enlisted, and their statement order matters because later deletes look for documents no longer
 * referenced by rows that earlier deletes removed.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Transactions;
using Palladium.Entities;

namespace Palladium.BusinessService.ControlPanel
{
    /// <summary>
    /// Groups the purge operations. Every method works on the single connection held in
    /// _connectionString, so calls on one instance have to run one after another rather than
    /// concurrently.
    /// </summary>
    public class ClearDataService : BaseService
    {
        /// <summary>
        /// Holds the SqlConnection itself, not a connection string. It is set only by the
        /// constructor, and each method opens it and closes it again, so between calls it is left
        /// closed.
        /// </summary>
        SqlConnection _connectionString;

        /// <summary>
        /// Keeps the connection only when one is passed. With the default null the field stays null
        /// and the first State check in any method throws, so callers must supply a connection
        /// here; the instance never creates one.
        /// </summary>
        public ClearDataService(SqlConnection conn = null)
            : base(false)
        {
            if (conn != null)
            {
                _connectionString = conn;
            }
        }

        /// <summary>
        /// Reads every row of tblAcctHist in ascending intFiscalYr order and maps four columns of
        /// each row into an AcctHistEntity. An empty table yields an empty list, not null. The list
        /// is fully built before the connection closes, so callers get materialised data rather
        /// than a live reader.
        /// </summary>
        public IEnumerable<AcctHistEntity> GetAllAccountHistory()
        {
            try
            {
                List<AcctHistEntity> list = new List<AcctHistEntity>();
                // A connection the caller has already opened is used as it is, since calling Open
                // on an open SqlConnection throws. The same guard starts every method.
                if (_connectionString.State != System.Data.ConnectionState.Open)
                {
                    _connectionString.Open();
                }
                // Columns are read by name below, so the column order returned by SELECT * does
                // not matter and any extra columns are ignored.
                SqlCommand command = new SqlCommand("SELECT * FROM tblAcctHist ORDER BY intFiscalYr ", _connectionString);
                command.CommandType = System.Data.CommandType.Text;
                // 900 seconds is 15 minutes; every command in the class uses this same limit.
                command.CommandTimeout = 900;
                // The using block disposes the reader before the connection is closed below.
                using (SqlDataReader resultset = command.ExecuteReader())
                {
                    while (resultset.Read())
                    {
                        AcctHistEntity entity = new AcctHistEntity();
                        // These conversions expect non-NULL values. A DBNull in uidYearID fails
                        // the Guid cast, and Convert throws on DBNull for the other columns, which
                        // sends control to the catch with no partial list returned.
                        entity.YearID = (Guid)resultset["uidYearID"];
                        entity.FiscalYr = Convert.ToInt32(resultset["intFiscalYr"]);
                        entity.YearStart = Convert.ToDateTime(resultset["dteYearStart"]);
                        entity.YearEnd = Convert.ToDateTime(resultset["dteYearEnd"]);
                        list.Add(entity);
                    }
                }
                // Closing here means that a connection the caller passed in already open is closed
                // when the method returns.
                if (_connectionString.State != System.Data.ConnectionState.Closed) { _connectionString.Close(); }
                return list;
                
            }
            catch (Exception ex)
            {
                // Closes the shared connection before rethrowing, so a failed call does not leave
                // it open for the next method.
                if (_connectionString.State != System.Data.ConnectionState.Closed) { _connectionString.Close(); }
                throw ex;
            }
        }

        /// <summary>
        /// Deletes the tblAcctHist row whose uidYearID matches yearId. The affected-row count from
        /// ExecuteNonQuery is ignored, so the method returns true even when no row matched, for
        /// example for an id that was already deleted.
        /// </summary>
        public bool DeleteAcccountHistory(Guid yearId)
        {
            try
            {
                if (_connectionString.State != System.Data.ConnectionState.Open)
                {
                    _connectionString.Open();
                }
                SqlCommand command;
                command = new SqlCommand("DELETE FROM tblAcctHist WHERE uidYearID = @uidYearID");
                command.CommandType = System.Data.CommandType.Text;
                command.CommandTimeout = 900;
                // AddWithValue infers a uniqueidentifier parameter from the Guid and keeps the
                // value out of the SQL text.
                command.Parameters.AddWithValue("@uidYearID", yearId);
                command.Connection = _connectionString;
                command.ExecuteNonQuery();
                if (_connectionString.State != System.Data.ConnectionState.Closed) { _connectionString.Close(); }
                return true;
            }
            catch (Exception ex)
            {
                if (_connectionString.State != System.Data.ConnectionState.Closed) { _connectionString.Close(); }
                throw ex;
            }
        }

        /// <summary>
        /// Runs the DeleteBankReconData stored procedure with the cutoff date inside a
        /// TransactionScope. Which rows it removes is decided by the procedure in the database;
        /// this method only passes the date and waits up to 900 seconds.
        /// </summary>
        public string DeleteBankReconData(DateTime clearOnBefore)
        {
            try
            {
                if (_connectionString.State != System.Data.ConnectionState.Open)
                {
                    _connectionString.Open();
                }
                 // The scope below is created with ReadUncommitted isolation. The same options are
                 // built in each method that uses a TransactionScope.
                 TransactionOptions options = new System.Transactions.TransactionOptions
                    {
                        IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted
                    };

                // Required joins a transaction that is already ambient on the calling thread, or
                // starts a new one when there is none.
                using (TransactionScope transaction = new TransactionScope(TransactionScopeOption.Required, options))
                {
                    {
                        SqlCommand command;
                        command = new SqlCommand("DeleteBankReconData");
                        command.CommandType = System.Data.CommandType.StoredProcedure;
                        command.CommandTimeout = 900;
                        // This Add(string, object) overload sends the DateTime as the procedure's
                        // @dteClearOnBefore argument.
                        command.Parameters.Add("@dteClearOnBefore", clearOnBefore);
                        command.Connection = _connectionString;
                        command.ExecuteNonQuery();
                        // Complete only marks the scope as successful; the outcome is settled when
                        // the using block disposes the scope. An exception thrown before this line
                        // leaves the scope incomplete, so its transaction is rolled back on
                        // disposal.
                        transaction.Complete();

                        if (_connectionString.State != System.Data.ConnectionState.Closed) { _connectionString.Close(); }

                        // The string carries no information beyond success: every path that does
                        // not throw returns "Done".
                        return "Done";
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures from Open, the procedure call or the scope land here after leaving the
                // using block has already disposed the scope. The connection is then closed and
                // the exception rethrown.
                if (_connectionString.State != System.Data.ConnectionState.Closed) { _connectionString.Close(); }
                throw ex;
            }
        }

        /// <summary>
        /// Same shape as DeleteBankReconData, but calls the DeleteInventoryTrackingData procedure.
        /// The cutoff is passed through, and the procedure decides what is removed.
        /// </summary>
        public string DeleteInventoryTrackingData(DateTime clearOnBefore)
        {
            try
            {
                if (_connectionString.State != System.Data.ConnectionState.Open)
                {
                    _connectionString.Open();
                }
                TransactionOptions options = new System.Transactions.TransactionOptions
                    {
                        IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted
                    };

                using (TransactionScope transaction = new TransactionScope(TransactionScopeOption.Required, options))
                {
                    {
                        SqlCommand command;
                        command = new SqlCommand("DeleteInventoryTrackingData");
                        command.CommandType = System.Data.CommandType.StoredProcedure;
                        command.CommandTimeout = 900;
                        command.Parameters.Add("@dteClearOnBefore", clearOnBefore);
                        command.Connection = _connectionString;
                        command.ExecuteNonQuery();
                        transaction.Complete();


                        if (_connectionString.State != System.Data.ConnectionState.Closed) { _connectionString.Close(); }

                        return "Done";
                    }
                }
            }
            catch (Exception ex)
            {
                if (_connectionString.State != System.Data.ConnectionState.Closed) { _connectionString.Close(); }
                throw ex;
            }
        }

        /// <summary>
        /// Removes tblTax rows dated on or before the cutoff with one DELETE and no
        /// TransactionScope; a single statement is atomic on its own in SQL Server. Returns true
        /// whenever no exception is thrown, however many rows were deleted.
        /// </summary>
        public bool DeleteTaxSummaryData(DateTime clearOnBefore)
        {
            try
            {
                if (_connectionString.State != System.Data.ConnectionState.Open)
                {
                    _connectionString.Open();
                }

                SqlCommand command;
                // The comparison is inclusive: a row whose dteJournalDate equals clearOnBefore
                // exactly is deleted, and only rows with a later value are kept.
                command = new SqlCommand("DELETE FROM tblTax WHERE dteJournalDate <= @dteClearOnBefore");
                command.CommandType = System.Data.CommandType.Text;
                command.CommandTimeout = 900;
                command.Parameters.AddWithValue("@dteClearOnBefore", clearOnBefore);
                command.Connection = _connectionString;
                command.ExecuteNonQuery();
                if (_connectionString.State != System.Data.ConnectionState.Closed) { _connectionString.Close(); }
                
                return true;
            }
            catch (Exception ex)
            {
                if (_connectionString.State != System.Data.ConnectionState.Closed) { _connectionString.Close(); }
                throw ex;
            }
        }

        /// <summary>
        /// Purges settled customer transactions, then customer payments no longer referenced, then
        /// unreferenced rows of tblInvoiceDoc and tblInvoiceDocREV, all in one TransactionScope so
        /// the four deletes commit or roll back together. The order matters because each later
        /// statement tests references to rows that the earlier ones may have removed.
        /// </summary>
        public string DeleteSalesInvoiceAndReceipts(DateTime clearOnBefore)
        {
            try
            {
                if (_connectionString.State != System.Data.ConnectionState.Open)
                {
                    _connectionString.Open();

                }
                 TransactionOptions options = new System.Transactions.TransactionOptions
                    {
                        IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted
                    };
                using (TransactionScope transaction = new TransactionScope(TransactionScopeOption.Required, options))
                {

                    {
                        // The connection was opened before the scope existed, so it did not join
                        // the ambient transaction on Open. This call enlists it explicitly so that
                        // the four commands below run inside that transaction.
                        _connectionString.EnlistTransaction(System.Transactions.Transaction.Current);
                        SqlCommand command;
                        // Picks a customer transaction when its journal date is on or before the
                        // cutoff and its non-reversed detail rows sum to zero. For example, detail
                        // amounts of 250 and -250 sum to 0 and the transaction is deleted, while
                        // 250 and -200 leave 50 and it stays. Rows with bitReversed = 1 are
                        // filtered out before grouping, so they do not count toward the sum, and
                        // they cannot put a transaction in the set on their own.
                        command = new SqlCommand("DELETE FROM tblCustTrans WHERE lngCustTrID IN (SELECT " +
                            "tblCustTrans.lngCustTrID FROM tblCustTrans INNER JOIN tblCustTransDT ON " +
                            "tblCustTrans.lngCustTrID = tblCustTransDT.lngCustTrID WHERE tblCustTrans.dteJournalDate <= " +
                            "@dteClearOnBefore AND tblCustTransDT.bitReversed = 0 " +
                            "GROUP BY tblCustTrans.lngCustTrID HAVING SUM(tblCustTransDT.decAmount) = 0)");
                        command.CommandType = System.Data.CommandType.Text;
                        command.CommandTimeout = 900;
                        command.Parameters.AddWithValue("@dteClearOnBefore", clearOnBefore);
                        command.Connection = _connectionString;
                        command.ExecuteNonQuery();

                        SqlCommand command1;
                        // Has no date filter: any tblCustPay row whose lngCustPayID is referenced
                        // by no tblCustTransDT row is removed, whatever its age. The IS NOT NULL
                        // filter matters because NOT IN against a list containing NULL matches
                        // nothing, which would make this delete remove no rows.
                        command1 = new SqlCommand("DELETE FROM tblCustPay WHERE lngCustPayID NOT IN " +
                            "(SELECT lngCustPayID FROM tblCustTransDT WHERE lngCustPayID IS NOT NULL)");
                        command1.CommandType = System.Data.CommandType.Text;
                        command1.CommandTimeout = 900;
                        command1.Connection = _connectionString;
                        command1.ExecuteNonQuery();

                        SqlCommand command2;
                        // Deletes invoice documents dated on or before the cutoff that no
                        // tblCustTrans row references by strInvDocID. Because this runs after the
                        // first delete in the same transaction, invoices whose only transactions
                        // were just removed now qualify.
                        command2 = new SqlCommand("DELETE FROM tblInvoiceDoc WHERE strInvDocID IN (SELECT strInvDocID FROM tblInvoiceDoc WHERE dteJournalDate <= " +
                            "@dteClearOnBefore" +
                            " AND strInvDocID NOT IN (SELECT strInvDocID FROM tblCustTrans WHERE strInvDocID IS NOT NULL))");
                        command2.CommandType = System.Data.CommandType.Text;
                        command2.CommandTimeout = 900;
                        command2.Parameters.AddWithValue("@dteClearOnBefore", clearOnBefore);
                        command2.Connection = _connectionString;
                        command2.ExecuteNonQuery();

                        SqlCommand command3;
                        // Applies the same date and reference rule to tblInvoiceDocREV, still
                        // checking references against tblCustTrans and with the same NULL filter
                        // in the NOT IN list.
                        command3 = new SqlCommand("DELETE FROM tblInvoiceDocREV WHERE strInvDocID IN " +
                            "(SELECT strInvDocID FROM tblInvoiceDocREV WHERE dteJournalDate <= " +
                            "@dteClearOnBefore" +
                            " AND strInvDocID NOT IN (SELECT strInvDocID FROM tblCustTrans WHERE strInvDocID IS NOT NULL))");
                        command3.CommandType = System.Data.CommandType.Text;
                        command3.CommandTimeout = 900;
                        command3.Parameters.AddWithValue("@dteClearOnBefore", clearOnBefore);
                        command3.Connection = _connectionString;
                        command3.ExecuteNonQuery();
                        // Reached only after all four statements succeed. An exception in any of
                        // them skips this line, and disposing the scope then rolls back the
                        // deletes already run.
                        transaction.Complete();


                        if (_connectionString.State != System.Data.ConnectionState.Closed) { _connectionString.Close(); }

                        return "Done";
                    }
                }
            }
            catch (Exception ex)
            {
                if (_connectionString.State != System.Data.ConnectionState.Closed) { _connectionString.Close(); }
                throw ex;
            }
        }

        /// <summary>
        /// Removes order documents dated on or before the cutoff inside one enlisted
        /// TransactionScope. It first deletes every intDocType 2 document, then deletes intDocType
        /// 1 documents only when they are cleared and no longer referenced.
        /// </summary>
        public string DeleteDocumentSalesModule(DateTime clearOnBefore)
        {
            try
            {
                if (_connectionString.State != System.Data.ConnectionState.Open)
                {
                    _connectionString.Open();

                }
                TransactionOptions options = new System.Transactions.TransactionOptions
                    {
                        IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted
                    };
                using (TransactionScope transaction = new TransactionScope(TransactionScopeOption.Required, options))
                {

                    {
                        _connectionString.EnlistTransaction(System.Transactions.Transaction.Current);
                        SqlCommand command;
                        // intDocType 2 rows are removed on date alone, with no check for other
                        // tables that reference them.
                        command = new SqlCommand("DELETE FROM tblOrderDoc WHERE intDocType = 2 AND dteJournalDate <= @dteClearOnBefore");
                        command.CommandType = System.Data.CommandType.Text;
                        command.CommandTimeout = 900;
                        command.Parameters.AddWithValue("@dteClearOnBefore", clearOnBefore);
                        command.Connection = _connectionString;
                        command.ExecuteNonQuery();

                            SqlCommand command2;
                            // An intDocType 1 document is deleted only when bitCleared = 1, its
                            // date is on or before the cutoff, and its strOrdDocID appears in
                            // neither tblInvoiceDoc nor tblOrderDocPGDT. For example, an old
                            // cleared document still named by an invoice is kept, and so is an
                            // uncleared one with no references. Both subqueries drop NULLs for the
                            // same NOT IN reason as in the sales purge.
                            command2 = new SqlCommand("DELETE FROM tblOrderDoc WHERE intDocType = 1 AND (bitCleared = 1) AND (dteJournalDate <= " +
                                "@dteClearOnBefore" +
                                ") AND (strOrdDocID NOT IN (SELECT strOrdDocID FROM tblInvoiceDoc WHERE strOrdDocID IS NOT NULL UNION SELECT strOrdDocID FROM tblOrderDocPGDT WHERE strOrdDocID IS NOT NULL))");
                            command2.CommandType = System.Data.CommandType.Text;
                            command2.CommandTimeout = 900;
                            command2.Parameters.AddWithValue("@dteClearOnBefore", clearOnBefore);
                            command2.Connection = _connectionString;
                            command2.ExecuteNonQuery();

                        // Both deletes commit together when the scope is disposed; if the second
                        // statement fails, the first is rolled back too.
                        transaction.Complete();
                        if (_connectionString.State != System.Data.ConnectionState.Closed) { _connectionString.Close(); }

                        return "Done";
                    }
                }
            }
            catch (Exception ex)
            {
                if (_connectionString.State != System.Data.ConnectionState.Closed) { _connectionString.Close(); }
                throw ex;
            }
        }

        /// <summary>
        /// Vendor-side counterpart of DeleteSalesInvoiceAndReceipts. It deletes settled vendor
        /// transactions, then vendor payments no longer referenced, then unreferenced purchase
        /// invoices, in that order inside one enlisted TransactionScope.
        /// </summary>
        public string DeletePurchaseAndPayment(DateTime clearOnBefore)
        {
            try
            {
                if (_connectionString.State != System.Data.ConnectionState.Open)
                {
                    _connectionString.Open();

                }
                 TransactionOptions options = new System.Transactions.TransactionOptions
                    {
                        IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted
                    };
                using (TransactionScope transaction = new TransactionScope(TransactionScopeOption.Required, options))
                {

                    {
                        _connectionString.EnlistTransaction(System.Transactions.Transaction.Current);
                        SqlCommand command;
                        // Same zero-sum rule on vendor transactions: with non-reversed detail
                        // amounts of 80, 20 and -100 the sum is 0, so the transaction is deleted
                        // if its journal date is on or before the cutoff. Reversed detail rows are
                        // ignored.
                        command = new SqlCommand("DELETE FROM tblVendTrans WHERE lngVendTrID IN (SELECT " +
                            "tblVendTrans.lngVendTrID FROM tblVendTrans INNER JOIN tblVendTransDT ON " +
                            "tblVendTrans.lngVendTrID = tblVendTransDT.lngVendTrID WHERE tblVendTrans.dteJournalDate <= " +
                            "@dteClearOnBefore AND tblVendTransDT.bitReversed = 0 " +
                            "GROUP BY tblVendTrans.lngVendTrID HAVING SUM(tblVendTransDT.decAmount) = 0)");
                        command.CommandType = System.Data.CommandType.Text;
                        command.CommandTimeout = 900;
                        command.Parameters.AddWithValue("@dteClearOnBefore", clearOnBefore);
                        command.Connection = _connectionString;
                        command.ExecuteNonQuery();

                        SqlCommand command1;
                        // Removes every tblVendPay row that no tblVendTransDT row references, with
                        // no date limit. The IS NOT NULL filter keeps NOT IN from matching
                        // nothing.
                        command1 = new SqlCommand("DELETE FROM tblVendPay WHERE lngVendPayID NOT IN " +
                            "(SELECT lngVendPayID FROM tblVendTransDT WHERE lngVendPayID IS NOT NULL)");
                        command1.CommandType = System.Data.CommandType.Text;
                        command1.CommandTimeout = 900;
                        command1.Connection = _connectionString;
                        command1.ExecuteNonQuery();

                        SqlCommand command2;
                        // Deletes tblInvoiceDocP rows dated on or before the cutoff that no
                        // tblVendTrans row references by strInvPDocID, including rows whose
                        // transactions the first statement just removed.
                        command2 = new SqlCommand("DELETE FROM tblInvoiceDocP WHERE strInvPDocID IN (SELECT strInvPDocID FROM tblInvoiceDocP WHERE dteJournalDate <= " +
                            "@dteClearOnBefore" +
                            " AND strInvPDocID NOT IN (SELECT strInvPDocID FROM tblVendTrans WHERE strInvPDocID IS NOT NULL))");
                        command2.CommandType = System.Data.CommandType.Text;
                        command2.CommandTimeout = 900;
                        command2.Parameters.AddWithValue("@dteClearOnBefore", clearOnBefore);
                        command2.Connection = _connectionString;
                        command2.ExecuteNonQuery();

                        // Commits all three vendor deletes together at disposal. An earlier
                        // exception skips this line and rolls all of them back.
                        transaction.Complete();

                        if (_connectionString.State != System.Data.ConnectionState.Closed) { _connectionString.Close(); }

                        return "Done";
                    }
                }
            }
            catch (Exception ex)
            {
                if (_connectionString.State != System.Data.ConnectionState.Closed) { _connectionString.Close(); }
                throw ex;
            }
        }

        /// <summary>
        /// Runs the DeletePurchaseModuleDocument stored procedure with the cutoff inside a
        /// TransactionScope; the procedure determines what is removed.
        /// </summary>
        public string DeletePurchaseModuleDocument(DateTime clearOnBefore)
        {
            try
            {
                if (_connectionString.State != System.Data.ConnectionState.Open)
                {
                    _connectionString.Open();
                }
                TransactionOptions options = new System.Transactions.TransactionOptions
                    {
                        IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted
                    };

                using (TransactionScope transaction = new TransactionScope(TransactionScopeOption.Required, options))
                {
                    {
                        SqlCommand command;
                        command = new SqlCommand("DeletePurchaseModuleDocument");
                        command.CommandType = System.Data.CommandType.StoredProcedure;
                        command.CommandTimeout = 900;
                        command.Parameters.Add("@dteClearOnBefore", clearOnBefore);
                        command.Connection = _connectionString;
                        command.ExecuteNonQuery();
                        transaction.Complete();


                        if (_connectionString.State != System.Data.ConnectionState.Closed) { _connectionString.Close(); }

                        return "Done";
                    }
                }
            }
            catch (Exception ex)
            {
                if (_connectionString.State != System.Data.ConnectionState.Closed) { _connectionString.Close(); }
                throw ex;
            }
        }

        /// <summary>
        /// Runs the DeleteCustWithoutSales stored procedure with no parameters, so unlike most
        /// methods here no cutoff date limits it. Which customers qualify is defined by the
        /// procedure.
        /// </summary>
        public string DeleteCustWithoutSales()
        {
            try
            {
                if (_connectionString.State != System.Data.ConnectionState.Open)
                {
                    _connectionString.Open();
                }
                TransactionOptions options = new System.Transactions.TransactionOptions
                    {
                        IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted
                    };

                using (TransactionScope transaction = new TransactionScope(TransactionScopeOption.Required, options))
                {
                    {
                        SqlCommand command;
                        command = new SqlCommand("DeleteCustWithoutSales");
                        command.CommandType = System.Data.CommandType.StoredProcedure;
                        command.CommandTimeout = 900;
                        command.Connection = _connectionString;
                        command.ExecuteNonQuery();
                        transaction.Complete();


                        if (_connectionString.State != System.Data.ConnectionState.Closed) { _connectionString.Close(); }

                        return "Done";
                    }
                }
            }
            catch (Exception ex)
            {
                if (_connectionString.State != System.Data.ConnectionState.Closed) { _connectionString.Close(); }
                throw ex;
            }
        }

        /// <summary>
        /// Deletes tblInvAdjDoc rows dated on or before the cutoff in one statement without a
        /// TransactionScope. Returns true on any path that does not throw, even when nothing
        /// matched.
        /// </summary>
        public bool DeleteInvModuleDoc(DateTime clearOnBefore)
        {
            try
            {
                if (_connectionString.State != System.Data.ConnectionState.Open)
                {
                    _connectionString.Open();
                }

                SqlCommand command;
                command = new SqlCommand("DELETE FROM tblInvAdjDoc WHERE dteJournalDate <= @dteClearOnBefore");
                command.CommandType = System.Data.CommandType.Text;
                command.CommandTimeout = 900;
                command.Parameters.AddWithValue("@dteClearOnBefore", clearOnBefore);
                command.Connection = _connectionString;
                command.ExecuteNonQuery();

                if (_connectionString.State != System.Data.ConnectionState.Closed) { _connectionString.Close(); }
                return true;
            }
            catch (Exception ex)
            {
                if (_connectionString.State != System.Data.ConnectionState.Closed) { _connectionString.Close(); }
                throw ex;
            }
        }

        /// <summary>
        /// Same single-statement purge for tblInvAsmDoc, inclusive of the cutoff date, returning
        /// true unless an exception is thrown.
        /// </summary>
        public bool DeleteInvAssemblyDocument(DateTime clearOnBefore)
        {
            try
            {
                if (_connectionString.State != System.Data.ConnectionState.Open)
                {
                    _connectionString.Open();
                }

                SqlCommand command;
                command = new SqlCommand("DELETE FROM tblInvAsmDoc WHERE dteJournalDate <= @dteClearOnBefore");
                command.CommandType = System.Data.CommandType.Text;
                command.CommandTimeout = 900;
                command.Parameters.AddWithValue("@dteClearOnBefore", clearOnBefore);
                command.Connection = _connectionString;
                command.ExecuteNonQuery();
                if (_connectionString.State != System.Data.ConnectionState.Closed) { _connectionString.Close(); }
                return true;
            }
            catch (Exception ex)
            {
                if (_connectionString.State != System.Data.ConnectionState.Closed) { _connectionString.Close(); }
                throw ex;
            }
        }

        /// <summary>
        /// Same single-statement purge, here against tblInvTrfDoc, inclusive of the cutoff date.
        /// </summary>
        public bool DeleteInvTrafDocument(DateTime clearOnBefore)
        {
            try
            {
                if (_connectionString.State != System.Data.ConnectionState.Open)
                {
                    _connectionString.Open();
                }

                SqlCommand command;
                command = new SqlCommand("DELETE FROM tblInvTrfDoc WHERE dteJournalDate <= @dteClearOnBefore");
                command.CommandType = System.Data.CommandType.Text;
                command.CommandTimeout = 900;
                command.Parameters.AddWithValue("@dteClearOnBefore", clearOnBefore);
                command.Connection = _connectionString;
                command.ExecuteNonQuery();
                if (_connectionString.State != System.Data.ConnectionState.Closed) { _connectionString.Close(); }
                return true;
            }
            catch (Exception ex)
            {
                if (_connectionString.State != System.Data.ConnectionState.Closed) { _connectionString.Close(); }
                throw ex;
            }
        }

        /// <summary>
        /// Runs the DeleteInvItemsWithoutSales stored procedure with no cutoff inside a
        /// TransactionScope; the procedure decides which items qualify.
        /// </summary>
        public string DeleteInvItemsWithoutSales()
        {
            try
            {
                if (_connectionString.State != System.Data.ConnectionState.Open)
                {
                    _connectionString.Open();
                }
                TransactionOptions options = new System.Transactions.TransactionOptions
                    {
                        IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted
                    };

                using (TransactionScope transaction = new TransactionScope(TransactionScopeOption.Required, options))
                {
                    {
                        SqlCommand command;
                        command = new SqlCommand("DeleteInvItemsWithoutSales");
                        command.CommandType = System.Data.CommandType.StoredProcedure;
                        command.CommandTimeout = 900;
                        command.Connection = _connectionString;
                        command.ExecuteNonQuery();
                        transaction.Complete();


                        if (_connectionString.State != System.Data.ConnectionState.Closed) { _connectionString.Close(); }

                        return "Done";
                    }
                }
            }
            catch (Exception ex)
            {
                if (_connectionString.State != System.Data.ConnectionState.Closed) { _connectionString.Close(); }
                throw ex;
            }
        }

        /// <summary>
        /// Deletes tblDeposits rows whose dteJournalDate is on or before the cutoff with a single
        /// DELETE. Returns true whether or not any rows matched.
        /// </summary>
        public bool DeleteDepositSlips(DateTime clearOnBefore)
        {
            try
            {
                if (_connectionString.State != System.Data.ConnectionState.Open)
                {
                    _connectionString.Open();
                }

                SqlCommand command;
                command = new SqlCommand("DELETE FROM tblDeposits WHERE dteJournalDate <= @dteClearOnBefore");
                command.CommandType = System.Data.CommandType.Text;
                command.CommandTimeout = 900;
                command.Parameters.AddWithValue("@dteClearOnBefore", clearOnBefore);
                command.Connection = _connectionString;
                command.ExecuteNonQuery();

                if (_connectionString.State != System.Data.ConnectionState.Closed) { _connectionString.Close(); }
                return true;
            }
            catch (Exception ex)
            {
                if (_connectionString.State != System.Data.ConnectionState.Closed) { _connectionString.Close(); }
                throw ex;
            }
        }

        /// <summary>
        /// Deletes tblJournalEntryDoc rows dated on or before the cutoff. Like the other
        /// single-statement methods, it uses no TransactionScope and closes the connection on both
        /// success and failure.
        /// </summary>
        public bool DeleteJournalEntryDoc(DateTime clearOnBefore)
        {
            try
            {
                if (_connectionString.State != System.Data.ConnectionState.Open)
                {
                    _connectionString.Open();
                }

                SqlCommand command;
                command = new SqlCommand("DELETE FROM tblJournalEntryDoc WHERE dteJournalDate <= @dteClearOnBefore");
                command.CommandType = System.Data.CommandType.Text;
                command.CommandTimeout = 900;
                command.Parameters.AddWithValue("@dteClearOnBefore", clearOnBefore);
                command.Connection = _connectionString;
                command.ExecuteNonQuery();

                if (_connectionString.State != System.Data.ConnectionState.Closed) { _connectionString.Close(); }
                return true;
            }
            catch (Exception ex)
            {
                if (_connectionString.State != System.Data.ConnectionState.Closed) { _connectionString.Close(); }
                throw ex;
            }
        }
    }
}
