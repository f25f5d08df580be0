/*
 * Reads, adds and deletes label form document sets through stored procedures on the _dBContext
 * inherited from BaseService. Every method works on that context in the same order: it sets
 * ProcedureName, calls CreateParameters, adds the named parameters, and then executes with the
 * built command and the Parameters array. A set is either global or tied to the current machine,
 * which is identified by Environment.MachineName. The two write methods run inside a
 * TransactionScope and call Save before Complete.
 */
using Palladium.Entities;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.ControlPanel
{
    public class FormLabelDocsService : BaseService
    {
        public FormLabelDocsService() : base(false)
        {

        }

        /// <summary>
        /// pGlobalDoc and pDisplayAll are passed as bitGlobal and bitDisplayAll. The current
        /// machine name is always sent with them, and the procedure decides how these three values
        /// filter the rows.
        /// </summary>
        public IEnumerable<FormLabelDocsEntity> GetFormDocs(bool pGlobalDoc,bool pDisplayAll)
        {
            try
            {
                _dBContext.ProcedureName = "GetLabelFormDocs";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("bitGlobal", pGlobalDoc);
                _dBContext.AddParameters("bitDisplayAll", pDisplayAll);
                _dBContext.AddParameters("strMachName", Environment.MachineName);
                return _dBContext.ExecWithStoreProcedure<FormLabelDocsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exc)
            {
                throw exc;
            }

        }

        public string AddFormDocSet(FormLabelDocsEntity pRequestEntity)
        {
            try
            {
                string machineName = Environment.MachineName;
                if (pRequestEntity.GlobalDoc)
                {
                    // A global set belongs to no machine, so the name is blanked here and the
                    // check below sends DBNull for MachineName. For example, GlobalDoc true gives
                    // an empty string and then a database NULL, while GlobalDoc false sends this
                    // computer's name.
                    machineName = string.Empty;
                }
                // If anything throws before Complete, disposing the scope rolls back the work
                // enlisted in the ambient transaction. Complete runs before the return, so a
                // successful call commits before the scope is disposed.
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "LabelFormDocsSetAdd";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("IsGlobalDoc", pRequestEntity.GlobalDoc);
                    if (string.IsNullOrWhiteSpace(machineName))
                    {
                        _dBContext.AddParameters("MachineName", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("MachineName", machineName);
                    }
                    _dBContext.AddParameters("Name", pRequestEntity.Name);
                    _dBContext.AddParameters("Form", pRequestEntity.Form);
                    _dBContext.AddParameters("Printer", pRequestEntity.Printer);
                    _dBContext.AddParameters("IsDocDefault", pRequestEntity.DocDefault);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                    return "Done";
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// The first argument is the dirty-set flag and the second is the global flag. This is the
        /// reverse of the order in which they are added below as IsGlobalSet and IsDeleteDirtySet.
        /// </summary>
        public string DeleteFormDocsSet(bool pIsDirtyFormDocsSet,bool pIsGlobalDoc)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "LabelFormDocsSetDelete";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("IsGlobalSet", pIsGlobalDoc);
                    _dBContext.AddParameters("IsDeleteDirtySet", pIsDirtyFormDocsSet);
                    // The machine name is sent even when a global set is deleted, and the
                    // procedure receives it together with both flags.
                    _dBContext.AddParameters("MachineName", Environment.MachineName);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                    return "Done";
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
    }
}
