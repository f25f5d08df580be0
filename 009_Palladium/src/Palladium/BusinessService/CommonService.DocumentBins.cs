/*
 * Moves bin-level quantity lines (Id, DocId, LineNo, BinId, Qty, PickingBin) for many document
 * kinds between the application and SQL Server stored procedures, and adds a few related lookups
 * and XML exports. Single-row saves, deletes and lists follow one sequence on the shared
 * _dBContext: set ProcedureName, call CreateParameters, add named values, then execute with
 * GetExecuteSqlCommand and the collected Parameters. Bulk saves instead build one structured
 * parameter, fill its rows lazily from CreateSqlDataRecordInvDocDTBinTable, and pass it with
 * explicit procedure call text. Because the procedure name and parameters live on the shared
 * context, each call must finish this sequence before the next method reuses it.
 */
#region using
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Entity;
using Palladium.Entities;
using System.Xml;
using System.Data.SqlClient;
using Microsoft.SqlServer.Server;

#endregion

namespace Palladium.BusinessService
{
    public partial class CommonService : BaseService
    {
        /// <summary>
        /// Saves one bin row for a sales document line through prSalesREDTBin_Save. It returns the
        /// first integer the procedure yields, or 0 when it yields no rows, since FirstOrDefault on
        /// Int32 defaults to 0.
        /// </summary>
        public Int32 SaveSalesREDTBin(InvDocDTBinEntity invDocDTBin)
        {
            Int32 result = 0;
            try
            {
                // The name must be set and CreateParameters called before any values are added,
                // because the execute call below reads both ProcedureName, through
                // GetExecuteSqlCommand, and Parameters.
                _dBContext.ProcedureName = "prSalesREDTBin_Save";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQlngId", invDocDTBin.Id);
                // The entity's DocId is sent under the parameter name SQstrREName, so the
                // procedure sees it by that name and not by the property name.
                _dBContext.AddParameters("SQstrREName", invDocDTBin.DocId);
                _dBContext.AddParameters("SQintLineNo", invDocDTBin.LineNo);
                _dBContext.AddParameters("SQlngBinId", invDocDTBin.BinId);
                _dBContext.AddParameters("SQdecQty", invDocDTBin.Qty);
                result = _dBContext.ExecWithStoreProcedure<Int32>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Sends every bin row in the list to InvoiceDocPBin_Save in a single call as a
        /// table-valued parameter. The result variable is never assigned, so the method always
        /// returns 0, and failures surface only as exceptions.
        /// </summary>
        public Int32 SaveInvoiceDocPBin(List<InvDocDTBinEntity> invDocDTBin)
        {  
            Int32 result = 0;
            try
            {
                var InvDocDTBinTable = new SqlParameter("@InvDocDTBinTable", System.Data.SqlDbType.Structured);
                // An empty list sends null instead of a record sequence. A null list throws from
                // Count() before any database work, because Enumerable.Count rejects a null
                // source. Example: three entities produce three records, and zero entities produce
                // a null value.
                InvDocDTBinTable.Value = (invDocDTBin.Count() > 0) ? CreateSqlDataRecordInvDocDTBinTable(invDocDTBin) : null;
                // TypeName names the server-side table type. Its columns are matched by position
                // to the six columns built in CreateSqlDataRecordInvDocDTBinTable, so the two
                // orders must agree.
                InvDocDTBinTable.TypeName = "InvDocDTBinTableType";

                // The placeholder in the call text must match the SqlParameter name
                // @InvDocDTBinTable for the table to reach the procedure. The record sequence is
                // enumerated only when this call sends it.
                _dBContext.ExecuteWithStoreProcedure("InvoiceDocPBin_Save @InvDocDTBinTable", new Object[] { InvDocDTBinTable });
                _dBContext.Save();
                // ClearParameters runs only on success; when the call throws, control jumps to the
                // catch and this line is skipped.
                _dBContext.ClearParameters();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }     

        /// <summary>
        /// Same steps as SaveSalesREDTBin, with only the procedure name prPurchaseREDTBin_Save
        /// differing, so both take the same five values under the same parameter names.
        /// </summary>
        public Int32 SavePurchaseREDTBin(InvDocDTBinEntity invDocDTBin)
        {
            Int32 result = 0;
            try
            {
                _dBContext.ProcedureName = "prPurchaseREDTBin_Save";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQlngId", invDocDTBin.Id);
                _dBContext.AddParameters("SQstrREName", invDocDTBin.DocId);
                _dBContext.AddParameters("SQintLineNo", invDocDTBin.LineNo);
                _dBContext.AddParameters("SQlngBinId", invDocDTBin.BinId);
                _dBContext.AddParameters("SQdecQty", invDocDTBin.Qty);
                result = _dBContext.ExecWithStoreProcedure<Int32>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Lists the bins recorded for one line of an invoice document, filtered by document id and
        /// line number through InvoiceDocDTBin_List.
        /// </summary>
        public List<InvDocDTBinEntity> GetInvoiceDocBin(string docId, int lineNo)
        {
            var lineItems = new List<InvDocDTBinEntity>();
            try
            {
                _dBContext.ProcedureName = "InvoiceDocDTBin_List";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocID", docId);
                _dBContext.AddParameters("LineNo", lineNo);
                // ToList reads all rows before Save is called. An empty result gives an empty
                // list, never null.
                lineItems = _dBContext.ExecWithStoreProcedure<InvDocDTBinEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();
            }
            catch (Exception)
            { throw; }
            return lineItems;
        }

        /// <summary>
        /// Sales counterpart of GetInvoiceDocBin, reading from SalesREDTBin_List with the same
        /// DocID and LineNo filter.
        /// </summary>
        public List<InvDocDTBinEntity> GetSalesREBin(string docId, int lineNo)
        {
            var lineItems = new List<InvDocDTBinEntity>();
            try
            {
                _dBContext.ProcedureName = "SalesREDTBin_List";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocID", docId);
                _dBContext.AddParameters("LineNo", lineNo);
                lineItems = _dBContext.ExecWithStoreProcedure<InvDocDTBinEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();
            }
            catch (Exception)
            { throw; }
            return lineItems;
        }

        /// <summary>
        /// Purchase counterpart of GetInvoiceDocBin, reading from PurchaseREDTBin_List with the
        /// same two filter values.
        /// </summary>
        public List<InvDocDTBinEntity> GetPurchaseREBin(string docId, int lineNo)
        {
            var lineItems = new List<InvDocDTBinEntity>();
            try
            {
                _dBContext.ProcedureName = "PurchaseREDTBin_List";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocID", docId);
                _dBContext.AddParameters("LineNo", lineNo);
                lineItems = _dBContext.ExecWithStoreProcedure<InvDocDTBinEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();
            }
            catch (Exception)
            { throw; }
            return lineItems;
        }

        /// <summary>
        /// Bulk save of pick ticket bin rows through PickTicketsDTBin_Save. It is built the same
        /// way as SaveInvoiceDocPBin and likewise always returns 0.
        /// </summary>
        public Int32 SavePickTicketsDTBin(List<InvDocDTBinEntity> invDocDTBin)
        {
            Int32 result = 0;
            try
            {
                var InvDocDTBinTable = new SqlParameter("@InvDocDTBinTable", System.Data.SqlDbType.Structured);
                InvDocDTBinTable.Value = (invDocDTBin.Count() > 0) ? CreateSqlDataRecordInvDocDTBinTable(invDocDTBin) : null;
                InvDocDTBinTable.TypeName = "InvDocDTBinTableType"; 

                _dBContext.ExecuteWithStoreProcedure("PickTicketsDTBin_Save @InvDocDTBinTable", new Object[] { InvDocDTBinTable });
                _dBContext.Save();
                _dBContext.ClearParameters();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Removes the bin rows of one pick ticket through prPickTicketsDTBin_Delete. Unlike
        /// DeleteInvRepackDocDTBin, the call discards any value the procedure returns, so this
        /// method reports 0 whether or not rows were removed.
        /// </summary>
        public Int32 DeletePickTicketsDTBin(string PkTkDocID)
        {
            Int32 result = 0;
            try
            {
                _dBContext.ProcedureName = "prPickTicketsDTBin_Delete";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrPkTkDocID", PkTkDocID);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Lists bin rows for one pick ticket and returns the materialized list straight from the
        /// try block, without the Save call that the other list methods make afterwards.
        /// </summary>
        public List<InvDocDTBinEntity> ListPickTicketsDTBin(string PkTkDocId)
        {
            List<InvDocDTBinEntity> invDocDTBinEntity = new List<InvDocDTBinEntity>();
            try
            {
                _dBContext.ProcedureName = "PickTicketsDTBin_List";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PkTkDocID", PkTkDocId);
                return _dBContext.ExecWithStoreProcedure<InvDocDTBinEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList(); ;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Bulk save for repack document bins through InvRepackDocDTBin_Save. It uses the same
        /// structured-parameter steps and the same fixed 0 return as the other bulk saves.
        /// </summary>
        public Int32 SaveInvRepackDocDTBin(List<InvDocDTBinEntity> invDocDTBin)
        {
            Int32 result = 0;
            try
            {
                var InvDocDTBinTable = new SqlParameter("@InvDocDTBinTable", System.Data.SqlDbType.Structured);
                InvDocDTBinTable.Value = (invDocDTBin.Count() > 0) ? CreateSqlDataRecordInvDocDTBinTable(invDocDTBin) : null;
                InvDocDTBinTable.TypeName = "InvDocDTBinTableType"; 

                _dBContext.ExecuteWithStoreProcedure("InvRepackDocDTBin_Save @InvDocDTBinTable", new Object[] { InvDocDTBinTable });
                _dBContext.Save();
                _dBContext.ClearParameters();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Deletes repack bin rows by repack document id. Unlike DeletePickTicketsDTBin, it returns
        /// the first integer the procedure produces, or 0 if it produces none.
        /// </summary>
        public Int32 DeleteInvRepackDocDTBin(string repackDockId)
        {
            Int32 result = 0;
            try
            {
                _dBContext.ProcedureName = "prInvRepackDocDTBin_Delete";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrRepackDocID", repackDockId);
                result = _dBContext.ExecWithStoreProcedure<Int32>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Bulk save for OrderDocPGDTBin rows, following the same steps as SaveInvoiceDocPBin.
        /// </summary>
        public Int32 SaveOrderDocPGDTBin(List<InvDocDTBinEntity> invDocDTBin)
        {
            Int32 result = 0;
            try
            {
                var InvDocDTBinTable = new SqlParameter("@InvDocDTBinTable", System.Data.SqlDbType.Structured);
                InvDocDTBinTable.Value = (invDocDTBin.Count() > 0) ? CreateSqlDataRecordInvDocDTBinTable(invDocDTBin) : null;
                InvDocDTBinTable.TypeName = "InvDocDTBinTableType";

                _dBContext.ExecuteWithStoreProcedure("OrderDocPGDTBin_Save @InvDocDTBinTable", new Object[] { InvDocDTBinTable });
                _dBContext.Save();
                _dBContext.ClearParameters();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Lists all bin rows of one OrderDocPG document by id. There is no line-number filter, so
        /// rows for every line come back together.
        /// </summary>
        public List<InvDocDTBinEntity> ListOrderDocPGDTBin(string ordPGDocId)
        {
            var lstOrderDocPGDTBin = new List<InvDocDTBinEntity>();
            try
            {
                _dBContext.ProcedureName = "OrderDocPGDTBin_List";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("OrdPGDocID", ordPGDocId);
                lstOrderDocPGDTBin = _dBContext.ExecWithStoreProcedure<InvDocDTBinEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();
            }
            catch (Exception)
            { throw; }
            return lstOrderDocPGDTBin;
        }

        /// <summary>
        /// Bulk save for assembly document bins through InvAsmDocDTBin_Save. GetInvAsmDocDTBin
        /// reads the same row shape back one line at a time.
        /// </summary>
        public Int32 SaveInvAsmDocDTBin(List<InvDocDTBinEntity> invDocDTBin)
        {
            Int32 result = 0;
            try
            {
                var InvDocDTBinTable = new SqlParameter("@InvDocDTBinTable", System.Data.SqlDbType.Structured);
                InvDocDTBinTable.Value = (invDocDTBin.Count() > 0) ? CreateSqlDataRecordInvDocDTBinTable(invDocDTBin) : null;
                InvDocDTBinTable.TypeName = "InvDocDTBinTableType";

                _dBContext.ExecuteWithStoreProcedure("InvAsmDocDTBin_Save @InvDocDTBinTable", new Object[] { InvDocDTBinTable });
                _dBContext.Save();
                _dBContext.ClearParameters();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Deletes assembly bin rows by assembly document id and returns the procedure's first
        /// integer, or 0 if there is none.
        /// </summary>
        public Int32 DeleteInvAsmDocDTBin(string asmDocId)
        {
            Int32 result = 0;
            try
            {
                _dBContext.ProcedureName = "prInvAsmDocDTBin_Delete";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrAsmDocID", asmDocId);
                result = _dBContext.ExecWithStoreProcedure<Int32>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Reads the bins of one assembly document line, filtered by document id and line number.
        /// </summary>
        public List<InvDocDTBinEntity> GetInvAsmDocDTBin(string strDocId, int lineNo)
        {
            var lineItems = new List<InvDocDTBinEntity>();
            try
            {
                _dBContext.ProcedureName = "InvAsmDocDTBin_List";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocID", strDocId);
                _dBContext.AddParameters("LineNo", lineNo);
                lineItems = _dBContext.ExecWithStoreProcedure<InvDocDTBinEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();
            }
            catch (Exception)
            { throw; }
            return lineItems;
        }

        /// <summary>
        /// Saves one OrderDocDA bin row and returns the fixed text "Done". Any failure is rethrown,
        /// so a caller that receives a value always gets "Done" and never a procedure result.
        /// </summary>
        public string SaveOrderDocDABin(InvDocDTBinEntity invDocDTBin)
        {
            try
            {
                _dBContext.ProcedureName = "prOrderDocDADTBin_Save";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQlngId", invDocDTBin.Id);
                _dBContext.AddParameters("SQstrOrdDADocID", invDocDTBin.DocId);
                _dBContext.AddParameters("SQintLineNo", invDocDTBin.LineNo);
                _dBContext.AddParameters("SQlngBinId", invDocDTBin.BinId);
                _dBContext.AddParameters("SQdecQty", invDocDTBin.Qty);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lists all bin rows of one OrderDocDA document, without a line filter.
        /// </summary>
        public List<InvDocDTBinEntity> ListOrderDocDADTBin(string orderDADocID)
        {
            var lstOrderDocDADTBin = new List<InvDocDTBinEntity>();
            try
            {
                _dBContext.ProcedureName = "OrderDocDADTBin_List";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("OrdDADocID", orderDADocID);
                lstOrderDocDADTBin = _dBContext.ExecWithStoreProcedure<InvDocDTBinEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();
            }
            catch (Exception)
            { throw; }
            return lstOrderDocDADTBin;
        }

        /// <summary>
        /// Lists the bin rows for one InvIssReq document id.
        /// </summary>
        public List<InvDocDTBinEntity> ListInvIssReqDTBin(string invIssDocReqID)
        {
            var lstInvIssReqDTBin = new List<InvDocDTBinEntity>();
            try
            {
                _dBContext.ProcedureName = "InvIssReqDTBin_List";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("InvIssReqDocID", invIssDocReqID);
                lstInvIssReqDTBin = _dBContext.ExecWithStoreProcedure<InvDocDTBinEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();
            }
            catch (Exception)
            { throw; }
            return lstInvIssReqDTBin;
        }

        /// <summary>
        /// Runs GenerateInventoryXML, hands the document back through the ref argument, and returns
        /// "Done". The defaults send an empty part number (not null) and a transType of "C" to the
        /// procedure.
        /// </summary>
        public string GenerateInventoryXML(ref XmlDataDocument xmlDataDocument, string partNumber = "", string transType = "C")
        {
            try
            {
                _dBContext.ProcedureName = "GenerateInventoryXML";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("TransType", transType);
                // The caller's reference is replaced by the first element of the result, or by
                // null when the procedure returns nothing. The returned "Done" does not reveal
                // which of these happened.
                xmlDataDocument = _dBContext.ExecWithStoreProcedure<XmlDataDocument>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same pattern as GenerateInventoryXML, run against GenerateXml_OX and keyed by a WONumber
        /// value instead of a part number.
        /// </summary>
        public string GenerateOX_XML(ref XmlDataDocument xmlDataDocument, string woNumber = "", string transType = "C")
        {
            try
            {
                _dBContext.ProcedureName = "GenerateXml_OX";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("WONumber", woNumber);
                _dBContext.AddParameters("TransType", transType);
                xmlDataDocument = _dBContext.ExecWithStoreProcedure<XmlDataDocument>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// XML export through GenerateXml_RX, keyed by TrfDocID. isFromLocation has no default, so
        /// it sits before the optional parameters as C# requires.
        /// </summary>
        public string GenerateRX_XML(ref XmlDataDocument xmlDataDocument, Boolean isFromLocation, string trfDocId = "", string transType = "C") 
        {
            try
            {
                _dBContext.ProcedureName = "GenerateXml_RX";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("TrfDocID", trfDocId);
                _dBContext.AddParameters("TransType", transType);
                _dBContext.AddParameters("IsFromLocation", isFromLocation);
                xmlDataDocument = _dBContext.ExecWithStoreProcedure<XmlDataDocument>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Bulk save through ManWIPCompInvBin_Save, following the same steps as SaveInvoiceDocPBin
        /// and always returning 0.
        /// </summary>
        public Int32 SaveManWIPCompInvBin(List<InvDocDTBinEntity> invDocDTBin)
        {
            Int32 result = 0;
            try
            {
                var InvDocDTBinTable = new SqlParameter("@InvDocDTBinTable", System.Data.SqlDbType.Structured);
                InvDocDTBinTable.Value = (invDocDTBin.Count() > 0) ? CreateSqlDataRecordInvDocDTBinTable(invDocDTBin) : null;
                InvDocDTBinTable.TypeName = "InvDocDTBinTableType";

                _dBContext.ExecuteWithStoreProcedure("ManWIPCompInvBin_Save @InvDocDTBinTable", new Object[] { InvDocDTBinTable });
                _dBContext.Save();
                _dBContext.ClearParameters();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Lists the bins for one InvoiceDocP document, sending the id under the name InvPDocID.
        /// </summary>
        public List<InvDocDTBinEntity> ListInvoiceDocPDTBin(string docID)
        {
            var lstInvoiceDocPDTBin = new List<InvDocDTBinEntity>();
            try
            {
                _dBContext.ProcedureName = "InvoiceDocPDTBin_List";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("InvPDocID", docID);
                lstInvoiceDocPDTBin = _dBContext.ExecWithStoreProcedure<InvDocDTBinEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();
            }
            catch (Exception)
            { throw; }
            return lstInvoiceDocPDTBin;
        }

        /// <summary>
        /// Bulk save through ManCloseJobBin_Save. ListManCloseJobBin reads these rows back by
        /// document id.
        /// </summary>
        public Int32 SaveManCloseJobBin(List<InvDocDTBinEntity> invDocDTBin)
        {
            Int32 result = 0;
            try
            {
                var InvDocDTBinTable = new SqlParameter("@InvDocDTBinTable", System.Data.SqlDbType.Structured);
                InvDocDTBinTable.Value = (invDocDTBin.Count() > 0) ? CreateSqlDataRecordInvDocDTBinTable(invDocDTBin) : null;
                InvDocDTBinTable.TypeName = "InvDocDTBinTableType";

                _dBContext.ExecuteWithStoreProcedure("ManCloseJobBin_Save @InvDocDTBinTable", new Object[] { InvDocDTBinTable });
                _dBContext.Save();
                _dBContext.ClearParameters();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }      

        public List<InvDocDTBinEntity> ListManCloseJobBin(string ordPGDocID)
        {
            var lstOrderDocPGDTBin = new List<InvDocDTBinEntity>();
            try
            {
                _dBContext.ProcedureName = "ManCloseJobBin_List";
                _dBContext.CreateParameters();
                // The id goes to the procedure under the name InvDocId.
                _dBContext.AddParameters("InvDocId", ordPGDocID);
                lstOrderDocPGDTBin = _dBContext.ExecWithStoreProcedure<InvDocDTBinEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();
            }
            catch (Exception)
            { throw; }
            return lstOrderDocPGDTBin;
        }

        /// <summary>
        /// Lists the bins for one document id through ManWIPBin_List, sending the id under the name
        /// SQstrInvDocId.
        /// </summary>
        public List<InvDocDTBinEntity> ListManWIPBin(string jobDocID)
        {
            var lstManWIPBin = new List<InvDocDTBinEntity>();
            try
            {
                _dBContext.ProcedureName = "ManWIPBin_List";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrInvDocId", jobDocID);
                lstManWIPBin = _dBContext.ExecWithStoreProcedure<InvDocDTBinEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();
            }
            catch (Exception)
            { throw; }
            return lstManWIPBin;
        }             

        /// <summary>
        /// Returns InvExtBinEntity rows from RptGetBinItemsForSetup for one location. The defaults
        /// send an empty search string, IsIncludeInActive false and IsItem true, and all four
        /// values reach the procedure whether or not the caller set them.
        /// </summary>
        public List<InvExtBinEntity> RptListItemBin(string locName, string search = "", Boolean isIncludeInActive = false, Boolean isItem = true)
        {
            var lstItemBin = new List<InvExtBinEntity>();
            try
            {
                _dBContext.ProcedureName = "RptGetBinItemsForSetup";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("LocName", locName);
                _dBContext.AddParameters("Search", search);
                _dBContext.AddParameters("IsIncludeInActive", isIncludeInActive);
                _dBContext.AddParameters("IsItem", isItem);
                lstItemBin = _dBContext.ExecWithStoreProcedure<InvExtBinEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();
            }
            catch (Exception ex)
            { throw ex; }
            return lstItemBin;
        }

        public void RptItemBinListingSummary(string locName, DateTime date, Boolean isSynopsis = false, string search = "", Boolean isItem = true)
        {
        }

        /// <summary>
        /// Deletes a subcategory under a parent category and returns the first integer the
        /// procedure produces, or 0 if it produces none.
        /// </summary>
        public Int32 DeleteSubCategory(string category, string parentCategory)
        {
            // The variable is declared without a value. The compiler still accepts the return
            // below because the catch always rethrows, so the return is reached only after the
            // assignment in the try block.
            Int32 result;
            try
            {
                _dBContext.ProcedureName = "prInvCategory_DeleteSubCategoryByCategory";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrCategory", category);
                _dBContext.AddParameters("SQstrParentCategory", parentCategory);
                result = _dBContext.ExecWithStoreProcedure<Int32>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Reads the bitNegInv flag from tblCoOpt through the repository instead of through a
        /// stored procedure.
        /// </summary>
        public Boolean GetNegativeInv()
        {
            try
            {
                // FirstOrDefault returns false when the table has no rows. With no ordering, a
                // table with several rows yields whichever row the query returns first.
                return _dBContext.Repository<tblCoOpt>().Table().Select(m => m.bitNegInv).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Passes a part number and a location name to WinSalesBOMLoad and returns its first
        /// integer result, or 0 if there is none.
        /// </summary>
        public Int32 WinSalesBOMLoad(string SQPartNumber, string SQstrLocName)
        {
            Int32 result;
            try
            {
                _dBContext.ProcedureName = "WinSalesBOMLoad";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQPartNumber", SQPartNumber);
                _dBContext.AddParameters("SQstrLocName", SQstrLocName);
                result = _dBContext.ExecWithStoreProcedure<Int32>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Turns the entity list into a lazy stream of SqlDataRecord rows for the structured
        /// parameter. Nothing here runs until the sequence is enumerated, which for the bulk save
        /// methods happens while the procedure call sends the parameter.
        /// </summary>
        static IEnumerable<SqlDataRecord> CreateSqlDataRecordInvDocDTBinTable(List<InvDocDTBinEntity> invDocDTBin)
        {
            // The column order here sets the ordinals 0 to 5 used below. DocId is limited to 100
            // characters, and Money is the SQL Server type with four decimal places.
            SqlDataRecord lineRow = new SqlDataRecord(
            new SqlMetaData("Id", SqlDbType.BigInt),
            new SqlMetaData("DocId", SqlDbType.NVarChar, 100),
            new SqlMetaData("LineNo", SqlDbType.Int),
            new SqlMetaData("BinId", SqlDbType.BigInt),
            new SqlMetaData("Qty", SqlDbType.Money),
            new SqlMetaData("PickingBin", SqlDbType.Bit)
            );

            // The same record object is overwritten and yielded for every entity. Example: for
            // entities with Id 1, Qty 5 and then Id 2, Qty 3, the first yield carries 1 and 5, and
            // the same object is then changed to 2 and 3. A consumer that kept references instead
            // of reading each row before moving on would see only the last values.
            foreach (InvDocDTBinEntity row in invDocDTBin)
            {
                // Each ordinal must match the metadata order above: 0 Id, 1 DocId, 2 LineNo, 3
                // BinId, 4 Qty, 5 PickingBin. DocId and Qty go through the SqlString and SqlMoney
                // setters.
                lineRow.SetInt64(0, row.Id);
                lineRow.SetSqlString(1, row.DocId);
                lineRow.SetInt32(2, row.LineNo);
                lineRow.SetInt64(3, row.BinId);
                lineRow.SetSqlMoney(4, row.Qty);
                lineRow.SetBoolean(5, row.PickingBin);
                yield return lineRow;
            }
        }
    }
}
