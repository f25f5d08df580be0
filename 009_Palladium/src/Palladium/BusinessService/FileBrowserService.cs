/*
 * Stores and reads file attachments tied to a document number, and looks up vendor and customer
 * email addresses by exact name. Reads use the repository tables with LINQ. SaveDocuments instead
 * drives the shared _dBContext stored-procedure pattern: set ProcedureName, CreateParameters, add
 * parameters by name, execute, then Save. Every procedure call rebuilds the parameter set on the
 * same context, so calls must run one after another. SaveDocuments first runs
 * DocumentSearchAndDelete for the document number and type, then inserts each file, all inside one
 * transaction scope.
 */
using Palladium.Common.Enums;
using Palladium.Entities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Transactions;
using Palladium.Model;
using Palladium.Model.DBContext;
namespace Palladium.BusinessService
{
    public class FileBrowserService : BaseService
    {
        public FileBrowserService() : base(false)
        {
        }

        /// <summary>
        /// Returns attachments whose number matches exactly and whose type equals the given type or
        /// is null, so untyped rows appear for every type. For example, with type "A" a row typed
        /// "A" or untyped is returned, while a row typed "B" is not. ToList runs the query here, so
        /// all rows, including their file bytes in File, are loaded before the method returns.
        /// </summary>
        public IEnumerable<DocumentsEntity> GetDocuments(string documentNumber, string type = "")
        {
            try
            {
                return _dBContext.Repository<tblDocument>().Table().Where(d=>d.strDocumentNumber==documentNumber
                    && (d.strType==type || d.strType == null)).Select(document => new DocumentsEntity
                {
                    FileName = document.strFileName,
                    File = document.varFile,
                    ItemLine = document.bitItemLine,
                    LineNo = document.intLineNo,
                    Posted = document.bitPosted
                }).ToList();
            }
            catch (Exception)
            {
                // Rethrows unchanged, keeping the original stack trace.
                throw;
            }
        }
        public string GetVendorEmail(string vendorName)
        {
            // Takes the first vendor whose name matches exactly and returns its strEmail; an
            // unknown name gives an empty string, not null.
            var vendor = _dBContext.Repository<tblVendor>().Table().Where(v => v.strVendName == vendorName).FirstOrDefault();
            if (vendor != null)
                return vendor.strEmail;
            else return "";
        }

        public string GetCustomerEmail(string customerName)
        {
            // Same lookup for customers, returning the strEmailInv column; no match gives an empty
            // string.
            var customer = _dBContext.Repository<tblCustomer>().Table().Where(v => v.strCustName == customerName).FirstOrDefault();
            if (customer != null)
                return customer.strEmailInv;
            else return "";
        }

        public string SaveDocuments(string documentNumber, ObservableCollection<string> filePathList, bool isItemLine, int LineNo, bool posted, ObservableCollection<SignatureFiles> signatureFiles, string type = "")
        {
            try
            {
                // The delete and every insert share this TransactionScope. If any file read or
                // procedure call throws, Complete is skipped and disposal rolls back the enlisted
                // work, so the delete is not kept without the inserts.
                using (var transaction = new TransactionScope())
                {
                    _dBContext.ProcedureName = "DocumentSearchAndDelete";
                    _dBContext.CreateParameters();
                    // The delete procedure receives the document number under the parameter name
                    // TempGuid.
                    _dBContext.AddParameters("TempGuid", documentNumber);
                    _dBContext.AddParameters("Type", type);
                    _dBContext.ExecuteWithStoreProcedure( _dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    byte[] content;
                    foreach (var filePath in filePathList)
                    {
                        // Each file is read fully into memory; a missing or unreadable path throws
                        // here and aborts the whole save.
                        content = File.ReadAllBytes(filePath);
                        _dBContext.ProcedureName = "DocumentInsert";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("DocumentNumber", documentNumber);
                        // FileName receives the path exactly as passed in, while Extension and the
                        // signature match below use only parts of it.
                        _dBContext.AddParameters("FileName", filePath);
                        _dBContext.AddParameters("Extension",  Path.GetExtension(filePath));
                        _dBContext.AddParameters("File", content);
                        _dBContext.AddParameters("Modified", DateTime.Now);
                        _dBContext.AddParameters("Size", content.Length);
                        _dBContext.AddParameters("ItemLine", isItemLine);
                        _dBContext.AddParameters("LineNo", LineNo);
                        _dBContext.AddParameters("Posted", posted);
                        _dBContext.AddParameters("Type", type);
                        var isSignature = false;
                        var signatureName = "";
                        // Matches on the bare file name; if several signature entries share it,
                        // the last one's SignatureName wins. For example, a path ending in sig.png
                        // is marked as a signature when an entry has SignFileName sig.png.
                        foreach (var item in signatureFiles)
                        {
                            if (item.SignFileName == Path.GetFileName(filePath))
                            {
                                isSignature = true;
                                signatureName = item.SignatureName;
                            }
                        }
                        if (isSignature)
                        {
                            _dBContext.AddParameters("IsSignature", 1);
                            _dBContext.AddParameters("SignatureName", signatureName);
                        }
                        else
                        {
                            _dBContext.AddParameters("IsSignature", 0);
                            // DBNull.Value keeps the parameter present but holding SQL NULL.
                            _dBContext.AddParameters("SignatureName", DBNull.Value);
                        }
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }
                    transaction.Complete();
                }
                // The return value is a fixed status string; failures reach the caller only as
                // exceptions.
                return "Done";
            }
            catch (Exception)
            {
                throw;
            }
        }


    }
}
