/*
 * Data access for purchase approvals and for stored documents. It looks up earlier purchase
 * documents by reference or vendor invoice number. It reads and writes approval tracking, approval
 * group limits and approver lists, each in a purchase variant plus variants suffixed JE and Sales
 * that call stored procedures of matching names. Most methods drive the shared `_dBContext` in one
 * fixed order: set `ProcedureName`, call `CreateParameters`, add named parameters, then execute
 * using `GetExecuteSqlCommand()` and the context's `Parameters`. The rest query repository tables
 * through LINQ. Every method catches any exception and throws it again, so callers see the same
 * failures.
 */
namespace Palladium.BusinessService.AccountPayable
{
    using Palladium.Common.Enums;
    using Palladium.Entities;
    using Palladium.Model;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Transactions;

    using Palladium.Entities.AccountsPayable;
    using Palladium.Model.DBContext;



    public partial class PurchasesService : BaseService
    {


        /// <summary>
        /// Picks a table by `transactionType`: `FromInvoice` and `FromVendInv` read invoice
        /// headers, while `FromOrder` reads order headers, but only rows with `intDocType` equal to
        /// 1. Rows must match both the reference and the vendor name exactly. Results come newest
        /// journal date first, capped at ten. Any other type returns null, so callers must check
        /// for null before enumerating.
        /// </summary>
        public IEnumerable<string> GetDocumentsUsingReference(PurchasesType transactionType, string referenceNumber, string vendorName)
        {
            try
            {
                if (transactionType == PurchasesType.FromInvoice || transactionType == PurchasesType.FromVendInv)
                {
                    // Nothing here ends in `ToList`, so the query runs only when the caller
                    // enumerates it. A database error raised then falls outside this try block.
                    return _dBContext.Repository<tblInvoiceDocP>().Table().Where(i => i.strReference == referenceNumber && i.strVendName == vendorName).OrderByDescending(s => s.dteJournalDate).Select(i => i.strInvPDocID).Take(10);

                }
                else
                    if (transactionType == PurchasesType.FromOrder)
                {
                    return _dBContext.Repository<tblOrderDocP>().Table().Where(i => i.strReference == referenceNumber && i.intDocType == 1 && i.strVendName == vendorName).OrderByDescending(s => s.dteJournalDate).Select(i => i.strOrdPDocID).Take(10);
                }
                return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Unlike the reference lookup, this applies no ordering or cap, and `ToList` runs the
        /// query inside the try block. No match yields an empty list, not null.
        /// </summary>
        public IEnumerable<string> GetDocumentsUsingVendInv(string vendInvNo, string vendorName)
        {
            try
            {
                return _dBContext.Repository<tblInvoiceDocP>().Table().Where(i => i.strVendInvNo == vendInvNo && i.strVendName == vendorName).Select(i => i.strInvPDocID).ToList();


            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the rows that the `GetApprovalsDocLimitByApprovalGroupID` procedure yields for
        /// one approval group. Only `GroupId` is sent.
        /// </summary>
        public IEnumerable<POApprovalsDocLimitEntity> GetApprovalsDocLimitByApprovalGroupID(int groupId)
        {

            try
            {

                _dBContext.ProcedureName = "GetApprovalsDocLimitByApprovalGroupID";



                _dBContext.CreateParameters();
                _dBContext.AddParameters("GroupId", groupId);

                return _dBContext.ExecWithStoreProcedure<POApprovalsDocLimitEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());


            }
            catch (Exception ex)
            {
                throw ex;
            }

        }


        /// <summary>
        /// Sends only `GroupId` to the JE procedure. The `SQLCurrentUser` argument is not passed on
        /// to it.
        /// </summary>
        public IEnumerable<POApprovalsDocLimitEntity> GetApprovalsDocLimitByApprovalGroupIDJE(int groupId,string SQLCurrentUser)
        {

            try
            {

                _dBContext.ProcedureName = "GetApprovalsDocLimitByApprovalGroupIDJE";



                _dBContext.CreateParameters();
                _dBContext.AddParameters("GroupId", groupId);

                return _dBContext.ExecWithStoreProcedure<POApprovalsDocLimitEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());


            }
            catch (Exception ex)
            {
                throw ex;
            }

        }


        #region DocumentManagmentSystem


        /// <summary>
        /// Every field of `documentEntity` is sent as a search parameter. Any field that is null
        /// becomes `DBNull.Value`, so the procedure receives SQL NULL for it.
        /// </summary>
        public IEnumerable<DocumentEntity> DocumentSearch(DocumentEntity documentEntity, string DocNum)
        {
            try
            {


                // The call runs inside a `TransactionScope`, which is completed only after the
                // procedure returns. If the call throws, the scope is disposed without `Complete`,
                // and enlisted work is rolled back.
                using (TransactionScope transaction = new TransactionScope())
                {
                    _dBContext.ProcedureName = "DocumentSearch";
                    _dBContext.CreateParameters();

                    // The cast to object lets `??` mix the property's own type with `DBNull`.
                    // Without it the expression would not compile for typed properties.
                    _dBContext.AddParameters("DocumentID", (object)documentEntity.DocumentID ?? DBNull.Value);
                    _dBContext.AddParameters("DocumentNumber", (object)documentEntity.DocumentNumber ?? System.DBNull.Value);
                    _dBContext.AddParameters("FileName", (object)documentEntity.FileName ?? System.DBNull.Value);
                    _dBContext.AddParameters("Description", (object)documentEntity.Description ?? System.DBNull.Value);
                    _dBContext.AddParameters("Extension", (object)documentEntity.Extension ?? System.DBNull.Value);
                    // The file content is given `DbType.Binary` explicitly, so the parameter has a
                    // binary type even when the value is `DBNull`.
                    _dBContext.AddParameters("File", (object)documentEntity.File ?? System.DBNull.Value, System.Data.DbType.Binary);
                    _dBContext.AddParameters("Modified", (object)documentEntity.Modified ?? System.DBNull.Value);
                    _dBContext.AddParameters("Type", (object)documentEntity.Type ?? System.DBNull.Value);
                    _dBContext.AddParameters("Size", (object)documentEntity.Size ?? System.DBNull.Value);
                    _dBContext.AddParameters("UserName", (object)documentEntity.UserName ?? System.DBNull.Value);
                    _dBContext.AddParameters("IsEnc", (object)documentEntity.IsEnc ?? System.DBNull.Value);
                    _dBContext.AddParameters("AttachOn", (object)documentEntity.AttachOn ?? System.DBNull.Value);
                    // The entity's `ItemLine` is sent under the parameter name `IsItemLine`.
                    // Renaming either side breaks the mapping.
                    _dBContext.AddParameters("IsItemLine", (object)documentEntity.ItemLine ?? System.DBNull.Value);
                    _dBContext.AddParameters("LineNo", (object)documentEntity.LineNo ?? System.DBNull.Value);
                    _dBContext.AddParameters("IsPosted", (object)documentEntity.IsPosted ?? System.DBNull.Value);
                    var doc = _dBContext.ExecWithStoreProcedure<DocumentEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                    transaction.Complete();

                    return doc;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Sends the same fifteen parameters as `DocumentSearch`, with the same null-to-`DBNull`
        /// mapping, but through `ExecuteWithStoreProc`, which returns no rows. It then calls `Save`
        /// and completes the transaction scope. It returns the constant "done" whenever no
        /// exception occurs.
        /// </summary>
        public string DocumentSave(DocumentEntity documentEntity)
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {
                    _dBContext.ProcedureName = "DocumentSave";
                    _dBContext.CreateParameters();


                    _dBContext.AddParameters("DocumentID", (object)documentEntity.DocumentID ?? DBNull.Value);
                    _dBContext.AddParameters("DocumentNumber", (object)documentEntity.DocumentNumber ?? System.DBNull.Value);
                    _dBContext.AddParameters("FileName", (object)documentEntity.FileName ?? System.DBNull.Value);
                    _dBContext.AddParameters("Description", (object)documentEntity.Description ?? System.DBNull.Value);
                    _dBContext.AddParameters("Extension", (object)documentEntity.Extension ?? System.DBNull.Value);
                    _dBContext.AddParameters("File", (object)documentEntity.File ?? System.DBNull.Value, System.Data.DbType.Binary);
                    _dBContext.AddParameters("Modified", (object)documentEntity.Modified ?? System.DBNull.Value);
                    _dBContext.AddParameters("Type", (object)documentEntity.Type ?? System.DBNull.Value);
                    _dBContext.AddParameters("Size", (object)documentEntity.Size ?? System.DBNull.Value);
                    _dBContext.AddParameters("UserName", (object)documentEntity.UserName ?? System.DBNull.Value);
                    _dBContext.AddParameters("IsEnc", (object)documentEntity.IsEnc ?? System.DBNull.Value);
                    _dBContext.AddParameters("AttachOn", (object)documentEntity.AttachOn ?? System.DBNull.Value);
                    _dBContext.AddParameters("IsItemLine", (object)documentEntity.ItemLine ?? System.DBNull.Value);
                    _dBContext.AddParameters("LineNo", (object)documentEntity.LineNo ?? System.DBNull.Value);
                    _dBContext.AddParameters("IsPosted", (object)documentEntity.IsPosted ?? System.DBNull.Value);

                    _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());



                    // `Save` runs inside the scope, so its work and the procedure's commit
                    // together when `Complete` is reached, or neither commits.
                    _dBContext.Save();


                    transaction.Complete();

                    return "done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        /// <summary>
        /// Returns the first string the tracking procedure yields for this id. `FirstOrDefault`
        /// gives null when the procedure returns no rows.
        /// </summary>
        public string GetPQApprovalsUserTracking(int id)
        {
            try
            {

                _dBContext.ProcedureName = "GetPQApprovalsUserTracking";



                _dBContext.CreateParameters();
                _dBContext.AddParameters("ID", id);

                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();


            }
            catch (Exception ex)
            {
                throw ex;
            }
        }




        /// <summary>
        /// Same as `GetPQApprovalsUserTracking`, but it calls the JE procedure, and it also returns
        /// null when there are no rows.
        /// </summary>
        public string GetPQApprovalsUserTrackingJE(int id)
        {
            try
            {

                _dBContext.ProcedureName = "GetPQApprovalsUserTrackingJE";



                _dBContext.CreateParameters();
                _dBContext.AddParameters("ID", id);

                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();


            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns the first string from the sales approver procedure for this id, or null when
        /// there are no rows.
        /// </summary>
        public string GetApproverDataSales(int id)
        {
            try
            {

                _dBContext.ProcedureName = "GetApproverDataSales";



                _dBContext.CreateParameters();
                _dBContext.AddParameters("ID", id);

                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();


            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Finds the vendor by exact name and returns its buyer name. It returns null when no
        /// vendor matches, and when several match it takes whichever row the database returns
        /// first.
        /// </summary>
        public string GetBuyerName(string vendorName)
        {
            try
            {
                return _dBContext.Repository<tblVendor>().Table().Where(c => c.strVendName == vendorName).Select(s => s.strBuyerName).FirstOrDefault();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The DataTable variants pass the procedure name and the parameter list itself to
        /// `ExecWithStoreProcedureDataTable`, rather than the SQL command text and an array used
        /// elsewhere.
        /// </summary>
        public DataTable GetOrdersDocPPOApprovals(string docNumber)
        {
            try
            {

                _dBContext.ProcedureName = "GetOrdersDocPPOApprovals";



                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);

                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);


            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Sales counterpart of `GetOrdersDocPPOApprovals`, with the same single `DocNumber`
        /// parameter.
        /// </summary>
        public DataTable GetOrdersDocPPOApprovalsSales(string docNumber)
        {
            try
            {

                _dBContext.ProcedureName = "GetOrdersDocPPOApprovalsSales";



                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);

                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);


            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// JE counterpart of `GetOrdersDocPPOApprovals`, with the same single `DocNumber`
        /// parameter.
        /// </summary>
        public DataTable GetOrdersDocPPOApprovalsJE(string docNumber)
        {
            try
            {

                _dBContext.ProcedureName = "GetOrdersDocPPOApprovalsJE";



                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);

                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);


            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Records one user's approval status for a document and group. The "success" result
        /// carries no information from the database, because any failure surfaces as an exception
        /// instead.
        /// </summary>
        public string InsertPQApprovalsUserTrackingData(string docNumber, int groupId, string userName, int status)
        {
            try
            {

                _dBContext.ProcedureName = "InsertPQApprovalsUserTrackingData";



                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("GroupId", groupId);
                _dBContext.AddParameters("UserName", userName);
                _dBContext.AddParameters("Status", status);
                // The timestamp is the server's local time at the moment of the call, from
                // `DateTime.Now`. It is not UTC and is not supplied by the caller.
                _dBContext.AddParameters("Date", DateTime.Now);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());


                return "success";
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Sends the same five parameters as the purchase variant, with a local-time `Date`, and
        /// then calls `_dBContext.Save()`. The purchase and sales insert variants do not call
        /// `Save`.
        /// </summary>
        public string InsertPQApprovalsUserTrackingDataJE(string docNumber, int groupId, string userName, int status)
        {
            try
            {

                _dBContext.ProcedureName = "InsertPQApprovalsUserTrackingDataJE";



                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("GroupId", groupId);
                _dBContext.AddParameters("UserName", userName);
                _dBContext.AddParameters("Status", status);
                _dBContext.AddParameters("Date", DateTime.Now);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

               _dBContext.Save();
                return "success";
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }


        /// <summary>
        /// Sales counterpart of the tracking insert. It sends the same five parameters and does not
        /// call `Save` afterwards.
        /// </summary>
        public string InsertPQApprovalsUserTrackingDataSales(string docNumber, int groupId, string userName, int status)
        {
            try
            {

                _dBContext.ProcedureName = "InsertPQApprovalsUserTrackingDataSales";



                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("GroupId", groupId);
                _dBContext.AddParameters("UserName", userName);
                _dBContext.AddParameters("Status", status);
                _dBContext.AddParameters("Date", DateTime.Now);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());


                return "success";
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Runs the insert procedure for a document and approval group. It returns "success" unless
        /// the call throws.
        /// </summary>
        public string InsertOrdersDocPPOApprovals(string docNumber, int groupId)
        {
            try
            {

                _dBContext.ProcedureName = "InsertOrdersDocPPOApprovals";



                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("GroupId", groupId);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());


                return "success";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// JE counterpart of `InsertOrdersDocPPOApprovals`, with the same two parameters and the
        /// same constant result.
        /// </summary>
        public string InsertOrdersDocPPOApprovalsJE(string docNumber, int groupId)
        {
            try
            {

                _dBContext.ProcedureName = "InsertOrdersDocPPOApprovalsJE";



                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("GroupId", groupId);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());


                return "success";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Sales counterpart of `InsertOrdersDocPPOApprovals`, with the same two parameters and the
        /// same constant result.
        /// </summary>
        public string InsertOrdersDocPPOApprovalsSales(string docNumber, int groupId)
        {
            try
            {

                _dBContext.ProcedureName = "InsertOrdersDocPPOApprovalsSales";



                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("GroupId", groupId);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());


                return "success";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Runs the update procedure keyed by document number and group id. Nothing reports how
        /// many rows changed, so "success" also comes back when nothing matched.
        /// </summary>
        public string UpdateOrdersDocPPOApprovals(string docNumber, int groupId)
        {
            try
            {

                _dBContext.ProcedureName = "UpdateOrdersDocPPOApprovals";



                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("GroupId", groupId);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());


                return "success";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sales counterpart of `UpdateOrdersDocPPOApprovals`, taking the same document and group
        /// keys.
        /// </summary>
        public string UpdateOrdersDocPPOApprovalsSales(string docNumber, int groupId)
        {
            try
            {

                _dBContext.ProcedureName = "UpdateOrdersDocPPOApprovalsSales";



                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("GroupId", groupId);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());


                return "success";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// JE counterpart of `UpdateOrdersDocPPOApprovals`, taking the same document and group
        /// keys.
        /// </summary>
        public string UpdateOrdersDocPPOApprovalsJE(string docNumber, int groupId)
        {
            try
            {

                _dBContext.ProcedureName = "UpdateOrdersDocPPOApprovalsJE";



                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("GroupId", groupId);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());


                return "success";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs the delete procedure for the tracking rows of one document and group. It returns
        /// "success" even if there was nothing to delete.
        /// </summary>
        public string DeletePQApprovalsUserTracking(string docNumber, int groupId)
        {
            try
            {

                _dBContext.ProcedureName = "DeletePQApprovalsUserTracking";



                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("GroupId", groupId);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());


                return "success";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Sales counterpart of `DeletePQApprovalsUserTracking`, scoped by the same document and
        /// group.
        /// </summary>
        public string DeletePQApprovalsUserTrackingSales(string docNumber, int groupId)
        {
            try
            {

                _dBContext.ProcedureName = "DeletePQApprovalsUserTrackingSales";



                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("GroupId", groupId);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());


                return "success";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// JE counterpart of `DeletePQApprovalsUserTracking`, scoped by the same document and
        /// group.
        /// </summary>
        public string DeletePQApprovalsUserTrackingJE(string docNumber, int groupId)
        {
            try
            {

                _dBContext.ProcedureName = "DeletePQApprovalsUserTrackingJE";



                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("GroupId", groupId);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());


                return "success";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Reads the limit rows for one document within one approval group. Unlike
        /// `GetApprovalsDocLimitByApprovalGroupID`, it sends `DocNumber` as well and calls `Save`
        /// before returning.
        /// </summary>
        public IEnumerable<POApprovalsDocLimitEntity> GetApprovalsDocLimitData(string docNumber, int groupId)
        {

            try
            {

                _dBContext.ProcedureName = "GetApprovalsDocLimitData";



                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("GroupId", groupId);
                var data = _dBContext.ExecWithStoreProcedure<POApprovalsDocLimitEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                // `Save` runs after the procedure call and before the rows are handed back. An
                // exception from `Save` therefore means the caller gets no data.
                _dBContext.Save();
                return data;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }


        /// <summary>
        /// Looks up the reference of the order header whose id equals `docNumber`. It returns null
        /// when no order matches, unlike the JE and Sales variants, which return an empty string.
        /// </summary>
        public string GetReferenceNumber(string docNumber)
        {

            try
            {
                return _dBContext.Repository<tblOrderDocP>().Table().Where(x => x.strOrdPDocID == docNumber).Select(a => a.strReference).FirstOrDefault();



            }
            catch (Exception ex)

            {
                throw ex;
            }

        }

        /// <summary>
        /// Reads the reference through a procedure rather than a table query.
        /// </summary>
        public string GetReferenceNumberJE(string docNumber)
        {

            try
            {
                _dBContext.ProcedureName = "GetReferenceNumberJE";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                string reference = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
               
                // An empty result becomes an empty string, so callers of this method never receive
                // null.
                if (reference == null)
                {
                    reference = string.Empty;
                }

                return reference.ToString();
     



            }
            catch (Exception ex)

            {
                throw ex;
            }

        }

        /// <summary>
        /// Sales counterpart of `GetReferenceNumberJE`, using the same null-to-empty rule.
        /// </summary>
        public string GetReferenceNumberSales(string docNumber)
        {

            try
            {
                _dBContext.ProcedureName = "GetReferenceNumberSales";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                string reference = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

                if (reference == null)
                {
                    reference = string.Empty;
                }

                return reference.ToString();




            }
            catch (Exception ex)

            {
                throw ex;
            }

        }

        /// <summary>
        /// Returns the first integer the procedure yields for `Number`. When the procedure returns
        /// no rows, `FirstOrDefault` gives 0, which callers cannot tell apart from a real 0.
        /// </summary>
        public int CheckCreditRequestAlreadyApprovedSales(string Number)
        {

            try
            {
                _dBContext.ProcedureName = "CheckCreditRequestAlreadyApprovedSales";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Number", Number);
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();


            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Returns the approver rows for a document and calls `Save` before returning them.
        /// </summary>
        public IEnumerable<ApproverEntity> GetApproversList(string docNumber)
        {

            try
            {

                _dBContext.ProcedureName = "GetApproversList";



                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                var data = _dBContext.ExecWithStoreProcedure<ApproverEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return data;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// JE counterpart of `GetApproversList`. It also calls `Save` before returning.
        /// </summary>
        public IEnumerable<ApproverEntity> GetApproversListJE(string docNumber)
        {

            try
            {

                _dBContext.ProcedureName = "GetApproversListJE";
                


                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                var data = _dBContext.ExecWithStoreProcedure<ApproverEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return data;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }



        /// <summary>
        /// Sales counterpart of `GetApproversList`. It also calls `Save` before returning.
        /// </summary>
        public IEnumerable<ApproverEntity> GetApproversListSales(string docNumber)
        {

            try
            {

                _dBContext.ProcedureName = "GetApproversListSales";



                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                var data = _dBContext.ExecWithStoreProcedure<ApproverEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return data;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Returns the `bitDimProPurchases` flag of the first inventory row whose part number
        /// matches. An unknown part number returns false, the default for bool.
        /// </summary>
        public bool GetDimProPurchases(string partNumber)
        {
            try
            {
                return _dBContext.Repository<tblInv>().Table().Where(p => p.strPartNumber == partNumber).Select(p => p.bitDimProPurchases).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Counts the header rows that share `documentId` and returns that count as the revision
        /// number. For example, three order rows with the same id give 3.
        /// </summary>
        public int CheckRevisionNumber(string documentId, int transactionType)
        {

            try
            {
                int revNum = 0;
                // Invoice type counts invoice header rows.
                if (transactionType == (int)PurchasesType.FromInvoice)
                {
                    revNum = _dBContext.Repository<tblInvoiceDocP>().Table().Count(i => i.strInvPDocID == documentId);
                }
                else if (transactionType >= (int)PurchasesType.FromOrder && transactionType <= (int)PurchasesType.FromVendInv)
                {
                    revNum = _dBContext.Repository<tblOrderDocP>().Table().Count(i => i.strOrdPDocID == documentId);
                }
                return revNum;
            }
            catch (Exception ex)
            {
                throw ex;
            }


        }
    }
}
