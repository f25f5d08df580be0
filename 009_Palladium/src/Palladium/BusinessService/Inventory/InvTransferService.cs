/*
 * Moves stock between locations and bins, posts the matching general-ledger journal, records
 * serial and lot movements, and reads or writes transfer documents, mostly through stored
 * procedures. There are two save paths. ProcessInvTransfer runs InsertData inside a
 * TransactionScope and restarts it when the header insert hits a duplicate document number.
 * RecordInvTransfer handles plain, branch and branch-receipt transfers with per-row procedure
 * calls inside one ReadCommitted scope. Most database methods share the inherited _dBContext by
 * setting ProcedureName, calling CreateParameters and then AddParameters before executing, so
 * those calls must not interleave on one instance.
 */
using Newtonsoft.Json;
using Palladium.BusinessService.ControlPanel;
using Palladium.BusinessService.HelperService;
using Palladium.CustomControls;
using Palladium.Common.Enums;
using Palladium.Common.Helpers;
using Palladium.Common.Settings;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.Entities.AccountsReceivable;
using Palladium.Entities.Inventory;
using Palladium.Entities.CommonEntity;
using Palladium.Model;
using Palladium.Model.DBContext;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.IO;
using System.Linq;
using System.Collections.ObjectModel;
using System.Threading;
using System.Windows;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Data.SqlClient;
using InvTransferDocEntity = Palladium.Entities.Inventory.InvTransferDocEntity;
using InvTransferDocDTEntity = Palladium.Entities.Inventory.InvTransferDocDTEntity;
using InvBinExtEntity = Palladium.Entities.InvBinExtEntity;
using System.Net;
using System.Transactions;
using Microsoft.SqlServer.Server;
using NorreLio.Obberen.Common.Settings;

namespace Palladium.BusinessService.Inventory
{
    /// <summary>
    /// Description: Used for building InvTransfer
    /// Date       : 22/10/2018
    /// </summary>
    public class InvTransferService : BaseService
    {
        #region Private variables

        /// <summary>
        /// Company options service queried only in InsertData. It supplies the RX export settings:
        /// the read flag, the receiving location to match, the company code for file names, and the
        /// encrypted FTP path, user id and password.
        /// </summary>
        private readonly CompanyOptionsService _objCompanyOptionsService = new CompanyOptionsService();
        /// <summary>
        /// Created once in the constructor and reused by every save path. It supplies system
        /// variables, the default company notes whose NonIntegrated flag drives the journal, and
        /// the document search and save calls that move attachments to the final document number.
        /// </summary>
        private CommonService _commonService;
        #endregion

        #region Public Variables

        /// <summary>
        /// Start of the current financial year, copied from system variables when the service is
        /// built. It stays at default(DateTime) if those variables cannot be loaded. Every
        /// LinkedAccountForSetUpGLService built for current-year earnings and retained earnings
        /// uses this value, so a year change after construction is not seen by this instance.
        /// </summary>
        public DateTime mSysVariablesdteCurrentYearBegan;

        #endregion

        #region Constructor
        /// <summary>
        /// System variables are read here once. Every later journal posted through this instance
        /// relies on the value cached in mSysVariablesdteCurrentYearBegan rather than reading it
        /// again.
        /// </summary>
        public InvTransferService()
            : base(false)
        {
            _commonService = new CommonService("", false);
            SysAndSystemVariablesEntity sysAndSystemVariablesEntity = _commonService.GetmSysAndSystemVariables();
            // If no system variables come back, the year-start field keeps DateTime.MinValue.
            // Linked-account lookups are then made for that date rather than failing here.
            if (sysAndSystemVariablesEntity != null)
            {
                mSysVariablesdteCurrentYearBegan = sysAndSystemVariablesEntity.SysVariableEntitys.dteCurrentYearBegan;
            }
        }
        #endregion

        #region public methods

        /// <summary>
        /// Get InventoryTransferDoc
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public IEnumerable<InvTransferDocEntity> GetInventoryTransferDoc(DateTime? startDate, DateTime? endDate)
        {
            try
            {
                // Standard sequence for this class: set ProcedureName, call CreateParameters, add
                // parameters in any order by name, then call GetExecuteSqlCommand, which builds
                // the command text from the procedure name and the parameters added.
                _dBContext.ProcedureName = "GetInventoryTransferDoc";
                _dBContext.CreateParameters();
                // Convert.ToString of a null DateTime? returns an empty string. The two date
                // parameters are therefore sent only when both start and end have values. If
                // either is missing, the procedure is called with no parameters at all.
                if (!string.IsNullOrEmpty(Convert.ToString(startDate)) && !string.IsNullOrEmpty(Convert.ToString(endDate)))
                {
                    _dBContext.AddParameters("SQStartDate", startDate);
                    _dBContext.AddParameters("SQEndDate", endDate);
                }

                // The sequence from ExecWithStoreProcedure is returned as is. Unlike the by-number
                // readers below, it is not copied into a new List first.
                return _dBContext.ExecWithStoreProcedure<InvTransferDocEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get InventoryTransferDoc Data
        /// </summary>
        /// <param name="docNumber"></param>
        /// <returns></returns>
        public InvTransferDocEntity GetInventoryTransferDocData(string docNumber)
        {
            try
            {
                // Three separate reads for one document: the header, the detail lines, then every
                // serial and lot row. Passing null as the line number selects the two-argument
                // overload and sends only the document number, so all lines' serial data arrives
                // in one call.
                InvTransferDocEntity invTransferDoc = GetInventoryTransferDocByDocNumber(docNumber);
                List<InvTransferDocDTEntity> invTransferDocDts = GetInventoryTransferDocDTByDocNumber(docNumber).ToList();
                List<SerialNumberEntity> invTransferDocDTSerialDatas = GetInvTransferDocSerialDataByDocNumber(docNumber, null).ToList();

                // Only serial-type lines receive UserSerialData. Serial rows are matched to a line
                // by LineNumber; for example, rows whose LineNumber is 2 attach to the line
                // numbered 2. Non-serial lines keep whatever UserSerialData they already had.
                foreach (var invTransferDocDTEntity in invTransferDocDts)
                {
                    if (invTransferDocDTEntity.IsSerialType)
                    {
                        var lineNumber = invTransferDocDTEntity.LineNumber;
                        // The loop variable's LineNumber is copied into a local, and the lambda
                        // filters the whole serial list once per serial line. Work therefore grows
                        // with lines times serial rows.
                        invTransferDocDTEntity.UserSerialData = invTransferDocDTSerialDatas.Where(a => a.LineNumber == lineNumber).ToList();
                    }
                }

                // When no header row exists for docNumber, invTransferDoc is null here and the
                // assignment throws a NullReferenceException, which the catch passes on to the
                // caller.
                invTransferDoc.InvTransferDocDTList = invTransferDocDts;

                return invTransferDoc;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get InventoryTransferDoc
        /// </summary>
        /// <param name="docNumber"></param>
        /// <returns></returns>
        public InvTransferDocEntity GetInventoryTransferDocByDocNumber(string docNumber)
        {
            try
            {
                // Looks up a single header by its formatted document number. FirstOrDefault
                // returns null when no row matches.
                _dBContext.ProcedureName = "GetInventoryTransferDocByDocNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocNumber", docNumber);

                return _dBContext.ExecWithStoreProcedure<InvTransferDocEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get InactiveInvTransferDoc
        /// </summary>
        /// <returns></returns>
        public InvTransferDocEntity GetInvTrfDocByDocNumberForConvert(string docNumber)
        {
            try
            {
                // Same shape as GetInventoryTransferDocByDocNumber but uses the conversion
                // procedure. It also returns null when nothing matches.
                _dBContext.ProcedureName = "GetInvTrfDocByDocNumberForConvert";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocNumber", docNumber);

                return _dBContext.ExecWithStoreProcedure<InvTransferDocEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get InventoryTransferDocDTByDocNumber
        /// </summary>
        /// <param name="docNumber"></param>
        /// <returns></returns>
        public IEnumerable<InvTransferDocDTEntity> GetInventoryTransferDocDTByDocNumber(string docNumber)
        {
            try
            {
                // Detail lines for one document, in the order the procedure returns them.
                // GetInventoryTransferDocData later attaches serial data to these by LineNumber.
                _dBContext.ProcedureName = "GetInventoryTransferDocDTByDocNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocNumber", docNumber);

                // The procedure's rows are copied into a new List before being returned as
                // IEnumerable.
                return
                    new List<InvTransferDocDTEntity>(
                        _dBContext.ExecWithStoreProcedure<InvTransferDocDTEntity>(_dBContext.GetExecuteSqlCommand(),
                            _dBContext.Parameters.ToArray()));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get InactiveInvTransferDocDTByDocNumber
        /// </summary>
        /// <returns></returns>
        public IEnumerable<InvTransferDocDTEntity> GetInvTrfDocDTByDocNumberForConvert(string docNumber, string SelectedFromLocation, string SelectedToLocation)
        {
            try
            {
                // Unlike the plain detail reader, this one also filters by the source and
                // destination location numbers passed in.
                _dBContext.ProcedureName = "GetInvTrfDocDTByDocNumberForConvert";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocNumber", docNumber);
                _dBContext.AddParameters("SQstrFromLocNumber", SelectedFromLocation);
                _dBContext.AddParameters("SQstrToLocNumber", SelectedToLocation);

                return new List<InvTransferDocDTEntity>(
                        _dBContext.ExecWithStoreProcedure<InvTransferDocDTEntity>(_dBContext.GetExecuteSqlCommand(),
                            _dBContext.Parameters.ToArray()));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Get InvTransferDocDTByDocNumber
        /// </summary>
        /// <param name="docNumber"></param>
        /// <returns></returns>
        public IEnumerable<SerialNumberEntity> GetInvTransferDocSerialDataByDocNumber(string docNumber, int? lineNo)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvTransferDocSerialDataByDocNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                // LineNo is added only when a value is given. With null, the procedure receives
                // just DocNumber, which is how GetInventoryTransferDocData fetches the serial rows
                // of every line at once.
                if (lineNo != null)
                {
                    _dBContext.AddParameters("LineNo", lineNo);
                }
                return
                    new List<SerialNumberEntity>(
                        _dBContext.ExecWithStoreProcedure<SerialNumberEntity>(_dBContext.GetExecuteSqlCommand(),
                            _dBContext.Parameters.ToArray()));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Overload that calls the same procedure but names its parameter SQDocNumber instead of
        /// DocNumber. A single string argument binds here; two arguments, even with null as the
        /// second, bind to the other overload.
        /// </summary>
        public IEnumerable<SerialNumberEntity> GetInvTransferDocSerialDataByDocNumber(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvTransferDocSerialDataByDocNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocNumber", docNumber);
                return _dBContext.ExecWithStoreProcedure<SerialNumberEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Save InventoryTransferDoc
        /// </summary>
        /// <param name="invTransferDoc"></param>
        /// <returns></returns>
        public InvTransferDocEntity ProcessInvTransfer(InvTransferDocEntity invTransferDoc)
        {
            // Runs the save transaction once and repeats while InsertData reports a duplicate
            // document number. Trace: retryCount becomes 1, 2, … 21 with one call each, and after
            // the call made at 21 the flag is forced false. At most 22 attempts run in total. Each
            // retry passes the entity returned by the previous attempt, which
            // InsertInvTransferHeader has already given a new TransferDocID and NextDocNumber.
            bool restartProcess;
            var invTransferDocEntity = ProcessInvTransferTransaction(invTransferDoc, out restartProcess);
            var retryCount = 0;
            while (restartProcess)
            {
                retryCount++;
                invTransferDocEntity = ProcessInvTransferTransaction(invTransferDocEntity, out restartProcess);
                if (retryCount > 20)
                {
                    restartProcess = false;
                }
            }

            // After the cap is reached, the entity from the last attempt is returned whatever that
            // attempt reported.
            return invTransferDocEntity;
        }

        /// <summary>
        /// ProcessSaveInvTransfer
        /// </summary>
        /// <param name="invTransferDoc"></param>
        /// <param name="restartProcess"></param>
        /// <returns></returns>
        public InvTransferDocEntity ProcessInvTransferTransaction(InvTransferDocEntity invTransferDoc, out bool restartProcess)
        {
            // Set before the try so that an exception path leaves the out value false.
            restartProcess = false;
            try
            {
                // The default TransactionScope uses the Required option with Serializable
                // isolation and the default timeout. Work inside it that enlists in the ambient
                // transaction is committed or rolled back as one unit.
                using (TransactionScope scope = new TransactionScope())
                {
                    // A true result means the header insert hit a duplicate key and the document
                    // was renumbered. Disposing the scope without Complete rolls back everything
                    // this attempt enlisted: inventory entries, the journal and any partial header
                    // work. The next attempt then starts from a clean database state with the new
                    // number.
                    if (InsertData(invTransferDoc))
                    {
                        restartProcess = true;
                        scope.Dispose();
                        return invTransferDoc;
                    }
                    // Complete is reached only when InsertData returned false, meaning the header,
                    // details, lot check, optional RX export and GRV update all finished without
                    // an exception. Any exception skips Complete, and the scope rolls back when
                    // the using block disposes it.
                    scope.Complete();
                    return invTransferDoc;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// InsertDataToStoreProcedure
        /// </summary>
        /// <param name="invTransferDoc"></param>
        /// <returns></returns>
        private bool InsertData(InvTransferDocEntity invTransferDoc)
        {
            try
            {
                // Company default options come from CommonService. Their NonIntegrated flag is
                // passed to GLJournalEntry and decides whether asset and variance lines are
                // posted.
                CoOptEntity _companyOptsData = _commonService.GetDefaultNotes();
                /* Journal Entry*/
                InvEntry invEntries = new InvEntry(InvEntryTypeEnum.Adjustments, invTransferDoc.JournalDate, false, eTIMSStockType.INVwpInvTransfer);

                // For each detail line, two inventory entries and two bin entries are queued under
                // the same line number: minus Qty and minus Amount at FromLocation and FromBinId,
                // then plus Qty and plus Amount at ToLocation and ToBinId. For example, Qty 5 and
                // Amount 50 give −5/−50 out and +5/+50 in, so quantity and value net to zero
                // across the two locations.
                foreach (var invTransferDocDT in invTransferDoc.InvTransferDocDTList)
                {
                    //Negative Journal entry for FromLocation
                    invEntries.Add(invTransferDocDT.PartNumber, invTransferDoc.FromLocation, invTransferDocDT.Qty * (-1), invTransferDocDT.LineNumber, true, invTransferDocDT.Amount * (-1), 0, 0, false, 0, 0, false, 0, false, false, false, false, false);
                    //Positive Journal entry for ToLocation
                    invEntries.Add(invTransferDocDT.PartNumber, invTransferDoc.ToLocation, invTransferDocDT.Qty, invTransferDocDT.LineNumber, true, invTransferDocDT.Amount, 0, 0, false, 0, 0, false, 0, false, false, false, false, false);
                    //Inv Tracking Bin
                    invEntries.AddBinEntries(invTransferDocDT.PartNumber, invTransferDoc.FromLocation, (invTransferDocDT.Qty * -1), invTransferDocDT.LineNumber, invTransferDocDT.FromBinId, false);
                    invEntries.AddBinEntries(invTransferDocDT.PartNumber, invTransferDoc.ToLocation, invTransferDocDT.Qty, invTransferDocDT.LineNumber, invTransferDocDT.ToBinId, false);
                }
                // CommitJournal must run before GLJournalEntry, which iterates the Entries
                // collection that invEntries exposes afterwards and reads its InvTrackingID.
                invEntries.CommitJournal(false, false, true, false);
                // The journal number returned from the general ledger is used twice: it goes to
                // uCommitInvTrans and is later written on the header. This links inventory
                // tracking, journal and transfer document.
                long lngJournalID = GLJournalEntry(invTransferDoc, invEntries, _companyOptsData.NonIntegrated);

                // Commits the inventory tracking rows under the adjustments-and-stock-count
                // module, tagged with the transfer document id, the comment and the user who saved
                // it.
                invEntries.uCommitInvTrans(lngJournalID, InvTrackingModuleTypesEnum.AdjustmentsAndStockCount, invTransferDoc.TransferDocID, invTransferDoc.Comment, invTransferDoc.UserName);

                // InvTrackID must be copied onto the document here, before
                // InsertInvTransferHeader, because the header insert sends it as the InvTrackID
                // parameter.
                invTransferDoc.InvTrackID = invEntries.InvTrackingID;

                //Saving to DB
                //To Save Inventory Trasfer header record.
                if (InsertInvTransferHeader(lngJournalID, invTransferDoc))
                {
                    // True travels back to ProcessInvTransferTransaction as a restart request.
                    // Details, the lot check, RX export and GRV update are all skipped for this
                    // attempt, since the scope is about to roll back.
                    return true;
                }

                //To Save Inventory Trasfer details record.
                InvTransferDetailsRecord(invTransferDoc);

                //Validation Check For Lot
                ValidationCheckForLotNumbers(invTransferDoc);

                // Only the first company options row is considered. When there is none, the RX
                // export block is skipped entirely.
                CoOptsNEntity compOpsEntity = _objCompanyOptionsService.GetAllCompanyOptions().FirstOrDefault();
                // RX export runs only when the read flag is on, the configured location equals
                // ToLocation ignoring case, and BinCheck_RX reports at least one row count above
                // zero for this document. ToLower is called on both strings, so a null configured
                // location or ToLocation throws once the read flag is set.
                if (compOpsEntity != null && (compOpsEntity.ManPromtekRead && compOpsEntity.ManPromtekLoc.ToLower().Equals(invTransferDoc.ToLocation.ToLower()) && BinCheck_RX(invTransferDoc.TransferDocID) > 0))
                {
                    XmlDataDocument xmlDataDocument = new XmlDataDocument();
                    // Passed to GenerateRX_XML, which forwards it unchanged as the @IsFromLocation
                    // procedure parameter.
                    bool isfromLocation = false;
                    GenerateRX_XML(ref xmlDataDocument, isfromLocation, invTransferDoc.TransferDocID);
                    // Next RX sequence number: the highest lngXMLRXNumber in tblLastID plus one.
                    long l_XMLRXNumber = GetXMLRXNumber();
                    string strFileNameXML = string.Empty;
                    // File name is built from the company code, "_RX_", today's date as yyyyMMdd
                    // and the sequence number padded to six digits. For example, code "ABC" with
                    // number 57 gives "ABC_RX_<yyyyMMdd>_000057.XML". The D6 format only pads, so
                    // 1234567 stays seven digits.
                    strFileNameXML = compOpsEntity.CompCode + "_RX_" + DateTime.Now.ToString("yyyyMMdd") + "_" +
                                     l_XMLRXNumber.ToString("D6") + ".XML";

                    // Path, user id and password are stored encrypted in company options and are
                    // decrypted with the shared ownership key only at this call. UploadFileToFTP
                    // catches its own exceptions and reports failure as false, so the steps after
                    // it always run.
                    bool uploadCheck = UploadFileToFTP(EncryptionHelper.DecryptString(compOpsEntity.PalladiumFTPPath, SystemVariables.PL_EncryptKeyOwnership), EncryptionHelper.DecryptString(compOpsEntity.PalladiumFTPUserId, SystemVariables.PL_EncryptKeyOwnership), EncryptionHelper.DecryptString(compOpsEntity.PalladiumFTPPassword, SystemVariables.PL_EncryptKeyOwnership), strFileNameXML, xmlDataDocument);


                    // The counter and the document's file name are saved whether or not the upload
                    // worked, so a failed upload still uses up its sequence number.
                    UpdateXMLRXNumber(l_XMLRXNumber);
                    UpdateFileName_RX(invTransferDoc.TransferDocID, strFileNameXML);

                    string status = "Uploaded";
                    // The status row records "Error" when the upload returned false and "Uploaded"
                    // otherwise. It is written with the file name and user for every attempt that
                    // reaches this block.
                    if (!uploadCheck)
                    {
                        status = "Error";
                    }

                    // The tracking insert calls Save immediately and runs inside the ambient
                    // transaction, so it is rolled back if a later step throws.
                    InsertFTPTracking_RX(status, strFileNameXML, invTransferDoc.UserName);
                }

                //Update GRVOrderDocDT
                if (invTransferDoc.GRVOrderDocDTList != null && invTransferDoc.GRVOrderDocDTSerialList != null)
                {
                    // Put-away quantities are updated only when both lists are non-null. An empty
                    // but non-null list still reaches UpdateGRVOrderDocDetails, which then sends a
                    // null table value for that list.
                    UpdateGRVOrderDocDetails(invTransferDoc.GRVOrderDocDTList, invTransferDoc.GRVOrderDocDTSerialList);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // Normal completion returns false, meaning no restart is needed.
            return false;
        }

        /// <summary>
        /// Returns the count produced by BinCheck_RX for the transfer, or 0 when the procedure
        /// yields no row, since FirstOrDefault on int gives 0. InsertData only checks whether it is
        /// above zero.
        /// </summary>
        public int BinCheck_RX(string trfDocId)
        {
            try
            {
                _dBContext.ProcedureName = "BinCheck_RX";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrTrfDocID", trfDocId);
                // The procedure's single scalar row is mapped as an int sequence and the first
                // value is taken.
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Builds the RX XML from the GenerateXml_RX procedure through its own SqlConnection, not
        /// through _dBContext. trfDocId defaults to an empty string and transType to "C" when
        /// omitted. The document is passed by ref but only loaded, never replaced, so the caller's
        /// instance receives the content.
        /// </summary>
        public void GenerateRX_XML(ref XmlDataDocument xmlDataDoc, bool isfromLocation, string trfDocId = "",string transType = "C")
        {
            ManageConnectionString conString = new ManageConnectionString();
            // The connection string comes from ManageConnectionString. This connection is separate
            // from the one _dBContext uses, and it may enlist in the ambient transaction when
            // opened inside a scope.
            SqlConnection myConnection = new SqlConnection(conString.GetConnection());
            try
            {
                myConnection.Open();
                using (var cmd = new SqlCommand("GenerateXml_RX", myConnection))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The three parameters are bound by name with AddWithValue, so their types are
                    // inferred from the .NET values: string, string and bool.
                    cmd.Parameters.AddWithValue("@TrfDocID", trfDocId);
                    cmd.Parameters.AddWithValue("@TransType", transType);
                    cmd.Parameters.AddWithValue("@IsFromLocation", isfromLocation);

                    using (XmlReader xmlReader = cmd.ExecuteXmlReader())
                    {
                        // Read moves the reader to its first node, and Load then consumes the XML
                        // from that position. The loop normally ends after one load, because the
                        // reader has nothing left to read.
                        while (xmlReader.Read())
                        {
                            xmlDataDoc.Load(xmlReader);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Close and Dispose run in finally, so the connection is released whether the
                // procedure succeeds or throws.
                myConnection.Close();
                myConnection.Dispose();
            }
        }

        /// <summary>
        /// Writes the XML to a fresh temporary subfolder under the user's roaming application data,
        /// uploads that file with FtpWebRequest, and removes the subfolder afterwards. Any
        /// exception from disk or network work is caught and reported as a false return, never
        /// thrown.
        /// </summary>
        public bool UploadFileToFTP(string strFTPPath, string strFTPUserId, string strFTPPassword, string strFileNameXML, XmlDataDocument xmlDataDoc)
        {
            bool status = false;
            string strTempLocalPath = string.Empty;
            string strLocalFilePath = string.Empty;

            try
            {
                // The parent PalladiumTemp folder is created on first use and is never deleted
                // here; only the per-call subfolder is removed.
                strTempLocalPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\PalladiumTemp";
                if (!Directory.Exists(strTempLocalPath))
                {
                    Directory.CreateDirectory(strTempLocalPath);
                }
                // Each call writes into its own subfolder named by the current tick count. Two
                // calls therefore use different folders unless they start in the same tick, and
                // the cleanup can delete its subfolder recursively without touching other uploads.
                strTempLocalPath = strTempLocalPath + "\\" + DateTime.Now.Ticks + "_XML";
                if (!Directory.Exists(strTempLocalPath))
                {
                    Directory.CreateDirectory(strTempLocalPath);
                }

                // The local file keeps the exact name that will be used on the FTP server, because
                // strFileNameXML is appended to the FTP path below.
                strLocalFilePath = strTempLocalPath + "\\" + strFileNameXML;
                // With a null encoding, XmlTextWriter writes UTF-8 without an encoding attribute
                // in the declaration. Formatting.None writes the document without indentation.
                using (XmlTextWriter xw = new XmlTextWriter(strLocalFilePath, null))
                {
                    xw.Formatting = System.Xml.Formatting.None;
                    xmlDataDoc.Save(xw);
                }

                //Creating an FTP connection to upload the xml.
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(strFTPPath + "/" + strFileNameXML);
                //Passing an username and password for FTP login if authentication is needed

                request.Credentials = new NetworkCredential(strFTPUserId, strFTPPassword);
                //Mentioning the type of FTP
                request.Method = WebRequestMethods.Ftp.UploadFile;
                // The saved file is opened again from disk and streamed; the in-memory document is
                // not written to the request directly.
                FileInfo sourcefile = new FileInfo(strLocalFilePath);

                //Defining a stream of file which is going to get uploaded
                using (FileStream ostream = sourcefile.OpenRead())
                {
                    // Buffer for the uploaded data
                    int bufferSize = 2048;
                    // Copy loop: read up to 2048 bytes, write exactly the count read, and stop
                    // when Read returns 0. For example, a 5000-byte file is sent as 2048, 2048 and
                    // 904 bytes.
                    byte[] Buffer = new byte[bufferSize];

                    //Stream used to upload the file to the URL request.
                    using (Stream writer = request.GetRequestStream())
                    {
                        // The first read happens before the loop so that an empty file writes
                        // nothing and exits at once.
                        int readCount = ostream.Read(Buffer, 0, bufferSize);
                        while (readCount > 0)
                        {
                            writer.Write(Buffer, 0, readCount);
                            readCount = ostream.Read(Buffer, 0, bufferSize);
                        }
                    }
                }
                // Reached only after the request stream and the file stream have both been closed
                // by their using blocks.
                status = true;
            }
            catch (Exception)
            {
                // Every failure, including a missing folder, a bad path, wrong credentials or a
                // network error, ends up as false with no detail kept.
                status = false;
            }
            finally
            {
                // Cleanup runs on both success and failure and deletes the whole per-call
                // subfolder with the XML inside it.
                if (Directory.Exists(strTempLocalPath))
                {
                    Directory.Delete(strTempLocalPath, true);
                }
            }

            return status;

        }

        /// <summary>
        /// Writes one FTP tracking row with status, file name and user, and saves at once.
        /// </summary>
        public void InsertFTPTracking_RX(string strStatus, string strFileNameXML, string username)
        {
            try
            {
                _dBContext.ProcedureName = "InsertFTPTracking_RX";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQStatus", strStatus);
                _dBContext.AddParameters("SQFileName", strFileNameXML);
                _dBContext.AddParameters("SQUserName", username);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                // Save follows the procedure, as in every write wrapper in this class; inside a
                // caller's TransactionScope it still only commits when that scope completes.
                _dBContext.Save();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Stores the generated RX file name against the transfer document, so the document shows
        /// which export file belongs to it.
        /// </summary>
        public void UpdateFileName_RX(string strTrfDocID, string strFileNameXML)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateFileName_RX";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrTrfDocID", strTrfDocID);
                _dBContext.AddParameters("SQstrFileName", strFileNameXML);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The next RX number is the maximum lngXMLRXNumber over tblLastID plus one.
        /// UpdateXMLRXNumber later stores the value actually used.
        /// </summary>
        public long GetXMLRXNumber()
        {
            return _dBContext.Repository<tblLastID>().Table().Select(a => a.lngXMLRXNumber).Max() + 1;
        }
        /// <summary>
        /// Journal Entry
        /// </summary>
        /// <param name="invTransferDoc"></param>
        /// <returns></returns>
        private long GLJournalEntry(InvTransferDocEntity invTransferDoc, InvEntry invEntries,
            bool IsNonIntegratedStock)
        {
            // A document without a department posts with department 0. Any value that is present
            // is converted with Convert.ToInt32 and used on every journal line.
            int department = !invTransferDoc.Department.HasValue
                ? 0
                : Convert.ToInt32(invTransferDoc.Department);
            // The journal is dated with the transfer's journal date and uses the document currency
            // and the saving user.
            GLEntry gLEntry = new GLEntry(invTransferDoc.JournalDate, invTransferDoc.Currency, 1, false, invTransferDoc.UserName);
            gLEntry.CallingModule = GLEntry.JournalModule.aecjm_InventoryAndServices;
            gLEntry.BankReconTransType = GLEntry.BankReconTransTransactionTypes.Misc;
            gLEntry.BankReconType = GLEntry.BankReconTransModuleTypes.Vendor;
            // Links the journal to the inventory tracking id as it stands at this point, after
            // CommitJournal and before uCommitInvTrans.
            gLEntry.CustVendGenInvID = Convert.ToString(invEntries.InvTrackingID);
            gLEntry.EntryType = GLEntry.JournalEntryType.aecjet_InventoryAdjustments;
            gLEntry.PayType = GLEntry.JournalEntryPayType.Unclassifed;
            gLEntry.Comment = invTransferDoc.Comment;
            // The transfer document id is the journal source and is also passed as the reference
            // on every AddEntry below.
            gLEntry.Source = invTransferDoc.TransferDocID;
            InvEntryLineEntity invEntryLineEntity = new InvEntryLineEntity();
            // Every inventory entry adds a revenue line and an expense line. Asset and variance
            // lines are added only for integrated stock, so a non-integrated company posts no
            // asset movement for a transfer. For example, if EntriesCount is 4, that gives 16
            // lines when integrated and 8 when not.
            for (int i = 0; i <= invEntries.EntriesCount - 1; i++)
            {
                invEntryLineEntity = invEntries.Entries(i);

                gLEntry.AddEntry(invEntryLineEntity.RevenueAccount, invEntryLineEntity.AmountRevenue, invEntryLineEntity.AmountRevenueIsCredit, invTransferDoc.TransferDocID, department);
                gLEntry.AddEntry(invEntryLineEntity.ExpenseAccount, invEntryLineEntity.AmountExp, invEntryLineEntity.AmountExpIsCredit, invTransferDoc.TransferDocID, department);

                // IsNonIntegratedStock comes from the company default options read at the start of
                // InsertData.
                if (!IsNonIntegratedStock)
                {
                    gLEntry.AddEntry(invEntryLineEntity.AssetAccount, invEntryLineEntity.AmountAsset, invEntryLineEntity.AmountAssetIsCredit, invTransferDoc.TransferDocID, department);
                    gLEntry.AddEntry(invEntryLineEntity.VarianceAccount, invEntryLineEntity.AmountVariance, invEntryLineEntity.AmountVarianceIsCredit, invTransferDoc.TransferDocID, department);
                }
            }
            // Two linked-account lookups are made. The one dated at the start of the current
            // financial year supplies current-year earnings and retained earnings. The one dated
            // at the journal date supplies currency exchange and the transaction-side current
            // earnings.
            LinkedAccountForSetUpGLService linkedAccountForSetUpGLServiceCY = new LinkedAccountForSetUpGLService(mSysVariablesdteCurrentYearBegan);
            linkedAccountForSetUpGLServiceCY.GetAllAccounts();
            // Both lookups call GetAllAccounts before their properties are read, so the helper is
            // filled from loaded accounts.
            LinkedAccountForSetUpGLService linkedAccountForSetUpGLServiceDateReceived = new LinkedAccountForSetUpGLService(invTransferDoc.JournalDate);
            linkedAccountForSetUpGLServiceDateReceived.GetAllAccounts();
            GLEntryHelperEntity lGLEntryHelper = new GLEntryHelperEntity
            {
                LinkedAcctTrans_CurrencyExchange = linkedAccountForSetUpGLServiceDateReceived.CurrencyExchange,
                LinkedAcctTrans_CurrentEarnings = linkedAccountForSetUpGLServiceDateReceived.CurrentEarnings,
                LinkedAcctCY_CurrentEarnings = linkedAccountForSetUpGLServiceCY.CurrentEarnings,
                LinkedAcctCY_RetainedEarnings = linkedAccountForSetUpGLServiceCY.RetainedEarnings
            };
            // uCommit writes the journal with the linked accounts in lGLEntryHelper. The journal
            // number returned to InsertData is read only after this call.
            gLEntry.uCommit(lGLEntryHelper, false, false);
            // This number goes to uCommitInvTrans and to the header's JourID.
            return gLEntry.RETURNTransJournalNumber;
        }

        /// <summary>
        /// Save to InsertInvTransferData
        /// </summary>
        /// <param name="journalId"></param>
        /// <param name="invTransferDoc"></param>
        private bool InsertInvTransferHeader(long journalId, InvTransferDocEntity invTransferDoc)
        {
            // Stays false when the header saves. It becomes true only on a duplicate-key error;
            // any other error is thrown instead.
            bool retryTransaction = false;
            try
            {
                // Read once before the parameters are built; it decides whether the WarehouseTrf
                // parameter is included.
                int mobileVersion = MobileDatabaseVersion;

                _dBContext.ProcedureName = "InsertInvTransferHeader";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("InvTrfDocID", invTransferDoc.TransferDocID);
                // The numeric NextDocNumber is sent alongside the formatted TransferDocID. The
                // duplicate-key handler renumbers both.
                _dBContext.AddParameters("intInvTrfDocID", invTransferDoc.NextDocNumber);
                _dBContext.AddParameters("InvTrackID", invTransferDoc.InvTrackID);
                _dBContext.AddParameters("JourID", journalId);
                // SystemDate is the machine clock at insert time, kept separately from the user's
                // journal date.
                _dBContext.AddParameters("SystemDate", DateTime.Now);
                _dBContext.AddParameters("JournalDate", invTransferDoc.JournalDate);
                _dBContext.AddParameters("UserName", invTransferDoc.UserName);
                _dBContext.AddParameters("FromLocation", invTransferDoc.FromLocation);
                _dBContext.AddParameters("ToLocation", invTransferDoc.ToLocation);
                // A null comment is sent as an empty string, not as NULL.
                _dBContext.AddParameters("Comment", invTransferDoc.Comment ?? string.Empty);
                _dBContext.AddParameters("Total", invTransferDoc.Total);
                // Zero and null both mean no department and are stored as DBNull.
                if (invTransferDoc.Department == 0 || invTransferDoc.Department == null)
                {
                    _dBContext.AddParameters("Department", DBNull.Value);
                }
                else
                {
                    _dBContext.AddParameters("Department", invTransferDoc.Department);
                }
                // The WarehouseTrf parameter is added only when the database version is at least
                // 1365. Older databases receive the procedure call without it.
                if (mobileVersion >= 1365)
                {
                    _dBContext.AddParameters("WarehouseTrf", invTransferDoc.WarehouseTrf);
                }
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                // Save runs inside the caller's TransactionScope, so the header is committed only
                // when ProcessInvTransferTransaction calls Complete.
                _dBContext.Save();
            }
            catch (SqlException sqlEx)
            {
                // 2627 is SQL Server's unique-key violation, meaning this transfer id is already
                // taken. The document receives the next free number, every line is moved to the
                // new id, and true tells the caller to roll back and retry. For example, if the
                // highest stored number is 100 and 101 clashed, the candidate 101 equals the
                // failed number and is bumped to 102.
                if (sqlEx.Number == 2627)
                {
                    // The long overload is chosen because NextDocNumber is passed. It compares the
                    // candidate with the number that just failed.
                    Entities.Inventory.InvTransferDocNumberEntity invTransferDocNumber = GetNextInvTrfId(invTransferDoc.NextDocNumber);
                    invTransferDoc.NextDocNumber = invTransferDocNumber.NextDocNumber;
                    invTransferDoc.TransferDocID = invTransferDocNumber.NextInvTrfDocId;
                    foreach (var invTransferDocDT in invTransferDoc.InvTransferDocDTList)
                    {
                        invTransferDocDT.TransferDocID = invTransferDoc.TransferDocID;
                    }
                    // The inventory entries and journal built earlier in this attempt are not
                    // renumbered here; they are discarded by the rollback and rebuilt on the
                    // retry.
                    retryTransaction = true;
                    return retryTransaction;
                }
                // Any other SQL error is thrown on, ends the attempt without a restart, and rolls
                // back the scope.
                throw sqlEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return retryTransaction;
        }

        /// <summary>
        /// Save InvTransferDocDT details
        /// </summary>
        /// <param name="invTransferDoc"></param>
        private void InvTransferDetailsRecord(InvTransferDocEntity invTransferDoc)
        {
            try
            {
                // Loads every tblInvSerialExt row into memory, keeping part, serial, status,
                // location and bin. It is used only for the serial check below, so the cost grows
                // with the whole serial table rather than with the document.
                var invSerialExtList = new ObservableCollection<InvSerialExtEntity>(_dBContext.Repository<tblInvSerialExt>().Table().Select(x =>
                      new InvSerialExtEntity
                      {
                          PartNumber = x.strPartNumber,
                          SerialNumber = x.strSerialNumber,
                          Status = x.intStatus,
                          LocationName = x.strLocName,
                          BinId = x.lngBinID
                      }).ToList());

                // Loads every tblInvLotExt row the same way. It is used to decide whether an
                // incoming lot updates an existing row or needs a new one at the destination bin.
                var invLotExtList = new ObservableCollection<InvLotExtEntity>(_dBContext.Repository<tblInvLotExt>().Table().Select(x =>
                       new InvLotExtEntity
                       {
                           PartNumber = x.strPartNumber,
                           LotNumber = x.strLotNumber,
                           LocationName = x.strLocName,
                           BinId = x.lngBinID
                       }).ToList());

                // Copies of the lines with only the columns the detail table type needs; these
                // feed the @InvTrfDocDTData parameter.
                var invTransferDocDts = new List<InvTransferDocDTEntity>();

                // Serial and lot rows of the document, feeding the @InvTrfDocDTSerialData
                // parameter.
                var invTransferSerialData = new List<InvTransferDocDTSerialTypeEntity>();

                // Collects every serial and lot movement of the document so that
                // InsertInvTransferDetails can send them in a single procedure call. The lists
                // hold out-tracking rows and source updates, in-tracking rows and destination
                // updates, and lot inserts at the destination.
                var invTransferSerialLotExtEntity = new InvTransferSerialLotExtEntity
                {
                    SerialNumberTrackingEntityTransferOut = new List<SerialNumberTrackingEntity>(),
                    InvLotExtEntityForUpdateFromLocation = new List<InvLotExtEntity>(),
                    InvSerialExtEntityForUpdateFromLocation = new List<InvSerialExtEntity>(),
                    SerialNumberTrackingEntityTransferIn = new List<SerialNumberTrackingEntity>(),
                    InvLotExtEntityForUpdateToLocation = new List<InvLotExtEntity>(),
                    InvLotExtEntityForInsertToLocation = new List<InvLotExtEntity>(),
                    InvSerialExtEntityForUpdateToLocation = new List<InvSerialExtEntity>()
                };

                // Every line gets a detail row. Only serial-type lines that have UserSerialData go
                // on to produce serial and lot rows.
                foreach (var invTransferDocDt in invTransferDoc.InvTransferDocDTList)
                {
                    invTransferDocDts.Add(new InvTransferDocDTEntity
                    {
                        TransferDocID = invTransferDocDt.TransferDocID,
                        LineNumber = invTransferDocDt.LineNumber,
                        PartNumber = invTransferDocDt.PartNumber,
                        Qty = invTransferDocDt.Qty,
                        UnitCost = invTransferDocDt.UnitCost,
                        Amount = invTransferDocDt.Amount,
                        FromBinId = invTransferDocDt.FromBinId,
                        ToBinId = invTransferDocDt.ToBinId,
                        StockUnit = invTransferDocDt.StockUnit,
                        ConversionType = invTransferDocDt.ConversionType,
                        ConversionFactor = invTransferDocDt.ConversionFactor,
                        StockUnitDefault = invTransferDocDt.StockUnitDefault
                    });

                    // Lines without serial data contribute only their detail row. Their quantity
                    // movement was already covered by the inventory entries in InsertData.
                    if (invTransferDocDt.IsSerialType && invTransferDocDt.UserSerialData != null)
                    {
                        foreach (var serialNumberEntity in invTransferDocDt.UserSerialData)
                        {
                            byte status = 0;
                            // status holds the sold value. It is used both to reject serials that
                            // are already sold and as the status written for the outgoing side.
                            status = (byte)mEntEnums.PL_SerialNumberStatus.sold;

                            //Returning Serial Validation
                            if (serialNumberEntity.SerialLotType == 0)
                            {
                                // Throughout this method, SerialLotType 0 is handled as a serial
                                // number and 1 as a lot. The lookup matches part and serial
                                // exactly. A serial that has no tblInvSerialExt row passes the
                                // check.
                                var invSerialExtEntity = invSerialExtList.FirstOrDefault(x => x.PartNumber == invTransferDocDt.PartNumber && x.SerialNumber == serialNumberEntity.SerialNumber);
                                // The transfer is rejected when the serial is already sold or sits
                                // at a location other than FromLocation. string.Compare here is
                                // case-sensitive and culture-aware.
                                if (invSerialExtEntity != null && (status == invSerialExtEntity.Status || string.Compare(invTransferDoc.FromLocation, invSerialExtEntity.LocationName) != 0))
                                {
                                    throw new InvalidUserOperationException(String.Format(ExceptionMessage.CantAdjustSerialItem, serialNumberEntity.SerialNumber));
                                }
                            }

                            // One document serial row per entry. ExpiryDate is stored as null
                            // whenever the expiry flag is off, whatever date the entry holds.
                            invTransferSerialData.Add(new InvTransferDocDTSerialTypeEntity()
                            {
                                TransferDocID = invTransferDoc.TransferDocID,
                                LineNumber = serialNumberEntity.LineNumber,
                                SerialNumber = serialNumberEntity.SerialNumber,
                                Qty = serialNumberEntity.Quantity,
                                Unit = serialNumberEntity.Unit,
                                IsExpiry = serialNumberEntity.IsExpiryDateExists,
                                ExpiryDate = serialNumberEntity.IsExpiryDateExists ? serialNumberEntity.ExpiryDate : null,
                                SerialLotType = serialNumberEntity.SerialLotType
                            });

                            #region Transfering Inventory

                            // qty is the quantity change per ext row: minus the quantity for a lot
                            // at the source, 0 for a serial at the source, then plus the quantity
                            // at the destination.
                            decimal qty = 0;
                            //Inventory Transfer OUT
                            invTransferSerialLotExtEntity.SerialNumberTrackingEntityTransferOut.Add(new SerialNumberTrackingEntity
                            {
                                PartNumber = invTransferDocDt.PartNumber,
                                SerialNumber = serialNumberEntity.SerialNumber,
                                UserName = invTransferDoc.UserName,
                                UpdatedDate = DateTime.Now,
                                Type = (byte)TranTypeSerialNumbers.InvTransferOut,
                                DocID = invTransferDoc.TransferDocID,
                                LineNo = invTransferDocDt.LineNumber,
                                Qty = serialNumberEntity.Quantity,
                                Location = invTransferDoc.FromLocation,
                                Status = status,
                                Isexpired = serialNumberEntity.IsExpiryDateExists,
                                ExpiryDate = serialNumberEntity.IsExpiryDateExists ? serialNumberEntity.ExpiryDate : null,
                                BinID = invTransferDocDt.FromBinId
                            });

                            // Example: a lot entry of 3 gives −3 at FromLocation and +3 at
                            // ToLocation. A serial entry gives 0 at the source, where the change
                            // to sold status records the movement, and its own quantity at the
                            // destination.
                            if (serialNumberEntity.SerialLotType == 1)
                            {
                                qty = (serialNumberEntity.Quantity * (-1));
                            }
                            else
                            {
                                qty = 0;
                            }

                            //Lot and Serial Update From Location
                            if (serialNumberEntity.SerialLotType == 1)
                            {
                                // The source lot update carries the negative quantity, today's
                                // date without time, and the source bin.
                                invTransferSerialLotExtEntity.InvLotExtEntityForUpdateFromLocation.Add(
                                    new InvLotExtEntity
                                    {
                                        Quantity = qty,
                                        UpdatedDate = DateTime.Today,
                                        PartNumber = invTransferDocDt.PartNumber,
                                        LotNumber = serialNumberEntity.SerialNumber,
                                        LocationName = invTransferDoc.FromLocation,
                                        BinId = invTransferDocDt.FromBinId
                                    });
                            }
                            else
                            {
                                // The source serial update carries quantity 0, sold status and
                                // this document id, so the serial is marked as leaving
                                // FromLocation.
                                invTransferSerialLotExtEntity.InvSerialExtEntityForUpdateFromLocation.Add(
                                    new InvSerialExtEntity
                                    {
                                        Quantity = qty,
                                        UpdatedDate = DateTime.Today,
                                        PartNumber = invTransferDocDt.PartNumber,
                                        DocID = invTransferDoc.TransferDocID,
                                        Status = status,
                                        SerialNumber = serialNumberEntity.SerialNumber,
                                        LocationName = invTransferDoc.FromLocation,
                                        BinId = invTransferDocDt.FromBinId
                                    });
                            }

                            //Inventory Transfer IN
                            invTransferSerialLotExtEntity.SerialNumberTrackingEntityTransferIn.Add(new SerialNumberTrackingEntity
                            {
                                PartNumber = invTransferDocDt.PartNumber,
                                SerialNumber = serialNumberEntity.SerialNumber,
                                UserName = invTransferDoc.UserName,
                                UpdatedDate = DateTime.Now,
                                Type = (byte)TranTypeSerialNumbers.InvTransferIn,
                                DocID = invTransferDoc.TransferDocID,
                                LineNo = invTransferDocDt.LineNumber,
                                Qty = serialNumberEntity.Quantity,
                                Location = invTransferDoc.ToLocation,
                                Status = (byte)mEntEnums.PL_SerialNumberStatus.InStock,
                                Isexpired = serialNumberEntity.IsExpiryDateExists,
                                ExpiryDate = serialNumberEntity.IsExpiryDateExists ? serialNumberEntity.ExpiryDate : null,
                                BinID = invTransferDocDt.ToBinId
                            });

                            // Reset to the positive quantity for the destination side of the same
                            // entry.
                            qty = serialNumberEntity.Quantity;

                            //Lot and Serial Update To Location
                            if (serialNumberEntity.SerialLotType == 1)
                            {
                                // A lot goes to the update list when a row for part, lot,
                                // ToLocation and ToBinId already exists in the loaded table (exact
                                // match), or when an earlier entry of this same document already
                                // queued an insert for it (case-insensitive match). Example: two
                                // entries bring lot L1 into bin 7 where it does not exist yet. The
                                // first is queued as an insert and the second as an update, so the
                                // procedure receives one insert and one update instead of two
                                // inserts.
                                if (invLotExtList.Count(
                                    x =>
                                        x.PartNumber == invTransferDocDt.PartNumber &&
                                        x.LotNumber == serialNumberEntity.SerialNumber &&
                                        x.LocationName == invTransferDoc.ToLocation && x.BinId == invTransferDocDt.ToBinId) > 0 || (
                                            invTransferSerialLotExtEntity.InvLotExtEntityForInsertToLocation != null &&
                                            invTransferSerialLotExtEntity.InvLotExtEntityForInsertToLocation.Any(x =>
                                            x.BinId == invTransferDocDt.ToBinId && x.PartNumber.ToLower() == invTransferDocDt.PartNumber.ToLower() &&
                                            x.LotNumber.ToLower() == serialNumberEntity.SerialNumber.ToLower() &&
                                            x.LocationName.ToLower() == invTransferDoc.ToLocation.ToLower())))
                                {
                                    invTransferSerialLotExtEntity.InvLotExtEntityForUpdateToLocation.Add(new InvLotExtEntity
                                    {
                                        Quantity = qty,
                                        UpdatedDate = DateTime.Today,
                                        PartNumber = invTransferDocDt.PartNumber,
                                        LotNumber = serialNumberEntity.SerialNumber,
                                        LocationName = invTransferDoc.ToLocation,
                                        ExpiryDate = serialNumberEntity.IsExpiryDateExists ? serialNumberEntity.ExpiryDate : null,
                                        IsExpiryDate = serialNumberEntity.IsExpiryDateExists,
                                        BinId = invTransferDocDt.ToBinId
                                    });
                                }
                                else
                                {
                                    // New destination lot row with the entry's quantity and expiry
                                    // data. UpdatedDate here is the full current time, while the
                                    // update rows use today's date without time.
                                    invTransferSerialLotExtEntity.InvLotExtEntityForInsertToLocation.Add(
                                        new InvLotExtEntity
                                        {
                                            PartNumber = invTransferDocDt.PartNumber,
                                            LotNumber = serialNumberEntity.SerialNumber,
                                            LocationName = invTransferDoc.ToLocation,
                                            Quantity = serialNumberEntity.Quantity,
                                            ExpiryDate = serialNumberEntity.IsExpiryDateExists ? serialNumberEntity.ExpiryDate : null,
                                            IsExpiryDate = serialNumberEntity.IsExpiryDateExists,
                                            UpdatedDate = DateTime.Now,
                                            BinId = invTransferDocDt.ToBinId
                                        });
                                }
                            }
                            else
                            {
                                // Serials at the destination are always sent as updates with
                                // InStock status and the full quantity. This method has no insert
                                // list for serials.
                                invTransferSerialLotExtEntity.InvSerialExtEntityForUpdateToLocation.Add(new InvSerialExtEntity
                                {
                                    SerialNumber = serialNumberEntity.SerialNumber,
                                    Status = (int)mEntEnums.PL_SerialNumberStatus.InStock,
                                    DocID = invTransferDoc.TransferDocID,
                                    PartNumber = invTransferDocDt.PartNumber,
                                    LocationName = invTransferDoc.ToLocation,
                                    Quantity = qty,
                                    UpdatedDate = DateTime.Today,
                                    BinId = invTransferDocDt.ToBinId
                                });
                            }

                            #endregion
                        }
                    }
                }

                // All collected lists go to the database in one call. An empty list becomes a null
                // table-valued parameter.
                InsertInvTransferDetails(invTransferDocDts, invTransferSerialData, invTransferSerialLotExtEntity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends the document's lines, its serial rows and all six serial and lot movement lists as
        /// nine table-valued parameters to InsertInvTrfDocDetails in one call. This runs only for
        /// the SQL Server provider; with any other provider nothing is written and no error is
        /// raised.
        /// </summary>
        private void InsertInvTransferDetails(List<InvTransferDocDTEntity> invTransferDocDTList, List<InvTransferDocDTSerialTypeEntity> invTransferSerialData, InvTransferSerialLotExtEntity invTransferSerailLotExtEntity)
        {
            try
            {
                // ProviderType is read from the shared context; table-valued parameters with
                // SqlDbType.Structured are a SqlClient feature.
                if (_dBContext.ProviderType == DataProvider.SqlServer)
                {
                    // Each structured parameter names a database table type. The SqlDataRecord
                    // columns built by the matching Create method must agree with that type's
                    // column order and SQL types. Value is null when the list is null or empty.
                    var invTrfDocDtParam = new SqlParameter
                    {
                        ParameterName = "@InvTrfDocDTData",
                        SqlDbType = SqlDbType.Structured,
                        Value = invTransferDocDTList != null && invTransferDocDTList.Count > 0 ? CreateSqlDataRecordsForInvTrfDocDT(invTransferDocDTList) : null,
                        TypeName = "InvTrfDocDTTableType"
                    };

                    // Serial and lot rows go in as DocDTSerialTableType, whose eight columns come
                    // from CreateSqlDataRecordsForInvTrfDocDTSerial.
                    var invTrfDocSerialParam = new SqlParameter
                    {
                        ParameterName = "@InvTrfDocDTSerialData",
                        SqlDbType = SqlDbType.Structured,
                        Value = invTransferSerialData != null && invTransferSerialData.Count > 0 ? CreateSqlDataRecordsForInvTrfDocDTSerial(invTransferSerialData) : null,
                        TypeName = "DocDTSerialTableType"
                    };

                    //Inventory Transfer OUT
                    var serialNumberTrackingInvTrfOutParam = new SqlParameter
                    {
                        ParameterName = "@SerialNumberTrackingInvTrfOutData",
                        SqlDbType = SqlDbType.Structured,
                        Value = invTransferSerailLotExtEntity.SerialNumberTrackingEntityTransferOut != null && invTransferSerailLotExtEntity.SerialNumberTrackingEntityTransferOut.Count > 0
                            ? CreateSqlDataRecordsForSerialNumberTrackingInvTrfOut(invTransferSerailLotExtEntity.SerialNumberTrackingEntityTransferOut)
                            : null,
                        TypeName = "SerialNumberTrackingTableType"
                    };

                    // InvSerialExtTableType is used for both the outgoing and the incoming serial
                    // updates. The procedure tells them apart only by parameter position.
                    var invSerialExtUpdateTrfOutParam = new SqlParameter
                    {
                        ParameterName = "@InvSerialExtUpdateTrfOutData",
                        SqlDbType = SqlDbType.Structured,
                        Value = invTransferSerailLotExtEntity.InvSerialExtEntityForUpdateFromLocation != null && invTransferSerailLotExtEntity.InvSerialExtEntityForUpdateFromLocation.Count > 0
                            ? CreateSqlDataRecordsForInvSerialExtTrfOutUpdate(invTransferSerailLotExtEntity.InvSerialExtEntityForUpdateFromLocation)
                            : null,
                        TypeName = "InvSerialExtTableType"
                    };

                    // InvLotExtTableType serves three parameters: the source update, the
                    // destination insert and the destination update.
                    var invLotExtUpdateTrfOutParam = new SqlParameter
                    {
                        ParameterName = "@InvLotExtUpdateTrfOutData",
                        SqlDbType = SqlDbType.Structured,
                        Value = invTransferSerailLotExtEntity.InvLotExtEntityForUpdateFromLocation != null &&
                                invTransferSerailLotExtEntity.InvLotExtEntityForUpdateFromLocation.Count > 0
                            ? CreateSqlDataRecordsForInvLotExtTrfOutUpdate(invTransferSerailLotExtEntity.InvLotExtEntityForUpdateFromLocation)
                            : null,
                        TypeName = "InvLotExtTableType"
                    };

                    //Inventory Transfer IN
                    var serialNumberTrackingInvTrfInParam = new SqlParameter
                    {
                        ParameterName = "@SerialNumberTrackingInvTrfInData",
                        SqlDbType = SqlDbType.Structured,
                        Value = invTransferSerailLotExtEntity.SerialNumberTrackingEntityTransferIn != null &&
                                invTransferSerailLotExtEntity.SerialNumberTrackingEntityTransferIn.Count > 0
                            ? CreateSqlDataRecordsForSerialNumberTrackingInvTrfIn(invTransferSerailLotExtEntity.SerialNumberTrackingEntityTransferIn)
                            : null,
                        TypeName = "SerialNumberTrackingTableType"
                    };

                    // The incoming serial updates carry InStock status and the positive quantity
                    // built in InvTransferDetailsRecord.
                    var invSerialExtUpdateTrfInParam = new SqlParameter
                    {
                        ParameterName = "@InvSerialExtUpdateTrfInData",
                        SqlDbType = SqlDbType.Structured,
                        Value = invTransferSerailLotExtEntity.InvSerialExtEntityForUpdateToLocation != null &&
                                invTransferSerailLotExtEntity.InvSerialExtEntityForUpdateToLocation.Count > 0
                            ? CreateSqlDataRecordsForInvSerialExtTrfInUpdate(invTransferSerailLotExtEntity.InvSerialExtEntityForUpdateToLocation)
                            : null,
                        TypeName = "InvSerialExtTableType"
                    };

                    // The destination lot inserts are the entries that matched no existing row and
                    // no earlier insert in this document.
                    var invLotExtInsertTrfInData = new SqlParameter
                    {
                        ParameterName = "@InvLotExtInsertTrfInData",
                        SqlDbType = SqlDbType.Structured,
                        Value = invTransferSerailLotExtEntity.InvLotExtEntityForInsertToLocation != null &&
                                invTransferSerailLotExtEntity.InvLotExtEntityForInsertToLocation.Count > 0
                            ? CreateSqlDataRecordsForInvLotExtTrfInInsert(invTransferSerailLotExtEntity.InvLotExtEntityForInsertToLocation)
                            : null,
                        TypeName = "InvLotExtTableType"
                    };

                    var invLotExtUpdateTrfInParam = new SqlParameter
                    {
                        ParameterName = "@InvLotExtUpdateTrfInData",
                        SqlDbType = SqlDbType.Structured,
                        Value = invTransferSerailLotExtEntity.InvLotExtEntityForUpdateToLocation != null &&
                                invTransferSerailLotExtEntity.InvLotExtEntityForUpdateToLocation.Count > 0
                            ? CreateSqlDataRecordsForInvLotExtTrfInUpdate(invTransferSerailLotExtEntity.InvLotExtEntityForUpdateToLocation)
                            : null,
                        TypeName = "InvLotExtTableType"
                    };

                    // The command text lists the parameters by position in the order the procedure
                    // declares them. Changing the order here, or in the procedure, sends each list
                    // into the wrong slot.
                    _dBContext.ExecuteWithStoreProcedure("InsertInvTrfDocDetails " +
                                                         "@InvTrfDocDTData," +
                                                         "@InvTrfDocDTSerialData," +
                                                         "@SerialNumberTrackingInvTrfOutData," +
                                                         "@InvSerialExtUpdateTrfOutData,@InvLotExtUpdateTrfOutData," +
                                                         "@SerialNumberTrackingInvTrfInData," +
                                                         "@InvSerialExtUpdateTrfInData,@InvLotExtInsertTrfInData,@InvLotExtUpdateTrfInData",
                        invTrfDocDtParam, invTrfDocSerialParam, serialNumberTrackingInvTrfOutParam,
                        invSerialExtUpdateTrfOutParam, invLotExtUpdateTrfOutParam, serialNumberTrackingInvTrfInParam,
                        invSerialExtUpdateTrfInParam, invLotExtInsertTrfInData, invLotExtUpdateTrfInParam);
                    // Save runs inside the caller's transaction, together with the header insert,
                    // the journal and the inventory tracking.
                    _dBContext.Save();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region  Mapping to record

        /// <summary>
        /// Builds records for InvTrfDocDTTableType. Because this is an iterator, nothing runs until
        /// SqlClient enumerates it while executing the command. A single SqlDataRecord is
        /// overwritten and yielded again for every line, which works because each record is
        /// streamed before the next one is requested.
        /// </summary>
        private IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvTrfDocDT(List<InvTransferDocDTEntity> invTransferDocDtList)
        {
            int mobileVersion = MobileDatabaseVersion;

            // Thirteen columns in the table type's order. The string sizes of 50, 30 and 15
            // characters are the limits the values must fit.
            SqlMetaData[] invTransferDocDTTableType = new SqlMetaData[13];
            invTransferDocDTTableType[0] = new SqlMetaData("TrfDocID", SqlDbType.NVarChar, 50);
            invTransferDocDTTableType[1] = new SqlMetaData("LineNo", SqlDbType.Int);
            invTransferDocDTTableType[2] = new SqlMetaData("PartNumber", SqlDbType.NVarChar, 50);
            invTransferDocDTTableType[3] = new SqlMetaData("Qty", SqlDbType.Money);
            invTransferDocDTTableType[4] = new SqlMetaData("UnitCost", SqlDbType.Money);
            invTransferDocDTTableType[5] = new SqlMetaData("Amount", SqlDbType.Money);
            invTransferDocDTTableType[6] = new SqlMetaData("FromBinID", SqlDbType.BigInt);
            invTransferDocDTTableType[7] = new SqlMetaData("ToBinID", SqlDbType.BigInt);
            invTransferDocDTTableType[8] = new SqlMetaData("strStockUnit", SqlDbType.NVarChar, 30);
            invTransferDocDTTableType[9] = new SqlMetaData("intBTOLineNo", SqlDbType.Int);
            invTransferDocDTTableType[10] = new SqlMetaData("strConversionType", SqlDbType.NVarChar, 50);
            invTransferDocDTTableType[11] = new SqlMetaData("decConversionFactor", SqlDbType.Money);
            invTransferDocDTTableType[12] = new SqlMetaData("strStockUnitDefault", SqlDbType.NVarChar, 15);

            // The one record instance reused for every yielded row; its values are replaced field
            // by field on each pass.
            SqlDataRecord lineRow = new SqlDataRecord(invTransferDocDTTableType);

            foreach (var invTransferDocDt in invTransferDocDtList)
            {
                lineRow.SetSqlString(0, invTransferDocDt.TransferDocID);
                lineRow.SetSqlInt32(1, invTransferDocDt.LineNumber);
                lineRow.SetSqlString(2, invTransferDocDt.PartNumber);
                // Quantity, unit cost, amount and conversion factor go in as money, which holds
                // four decimal places. That matches the four-place rounding used for converted
                // quantities in RecordInvTransfer.
                lineRow.SetSqlMoney(3, invTransferDocDt.Qty);
                lineRow.SetSqlMoney(4, invTransferDocDt.UnitCost);
                lineRow.SetSqlMoney(5, invTransferDocDt.Amount);
                // SetInt64 is used for the bin ids, so they are always sent as numbers and never
                // as NULL.
                lineRow.SetInt64(6, invTransferDocDt.FromBinId);
                lineRow.SetInt64(7, invTransferDocDt.ToBinId);
                lineRow.SetSqlString(8, invTransferDocDt.StockUnit);
                // BTO line number column. The line copies built in InvTransferDetailsRecord do not
                // set this property, so the entity's own default goes in.
                lineRow.SetSqlInt32(9, invTransferDocDt.BTOLineNo);
                lineRow.SetSqlString(10, invTransferDocDt.ConversionType);
                lineRow.SetSqlMoney(11, invTransferDocDt.ConversionFactor);
                lineRow.SetSqlString(12, invTransferDocDt.StockUnitDefault);

                yield return lineRow;
            }
        }

        /// <summary>
        /// Builds rows for DocDTSerialTableType with the same reuse-and-yield pattern.
        /// </summary>
        private IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvTrfDocDTSerial(List<InvTransferDocDTSerialTypeEntity> invTransferSerialData)
        {
            SqlMetaData[] invTransferDocDTSerialTableType = new SqlMetaData[8];
            invTransferDocDTSerialTableType[0] = new SqlMetaData("TrfDocID", SqlDbType.NVarChar, 50);
            invTransferDocDTSerialTableType[1] = new SqlMetaData("LineNo", SqlDbType.Int);
            invTransferDocDTSerialTableType[2] = new SqlMetaData("SerialNumber", SqlDbType.NVarChar, 100);
            invTransferDocDTSerialTableType[3] = new SqlMetaData("Qty", SqlDbType.Money);
            invTransferDocDTSerialTableType[4] = new SqlMetaData("Unit", SqlDbType.NVarChar, 15);
            invTransferDocDTSerialTableType[5] = new SqlMetaData("IsExpiryDate", SqlDbType.Bit);
            invTransferDocDTSerialTableType[6] = new SqlMetaData("ExpiryDate", SqlDbType.SmallDateTime);
            invTransferDocDTSerialTableType[7] = new SqlMetaData("SerialLotType", SqlDbType.Int);

            // One record instance reused for every serial and lot row of the document.
            SqlDataRecord fileRow = new SqlDataRecord(invTransferDocDTSerialTableType);

            foreach (var invAdjustmentDtSerialTypeEntity in invTransferSerialData)
            {
                fileRow.SetSqlString(0, invAdjustmentDtSerialTypeEntity.TransferDocID);
                fileRow.SetSqlInt32(1, invAdjustmentDtSerialTypeEntity.LineNumber);
                fileRow.SetSqlString(2, invAdjustmentDtSerialTypeEntity.SerialNumber);
                fileRow.SetSqlMoney(3, invAdjustmentDtSerialTypeEntity.Qty);
                fileRow.SetSqlString(4, invAdjustmentDtSerialTypeEntity.Unit);
                fileRow.SetSqlBoolean(5, invAdjustmentDtSerialTypeEntity.IsExpiry);
                // A null expiry becomes SQL NULL. SmallDateTime keeps only whole minutes and a
                // limited year range, so a date outside that range fails when the command runs.
                fileRow.SetSqlDateTime(6,
                    invAdjustmentDtSerialTypeEntity.ExpiryDate == null
                        ? SqlDateTime.Null
                        : Convert.ToDateTime(invAdjustmentDtSerialTypeEntity.ExpiryDate));
                fileRow.SetSqlInt32(7, invAdjustmentDtSerialTypeEntity.SerialLotType);

                yield return fileRow;
            }
        }

        /// <summary>
        /// Sixteen columns for SerialNumberTrackingTableType, shared by the outgoing and incoming
        /// tracking lists.
        /// </summary>
        private IEnumerable<SqlDataRecord> CreateSqlDataRecordsForSerialNumberTrackingInvTrfOut(List<SerialNumberTrackingEntity> serialNumberTrackingEntityTransferOut)
        {
            SqlMetaData[] serialNumberTrackingEntityTransferOutTableType = new SqlMetaData[16];
            serialNumberTrackingEntityTransferOutTableType[0] = new SqlMetaData("PartNumber", SqlDbType.NVarChar, 50);
            serialNumberTrackingEntityTransferOutTableType[1] = new SqlMetaData("SerialNumber", SqlDbType.NVarChar, 100);
            serialNumberTrackingEntityTransferOutTableType[2] = new SqlMetaData("UserName", SqlDbType.NVarChar, 20);
            serialNumberTrackingEntityTransferOutTableType[3] = new SqlMetaData("SerialLotType", SqlDbType.TinyInt);
            serialNumberTrackingEntityTransferOutTableType[4] = new SqlMetaData("SerialLotQty", SqlDbType.Money);
            serialNumberTrackingEntityTransferOutTableType[5] = new SqlMetaData("DocID", SqlDbType.NVarChar, 50);
            serialNumberTrackingEntityTransferOutTableType[6] = new SqlMetaData("LineNo", SqlDbType.Int);
            serialNumberTrackingEntityTransferOutTableType[7] = new SqlMetaData("Qty", SqlDbType.Money);
            serialNumberTrackingEntityTransferOutTableType[8] = new SqlMetaData("Location", SqlDbType.NVarChar, 10);
            serialNumberTrackingEntityTransferOutTableType[9] = new SqlMetaData("Status", SqlDbType.TinyInt);
            serialNumberTrackingEntityTransferOutTableType[10] = new SqlMetaData("IsExpiryDate", SqlDbType.Bit);
            serialNumberTrackingEntityTransferOutTableType[11] = new SqlMetaData("ExpiryDate", SqlDbType.SmallDateTime);
            serialNumberTrackingEntityTransferOutTableType[12] = new SqlMetaData("IsDimensionExist", SqlDbType.Bit);
            serialNumberTrackingEntityTransferOutTableType[13] = new SqlMetaData("DimensionDate", SqlDbType.SmallDateTime);
            serialNumberTrackingEntityTransferOutTableType[14] = new SqlMetaData("UpdatedDate", SqlDbType.SmallDateTime);
            serialNumberTrackingEntityTransferOutTableType[15] = new SqlMetaData("BinID", SqlDbType.BigInt);

            SqlDataRecord lineRow = new SqlDataRecord(serialNumberTrackingEntityTransferOutTableType);

            foreach (var serialNumberTrackingEntity in serialNumberTrackingEntityTransferOut)
            {
                lineRow.SetSqlString(0, serialNumberTrackingEntity.PartNumber);
                lineRow.SetSqlString(1, serialNumberTrackingEntity.SerialNumber);
                lineRow.SetSqlString(2, serialNumberTrackingEntity.UserName);
                // The entity's Type, here the transfer-out movement code, is written into the
                // column named SerialLotType.
                lineRow.SetSqlByte(3, serialNumberTrackingEntity.Type);
                // SerialLotQty is sent as whatever the entity holds. InvTransferDetailsRecord sets
                // only Qty on these tracking rows.
                lineRow.SetSqlMoney(4, serialNumberTrackingEntity.SerialLotQty);
                lineRow.SetSqlString(5, serialNumberTrackingEntity.DocID);
                lineRow.SetSqlInt32(6, serialNumberTrackingEntity.LineNo);
                lineRow.SetSqlMoney(7, serialNumberTrackingEntity.Qty);
                lineRow.SetSqlString(8, serialNumberTrackingEntity.Location);
                lineRow.SetSqlByte(9, serialNumberTrackingEntity.Status);
                lineRow.SetSqlBoolean(10, serialNumberTrackingEntity.Isexpired);
                lineRow.SetSqlDateTime(11,
                    serialNumberTrackingEntity.ExpiryDate == null
                        ? SqlDateTime.Null
                        : Convert.ToDateTime(serialNumberTrackingEntity.ExpiryDate));
                lineRow.SetSqlBoolean(12, serialNumberTrackingEntity.IsDimensionExist);
                lineRow.SetSqlDateTime(13,
                    serialNumberTrackingEntity.DimensionDate == null
                        ? SqlDateTime.Null
                        : Convert.ToDateTime(serialNumberTrackingEntity.DimensionDate));
                // UpdatedDate comes from DateTime.Now in the builder and is rounded to the minute
                // by the SmallDateTime column.
                lineRow.SetSqlDateTime(14, Convert.ToDateTime(serialNumberTrackingEntity.UpdatedDate));
                lineRow.SetInt64(15, serialNumberTrackingEntity.BinID);
                yield return lineRow;
            }
        }

        /// <summary>
        /// Ten columns for InvSerialExtTableType, used for the source-side serial updates.
        /// </summary>
        private IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvSerialExtTrfOutUpdate(List<InvSerialExtEntity> invSerialExtEntityForUpdateFromLocation)
        {
            SqlMetaData[] invSerialExtTableType = new SqlMetaData[10];
            invSerialExtTableType[0] = new SqlMetaData("PartNumber", SqlDbType.NVarChar, 50);
            invSerialExtTableType[1] = new SqlMetaData("SerialNumber", SqlDbType.NVarChar, 100);
            invSerialExtTableType[2] = new SqlMetaData("LocName", SqlDbType.NVarChar, 10);
            invSerialExtTableType[3] = new SqlMetaData("Qty", SqlDbType.Money);
            invSerialExtTableType[4] = new SqlMetaData("Status", SqlDbType.Int);
            invSerialExtTableType[5] = new SqlMetaData("DocID", SqlDbType.NVarChar, 50);
            invSerialExtTableType[6] = new SqlMetaData("UpdatedDate", SqlDbType.SmallDateTime);
            invSerialExtTableType[7] = new SqlMetaData("DimensionExist", SqlDbType.Bit);
            // A length of -1 declares nvarchar(max) for the dimension text.
            invSerialExtTableType[8] = new SqlMetaData("Dimension", SqlDbType.NVarChar, -1);
            invSerialExtTableType[9] = new SqlMetaData("BinID", SqlDbType.BigInt);

            SqlDataRecord lineRow = new SqlDataRecord(invSerialExtTableType);

            foreach (var invSerialExtEntity in invSerialExtEntityForUpdateFromLocation)
            {
                lineRow.SetSqlString(0, invSerialExtEntity.PartNumber);
                lineRow.SetSqlString(1, invSerialExtEntity.SerialNumber);
                lineRow.SetSqlString(2, invSerialExtEntity.LocationName);
                lineRow.SetSqlMoney(3, invSerialExtEntity.Quantity);
                lineRow.SetSqlInt32(4, invSerialExtEntity.Status);
                lineRow.SetSqlString(5, invSerialExtEntity.DocID);
                lineRow.SetSqlDateTime(6, invSerialExtEntity.UpdatedDate);
                lineRow.SetSqlBoolean(7, invSerialExtEntity.IsDimensionExist);
                lineRow.SetSqlString(8, invSerialExtEntity.Dimension);

                yield return lineRow;
            }
        }

        /// <summary>
        /// Eight columns for InvLotExtTableType, used for the source-side lot updates with negative
        /// quantities.
        /// </summary>
        private IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvLotExtTrfOutUpdate(List<InvLotExtEntity> invLotExtEntityForUpdateFromLocation)
        {
            SqlMetaData[] invLotExtTableType = new SqlMetaData[8];
            invLotExtTableType[0] = new SqlMetaData("PartNumber", SqlDbType.NVarChar, 50);
            invLotExtTableType[1] = new SqlMetaData("LotNumber", SqlDbType.NVarChar, 100);
            invLotExtTableType[2] = new SqlMetaData("LocName", SqlDbType.NVarChar, 10);
            invLotExtTableType[3] = new SqlMetaData("Qty", SqlDbType.Money);
            invLotExtTableType[4] = new SqlMetaData("IsExpiryDate", SqlDbType.Bit);
            invLotExtTableType[5] = new SqlMetaData("ExpiryDate", SqlDbType.SmallDateTime);
            // UpdatedDate is DateTime here, not SmallDateTime, so the time of day is kept to the
            // precision of that type.
            invLotExtTableType[6] = new SqlMetaData("UpdatedDate", SqlDbType.DateTime);
            invLotExtTableType[7] = new SqlMetaData("BinID", SqlDbType.BigInt);

            SqlDataRecord lineRow = new SqlDataRecord(invLotExtTableType);

            foreach (var invLotExtEntity in invLotExtEntityForUpdateFromLocation)
            {
                lineRow.SetSqlString(0, invLotExtEntity.PartNumber);
                lineRow.SetSqlString(1, invLotExtEntity.LotNumber);
                lineRow.SetSqlString(2, invLotExtEntity.LocationName);
                lineRow.SetSqlMoney(3, invLotExtEntity.Quantity);
                lineRow.SetSqlBoolean(4, invLotExtEntity.IsExpiryDate);
                lineRow.SetSqlDateTime(5,
                    invLotExtEntity.ExpiryDate == null
                        ? SqlDateTime.Null
                        : Convert.ToDateTime(invLotExtEntity.ExpiryDate));
                lineRow.SetSqlDateTime(6, invLotExtEntity.UpdatedDate);
                lineRow.SetInt64(7, invLotExtEntity.BinId);
                yield return lineRow;
            }
        }

        /// <summary>
        /// Same sixteen-column layout as the outgoing tracking builder, fed with the incoming rows
        /// that carry InStock status and the destination bin.
        /// </summary>
        private IEnumerable<SqlDataRecord> CreateSqlDataRecordsForSerialNumberTrackingInvTrfIn(List<SerialNumberTrackingEntity> serialNumberTrackingEntityTransferIn)
        {
            SqlMetaData[] serialNumberTrackingEntityTransferInTableType = new SqlMetaData[16];
            serialNumberTrackingEntityTransferInTableType[0] = new SqlMetaData("PartNumber", SqlDbType.NVarChar, 50);
            serialNumberTrackingEntityTransferInTableType[1] = new SqlMetaData("SerialNumber", SqlDbType.NVarChar, 100);
            serialNumberTrackingEntityTransferInTableType[2] = new SqlMetaData("UserName", SqlDbType.NVarChar, 20);
            serialNumberTrackingEntityTransferInTableType[3] = new SqlMetaData("SerialLotType", SqlDbType.TinyInt);
            serialNumberTrackingEntityTransferInTableType[4] = new SqlMetaData("SerialLotQty", SqlDbType.Money);
            serialNumberTrackingEntityTransferInTableType[5] = new SqlMetaData("DocID", SqlDbType.NVarChar, 50);
            serialNumberTrackingEntityTransferInTableType[6] = new SqlMetaData("LineNo", SqlDbType.Int);
            serialNumberTrackingEntityTransferInTableType[7] = new SqlMetaData("Qty", SqlDbType.Money);
            serialNumberTrackingEntityTransferInTableType[8] = new SqlMetaData("Location", SqlDbType.NVarChar, 10);
            serialNumberTrackingEntityTransferInTableType[9] = new SqlMetaData("Status", SqlDbType.TinyInt);
            serialNumberTrackingEntityTransferInTableType[10] = new SqlMetaData("IsExpiryDate", SqlDbType.Bit);
            serialNumberTrackingEntityTransferInTableType[11] = new SqlMetaData("ExpiryDate", SqlDbType.SmallDateTime);
            serialNumberTrackingEntityTransferInTableType[12] = new SqlMetaData("IsDimensionExist", SqlDbType.Bit);
            serialNumberTrackingEntityTransferInTableType[13] = new SqlMetaData("DimensionDate", SqlDbType.SmallDateTime);
            serialNumberTrackingEntityTransferInTableType[14] = new SqlMetaData("UpdatedDate", SqlDbType.SmallDateTime);
            serialNumberTrackingEntityTransferInTableType[15] = new SqlMetaData("BinID", SqlDbType.BigInt);

            SqlDataRecord lineRow = new SqlDataRecord(serialNumberTrackingEntityTransferInTableType);

            foreach (var serialNumberTrackingEntity in serialNumberTrackingEntityTransferIn)
            {
                lineRow.SetSqlString(0, serialNumberTrackingEntity.PartNumber);
                lineRow.SetSqlString(1, serialNumberTrackingEntity.SerialNumber);
                lineRow.SetSqlString(2, serialNumberTrackingEntity.UserName);
                lineRow.SetSqlByte(3, serialNumberTrackingEntity.Type);
                lineRow.SetSqlMoney(4, serialNumberTrackingEntity.SerialLotQty);
                lineRow.SetSqlString(5, serialNumberTrackingEntity.DocID);
                lineRow.SetSqlInt32(6, serialNumberTrackingEntity.LineNo);
                lineRow.SetSqlMoney(7, serialNumberTrackingEntity.Qty);
                lineRow.SetSqlString(8, serialNumberTrackingEntity.Location);
                lineRow.SetSqlByte(9, serialNumberTrackingEntity.Status);
                lineRow.SetSqlBoolean(10, serialNumberTrackingEntity.Isexpired);
                lineRow.SetSqlDateTime(11,
                    serialNumberTrackingEntity.ExpiryDate == null
                        ? SqlDateTime.Null
                        : Convert.ToDateTime(serialNumberTrackingEntity.ExpiryDate));
                lineRow.SetSqlBoolean(12, serialNumberTrackingEntity.IsDimensionExist);
                lineRow.SetSqlDateTime(13,
                    serialNumberTrackingEntity.DimensionDate == null
                        ? SqlDateTime.Null
                        : Convert.ToDateTime(serialNumberTrackingEntity.DimensionDate));
                lineRow.SetSqlDateTime(14, Convert.ToDateTime(serialNumberTrackingEntity.UpdatedDate));
                lineRow.SetInt64(15, serialNumberTrackingEntity.BinID);
                yield return lineRow;
            }
        }

        /// <summary>
        /// Same ten-column serial layout as the outgoing builder, fed with the destination updates.
        /// </summary>
        private IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvSerialExtTrfInUpdate(List<InvSerialExtEntity> invSerialExtEntityForUpdateToLocation)
        {
            SqlMetaData[] invSerialExtTableType = new SqlMetaData[10];
            invSerialExtTableType[0] = new SqlMetaData("PartNumber", SqlDbType.NVarChar, 50);
            invSerialExtTableType[1] = new SqlMetaData("SerialNumber", SqlDbType.NVarChar, 100);
            invSerialExtTableType[2] = new SqlMetaData("LocName", SqlDbType.NVarChar, 10);
            invSerialExtTableType[3] = new SqlMetaData("Qty", SqlDbType.Money);
            invSerialExtTableType[4] = new SqlMetaData("Status", SqlDbType.Int);
            invSerialExtTableType[5] = new SqlMetaData("DocID", SqlDbType.NVarChar, 50);
            invSerialExtTableType[6] = new SqlMetaData("UpdatedDate", SqlDbType.SmallDateTime);
            invSerialExtTableType[7] = new SqlMetaData("DimensionExist", SqlDbType.Bit);
            invSerialExtTableType[8] = new SqlMetaData("Dimension", SqlDbType.NVarChar, -1);
            invSerialExtTableType[9] = new SqlMetaData("BinID", SqlDbType.BigInt);

            SqlDataRecord lineRow = new SqlDataRecord(invSerialExtTableType);

            foreach (var invSerialExtEntity in invSerialExtEntityForUpdateToLocation)
            {
                lineRow.SetSqlString(0, invSerialExtEntity.PartNumber);
                lineRow.SetSqlString(1, invSerialExtEntity.SerialNumber);
                lineRow.SetSqlString(2, invSerialExtEntity.LocationName);
                lineRow.SetSqlMoney(3, invSerialExtEntity.Quantity);
                lineRow.SetSqlInt32(4, invSerialExtEntity.Status);
                lineRow.SetSqlString(5, invSerialExtEntity.DocID);
                lineRow.SetSqlDateTime(6, invSerialExtEntity.UpdatedDate);
                lineRow.SetSqlBoolean(7, invSerialExtEntity.IsDimensionExist);
                lineRow.SetSqlString(8, invSerialExtEntity.Dimension);
                yield return lineRow;
            }
        }

        /// <summary>
        /// Destination lot inserts, with the same eight-column layout as the other lot builders.
        /// </summary>
        private IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvLotExtTrfInInsert(List<InvLotExtEntity> invLotExtEntityForInsertToLocation)
        {
            SqlMetaData[] invLotExtTableType = new SqlMetaData[8];
            invLotExtTableType[0] = new SqlMetaData("PartNumber", SqlDbType.NVarChar, 50);
            invLotExtTableType[1] = new SqlMetaData("LotNumber", SqlDbType.NVarChar, 100);
            invLotExtTableType[2] = new SqlMetaData("LocName", SqlDbType.NVarChar, 10);
            invLotExtTableType[3] = new SqlMetaData("Qty", SqlDbType.Money);
            invLotExtTableType[4] = new SqlMetaData("IsExpiryDate", SqlDbType.Bit);
            invLotExtTableType[5] = new SqlMetaData("ExpiryDate", SqlDbType.SmallDateTime);
            invLotExtTableType[6] = new SqlMetaData("UpdatedDate", SqlDbType.DateTime);
            invLotExtTableType[7] = new SqlMetaData("BinID", SqlDbType.BigInt);

            SqlDataRecord lineRow = new SqlDataRecord(invLotExtTableType);

            foreach (var invLotExtEntity in invLotExtEntityForInsertToLocation)
            {
                lineRow.SetSqlString(0, invLotExtEntity.PartNumber);
                lineRow.SetSqlString(1, invLotExtEntity.LotNumber);
                lineRow.SetSqlString(2, invLotExtEntity.LocationName);
                lineRow.SetSqlMoney(3, invLotExtEntity.Quantity);
                lineRow.SetSqlBoolean(4, invLotExtEntity.IsExpiryDate);
                lineRow.SetSqlDateTime(5,
                    invLotExtEntity.ExpiryDate == null
                        ? SqlDateTime.Null
                        : Convert.ToDateTime(invLotExtEntity.ExpiryDate));
                lineRow.SetSqlDateTime(6, invLotExtEntity.UpdatedDate);
                lineRow.SetInt64(7, invLotExtEntity.BinId);
                yield return lineRow;
            }
        }

        /// <summary>
        /// Destination lot updates for lots already present at that bin or already queued for
        /// insert by this document.
        /// </summary>
        private IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvLotExtTrfInUpdate(List<InvLotExtEntity> invLotExtEntityForUpdateToLocation)
        {
            SqlMetaData[] invLotExtTableType = new SqlMetaData[8];
            invLotExtTableType[0] = new SqlMetaData("PartNumber", SqlDbType.NVarChar, 50);
            invLotExtTableType[1] = new SqlMetaData("LotNumber", SqlDbType.NVarChar, 100);
            invLotExtTableType[2] = new SqlMetaData("LocName", SqlDbType.NVarChar, 10);
            invLotExtTableType[3] = new SqlMetaData("Qty", SqlDbType.Money);
            invLotExtTableType[4] = new SqlMetaData("IsExpiryDate", SqlDbType.Bit);
            invLotExtTableType[5] = new SqlMetaData("ExpiryDate", SqlDbType.SmallDateTime);
            invLotExtTableType[6] = new SqlMetaData("UpdatedDate", SqlDbType.DateTime);
            invLotExtTableType[7] = new SqlMetaData("BinID", SqlDbType.BigInt);

            SqlDataRecord lineRow = new SqlDataRecord(invLotExtTableType);

            foreach (var invLotExtEntity in invLotExtEntityForUpdateToLocation)
            {
                lineRow.SetSqlString(0, invLotExtEntity.PartNumber);
                lineRow.SetSqlString(1, invLotExtEntity.LotNumber);
                lineRow.SetSqlString(2, invLotExtEntity.LocationName);
                lineRow.SetSqlMoney(3, invLotExtEntity.Quantity);
                lineRow.SetSqlBoolean(4, invLotExtEntity.IsExpiryDate);
                lineRow.SetSqlDateTime(5,
                    invLotExtEntity.ExpiryDate == null
                        ? SqlDateTime.Null
                        : Convert.ToDateTime(invLotExtEntity.ExpiryDate));
                lineRow.SetSqlDateTime(6, invLotExtEntity.UpdatedDate);
                lineRow.SetInt64(7, invLotExtEntity.BinId);
                yield return lineRow;
            }
        }
        #endregion

        /// <summary>
        /// Validation check for Lot Numbers
        /// </summary>
        /// <param name="invTransferDoc"></param>
        private void ValidationCheckForLotNumbers(InvTransferDocEntity invTransferDoc)
        {
            try
            {
                // Reads every lot row's part, lot, location and quantity. Because it runs after
                // InsertInvTransferDetails, it reads the quantities as they are after the detail
                // procedure has executed.
                var invLotExtList = _dBContext.Repository<tblInvLotExt>().Table().Select(invLotExt => new InvLotExtEntity
                {
                    PartNumber = invLotExt.strPartNumber,
                    LotNumber = invLotExt.strLotNumber,
                    LocationName = invLotExt.strLocName,
                    Quantity = invLotExt.decQty
                }).ToList();

                // Walks the same lines and serial data that were just written, so it checks
                // exactly the lots this transfer moved.
                foreach (var item in invTransferDoc.InvTransferDocDTList)
                {
                    if (item.IsSerialType && item.UserSerialData != null)
                    {
                        foreach (var serialData in item.UserSerialData)
                        {
                            // Only lots are checked here; serial numbers were validated before
                            // they were written.
                            if (serialData.SerialLotType == 1)
                            {
                                // Takes the first row for part, lot and FromLocation, whatever its
                                // bin. A missing row gives 0 and passes. A negative quantity
                                // throws, which propagates out of InsertData and rolls back the
                                // whole transaction.
                                if (invLotExtList.Where(x =>
                                    x.PartNumber == item.PartNumber && x.LotNumber == serialData.SerialNumber &&
                                    x.LocationName == invTransferDoc.FromLocation).Select(y => y.Quantity).FirstOrDefault() < 0)
                                {
                                    throw new InvalidUserOperationException(String.Format(ExceptionMessage.CantChangeLotItem, serialData.SerialNumber));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Get the NextDocNumber vlaue
        /// </summary>
        /// <returns></returns>
        public InvTransferDocNumberEntity GetNextInvTrfId(long nextInvTrfId = 0)
        {
            // The candidate is the highest stored intTrfDocID plus one, or 1 when the table is
            // empty.
            long nextDocnumber = NextInvTrfDocNumber();

            // Bumps the candidate once when it equals the number that just failed. For example, a
            // failed 101 with candidate 101 gives 102. Only one bump happens.
            if (nextInvTrfId == nextDocnumber)
            {
                nextDocnumber++;
            }

            string nextInvTrfDocId = string.Empty;

            // Formatting into the "ITR-" id is left to CommonFunctions.GetDocumentNumber. The
            // first element of the list it returns is the id, and an empty string is used when
            // that list is null or empty.
            ArrayList arrlIntemDocNumber = CommonFunctions.GetDocumentNumber(nextDocnumber, string.Empty, "ITR-", "InvTransfer", "InvTransfer", 0);

            if (arrlIntemDocNumber != null && arrlIntemDocNumber.Count > 0)
            {
                nextInvTrfDocId = Convert.ToString(arrlIntemDocNumber[0]);
            }

            return new InvTransferDocNumberEntity()
            {
                NextInvTrfDocId = nextInvTrfDocId,
                NextDocNumber = nextDocnumber
            };
        }

        /// <summary>
        /// Get the NextInvTrfDocId
        /// </summary>
        /// <returns></returns>
        public long NextInvTrfDocNumber()
        {
            try
            {
                // Any and Max run as two separate queries. An empty table gives 0 + 1 = 1 instead
                // of calling Max on no rows.
                return (_dBContext.Repository<tblInvTrfDoc>().Table().Any()
                    ? _dBContext.Repository<tblInvTrfDoc>().Table().Max(x => x.intTrfDocID)
                    : 0) + 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region GetTransferID

        /// <summary>
        /// Get transferid
        /// </summary>
        /// <returns></returns>
        public long GetTransferID(int transType)
        {
            long TransferID;
            try
            {
                // An empty or missing table returns 1 at once, without calling the procedure.
                if (_dBContext.Repository<tblInvTrfDoc>().Table() == null || _dBContext.Repository<tblInvTrfDoc>().Table().Count() == 0)
                {
                    TransferID = 1;
                    return TransferID;
                }

                // For a non-empty table, the id is chosen by the GetInvTrfDocBasedOnDocNumber
                // procedure.
                _dBContext.ProcedureName = "GetInvTrfDocBasedOnDocNumber";
                _dBContext.CreateParameters();
                // Both transfer-type enum values are sent next to the requested transType, so the
                // procedure receives the numeric codes to compare against.
                _dBContext.AddParameters("IsBinTransfer", (int)TransferTransType.BinTransfer);
                _dBContext.AddParameters("IsBranchTransfer", (int)TransferTransType.BranchTransfer);
                _dBContext.AddParameters("TransType", transType);
                // FirstOrDefault gives 0 when the procedure returns no row.
                TransferID = _dBContext.ExecWithStoreProcedure<long>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return TransferID;
        }

        #endregion

        #region GetInvLocations

        /// <summary>
        /// Get inv locations
        /// </summary>
        /// <returns></returns>
        public IEnumerable<InvLocEntity> GetInvLocations(string userName)
        {
            try
            {
                // Locations available to the given user name, copied into a list before return.
                _dBContext.ProcedureName = "GetInvLocations";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("UserName", userName);
                return _dBContext.ExecWithStoreProcedure<InvLocEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #endregion
        /// <summary>
        /// GetSerialLotTypesCount
        /// </summary>
        /// <returns></returns>
        public int GetSerialLotTypesCount()
        {
            try
            {
                // Counts every row of tblInvSerialType. The Select projection does not change the
                // count.
                return _dBContext.Repository<tblInvSerialType>().Table().Select(a => a.strInvSerialType).Count();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region NavigateDocument

        /// <summary>
        /// GetNextDocNumber
        /// </summary>
        /// <param name="nextDocNumber"></param>
        /// <returns></returns>
        public string GetNextDocNumber(long nextDocNumber, long addIncrement = 0)
        {
            try
            {
                // Example: 42 with addIncrement 1 becomes 43. Nine minus two digits gives seven
                // zeros, producing "ITR-000000043".
                nextDocNumber = nextDocNumber + addIncrement;

                string itrDocNo = string.Empty;

                // A number with nine or more digits gets no padding, because the count is zero or
                // negative and the loop does not run.
                int totalNoOfZeros = 9 - nextDocNumber.ToString().Length;

                for (int i = 1; i <= totalNoOfZeros; i++)
                {
                    itrDocNo += "0";
                }

                // The prefix is always "ITR-" here. GetNextDocNumberForBranchTran keeps the
                // caller's prefix instead.
                return "ITR-" + itrDocNo + nextDocNumber;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// GetNextDocNumber
        /// </summary>
        /// <param name="nextDocNumber"></param>
        /// <returns></returns>
        public string GetNextDocNumberForBranchTran(string docNumber, long nextDocNumber, long addIncrement = 0)
        {
            try
            {
                // Starts empty and stays empty when docNumber has none of the five known prefixes.
                string nextBranchTransDocnumber = string.Empty;
                nextDocNumber = nextDocNumber + addIncrement;

                string itrDocNo = string.Empty;

                int totalNoOfZeros = 9 - nextDocNumber.ToString().Length;

                for (int i = 1; i <= totalNoOfZeros; i++)
                {
                    itrDocNo += "0";
                }

                // The prefix is chosen from docNumber's start and the number is padded to nine
                // digits as in GetNextDocNumber. For example, "BTR-000000050" with nextDocNumber
                // 50 and addIncrement 1 gives "BTR-000000051". A null docNumber throws at
                // StartsWith.
                if (docNumber.StartsWith("BTO"))
                {
                    nextBranchTransDocnumber = "BTO-" + itrDocNo + Convert.ToString(nextDocNumber);
                }
                else if (docNumber.StartsWith("IBT"))
                {
                    nextBranchTransDocnumber = "IBT-" + itrDocNo + Convert.ToString(nextDocNumber);
                }
                else if (docNumber.StartsWith("ITR"))
                {
                    nextBranchTransDocnumber = "ITR-" + itrDocNo + Convert.ToString(nextDocNumber);
                }
                else if (docNumber.StartsWith("BTR"))
                {
                    nextBranchTransDocnumber = "BTR-" + itrDocNo + Convert.ToString(nextDocNumber);
                }
                else if (docNumber.StartsWith("BRC"))
                {
                    nextBranchTransDocnumber = "BRC-" + itrDocNo + Convert.ToString(nextDocNumber);
                }

                // The caller receives an empty string for an unrecognised prefix.
                return nextBranchTransDocnumber;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// NavigateDocumentByNumber
        /// </summary>
        /// <param name="documentId"></param>
        /// <param name="isPrevious"></param>
        /// <param name="transType"></param>
        /// <returns></returns>
        public string NavigateDocumentByNumberInvTransfer(string documentId, bool isPrevious, int transType)
        {
            try
            {
                // Asks the procedure for the neighbouring document id in the requested direction
                // and transfer type.
                _dBContext.ProcedureName = "NavigateDocumentByNumberInvTransfer";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocumentID", documentId);
                _dBContext.AddParameters("IsPrevious", isPrevious);
                _dBContext.AddParameters("Type", transType);

                object x = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).FirstOrDefault();

                // With no document in that direction, a plain Exception with no message is thrown
                // and then passed on by the catch.
                if (x == null)
                {
                    throw new Exception();
                }
                else
                {
                    return Convert.ToString(x);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string GetLocationDesc(string SelectedLocation)
        {
            try
            {
                // Looks up a location's description by its name.
                _dBContext.ProcedureName = "GetLocationDesc";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SelectedLocation", SelectedLocation);

                // When the procedure returns no row, ToString is called on null and a
                // NullReferenceException reaches the caller.
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).FirstOrDefault().ToString();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion


        /// <summary>
        /// Get the NextInvTrfDocId
        /// </summary>
        /// <returns></returns>
        public InvTransferDocNumberEntity GetNextInvTrfId(int appModule)
        {
            // This overload binds only to int arguments. A long argument, or a call with no
            // argument, goes to the other GetNextInvTrfId overload.
            long nextDocnumber = NextInvTrfDocNumber(appModule);
            // No row or a stored 0 yields 1, so numbering starts at 1.
            if (nextDocnumber == 0)
            {
                nextDocnumber++;
            }
            string nextInvTrfDocId = string.Empty;
            string prefix = string.Empty;
            // Module 4 uses "BTR-". Modules 3 and 12, and every other value, use "ITR-".
            if (appModule == 4)
            {
                prefix = "BTR-";
            }
            else if (appModule == 3 || appModule == 12)
            {
                prefix = "ITR-";
            }
            else
            {
                prefix = "ITR-";
            }

            // Same formatter as the long overload, with the module-dependent prefix.
            ArrayList arrlIntemDocNumber = CommonFunctions.GetDocumentNumber(nextDocnumber, string.Empty, prefix, "InvTransfer", "InvTransfer", 0);

            if (arrlIntemDocNumber != null && arrlIntemDocNumber.Count > 0)
            {
                nextInvTrfDocId = Convert.ToString(arrlIntemDocNumber[0]);
            }

            return new InvTransferDocNumberEntity()
            {
                NextInvTrfDocId = nextInvTrfDocId,
                NextDocNumber = nextDocnumber
            };
        }

        /// <summary>
        /// Get the NextInvTrfDocId
        /// </summary>
        /// <returns></returns>
        public long NextInvTrfDocNumber(int appModule)
        {
            try
            {
                // Per-module next number from the GetInvTrfDocNumber procedure.
                _dBContext.ProcedureName = "GetInvTrfDocNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQAppModule", appModule);
                // 0 when the procedure returns no row, which the caller turns into 1.
                return _dBContext.ExecWithStoreProcedure<long>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Update GRVOrderDocDT put away quantities
        /// </summary>
        /// <param name="grvOrderDocDTUpdateEntity"></param>
        /// <param name="grvOrderDocDTSerialUpdateEntity"></param>
        private void UpdateGRVOrderDocDetails(List<GRVOrderDocDTUpdateEntity> grvOrderDocDTUpdateEntity, List<SerialNumberUpdateEntity> grvOrderDocDTSerialUpdateEntity)
        {
            try
            {
                // Put-away updates are sent only for the SQL Server provider; with other providers
                // nothing is written.
                if (_dBContext.ProviderType == DataProvider.SqlServer)
                {
                    // Order-line put-away quantities go to GRVDocDTTableType_Update. The parameter
                    // value is null for an empty list.
                    var grvDocDtParam = new SqlParameter
                    {
                        ParameterName = "@GRVDocDTData",
                        SqlDbType = SqlDbType.Structured,
                        Value = grvOrderDocDTUpdateEntity != null && grvOrderDocDTUpdateEntity.Count > 0 ? CreateSqlDataRecordsForGRVOrdrerDocDTUpdate(grvOrderDocDTUpdateEntity) : null,
                        TypeName = "GRVDocDTTableType_Update"
                    };

                    var grvDocDtSerialParam = new SqlParameter
                    {
                        ParameterName = "@GRVDocDTSerialData",
                        SqlDbType = SqlDbType.Structured,
                        Value = grvOrderDocDTSerialUpdateEntity != null && grvOrderDocDTSerialUpdateEntity.Count > 0 ? CreateSqlDataRecordsForGRVOrdrerDocDTSerialUpdate(grvOrderDocDTSerialUpdateEntity) : null,
                        TypeName = "GRVDocDTSerialTableType_Update"
                    };

                    // Both parameters are passed by position in the order the procedure declares
                    // them.
                    _dBContext.ExecuteWithStoreProcedure("UpdateGRVOrderDocDetails " +
                                                         "@GRVDocDTData," +
                                                         "@GRVDocDTSerialData", grvDocDtParam, grvDocDtSerialParam);
                    _dBContext.Save();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private IEnumerable<SqlDataRecord> CreateSqlDataRecordsForGRVOrdrerDocDTUpdate(List<GRVOrderDocDTUpdateEntity> invTransferDocDtList)
        {
            // Four columns: order document id, line number, part number and put-away quantity.
            // They follow the same reuse-and-yield pattern as the transfer builders.
            SqlMetaData[] grvOrderDocDTTableType = new SqlMetaData[4];
            grvOrderDocDTTableType[0] = new SqlMetaData("OrdPGDocID", SqlDbType.NVarChar, 50);
            grvOrderDocDTTableType[1] = new SqlMetaData("LineNo", SqlDbType.Int);
            grvOrderDocDTTableType[2] = new SqlMetaData("PartNumber", SqlDbType.NVarChar, 50);
            grvOrderDocDTTableType[3] = new SqlMetaData("PutAwayQty", SqlDbType.Money);
            SqlDataRecord lineRow = new SqlDataRecord(grvOrderDocDTTableType);

            foreach (var grvOrderDocDTUpdateEntity in invTransferDocDtList)
            {
                lineRow.SetSqlString(0, grvOrderDocDTUpdateEntity.OrdPGDocID);
                lineRow.SetSqlInt32(1, grvOrderDocDTUpdateEntity.LineNumber);
                lineRow.SetSqlString(2, grvOrderDocDTUpdateEntity.PartNumber);
                lineRow.SetSqlMoney(3, grvOrderDocDTUpdateEntity.PutAwayQty);
                yield return lineRow;
            }
        }

        private IEnumerable<SqlDataRecord> CreateSqlDataRecordsForGRVOrdrerDocDTSerialUpdate(List<SerialNumberUpdateEntity> invTransferDocDtList)
        {
            // Four columns for serial put-away rows; here SerialNumber is declared with 50
            // characters.
            SqlMetaData[] grvOrderSerialDocDTTableType = new SqlMetaData[4];
            grvOrderSerialDocDTTableType[0] = new SqlMetaData("OrdPGDocID", SqlDbType.NVarChar, 50);
            grvOrderSerialDocDTTableType[1] = new SqlMetaData("LineNo", SqlDbType.Int);
            grvOrderSerialDocDTTableType[2] = new SqlMetaData("SerialNumber", SqlDbType.NVarChar, 50);
            grvOrderSerialDocDTTableType[3] = new SqlMetaData("PutAwayQty", SqlDbType.Money);
            SqlDataRecord lineRow = new SqlDataRecord(grvOrderSerialDocDTTableType);

            foreach (var grvOrderDocDTUpdateEntity in invTransferDocDtList)
            {
                lineRow.SetSqlString(0, grvOrderDocDTUpdateEntity.OrdPGDocID);
                lineRow.SetSqlInt32(1, grvOrderDocDTUpdateEntity.LineNumber);
                lineRow.SetSqlString(2, grvOrderDocDTUpdateEntity.SerialNumber);
                lineRow.SetSqlMoney(3, grvOrderDocDTUpdateEntity.PutAwayQty);
                yield return lineRow;
            }
        }

        public InvEntity GetInventoryDataInvTransfer(InventoryDataEntity inventoryData)
        {
            try
            {
                _dBContext.ProcedureName = "GetInventoryDataInvTransfer";
                _dBContext.CreateParameters();
                // The same part value is sent as both the Part and the BarCode parameters.
                _dBContext.AddParameters("Part", inventoryData.Part);
                _dBContext.AddParameters("BarCode", inventoryData.Part);
                _dBContext.AddParameters("LocNameFrom", inventoryData.LocNameFrom);
                _dBContext.AddParameters("LocNameto", inventoryData.LocNameTo);
                // A null unit is sent as DBNull instead of being left out.
                _dBContext.AddParameters("Unit", ((inventoryData.Unit) == null ? DBNull.Value : (object)inventoryData.Unit));
                return _dBContext.ExecWithStoreProcedure<InvEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public InvExtEntity GetInventoryExtData(string partNumber, string fromLocation)
        {
            try
            {
                // Extension data for a part at the source location; null when no row matches.
                _dBContext.ProcedureName = "GetInventoryExtData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Part", partNumber);
                _dBContext.AddParameters("LocNameFrom", fromLocation);
                return _dBContext.ExecWithStoreProcedure<InvExtEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).FirstOrDefault();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public InvSerialTypeEntity GetInvTransferSerialType(string partNumber)
        {
            try
            {
                // Serial type settings for a part; null when the part has none.
                _dBContext.ProcedureName = "GetInvTransferSerialType";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                return _dBContext.ExecWithStoreProcedure<InvSerialTypeEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).FirstOrDefault();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<WmsImportEntity> GetWmsImportData()
        {
            try
            {
                // A scope is opened and then disposed on return without Complete being called.
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetWmsImportData";
                    _dBContext.CreateParameters();
                    return _dBContext.ExecWithStoreProcedure<WmsImportEntity>(_dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray());
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        public tblInvTrfDoc GetInvTransferLoggedUserData(string DocID)
        {
            try
            {
                // The result is mapped directly onto the tblInvTrfDoc table entity; null when no
                // row matches.
                _dBContext.ProcedureName = "GetInvTransferLoggedUserData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocID", DocID);
                return _dBContext.ExecWithStoreProcedure<tblInvTrfDoc>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<InvTransferDocDTEntity> GetInvTransCopyData(int SelectedIndex, string LocName, DateTime Start, DateTime End, string Searchtext)
        {
            try
            {
                // Source list for copying a transfer, filtered by selection index, location, date
                // range and search text.
                _dBContext.ProcedureName = "GetInvTransCopyData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SelectedIndex", SelectedIndex);
                // Empty or null location and search text are sent as DBNull.
                _dBContext.AddParameters("LocName", (!string.IsNullOrEmpty(LocName) ? LocName : (object)DBNull.Value));
                _dBContext.AddParameters("Start", Start);
                _dBContext.AddParameters("End", End);
                _dBContext.AddParameters("Searchtext", (!string.IsNullOrEmpty(Searchtext) ? Searchtext : (object)DBNull.Value));
                return _dBContext.ExecWithStoreProcedure<InvTransferDocDTEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<SOLinesEntity> GetSOClearBTO(string DocNumber)
        {
            try
            {
                // Sales-order lines linked to the given document, copied into a list.
                _dBContext.ProcedureName = "GetSOClearBTO";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", DocNumber);
                return _dBContext.ExecWithStoreProcedure<SOLinesEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool GetIsInvTrfDocCleared(string TrfDocID)
        {
            try
            {
                // Cleared flag of a transfer document.
                _dBContext.ProcedureName = "GetIsInvTrfDocCleared";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("TrfDocID", TrfDocID);
                // false when no row matches.
                return _dBContext.ExecWithStoreProcedure<bool>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string UpdateSOlinesToInvTrfOrdDocDT(string Doc, decimal QtyRemaining, int LineNo)
        {
            try
            {
                // Writes the remaining quantity for one line of the transfer order document.
                _dBContext.ProcedureName = "UpdateSOlinesToInvTrfOrdDocDT";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Doc", Doc);
                _dBContext.AddParameters("QtyRemaining", QtyRemaining);
                _dBContext.AddParameters("LineNo", LineNo);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();

                // Returns "Done" only after a successful save; any failure throws, so the string
                // never carries an error.
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string SetSOtoInvTrfOrdDoc(string DocNumber, string TrfDocID, string User, DateTime Date)
        {
            try
            {
                // Links a sales order to a transfer order document, with user and date.
                _dBContext.ProcedureName = "SetSOtoInvTrfOrdDoc";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", DocNumber);
                _dBContext.AddParameters("TrfDocID", TrfDocID);
                _dBContext.AddParameters("User", User);
                _dBContext.AddParameters("Date", Date);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();

                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        public string SetInvTrfDoc(string TrfDocID, string TrfRecDocID, bool IsCleared)
        {
            try
            {
                // Records the receipt document id and cleared flag on a transfer document.
                _dBContext.ProcedureName = "SetInvTrfDoc";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("TrfDocID", TrfDocID);
                _dBContext.AddParameters("TrfRecDocID", TrfRecDocID);
                _dBContext.AddParameters("IsCleared", IsCleared);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();

                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public DataTable GetInvTrfDocData(string DocID)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvTrfDocData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocNumber", DocID);
                // The DataTable readers pass the procedure name and the parameter collection
                // itself rather than GetExecuteSqlCommand and an array.
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public DataTable GetInvTrfDocDTSerialData(string DocID)
        {
            try
            {
                // Serial rows of a document as a DataTable.
                _dBContext.ProcedureName = "GetInvTrfDocDTSerialData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocNumber", DocID);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public DataTable GetInventoryDataList(string DocID, string LocName)
        {
            try
            {
                // Inventory rows for a document, filtered by a location criterion.
                _dBContext.ProcedureName = "GetInventoryDataList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocNumber", DocID);
                _dBContext.AddParameters("SQLocationCriteria", LocName);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public DataTable GetInventoryTrfDocData(string DocID)
        {
            try
            {
                // Header and line data as a DataTable from a second procedure, distinct from
                // GetInvTrfDocData.
                _dBContext.ProcedureName = "GetInventoryTrfDocData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocNumber", DocID);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public DataTable GetInventoryTrfDocDataSerial(string DocID)
        {
            try
            {
                // Serial data for the same document from its own procedure.
                _dBContext.ProcedureName = "GetInventoryTrfDocDataSerial";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocNumber", DocID);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public InvExtEntity GetInventoryExtDataList(string LocName, string PartNum)
        {
            try
            {
                // Extension row for one part at one location; null when absent.
                _dBContext.ProcedureName = "GetInventoryExtDataList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrLocName", LocName);
                _dBContext.AddParameters("SQstrPartNumber", PartNum);
                return _dBContext.ExecWithStoreProcedure<InvExtEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// GetInventoryExtBinData
        /// </summary>
        /// <param name="LocName"></param>
        /// <param name="PartNum"></param>
        /// <returns></returns>
        public InvExtBinEntity GetInventoryExtBinData(string LocName, string PartNum, string BinCode)
        {
            try
            {
                // Bin-level extension row for a part, location and bin code.
                _dBContext.ProcedureName = "GetInventoryExtBinData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrLocationName", LocName);
                _dBContext.AddParameters("SQstrPartNumber", PartNum);
                _dBContext.AddParameters("SQBinCode", BinCode);
                return _dBContext.ExecWithStoreProcedure<InvExtBinEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// GetInvPartNumberCount
        /// </summary>
        /// <param name="LocName"></param>
        /// <param name="PartNum"></param>
        /// <param name="BarCode"></param>
        /// <returns></returns>
        public int GetInvPartNumberCount(string LocName, string PartNum, string BarCode)
        {
            try
            {

                // Number of matching inventory rows, searching by part number or bar code at a
                // location.
                _dBContext.ProcedureName = "GetInvPartNumberCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQLocName", LocName);
                _dBContext.AddParameters("SQPart", PartNum);
                _dBContext.AddParameters("SQBarCode", BarCode);
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// GetInvExtBin
        /// </summary>
        /// <param name="LocName"></param>
        /// <param name="PartNum"></param>
        /// <returns></returns>
        public InvBinExtEntity GetInvExtBin(string LocName, string PartNum)
        {
            try
            {
                // Bin extension row for a part at a location; null when absent.
                _dBContext.ProcedureName = "GetInvExtBin";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQLocName", LocName);
                _dBContext.AddParameters("SQPart", PartNum);
                return _dBContext.ExecWithStoreProcedure<InvBinExtEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public InvBinExtEntity GetInvExtBinDataByBinLocName(string LocName, string PartNum, string BinLocName)
        {
            try
            {
                // Same as GetInvExtBin, but with the bin narrowed by its location name.
                _dBContext.ProcedureName = "GetInvExtBinDataByBinLocName";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQLocName", LocName);
                _dBContext.AddParameters("SQPart", PartNum);
                _dBContext.AddParameters("SQBinLocName", BinLocName);
                return _dBContext.ExecWithStoreProcedure<InvBinExtEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// GetInvSerialTypeDataByPartNum
        /// </summary>
        /// <param name="PartNum"></param>
        /// <returns></returns>
        public InvSerialTypeEntity GetInvSerialTypeDataByPartNum(string PartNum)
        {
            try
            {
                // Serial type row for a part.
                _dBContext.ProcedureName = "GetInvSerialTypeDataByPartNum";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQPart", PartNum);
                return _dBContext.ExecWithStoreProcedure<InvSerialTypeEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        public InvSerialTypeEntity GetInvSerialTypesDataList(string PartNum)
        {
            try
            {
                // Calls the adjustments serial-type procedure, with a differently named parameter
                // from GetInvSerialTypeDataByPartNum.
                _dBContext.ProcedureName = "GetInvAdjustmentsSerialTypeData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", PartNum);
                return _dBContext.ExecWithStoreProcedure<InvSerialTypeEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// GetInvLocBinSec
        /// </summary>
        /// <param name="LocName"></param>
        /// <param name="BinLocCode"></param>
        /// <returns></returns>
        public int GetInvLocBinSec(string LocName, string BinLocCode)
        {
            try
            {
                // Bin security value for a location and bin code; 0 when no row matches.
                _dBContext.ProcedureName = "GetInvLocBinSec";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQLocName", LocName);
                _dBContext.AddParameters("SQBinLocCode", BinLocCode);
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public int GetInvLocBinSecByUserName(string LocName, string BinLocCode, string UserName)
        {
            try
            {
                // Same as GetInvLocBinSec, narrowed to one user.
                _dBContext.ProcedureName = "GetInvLocBinSecByUserName";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQLocName", LocName);
                _dBContext.AddParameters("SQBinLocCode", BinLocCode);
                _dBContext.AddParameters("SQUserID", UserName);
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// GetNegInvValue
        /// </summary>
        /// <returns></returns>
        public bool GetNegInvValue()
        {
            try
            {
                // The negative-inventory setting, called with no parameters; false when no row
                // matches.
                _dBContext.ProcedureName = "GetNegInvValue";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<bool>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// GetInventorySerialExtList
        /// </summary>
        /// <param name="PartNumber"></param>
        /// <param name="SerialNumber"></param>
        /// <returns></returns>
        public InvSerialExtEntity GetInventorySerialExtList(string PartNumber, string SerialNumber)
        {
            try
            {
                // Serial extension row. RecordInvTransfer checks its status and location on branch
                // receipts; null when absent.
                _dBContext.ProcedureName = "GetInventorySerialExtList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrPartNumber", PartNumber);
                _dBContext.AddParameters("SQstrSerialNumber", SerialNumber);
                return _dBContext.ExecWithStoreProcedure<InvSerialExtEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// GetLotNumberCount
        /// </summary>
        /// <param name="PartNumber"></param>
        /// <param name="LotNumber"></param>
        /// <param name="LocName"></param>
        /// <returns></returns>
        public int GetLotNumberCount(string PartNumber, string LotNumber, string LocName, long BinId)
        {
            try
            {
                // Count of lot rows at a part, lot, location and bin. RecordInvTransfer uses it to
                // choose between update and insert at the destination.
                _dBContext.ProcedureName = "GetLotNumberCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQPartNumber", PartNumber);
                _dBContext.AddParameters("SQLotNumber", LotNumber);
                _dBContext.AddParameters("SQLocName", LocName);
                _dBContext.AddParameters("SQlngBinId", BinId);
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// GetSerialNumberCount
        /// </summary>
        /// <param name="PartNumber"></param>
        /// <param name="SerialNumber"></param>
        /// <returns></returns>
        public int GetSerialNumberCount(string PartNumber, string SerialNumber)
        {
            try
            {
                // Count of serial rows by part and serial only, with no location filter.
                _dBContext.ProcedureName = "GetSerialNumberCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQPartNumber", PartNumber);
                _dBContext.AddParameters("SQSerialNumber", SerialNumber);
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void UpdateXMLRXNumber(long InvTransRXNumber)
        {
            try
            {
                // Stores the RX sequence number that was just used.
                _dBContext.ProcedureName = "UpdateXMLRXNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQInvTransRXNumber", InvTransRXNumber);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void UpdateInvTrfDoc(string FileName, string DocId)
        {
            try
            {
                // Stores the RX file name on the transfer header.
                _dBContext.ProcedureName = "UpdateInvTrfDoc";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrFileName", FileName);
                _dBContext.AddParameters("SQstrTrfDocID", DocId);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public int GetInvTrfDocDTBinIdCount(string DocId)
        {
            try
            {
                // Returns the constant 1 without reading DocId, so RecordInvTransfer's RX branch
                // is decided by _isManPromtekRead alone.
                return 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public int GetMaxXMLRXNumber()
        {
            try
            {
                // The integer from ExecuteWithStoreProc is returned as is. RecordInvTransfer uses
                // it directly as the RX number, without adding one.
                _dBContext.ProcedureName = "GetMaxXMLRXNumber";
                _dBContext.CreateParameters();
                return
                    _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public InvLotExtEntity GetInvLotExtQty(string PartNumber, string LotNumber, string LocName, long BinId)
        {
            try
            {
                // Lot extension row with its quantity; null when absent. RecordInvTransfer's final
                // check reads its Quantity.
                _dBContext.ProcedureName = "GetInvLotExtQty";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQPartNumber", PartNumber);
                _dBContext.AddParameters("SQLotNumber", LotNumber);
                _dBContext.AddParameters("SQLocName", LocName);
                _dBContext.AddParameters("SQlngBinId", BinId);
                return _dBContext.ExecWithStoreProcedure<InvLotExtEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void SaveInvTrfDocData(string strTrfDocID, long intTrfDocID, long InvTrackID, long JourID,
            DateTime SystemDate, DateTime JournalDate, string UserName, string FromLoc, string ToLoc,
            string Comment, decimal Total, int Dept, bool WarehouseTrf, DateTime? RequiredDate, string Account,
            bool Cleared, string TrfRecDocID, string InvTrfOrdDocID)
        {
            try
            {
                // Header insert used by RecordInvTransfer, with every column passed as a separate
                // parameter.
                _dBContext.ProcedureName = "SaveInvTrfDocData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrTrfDocID", strTrfDocID);
                _dBContext.AddParameters("SQintTrfDocID", intTrfDocID);
                _dBContext.AddParameters("SQlngInvTrackID", InvTrackID);
                _dBContext.AddParameters("SQlngJourID", JourID);
                _dBContext.AddParameters("SQdteSystemDate", SystemDate);
                _dBContext.AddParameters("SQdteJournalDate", JournalDate);
                _dBContext.AddParameters("SQstrUserName", UserName);
                _dBContext.AddParameters("SQstrFromLoc", FromLoc);
                _dBContext.AddParameters("SQstrToLoc", ToLoc);
                _dBContext.AddParameters("SQstrComment", Comment);
                _dBContext.AddParameters("SQdecTotal", Total);
                // A department below 1 is stored as NULL, so the 0 that RecordInvTransfer uses for
                // no department becomes NULL.
                _dBContext.AddParameters("SQintDept", ((Dept < 1) ? DBNull.Value : (object)Dept));
                _dBContext.AddParameters("SQbitWarehouseTrf", WarehouseTrf);
                // Required date, account, receipt document id and order document id are each sent
                // as DBNull when null.
                _dBContext.AddParameters("SQdteRequiredDate", (RequiredDate == null ? DBNull.Value : (object)RequiredDate));
                _dBContext.AddParameters("SQintAccount", (Account == null ? DBNull.Value : (object)Account));
                _dBContext.AddParameters("SQbitCleared", Cleared);
                _dBContext.AddParameters("SQstrTrfRecDocID", (TrfRecDocID == null ? DBNull.Value : (object)TrfRecDocID));
                _dBContext.AddParameters("SQstrInvTrfOrdDocID", (InvTrfOrdDocID == null ? DBNull.Value : (object)InvTrfOrdDocID));
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
                _dBContext.Save();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void SaveInvTrfDocDTData(string AdjDocID, int LineNo, string PartNumber, decimal Qty, decimal UnitCost,
            decimal Amount, long FromBinID, long ToBinID, string StockUnit, int BTOLineNo, string conversionType,
            decimal conversionFactor, string stockUnitDefault)
        {
            try
            {
                // One detail row. AdjDocID receives the transfer document number from
                // RecordInvTransfer.
                _dBContext.ProcedureName = "SaveInvTrfDocDTData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrAdjDocID", AdjDocID);
                _dBContext.AddParameters("SQintLineNo", LineNo);
                _dBContext.AddParameters("SQstrPartNumber", PartNumber);
                _dBContext.AddParameters("SQdecQty", Qty);
                _dBContext.AddParameters("SQdecUnitCost", UnitCost);
                _dBContext.AddParameters("SQdecAmount", Amount);
                _dBContext.AddParameters("SQlngFromBinID", FromBinID);
                _dBContext.AddParameters("SQlngToBinID", ToBinID);
                // A null or empty stock unit is sent as an empty string, not NULL.
                _dBContext.AddParameters("SQstrStockUnit", (string.IsNullOrEmpty(StockUnit) ? string.Empty : StockUnit));
                _dBContext.AddParameters("SQintBTOLineNo", BTOLineNo);
                _dBContext.AddParameters("SQstrConversionType", (conversionType == null ? DBNull.Value : (object)conversionType));
                // Convert.ToDecimal on a decimal returns the same value.
                _dBContext.AddParameters("SQdecConversionFactor", Convert.ToDecimal(conversionFactor));
                _dBContext.AddParameters("SQstrStockUnitDefault", (stockUnitDefault == null ? DBNull.Value : (object)stockUnitDefault));
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
                _dBContext.Save();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        public void SaveInvTrfDocDTSerialData(string DocID, int LineNo, string SerialNumber, decimal Qty,
            string Unit, bool IsExpiryDate, DateTime? ExpiryDate, int SerialLotType)
        {
            try
            {
                // One serial or lot row for a document line.
                _dBContext.ProcedureName = "SaveInvTrfDocDTSerialData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocID", DocID);
                _dBContext.AddParameters("SQintLineNo", LineNo);
                _dBContext.AddParameters("SQstrSerialNumber", SerialNumber);
                _dBContext.AddParameters("SQdecQty", Qty);
                _dBContext.AddParameters("SQstrUnit", Unit);
                _dBContext.AddParameters("SQbitExpiryDate", IsExpiryDate);
                // A missing expiry is sent as DBNull.
                _dBContext.AddParameters("SQdteExpiryDate", (ExpiryDate == null ? DBNull.Value : (object)ExpiryDate));
                _dBContext.AddParameters("SQintSerialLotType", SerialLotType);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
                _dBContext.Save();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void SaveFTPTracking(string Module, string Status,
           string FileName, string Desc, string UserName)
        {
            try
            {
                // FTP tracking row with a module code; RecordInvTransfer uses "RX".
                _dBContext.ProcedureName = "SaveFTPTracking";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQModule", Module);
                _dBContext.AddParameters("SQStatus", Status);
                _dBContext.AddParameters("SQFileName", FileName);
                _dBContext.AddParameters("SQDesc", Desc);
                _dBContext.AddParameters("SQUserName", UserName);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
                _dBContext.Save();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void UpdateInvLotExtData(string PartNumber, string LocationName, string LotNumber, decimal Qty, long BinId)
        {
            try
            {
                // Source-side lot change. RecordInvTransfer passes the negative lot quantity here.
                _dBContext.ProcedureName = "UpdateInvLotExtData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQdecQty", Qty);
                _dBContext.AddParameters("SQstrPartNumber", PartNumber);
                _dBContext.AddParameters("SQstrLotNumber", LotNumber);
                _dBContext.AddParameters("SQstrLocName", LocationName);
                _dBContext.AddParameters("SQlngBinId", BinId);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
                _dBContext.Save();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        public void UpdateInvLotExt(string PartNumber, string LocationName, string LotNumber, decimal Qty, long BinId, DateTime UpdatedDate, bool IsExpiryDate, DateTime? ExpiryDate)
        {
            try
            {
                // Destination-side lot update, with date and expiry details.
                _dBContext.ProcedureName = "UpdateInvLotExt";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQQty", Qty);
                _dBContext.AddParameters("SQUpdatedDate", UpdatedDate);
                _dBContext.AddParameters("SQbitExpiryDate", IsExpiryDate);
                _dBContext.AddParameters("SQdteExpiryDate", (ExpiryDate == null ? DBNull.Value : (object)ExpiryDate));
                _dBContext.AddParameters("SQPartNumber", PartNumber);
                _dBContext.AddParameters("SQLotNumber", LotNumber);
                _dBContext.AddParameters("SQLocName", LocationName);
                _dBContext.AddParameters("SQlngBinId", BinId);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
                _dBContext.Save();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void UpdateInvSerialExt(string PartNumber, string LocationName,
            string SerialNumber, decimal Qty, long BinId, DateTime UpdatedDate, string DocId, int Status)
        {
            try
            {
                // Serial extension update with quantity, status, document id and bin.
                _dBContext.ProcedureName = "UpdateInvSerialExt";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQQty", Qty);
                _dBContext.AddParameters("SQUpdatedDate", UpdatedDate);
                _dBContext.AddParameters("SQStatus", Status);
                _dBContext.AddParameters("SQDocID", DocId);
                _dBContext.AddParameters("SQPartNumber", PartNumber);
                _dBContext.AddParameters("SQSerialNumber", SerialNumber);
                _dBContext.AddParameters("SQLocName", LocationName);
                _dBContext.AddParameters("SQlngBinId", BinId);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
                _dBContext.Save();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void SaveInvLotExt(string PartNumber, string LocationName, string LotNumber, decimal Qty, long BinId, DateTime UpdatedDate, bool IsExpiryDate, DateTime? ExpiryDate)
        {
            try
            {
                // Inserts a lot row at the destination when GetLotNumberCount found none.
                _dBContext.ProcedureName = "SaveInvLotExt";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQQty", Qty);
                _dBContext.AddParameters("SQUpdatedDate", UpdatedDate);
                _dBContext.AddParameters("SQbitExpiryDate", IsExpiryDate);
                _dBContext.AddParameters("SQdteExpiryDate", (ExpiryDate == null ? DBNull.Value : (object)ExpiryDate));
                _dBContext.AddParameters("SQPartNumber", PartNumber);
                _dBContext.AddParameters("SQLotNumber", LotNumber);
                _dBContext.AddParameters("SQLocName", LocationName);
                _dBContext.AddParameters("SQlngBinId", BinId);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
                _dBContext.Save();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void SaveInvSerialExtData(string PartNumber, string LocationName,
            string SerialNumber, decimal Qty, long BinId, DateTime UpdatedDate, int Status, string DocId, bool IsDimensionExist, string Dimension)
        {
            try
            {
                // Inserts a serial row with its dimension data when GetSerialNumberCount found
                // none.
                _dBContext.ProcedureName = "SaveInvSerialExtData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQQty", Qty);
                _dBContext.AddParameters("SQUpdatedDate", UpdatedDate);
                _dBContext.AddParameters("SQStatus", Status);
                _dBContext.AddParameters("SQDocID", DocId);
                _dBContext.AddParameters("SQPartNumber", PartNumber);
                _dBContext.AddParameters("SQSerialNumber", SerialNumber);
                _dBContext.AddParameters("SQLocName", LocationName);
                _dBContext.AddParameters("SQlngBinId", BinId);
                _dBContext.AddParameters("SQDimensionExist", IsDimensionExist);
                _dBContext.AddParameters("SQDimension", Dimension);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
                _dBContext.Save();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        public void UpdateInvSerialExtData(string PartNumber, string LocationName,
            string SerialNumber, decimal Qty, long BinId, string DocId, int Status)
        {
            try
            {
                // Source-side serial update. RecordInvTransfer passes quantity 0 and sold status.
                _dBContext.ProcedureName = "UpdateInvSerialExtData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQdecQty", Qty);
                _dBContext.AddParameters("SQstrPartNumber", PartNumber);
                _dBContext.AddParameters("SQstrSerialNumber", SerialNumber);
                _dBContext.AddParameters("SQstrLocName", LocationName);
                _dBContext.AddParameters("SQlngBinId", BinId);
                _dBContext.AddParameters("SQstrDocID", DocId);
                _dBContext.AddParameters("SQintStatus", Status);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
                _dBContext.Save();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void SaveSerialNumberTracking(string PartNumber, int LineNo, int Type, DateTime UpdatedDate, string SerialNumber, string UserName, decimal Qty, bool IsExpiryDate, DateTime? ExpiryDate, long BinID, int Status, string Location, string DocID)
        {
            try
            {
                // One serial tracking row. RecordInvTransfer passes the zero-based line index as
                // LineNo.
                _dBContext.ProcedureName = "SaveSerialNumberTracking";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrPartNumber", PartNumber);
                _dBContext.AddParameters("SQstrSerialNumber", SerialNumber);
                _dBContext.AddParameters("SQstrUserName", UserName);
                _dBContext.AddParameters("SQdteUpdatedDate", UpdatedDate);
                _dBContext.AddParameters("SQintType", Type);
                _dBContext.AddParameters("SQstrDocID", DocID);
                _dBContext.AddParameters("SQintLineNo", LineNo);
                _dBContext.AddParameters("SQdecQty", Qty);
                _dBContext.AddParameters("SQstrLocation", Location);
                _dBContext.AddParameters("SQintStatus", Status);
                _dBContext.AddParameters("SQbitExpiryDate", IsExpiryDate);
                _dBContext.AddParameters("SQdteExpiryDate", (ExpiryDate == null ? DBNull.Value : (object)ExpiryDate));
                _dBContext.AddParameters("SQlngBinID", BinID);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
                _dBContext.Save();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public int GetInvCount(string PartNumber)
        {
            try
            {
                // Number of tblInv rows with exactly this part number.
                return _dBContext.Repository<tblInv>().Table().Where(a => a.strPartNumber == PartNumber).Count();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<DocumentEntity> DocumentSearch(DocumentEntity documentEntity, string DocNum = "")
        {
            try
            {
                // The scope uses the default Required option. The DocumentSave call inside it
                // opens its own Required scope, which joins this one.
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "prDocuments_Search";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("lngDocumentID", documentEntity.DocumentID ?? (object)DBNull.Value);
                    _dBContext.AddParameters("strDocumentNumber", documentEntity.DocumentNumber ?? (object)DBNull.Value);
                    _dBContext.AddParameters("strFileName", documentEntity.FileName ?? (object)DBNull.Value);
                    _dBContext.AddParameters("strDescription", documentEntity.Description ?? (object)DBNull.Value);
                    _dBContext.AddParameters("strExtension", documentEntity.Extension ?? (object)DBNull.Value);
                    // A null File is not sent as DBNull like the other fields; the object given
                    // for it is the SqlDbType.Binary enum value.
                    _dBContext.AddParameters("varFile", documentEntity.File ?? (object)System.Data.SqlDbType.Binary);
                    _dBContext.AddParameters("dteModified", documentEntity.Modified ?? (object)DBNull.Value);
                    _dBContext.AddParameters("strType", documentEntity.Type ?? (object)DBNull.Value);
                    _dBContext.AddParameters("intSize", documentEntity.Size ?? (object)DBNull.Value);
                    _dBContext.AddParameters("strUserName", documentEntity.UserName ?? (object)DBNull.Value);
                    _dBContext.AddParameters("bitEnc", documentEntity.IsEnc ?? (object)DBNull.Value);
                    _dBContext.AddParameters("intAttachOn", documentEntity.AttachOn ?? (object)DBNull.Value);
                    _dBContext.AddParameters("bitItemLine", (object)documentEntity.ItemLine ?? DBNull.Value);
                    _dBContext.AddParameters("bitPosted", (object)documentEntity.IsPosted ?? DBNull.Value);

                    var result = _dBContext.ExecWithStoreProcedure<DocumentEntity>(_dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray());

                    // The single & evaluates both sides. Documents are saved under DocNum whenever
                    // DocNum is non-empty and the procedure returned a sequence. DocumentSave also
                    // resets _dBContext's procedure and parameters.
                    if (result != null & !string.IsNullOrEmpty(DocNum))
                    {
                        documentEntity.DocumentNumber = DocNum;
                        DocumentSave(documentEntity);
                    }

                    // Completes the scope after the optional save, so the search and the re-save
                    // commit together.
                    scope.Complete();

                    return result;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string DocumentSave(DocumentEntity documentEntity)
        {
            try
            {
                // Saves one document attachment record. When called from DocumentSearch, this
                // scope joins the ambient one.
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "prDocuments_Save";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("lngDocumentID", documentEntity.DocumentID ?? (object)DBNull.Value);
                    _dBContext.AddParameters("strDocumentNumber", documentEntity.DocumentNumber ?? (object)DBNull.Value);
                    _dBContext.AddParameters("strFileName", documentEntity.FileName ?? (object)DBNull.Value);
                    _dBContext.AddParameters("strDescription", documentEntity.Description ?? (object)DBNull.Value);
                    _dBContext.AddParameters("strExtension", documentEntity.Extension ?? (object)DBNull.Value);
                    _dBContext.AddParameters("varFile", documentEntity.File ?? (object)System.Data.SqlDbType.Binary);
                    _dBContext.AddParameters("dteModified", documentEntity.Modified ?? (object)DBNull.Value);
                    _dBContext.AddParameters("strType", documentEntity.Type ?? (object)DBNull.Value);
                    _dBContext.AddParameters("intSize", documentEntity.Size ?? (object)DBNull.Value);
                    _dBContext.AddParameters("strUserName", documentEntity.UserName ?? (object)DBNull.Value);
                    _dBContext.AddParameters("bitEnc", documentEntity.IsEnc ?? (object)DBNull.Value);
                    _dBContext.AddParameters("intAttachOn", documentEntity.AttachOn ?? (object)DBNull.Value);
                    _dBContext.AddParameters("bitItemLine", (object)documentEntity.ItemLine ?? DBNull.Value);
                    _dBContext.AddParameters("intLineNo", (object)documentEntity.LineNo ?? DBNull.Value);
                    _dBContext.AddParameters("bitPosted", (object)documentEntity.IsPosted ?? DBNull.Value);

                    _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray());

                    // Save follows ExecuteWithStoreProc, and the method returns "done" only when
                    // both succeed.
                    _dBContext.Save();

                    scope.Complete();

                    return "done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region private methods

        public string GetSafeDeliveryAdvice()
        {
            // The service is built outside the try block, so only the DeliveryAdvice read is
            // protected.
            LinkedAccountForSetUpGLService linkedAccountForSetUpGLService1 = new LinkedAccountForSetUpGLService(mSysVariablesdteCurrentYearBegan);
            try
            {
                return linkedAccountForSetUpGLService1.DeliveryAdvice;
            }
            catch (LinkedAccountsNotSetupException)
            {
                // When linked accounts are not set up, the result is an empty string instead of an
                // exception.
                return string.Empty;
            }
        }

        public InvTransferDocDTEntity RecordInvTransfer(InvTransferDocDTEntity invTransferDocDTEntityForresult, DateTime BuildDate, ObservableCollection<InvTransferDocDTEntity> InvTransferDocDTEntities, string SelectedFromLocation, string SelectedToLocation, int TransType, int BranchTransferReceipt, int BranchTransfer, bool IsGoodsInTransitChecked, string DocNumber, GLEntryHelperEntity gLEntryHelper, string GoodsInTransit, string SelectedDepartment, ObservableCollection<string> DepartmentList, string Comment, bool PL_DepartmentsEnabled, bool PL_NonIntegratedStock, long NextDocNumber, decimal Total, DateTime RequiredDate, bool _isFromBTOToBT, string DocToConvert, string _tempGuid, bool _isManPromtekRead, string CompCode)
        {
            try
            {
                // ReadCommitted isolation and a 15-minute timeout, unlike the default scope used
                // by ProcessInvTransferTransaction. Every procedure call below, including each
                // per-row save, takes part in this one transaction.
                TransactionOptions _transOptions = new TransactionOptions();
                _transOptions.IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted;
                _transOptions.Timeout = new TimeSpan(0, 15, 0);
                // Reused across lines; each line sets it to its own factor, or 1, before use.
                decimal tempConversionFactor = 0;
                using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required, _transOptions))
                {
                    InvEntry invEntries = new InvEntry(InvEntryTypeEnum.Adjustments, BuildDate, false, eTIMSStockType.INVwpInvTransfer);
                    // Three movement shapes: a branch transfer with goods in transit posts only
                    // the outgoing side, a branch receipt posts only the incoming side, and
                    // anything else posts both sides, as InsertData does. BranchTransfer and
                    // BranchTransferReceipt are codes supplied by the caller and compared with
                    // TransType.
                    if (TransType == BranchTransfer && IsGoodsInTransitChecked)
                    {
                        for (int i = 0; i < InvTransferDocDTEntities.Count; i++)
                        {
                            // Inventory entry line numbers are 1-based grid positions, not the
                            // lines' own LineNumber values.
                            int lineNumber = i + 1;
                            // A conversion factor of 0 is treated as 1, so the quantity passes
                            // through unchanged.
                            if (InvTransferDocDTEntities[i].ConversionFactor == 0)
                            {
                                tempConversionFactor = 1;
                            }
                            else
                            {
                                tempConversionFactor = InvTransferDocDTEntities[i].ConversionFactor;
                            }

                            decimal finalFactoryRate = tempConversionFactor;
                            decimal finalQty = 0;

                            // Example: Qty 10 with "Divide" and factor 4 gives a rate of 0.25 and
                            // a quantity of 2.5. Factor 3 gives a rate rounded to 0.3333 before
                            // multiplying, so the quantity is 3.333. Any other ConversionType
                            // multiplies: factor 12 gives 120. The string comparison is
                            // case-sensitive.
                            if (InvTransferDocDTEntities[i].ConversionType == "Divide")
                            {
                                finalFactoryRate = Math.Round((1 / tempConversionFactor), 4);
                            }
                            // The product is rounded to four places. Amount is never converted;
                            // only the quantity changes unit.
                            finalQty = Math.Round(Convert.ToDecimal(InvTransferDocDTEntities[i].Qty * finalFactoryRate), 4);

                            //Output From Location
                            invEntries.Add(InvTransferDocDTEntities[i].PartNumber, SelectedFromLocation, finalQty * (-1), lineNumber, true, InvTransferDocDTEntities[i].Amount * (-1), 0, 0, false, 0, 0, false, 0, false, false, false, false, false);
                            // The bin entry uses the same converted negative quantity and the
                            // source bin.
                            invEntries.AddBinEntries(InvTransferDocDTEntities[i].PartNumber, SelectedFromLocation, (finalQty * (-1)), lineNumber, InvTransferDocDTEntities[i].FromBinId, false);
                        }
                    }
                    else if (TransType == BranchTransferReceipt)
                    {
                        //Input at To Location
                        for (int i = 0; i < InvTransferDocDTEntities.Count; i++)
                        {
                            // Receipt lines are numbered from 1 in grid order.
                            int lineNumber = i + 1;

                            if (InvTransferDocDTEntities[i].ConversionFactor == 0)
                            {
                                tempConversionFactor = 1;
                            }
                            else
                            {
                                tempConversionFactor = InvTransferDocDTEntities[i].ConversionFactor;
                            }

                            decimal finalFactoryRate = tempConversionFactor;
                            decimal finalQty = 0;

                            if (InvTransferDocDTEntities[i].ConversionType == "Divide")
                            {
                                finalFactoryRate = Math.Round((1 / tempConversionFactor), 4);
                            }
                            // Same conversion as the outgoing branch, applied to the incoming
                            // quantity.
                            finalQty = Math.Round(Convert.ToDecimal(InvTransferDocDTEntities[i].Qty * finalFactoryRate), 4);

                            //Input At To Location
                            invEntries.Add(InvTransferDocDTEntities[i].PartNumber, SelectedToLocation, finalQty, lineNumber, true, InvTransferDocDTEntities[i].Amount, 0, 0, false, 0, 0, false, 0, false, false, false, false, false);
                            invEntries.AddBinEntries(InvTransferDocDTEntities[i].PartNumber, SelectedToLocation, finalQty, lineNumber, InvTransferDocDTEntities[i].ToBinId, false);
                        }
                    }
                    else
                    {
                        // Plain and bin transfers both fall into this branch.
                        for (int i = 0; i < InvTransferDocDTEntities.Count; i++)
                        {
                            int lineNumber = i + 1;

                            if (InvTransferDocDTEntities[i].ConversionFactor == 0)
                            {
                                tempConversionFactor = 1;
                            }
                            else
                            {
                                tempConversionFactor = InvTransferDocDTEntities[i].ConversionFactor;
                            }

                            decimal finalFactoryRate = tempConversionFactor;
                            decimal finalQty = 0;

                            if (InvTransferDocDTEntities[i].ConversionType == "Divide")
                            {
                                finalFactoryRate = Math.Round((1 / tempConversionFactor), 4);
                            }
                            // The converted quantity is used for all four entries of the line
                            // below.
                            finalQty = Math.Round(Convert.ToDecimal(InvTransferDocDTEntities[i].Qty * finalFactoryRate), 4);

                            //OUT
                            invEntries.Add(InvTransferDocDTEntities[i].PartNumber, SelectedFromLocation, finalQty * (-1), lineNumber, true, InvTransferDocDTEntities[i].Amount * (-1), 0, 0, false, 0, 0, false, 0, false, false, false, false, false);
                            //IN
                            invEntries.Add(InvTransferDocDTEntities[i].PartNumber, SelectedToLocation, finalQty, lineNumber, true, InvTransferDocDTEntities[i].Amount, 0, 0, false, 0, 0, false, 0, false, false, false, false, false);
                            //HH3 bins

                            invEntries.AddBinEntries(InvTransferDocDTEntities[i].PartNumber, SelectedFromLocation, (finalQty * (-1)), lineNumber, InvTransferDocDTEntities[i].FromBinId, false);
                            invEntries.AddBinEntries(InvTransferDocDTEntities[i].PartNumber, SelectedToLocation, finalQty, lineNumber, InvTransferDocDTEntities[i].ToBinId, false);
                        }
                    }
                    // Fixes the queued entries so the journal code can read Entries, the add and
                    // remove lists, and InvTrackingID.
                    invEntries.CommitJournal(false, false, true, false);

                    int int_RecDept = 0;
                    long lngJournalID = 0;

                    // The single | evaluates both sides. Department is 0 when the selected text is
                    // the list's first entry or when departments are disabled.
                    if (DepartmentList.IndexOf(SelectedDepartment) == 0 | !PL_DepartmentsEnabled)
                    {
                        int_RecDept = 0;
                    }
                    else
                    {
                        // The department number is parsed from the first four characters of the
                        // selected text; for example, "0012 …" gives 12. Fewer than four
                        // characters, or non-digits, throw and roll back the scope.
                        int_RecDept = Convert.ToInt32(SelectedDepartment.Substring(0, 4));
                    }

                    //NonIntegratedStock
                    if (!PL_NonIntegratedStock)
                    {
                        // Only integrated stock posts a journal. With non-integrated stock,
                        // lngJournalID stays 0 and that 0 is saved on the header and passed to
                        // uCommitInvTrans.
                        GLEntry gLEntry = new GLEntry(BuildDate, gLEntryHelper.CurrencyCode, 1, false, gLEntryHelper.CurrentUser);
                        gLEntry.CallingModule = GLEntry.JournalModule.aecjm_InventoryAndServices;
                        gLEntry.BankReconTransType = GLEntry.BankReconTransTransactionTypes.Misc;
                        // BankReconType is Inventory here, while GLJournalEntry uses Vendor.
                        gLEntry.BankReconType = GLEntry.BankReconTransModuleTypes.Inventory;
                        gLEntry.CustVendGenInvID = Convert.ToString(invEntries.InvTrackingID);
                        gLEntry.EntryType = GLEntry.JournalEntryType.aecjet_InventoryAdjustments;
                        gLEntry.PayType = GLEntry.JournalEntryPayType.Unclassifed;
                        gLEntry.Comment = Comment;
                        gLEntry.Source = DocNumber;

                        // Both in-transit shapes move value through the GoodsInTransit account
                        // instead of posting asset lines from the entries.
                        if ((TransType == BranchTransfer && IsGoodsInTransitChecked) || TransType == BranchTransferReceipt)
                        {
                            if (TransType == BranchTransfer)
                            {
                                // Outgoing: each removed entry debits GoodsInTransit by
                                // SpecifiedValue (isCredit false) and credits its asset account by
                                // AmountAsset.
                                for (int j = 0; j <= invEntries.RemoveEntriesCount - 1; j++)
                                {
                                    gLEntry.AddEntry(GoodsInTransit, invEntries._removingEntries[j].SpecifiedValue, false, DocNumber, int_RecDept);
                                    gLEntry.AddEntry(invEntries._removingEntries[j].AssetAccount, invEntries._removingEntries[j].AmountAsset, true, DocNumber, int_RecDept);
                                }
                            }
                            else
                            {
                                // Receipt: each added entry credits GoodsInTransit and debits its
                                // asset account, which reverses the outgoing pair.
                                for (int j = 0; j < invEntries.AddEntriesCount; j++)
                                {
                                    gLEntry.AddEntry(GoodsInTransit, invEntries._addingEntries[j].SpecifiedValue, true, DocNumber, int_RecDept);
                                    gLEntry.AddEntry(invEntries._addingEntries[j].AssetAccount, invEntries._addingEntries[j].AmountAsset, false, DocNumber, int_RecDept);
                                }
                            }
                            // Revenue, expense and variance lines for every entry. In this branch,
                            // asset lines come only from the transit pairs above.
                            for (int k = 0; k < invEntries.EntriesCount; k++)
                            {
                                gLEntry.AddEntry(invEntries.Entries(k).RevenueAccount, invEntries.Entries(k).AmountRevenue, invEntries.Entries(k).AmountRevenueIsCredit, DocNumber, int_RecDept);
                                gLEntry.AddEntry(invEntries.Entries(k).ExpenseAccount, invEntries.Entries(k).AmountExp, invEntries.Entries(k).AmountExpIsCredit, DocNumber, int_RecDept);
                                gLEntry.AddEntry(invEntries.Entries(k).VarianceAccount, invEntries.Entries(k).AmountVariance, invEntries.Entries(k).AmountVarianceIsCredit, DocNumber, int_RecDept);
                            }
                            LinkedAccountForSetUpGLService linkedAccountForSetUpGLService = new LinkedAccountForSetUpGLService(mSysVariablesdteCurrentYearBegan);
                            // The journal is committed only when GetAllAccounts returns true. The
                            // journal number is read after this block either way.
                            if (linkedAccountForSetUpGLService.GetAllAccounts())
                            {
                                // Current-year earnings and retained earnings come from the
                                // GLHelper of the result entity supplied by the caller, not from
                                // this lookup.
                                GLEntryHelperEntity lGLEntryHelper = new GLEntryHelperEntity
                                {
                                    LinkedAcctTrans_CurrentEarnings = linkedAccountForSetUpGLService.CurrentEarnings,
                                    LinkedAcctTrans_DeliveryAdvice = linkedAccountForSetUpGLService.DeliveryAdvice,
                                    LinkedAcctCY_CurrentEarnings = invTransferDocDTEntityForresult.GLHelper.LinkedAcctCY_CurrentEarnings,
                                    LinkedAcctCY_RetainedEarnings = invTransferDocDTEntityForresult.GLHelper.LinkedAcctCY_RetainedEarnings
                                };
                                // Currency exchange is set only when the lookup found an account;
                                // otherwise the helper keeps its default.
                                if (linkedAccountForSetUpGLService.CurrencyExchange != null)
                                {
                                    lGLEntryHelper.LinkedAcctTrans_CurrencyExchange = linkedAccountForSetUpGLService.CurrencyExchange;
                                }

                                gLEntry.uCommit(lGLEntryHelper, false, false);
                            }
                        }
                        else
                        {
                            // Plain transfers post all four lines per entry: revenue, expense,
                            // variance and asset.
                            for (int k = 0; k <= invEntries.EntriesCount - 1; k++)
                            {
                                gLEntry.AddEntry(invEntries.Entries(k).RevenueAccount, invEntries.Entries(k).AmountRevenue, invEntries.Entries(k).AmountRevenueIsCredit, DocNumber, int_RecDept);
                                gLEntry.AddEntry(invEntries.Entries(k).ExpenseAccount, invEntries.Entries(k).AmountExp, invEntries.Entries(k).AmountExpIsCredit, DocNumber, int_RecDept);
                                gLEntry.AddEntry(invEntries.Entries(k).VarianceAccount, invEntries.Entries(k).AmountVariance, invEntries.Entries(k).AmountVarianceIsCredit, DocNumber, int_RecDept);
                                gLEntry.AddEntry(invEntries.Entries(k).AssetAccount, invEntries.Entries(k).AmountAsset, invEntries.Entries(k).AmountAssetIsCredit, DocNumber, int_RecDept);
                            }
                            LinkedAccountForSetUpGLService linkedAccountForSetUpGLService = new LinkedAccountForSetUpGLService(mSysVariablesdteCurrentYearBegan);
                            if (linkedAccountForSetUpGLService.GetAllAccounts())
                            {
                                // Both the transaction-side and current-year earnings fields take
                                // the same account from this lookup.
                                GLEntryHelperEntity lGLEntryHelper = new GLEntryHelperEntity
                                {
                                    LinkedAcctTrans_CurrentEarnings = linkedAccountForSetUpGLService.CurrentEarnings,
                                    LinkedAcctCY_CurrentEarnings = linkedAccountForSetUpGLService.CurrentEarnings,
                                    LinkedAcctCY_RetainedEarnings = linkedAccountForSetUpGLService.RetainedEarnings
                                };
                                if (linkedAccountForSetUpGLService.CurrencyExchange != null)
                                {
                                    lGLEntryHelper.LinkedAcctTrans_CurrencyExchange = linkedAccountForSetUpGLService.CurrencyExchange;
                                }
                                // GetSafeDeliveryAdvice is called twice, and each call builds a
                                // fresh LinkedAccountForSetUpGLService. An empty or whitespace
                                // result is stored as an empty string.
                                if (!string.IsNullOrWhiteSpace(GetSafeDeliveryAdvice()))
                                {
                                    lGLEntryHelper.LinkedAcctTrans_DeliveryAdvice = GetSafeDeliveryAdvice();
                                }
                                else
                                {
                                    lGLEntryHelper.LinkedAcctTrans_DeliveryAdvice = string.Empty;
                                }
                                gLEntry.uCommit(lGLEntryHelper, false, false);
                            }
                        }
                        // Read after the branch that may have committed, so it is the committed
                        // journal's number when uCommit ran.
                        lngJournalID = gLEntry.RETURNTransJournalNumber;
                    }
                    // Inventory tracking is committed with the journal id (0 when non-integrated)
                    // and the caller's user.
                    invEntries.uCommitInvTrans(lngJournalID, InvTrackingModuleTypesEnum.AdjustmentsAndStockCount, DocNumber, Comment, gLEntryHelper.CurrentUser);
                    #region SaveData
                    DateTime DueDate;
                    DateTime? TrfRequiredDate;
                    try
                    {
                        int intDept = 0;
                        bool bitWarehouseTrf = false;
                        string accNumber = string.Empty, AdjDocID = string.Empty;

                        if (DepartmentList.IndexOf(SelectedDepartment) == 0 | !PL_DepartmentsEnabled)
                        {
                            intDept = 0;
                        }
                        else
                        {
                            intDept = int_RecDept;
                        }

                        // The warehouse flag is set only for branch transfers with goods in
                        // transit.
                        bitWarehouseTrf = Convert.ToBoolean(TransType == BranchTransfer && IsGoodsInTransitChecked ? 1 : 0);
                        // DueDate is BuildDate in both branches and is saved as the header's
                        // journal date.
                        if (TransType == BranchTransferReceipt)
                        {
                            DueDate = BuildDate;
                            TrfRequiredDate = RequiredDate;
                        }
                        else
                        {
                            DueDate = BuildDate;
                            if (TransType == BranchTransfer && IsGoodsInTransitChecked)
                            {
                                // The time part is removed by formatting as midnight and parsing
                                // back; for example, 14:30 on a day becomes 00:00 of that day.
                                // Receipts keep RequiredDate with its time, and other transfers
                                // store no required date.
                                TrfRequiredDate = Convert.ToDateTime(RequiredDate.ToString("yyyy-MM-dd 00:00:00"));
                            }
                            else
                            {
                                TrfRequiredDate = (DateTime?)null;
                            }
                        }
                        // The GoodsInTransit account number is stored only for in-transit branch
                        // transfers; otherwise NULL is stored.
                        if (TransType == BranchTransfer && IsGoodsInTransitChecked)
                        {
                            accNumber = GoodsInTransit;
                        }
                        else
                        {
                            accNumber = null;
                        }
                        // When converting from a BTO document, the source document id is passed in
                        // the order-document-id slot, which is the last argument of the header
                        // save.
                        if (_isFromBTOToBT)
                        {
                            AdjDocID = DocToConvert;
                        }
                        else
                        {
                            AdjDocID = null;
                        }
                        // The header is saved with today's date as system date, cleared set to
                        // false and no receipt document id.
                        SaveInvTrfDocData(DocNumber, NextDocNumber, invEntries.InvTrackingID, lngJournalID, DateTime.Today, DueDate, gLEntryHelper.CurrentUser, SelectedFromLocation, SelectedToLocation, Comment, Total, intDept, bitWarehouseTrf, TrfRequiredDate, accNumber, false, null, AdjDocID);
                    }
                    catch (SqlException sqlEx)
                    {
                        // On a duplicate header id, DocNumber is recomputed as the next number
                        // with the same prefix, the result is marked IsRollBack, and the method
                        // returns without Complete, so the scope rolls back the journal and
                        // inventory tracking. For example, "BTR-000000050" with NextDocNumber 50
                        // becomes "BTR-000000051". Nothing is retried here; the flag and the new
                        // number go back to the caller.
                        if (sqlEx.Number == 2627)
                        {
                            long nextDocnumber = invTransferDocDTEntityForresult.lngNextTransNumber;
                            DocNumber = GetNextDocNumberForBranchTran(DocNumber, NextDocNumber, 1);
                            invTransferDocDTEntityForresult.IsRollBack = true;
                            // Recomputed from the already updated DocNumber but the same
                            // NextDocNumber, so it yields the same string as the recomputation
                            // just above.
                            invTransferDocDTEntityForresult.DocNumber = GetNextDocNumberForBranchTran(DocNumber, NextDocNumber, 1);
                            invTransferDocDTEntityForresult.lngNextTransNumber = nextDocnumber + 1;
                            invTransferDocDTEntityForresult.ExceptionData = sqlEx;
                            return invTransferDocDTEntityForresult;
                        }
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    #endregion

                    Int32 DocLineNo;
                    // lineToDocument starts at DateTime.MinValue, the default DateTime, and then
                    // carries the expiry date given to the serial saves.
                    DateTime _dteDimensionDate = new DateTime();
                    DateTime? lineToDocument = new DateTime?(_dteDimensionDate);

                    #region part number record / item entry record
                    for (int itemLoopIndex = 0; itemLoopIndex < InvTransferDocDTEntities.Count; itemLoopIndex++)
                    {
                        // Only branch-transfer lines save their own LineNumber as the BTO line
                        // number; every other transfer saves 0.
                        if (TransType == BranchTransfer)
                        {
                            if (!InvTransferDocDTEntities[itemLoopIndex].LineNumber.Equals(null))
                            {
                                DocLineNo = InvTransferDocDTEntities[itemLoopIndex].LineNumber;
                            }
                            else
                            {
                                DocLineNo = 0;
                            }
                        }
                        else
                        {
                            DocLineNo = 0;
                        }

                        // Detail rows are keyed by the zero-based loop index, while the inventory
                        // entries used index + 1.
                        SaveInvTrfDocDTData(DocNumber, itemLoopIndex, InvTransferDocDTEntities[itemLoopIndex].PartNumber, InvTransferDocDTEntities[itemLoopIndex].Qty, InvTransferDocDTEntities[itemLoopIndex].UnitCost, InvTransferDocDTEntities[itemLoopIndex].Amount, InvTransferDocDTEntities[itemLoopIndex].FromBinId, InvTransferDocDTEntities[itemLoopIndex].ToBinId, InvTransferDocDTEntities[itemLoopIndex].StockUnit, DocLineNo, InvTransferDocDTEntities[itemLoopIndex].ConversionType, InvTransferDocDTEntities[itemLoopIndex].ConversionFactor, InvTransferDocDTEntities[itemLoopIndex].StockUnitDefault);

                        // Serial and lot work runs only for serial-type lines that carry
                        // UserSerialData.
                        if (InvTransferDocDTEntities[itemLoopIndex].IsSerialType && InvTransferDocDTEntities[itemLoopIndex].UserSerialData != null)
                        {
                            var rightSerialNumberEntitiesList = new List<SerialNumberEntity>(InvTransferDocDTEntities.ElementAt(itemLoopIndex).UserSerialData);

                            for (int serialLoopIndex = 0; serialLoopIndex < rightSerialNumberEntitiesList.Count; serialLoopIndex++)
                            {
                                decimal Qty = 0;

                                // For serials on a branch receipt, the current extension row is
                                // checked. A broken status, or a location other than the source
                                // location, stops the whole transfer with an exception and rolls
                                // back the scope.
                                if (rightSerialNumberEntitiesList[serialLoopIndex].SerialLotType == 0 && TransType == BranchTransferReceipt)
                                {
                                    InvSerialExtEntity invSerialExtEntity = GetInventorySerialExtList(InvTransferDocDTEntities.ElementAt(itemLoopIndex).PartNumber, rightSerialNumberEntitiesList[serialLoopIndex].SerialNumber);
                                    if (invSerialExtEntity != null)
                                    {
                                        if (string.Compare(Convert.ToString(mEntEnums.PL_SerialNumberStatus.INVwpBroken), Convert.ToString(invSerialExtEntity.Status)) == 0 || string.Compare(SelectedFromLocation, invSerialExtEntity.LocationName) != 0)
                                        {
                                            throw new InvalidUserOperationException("Can't Adjust Serial Items that Contain Subsequent Movement - " + rightSerialNumberEntitiesList[serialLoopIndex].SerialNumber);
                                        }
                                    }
                                }

                                // With the expiry flag set and a date present, that date is used;
                                // with the flag off, null is used.
                                if (rightSerialNumberEntitiesList[serialLoopIndex].IsExpiryDateExists)
                                {
                                    if (rightSerialNumberEntitiesList[serialLoopIndex].ExpiryDate.HasValue)
                                    {
                                        lineToDocument = rightSerialNumberEntitiesList[serialLoopIndex].ExpiryDate;
                                    }
                                }
                                else
                                {
                                    lineToDocument = (DateTime?)null;
                                }

                                // The serial row uses the same zero-based line index as its detail
                                // row.
                                SaveInvTrfDocDTSerialData(DocNumber, itemLoopIndex, rightSerialNumberEntitiesList[serialLoopIndex].SerialNumber, rightSerialNumberEntitiesList[serialLoopIndex].Quantity, rightSerialNumberEntitiesList[serialLoopIndex].Unit, rightSerialNumberEntitiesList[serialLoopIndex].IsExpiryDateExists, lineToDocument, rightSerialNumberEntitiesList[serialLoopIndex].SerialLotType);
                                Qty = 0;
                                // The outgoing side is skipped for receipts. Otherwise a sold
                                // tracking row is written at FromLocation and FromBinId, then the
                                // source lot is reduced by its quantity or the source serial row
                                // is set to quantity 0 with sold status.
                                if (TransType != BranchTransferReceipt)
                                {
                                    if (rightSerialNumberEntitiesList[serialLoopIndex].SerialLotType == 1)
                                    {
                                        Qty = rightSerialNumberEntitiesList[serialLoopIndex].Quantity * (-1);
                                    }
                                    else
                                    {
                                        Qty = 0;
                                    }
                                    // The tracking row records the positive entry quantity, while
                                    // the source extension update below receives the negative lot
                                    // quantity or 0.
                                    SaveSerialNumberTracking
                                    (
                                        InvTransferDocDTEntities[itemLoopIndex].PartNumber,
                                        itemLoopIndex,
                                        (int)TranTypeSerialNumbers.InvTransferOut,
                                        DateTime.Today,
                                        rightSerialNumberEntitiesList[serialLoopIndex].SerialNumber,
                                        gLEntryHelper.CurrentUser,
                                        rightSerialNumberEntitiesList[serialLoopIndex].Quantity,
                                        rightSerialNumberEntitiesList[serialLoopIndex].IsExpiryDateExists,
                                        lineToDocument,
                                        InvTransferDocDTEntities[itemLoopIndex].FromBinId,
                                        (int)mEntEnums.PL_SerialNumberStatus.sold,
                                        SelectedFromLocation,
                                        DocNumber
                                    );

                                    // SerialLotType 1 means lot here, as in
                                    // InvTransferDetailsRecord.
                                    if (rightSerialNumberEntitiesList[serialLoopIndex].SerialLotType == 1) //->Lot
                                    {
                                        UpdateInvLotExtData(InvTransferDocDTEntities[itemLoopIndex].PartNumber, SelectedFromLocation, rightSerialNumberEntitiesList[serialLoopIndex].SerialNumber, Qty, InvTransferDocDTEntities[itemLoopIndex].FromBinId);
                                    }
                                    else // ->Serial
                                    {
                                        UpdateInvSerialExtData(InvTransferDocDTEntities[itemLoopIndex].PartNumber, SelectedFromLocation, rightSerialNumberEntitiesList[serialLoopIndex].SerialNumber, Qty, InvTransferDocDTEntities[itemLoopIndex].FromBinId, DocNumber, (int)mEntEnums.PL_SerialNumberStatus.sold);
                                    }
                                }
                                // The incoming side is skipped for in-transit branch transfers,
                                // whose stock arrives later through a receipt. Otherwise an
                                // InStock tracking row is written at ToLocation and ToBinId, and
                                // the destination extension row is updated or inserted.
                                if (!(TransType == BranchTransfer && IsGoodsInTransitChecked))
                                {
                                    Qty = rightSerialNumberEntitiesList[serialLoopIndex].Quantity;
                                    SaveSerialNumberTracking
                                    (
                                        InvTransferDocDTEntities[itemLoopIndex].PartNumber,
                                        itemLoopIndex,
                                        (int)TranTypeSerialNumbers.InvTransferIn,
                                        DateTime.Today,
                                        rightSerialNumberEntitiesList[serialLoopIndex].SerialNumber,
                                        gLEntryHelper.CurrentUser,
                                        rightSerialNumberEntitiesList[serialLoopIndex].Quantity,
                                        rightSerialNumberEntitiesList[serialLoopIndex].IsExpiryDateExists,
                                        lineToDocument,
                                        InvTransferDocDTEntities[itemLoopIndex].ToBinId,
                                        (int)mEntEnums.PL_SerialNumberStatus.InStock,
                                        SelectedToLocation,
                                        DocNumber
                                    );

                                    // For lots, an existing row at the destination location and
                                    // bin is updated; otherwise a new row is inserted, each with
                                    // the positive quantity.
                                    if (rightSerialNumberEntitiesList[serialLoopIndex].SerialLotType == 1) // - > Lot
                                    {
                                        if (GetLotNumberCount(InvTransferDocDTEntities[itemLoopIndex].PartNumber, rightSerialNumberEntitiesList[serialLoopIndex].SerialNumber, SelectedToLocation, InvTransferDocDTEntities[itemLoopIndex].ToBinId) > 0)
                                        {
                                            UpdateInvLotExt(InvTransferDocDTEntities[itemLoopIndex].PartNumber, SelectedToLocation, rightSerialNumberEntitiesList[serialLoopIndex].SerialNumber, Qty, InvTransferDocDTEntities[itemLoopIndex].ToBinId, DateTime.Today, rightSerialNumberEntitiesList[serialLoopIndex].IsExpiryDateExists, lineToDocument);
                                        }
                                        else
                                        {
                                            SaveInvLotExt(InvTransferDocDTEntities[itemLoopIndex].PartNumber, SelectedToLocation, rightSerialNumberEntitiesList[serialLoopIndex].SerialNumber, Qty, InvTransferDocDTEntities[itemLoopIndex].ToBinId, DateTime.Today, rightSerialNumberEntitiesList[serialLoopIndex].IsExpiryDateExists, lineToDocument);
                                        }
                                    }
                                    else
                                    {
                                        // The serial count ignores location, so a serial already
                                        // known anywhere is updated to the destination rather than
                                        // inserted again.
                                        if (GetSerialNumberCount(InvTransferDocDTEntities[itemLoopIndex].PartNumber, rightSerialNumberEntitiesList[serialLoopIndex].SerialNumber) > 0)
                                        {
                                            UpdateInvSerialExt(InvTransferDocDTEntities[itemLoopIndex].PartNumber, SelectedToLocation, rightSerialNumberEntitiesList[serialLoopIndex].SerialNumber, Qty, InvTransferDocDTEntities[itemLoopIndex].ToBinId, DateTime.Today, DocNumber, (int)mEntEnums.PL_SerialNumberStatus.InStock);
                                        }
                                        else
                                        {
                                            bool _dimensionExists;
                                            string _dimensionDetails;
                                            // Dimension data is copied only for new serial rows;
                                            // existing rows keep theirs.
                                            if (rightSerialNumberEntitiesList[serialLoopIndex].IsDimensionExists)
                                            {
                                                _dimensionExists = true;
                                                _dimensionDetails = rightSerialNumberEntitiesList[serialLoopIndex].Dimension;
                                            }
                                            else
                                            {
                                                _dimensionExists = false;
                                                _dimensionDetails = string.Empty;
                                            }
                                            SaveInvSerialExtData(InvTransferDocDTEntities[itemLoopIndex].PartNumber, SelectedToLocation, rightSerialNumberEntitiesList[serialLoopIndex].SerialNumber, Qty, InvTransferDocDTEntities[itemLoopIndex].ToBinId, DateTime.Today, (int)mEntEnums.PL_SerialNumberStatus.InStock, DocNumber, _dimensionExists, _dimensionDetails);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                    #region check the part is serial and it is contains subsequent movement

                    // A second pass after every write: any entry whose lot quantity at the source
                    // location and the entry's own bin is negative aborts the transfer and rolls
                    // back the scope.
                    for (int itemLoopIndex = 0; itemLoopIndex < InvTransferDocDTEntities.Count; itemLoopIndex++)
                    {
                        if (InvTransferDocDTEntities[itemLoopIndex].IsSerialType && InvTransferDocDTEntities[itemLoopIndex].UserSerialData != null)
                        {
                            List<SerialNumberEntity> userSerialDatasList = new List<SerialNumberEntity>(InvTransferDocDTEntities.ElementAt(itemLoopIndex).UserSerialData);
                            for (int j = 0; j < userSerialDatasList.Count; j++)
                            {
                                // The bin comes from the serial entry's BinId, converted with
                                // Convert.ToInt64, not from the line's FromBinId.
                                InvLotExtEntity invLotExtEntity = GetInvLotExtQty(InvTransferDocDTEntities[itemLoopIndex].PartNumber, userSerialDatasList[j].SerialNumber, SelectedFromLocation, Convert.ToInt64(userSerialDatasList[j].BinId));
                                if (invLotExtEntity != null)
                                {
                                    // A missing row (null) passes; only a stored negative quantity
                                    // stops the save.
                                    if (invLotExtEntity.Quantity < 0)
                                    {
                                        throw new InvalidUserOperationException("Can't Change Lot Items that Contain Subsequent Movement - " + userSerialDatasList[j].SerialNumber);
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                    #region Record Transfer
                    // Attachments saved under the temporary guid are looked up and saved again
                    // under the final document number.
                    DocumentEntity documentEntity = new DocumentEntity();
                    documentEntity.DocumentNumber = _tempGuid;
                    // The search sends only DocumentNumber set to the guid; every other filter is
                    // null and therefore sent as DBNull.
                    var documentEntityList = new List<DocumentEntity>(_commonService.DocumentsSearch(documentEntity));
                    _commonService.SaveDocumentData(documentEntityList, DocNumber);
                    _tempGuid = DocNumber;
                    
                    // GetInvTrfDocDTBinIdCount always returns 1, so only _isManPromtekRead
                    // decides. No XML is built or uploaded on this path; only the number, the file
                    // name and a tracking row are recorded.
                    if (_isManPromtekRead && GetInvTrfDocDTBinIdCount(DocNumber) > 0)
                    {
                        int XMLRXNumber = 1;
                        string strFileNameXML = string.Empty;
                        bool uploadCheck = false;

                        try
                        {
                            // The RX number is taken as returned, and the file name follows the
                            // same pattern as in InsertData.
                            XMLRXNumber = GetMaxXMLRXNumber();
                            strFileNameXML = CompCode + "_RX_" + DateTime.Now.ToString("yyyyMMdd") + "_" + XMLRXNumber.ToString("D6") + ".XML";

                            // uploadCheck becomes true once the number and name are built. An
                            // exception from the two updates after it leaves the status
                            // "Uploaded", while one from GetMaxXMLRXNumber leaves "Error" with an
                            // empty file name. All exceptions in this block are swallowed.
                            uploadCheck = true;

                            UpdateXMLRXNumber(XMLRXNumber);
                            UpdateInvTrfDoc(strFileNameXML, DocNumber);
                        }
                        catch
                        {
                        }

                        string status = "Uploaded";
                        if (!uploadCheck)
                        {
                            status = "Error";
                        }

                        // The tracking row is written under module "RX" with the description
                        // "Inventory Transfer" and the caller's user.
                        SaveFTPTracking("RX", status, strFileNameXML, "Inventory Transfer", gLEntryHelper.CurrentUser);

                    }
                    // Reached only when nothing threw and the duplicate-key return was not taken;
                    // this commits every write made in the scope.
                    scope.Complete();
                    #endregion
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // The same object the caller passed in is returned. It is changed only on the
            // duplicate-key path.
            return invTransferDocDTEntityForresult;
        }
        #endregion
        #endregion
    }
}
