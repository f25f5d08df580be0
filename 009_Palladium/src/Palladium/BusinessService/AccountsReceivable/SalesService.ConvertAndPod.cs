/*
 * Reads and writes the data used when sales documents are converted to invoices and when proof of
 * delivery (POD) is captured. Most methods follow one pattern on the shared _dBContext: set
 * ProcedureName, call CreateParameters, add named values, then execute. The procedure name and
 * parameter list live on that shared context, so these steps must not interleave between calls.
 * Other methods query repository tables with LINQ and project the rows into entity objects. Two
 * iterator methods stream rows through one reused SqlDataRecord to build SQL Server table-valued
 * parameters, and SaveCapturePOD numbers each captured document and hands it to
 * SaveDocumentSignature, which builds the file name, optionally reads a generated PDF, and inserts
 * the document.
 */
using Microsoft.SqlServer.Server;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;
using Palladium.Model;
using Palladium.Model.DBContext;
using NorreLio.Obberen.Common;
using Settings = NorreLio.Obberen.Common.Settings;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.Entity.SqlServer;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Transactions;

namespace Palladium.BusinessService.AccountsReceivable
{
    public partial class SalesService : BaseService
    {

        #region Convert to Invoice
        /// <summary>
        /// This method is used CreateSqlDataRecordsForInvoiceConvert.
        /// </summary>
        /// <param name="salesHelperEntity"></param>
        /// <param name="orderDocDTEntityList"></param>
        /// <returns></returns>
        private IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvoiceConvert(SalesHelperEntity salesHelperEntity, IEnumerable<OrderDocDADTSerialEntity> orderDocDTEntityList)
        {
            // One SqlDataRecord is built once and reused for every row. The column order, types
            // and sizes here must match what the consumer of the table-valued parameter expects,
            // because values are set by ordinal below.
            SqlDataRecord fileRow = new SqlDataRecord(
                new SqlMetaData("PartNumber", SqlDbType.NVarChar, 50),
                new SqlMetaData("SerialNumber", SqlDbType.NVarChar, 100),
                new SqlMetaData("UserName", SqlDbType.NVarChar, 20),
                new SqlMetaData("UpdatedDate", SqlDbType.SmallDateTime),
                new SqlMetaData("Type", SqlDbType.TinyInt),
                new SqlMetaData("DocID", SqlDbType.NVarChar, 50),
                new SqlMetaData("LineNo", SqlDbType.Int),
                new SqlMetaData("Qty", SqlDbType.Money),
                new SqlMetaData("Location", SqlDbType.NVarChar, 10),
                new SqlMetaData("Status", SqlDbType.TinyInt),
                new SqlMetaData("IsExpiryDate", SqlDbType.Bit),
                new SqlMetaData("ExpiryDate", SqlDbType.SmallDateTime),
                new SqlMetaData("BinID", SqlDbType.BigInt)
                );

            // This is a lazy iterator: nothing runs until the sequence is enumerated, typically
            // when the parameter is sent. Each row must be consumed before moving on, because the
            // next iteration overwrites the same record.
            foreach (OrderDocDADTSerialEntity item in orderDocDTEntityList)
            {
                fileRow.SetSqlString(0, item.PartNumber);
                fileRow.SetSqlString(1, item.SerialNumber);
                fileRow.SetSqlString(2, salesHelperEntity.UserName);
                // Every row gets today's date with the time at midnight, and the user name from
                // the helper rather than from the line.
                fileRow.SetDateTime(3, System.DateTime.Today);
                // The Type column is the constant 10 for every row, whatever the line contains.
                fileRow.SetByte(4, 10);
                fileRow.SetSqlString(5, item.OrdDADocID);
                fileRow.SetInt32(6, item.LineNo);
                fileRow.SetSqlMoney(7, item.Qty);
                fileRow.SetSqlString(8, item.Location);
                fileRow.SetByte(9, (byte)item.StatusInvoice);
                fileRow.SetBoolean(10, item.IsExpiryDate);
                // A missing expiry date is written as a database NULL instead of a date value.
                if (item.ExpiryDate == null)
                    fileRow.SetDBNull(11);
                else
                    fileRow.SetDateTime(11, Convert.ToDateTime(item.ExpiryDate));
                fileRow.SetInt64(12, Convert.ToInt64(item.BinID));
                // The same record instance is yielded each time with new values, so collecting the
                // results with ToList would give repeated references holding only the last row.
                yield return fileRow;
            }
        }

        /// <summary>
        /// This method will used to fetch the Sales Invoice Data .
        /// </summary>
        /// <param name="orderDocDADTSerialEntity"></param>
        /// <returns></returns>
        public InvSerialExtEntity GetInvExtSerialData(OrderDocDADTSerialEntity orderDocDADTSerialEntity)
        {

            try
            {
                // Matches on both part number and serial number and projects only status and
                // location. FirstOrDefault returns null when no serial row matches.
                return _dBContext.Repository<tblInvSerialExt>().Table().Where(x => x.strPartNumber == orderDocDADTSerialEntity.PartNumber
                   && x.strSerialNumber == orderDocDADTSerialEntity.SerialNumber).Select(serialExt => new InvSerialExtEntity()
                   {
                       Status = serialExt.intStatus,
                       LocationName = serialExt.strLocName
                   }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns bin quantities for the DA document lines, either through a direct table read or
        /// through a stored procedure.
        /// </summary>
        public IEnumerable<OrderDocDADTBinEntity> GetQtyFromBin(bool isGetUseCount = false)
        {
            try
            {
                // When the flag is false, every row of tblOrderDocDADTBin is read without a filter
                // and copied into an ObservableCollection. When it is true, the stored procedure
                // is called with no parameters instead.
                if (!isGetUseCount)
                {
                    return new ObservableCollection<OrderDocDADTBinEntity>(_dBContext.Repository<tblOrderDocDADTBin>().Table().Select(x => new OrderDocDADTBinEntity()
                    {
                        OrdDADocID = x.strOrdDADocID,
                        LineNo = x.intLineNo,
                        BinID = x.lngBinID,
                        Qty = x.decQty
                    }).ToList());
                }
                else
                {
                    // Sets the procedure name before CreateParameters and execution, the same
                    // order every stored-procedure call in this class follows.
                    _dBContext.ProcedureName = "GetQtyAndUseCountFromOrderDocDADTBin";
                    _dBContext.CreateParameters();
                    return _dBContext.ExecWithStoreProcedure<OrderDocDADTBinEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Calls the procedure with no parameters and returns its whole result set as bin entities.
        /// </summary>
        public IEnumerable<OrderDocDADTBinEntity> GetReqQtyFromBin()
        {
            try
            {
                _dBContext.ProcedureName = "GetQtyFromInvIssReqDocDTBin";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<OrderDocDADTBinEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<OrderDocDADTBinEntity> GetQtyFromOrderDocPGDTBin()
        {
            try
            {
                // PG bin rows are mapped into the same entity type, with the PG document ID placed
                // in OrdDADocID. This lets callers handle DA and PG bin rows alike.
                return new ObservableCollection<OrderDocDADTBinEntity>(_dBContext.Repository<tblOrderDocPGDTBin>().Table().Select(x => new OrderDocDADTBinEntity()
                {
                    OrdDADocID = x.strOrdPGDocID,
                    LineNo = x.intLineNo,
                    BinID = x.lngBinID,
                    Qty = x.decQty
                }).ToList());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<PickTicketsDTEntity> GetPickTicketDTData(string existingSONumber, bool isDA = false, bool isConvertGRV = false)
        {
            try
            {
                // isConvertGRV selects between two procedures. isDA is sent only on the non-GRV
                // path, so it has no effect when isConvertGRV is true.
                if (isConvertGRV == false)
                {
                    _dBContext.ProcedureName = "GetPickTicketDTData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DocumentID", existingSONumber);
                    _dBContext.AddParameters("IsDA", isDA);
                    return _dBContext.ExecWithStoreProcedure<PickTicketsDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                }
                else
                {
                    _dBContext.ProcedureName = "GetPickTicketDTGRVData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DocumentID", existingSONumber);
                    return _dBContext.ExecWithStoreProcedure<PickTicketsDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region MyRegion

        public IEnumerable<InvoiceDocREVEntity> GetRevisionData(string docNumber, string modules, bool isBPToolMode, string userName)
        {
            try
            {
                // Sends the invoice document ID, the tools-mode flag and the user name. The
                // modules argument is not passed to this procedure.
                _dBContext.ProcedureName = "RptOrigInvNewSales";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("InvDocID", docNumber);
                _dBContext.AddParameters("IsBPToolsMode", isBPToolMode);
                _dBContext.AddParameters("UserName", userName);
                return _dBContext.ExecWithStoreProcedure<InvoiceDocREVEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<InvoiceDocREVDTEntity> GetRevisionDTData(string docNumber, string modules, bool isSales)
        {
            try
            {
                // Unlike the header query above, this detail query passes modules and the isSales
                // flag along with the document ID.
                _dBContext.ProcedureName = "RptOrigInvNewDTSales";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Modules", modules);
                _dBContext.AddParameters("DocID", docNumber);
                _dBContext.AddParameters("IsSales", isSales);
                return _dBContext.ExecWithStoreProcedure<InvoiceDocREVDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public int GetPartItemUpsell(string number)
        {
            try
            {
                // Counts the upsell rows recorded for the part number; a part with no upsell rows
                // gives 0.
                return _dBContext.Repository<tblInvUpsell>().Table().Where(x => x.strPartNumber == number).Count();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This method is used to insert & update Document 
        /// </summary>
        /// <param name="documents"></param>
        /// <returns></returns>
        public string SaveDocumentData(List<DocumentEntity> documents, string tempGuid)
        {
            try
            {
                // On SQL Server all documents go in a single procedure call as one table-valued
                // parameter. On any other provider the procedure is called once per document, with
                // Save after each call.
                if (_dBContext.ProviderType == DataProvider.SqlServer) //for Ms Sql
                {
                    SqlParameter sqlParameter = new SqlParameter();
                    sqlParameter.ParameterName = "@DocumentDocDTData";
                    sqlParameter.SqlDbType = System.Data.SqlDbType.Structured;
                    // An empty list sends a null parameter value instead of an empty row set.
                    sqlParameter.Value = documents.Count() > 0 ? CreateSqlDataRecordsForDocument(documents, tempGuid) : null;
                    sqlParameter.TypeName = "DocumentDTTableType";
                    _dBContext.ExecuteWithStoreProcedure("SaveDocumentData @DocumentDocDTData", sqlParameter);
                    _dBContext.Save();
                }
                else //for Mysql
                {

                    // In this path each document's own DocumentNumber is sent. The SQL Server path
                    // sends tempGuid in that column instead.
                    foreach (var itemDocDT in documents)
                    {
                        #region Procedure Call
                        {
                            _dBContext.ProcedureName = "SaveDocumentData";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("DocumentID", itemDocDT.DocumentID);
                            _dBContext.AddParameters("DocumentNumber", itemDocDT.DocumentNumber);
                            _dBContext.AddParameters("FileName", itemDocDT.FileName);
                            _dBContext.AddParameters("Description", itemDocDT.Description);
                            _dBContext.AddParameters("Extension", itemDocDT.Extension);
                            _dBContext.AddParameters("File", itemDocDT.File);
                            _dBContext.AddParameters("Modified", itemDocDT.Modified);
                            _dBContext.AddParameters("Type", itemDocDT.Type);
                            _dBContext.AddParameters("Size", itemDocDT.Size);
                            _dBContext.AddParameters("UserName", itemDocDT.UserName);
                            _dBContext.AddParameters("Enc", itemDocDT.IsEnc);
                            _dBContext.AddParameters("AttachOn", itemDocDT.AttachOn);
                            _dBContext.AddParameters("ItemLine", itemDocDT.ItemLine);
                            _dBContext.AddParameters("LineNo", itemDocDT.LineNo);
                            _dBContext.AddParameters("IsPosted", itemDocDT.IsPosted);
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            _dBContext.Save();
                        }
                        #endregion
                    }
                }
                // The fixed string "Done" means every call completed; failures surface as
                // exceptions from the catch block.
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForDocument(List<DocumentEntity> documentList, string tempGuid)
        {
            // Row layout for the DocumentDTTableType parameter; File is varbinary(max), so whole
            // file contents travel in the row.
            SqlDataRecord fileRow = new SqlDataRecord(
  new SqlMetaData("DocumentNumber", SqlDbType.NVarChar, 50),
  new SqlMetaData("FileName", SqlDbType.NVarChar, 200),
  new SqlMetaData("Description", SqlDbType.NVarChar, 200),
  new SqlMetaData("Extension", SqlDbType.VarChar, 10),
  new SqlMetaData("File", SqlDbType.VarBinary, SqlMetaData.Max),
  new SqlMetaData("Modified", SqlDbType.DateTime),
  new SqlMetaData("Type", SqlDbType.NVarChar, 100),
  new SqlMetaData("Size", SqlDbType.BigInt),
  new SqlMetaData("UserName", SqlDbType.NVarChar, 20),
  new SqlMetaData("Enc", SqlDbType.Bit),
  new SqlMetaData("AttachOn", SqlDbType.Int),
  new SqlMetaData("ItemLine", SqlDbType.Bit),
  new SqlMetaData("LineNo", SqlDbType.Int),
  new SqlMetaData("IsPosted", SqlDbType.Bit)
);

            foreach (DocumentEntity item in documentList)
            {
                // Every row's DocumentNumber column is set to tempGuid, not to the entity's own
                // DocumentNumber.
                fileRow.SetSqlString(0, tempGuid);
                fileRow.SetSqlString(1, item.FileName);
                fileRow.SetSqlString(2, item.Description);
                fileRow.SetSqlString(3, item.Extension);
                // The file bytes are wrapped in SqlBytes so the varbinary(max) column can carry
                // them.
                fileRow.SetSqlBytes(4, new System.Data.SqlTypes.SqlBytes(item.File));
                // Nullable fields are mapped to the matching typed SQL null when they have no
                // value. ItemLine, LineNo and IsPosted below are non-nullable and are always set
                // directly.
                fileRow.SetSqlDateTime(5, item.Modified.HasValue ? (System.Data.SqlTypes.SqlDateTime)item.Modified.Value : System.Data.SqlTypes.SqlDateTime.Null);
                fileRow.SetSqlString(6, item.Type);
                fileRow.SetSqlInt64(7, item.Size.HasValue ? (System.Data.SqlTypes.SqlInt64)item.Size.Value : System.Data.SqlTypes.SqlInt64.Null);
                fileRow.SetSqlString(8, item.UserName);
                fileRow.SetSqlBoolean(9, item.IsEnc.HasValue ? (System.Data.SqlTypes.SqlBoolean)item.IsEnc.Value : System.Data.SqlTypes.SqlBoolean.Null);
                fileRow.SetSqlInt32(10, item.AttachOn.HasValue ? (System.Data.SqlTypes.SqlInt32)item.AttachOn.Value : System.Data.SqlTypes.SqlInt32.Null);
                fileRow.SetBoolean(11, item.ItemLine);
                fileRow.SetInt32(12, item.LineNo);
                fileRow.SetBoolean(13, item.IsPosted);

                yield return fileRow;
            }
        }

        #endregion

        #region GET BUYOUT PRICE:
        public decimal GetBuyOutPricebyDocDate(string partNumber, string priceList)
        {
            decimal Buyout;
            try
            {
                // Starts at 0, so 0 is returned when no price-list row covers the session date.
                Buyout = 0;

                _dBContext.ProcedureName = "GetBuyOutPricebyDocDate";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("PriceList", priceList);


                List<PriceListByStartEndDateEntity> list = _dBContext.ExecWithStoreProcedure<PriceListByStartEndDateEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

                // Rows are checked in the order the procedure returns them, and the first match
                // wins. Both bounds are inclusive, so a row whose EndDate equals the session date
                // still matches.
                foreach (PriceListByStartEndDateEntity item in list)
                {
                    DateTime beginDate = Convert.ToDateTime(item.StartDate);
                    DateTime endDate = Convert.ToDateTime(item.EndDate);
                    // The comparison uses the session date from global settings, not the machine
                    // clock. It is re-read on each iteration.
                    DateTime currentDate = Convert.ToDateTime(Settings.mSysVariables.dteSessionDate);

                    if (currentDate >= beginDate && currentDate <= endDate)
                    {
                        Buyout = item.BuyoutMarkup;
                        break;
                    }
                }
                return Buyout;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        public bool GetPricelistbyDocId(string orderDocID)
        {
            try
            {
                _dBContext.ProcedureName = "GetPricelistbyDocId";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("OrderDocID", orderDocID);
                // Returns the first boolean the procedure yields, or false when it returns no
                // rows.
                return _dBContext.ExecWithStoreProcedure<bool>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        public IEnumerable<InvoiceDocEntity> GetPODInvoiceDocList()
        {
            try
            {
                _dBContext.ProcedureName = "GetPODInvoiceDocList";
                _dBContext.CreateParameters();
                // The results are materialized with ToList before Save is called, so the list is
                // complete before the context saves.
                List<InvoiceDocEntity> list = _dBContext.ExecWithStoreProcedure<InvoiceDocEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();
                return list;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public InvoiceDocEntity GetPODDocData(string docNumber)
        {
            try
            {
                // Calls the same procedure as GetPODInvoiceDocList but adds a DocumentNumber
                // filter. Returns the first row, or null if none match.
                _dBContext.ProcedureName = "GetPODInvoiceDocList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocumentNumber", docNumber);
                InvoiceDocEntity invoiceDocEntity = _dBContext.ExecWithStoreProcedure<InvoiceDocEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                _dBContext.Save();
                return invoiceDocEntity;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<InvoiceDocDTEntity> GetInvoiceDocDTDataForMobile(string docNumber)
        {
            try
            {
                // Filters invoice lines by document ID, projects only the fields listed, and
                // materializes them with ToList.
                return _dBContext.Repository<tblInvoiceDocDT>().Table().Where(s => s.strInvDocID == docNumber).Select(invoiceDocDT => new InvoiceDocDTEntity()
                {
                    InvDocID = invoiceDocDT.strInvDocID,
                    PartNumber = invoiceDocDT.strPartNumber,
                    PartDesc = invoiceDocDT.strPartDesc,
                    Location = invoiceDocDT.strLocation,
                    Qty = invoiceDocDT.decQty,
                    TaxObj = invoiceDocDT.imgTaxObj,
                    LineTotInc = invoiceDocDT.decLineTotInc,
                    LineDiscPerc = invoiceDocDT.decLineDiscPerc
                }).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        public bool SaveCapturePOD(ObservableCollection<DocumentEntity> documentEntities)
        {
            // Numbers the documents from 1 so each gets a distinct suffix. For example, the second
            // document for number IN-0001, if not a captured delivery note, is saved as
            // POD_IN-0001_2 plus its extension.
            int lineno = 0;
            foreach (var itemDocDT in documentEntities)
            {
                lineno = lineno + 1;
                string documentCount = "_" + Convert.ToString(lineno);
                // Type and the file-name prefix are both forced to POD for every document in the
                // collection.
                itemDocDT.Type = "POD";
                SaveDocumentSignature(itemDocDT, documentCount, "POD");
            }
            // Returns true once all documents are processed; an exception from any save stops the
            // loop and propagates.
            return true;
        }


        public bool SaveDocumentSignature(DocumentEntity documentEntity, string documentCount = null, string fileNamePrefix = null, ZambiaCountryTransactionHelperEntity zambiaCountryTransactionHelperEntity = null)
        {
            try
            {
                // A null count becomes an empty string, so the file name gets no numeric suffix.
                if (documentCount == null) { documentCount = ""; }

                // Captured delivery notes are replaced by a generated PDF. The first three
                // characters of the document number pick the generator, compared
                // case-insensitively. A number shorter than three characters makes Substring
                // throw.
                if (documentEntity.IsCapturedDeliveryNote)
                {
                    var DocPrefix = Convert.ToString(documentEntity.DocumentNumber.Substring(0, 3));
                    if (DocPrefix.ToUpper() == Convert.ToString("DA-").ToUpper())
                    {
                        // The delivery-advice generator is always called with an empty prefix,
                        // whatever fileNamePrefix holds.
                        GenerateCapturePodDeliveryAdviseDocPDF(documentEntity, "");
                    }
                    else if (DocPrefix.ToUpper() == Convert.ToString("IN-").ToUpper())
                    {
                        GenerateCapturePodInvoiceDocPDF(documentEntity, fileNamePrefix, zambiaCountryTransactionHelperEntity);
                    }
                    else if (DocPrefix.ToUpper() == Convert.ToString("SO-").ToUpper() || DocPrefix.ToUpper() == Convert.ToString("QU-").ToUpper())
                    {
                        GenerateSalesOrderDocPDF(documentEntity, "");
                    }
                    // The PDF folder is per database: ~/DeliveryAdvicePDF/ plus the session's
                    // dbName. This needs a live HttpContext with session state, and a missing
                    // dbName leaves only the base folder path.
                    string httppath = "~/DeliveryAdvicePDF/" + System.Web.HttpContext.Current.Session["dbName"]?.ToString();
                    string serverPurchaseOrderPath = System.Web.HttpContext.Current.Server.MapPath(httppath);
                    // Creates the folder when missing, so a PDF that was never generated shows up
                    // as a missing file in ReadAllBytes rather than a missing directory.
                    if (!Directory.Exists(serverPurchaseOrderPath))
                    {
                        Directory.CreateDirectory(serverPurchaseOrderPath);
                    }
                    if (string.IsNullOrEmpty(fileNamePrefix))
                    {
                        // The PDF is read from a name without the count suffix, but the stored
                        // name includes it. For example, Sales_IN-0001.pdf is read and stored as
                        // Sales_IN-0001_2.pdf.
                        var file = File.ReadAllBytes(serverPurchaseOrderPath + "/Sales_" + documentEntity.DocumentNumber + ".pdf");
                        documentEntity.File = file;
                        documentEntity.FileName = "Sales_" + documentEntity.DocumentNumber + documentCount + ".pdf";
                    }
                    else
                    {
                        // With a prefix, both the file read and the stored name use the prefix
                        // instead of Sales. Only the stored name carries the count suffix.
                        var file = File.ReadAllBytes(serverPurchaseOrderPath + "/" + fileNamePrefix + "_" + documentEntity.DocumentNumber + ".pdf");
                        documentEntity.File = file;
                        documentEntity.FileName = fileNamePrefix + "_" + documentEntity.DocumentNumber + documentCount + ".pdf";
                    }
                }
                else
                {
                    // Uploaded documents keep their bytes. The entity's Extension is appended
                    // directly, so it must already include its leading dot.
                    documentEntity.File = documentEntity.File;
                    if (string.IsNullOrEmpty(fileNamePrefix))
                    {
                        documentEntity.FileName = "Sales_" + documentEntity.DocumentNumber + documentCount + documentEntity.Extension;
                    }
                    else
                    {
                        documentEntity.FileName = fileNamePrefix + "_" + documentEntity.DocumentNumber + documentCount + documentEntity.Extension;
                    }
                }

                _dBContext.ProcedureName = "DocumentInsert";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocumentNumber", documentEntity.DocumentNumber);
                _dBContext.AddParameters("FileName", documentEntity.FileName);
                // The extension is recomputed from the final file name, so it always matches the
                // name being stored.
                _dBContext.AddParameters("Extension", System.IO.Path.GetExtension(documentEntity.FileName));
                _dBContext.AddParameters("File", documentEntity.File);
                _dBContext.AddParameters("Type", documentEntity.Type);
                // Modified is the server's local time at insert, not any timestamp the document
                // carried.
                _dBContext.AddParameters("Modified", DateTime.Now);
                // File must not be null here; its Length is sent as the size.
                _dBContext.AddParameters("Size", documentEntity.File.Length);
                // ItemLine, LineNo and Posted are fixed, so these documents are never tied to a
                // specific line. Longitude and Latitude come from the entity as given.
                _dBContext.AddParameters("ItemLine", false);
                _dBContext.AddParameters("LineNo", 0);
                _dBContext.AddParameters("Posted", false);
                _dBContext.AddParameters("Longitude", documentEntity.Longitude);
                _dBContext.AddParameters("Latitude", documentEntity.Latitude);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // Returns true whenever the insert completes; any failure is rethrown instead of
            // returning false.
            return true;
        }

    }
}
