/*
 * Reads and maintains bank import layouts and their field mappings through stored procedures on
 * the shared _dBContext. A layout is inserted first and its mappings after it, one at a time, each
 * tied to the layout only by layoutName. That name is also the key GetImportLayoutMappings and
 * DeleteImportLayout use. Every call sets ProcedureName and rebuilds parameters before executing,
 * and writes follow with Save and return "Done".
 */
using Palladium.Common;
using Palladium.Entities.Business;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.Business.BankManager
{
    public class CustomLayoutService : BaseService
    {
        public CustomLayoutService()
            : base(false)
        {

        }

        public IEnumerable<ImportLayoutEntity> GetImportLayouts()
        {
            try
            {
                _dBContext.ProcedureName = "GetImportLayouts";
                _dBContext.CreateParameters();
                

                // Executes without passing a parameter array, and ToList loads the rows before
                // returning.
                return _dBContext.ExecWithStoreProcedure<ImportLayoutEntity>(_dBContext.GetExecuteSqlCommand()).ToList(); ;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<ImportLayoutMapping> GetImportLayoutMappings(string LayoutName)
        {
            try
            {
                _dBContext.ProcedureName = "GetImportLayoutMappings";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("layoutName", LayoutName);
                // Returns the mappings for one layout name, loaded into a list.
                return _dBContext.ExecWithStoreProcedure<ImportLayoutMapping>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList(); ;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Inserts the layout, then each mapping under the layout's name. A null
        /// ImportLayoutMappings inserts the layout alone. Every insert is executed and saved
        /// separately with no enclosing transaction, so a failing mapping leaves the layout and
        /// earlier mappings already sent.
        /// </summary>
        public string AddCustomLayout(ImportLayoutEntity importLayoutEntity)
        {
            try
            {

                
                    _dBContext.ProcedureName = "InsertImportLayout";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("layoutName", importLayoutEntity.LayoutName);
                    _dBContext.AddParameters("module", importLayoutEntity.Module);
                    _dBContext.AddParameters("importFileType", importLayoutEntity.ImportFileType);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();

                    if (importLayoutEntity.ImportLayoutMappings != null)
                    {
                        foreach (var item in importLayoutEntity.ImportLayoutMappings)
                        {
                            // Parameters are rebuilt for each mapping, so source and destination
                            // fields and their ids belong to that mapping only.
                            _dBContext.ProcedureName = "InsertImportLayoutMapping";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("sourceField", item.SourceField);
                            _dBContext.AddParameters("sourceFieldId", item.SourceFieldId);
                            _dBContext.AddParameters("destField", item.DestField);
                            _dBContext.AddParameters("destFieldId", item.DestFieldId);
                            _dBContext.AddParameters("layoutName", importLayoutEntity.LayoutName);

                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            _dBContext.Save();
                        }
                    }

                    return "Done";
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Runs DeleteImportLayout for the named layout. What is removed along with the layout
        /// depends on that procedure.
        /// </summary>
        public string DeleteImportLayout(string LayoutName)
        {
            try
            {
                _dBContext.ProcedureName = "DeleteImportLayout";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("layoutName", LayoutName);


                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();

                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
