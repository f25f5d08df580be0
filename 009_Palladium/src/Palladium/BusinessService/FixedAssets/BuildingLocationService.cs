/*
 * Reads, pages, saves and deletes building, floor and room location rows for fixed assets. Reads
 * go through the repository query on tblAssetLocationBuilding, while writes and the count go
 * through named stored procedures on the shared _dBContext inherited from BaseService. Each
 * procedure call follows the same sequence on that context: set ProcedureName, call
 * CreateParameters, add each parameter, then execute using GetExecuteSqlCommand and the parameter
 * array. Writes run inside a TransactionScope and return "Done" only after Save and Complete, and
 * every exception is rethrown to the caller.
 */
using Palladium.Common;
using Palladium.Common.Helpers;
using Palladium.Entities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.FixedAssets
{
    public class BuildingLocationService : BaseService
    {
        public BuildingLocationService() : base(false) { }

        /// <summary>
        /// Orders by building name and pages with Skip(pagesize * (pageNumber - 1)) and
        /// Take(pagesize), so pageNumber 3 with pagesize 10 skips 20 rows and returns rows 21 to
        /// 30. With both defaults this becomes Skip(0).Take(0), which returns no rows, so callers
        /// need to pass a page size. The query is deferred, so rows are read only when the caller
        /// enumerates the result.
        /// </summary>
        public IEnumerable<BuildingLocationEntity> GetBuildingLocation(int pageNumber = 0, int pagesize = 0)
        {
            try
            {
                return _dBContext.Repository<Model.tblAssetLocationBuilding>().Table().Select(buildingLocation => new BuildingLocationEntity()
                {
                    ID = buildingLocation.lngID,
                    BuildingName = buildingLocation.strBuildingName,
                    Floor = buildingLocation.strFloor,
                    Room = buildingLocation.strRoom
                })
                .OrderBy(j => j.BuildingName)
                .Skip(pagesize * (pageNumber - 1))
                .Take(pagesize);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public string AddBuildingLocation(BuildingLocationEntity buildinglocationEntity)
        {
            try
            {
                // Rejects a building, floor and room combination already held by a different row.
                // Excluding the entity's own ID lets an existing location be saved again without
                // failing the check.
                if (_dBContext.Repository<Model.tblAssetLocationBuilding>().Table().Where(a => a.strBuildingName == buildinglocationEntity.BuildingName && a.strFloor == buildinglocationEntity.Floor && a.strRoom == buildinglocationEntity.Room && a.lngID != buildinglocationEntity.ID).ToList().Count > 0)
                {
                    throw new InvalidUserOperationException("This Location Already Exists.");
                }
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "prAssetLocationBuilding_Save";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("lngID", buildinglocationEntity.ID == 0 ? 0 : buildinglocationEntity.ID);
                    // A null or empty building name and floor are sent as empty strings, while
                    // Room is passed exactly as given.
                    _dBContext.AddParameters("strBuildingName", string.IsNullOrEmpty(buildinglocationEntity.BuildingName) ? string.Empty : buildinglocationEntity.BuildingName);
                    _dBContext.AddParameters("strFloor", string.IsNullOrEmpty(buildinglocationEntity.Floor) ? string.Empty : buildinglocationEntity.Floor);
                    _dBContext.AddParameters("strRoom", buildinglocationEntity.Room);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                    return "Done";

                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public string DeleteBuildingLocation(long id)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "prAssetLocationBuilding_Delete";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("lngID", id);

                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                    return "Done";
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public int GetBuildingLocationCount()
        {
            try
            {
                _dBContext.ProcedureName = "GetBuildingLocationCount";
                _dBContext.CreateParameters();
                // FirstOrDefault yields 0 when the procedure returns no rows.
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
