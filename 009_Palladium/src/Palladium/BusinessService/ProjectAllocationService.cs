/*
 * Reads, records and deletes the project allocation lines attached to a document, which is
 * identified by a document type byte and a document number. Reads go through stored procedures on
 * the shared _dBContext, in the same order each time: set ProcedureName, call CreateParameters,
 * add named values, then execute. Recording runs inside a TransactionScope. On SQL Server every
 * line is sent in one call as a table-valued parameter built by CreateSqlDataRecords, and on other
 * providers the procedure is called once per line. Deletion picks the allocation table that
 * matches the document type and removes the rows for that document number.
 */
using Microsoft.SqlServer.Server;
using Palladium.Common;
using Palladium.Common.Enums;
using NorreLio.Obberen.Common.Settings;
using Palladium.Entities;
using Palladium.Model;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService
{
    public class ProjectAllocationService : BaseService
    {
        public ProjectAllocationService() : base(false)
        {
            
        }
        /// <summary>
        /// Reads bitProjAllowPostInactive from the first row of tblCoOpt. No ordering is applied,
        /// so if the table holds several rows, the store decides which row is used. An empty table
        /// makes FirstOrDefault return null, so the property access throws and the exception
        /// reaches the caller.
        /// </summary>
        public bool GetProjAllowPostInactive() {
            try
            {
                return _dBContext.Repository<tblCoOpt>().Table().FirstOrDefault().bitProjAllowPostInactive;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Runs GetProjectAllocationData for one document and maps each returned row to a
        /// ProjectAllocationEntity. The procedure name is set before the command text is requested
        /// from GetExecuteSqlCommand.
        /// </summary>
        public IEnumerable<ProjectAllocationEntity> GetAllProjectAllocations(byte documentType, string documentNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetProjectAllocationData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocumentType", documentType);
                _dBContext.AddParameters("DocumentNumber", documentNumber);
                return _dBContext.ExecWithStoreProcedure<ProjectAllocationEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception)
            {

                throw;
            }
        }
        /// <summary>
        /// Writes every allocation line for a document as one unit of work and returns "Done" when
        /// it succeeds. If any step throws before scope.Complete, disposing the TransactionScope
        /// rolls back the ambient transaction, so none of the lines are kept.
        /// </summary>
        public string RecordProjectAllocation(List<ProjectAllocationEntity> projectAllocationData, byte documentType, string documentNumber)
        {
            try
            {
                using (var scope = new TransactionScope())
                {
                    // SQL Server gets a single call with all lines. Other providers fall through
                    // to one call per line.
                    if (_dBContext.ProviderType == DataProvider.SqlServer)
                    {
                        // Structured parameter whose columns are matched by position to the server
                        // table type named ProjectAllocationTableType. The column layout in
                        // CreateSqlDataRecords must stay in step with that type.
                        var tableParam = new SqlParameter();
                        tableParam.ParameterName = "@ProjectAllocationData";
                        tableParam.SqlDbType = SqlDbType.Structured;
                        tableParam.Value = CreateSqlDataRecords(projectAllocationData, documentType);
                        tableParam.TypeName = "ProjectAllocationTableType";
                        // The command text lists the parameters in the order the procedure
                        // declares them. Both the Payment and the Receipt enum values are passed
                        // on every call, whatever the document type.
                        _dBContext.ExecuteWithStoreProcedure("RecordProjectAllocationData @ProjectAllocationData, @DocumentType, @DocumentNumber, @PaymentType, @ReceiptType",
                                             tableParam,
                                             new SqlParameter("DocumentType", SqlDbType.TinyInt)
                                             {
                                                 Value = documentType
                                             },
                                             new SqlParameter("DocumentNumber", SqlDbType.VarChar, 50)
                                             {
                                                 Value = documentNumber
                                             },
                                             new SqlParameter("PaymentType", SqlDbType.TinyInt)
                                             {
                                                 Value = ReceiptPaymentTypeEnum.Payment
                                             },
                                             new SqlParameter("ReceiptType", SqlDbType.TinyInt)
                                             {
                                                 Value = ReceiptPaymentTypeEnum.Receipt
                                             });
                        _dBContext.Save();
                    }
                    else
                    {
                        // One procedure call per line. Each iteration sets the procedure name and
                        // the parameter list again, so every line goes out as its own call inside
                        // the same transaction scope.
                        foreach (var paymentData in projectAllocationData)
                        {
                            _dBContext.ProcedureName = "RecordProjectAllocationData";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("LineNumber", paymentData.LineNumber);
                            _dBContext.AddParameters("ProjectNumber", paymentData.ProjNumber);
                            // For RecordPayment and RecordReceipt documents, the line's PartNumber
                            // is turned into an account number through
                            // mSysFunctions.GetAccountNumber. For every other type, PartNumber is
                            // passed unchanged. CreateSqlDataRecords applies the same rule.
                            _dBContext.AddParameters("GLNumber", documentType == (byte)ProjectAllocationType.RecordPayment
                                                ||
                                                documentType == (byte)ProjectAllocationType.RecordReceipt ? mSysFunctions.GetAccountNumber(paymentData.PartNumber)
                                                            : paymentData.PartNumber);
                            _dBContext.AddParameters("Module", paymentData.Module);
                            _dBContext.AddParameters("DocumentType", documentType);
                            _dBContext.AddParameters("DocumentNumber", documentNumber);
                            _dBContext.AddParameters("PaymentType", ReceiptPaymentTypeEnum.Payment);
                            _dBContext.AddParameters("ReceiptType", ReceiptPaymentTypeEnum.Receipt);
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            _dBContext.Save();
                        }
                    }
                    // Marks the transaction for commit. The commit itself happens when the using
                    // block disposes the scope, after "Done" has been evaluated.
                    scope.Complete();
                    return "Done";
                }                    
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Builds the rows of the table-valued parameter from the allocation lines, with five
        /// columns in a fixed order: line number, project number, GL number, module and stage. As
        /// an iterator, it yields nothing until SqlClient reads the parameter while the procedure
        /// executes.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecords(List<ProjectAllocationEntity> projectAllocationData, byte documentType)
        {
            // One record instance is reused for every row. Each yield overwrites the previous
            // values, which works because SqlClient reads every row before asking for the next.
            var fileRow = new SqlDataRecord(new SqlMetaData("LineNumber", SqlDbType.Int),
                new SqlMetaData("ProjectNumber", SqlDbType.NVarChar, 50), 
                new SqlMetaData("GLNumber", SqlDbType.NVarChar, 50),
                new SqlMetaData("Module", SqlDbType.TinyInt),
                new SqlMetaData("Stage", SqlDbType.NVarChar, 100)
                );

            foreach (var projAlloc in projectAllocationData)
            {
                fileRow.SetSqlInt32(0, projAlloc.LineNumber);
                fileRow.SetSqlString(1, projAlloc.ProjNumber);
                fileRow.SetSqlString(2, documentType == (byte)ProjectAllocationType.RecordPayment
                                                ||
                                                documentType == (byte)ProjectAllocationType.RecordReceipt ? mSysFunctions.GetAccountNumber(projAlloc.PartNumber)
                                                            : projAlloc.PartNumber);
                // Null values are replaced so each column gets a concrete value. A line with
                // Module null and Stage null is sent as 0 and an empty string.
                fileRow.SetSqlByte(3, projAlloc.Module ?? 0);
                fileRow.SetSqlString(4, projAlloc.Stage ?? string.Empty);
                yield return fileRow;
            }
        }

        /// <summary>
        /// Removes all allocation rows for one document from the table that belongs to its type.
        /// Several types share a table: RecordOrder, Order, VoidOrder and VoidTransferToStock all
        /// delete from tblOrderDocDTPrj by strOrdDocID. A type with no matching case deletes
        /// nothing, yet Save still runs and "Done" is returned.
        /// </summary>
        public string DeleteProjectAllocation(byte documentType, string documentNumber)
        {
            try
            {
                switch ((ProjectAllocationType)documentType)
                {
                    case ProjectAllocationType.RecordOrder:
                    case ProjectAllocationType.Order:
                    case ProjectAllocationType.VoidOrder:
                    case ProjectAllocationType.VoidTransferToStock:
                        _dBContext.Repository<tblOrderDocDTPrj>().Delete(d => d.strOrdDocID == documentNumber);
                        break;
                    case ProjectAllocationType.RecordWorkshopOrder:
                    case ProjectAllocationType.WorkshopOrder:
                        _dBContext.Repository<tblWSOrderDocDTPrj>().Delete(d => d.strOrdDocID == documentNumber);
                        break;
                    case ProjectAllocationType.RecordInvoice:
                    case ProjectAllocationType.Invoice:
                    case ProjectAllocationType.VoidInvoice:
                        _dBContext.Repository<tblInvoiceDocDTPrj>().Delete(d => d.strInvDocID == documentNumber);
                        break;
                    case ProjectAllocationType.RecordPurchaseOrder:
                    case ProjectAllocationType.PurchaseOrder:
                        _dBContext.Repository<tblOrderDocPDTPrj>().Delete(d => d.strOrdPDocID == documentNumber);
                        break;
                    case ProjectAllocationType.RecordPGOrder:
                        _dBContext.Repository<tblOrderDocPGDTPrj>().Delete(d => d.strOrdPGDocID == documentNumber);
                        break;
                    case ProjectAllocationType.RecordPurchase:
                    case ProjectAllocationType.Purchase:
                        _dBContext.Repository<tblInvoiceDocPDTPrj>().Delete(d => d.strInvPDocID == documentNumber);
                        break;
                    case ProjectAllocationType.Quote:
                        _dBContext.Repository<tblOrderDocQDTPrj>().Delete(d => d.strOrdDocID == documentNumber);
                        break;
                    // Payments and receipts share tblJournalEntryDocCBDTPrj and are told apart by
                    // intType. A RecordPayment delete for a document number removes only its
                    // Payment rows and leaves any Receipt rows with the same number.
                    case ProjectAllocationType.RecordPayment:
                        _dBContext.Repository<tblJournalEntryDocCBDTPrj>().Delete(o => o.strJEDocID == documentNumber && o.intType == (byte)ReceiptPaymentTypeEnum.Payment);
                        break;
                    case ProjectAllocationType.RecordReceipt:
                        _dBContext.Repository<tblJournalEntryDocCBDTPrj>().Delete(o => o.strJEDocID == documentNumber && o.intType == (byte)ReceiptPaymentTypeEnum.Receipt);
                        break;
                    case ProjectAllocationType.RecordJournalEntry:
                        _dBContext.Repository<tblJournalEntryDocDTPrj>().Delete(d => d.strJEDocID == documentNumber);
                        break;
                    case ProjectAllocationType.RecordAdjustOrder:
                        _dBContext.Repository<tblOrderDocDADTPrj>().Delete(d => d.strOrdDADocID == documentNumber);
                        break;
                    case ProjectAllocationType.RecordInventoryAdjustment:
                        _dBContext.Repository<tblInvAdjDocDTPrj>().Delete(d => d.strAdjDocID == documentNumber);
                        break;
                    case ProjectAllocationType.RecordInventoryInternalRequisition:
                        _dBContext.Repository<tblInvIntReqDocDTPrj>().Delete(d => d.strInvIntReqDocID == documentNumber);
                        break;
                    case ProjectAllocationType.RecordInventoryIssueRequisition:
                        _dBContext.Repository<tblInvIssReqDocDTPrj>().Delete(d => d.strInvIssReqDocID == documentNumber);
                        break;
                    case ProjectAllocationType.RecordInventoryRepack:
                        _dBContext.Repository<tblInvRepackDocDTPrj>().Delete(d => d.strRepackDocID == documentNumber);
                        break;
                    case ProjectAllocationType.RecordBankBatch:
                        _dBContext.Repository<tblBankManagerBatchDTPrj>().Delete(d => d.strBMDocID == documentNumber);
                        break;
                }
                // A single Save follows whichever delete ran. Unlike recording, this is not
                // wrapped in a TransactionScope here.
                _dBContext.Save();            
                return "Done";
            }
            catch (Exception e)
            {
                throw e;
            }

        }

        /// <summary>
        /// Returns the stage values for one project by running GetProjectAllocationStage with the
        /// project number bound to strProjNumber. Each result row is mapped to a plain string.
        /// </summary>
        public IEnumerable<string> GetProjectAllocationStage(string projNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetProjectAllocationStage";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("strProjNumber", projNumber);
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception)
            {

                throw;
            }
        }
    }
}
