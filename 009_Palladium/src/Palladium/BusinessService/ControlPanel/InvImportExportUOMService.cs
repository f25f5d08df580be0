/*
 * Runs inventory unit-of-measure import and export work against the database, mostly through
 * stored procedures on the context inherited from BaseService. Each procedure call follows the
 * same sequence on that context: set ProcedureName, call CreateParameters, add named parameters,
 * then build the command with GetExecuteSqlCommand and execute it, calling Save after every write.
 * The procedure name and parameter list live on the context rather than in locals, so calls on one
 * instance must not overlap or they would mix their settings. Part-number lists are sent as a
 * single comma-joined string. One lookup reads the inventory table through a LINQ repository
 * instead of a procedure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Entities.ControlPanel;
using Palladium.Model;
using Palladium.Entities;

namespace Palladium.BusinessService.ControlPanel
{
    public class InvImportExportUOMService : BaseService
    {
        /// <summary>
        /// Get Inventory UOM's Data from Database
        /// </summary>
        public IEnumerable<InvImportExportUOMEntity> GetInvUOMsData()
        {
            try
            {
                // No parameters are added after CreateParameters, so the procedure runs with an
                // empty parameter array.
                _dBContext.ProcedureName = "GetInvUOMsData";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<InvImportExportUOMEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Used to GetInventoryDataList from Database
        /// </summary>
        /// <param name="BarCode">BarCode</param>
        public IEnumerable<InvImportExportUOMEntity> GetInventoryDataList(string BarCode)
        {
            try
            {
                _dBContext.ProcedureName = "GetInventoryDataListForImportExport";
                _dBContext.CreateParameters();
                // The bar code is passed as given, including null or whitespace, unlike the update
                // method, which normalises blank bar codes.
                _dBContext.AddParameters("SQBarCode", BarCode);
                return _dBContext.ExecWithStoreProcedure<InvImportExportUOMEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }                                         
            catch (Exception ex)                      
            {                                         
                throw ex;                             
            }
        }

        /// <summary>
        /// Get Inventory Data
        /// </summary>
        /// <param name="PartNumber">PartNumber</param>
        public IEnumerable<InvImportExportUOMEntity> GetInvDataList(string[] PartNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvDataList";
                _dBContext.CreateParameters();
                // The array is flattened into one string, so {"P1","P2"} gives "P1,P2"; an empty
                // array gives an empty string, and a null array throws ArgumentNullException
                // before the procedure runs.
                _dBContext.AddParameters("SQPartNumbers", String.Join(",", PartNumber));
                return _dBContext.ExecWithStoreProcedure<InvImportExportUOMEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        

        /// <summary>
        /// Used to Update InvUOMsData
        /// </summary>
        /// <param name="ConversionType">ConversionType</param>
        /// <param name="ConversionFactor">ConversionFactor</param>
        /// <param name="UseFor">UseFor</param>
        /// <param name="BarCode">BarCode</param>
        /// <param name="BarCode2">BarCode2</param>
        /// <param name="Inactive">Inactive</param>
        /// <param name="DefaultUOM">DefaultUOM</param>
        /// <param name="PartNum">PartNum</param>
        /// <param name="FromUnit">FromUnit</param>
        public int UpdateInvUOMsData(string ConversionType, decimal ConversionFactor, string UseFor, string BarCode, string BarCode2,
            bool Inactive, bool DefaultUOM, string PartNum, string FromUnit)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateInvUOMsData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrConversionType", ConversionType);
                _dBContext.AddParameters("SQdecConversionFactor", ConversionFactor);
                _dBContext.AddParameters("SQstrUseFor", UseFor);
                // Null, empty or whitespace-only bar codes are sent as an empty string, so "  "
                // becomes ""; this update passes FromUnit but no ToUnit.
                _dBContext.AddParameters("SQstrBarCode", (String.IsNullOrWhiteSpace(BarCode) ? string.Empty : BarCode));
                _dBContext.AddParameters("SQstrBarCode2", (String.IsNullOrWhiteSpace(BarCode2) ? string.Empty : BarCode2));
                _dBContext.AddParameters("SQbitInactive", Inactive);
                _dBContext.AddParameters("SQbitDefaultUOM", DefaultUOM);
                _dBContext.AddParameters("SQstrPartNumber", PartNum);
                _dBContext.AddParameters("SQstrFromUnit", FromUnit);
                // The value from ExecuteWithStoreProc is returned only after Save completes, so if
                // Save throws the caller gets the exception and not the count.
                int res = _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return res;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Used to Insert Inventory Conversion Data
        /// </summary>
        public void SaveInvUOMsData(string ConversionType, decimal ConversionFactor, string UseFor, string BarCode, string BarCode2,
            bool Inactive, bool DefaultUOM, string PartNum, string FromUnit, string ToUnit)
        {
            try
            {
                _dBContext.ProcedureName = "SaveInvUOMsData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrConversionType", ConversionType);
                _dBContext.AddParameters("SQdecConversionFactor", ConversionFactor);
                _dBContext.AddParameters("SQstrUseFor", UseFor);
                // Here the bar codes are passed exactly as received, and ToUnit is sent in
                // addition to FromUnit.
                _dBContext.AddParameters("SQstrBarCode", BarCode);
                _dBContext.AddParameters("SQstrBarCode2", BarCode2);
                _dBContext.AddParameters("SQbitInactive", Inactive);
                _dBContext.AddParameters("SQbitDefaultUOM", DefaultUOM);
                _dBContext.AddParameters("SQstrPartNumber", PartNum);
                _dBContext.AddParameters("SQstrFromUnit", FromUnit);
                _dBContext.AddParameters("SQstrToUnit", ToUnit);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Used To SaveInvPriceData
        /// </summary>
        public void SaveInvPriceData()
        {
            try
            {
                // Takes no input, so which prices are saved is decided entirely by the procedure.
                _dBContext.ProcedureName = "SaveInvPriceData";
                _dBContext.CreateParameters();
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends the part numbers as one comma-joined string in the same way as GetInvDataList,
        /// then calls Save.
        /// </summary>
        public void UpdateToUnitValue(string[] PartNumber)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateToUnitValue";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQPartNumbers", String.Join(",", PartNumber));
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends the comma-joined part numbers to UpdateInvDataForImportExport, whose name differs
        /// from this method's, then calls Save.
        /// </summary>
        public void UpdateInvData(string[] PartNumber)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateInvDataForImportExport";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQPartNumbers", String.Join(",", PartNumber));
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Used To UpdateLastUpdatedValue in Inventory
        /// </summary>
        public void UpdateLastUpdatedValue(string[] PartNumber)
        {
            try
            {
                // Sends the comma-joined part numbers in the same way as the other list-based
                // updates, followed by Save.
                _dBContext.ProcedureName = "UpdateLastUpdatedValue";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQPartNumbers", String.Join(",", PartNumber));
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Used to GetInvTypeData
        /// </summary>
        /// <param name="PartNum">PartNum</param>
        public IEnumerable<InvEntity> GetInvTypeData(string PartNum)
        {
            try
            {
                // The query is deferred, so this try block only builds it and any database error
                // appears later, when the caller enumerates the result outside this catch; each
                // matching tblInv row yields an InvEntity with only Type set, and an unknown part
                // number gives an empty sequence.
                return _dBContext.Repository<tblInv>().Table().Where(x => x.strPartNumber == PartNum)
                    .Select(inventory => new InvEntity
                    {
                       Type = inventory.intType
                    });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Passes false to the base constructor, as GlsegmentService also does.
        /// </summary>
        public InvImportExportUOMService()
            : base(false)
        {
        }
    }
}
