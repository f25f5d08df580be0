/*
 * Each public method runs one named stored procedure through the shared _dBContext inherited from
 * BaseService. Every call follows the same order: set ProcedureName, call CreateParameters, add
 * named parameters, then either read rows into an entity type with ExecWithStoreProcedure<T>, or
 * run a command with ExecuteWithStoreProcedure or ExecuteWithStoreProc followed by Save. The
 * procedure name and parameter list sit on the one context that all methods share, so calls on an
 * instance should run one at a time or they overwrite each other's setup. Readers return the rows,
 * or the first value for scalar lookups. Writers return a fixed status string or true, and report
 * failure only by throwing. Several writers run inside a TransactionScope that is completed only
 * after Save succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;
using Palladium.Model.DBContext;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using System.Data;
using System.Reflection.Emit;
using Palladium.BusinessService.Properties;

namespace Palladium.BusinessService.AccountPayable.Processing
{
    /// <summary>
    /// Provides Business Services for "BulkreQuotation Form"
    /// </summary>
    public class BulkRequestForQuotationService : BaseService
    {
        /// <summary>
        /// Passes false to the BaseService constructor and sets nothing else; every method below
        /// works only through the _dBContext that the base class supplies.
        /// </summary>
        public BulkRequestForQuotationService() : base(false)
        {
        }

        #region Methods

        #region Get Method

        /// <summary>
        /// Reads grid rows for one document by running BulkRequestForQuotations1 with SQDocNumber,
        /// mapping each row onto BulkRequestForQuotationsGridEntity. A null document number is
        /// passed on unchanged here, unlike BulkRequestForQuotationsAfterEditVendor, which swaps
        /// null for DBNull.
        /// </summary>
        public IEnumerable<BulkRequestForQuotationsGridEntity> BulkRequestForQuotations1(string SQDocNumber)
        {
            try
            {
                // GetExecuteSqlCommand takes no arguments, so the command it returns can only come
                // from state held on the shared context; the name has to be set before
                // CreateParameters and the execute call, as every method here does.
                _dBContext.ProcedureName = "BulkRequestForQuotations1";
                // Every method calls CreateParameters before its first AddParameters. The array
                // handed to the execute call is taken from _dBContext.Parameters after the
                // additions.
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocNumber", SQDocNumber);
                return _dBContext.ExecWithStoreProcedure<BulkRequestForQuotationsGridEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                // The catch adds no handling and rethrows the caught exception, so any database or
                // mapping error reaches the caller. The same pattern closes each method below.
                throw exception;
            }
        }
        /// <summary>
        /// The same single-key read as BulkRequestForQuotations1, run against
        /// BulkRequestForQuotations2. Its rows map onto RptBulkRequestForQuotationsGrid2Entity, the
        /// shape also returned by the three AfterEditItems readers.
        /// </summary>
        public IEnumerable<RptBulkRequestForQuotationsGrid2Entity> BulkRequestForQuotations2(string SQDocNumber)
        {
            try
            {
                _dBContext.ProcedureName = "BulkRequestForQuotations2";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocNumber", SQDocNumber);
                return _dBContext.ExecWithStoreProcedure<RptBulkRequestForQuotationsGrid2Entity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Reads the document's item rows through BulkRequestForQuotationsAfterEditItems into the
        /// RptBulkRequestForQuotationsGrid2Entity shape. The sequence from the execute call is
        /// returned directly.
        /// </summary>
        public IEnumerable<RptBulkRequestForQuotationsGrid2Entity> BulkRequestForQuotationsAfterEditItems(string SQDocNumber)
        {
            try
            {
                _dBContext.ProcedureName = "BulkRequestForQuotationsAfterEditItems";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocNumber", SQDocNumber);
                return _dBContext.ExecWithStoreProcedure<RptBulkRequestForQuotationsGrid2Entity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Same parameters and row shape as BulkRequestForQuotationsAfterEditItems, but against
        /// BulkRequestForQuotationsAfterEditItems2. Unlike its siblings, it copies the rows into a
        /// list before returning.
        /// </summary>
        public IEnumerable<RptBulkRequestForQuotationsGrid2Entity> BulkRequestForQuotationsAfterEditItems2(string SQDocNumber)
        {
            try
            {
                _dBContext.ProcedureName = "BulkRequestForQuotationsAfterEditItems2";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocNumber", SQDocNumber);
                // ToList reads every row while still inside this try block, so an error raised
                // during enumeration surfaces here. The caller receives a List rather than the raw
                // sequence from ExecWithStoreProcedure.
                return _dBContext.ExecWithStoreProcedure<RptBulkRequestForQuotationsGrid2Entity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// The third variant of the after-edit item read, again keyed only by SQDocNumber. It
        /// returns the execute call's sequence without copying it.
        /// </summary>
        public IEnumerable<RptBulkRequestForQuotationsGrid2Entity> BulkRequestForQuotationsAfterEditItems3(string SQDocNumber)
        {
            try
            {
                _dBContext.ProcedureName = "BulkRequestForQuotationsAfterEditItems3";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocNumber", SQDocNumber);
                return _dBContext.ExecWithStoreProcedure<RptBulkRequestForQuotationsGrid2Entity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Reads vendor rows for the document into VendorCustomEntity through
        /// BulkRequestForQuotations3.
        /// </summary>
        public IEnumerable<VendorCustomEntity> BulkRequestForQuotations3(string SQDocNumber)
        {
            try
            {
                _dBContext.ProcedureName = "BulkRequestForQuotations3";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocNumber", SQDocNumber);
                return _dBContext.ExecWithStoreProcedure<VendorCustomEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Reads the document's vendor rows after editing into VendorCustomEntity. This is the only
        /// single-key reader here that substitutes DBNull when SQDocNumber is null.
        /// </summary>
        public IEnumerable<VendorCustomEntity> BulkRequestForQuotationsAfterEditVendor(string SQDocNumber)
        {
            try
            {
                _dBContext.ProcedureName = "BulkRequestForQuotationsAfterEditVendor";
                _dBContext.CreateParameters();
                // The cast to object lets a string and DBNull.Value share one ?? expression. A
                // null number reaches the procedure as SQL NULL, and an empty string stays an
                // empty string.
                _dBContext.AddParameters("SQDocNumber", SQDocNumber ?? (object)DBNull.Value);
                return _dBContext.ExecWithStoreProcedure<VendorCustomEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Reads dimension rows for the document into BulkRequestForQuotations4Entity through
        /// BulkRequestForQuotationsLoadDimensions1.
        /// </summary>
        public IEnumerable<BulkRequestForQuotations4Entity> BulkRequestForQuotationsLoadDimensions1(string SQDocNumber)
        {
            try
            {
                _dBContext.ProcedureName = "BulkRequestForQuotationsLoadDimensions1";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocNumber", SQDocNumber);
                return _dBContext.ExecWithStoreProcedure<BulkRequestForQuotations4Entity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// The counterpart of BulkRequestForQuotationsLoadDimensions1: same key and same
        /// BulkRequestForQuotations4Entity shape, run against
        /// BulkRequestForQuotationsLoadDimensions2.
        /// </summary>
        public IEnumerable<BulkRequestForQuotations4Entity> BulkRequestForQuotationsLoadDimensions2(string SQDocNumber)
        {
            try
            {
                _dBContext.ProcedureName = "BulkRequestForQuotationsLoadDimensions2";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocNumber", SQDocNumber);
                return _dBContext.ExecWithStoreProcedure<BulkRequestForQuotations4Entity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Reads rows for one line of a document, keyed by both SQstrInvPDocID and SQintDocLineNo.
        /// Because the line number is a non-nullable int, a value is always sent; zero goes through
        /// as 0, not NULL.
        /// </summary>
        public IEnumerable<BulkRequestForQuotations4Entity> BulkRequestForQuotations4(string SQstrInvPDocID, int SQintDocLineNo)
        {
            try
            {
                _dBContext.ProcedureName = "BulkRequestForQuotations4";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrInvPDocID", SQstrInvPDocID);
                _dBContext.AddParameters("SQintDocLineNo", SQintDocLineNo);
                return _dBContext.ExecWithStoreProcedure<BulkRequestForQuotations4Entity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Runs BulkRequestForQuotationsLoad with no parameters added and returns
        /// BulkRequestForQuotations4Entity rows, so the result can depend only on what the
        /// procedure itself selects.
        /// </summary>
        public IEnumerable<BulkRequestForQuotations4Entity> BulkRequestForQuotationsLoad()
        {
            try
            {
                _dBContext.ProcedureName = "BulkRequestForQuotationsLoad";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<BulkRequestForQuotations4Entity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }


        /// <summary>
        /// Reads customer information through CustomerInfo without any parameters, mapping rows
        /// onto BulkRequestForQuotationsCustInfoEntity.
        /// </summary>
        public IEnumerable<BulkRequestForQuotationsCustInfoEntity> CustomerInfo()
        {
            try
            {
                _dBContext.ProcedureName = "CustomerInfo";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<BulkRequestForQuotationsCustInfoEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        /// <summary>
        /// The document-scoped form of CustomerInfo. SQDocNumber is passed as given, and rows come
        /// back in the same BulkRequestForQuotationsCustInfoEntity shape.
        /// </summary>
        public IEnumerable<BulkRequestForQuotationsCustInfoEntity> CustomerInfo2(string SQDocNumber)
        {
            try
            {
                _dBContext.ProcedureName = "CustomerInfo2";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocNumber", SQDocNumber);
                return _dBContext.ExecWithStoreProcedure<BulkRequestForQuotationsCustInfoEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Runs GetBulkRequestUserData2 for one document. Rows map onto the same
        /// BulkRequestForQuotationsCustInfoEntity type that CustomerInfo uses, so the two results
        /// share columns as far as that type goes.
        /// </summary>
        public IEnumerable<BulkRequestForQuotationsCustInfoEntity> GetBulkRequestUserData2(string SQDocNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetBulkRequestUserData2";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocNumber", SQDocNumber);
                return _dBContext.ExecWithStoreProcedure<BulkRequestForQuotationsCustInfoEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Reads fill data for the document, together with the blnEmail flag and SQOldItem, so one
        /// document can give different rows depending on the flag and the item passed. A null
        /// SQOldItem is passed unchanged.
        /// </summary>
        public IEnumerable<BulkReqforQuotationUFillData2Entity> BulkReqforQuotationUFillData2(bool blnEmail, string SQDocNumber, string SQOldItem)
        {
            try
            {
                _dBContext.ProcedureName = "BulkReqforQuotationUFillData2";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("blnEmail", blnEmail);
                _dBContext.AddParameters("SQDocNumber", SQDocNumber);
                _dBContext.AddParameters("SQOldItem", SQOldItem);
                return _dBContext.ExecWithStoreProcedure<BulkReqforQuotationUFillData2Entity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Mirrors BulkReqforQuotationUFillData2 but filters by SQVendName instead of SQOldItem,
        /// returning BulkReqforQuotationUFillData3Entity rows.
        /// </summary>
        public IEnumerable<BulkReqforQuotationUFillData3Entity> BulkReqforQuotationUFillData3(bool blnEmail, string SQDocNumber, string SQVendName)
        {
            try
            {
                _dBContext.ProcedureName = "BulkReqforQuotationUFillData3";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("blnEmail", blnEmail);
                _dBContext.AddParameters("SQDocNumber", SQDocNumber);
                _dBContext.AddParameters("SQVendName", SQVendName);
                return _dBContext.ExecWithStoreProcedure<BulkReqforQuotationUFillData3Entity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        /// <summary>
        /// Takes only the SQbitDisplayLogo flag, with no document key. Rows map onto
        /// BulkReqforQuotationUFillData3Entity, the same type BulkReqforQuotationUFillData3
        /// returns.
        /// </summary>
        public IEnumerable<BulkReqforQuotationUFillData3Entity> BulkReqforQuotationUFillData4(bool SQbitDisplayLogo)
        {
            try
            {
                _dBContext.ProcedureName = "BulkReqforQuotationUFillData4";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQbitDisplayLogo", SQbitDisplayLogo);
                return _dBContext.ExecWithStoreProcedure<BulkReqforQuotationUFillData3Entity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Reads fill rows for the document and always returns an ObservableCollection, filled or
        /// empty, never the raw sequence.
        /// </summary>
        public IEnumerable<BulkReqforQuotationUFillData5Entity> BulkReqforQuotationUFillData5(string SQDocNumber)
        {
            try
            {
                _dBContext.ProcedureName = "BulkReqforQuotationUFillData5";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocNumber", SQDocNumber);
                // The ObservableCollection constructor enumerates the execute result at once, so
                // every row is read inside this try block before the count check.
                ObservableCollection<BulkReqforQuotationUFillData5Entity> col = new ObservableCollection<BulkReqforQuotationUFillData5Entity>(_dBContext.ExecWithStoreProcedure<BulkReqforQuotationUFillData5Entity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()));
                // When the procedure returns rows, the filled collection is returned. For zero
                // rows, a new empty collection goes back, so callers can bind or iterate without a
                // null check.
                if (col != null && col.Count > 0)
                    return col;
                else
                    return col = new ObservableCollection<BulkReqforQuotationUFillData5Entity>();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        /// <summary>
        /// Reads the document's rows into BulkReqforQuotationUfillData6Entity, the type that
        /// UpdateApprovals1 and ProcessDocumnet7 also return.
        /// </summary>
        public IEnumerable<BulkReqforQuotationUfillData6Entity> BulkReqforQuotationUFillData6(string SQDocNumber)
        {
            try
            {
                _dBContext.ProcedureName = "BulkReqforQuotationUFillData6";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocNumber", SQDocNumber);
                return _dBContext.ExecWithStoreProcedure<BulkReqforQuotationUfillData6Entity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Runs UpdateApprovalsCleared1 and returns the first value from the result as an int.
        /// </summary>
        public int UpdateApprovalsCleared1(string SQDocNumber)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateApprovalsCleared1";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocNumber", SQDocNumber);
                // FirstOrDefault on ints gives 0 when the procedure returns no row, so "no row"
                // and a real 0 look the same to the caller. For example, an empty result and a
                // single row holding 0 both return 0.
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Runs UpdateApprovalsCleared2 for the document and then calls Save. There is no
        /// TransactionScope here, unlike DocumentSave or RemoveDocumentDelete.
        /// </summary>
        public string UpdateApprovalsCleared2(string SQDocNumber)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateApprovalsCleared2";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocNumber", SQDocNumber);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                // "Done" is a constant. It means only that the procedure call and Save both
                // returned without throwing; it carries no row count or outcome from the
                // procedure.
                return "Done";
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Sends one line's vendor, approval flag, currency and price figures for the line
        /// identified by SQstrOrdRFQDocID and SQintLineNo, and returns the procedure's rows as
        /// BulkReqforQuotationUfillData6Entity. The method neither computes nor checks the discount
        /// or total amounts; they go through exactly as passed.
        /// </summary>
        public IEnumerable<BulkReqforQuotationUfillData6Entity> UpdateApprovals1(string SQstrVendName, bool SQbitApproved, string SQstrCurrency, decimal SQdecLinePriceEa, decimal SQdecLineDiscPerc, decimal SQdecLineDiscAmt, decimal SQdecLineTotAmt, string SQstrOrdRFQDocID, int SQintLineNo)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateApprovals1";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrVendName", SQstrVendName);
                _dBContext.AddParameters("SQbitApproved", SQbitApproved);
                _dBContext.AddParameters("SQstrCurrency", SQstrCurrency);
                _dBContext.AddParameters("SQdecLinePriceEa", SQdecLinePriceEa);
                _dBContext.AddParameters("SQdecLineDiscPerc", SQdecLineDiscPerc);
                _dBContext.AddParameters("SQdecLineDiscAmt", SQdecLineDiscAmt);
                _dBContext.AddParameters("SQdecLineTotAmt", SQdecLineTotAmt);
                _dBContext.AddParameters("SQstrOrdRFQDocID", SQstrOrdRFQDocID);
                _dBContext.AddParameters("SQintLineNo", SQintLineNo);
                return _dBContext.ExecWithStoreProcedure<BulkReqforQuotationUfillData6Entity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Sends the header fields for one document through ProcessDocumnet1: the three dates,
        /// user, ship-to, notes, optional department, extra info and reference. It then calls Save
        /// and returns "Done".
        /// </summary>
        public string ProcessDocumnet1(DateTime SQdteSystemDate, DateTime SQdteJournalDate, DateTime SQdteRequired, string SQstrUserName, string SQstrShipTo, string SQstrNotes, int? SQintDept, string SQstrAddInfo, string SQstrReference, string SQstrOrdRFQDocID)
        {
            try
            {
                _dBContext.ProcedureName = "ProcessDocumnet1";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQdteSystemDate", SQdteSystemDate);
                _dBContext.AddParameters("SQdteJournalDate", SQdteJournalDate);
                _dBContext.AddParameters("SQdteRequired", SQdteRequired);
                _dBContext.AddParameters("SQstrUserName", SQstrUserName);
                _dBContext.AddParameters("SQstrShipTo", SQstrShipTo);
                _dBContext.AddParameters("SQstrNotes", SQstrNotes);
                // A missing department (null int?) is sent as DBNull, so the procedure receives
                // SQL NULL. Every other argument is passed as given, so a null string here reaches
                // AddParameters as null.
                _dBContext.AddParameters("SQintDept", SQintDept ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQstrAddInfo", SQstrAddInfo);
                _dBContext.AddParameters("SQstrReference", SQstrReference);
                _dBContext.AddParameters("SQstrOrdRFQDocID", SQstrOrdRFQDocID);
                // This method uses ExecuteWithStoreProc, a different member from the
                // ExecuteWithStoreProcedure that other writers call. Switching between the two
                // changes which context method runs the command.
                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Takes the same header fields as ProcessDocumnet1, plus the printed, emailed and cleared
        /// flags, and runs ProcessDocumnet4 through ExecuteWithStoreProcedure before Save. Only
        /// SQintDept has a null-to-DBNull mapping.
        /// </summary>
        public string ProcessDocumnet4(DateTime SQdteSystemDate, DateTime SQdteJournalDate, DateTime SQdteRequired, string SQstrUserName, string SQstrShipTo, string SQstrNotes, bool SQbitPrinted, bool SQbitEmailed, bool SQbitCleared, int? SQintDept, string SQstrAddInfo, string SQstrReference, string SQstrOrdRFQDocID)
        {
            try
            {
                _dBContext.ProcedureName = "ProcessDocumnet4";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQdteSystemDate", SQdteSystemDate);
                _dBContext.AddParameters("SQdteJournalDate", SQdteJournalDate);
                _dBContext.AddParameters("SQdteRequired", SQdteRequired);
                _dBContext.AddParameters("SQstrUserName", SQstrUserName);
                _dBContext.AddParameters("SQstrShipTo", SQstrShipTo);
                _dBContext.AddParameters("SQstrNotes", SQstrNotes);
                _dBContext.AddParameters("SQbitPrinted", SQbitPrinted);
                _dBContext.AddParameters("SQbitEmailed", SQbitEmailed);
                _dBContext.AddParameters("SQbitCleared", SQbitCleared);
                _dBContext.AddParameters("SQintDept", SQintDept ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQstrAddInfo", SQstrAddInfo);
                _dBContext.AddParameters("SQstrReference", SQstrReference);
                _dBContext.AddParameters("SQstrOrdRFQDocID", SQstrOrdRFQDocID);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Writes one item line of the document, keyed by SQstrOrdRFQDocID and SQintLineNo, with
        /// part, quantity, type, vendor, approval, currency, price figures and extended
        /// description. All fourteen values are sent exactly as passed, with no null mapping.
        /// </summary>
        public string ProcessDocumnet5(string SQstrOrdRFQDocID, int SQintLineNo, string SQstrPartNumber, string SQstrPartDesc, decimal SQdecQty, int SQintType, string SQstrVendName, bool SQbitApproved, string SQstrCurrency, decimal SQdecLinePriceEa, decimal SQdecLineDiscPerc, decimal SQdecLineDiscAmt, decimal SQdecLineTotAmt, string SQstrPartExtendedDesc)
        {
            try
            {
                _dBContext.ProcedureName = "ProcessDocumnet5";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrOrdRFQDocID", SQstrOrdRFQDocID);
                _dBContext.AddParameters("SQintLineNo", SQintLineNo);
                _dBContext.AddParameters("SQstrPartNumber", SQstrPartNumber);
                _dBContext.AddParameters("SQstrPartDesc", SQstrPartDesc);
                _dBContext.AddParameters("SQdecQty", SQdecQty);
                _dBContext.AddParameters("SQintType", SQintType);
                _dBContext.AddParameters("SQstrVendName", SQstrVendName);
                _dBContext.AddParameters("SQbitApproved", SQbitApproved);
                _dBContext.AddParameters("SQstrCurrency", SQstrCurrency);
                _dBContext.AddParameters("SQdecLinePriceEa", SQdecLinePriceEa);
                _dBContext.AddParameters("SQdecLineDiscPerc", SQdecLineDiscPerc);
                _dBContext.AddParameters("SQdecLineDiscAmt", SQdecLineDiscAmt);
                _dBContext.AddParameters("SQdecLineTotAmt", SQdecLineTotAmt);
                _dBContext.AddParameters("SQstrPartExtendedDesc", SQstrPartExtendedDesc);
                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Writes a vendor entry for the document and line number, with vendor name and
        /// description, currency and email, through ExecuteWithStoreProc. It then calls Save and
        /// returns "Done".
        /// </summary>
        public string ProcessDocumnet6(string SQstrOrdRFQDocID, int SQintLineNo, string SQstrVendName, string SQstrVendDesc, string SQstrCurrency, string SQstrEmail)
        {
            try
            {
                _dBContext.ProcedureName = "ProcessDocumnet6";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrOrdRFQDocID", SQstrOrdRFQDocID);
                _dBContext.AddParameters("SQintLineNo", SQintLineNo);
                _dBContext.AddParameters("SQstrVendName", SQstrVendName);
                _dBContext.AddParameters("SQstrVendDesc", SQstrVendDesc);
                _dBContext.AddParameters("SQstrCurrency", SQstrCurrency);
                _dBContext.AddParameters("SQstrEmail", SQstrEmail);

                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Saves one attached document's metadata and file bytes through DocumentSave inside a
        /// TransactionScope. Every entity field is optional: null values are sent as DBNull, so the
        /// procedure sees SQL NULL rather than a missing parameter.
        /// </summary>
        public string DocumentSave(DocumentEntity documentEntity)
        {
            try
            {
                // Everything inside the scope, the procedure call and Save alike, is committed
                // only if scope.Complete runs. An exception before that leaves the scope
                // uncompleted when the using block disposes it, so the ambient transaction does
                // not commit.
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "DocumentSave";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DocumentID", documentEntity.DocumentID ?? (object)DBNull.Value);
                    _dBContext.AddParameters("DocumentNumber", documentEntity.DocumentNumber ?? (object)DBNull.Value);
                    _dBContext.AddParameters("FileName", documentEntity.FileName ?? (object)DBNull.Value);
                    _dBContext.AddParameters("Description", documentEntity.Description ?? (object)DBNull.Value);
                    _dBContext.AddParameters("Extension", documentEntity.Extension ?? (object)DBNull.Value);
                    // The file content is added with an explicit DbType.Binary, so the bytes, or
                    // DBNull when there are none, go out as a binary parameter.
                    _dBContext.AddParameters("File", documentEntity.File ?? (object)DBNull.Value, System.Data.DbType.Binary);
                    _dBContext.AddParameters("Modified", documentEntity.Modified ?? (object)DBNull.Value);
                    _dBContext.AddParameters("Type", documentEntity.Type ?? (object)DBNull.Value);
                    _dBContext.AddParameters("Size", documentEntity.Size ?? (object)DBNull.Value);
                    _dBContext.AddParameters("UserName", documentEntity.UserName ?? (object)DBNull.Value);
                    _dBContext.AddParameters("IsEnc", documentEntity.IsEnc ?? (object)DBNull.Value);
                    _dBContext.AddParameters("AttachOn", documentEntity.AttachOn ?? (object)DBNull.Value);
                    // The entity's ItemLine value is sent under the parameter name IsItemLine.
                    // Casting to object first means a null nullable value becomes a null
                    // reference, which ?? then replaces with DBNull; LineNo and IsPosted follow
                    // the same pattern.
                    _dBContext.AddParameters("IsItemLine", (object)documentEntity.ItemLine ?? DBNull.Value);
                    _dBContext.AddParameters("LineNo", (object)documentEntity.LineNo ?? DBNull.Value);
                    _dBContext.AddParameters("IsPosted", (object)documentEntity.IsPosted ?? DBNull.Value);
                    _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    // Complete comes after Save, so the ambient transaction is marked to commit
                    // only once both the procedure and Save have succeeded.
                    scope.Complete();
                    // This method returns lowercase "done", while the other writers return "Done";
                    // callers comparing the text must match the case.
                    return "done";
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Runs DocumentSearch with the same fifteen parameters as DocumentSave, including the file
        /// bytes, with nulls mapped to DBNull. Whichever fields the entity has set are sent as
        /// search criteria, and the matching rows come back as DocumentEntity.
        /// </summary>
        public IEnumerable<DocumentEntity> DocumentSearch(DocumentEntity documentEntity,string DocNum)
        {
            try
            {
                // The read runs inside a TransactionScope that is completed before the rows are
                // returned, matching the shape of DocumentSave.
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "DocumentSearch";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DocumentID", documentEntity.DocumentID ?? (object)DBNull.Value);
                    _dBContext.AddParameters("DocumentNumber", documentEntity.DocumentNumber ?? (object)DBNull.Value);
                    _dBContext.AddParameters("FileName", documentEntity.FileName ?? (object)DBNull.Value);
                    _dBContext.AddParameters("Description", documentEntity.Description ?? (object)DBNull.Value);
                    _dBContext.AddParameters("Extension", documentEntity.Extension ?? (object)DBNull.Value);
                    _dBContext.AddParameters("File", documentEntity.File ?? (object)DBNull.Value, System.Data.DbType.Binary);
                    _dBContext.AddParameters("Modified", documentEntity.Modified ?? (object)DBNull.Value);
                    _dBContext.AddParameters("Type", documentEntity.Type ?? (object)DBNull.Value);
                    _dBContext.AddParameters("Size", documentEntity.Size ?? (object)DBNull.Value);
                    _dBContext.AddParameters("UserName", documentEntity.UserName ?? (object)DBNull.Value);
                    _dBContext.AddParameters("IsEnc", documentEntity.IsEnc ?? (object)DBNull.Value);
                    _dBContext.AddParameters("AttachOn", documentEntity.AttachOn ?? (object)DBNull.Value);
                    _dBContext.AddParameters("IsItemLine", (object)documentEntity.ItemLine ?? DBNull.Value);
                    _dBContext.AddParameters("LineNo", (object)documentEntity.LineNo ?? DBNull.Value);
                    _dBContext.AddParameters("IsPosted", (object)documentEntity.IsPosted ?? DBNull.Value);
                    // The sequence from ExecWithStoreProcedure is kept in doc and returned after
                    // Complete, without being copied into a list.
                    var doc = _dBContext.ExecWithStoreProcedure<DocumentEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    scope.Complete();
                    return doc;
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Reads rows for one document, identified by SQstrInvPDocID, into
        /// BulkReqforQuotationUfillData6Entity through ProcessDocumnet7.
        /// </summary>
        public IEnumerable<BulkReqforQuotationUfillData6Entity> ProcessDocumnet7(string SQstrInvPDocID)
        {
            try
            {
                _dBContext.ProcedureName = "ProcessDocumnet7";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrInvPDocID", SQstrInvPDocID);
                return _dBContext.ExecWithStoreProcedure<BulkReqforQuotationUfillData6Entity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Runs ProcessDocumnet8 with one long number as its only parameter, then calls Save. Like
        /// the other writers, it returns "Done" only when neither step throws.
        /// </summary>
        public string ProcessDocumnet8(long SQNum)
        {
            try
            {
                _dBContext.ProcedureName = "ProcessDocumnet8";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQNum", SQNum);
                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Runs ProcessDocumnet2 for one document id through ExecuteWithStoreProcedure, then Save.
        /// No transaction scope wraps the two calls.
        /// </summary>
        public string ProcessDocumnet2(string SQstrOrdRFQDocID)
        {
            try
            {
                _dBContext.ProcedureName = "ProcessDocumnet2";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrOrdRFQDocID", SQstrOrdRFQDocID);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// The same shape as ProcessDocumnet2 (document id only, then Save), but against
        /// ProcessDocumnet3. When a caller uses both, the order of the calls decides the order in
        /// which the procedures run.
        /// </summary>
        public string ProcessDocumnet3(string SQstrOrdRFQDocID)
        {
            try
            {
                _dBContext.ProcedureName = "ProcessDocumnet3";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrOrdRFQDocID", SQstrOrdRFQDocID);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// A parameterless loader returning BulkRequestForQuotationsCustInfoEntity rows from
        /// BulkRequestForQuotationsLoad1.
        /// </summary>
        public IEnumerable<BulkRequestForQuotationsCustInfoEntity> BulkRequestForQuotationsLoad1()
        {
            try
            {
                _dBContext.ProcedureName = "BulkRequestForQuotationsLoad1";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<BulkRequestForQuotationsCustInfoEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        /// <summary>
        /// A parameterless loader returning BulkRequestForQuotations4Entity rows from
        /// BulkRequestForQuotationsLoad2.
        /// </summary>
        public IEnumerable<BulkRequestForQuotations4Entity> BulkRequestForQuotationsLoad2()
        {
            try
            {
                _dBContext.ProcedureName = "BulkRequestForQuotationsLoad2";
                _dBContext.CreateParameters();

                return _dBContext.ExecWithStoreProcedure<BulkRequestForQuotations4Entity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        /// <summary>
        /// A parameterless loader returning BulkRequestForQuotations4Entity rows from
        /// BulkRequestForQuotationsLoad3.
        /// </summary>
        public IEnumerable<BulkRequestForQuotations4Entity> BulkRequestForQuotationsLoad3()
        {
            try
            {
                _dBContext.ProcedureName = "BulkRequestForQuotationsLoad3";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<BulkRequestForQuotations4Entity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Asks the procedure named NavigateShipmentByNumber2 for the neighbouring document number,
        /// passing documentId as DocumentID and the isPrevious direction flag.
        /// </summary>
        public string NavigateDocumentNumberByNumber2(string documentId, bool isPrevious)
        {
            try
            {
                _dBContext.ProcedureName = "NavigateShipmentByNumber2";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocumentID", documentId);
                _dBContext.AddParameters("IsPrevious", isPrevious);
                // FirstOrDefault on strings gives null when no row comes back, for example when
                // there is no document before or after documentId, so callers must handle a null
                // result.
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Runs RemoveDocumentDelete1 with the date, user and document number inside a
        /// TransactionScope, calling Save and then Complete before returning "Done".
        /// </summary>
        public string RemoveDocumentDelete(DateTime SQDate, string SQUser, string SQDocNumber)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "RemoveDocumentDelete1";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("SQDate", SQDate);
                    _dBContext.AddParameters("SQUser", SQUser);
                    _dBContext.AddParameters("SQDocNumber", SQDocNumber);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                    return "Done";
                }
            }
            catch (Exception)
            {
                // The bare throw rethrows the caught exception with its original stack trace, and
                // the uncompleted scope is disposed on the way out.
                throw;
            }
        }

        /// <summary>
        /// Updates the document's printed or emailed flag through UpdatePrintedFlagForShipments1
        /// inside a TransactionScope, committing only after Save.
        /// </summary>
        public string UpdatePrintedFlagForShipments(string docNumber, bool isEmail)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "UpdatePrintedFlagForShipments1";
                    _dBContext.CreateParameters();
                    // The docNumber argument is sent under the parameter name DocID, and isEmail
                    // under IsEmail.
                    _dBContext.AddParameters("DocID", docNumber);
                    _dBContext.AddParameters("IsEmail", isEmail);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                    return "Done";
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Reads customer information for email through GetCustomerInfoForEmail1 with no
        /// parameters, returning VendorCustomEntity rows.
        /// </summary>
        public IEnumerable<VendorCustomEntity> GetCustomerInfoForEmail1()
        {
            try
            {
                _dBContext.ProcedureName = "GetCustomerInfoForEmail1";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<VendorCustomEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Sets the document's printed and emailed flags through PurchaseBulkRFQFlagUpdate inside a
        /// TransactionScope, committing after Save.
        /// </summary>
        public bool PurchaseBulkRFQFlagUpdate(string docNumber, bool isPrinted, bool isEmailed)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "PurchaseBulkRFQFlagUpdate";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("SQDocNumber", docNumber);
                    _dBContext.AddParameters("IsPrinted", isPrinted);
                    _dBContext.AddParameters("IsEmailed", isEmailed);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                    // The result is true whenever the procedure and Save succeed. A failure throws
                    // instead, so this method never returns false.
                    return true;
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        /// <summary>
        /// Looks up a vendor value through GetVendorTPIN. The argument is named VendorNumber here
        /// but is sent as the VendorName parameter.
        /// </summary>
        public string GetVendorTPIN(string VendorNumber)
        {
            try
            {
                // Complete is never called on this scope, so it is disposed without committing.
                // Anything the procedure writes inside it would not persist.
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetVendorTPIN";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("VendorName", VendorNumber);
                    // The first value is read with FirstOrDefault before the scope is disposed.
                    // With no matching row, the method returns null.
                    return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        #endregion
        #endregion
    }
}
