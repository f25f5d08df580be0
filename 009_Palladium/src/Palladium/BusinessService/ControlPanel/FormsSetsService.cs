/*
 * Reads and writes per-machine and global print form settings, per-user printer-table rows, and a
 * few related lookups. Everything goes through the _dBContext inherited from BaseService. Reads
 * query repository tables directly and turn each found row into an entity. If no row is found,
 * they return a default-constructed entity instead of null. Writes run inside a TransactionScope
 * and call _dBContext.Save before tra.Complete, so an exception part way through leaves the scope
 * uncompleted and its work is not committed. Stored-procedure calls first set ProcedureName, then
 * CreateParameters, then AddParameters, and only then build the command with GetExecuteSqlCommand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using Palladium.Entities;
using Palladium.Model;
using Palladium.Model.DBContext;

namespace Palladium.BusinessService.ControlPanel
{
    /// <summary>
    /// Service over one database context that loads, saves and deletes form sets, printer-table
    /// settings and customer form-document links. Local sets are keyed by Environment.MachineName,
    /// so results depend on the computer the code runs on.
    /// </summary>
    public class FormsSetsService : BaseService
    {
        /// <summary>
        /// Passes false to BaseService and does not touch _dBContext, so the context is whatever
        /// the base constructor sets up.
        /// </summary>
        public FormsSetsService() : base(false) { }
        /// <summary>
        /// Creates its own DbContext on the given connection string. A null or empty string falls
        /// through to the context prepared by BaseService, so the empty-string case behaves like
        /// the parameterless constructor.
        /// </summary>
        public FormsSetsService(string connectionString) : base(false)
        {
            if (!string.IsNullOrEmpty(connectionString))
            {
                _dBContext = new DbContext(connectionString);
            }
        }

        /// <summary>
        /// Loads the global form set, meaning the first tblForm row whose bitGlobal is true. The
        /// query has no ordering, so if several rows are flagged global, the database decides which
        /// one comes back.
        /// </summary>
        public FormsEntity GetGlobalFormsSets()
        {
            try
            {
                var entity = _dBContext.Repository<tblForm>().Table().Where((x => x.bitGlobal == true)).FirstOrDefault();
                // When no global row exists, the conversion returns a new FormsEntity, so callers
                // get an empty entity rather than null.
                return ConvertFromtblFormToFormsEntity(entity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads the form set for this computer: a non-global tblForm row whose strMachine equals
        /// Environment.MachineName. A machine with no local row gets an empty FormsEntity, which
        /// callers can use to decide whether to fall back to the global set.
        /// </summary>
        public FormsEntity GetLocalFormsSets()
        {
            try
            {
                // Both conditions are needed: a global row may also carry a machine name, and
                // without the bitGlobal == false test it could be returned as the local set.
                var entity = _dBContext.Repository<tblForm>().Table().Where((x => x.bitGlobal == false && x.strMachine == Environment.MachineName)).FirstOrDefault();
                return ConvertFromtblFormToFormsEntity(entity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads the tblFormsP row for this computer and copies its string columns into a
        /// FormsPEntity. Unlike the tblForm lookups, the query has no global flag, so only the
        /// machine name selects the row.
        /// </summary>
        public FormsPEntity GetLocalFormsPSets()
        {
            try
            {
                var entity = _dBContext.Repository<tblFormsP>().Table().Where((x => x.strMachine == Environment.MachineName)).FirstOrDefault();
                // A machine with no tblFormsP row gets a default FormsPEntity, so callers never
                // receive null here.
                if (entity == null)
                {
                    return new FormsPEntity();
                }
                // The mapping fills only form names and Machine. No Global, message or show-totals
                // members are set, so those keep their defaults in the result. InvBRC is read from
                // the strInvBTR column.
                return new FormsPEntity
                {
                    Carbon = entity.strCarbon,
                    ColFrm1 = entity.strColFrm1,
                    ColFrm2 = entity.strColFrm2,
                    ColFrm3 = entity.strColFrm3,
                    Copy = entity.strCopy,
                    CR = entity.strCR,
                    DA = entity.strDA,
                    DN = entity.strDN,
                    Dup = entity.strDup,
                    GR = entity.strGR,
                    HP = entity.strHP,
                    HPCS = entity.strHPCS,
                    IN = entity.strIN,
                    InvADJ = entity.strInvADJ,
                    InvIntReq = entity.strInvIntReq,
                    InvIssReq = entity.strInvIssReq,
                    InvPL = entity.strInvPL,
                    InvTRF = entity.strInvTRF,
                    InvWO = entity.strInvWO,
                    InvBTO = entity.strInvBTO,
                    InvBT = entity.strInvBT,
                    InvBRC = entity.strInvBTR,
                    LBL = entity.strLBL,
                    Machine = entity.strMachine,
                    ManJob = entity.strManJob,
                    ManWIP = entity.strManWIP,
                    MS = entity.strMS,
                    MSLBL = entity.strMSLBL,
                    OSOS = entity.strOSOS,
                    Other = entity.strOther,
                    PI = entity.strPI,
                    PO = entity.strPO,
                    POS = entity.strPOS,
                    Qs = entity.strQs,
                    Qs2 = entity.strQs2,
                    Qs3 = entity.strQs3,
                    Qs4 = entity.strQs4,
                    Qs5 = entity.strQs5,
                    Qu = entity.strQu,
                    RC = entity.strRC,
                    RFQ = entity.strRFQ,
                    RM = entity.strRM,
                    RMApproved = entity.strRMApproved,
                    RQ = entity.strRQ,
                    SH = entity.strSH,
                    SHLBL = entity.strSHLBL,
                    SO = entity.strSO,
                    SP = entity.strSP,
                    ST = entity.strST,
                    STBBF = entity.strSTBBF,
                    STSLS = entity.strSTSLS,
                    TK = entity.strTK,
                    Voucher = entity.strVoucher,
                    WSIJB = entity.strWSIJB,
                    WSPJB = entity.strWSPJB,
                    WSQU = entity.strWSQU,
                    WSWIP = entity.strWSWIP,
                    WSSI = entity.strWSSI,

                    POSSO = entity.strPOSSO,
                    POSSQ = entity.strPOSSQ,
                    POSLB = entity.strPOSLB,
                    POSVP = entity.strPOSVP,
                    POSRC = entity.strPOSRC,
                    POSDE = entity.strPOSDE,
                    POSCD = entity.strPOSCD,
                    POSMR = entity.strPOSMR,
                    POSRCCopy = entity.strPOSRCCopy
                };
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the bitAPToMDaP flag from the first tblCoOpt row found. The query has no filter
        /// or ordering, so only one row is ever consulted.
        /// </summary>
        public bool GetAPToMDaPValue()
        {
            try
            {
                var entity = _dBContext.Repository<tblCoOpt>().Table().FirstOrDefault();

                // An empty tblCoOpt table gives false rather than an exception, so the option
                // reads as off until a row exists.
                if (entity != null)
                {
                    return entity.bitAPToMDaP;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs the FormsPTBLGet procedure for one user and returns the rows it yields as
        /// FormsPTBLEntity objects. The call is wrapped in a transaction and followed by Save and
        /// Complete, just like the writing methods.
        /// </summary>
        public IEnumerable<FormsPTBLEntity> GetFormPTBLData(string pCurrentUser)
        {
            try
            {
                // The scope is completed only after the procedure call and Save succeed; an
                // exception leaves it uncompleted and disposes it without committing.
                using (var tra = new TransactionScope())
                {

                    // The procedure name and parameter list are set on the shared context and read
                    // back by GetExecuteSqlCommand and Parameters below, so these four steps must
                    // stay in this order.
                    _dBContext.ProcedureName = "FormsPTBLGet";
                    _dBContext.CreateParameters();
                    // Convert.ToString on a string returns the same reference, so a null user is
                    // passed on as null.
                    _dBContext.AddParameters("CurrentUser", Convert.ToString(pCurrentUser));
                    var objEntity = _dBContext.ExecWithStoreProcedure<FormsPTBLEntity>(_dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tra.Complete();
                    return objEntity;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Replaces all printer-table rows of one user with the given list. The user is taken from
        /// the first item, every row stored for that user is deleted, and each item is then
        /// inserted. For example, a user with five stored rows and a list of two ends up with
        /// exactly two.
        /// </summary>
        public bool UpdatePTBLSettings(List<FormsPTBLEntity> pFormsPTBLList)
        {
            try
            {
                string sUserName = string.Empty;
                // A null or empty list changes nothing and returns false. Callers therefore cannot
                // use this method to clear a user's rows.
                if (pFormsPTBLList != null && pFormsPTBLList.Count > 0)
                {
                    // Only the first item's UserName decides which rows are deleted. Items naming
                    // another user are still inserted under their own name, but that user's old
                    // rows stay in place.
                    sUserName = pFormsPTBLList[0].UserName;
                    using (TransactionScope tra = new TransactionScope())
                    {
                        // The delete and the inserts share one scope and one Save. If any insert
                        // or the Save throws, Complete is never reached, and the delete is rolled
                        // back along with the inserts.
                        _dBContext.Repository<tblFormsPTBL>().Delete(x => (x.strUser) == sUserName);

                        foreach (var item in pFormsPTBLList)
                        {
                            // Null items convert to null and are skipped, so a list holding only
                            // nulls still deletes the user's rows and returns true.
                            var tblFormPTBLEntity = ConvertFromFormsPTBLToTableEntity(item);
                            if (tblFormPTBLEntity != null)
                            {
                                _dBContext.Repository<tblFormsPTBL>().Insert(tblFormPTBLEntity);
                            }
                        }
                        _dBContext.Save();
                        tra.Complete();
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Copies a tblForm row column by column into a FormsEntity: each str column goes to the
        /// same-named member without the prefix, and each bit column to its flag. Both form-set
        /// loaders go through this method.
        /// </summary>
        private FormsEntity ConvertFromtblFormToFormsEntity(tblForm pFormSet)
        {
            // The null branch is what lets the global and local loaders return an empty entity
            // when their query finds no row.
            if (pFormSet == null)
            {
                return new FormsEntity();
            }
            return new FormsEntity
            {
                Carbon = pFormSet.strCarbon,
                ColFrm1 = pFormSet.strColFrm1,
                ColFrm2 = pFormSet.strColFrm2,
                ColFrm3 = pFormSet.strColFrm3,
                Copy = pFormSet.strCopy,
                CR = pFormSet.strCR,
                DA = pFormSet.strDA,
                DN = pFormSet.strDN,
                Dup = pFormSet.strDup,
                Global = pFormSet.bitGlobal,
                GR = pFormSet.strGR,
                HP = pFormSet.strHP,
                HPCS = pFormSet.strHPCS,
                IN = pFormSet.strIN,
                InvADJ = pFormSet.strInvADJ,
                InvIntReq = pFormSet.strInvIntReq,
                InvIssReq = pFormSet.strInvIssReq,
                InvPL = pFormSet.strInvPL,
                InvTRF = pFormSet.strInvTRF,
                InvWO = pFormSet.strInvWO,
                InvBTO = pFormSet.strInvBTO,
                InvBT = pFormSet.strInvBT,
                InvBRC = pFormSet.strInvBTR,
                LBL = pFormSet.strLBL,
                Machine = pFormSet.strMachine,
                ManJob = pFormSet.strManJob,
                ManWIP = pFormSet.strManWIP,
                MS = pFormSet.strMS,
                MSLBL = pFormSet.strMSLBL,
                OSOS = pFormSet.strOSOS,
                Other = pFormSet.strOther,
                PayMsgDN = pFormSet.strPayMsgDN,
                PayMsgPI = pFormSet.strPayMsgPI,
                PayMsgPO = pFormSet.strPayMsgPO,
                PayMsgPQ = pFormSet.strPayMsgPQ,
                PayMsgPY = pFormSet.strPayMsgPY,
                PayMsgPYA = pFormSet.strPayMsgPYA,
                PI = pFormSet.strPI,
                PO = pFormSet.strPO,
                POS = pFormSet.strPOS,
                Qs = pFormSet.strQs,
                Qs2 = pFormSet.strQs2,
                Qs3 = pFormSet.strQs3,
                Qs4 = pFormSet.strQs4,
                Qs5 = pFormSet.strQs5,
                Qu = pFormSet.strQu,
                RC = pFormSet.strRC,
                RecMsgCL = pFormSet.strRecMsgCL,
                RecMsgCN = pFormSet.strRecMsgCN,
                RecMsgCR = pFormSet.strRecMsgCR,
                RecMsgDA = pFormSet.strRecMsgDA,
                RecMsgFQ = pFormSet.strRecMsgFQ,
                RecMsgOSOS = pFormSet.strRecMsgOSOS,
                RecMsgOverDueInvoices = pFormSet.strRecMsgOverDueInvoices,
                RecMsgPL = pFormSet.strRecMsgPL,
                RecMsgRC = pFormSet.strRecMsgRC,
                RecMsgSI = pFormSet.strRecMsgSI,
                RecMsgSO = pFormSet.strRecMsgSO,
                RecMsgSQ = pFormSet.strRecMsgSQ,
                RecMsgST = pFormSet.strRecMsgST,
                RFQ = pFormSet.strRFQ,
                RM = pFormSet.strRM,
                RMApproved = pFormSet.strRMApproved,
                RQ = pFormSet.strRQ,
                SH = pFormSet.strSH,
                SHLBL = pFormSet.strSHLBL,
                ShowTotalsOnDocSP = pFormSet.bitShowTotalsOnDocSP,
                ShowTotalsOnDocTK = pFormSet.bitShowTotalsOnDocTK,
                SO = pFormSet.strSO,
                SP = pFormSet.strSP,
                ST = pFormSet.strST,
                STBBF = pFormSet.strSTBBF,
                STSLS = pFormSet.strSTSLS,
                TK = pFormSet.strTK,
                Voucher = pFormSet.strVoucher,
                WHMsgBL = pFormSet.strWHMsgBL,
                WHMsgGRV = pFormSet.strWHMsgGRV,
                WHMsgMF = pFormSet.strWHMsgMF,
                WHMsgPS = pFormSet.strWHMsgPS,
                WHMsgSP = pFormSet.strWHMsgSP,

                WSIJB = pFormSet.strWSIJB,
                WSPJB = pFormSet.strWSPJB,
                WSQU = pFormSet.strWSQU,
                WSWIP = pFormSet.strWSWIP,
                WSSI = pFormSet.strWSSI,

                POSSO = pFormSet.strPOSSO,
                POSSQ = pFormSet.strPOSSQ,
                POSLB = pFormSet.strPOSLB,
                POSVP = pFormSet.strPOSVP,
                POSRC = pFormSet.strPOSRC,
                POSDE = pFormSet.strPOSDE,
                POSCD = pFormSet.strPOSCD,
                POSMR = pFormSet.strPOSMR,
                POSRCCopy = pFormSet.strPOSRCCopy
            };
        }

        /// <summary>
        /// Builds a new tblFormsPTBL row from a FormsPTBLEntity. The entity's PrinterName is stored
        /// in the strMachine column, so that column holds a printer name in this table.
        /// </summary>
        private tblFormsPTBL ConvertFromFormsPTBLToTableEntity(FormsPTBLEntity pFormPTBLEntity)
        {
            // A null input gives null, and UpdatePTBLSettings treats that as "skip this item"
            // rather than inserting an empty row.
            if (pFormPTBLEntity == null)
            {
                return null;
            }
            return new tblFormsPTBL
            {
                strUser = pFormPTBLEntity.UserName,
                strLocation = pFormPTBLEntity.Location,
                strDescription = pFormPTBLEntity.Description,
                strMachine = pFormPTBLEntity.PrinterName,
                bitUseDefault = pFormPTBLEntity.UseDefault
            };
        }

        /// <summary>
        /// Runs the FormSetsDeletetCurrentLocalSet procedure with this computer's name. The fixed
        /// "Done" result carries no information; any failure surfaces as an exception instead.
        /// </summary>
        public string DeleteCurrentLocalSet()
        {
            try
            {
                using (var tra = new TransactionScope())
                {

                    // Set before CreateParameters and AddParameters so that GetExecuteSqlCommand
                    // builds the command for this procedure with the MachineName parameter.
                    _dBContext.ProcedureName = "FormSetsDeletetCurrentLocalSet";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("MachineName", Environment.MachineName);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tra.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs the FormSetsDeletetAllLocalSet procedure with no parameters, using the overload
        /// that takes the procedure name directly. The shared ProcedureName and parameter list are
        /// not used on this path.
        /// </summary>
        public string DeleteAllLocalSet()
        {
            try
            {
                using (var tra = new TransactionScope())
                {
                    _dBContext.ExecuteWithStoreProcedure("FormSetsDeletetAllLocalSet");
                    _dBContext.Save();
                    tra.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs the FormSetsDeletetAllSet procedure with no parameters. It returns "Done" once the
        /// transaction is completed, and throws if any step fails.
        /// </summary>
        public string DeleteAllSet()
        {
            try
            {
                using (var tra = new TransactionScope())
                {
                    _dBContext.ExecuteWithStoreProcedure("FormSetsDeletetAllSet");
                    _dBContext.Save();
                    tra.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Saves one form set through the FormSetsUpdate procedure. It passes the global flag,
        /// machine name, each form name, each form's printer, the message texts and the show-totals
        /// flags as named parameters. Every parameter name must match the procedure's parameter
        /// list exactly, so renaming one here without changing the procedure breaks the save. A
        /// null request throws at the first AddParameters call.
        /// </summary>
        public string SaveFormsSet(FormSetsSaveRequestEntity pRequestEntity)
        {
            try
            {
                using (var tra = new TransactionScope())
                {
                    // The procedure name must be set and the parameter list created before any
                    // AddParameters call, because every value below is added to that list.
                    _dBContext.ProcedureName = "FormSetsUpdate";
                    _dBContext.CreateParameters();
                    // IsGlobalSet and MachineName come first and are sent alongside the form
                    // values, so the procedure receives them together with every field it writes.
                    _dBContext.AddParameters("IsGlobalSet", pRequestEntity.IsGlobalSet);
                    _dBContext.AddParameters("MachineName", pRequestEntity.MachineName);
                    _dBContext.AddParameters("PO", pRequestEntity.PO);
                    _dBContext.AddParameters("PI", pRequestEntity.PI);
                    _dBContext.AddParameters("Qu", pRequestEntity.Qu);
                    _dBContext.AddParameters("SO", pRequestEntity.SO);
                    _dBContext.AddParameters("IN", pRequestEntity.IN);
                    _dBContext.AddParameters("DN", pRequestEntity.DN);
                    _dBContext.AddParameters("ST", pRequestEntity.ST);
                    _dBContext.AddParameters("RC", pRequestEntity.RC);
                    _dBContext.AddParameters("RM", pRequestEntity.RM);
                    // The request uses RMsg, PMsg and WHMsg names for message texts; these
                    // correspond to the RecMsg, PayMsg and WHMsg members filled by the loaders.
                    // For example, RMsgSI is the counterpart of RecMsgSI.
                    _dBContext.AddParameters("RMsgSI", pRequestEntity.RMsgSI);
                    _dBContext.AddParameters("PMsgPI", pRequestEntity.PMsgPI);
                    _dBContext.AddParameters("Copy", pRequestEntity.Copy);
                    _dBContext.AddParameters("Dup", pRequestEntity.Dup);
                    _dBContext.AddParameters("Carbon", pRequestEntity.Carbon);
                    _dBContext.AddParameters("Other", pRequestEntity.Other);
                    _dBContext.AddParameters("POS", pRequestEntity.POS);
                    _dBContext.AddParameters("RQ", pRequestEntity.RQ);
                    _dBContext.AddParameters("STBBF", pRequestEntity.STBBF);
                    _dBContext.AddParameters("Qs", pRequestEntity.Qs);
                    _dBContext.AddParameters("STSLS", pRequestEntity.STSLS);
                    _dBContext.AddParameters("GR", pRequestEntity.GR);
                    _dBContext.AddParameters("LBL", string.Empty);
                    _dBContext.AddParameters("TK", pRequestEntity.TK);
                    _dBContext.AddParameters("SP", pRequestEntity.SP);
                    _dBContext.AddParameters("SH", pRequestEntity.SH);
                    _dBContext.AddParameters("MS", pRequestEntity.MS);
                    _dBContext.AddParameters("SHLBL", pRequestEntity.SHLBL);
                    _dBContext.AddParameters("MSLBL", pRequestEntity.MSLBL);
                    _dBContext.AddParameters("ColFrm1", pRequestEntity.ColFrm1);
                    _dBContext.AddParameters("ColFrm2", pRequestEntity.ColFrm2);
                    _dBContext.AddParameters("ColFrm3", pRequestEntity.ColFrm3);
                    _dBContext.AddParameters("Qs2", pRequestEntity.Qs2);
                    _dBContext.AddParameters("Qs3", pRequestEntity.Qs3);
                    _dBContext.AddParameters("Qs4", pRequestEntity.Qs4);
                    _dBContext.AddParameters("Qs5", pRequestEntity.Qs5);
                    _dBContext.AddParameters("CR", pRequestEntity.CR);
                    _dBContext.AddParameters("InvPL", pRequestEntity.InvPL);
                    _dBContext.AddParameters("RMApproved", pRequestEntity.RMApproved);
                    _dBContext.AddParameters("RMsgSO", pRequestEntity.RMsgSO);
                    _dBContext.AddParameters("RMsgSQ", pRequestEntity.RMsgSQ);
                    _dBContext.AddParameters("RMsgFQ", pRequestEntity.RMsgFQ);
                    _dBContext.AddParameters("RMsgCN", pRequestEntity.RMsgCN);
                    _dBContext.AddParameters("RMsgCR", pRequestEntity.RMsgCR);
                    _dBContext.AddParameters("RMsgRC", pRequestEntity.RMsgRC);
                    _dBContext.AddParameters("RMsgCL", pRequestEntity.RMsgCL);
                    _dBContext.AddParameters("RMsgPL", pRequestEntity.RMsgPL);
                    _dBContext.AddParameters("RMsgST", pRequestEntity.RMsgST);
                    _dBContext.AddParameters("PMsgPO", pRequestEntity.PMsgPO);
                    _dBContext.AddParameters("PMsgPQ", pRequestEntity.PMsgPQ);
                    _dBContext.AddParameters("PMsgDN", pRequestEntity.PMsgDN);
                    _dBContext.AddParameters("PMsgPY", pRequestEntity.PMsgPY);
                    _dBContext.AddParameters("PMsgPYA", pRequestEntity.PMsgPYA);
                    _dBContext.AddParameters("WHMsgGRV", pRequestEntity.WHMsgGRV);
                    _dBContext.AddParameters("WHMsgSP", pRequestEntity.WHMsgSP);
                    _dBContext.AddParameters("WHMsgPS", pRequestEntity.WHMsgPS);
                    _dBContext.AddParameters("WHMsgMF", pRequestEntity.WHMsgMF);
                    _dBContext.AddParameters("WHMsgBL", pRequestEntity.WHMsgBL);
                    _dBContext.AddParameters("IsShowTotalsOnDocTK", pRequestEntity.IsShowTotalsOnDocTK);
                    _dBContext.AddParameters("IsShowTotalsOnDocSP", pRequestEntity.IsShowTotalsOnDocSP);
                    _dBContext.AddParameters("RFQ", pRequestEntity.RFQ);
                    _dBContext.AddParameters("InvADJ", pRequestEntity.InvADJ);
                    _dBContext.AddParameters("InvTRF", pRequestEntity.InvTRF);
                    _dBContext.AddParameters("Voucher", pRequestEntity.Voucher);
                    _dBContext.AddParameters("DA", pRequestEntity.DA);
                    _dBContext.AddParameters("RMsgDA", pRequestEntity.RMsgDA);
                    // This message value is sent as RecMsgOverdueInvoices; on the read side it is
                    // RecMsgOverDueInvoices, mapped from strRecMsgOverDueInvoices.
                    _dBContext.AddParameters("RecMsgOverdueInvoices", pRequestEntity.RecMsgOverdueInvoices);
                    _dBContext.AddParameters("ManJob", pRequestEntity.ManJob);
                    _dBContext.AddParameters("ManWIP", pRequestEntity.ManWIP);
                    _dBContext.AddParameters("InvWO", pRequestEntity.InvWO);
                    _dBContext.AddParameters("InvIntReq", pRequestEntity.InvIntReq);
                    _dBContext.AddParameters("InvIssReq", pRequestEntity.InvIssReq);
                    _dBContext.AddParameters("HP", pRequestEntity.HP);
                    _dBContext.AddParameters("OSOS", pRequestEntity.OSOS);
                    _dBContext.AddParameters("RecMsgOSOS", pRequestEntity.RecMsgOSOS);
                    _dBContext.AddParameters("HPCS", pRequestEntity.HPCS);


                    // From here, each Printer-prefixed parameter carries the printer chosen for
                    // the form of the same suffix. For example, PrinterPO goes with PO.
                    _dBContext.AddParameters("PrinterPO", pRequestEntity.PrinterPO);
                    _dBContext.AddParameters("PrinterPI", pRequestEntity.PrinterPI);
                    _dBContext.AddParameters("PrinterQu", pRequestEntity.PrinterQu);
                    _dBContext.AddParameters("PrinterSO", pRequestEntity.PrinterSO);
                    _dBContext.AddParameters("PrinterIN", pRequestEntity.PrinterIN);
                    _dBContext.AddParameters("PrinterDN", pRequestEntity.PrinterDN);
                    _dBContext.AddParameters("PrinterST", pRequestEntity.PrinterST);
                    _dBContext.AddParameters("PrinterRC", pRequestEntity.PrinterRC);
                    _dBContext.AddParameters("PrinterRM", pRequestEntity.PrinterRM);
                    _dBContext.AddParameters("PrinterCopy", pRequestEntity.PrinterCopy);
                    _dBContext.AddParameters("PrinterDup", pRequestEntity.PrinterDup);
                    _dBContext.AddParameters("PrinterCarbon", pRequestEntity.PrinterCarbon);
                    _dBContext.AddParameters("PrinterOther", pRequestEntity.PrinterOther);
                    _dBContext.AddParameters("PrinterPOS", pRequestEntity.PrinterPOS);
                    _dBContext.AddParameters("PrinterRQ", pRequestEntity.PrinterRQ);
                    _dBContext.AddParameters("PrinterSTBBF", pRequestEntity.PrinterSTBBF);
                    _dBContext.AddParameters("PrinterQs", pRequestEntity.PrinterQs);
                    _dBContext.AddParameters("PrinterSTSLS", pRequestEntity.PrinterSTSLS);
                    _dBContext.AddParameters("PrinterGR", pRequestEntity.PrinterGR);
                    _dBContext.AddParameters("PrinterLBL", pRequestEntity.PrinterLBL);
                    _dBContext.AddParameters("PrinterTK", pRequestEntity.PrinterTK);
                    _dBContext.AddParameters("PrinterSP", pRequestEntity.PrinterSP);
                    _dBContext.AddParameters("PrinterSH", pRequestEntity.PrinterSH);
                    _dBContext.AddParameters("PrinterMS", pRequestEntity.PrinterMS);
                    _dBContext.AddParameters("PrinterSHLBL", pRequestEntity.PrinterSHLBL);
                    _dBContext.AddParameters("PrinterMSLBL", pRequestEntity.PrinterMSLBL);
                    _dBContext.AddParameters("PrinterColFrm1", pRequestEntity.PrinterColFrm1);
                    _dBContext.AddParameters("PrinterColFrm2", pRequestEntity.PrinterColFrm2);
                    _dBContext.AddParameters("PrinterColFrm3", pRequestEntity.PrinterColFrm3);
                    _dBContext.AddParameters("PrinterQs2", pRequestEntity.PrinterQs2);
                    _dBContext.AddParameters("PrinterQs3", pRequestEntity.PrinterQs3);
                    _dBContext.AddParameters("PrinterQs4", pRequestEntity.PrinterQs4);
                    _dBContext.AddParameters("PrinterQs5", pRequestEntity.PrinterQs5);
                    _dBContext.AddParameters("PrinterCR", pRequestEntity.PrinterCR);
                    _dBContext.AddParameters("PrinterInvPL", pRequestEntity.PrinterInvPL);
                    _dBContext.AddParameters("PrinterRMApproved", pRequestEntity.PrinterRMApproved);
                    _dBContext.AddParameters("PrinterRFQ", pRequestEntity.PrinterRFQ);
                    _dBContext.AddParameters("PrinterInvADJ", pRequestEntity.PrinterInvADJ);
                    _dBContext.AddParameters("PrinterInvTRF", pRequestEntity.PrinterInvTRF);
                    _dBContext.AddParameters("PrinterVoucher", pRequestEntity.PrinterVoucher);
                    _dBContext.AddParameters("PrinterDA", pRequestEntity.PrinterDA);
                    _dBContext.AddParameters("PrinterManJob", pRequestEntity.PrinterManJob);
                    _dBContext.AddParameters("PrinterManWIP", pRequestEntity.PrinterManWIP);
                    _dBContext.AddParameters("PrinterInvWO", pRequestEntity.PrinterInvWO);
                    _dBContext.AddParameters("PrinterInvIntReq", pRequestEntity.PrinterInvIntReq);
                    _dBContext.AddParameters("PrinterInvIssReq", pRequestEntity.PrinterInvIssReq);
                    _dBContext.AddParameters("PrinterHP", pRequestEntity.PrinterHP);
                    _dBContext.AddParameters("PrinterSTORD", pRequestEntity.PrinterSTORD);
                    _dBContext.AddParameters("PrinterHPCS", pRequestEntity.PrinterHPCS);


                    // Web-service form names come next, followed by their printers in the same
                    // order.
                    _dBContext.AddParameters("WSIJB", pRequestEntity.WSIJB);
                    _dBContext.AddParameters("WSPJB", pRequestEntity.WSPJB);
                    _dBContext.AddParameters("WSQU", pRequestEntity.WSQU);
                    _dBContext.AddParameters("WSWIP", pRequestEntity.WSWIP);
                    _dBContext.AddParameters("WSSI", pRequestEntity.WSSI);

                    _dBContext.AddParameters("PrinterWSIJB", pRequestEntity.PrinterWSIJB);
                    _dBContext.AddParameters("PrinterWSPJB", pRequestEntity.PrinterWSPJB);
                    _dBContext.AddParameters("PrinterWSQU", pRequestEntity.PrinterWSQU);
                    _dBContext.AddParameters("PrinterWSWIP", pRequestEntity.PrinterWSWIP);
                    _dBContext.AddParameters("PrinterWSSI", pRequestEntity.PrinterWSSI);

                    // Point-of-sale form names and their printers follow the same pattern, with
                    // each name and its printer passed as separate parameters.
                    _dBContext.AddParameters("POSSO", pRequestEntity.POSSO);
                    _dBContext.AddParameters("POSSQ", pRequestEntity.POSSQ);
                    _dBContext.AddParameters("POSLB", pRequestEntity.POSLB);

                    _dBContext.AddParameters("PrinterPOSSO", pRequestEntity.PrinterPOSSO);
                    _dBContext.AddParameters("PrinterPOSSQ", pRequestEntity.PrinterPOSSQ);
                    _dBContext.AddParameters("PrinterPOSLB", pRequestEntity.PrinterPOSLB);

                    // Inventory forms are sent under InvBTO, InvBT and InvBRC. The loaders read
                    // InvBRC from the strInvBTR column.
                    _dBContext.AddParameters("InvBTO", pRequestEntity.InvBTO);
                    _dBContext.AddParameters("InvBT", pRequestEntity.InvBT);
                    _dBContext.AddParameters("InvBRC", pRequestEntity.InvBRC);

                    _dBContext.AddParameters("PrinterInvBTO", pRequestEntity.PrinterInvBTO);
                    _dBContext.AddParameters("PrinterInvBT", pRequestEntity.PrinterInvBT);
                    _dBContext.AddParameters("PrinterInvBRC", pRequestEntity.PrinterInvBRC);

                    _dBContext.AddParameters("POSVP", pRequestEntity.POSVP);
                    _dBContext.AddParameters("PrinterPOSVP", pRequestEntity.PrinterPOSVP);
                    _dBContext.AddParameters("POSRC", pRequestEntity.POSRC);
                    _dBContext.AddParameters("PrinterPOSRC", pRequestEntity.PrinterPOSRC);
                    _dBContext.AddParameters("POSDE", pRequestEntity.POSDE);
                    _dBContext.AddParameters("PrinterPOSDE", pRequestEntity.PrinterPOSDE);
                    _dBContext.AddParameters("POSCD", pRequestEntity.POSCD);
                    _dBContext.AddParameters("PrinterPOSCD", pRequestEntity.PrinterPOSCD);
                    _dBContext.AddParameters("POSMR", pRequestEntity.POSMR);
                    _dBContext.AddParameters("PrinterPOSMR", pRequestEntity.PrinterPOSMR);
                    _dBContext.AddParameters("POSRCCopy", pRequestEntity.POSRCCopy);
                    _dBContext.AddParameters("PrinterPOSRCCopy", pRequestEntity.PrinterPOSRCCopy);

                    // The whole set is written by this single procedure call with all parameters
                    // collected above. Save and Complete follow only if the call succeeds, so a
                    // failed call leaves the transaction uncompleted.
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tra.Complete();
                    // "Done" is returned only after the transaction is completed; any failure
                    // propagates as an exception instead of a different string.
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the names of customers whose invoice form document name equals the given one.
        /// The result is an empty list when no customer matches.
        /// </summary>
        public IEnumerable<string> GetCustomerInvDocList(string pCurrentInvFormDocName)
        {
            try
            {
                // ToList runs the query inside the try, so database errors are raised here rather
                // than later when the caller enumerates the result.
                return _dBContext.Repository<tblCustomer>().Table().Where(x => x.strINVFormDocName == pCurrentInvFormDocName).Select(x => x.strCustName).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the names of customers whose order form document name equals the given one. It
        /// is the order-form counterpart of GetCustomerInvDocList.
        /// </summary>
        public IEnumerable<string> GetCustomerSODocList(string pCurrentSOFormDocName)
        {
            try
            {
                // Filters on strORDFormDocName instead of strINVFormDocName and materialises the
                // names with ToList before returning, so the query runs here.
                return _dBContext.Repository<tblCustomer>().Table().Where(x => x.strORDFormDocName == pCurrentSOFormDocName).Select(x => x.strCustName).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
