/*
 * Reads and writes the form and label document sets that assign a form and a printer to a document
 * type, either globally or for the current machine. GetFormDocs picks one LINQ query over
 * tblFormsDoc or tblLabelFormsDocs from its three inputs and projects the rows into FormDocsEntity
 * objects. The query runs only when ToList is called. The add and delete methods call stored
 * procedures through the shared _dBContext, setting its procedure name and parameter list in order
 * before executing, each inside its own TransactionScope. Global entries are stored with an empty
 * machine name, and machine entries with Environment.MachineName.
 */
using Palladium.Entities;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.ControlPanel
{
    public class FormDocsService : BaseService
    {
        public FormDocsService() : base(false) { }

        /// <summary>
        /// Chooses a query by precedence: pDisplayAll first, then pGlobalDoc, then the machine-only
        /// case. Within each case, pType picks the table and any type filter. For example,
        /// pDisplayAll=false, pGlobalDoc=true and pType=Invoice returns every global non-label row
        /// of all types, because the global branch uses pType only to tell labels apart. Label rows
        /// leave Type at its default, since the label table has no type column.
        /// </summary>
        public IEnumerable<FormDocsEntity> GetFormDocs(bool pGlobalDoc, PL_INV_SO_DocType pType, bool pDisplayAll)
        {
            try
            {
                // Every branch below assigns this, so it is never null at the ToList call.
                IQueryable<FormDocsEntity> FormDocsEntity = null;
                // Display-all mode ignores pGlobalDoc and merges global rows with rows for this
                // machine. Ordering by bitGlobal puts false before true, so machine-specific rows
                // come ahead of global ones within each type.
                if (pDisplayAll)
                {
                    if (pType == PL_INV_SO_DocType.Label)
                    {
                        // Labels have no type column, so the ordering starts at the global flag.
                        // Rows stored with a null or empty machine name also match this filter.
                        FormDocsEntity = _dBContext.Repository<tblLabelFormsDocs>().Table().Where(x => x.strMachine == Environment.MachineName || x.strMachine == null || x.strMachine == "").OrderBy(x => x.bitGlobal).ThenBy(x => x.strName).Select(
                                 FormDocs => new FormDocsEntity
                                 {
                                     DocDefault = FormDocs.bitDocDefault,
                                     Form = FormDocs.strForm,
                                     GlobalDoc = FormDocs.bitGlobal,
                                     Name = FormDocs.strName,
                                     Printer = FormDocs.strPrinter,
                                 });
                    }
                    else if (pType == PL_INV_SO_DocType.Unknown)
                    {
                        // Unknown acts as all types: no intType filter is applied, and the results
                        // are grouped by type first.
                        FormDocsEntity = _dBContext.Repository<tblFormsDoc>().Table().Where(x => x.strMachine == Environment.MachineName || x.strMachine == null || x.strMachine == "").OrderBy(x => x.intType).ThenBy(x => x.bitGlobal).ThenBy(x => x.strName).Select(
                                 FormDocs => new FormDocsEntity
                                 {
                                     DocDefault = FormDocs.bitDocDefault,
                                     Form = FormDocs.strForm,
                                     GlobalDoc = FormDocs.bitGlobal,
                                     Name = FormDocs.strName,
                                     Printer = FormDocs.strPrinter,
                                     Type = (PL_INV_SO_DocType)FormDocs.intType
                                 });
                    }
                    else if(pType == PL_INV_SO_DocType.CustomerStatement || pType == PL_INV_SO_DocType.VendorStatement)
                    {
                        // Asking for either statement type returns both customer and vendor
                        // statements in one list; ordering by intType keeps each kind together.
                        FormDocsEntity = _dBContext.Repository<tblFormsDoc>().Table().Where(x => (x.intType == (int)PL_INV_SO_DocType.CustomerStatement || x.intType == (int)PL_INV_SO_DocType.VendorStatement) && (x.strMachine == Environment.MachineName || x.strMachine == null || x.strMachine == "")).OrderBy(x => x.intType).ThenBy(x => x.bitGlobal).ThenBy(x => x.strName).Select(
                                 FormDocs => new FormDocsEntity
                                 {
                                     DocDefault = FormDocs.bitDocDefault,
                                     Form = FormDocs.strForm,
                                     GlobalDoc = FormDocs.bitGlobal,
                                     Name = FormDocs.strName,
                                     Printer = FormDocs.strPrinter,
                                     Type = (PL_INV_SO_DocType)FormDocs.intType
                                 });
                    }
                    else if (pType == PL_INV_SO_DocType.CustomerCollectionLetter || pType == PL_INV_SO_DocType.VendorPaymentLetter)
                    {
                        // Collection and payment letters are paired the same way as statements, so
                        // asking for one returns both.
                        FormDocsEntity = _dBContext.Repository<tblFormsDoc>().Table().Where(x => (x.intType == (int)PL_INV_SO_DocType.CustomerCollectionLetter || x.intType == (int)PL_INV_SO_DocType.VendorPaymentLetter) && (x.strMachine == Environment.MachineName || x.strMachine == null || x.strMachine == "")).OrderBy(x => x.intType).ThenBy(x => x.bitGlobal).ThenBy(x => x.strName).Select(
                                FormDocs => new FormDocsEntity
                                {
                                    DocDefault = FormDocs.bitDocDefault,
                                    Form = FormDocs.strForm,
                                    GlobalDoc = FormDocs.bitGlobal,
                                    Name = FormDocs.strName,
                                    Printer = FormDocs.strPrinter,
                                    Type = (PL_INV_SO_DocType)FormDocs.intType
                                });
                    }
                    else
                    {
                        // Like the label and unknown-type branches, this filter also accepts an
                        // empty machine name, which is what AddFormDocSet stores for global
                        // entries.
                        FormDocsEntity = _dBContext.Repository<tblFormsDoc>().Table().Where(x => x.intType == (int)pType && (x.strMachine == Environment.MachineName || x.strMachine == null || x.strMachine == "")).OrderBy(x => x.intType).ThenBy(x => x.bitGlobal).ThenBy(x => x.strName).Select(
                                 FormDocs => new FormDocsEntity
                                 {
                                     DocDefault = FormDocs.bitDocDefault,
                                     Form = FormDocs.strForm,
                                     GlobalDoc = FormDocs.bitGlobal,
                                     Name = FormDocs.strName,
                                     Printer = FormDocs.strPrinter,
                                     Type = (PL_INV_SO_DocType)FormDocs.intType
                                 });
                    }
                }
                else if (pGlobalDoc)
                {
                    // The global branch filters only on bitGlobal being true, with no machine
                    // check, so global rows stored under any machine name are included.
                    if (pType == PL_INV_SO_DocType.Label)
                    {
                        // Global label rows are sorted by name alone, since there is no type to
                        // group by.
                        FormDocsEntity = _dBContext.Repository<tblLabelFormsDocs>().Table().Where(x => x.bitGlobal == pGlobalDoc).OrderBy(x => x.strName).Select(
                                 FormDocs => new FormDocsEntity
                                 {
                                     DocDefault = FormDocs.bitDocDefault,
                                     Form = FormDocs.strForm,
                                     GlobalDoc = FormDocs.bitGlobal,
                                     Name = FormDocs.strName,
                                     Printer = FormDocs.strPrinter,
                                 });
                    }
                    else
                    {
                        // Any pType other than Label has no effect here: all global form rows of
                        // every type are returned, sorted by type and then by name.
                        FormDocsEntity = _dBContext.Repository<tblFormsDoc>().Table().Where(x => x.bitGlobal == pGlobalDoc).OrderBy(x => x.intType).ThenBy(x => x.strName).Select(
                                 FormDocs => new FormDocsEntity
                                 {
                                     DocDefault = FormDocs.bitDocDefault,
                                     Form = FormDocs.strForm,
                                     GlobalDoc = FormDocs.bitGlobal,
                                     Name = FormDocs.strName,
                                     Printer = FormDocs.strPrinter,
                                     Type = (PL_INV_SO_DocType)FormDocs.intType
                                 });

                    }

                }
                else
                {
                    // In the machine-only branch, rows must have bitGlobal false and a machine
                    // name exactly equal to this computer's. Unlike display-all, rows with a null
                    // or empty machine name are not matched.
                    if (pType == PL_INV_SO_DocType.Label)
                    {
                        FormDocsEntity = _dBContext.Repository<tblLabelFormsDocs>().Table().Where(x => x.bitGlobal == pGlobalDoc && x.strMachine == Environment.MachineName).OrderBy(x => x.strName).Select(
                                 FormDocs => new FormDocsEntity
                                 {
                                     DocDefault = FormDocs.bitDocDefault,
                                     Form = FormDocs.strForm,
                                     GlobalDoc = FormDocs.bitGlobal,
                                     Name = FormDocs.strName,
                                     Printer = FormDocs.strPrinter,
                                 });
                    }
                    else
                    {
                        // As in the global branch, pType only chooses between the two tables, and
                        // rows of all types for this machine are returned.
                        FormDocsEntity = _dBContext.Repository<tblFormsDoc>().Table().Where(x => x.bitGlobal == pGlobalDoc && x.strMachine == Environment.MachineName).OrderBy(x => x.intType).ThenBy(x => x.strName).Select(
                                 FormDocs => new FormDocsEntity
                                 {
                                     DocDefault = FormDocs.bitDocDefault,
                                     Form = FormDocs.strForm,
                                     GlobalDoc = FormDocs.bitGlobal,
                                     Name = FormDocs.strName,
                                     Printer = FormDocs.strPrinter,
                                     Type = (PL_INV_SO_DocType)FormDocs.intType
                                 });
                    }
                }

                // The database is queried here; until this call the IQueryable is only a query
                // definition, so any database error surfaces at this line.
                return FormDocsEntity.ToList();
            }
            catch (Exception error)
            {
                throw error;
            }
        }

        /// <summary>
        /// Maps raw integers to document types: 1 Product, 2 Warehouse, 3 PickSlip, 4
        /// CreditDebitNote, 5 Invoice, 6 SalesOrder. Any other value, including 0 or a negative
        /// number, yields Unknown.
        /// </summary>
        private static PL_INV_SO_DocType ConvertIntToEnum(int pType)
        {
            try
            {
                switch (pType)
                {
                    case 3:
                        return PL_INV_SO_DocType.PickSlip;
                    case 4:
                        return PL_INV_SO_DocType.CreditDebitNote;
                    case 5:
                        return PL_INV_SO_DocType.Invoice;
                    case 6:
                        return PL_INV_SO_DocType.SalesOrder;
                    case 1:
                        return PL_INV_SO_DocType.Product;
                    case 2:
                        return PL_INV_SO_DocType.Warehouse;

                    default:
                        return PL_INV_SO_DocType.Unknown;
                }

            }
            catch(Exception error)
            {
                throw error;
            }
        }

        #region CUD
        /// <summary>
        /// Inserts one form document entry through the FormDocsSetAdd procedure and returns the
        /// fixed string "Done" on success. Failures come back as exceptions, not as a different
        /// message.
        /// </summary>
        public string AddFormDocSet(FormDocsEntity pRequestEntity)
        {
            try
            {
                string _machineName;
                // A global entry is stored with an empty machine name, which the display-all
                // filter in GetFormDocs accepts alongside entries for this machine.
                if (pRequestEntity.GlobalDoc)
                {
                    _machineName = string.Empty;
                }
                else
                {
                    _machineName = Environment.MachineName;
                }

                // Complete is called only after both the procedure and Save succeed. If either
                // throws, the scope is disposed without Complete and the work is rolled back.
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    // _dBContext holds the procedure name and parameter list between calls. The
                    // name is set and the list created before any parameter is added, and the
                    // command is built only after all parameters are in place.
                    _dBContext.ProcedureName = "FormDocsSetAdd";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("IsGlobalDoc", pRequestEntity.GlobalDoc);
                    _dBContext.AddParameters("MachineName", _machineName);
                    _dBContext.AddParameters("Name", pRequestEntity.Name);
                    // Type is passed as the enum value; the label procedure further down takes no
                    // such parameter.
                    _dBContext.AddParameters("Type", pRequestEntity.Type);
                    _dBContext.AddParameters("Form", pRequestEntity.Form);
                    _dBContext.AddParameters("Printer", pRequestEntity.Printer);
                    _dBContext.AddParameters("IsDocDefault", pRequestEntity.DocDefault);

                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    transactionScope.Complete();
                    // Returning inside the using block still disposes the scope after Complete, so
                    // the insert is committed.
                    return "Done";
                }
            }

            catch (Exception error)
            {
                throw error;
            }
        }

        /// <summary>
        /// Removes a document set through FormDocsSetDelete; the procedure decides which rows go
        /// from the global, dirty and label flags. isLabelDocs defaults to false, so callers that
        /// omit it delete form sets rather than label sets.
        /// </summary>
        public string DeleteFormDocsSet(bool pIsDirtyFormDocsSet, bool pIsGlobalDoc, bool isLabelDocs=false)
        {
            try
            {
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "FormDocsSetDelete";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("IsGlobalSet", pIsGlobalDoc);
                    _dBContext.AddParameters("IsDeleteDirtySet", pIsDirtyFormDocsSet);
                    // The current machine name is sent even when pIsGlobalDoc is true; whether it
                    // is used for global sets is up to the procedure.
                    _dBContext.AddParameters("MachineName", Environment.MachineName);
                    _dBContext.AddParameters("IsLabelDocs", isLabelDocs);

                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    transactionScope.Complete();
                    return "Done";
                }
            }

            catch (Exception error)
            {
                throw error;
            }
        }

        /// <summary>
        /// This function will insert a Label Form document set.
        /// </summary>
        /// <param name="pRequestEntity">A FormDocsEntity containing the information to add.</param>
        /// <returns>Status message depending on the execution of the SQL stored procedure.</returns>
        public string AddLabelDocSet(FormDocsEntity pRequestEntity)
        {
            try
            {
                string _machineName;
                // Global label entries get an empty machine name, the same as global form entries.
                if (pRequestEntity.GlobalDoc)
                {
                    _machineName = string.Empty;
                }
                else
                {
                    _machineName = Environment.MachineName;
                }

                using (TransactionScope transactionScope = new TransactionScope())
                {
                    // This follows the same sequence as AddFormDocSet but against LabelDocsSetAdd,
                    // with no Type parameter. That matches the label table, which GetFormDocs
                    // reads without a type column.
                    _dBContext.ProcedureName = "LabelDocsSetAdd";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("IsGlobalDoc", pRequestEntity.GlobalDoc);
                    _dBContext.AddParameters("MachineName", _machineName);
                    _dBContext.AddParameters("Name", pRequestEntity.Name);
                    _dBContext.AddParameters("Form", pRequestEntity.Form);
                    _dBContext.AddParameters("Printer", pRequestEntity.Printer);
                    _dBContext.AddParameters("IsDocDefault", pRequestEntity.DocDefault);

                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    transactionScope.Complete();
                    return "Done";
                }
            }

            catch (Exception error)
            {
                throw error;
            }
        }
        #endregion
    }
}
