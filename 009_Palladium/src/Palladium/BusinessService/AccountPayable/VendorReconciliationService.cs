/*
 * Handles vendor reconciliations. It saves and reads reconciliation headers and their detail rows,
 * manages named RE entries, and gets a system balance for a vendor and date. It also looks up a
 * vendor's email address and searches and saves attached documents. Every method runs one stored
 * procedure on the context inherited from BaseService, in the order: set name, create parameters,
 * add values, execute. The delete, save and update methods call Save on the context after
 * executing. The two document methods also wrap their work in a TransactionScope that is completed
 * only after the procedure returns. Single-value lookups take the first row with FirstOrDefault,
 * so an empty result yields the type's default.
 */
using Palladium.BusinessService;
using Palladium.Entities.AccountsPayable;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.AccountPayable
{
    public class VendorReconciliationService : BaseService
    {
        public VendorReconciliationService() : base(false)
        {
        }

        /// <summary>
        /// Lists RE entries for searchVal. The default empty string is sent as it is, while a null
        /// argument becomes DBNull.Value. ToList buffers all rows before returning.
        /// </summary>
        public IEnumerable<VendorReconEntity> GetVendorReconREData(string searchVal = "")
        {
            try
            {
                _dBContext.ProcedureName = "GetVendorReconREData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("strSearchText", (object)searchVal ?? DBNull.Value);
                return _dBContext.ExecWithStoreProcedure<VendorReconEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Deletes the RE entry named strREName. The procedure runs first, then Save. The fixed
        /// "Done" is returned only when both finish without throwing, and it does not show whether
        /// any row matched.
        /// </summary>
        public string DeleteVendorReconREData(string strREName)
        {
            try
            {
                _dBContext.ProcedureName = "DeleteVendorReconREData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("strREName", strREName);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Picker rows for the search text and the Start to End dates. A null SearchValue becomes
        /// DBNull.Value, while both dates are always sent.
        /// </summary>
        public IEnumerable<VendorReconPickerEntity> GetVendorReconPickerData(string  SearchValue,DateTime Start,DateTime End)
        {
            try
            {
                _dBContext.ProcedureName = "GetVendorReconData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("strSearch", (object)SearchValue ?? DBNull.Value);
                _dBContext.AddParameters("dteStartDate", Start);
                _dBContext.AddParameters("dteFinishDate", End);
                return _dBContext.ExecWithStoreProcedure<VendorReconPickerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Saves an RE entry from the entity's name, vendor, date, balances and comment. It returns
        /// the first value the procedure yields as the new id.
        /// </summary>
        public long SaveVendorReconREData(VendorReconEntity vendorReconEntity)
        {
            // Held as an int and widened to long on return. If the procedure yields no rows,
            // FirstOrDefault gives 0, so a return of 0 means no id came back.
            int VendorReconId = 0;
            try
            {
                _dBContext.ProcedureName = "SaveVendorReconREData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("strREName", vendorReconEntity.REName);
                _dBContext.AddParameters("strVendorNo", vendorReconEntity.VendorNo);
                _dBContext.AddParameters("dteReconDate", vendorReconEntity.ReconDate);
                _dBContext.AddParameters("decLedgerBalance", vendorReconEntity.LedgerBalance);
                _dBContext.AddParameters("decStatementBalance", vendorReconEntity.StatementBalance);
                _dBContext.AddParameters("strComment",vendorReconEntity.Comment);
                VendorReconId = _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                // Save runs only after the id has been read from the procedure's result.
                _dBContext.Save();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return VendorReconId;
        }

        /// <summary>
        /// Saves a reconciliation header keyed by VenReconID. Unlike the RE save, it also sends the
        /// entity's UserName and reads the returned id directly as a long.
        /// </summary>
        public long SaveVendorReconData(VendorReconEntity vendorReconEntity)
        {
            long VendorReconId = 0;
            try
            {
                _dBContext.ProcedureName = "SaveVendorReconData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("lngVenReconId", vendorReconEntity.VenReconID);
                _dBContext.AddParameters("strVendorNo", vendorReconEntity.VendorNo);
                _dBContext.AddParameters("dteReconDate", vendorReconEntity.ReconDate);
                _dBContext.AddParameters("decLedgerBalance", vendorReconEntity.LedgerBalance);
                _dBContext.AddParameters("decStatementBalance", vendorReconEntity.StatementBalance);
                _dBContext.AddParameters("strUserName", vendorReconEntity.UserName);
                _dBContext.AddParameters("strComment", vendorReconEntity.Comment);
                // With no rows returned, FirstOrDefault leaves the id at 0. For example, a
                // procedure that yields nothing makes this method return 0.
                VendorReconId = _dBContext.ExecWithStoreProcedure<long>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                _dBContext.Save();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return VendorReconId;
        }

        /// <summary>
        /// Updates the RE entry named ReName, sent as strName. It executes through
        /// ExecuteWithStoreProc, the same call DocumentSave uses, and returns "Done" once Save
        /// finishes.
        /// </summary>
        public string UpdateVendorReconREData(string ReName)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateVendorReconREData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("strName", ReName);
                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the first reconciliation for the vendor and date, or null when the procedure
        /// returns no rows.
        /// </summary>
        public VendorReconEntity GetVendorReconDataByVendorNo(string strVendorNo,DateTime dteReconDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetVendorReconDataByVendorNo";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("strVendorNo", strVendorNo);
                _dBContext.AddParameters("dteReconDate", dteReconDate);
                return _dBContext.ExecWithStoreProcedure<VendorReconEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// RE data for one vendor as a DataSet, through the overload that takes the procedure name
        /// and the parameter list.
        /// </summary>
        public DataSet GetVendorReconRE(string strVendorNo)
        {
            try
            {
                _dBContext.ProcedureName = "GetVendorReconRE";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("strVendorNo", strVendorNo);
                return _dBContext.ExecWithStoreProcedureDataset(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Detail rows for one reconciliation id, buffered with ToList before returning.
        /// </summary>
        public IEnumerable<VendorReconDT> GetVendorReconDTDataByVenReconId(long VenReconID)
        {
            try
            {
                _dBContext.ProcedureName = "GetVendorReconDTDataByVenReconId";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("lngVenReconId", VenReconID);
                return _dBContext.ExecWithStoreProcedure<VendorReconDT>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Counts documents for tempGuid, which is sent as DocumentNumber. With no rows returned
        /// the count is 0.
        /// </summary>
        public int GetDocumentCount(string tempGuid)
        {
            try
            {
                _dBContext.ProcedureName = "GetDocumentCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocumentNumber", tempGuid);
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// The argument named VendorName is sent as SQVendID. The first string returned is the
        /// result, or null when there are no rows.
        /// </summary>
        public String GetEmailAddressByVendorId(string VendorName)
        {
            try
            {
                _dBContext.ProcedureName = "GetEmailAddressByVendorId";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQVendID", VendorName);
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Fetches the entity for document id DocId, sent as SQDocID. The result is null when no
        /// row comes back.
        /// </summary>
        public VendorReconEntity GetUserEnteredDetails(long DocId)
        {
            try
            {
                _dBContext.ProcedureName = "GetUserEnteredDetails";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocID", DocId);
                return _dBContext.ExecWithStoreProcedure<VendorReconEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Asks the procedure for the balance of VendorNo at Recondate in the given currency. With
        /// no rows the result is 0m, which looks the same as a real zero balance.
        /// </summary>
        public decimal GetSystemBalanceValue(string Currency,string VendorNo, DateTime Recondate)
        {
            try
            {
                _dBContext.ProcedureName = "GetSystemBalanceValue";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("HomeCurrency", Currency);
                _dBContext.AddParameters("SQVendorNo", VendorNo);
                _dBContext.AddParameters("SQReconDate", Recondate);
                return _dBContext.ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Searches documents, passing every field of documentEntity as a parameter. Any property
        /// that is null is sent as DBNull.Value.
        /// </summary>
        public IEnumerable<Entities.DocumentEntity> DocumentSearch(Entities.DocumentEntity documentEntity, long VendorReconId)
        {
            try
            {
                // The scope is completed only after the rows are read. If any step throws, the
                // scope is disposed without Complete and its transaction is rolled back.
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "prDocuments_Search";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("lngDocumentID", (object)documentEntity.DocumentID ?? DBNull.Value);
                    _dBContext.AddParameters("strDocumentNumber", (object)documentEntity.DocumentNumber ?? DBNull.Value);
                    _dBContext.AddParameters("strFileName", (object)documentEntity.FileName ?? DBNull.Value);
                    _dBContext.AddParameters("strDescription", (object)documentEntity.Description ?? DBNull.Value);
                    _dBContext.AddParameters("strExtension", (object)documentEntity.Extension ?? DBNull.Value);
                    // The file bytes are the one parameter given an explicit DbType.Binary.
                    _dBContext.AddParameters("varFile", (object)documentEntity.File ?? DBNull.Value, System.Data.DbType.Binary);
                    _dBContext.AddParameters("dteModified", (object)documentEntity.Modified ?? DBNull.Value);
                    _dBContext.AddParameters("strType", (object)documentEntity.Type ?? DBNull.Value);
                    _dBContext.AddParameters("intSize", (object)documentEntity.Size ?? DBNull.Value);
                    _dBContext.AddParameters("strUserName", (object)documentEntity.UserName ?? DBNull.Value);
                    _dBContext.AddParameters("bitEnc", (object)documentEntity.IsEnc ?? DBNull.Value);
                    _dBContext.AddParameters("intAttachOn", (object)documentEntity.AttachOn ?? DBNull.Value);
                    _dBContext.AddParameters("bitItemLine", (object)documentEntity.ItemLine ?? DBNull.Value);
                    _dBContext.AddParameters("bitPosted", (object)documentEntity.IsPosted ?? DBNull.Value);
                    // ToList reads every row while the scope is still open, before Complete is
                    // called.
                    var documentEntitys = _dBContext.ExecWithStoreProcedure<Entities.DocumentEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                    transactionScope.Complete();
                    return documentEntitys;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Saves a document from documentEntity. It sends the same fields as DocumentSearch plus
        /// intLineNo, and returns "done" in lower case, unlike the "Done" of the other write
        /// methods.
        /// </summary>
        public string DocumentSave(Entities.DocumentEntity documentEntity)
        {
            try
            {
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "prDocuments_Save";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("lngDocumentID", (object)documentEntity.DocumentID ?? DBNull.Value);
                    _dBContext.AddParameters("strDocumentNumber", (object)documentEntity.DocumentNumber ?? DBNull.Value);
                    _dBContext.AddParameters("strFileName", (object)documentEntity.FileName ?? DBNull.Value);
                    _dBContext.AddParameters("strDescription", (object)documentEntity.Description ?? DBNull.Value);
                    _dBContext.AddParameters("strExtension", (object)documentEntity.Extension ?? DBNull.Value);
                    _dBContext.AddParameters("varFile", (object)documentEntity.File ?? DBNull.Value, System.Data.DbType.Binary);
                    _dBContext.AddParameters("dteModified", (object)documentEntity.Modified ?? DBNull.Value);
                    _dBContext.AddParameters("strType", (object)documentEntity.Type ?? DBNull.Value);
                    _dBContext.AddParameters("intSize", (object)documentEntity.Size ?? DBNull.Value);
                    _dBContext.AddParameters("strUserName", (object)documentEntity.UserName ?? DBNull.Value);
                    _dBContext.AddParameters("bitEnc", (object)documentEntity.IsEnc ?? DBNull.Value);
                    _dBContext.AddParameters("intAttachOn", (object)documentEntity.AttachOn ?? DBNull.Value);
                    _dBContext.AddParameters("bitItemLine", (object)documentEntity.ItemLine ?? DBNull.Value);
                    _dBContext.AddParameters("intLineNo", (object)documentEntity.LineNo ?? DBNull.Value);
                    _dBContext.AddParameters("bitPosted", (object)documentEntity.IsPosted ?? DBNull.Value);
                    // The procedure and Save both run inside the scope. Complete follows them, so
                    // a throw from either leaves the transaction uncommitted.
                    _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    transactionScope.Complete();
                    return "done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
