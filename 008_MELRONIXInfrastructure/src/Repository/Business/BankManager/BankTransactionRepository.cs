/*
 * Reads and writes bank manager batch lines and their withholding-tax values through a context
 * that an injected connection provider creates for each call. Reads use raw commands, one inline
 * query and one stored procedure. Their rows are mapped by name-based, null-tolerant helpers that
 * return defaults for missing or null columns. A save runs inside one transaction: a header
 * procedure, then a detail procedure, then the saved line is loaded as an entity, its
 * withholding-tax fields are set and saved, and the reloaded row is checked against the request.
 * Any mismatch throws before the commit, so the save's changes are rolled back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MELRONIX.Domain.Models.Business.BankManager;
using MELRONIX.Domain.Persistence.Business.BankManager;
using MELRONIX.Domain.Repositories.Business.BankManager;
using MELRONIX.Infrastructure.Data.Persistence;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;

namespace MELRONIX.Infrastructure.Repository.Business.BankManager
{
    /// <summary>
    /// Keeps no state besides the provider; each public method creates and disposes its own
    /// context, so calls share no connection or transaction.
    /// </summary>
    public sealed class BankTransactionRepository : IBankTransactionRepository
    {
        private readonly IDbConnectionProvider _connectionProvider;

        public BankTransactionRepository(IDbConnectionProvider connectionProvider)
        {
            // A null provider fails here at construction rather than at the first query.
            _connectionProvider = connectionProvider ?? throw new ArgumentNullException(nameof(connectionProvider));
        }

        /// <summary>
        /// Returns the withholding-tax columns of the detail line matched by document id and line
        /// number. Throws InvalidOperationException when no row matches, and reads only the first
        /// row if several match.
        /// </summary>
        public async Task<BankWithholdingTaxDetails> GetWithholdingTaxAsync(string documentId, long lineNumber, CancellationToken cancellationToken)
        {
            using var context = _connectionProvider.CreateContext();
            DbConnection connection = context.Database.GetDbConnection();
            // Opens the context's connection only when it is not already open, so the raw command
            // below can execute on it.
            if (connection.State != ConnectionState.Open)
            {
                await context.Database.OpenConnectionAsync(cancellationToken).ConfigureAwait(false);
            }

            using DbCommand command = connection.CreateCommand();
            // In SQL, ISNULL turns null percentages and amounts into zero and a null manual flag
            // into 0, with the bit cast to int first. The tax code stays nullable, and ReadString
            // maps a null code to an empty string.
            command.CommandText = "\nSELECT decLineWHTTaxCode,\n" +
                "       ISNULL(decLineWHTPerc, 0) AS decLineWHTPerc,\n" +
                "       ISNULL(decLineWHTAmt, 0) AS decLineWHTAmt,\n" +
                "       ISNULL(decLineWHTAmtF, 0) AS decLineWHTAmtF,\n" +
                "       ISNULL(CAST(bitIsWHTManualAmt AS int), 0) AS bitIsWHTManualAmt\n" +
                "FROM dbo.tblBankManagerBatchDT\n" +
                "WHERE strBMDocID = @DocumentId AND intLineNo = @LineNumber";
            // Values are bound as parameters rather than concatenated into the text; the document
            // id is sent with size 100.
            AddParameter(command, "@DocumentId", DbType.String, documentId, 100);
            AddParameter(command, "@LineNumber", DbType.Int64, lineNumber);

            using DbDataReader reader = await command.ExecuteReaderAsync(cancellationToken).ConfigureAwait(false);
            if (!await reader.ReadAsync(cancellationToken).ConfigureAwait(false))
            {
                throw new InvalidOperationException("Bank transaction line was not found.");
            }

            return new BankWithholdingTaxDetails
            {
                TaxCode = ReadString(reader, "decLineWHTTaxCode"),
                Percentage = ReadDecimal(reader, "decLineWHTPerc"),
                LocalAmount = ReadDecimal(reader, "decLineWHTAmt"),
                ForeignAmount = ReadDecimal(reader, "decLineWHTAmtF"),
                IsManualAmount = ReadBoolean(reader, "bitIsWHTManualAmt"),
            };
        }

        /// <summary>
        /// Runs the GetOpenBMAllocationData procedure for one document and maps every returned row
        /// with MapAllocation; with no rows the result is an empty list, not null.
        /// </summary>
        public async Task<IReadOnlyList<BankBatchAllocation>> GetOpenBatchAllocationsAsync(string documentId, CancellationToken cancellationToken)
        {
            var allocations = new List<BankBatchAllocation>();

            using var context = _connectionProvider.CreateContext();
            DbConnection connection = context.Database.GetDbConnection();
            if (connection.State != ConnectionState.Open)
            {
                await context.Database.OpenConnectionAsync(cancellationToken).ConfigureAwait(false);
            }

            using DbCommand command = connection.CreateCommand();
            command.CommandText = "GetOpenBMAllocationData";
            command.CommandType = CommandType.StoredProcedure;
            // This procedure parameter is named without an @ prefix and sized 200, unlike the
            // inline query above.
            AddParameter(command, "DocIDA", DbType.String, documentId, 200);

            using DbDataReader reader = await command.ExecuteReaderAsync(cancellationToken).ConfigureAwait(false);
            while (await reader.ReadAsync(cancellationToken).ConfigureAwait(false))
            {
                allocations.Add(MapAllocation(reader));
            }

            return allocations;
        }

        /// <summary>
        /// Saves one header and one detail line as a unit, in a fixed order: the detail line must
        /// exist before it can be loaded as an entity, and the withholding-tax fields are then
        /// written through that entity. If any step or either verification throws, the transaction
        /// is disposed without Commit and rolled back.
        /// </summary>
        public async Task SaveBatchAsync(BankManagerBatchSaveRequest request, CancellationToken cancellationToken)
        {
            using var context = _connectionProvider.CreateContext();
            // The connection is opened explicitly so the transaction begun next and the raw
            // commands built on it share one connection.
            await context.Database.OpenConnectionAsync(cancellationToken).ConfigureAwait(false);
            using IDbContextTransaction transaction = await context.Database.BeginTransactionAsync(cancellationToken).ConfigureAwait(false);

            await SaveHeaderAsync(context, transaction, request, cancellationToken).ConfigureAwait(false);
            await SaveLineAsync(context, transaction, request, cancellationToken).ConfigureAwait(false);

            // Queries through the same context, so it runs inside the open transaction and sees
            // the row the detail procedure just wrote.
            BankManagerLineRecord? saved = await context.BankManagerLines.FirstOrDefaultAsync(
                x => x.DocumentId == request.DocumentId && x.LineNumber == request.LineNumber,
                cancellationToken).ConfigureAwait(false);
            // No row means the detail procedure did not write the requested line number; throwing
            // here leaves the transaction uncommitted.
            if (saved is null)
            {
                throw new InvalidOperationException("The Bank Manager detail procedure did not save the requested line.");
            }

            BankWithholdingTaxDetails wht = request.WithholdingTax;
            // A line has withholding tax when any of percentage, local amount or foreign amount is
            // non-zero. Example: percentage 0, both amounts 0, TaxCode "X" and manual true store
            // an empty code, zeros and manual false.
            bool hasWithholdingTax = wht.Percentage != 0m || wht.LocalAmount != 0m || wht.ForeignAmount != 0m;
            saved.IsWithholdingTax = hasWithholdingTax;
            saved.WithholdingTaxCode = hasWithholdingTax ? wht.TaxCode ?? string.Empty : string.Empty;
            saved.WithholdingTaxPercentage = hasWithholdingTax ? wht.Percentage : 0m;
            saved.WithholdingTaxAmount = hasWithholdingTax ? wht.LocalAmount : 0m;
            saved.WithholdingTaxForeignAmount = hasWithholdingTax ? wht.ForeignAmount : 0m;
            saved.IsManualWithholdingTaxAmount = hasWithholdingTax && wht.IsManualAmount;

            // SaveChanges writes the withholding-tax fields changed above. Reload then replaces
            // the tracked values with what the database stored, so the checks below compare stored
            // data and not the in-memory assignments.
            await context.SaveChangesAsync(cancellationToken).ConfigureAwait(false);
            await context.Entry(saved).ReloadAsync(cancellationToken).ConfigureAwait(false);
            VerifyLine(saved, request);
            VerifyWithholdingTax(saved, request.WithholdingTax);
            // Commit is reached only after both verifications pass.
            transaction.Commit();
        }

        /// <summary>
        /// Calls InsertUpdateManageBankManagerBatch with the header fields inside the caller's
        /// transaction. SystemDateH is the local clock at save time, UpdateBankH is always 1, and a
        /// blank comment is sent as NULL through DbString.
        /// </summary>
        private static async Task SaveHeaderAsync(GalsaVikContext context, IDbContextTransaction transaction, BankManagerBatchSaveRequest request, CancellationToken cancellationToken)
        {
            using DbCommand command = CreateCommand(context, transaction, "InsertUpdateManageBankManagerBatch");
            BankManagerBatchHeader header = request.Header;
            AddParameter(command, "BMDocIDH", DbType.String, request.DocumentId, 100);
            AddParameter(command, "GLNumberH", DbType.String, header.BankAccountNumber, 100);
            AddParameter(command, "DateH", DbType.DateTime, header.DocumentDate);
            AddParameter(command, "SystemDateH", DbType.DateTime, DateTime.Now);
            AddParameter(command, "UserNameH", DbType.String, header.UserName, 100);
            AddParameter(command, "CommentH", DbType.String, DbString(header.Comment), 100);
            AddParameter(command, "UpdateBankH", DbType.Int32, 1);
            AddParameter(command, "CurrencyH", DbType.String, header.Currency, 100);
            AddParameter(command, "ExchangeH", DbType.Decimal, header.ExchangeRate);
            await command.ExecuteNonQueryAsync(cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Derives debit, credit and foreign-currency amounts from the line, then calls the detail
        /// procedure. Payments fill debits and receipts fill credits; any other document type sends
        /// zero for both and for every foreign amount. Foreign values are the line amounts divided
        /// by its exchange rate: a foreign Payment with Total 1150 at rate 15 sends Debits 1150 and
        /// DebitsF and LineTotIncF of 76.666.... A foreign money line with rate 0 throws
        /// DivideByZeroException before the call.
        /// </summary>
        private static async Task SaveLineAsync(GalsaVikContext context, IDbContextTransaction transaction, BankManagerBatchSaveRequest request, CancellationToken cancellationToken)
        {
            using DbCommand command = CreateCommand(context, transaction, "InsertUpdateManageBankManagerBatchDT");
            BankManagerBatchLine line = request.Line;
            decimal exchangeRate = line.ExchangeRate;
            // Document types are matched case-sensitively, so "receipt" counts as neither receipt
            // nor payment.
            bool isReceipt = string.Equals(line.DocumentType, "Receipt", StringComparison.Ordinal);
            bool isPayment = string.Equals(line.DocumentType, "Payment", StringComparison.Ordinal);
            bool isMoney = isReceipt || isPayment;
            decimal debits = isPayment ? line.Total : 0m;
            decimal credits = isReceipt ? line.Total : 0m;
            decimal debitsForeign = isPayment && line.IsForeign ? line.Total / exchangeRate : 0m;
            decimal creditsForeign = isReceipt && line.IsForeign ? line.Total / exchangeRate : 0m;
            decimal amountForeign = isMoney && line.IsForeign ? line.Amount / exchangeRate : 0m;
            decimal taxForeign = isMoney && line.IsForeign ? line.Tax / exchangeRate : 0m;
            decimal totalForeign = isMoney && line.IsForeign ? line.Total / exchangeRate : 0m;
            // VerifyLine makes this same call, so the sent and the expected account and department
            // always come from one rule.
            ResolveAccount(line, out object account, out long department);

            AddParameter(command, "BMDocID", DbType.String, request.DocumentId, 100);
            AddParameter(command, "LineNo", DbType.Int64, request.LineNumber);
            AddParameter(command, "JourID", DbType.Int64, line.JournalId);
            AddParameter(command, "UserName", DbType.String, request.Header.UserName, 100);
            AddParameter(command, "JournalDate", DbType.DateTime, line.JournalDate);
            AddParameter(command, "DocumentType", DbType.String, DbString(line.DocumentType), 100);
            AddParameter(command, "AccountType", DbType.String, DbString(line.AccountType), 100);
            AddParameter(command, "CuVeGeInID", DbType.String, account, 100);
            AddParameter(command, "Dept", DbType.Int64, department);
            AddParameter(command, "LineComment", DbType.String, DbString(line.Comment), 100);
            AddParameter(command, "LineReference", DbType.String, DbString(line.Reference), 100);
            AddParameter(command, "GroupId", DbType.Int64, line.GroupId);
            // Source is fixed to "EFT", and VerifyLine checks for that same value.
            AddParameter(command, "Source", DbType.String, "EFT", 100);
            AddParameter(command, "Debits", DbType.Currency, debits);
            AddParameter(command, "Credits", DbType.Currency, credits);
            AddParameter(command, "LineTotExc", DbType.Currency, line.Amount);
            AddParameter(command, "LineTaxAmt", DbType.Currency, line.Tax);
            AddParameter(command, "LineTotInc", DbType.Currency, line.Total);
            AddParameter(command, "TaxCode", DbType.String, DbString(line.TaxCode), 100);
            // Money lines send the tax object bytes, or an empty array when they are null; other
            // lines send DBNull. VerifyLine reads a stored null as empty, so a non-money line
            // still verifies.
            AddParameter(command, "TaxObj", DbType.Binary, isMoney ? (object?)line.TaxObject ?? Array.Empty<byte>() : DBNull.Value);
            // A blank line currency falls back to the header currency; VerifyLine applies the same
            // rule.
            AddParameter(command, "Currency", DbType.String, string.IsNullOrWhiteSpace(line.Currency) ? request.Header.Currency : line.Currency, 100);
            AddParameter(command, "Exchange", DbType.Decimal, exchangeRate);
            AddParameter(command, "IsForeign", DbType.Boolean, line.IsForeign);
            AddParameter(command, "DebitsF", DbType.Currency, debitsForeign);
            AddParameter(command, "CreditsF", DbType.Currency, creditsForeign);
            AddParameter(command, "LineTotExcF", DbType.Currency, amountForeign);
            AddParameter(command, "LineTaxAmtF", DbType.Currency, taxForeign);
            AddParameter(command, "LineTotIncF", DbType.Currency, totalForeign);
            AddParameter(command, "Posted", DbType.Boolean, line.Posted);
            AddParameter(command, "MRABankCode", DbType.String, DbString(line.BankCode), 200);
            await command.ExecuteNonQueryAsync(cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Builds a stored-procedure command on the context's connection and assigns the underlying
        /// DbTransaction. A raw ADO.NET command needs that assignment to run inside the transaction
        /// the context began.
        /// </summary>
        private static DbCommand CreateCommand(GalsaVikContext context, IDbContextTransaction transaction, string procedureName)
        {
            DbCommand command = context.Database.GetDbConnection().CreateCommand();
            command.CommandText = procedureName;
            command.CommandType = CommandType.StoredProcedure;
            command.Transaction = transaction.GetDbTransaction();
            return command;
        }

        /// <summary>
        /// A null value becomes DBNull.Value so the provider sends SQL NULL. Size is set only when
        /// positive, so numeric and date parameters keep the provider's default.
        /// </summary>
        private static void AddParameter(DbCommand command, string name, DbType type, object? value, int size = 0)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.DbType = type;
            parameter.Value = value ?? DBNull.Value;
            if (size > 0)
            {
                parameter.Size = size;
            }
            command.Parameters.Add(parameter);
        }

        /// <summary>
        /// Null, empty and whitespace-only strings are all sent as NULL, so "  " and null store the
        /// same way.
        /// </summary>
        private static object DbString(string? value)
            => string.IsNullOrWhiteSpace(value) ? DBNull.Value : value;

        /// <summary>
        /// The name is split at its first '/' only when AccountType is exactly "General Ledger" or
        /// "Bank Transfer". For those types, "4000/12" gives account "4000" and department 12,
        /// "4000" gives "4000" and 0, and "4000/abc" or "4000/1/2" fails the parse and gives DBNull
        /// and 0. For other types, "C001/5" is passed whole with department 0. A blank name always
        /// gives DBNull and 0.
        /// </summary>
        private static void ResolveAccount(BankManagerBatchLine line, out object account, out long department)
        {
            department = 0;
            if (string.IsNullOrWhiteSpace(line.AccountName))
            {
                account = DBNull.Value;
                return;
            }

            if (!string.Equals(line.AccountType, "General Ledger", StringComparison.Ordinal)
                && !string.Equals(line.AccountType, "Bank Transfer", StringComparison.Ordinal))
            {
                account = line.AccountName;
                return;
            }

            int index = line.AccountName.IndexOf('/');
            if (index < 0)
            {
                account = line.AccountName;
                return;
            }

            // int.TryParse with its default style accepts surrounding whitespace and a leading
            // sign, so "4000/ -3" yields department -3.
            if (!int.TryParse(line.AccountName.Substring(index + 1), out int parsedDepartment))
            {
                account = DBNull.Value;
                return;
            }

            account = line.AccountName.Substring(0, index);
            department = parsedDepartment;
        }

        /// <summary>
        /// Maps one allocation row by column name. A column that is missing from the result set, or
        /// null, is read as its type's default instead of throwing.
        /// </summary>
        private static BankBatchAllocation MapAllocation(IDataRecord record)
        {
            return new BankBatchAllocation
            {
                AllocationId = ReadInt64(record, "ID"),
                BatchDetailLineId = ReadInt64(record, "DTID"),
                AccountName = ReadString(record, "AccountName"),
                ReceiptAmount = ReadDecimal(record, "ReceiptAmount"),
                Date = ReadDateTime(record, "Date"),
                VarianceHome = ReadDecimal(record, "VarianceHome"),
                ActualPrepayAmountHome = ReadDecimal(record, "ActualPrepayAmountHome"),
                ActualApAmountHome = ReadDecimal(record, "AcutalAPAmountHome"),
                CustomerTransactionId = ReadInt32(record, "CustTransID"),
                DiscountAvailable = ReadDecimal(record, "DiscountAvailable"),
                DiscountAvailableHome = ReadDecimal(record, "DiscountAvailableHome"),
                DiscountTaken = ReadDecimal(record, "DiscountTaken"),
                DiscountTakenHome = ReadDecimal(record, "DiscountTakenHome"),
                CustomerTransactionType = ReadInt32(record, "CustTransTransType"),
                DueAmountExcl = ReadDecimal(record, "DueAmountExcl"),
                DueAmountIncl = ReadDecimal(record, "DueAmountIncl"),
                DueAmountHomeIncl = ReadDecimal(record, "DueAmountHomesIncl"),
                OriginalAmountIncl = ReadDecimal(record, "OriginalAmountIncl"),
                OriginalAmountHomeIncl = ReadDecimal(record, "OriginalAmountHomeIncl"),
                OriginalAmount = ReadDecimal(record, "OriginalAmount"),
                OriginalAmountExcl = ReadDecimal(record, "OriginalAmountExcl"),
                Tax = ReadDecimal(record, "Tax"),
                OrderNumber = ReadString(record, "OrderNumber"),
                DocumentNumber = ReadString(record, "DocumentNumber"),
                JournalNumber = ReadString(record, "JournalNumber"),
                Reference = ReadString(record, "Reference"),
                ReceiptsAmount = ReadDecimal(record, "ReceiptsAmount"),
                WithholdingTax = ReadDecimal(record, "WithholdingTax"),
                PaymentAmountExcl = ReadDecimal(record, "PaymentAmtExcl"),
                ParentAccountName = ReadString(record, "ParentAccountName"),
                VendorCustomerType = ReadString(record, "VendCustType"),
            };
        }

        /// <summary>
        /// All Read helpers share one rule: a column that is absent or null returns a default
        /// (empty string, false, 0 or default DateTime). Values that are present go through
        /// Convert, so a value Convert cannot handle still throws.
        /// </summary>
        private static string ReadString(IDataRecord record, string name)
        {
            int ordinal = FindOrdinal(record, name);
            return ordinal < 0 || record.IsDBNull(ordinal) ? string.Empty : Convert.ToString(record.GetValue(ordinal)) ?? string.Empty;
        }

        private static bool ReadBoolean(IDataRecord record, string name)
        {
            int ordinal = FindOrdinal(record, name);
            // Convert.ToBoolean accepts the int 0 or 1 that the CAST in the withholding query
            // produces.
            return ordinal >= 0 && !record.IsDBNull(ordinal) && Convert.ToBoolean(record.GetValue(ordinal));
        }

        private static int ReadInt32(IDataRecord record, string name)
        {
            int ordinal = FindOrdinal(record, name);
            return ordinal >= 0 && !record.IsDBNull(ordinal) ? Convert.ToInt32(record.GetValue(ordinal)) : 0;
        }

        private static long ReadInt64(IDataRecord record, string name)
        {
            int ordinal = FindOrdinal(record, name);
            return ordinal >= 0 && !record.IsDBNull(ordinal) ? Convert.ToInt64(record.GetValue(ordinal)) : 0L;
        }

        private static decimal ReadDecimal(IDataRecord record, string name)
        {
            int ordinal = FindOrdinal(record, name);
            return ordinal >= 0 && !record.IsDBNull(ordinal) ? Convert.ToDecimal(record.GetValue(ordinal)) : 0m;
        }

        private static DateTime ReadDateTime(IDataRecord record, string name)
        {
            int ordinal = FindOrdinal(record, name);
            return ordinal >= 0 && !record.IsDBNull(ordinal) ? Convert.ToDateTime(record.GetValue(ordinal)) : default;
        }

        /// <summary>
        /// Searches the column names linearly and case-insensitively, returning the first match or
        /// -1. Every Read call rescans all columns.
        /// </summary>
        private static int FindOrdinal(IDataRecord record, string name)
        {
            for (int i = 0; i < record.FieldCount; i++)
            {
                if (string.Equals(record.GetName(i), name, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Recomputes the withholding-tax rule that SaveBatchAsync applied and compares it with the
        /// reloaded record. Amounts match after the expected value is rounded to four places, and a
        /// null stored code counts as empty.
        /// </summary>
        private static void VerifyWithholdingTax(BankManagerLineRecord record, BankWithholdingTaxDetails expected)
        {
            bool hasTax = expected.Percentage != 0m || expected.LocalAmount != 0m || expected.ForeignAmount != 0m;
            string code = hasTax ? expected.TaxCode ?? string.Empty : string.Empty;
            bool matches = record.IsWithholdingTax == hasTax
                && string.Equals(record.WithholdingTaxCode ?? string.Empty, code, StringComparison.Ordinal)
                && MoneyEquals(record.WithholdingTaxPercentage, hasTax ? expected.Percentage : 0m)
                && MoneyEquals(record.WithholdingTaxAmount, hasTax ? expected.LocalAmount : 0m)
                && MoneyEquals(record.WithholdingTaxForeignAmount, hasTax ? expected.ForeignAmount : 0m)
                && record.IsManualWithholdingTaxAmount == (hasTax && expected.IsManualAmount);

            if (!matches)
            {
                throw new InvalidOperationException("The Bank Manager withholding-tax details could not be verified after saving.");
            }
        }

        /// <summary>
        /// Compares every value SaveLineAsync sent against the reloaded entity, rederiving debits,
        /// credits, account, department, currency and foreign amounts by the same rules. Any
        /// difference throws, which makes SaveBatchAsync abandon the transaction.
        /// </summary>
        private static void VerifyLine(BankManagerLineRecord record, BankManagerBatchSaveRequest request)
        {
            BankManagerBatchLine line = request.Line;
            bool isReceipt = string.Equals(line.DocumentType, "Receipt", StringComparison.Ordinal);
            bool isPayment = string.Equals(line.DocumentType, "Payment", StringComparison.Ordinal);
            bool isMoney = isReceipt || isPayment;
            ResolveAccount(line, out object expectedAccount, out long expectedDepartment);
            string expectedAccountName = expectedAccount == DBNull.Value ? string.Empty : (string)expectedAccount;
            byte[] expectedTaxObject = isMoney ? line.TaxObject ?? Array.Empty<byte>() : Array.Empty<byte>();
            byte[] actualTaxObject = record.TaxObject ?? Array.Empty<byte>();
            string expectedCurrency = string.IsNullOrWhiteSpace(line.Currency) ? request.Header.Currency : line.Currency;

            // Strings compare ordinally after blank-to-empty normalisation, and the journal date
            // may differ by under 60 seconds either way (10:00:30 against 10:01:10 passes). A null
            // stored department or group id counts as 0, and the checked cast throws
            // OverflowException past int range. Tax-object bytes must match exactly, with null
            // read as empty. The exchange rate compares exactly, while amounts use MoneyEquals.
            bool matches = record.JournalId == line.JournalId
                && StringEquals(record.UserName, request.Header.UserName)
                && Math.Abs((record.JournalDate - line.JournalDate).TotalSeconds) < 60
                && StringEquals(record.DocumentType, line.DocumentType)
                && StringEquals(record.AccountType, line.AccountType)
                && StringEquals(record.AccountName, expectedAccountName)
                && record.Department.GetValueOrDefault() == checked((int)expectedDepartment)
                && StringEquals(record.Comment, line.Comment)
                && StringEquals(record.Reference, line.Reference)
                && record.GroupId.GetValueOrDefault() == line.GroupId
                && StringEquals(record.Source, "EFT")
                && MoneyEquals(record.Debits, isPayment ? line.Total : 0m)
                && MoneyEquals(record.Credits, isReceipt ? line.Total : 0m)
                && MoneyEquals(record.Amount, line.Amount)
                && MoneyEquals(record.Tax, line.Tax)
                && MoneyEquals(record.Total, line.Total)
                && StringEquals(record.TaxCode, line.TaxCode)
                && actualTaxObject.SequenceEqual(expectedTaxObject)
                && StringEquals(record.Currency, expectedCurrency)
                && record.ExchangeRate == line.ExchangeRate
                && record.IsForeign == line.IsForeign
                && MoneyEquals(record.DebitsForeign, isPayment && line.IsForeign ? line.Total / line.ExchangeRate : 0m)
                && MoneyEquals(record.CreditsForeign, isReceipt && line.IsForeign ? line.Total / line.ExchangeRate : 0m)
                && MoneyEquals(record.AmountForeign, isMoney && line.IsForeign ? line.Amount / line.ExchangeRate : 0m)
                && MoneyEquals(record.TaxForeign, isMoney && line.IsForeign ? line.Tax / line.ExchangeRate : 0m)
                && MoneyEquals(record.TotalForeign, isMoney && line.IsForeign ? line.Total / line.ExchangeRate : 0m)
                && record.Posted == line.Posted
                && StringEquals(record.BankCode, line.BankCode);
            if (!matches)
            {
                throw new InvalidOperationException("The Bank Manager detail values could not be verified after saving.");
            }
        }

        /// <summary>
        /// Null, empty and whitespace-only strings all compare as empty, in line with DbString
        /// storing them as NULL; other values must match exactly, case included.
        /// </summary>
        private static bool StringEquals(string? actual, string? expected)
            => string.Equals(string.IsNullOrWhiteSpace(actual) ? string.Empty : actual, string.IsNullOrWhiteSpace(expected) ? string.Empty : expected, StringComparison.Ordinal);

        /// <summary>
        /// Only the expected value is rounded, to four decimals with midpoints away from zero, and
        /// the stored value must equal the result exactly. Example: 100 / 3 = 33.3333333... becomes
        /// 33.3333, and 0.00005 becomes 0.0001.
        /// </summary>
        private static bool MoneyEquals(decimal actual, decimal expected)
            => actual == decimal.Round(expected, 4, MidpointRounding.AwayFromZero);
    }
}
