/*
 * Maintains service type records. Inserts and updates go through stored procedures on the shared
 * _dBContext inside a TransactionScope, calling Save before completing the scope. Deletion goes
 * through the tblServiceType repository instead. The procedure-based writes return a constant
 * string, and errors surface as exceptions.
 */
using System;
using System.Linq;
using Palladium.Model;
using System.Transactions;
using Palladium.Entities;

namespace Palladium.BusinessService.Warehouse
{
    public class ServiceTypesService : BaseService
    {
        public ServiceTypesService() : base(false) { }
        public string AddServiceTypes(ServiceTypesEntity serviceTypesEntity)
        {
            try
            {
                using (TransactionScope tranScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "ServiceTypesInsert";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("strServiceTypeCode", serviceTypesEntity.ServiceTypeCode);
                    _dBContext.AddParameters("strServiceTypeDesc", serviceTypesEntity.ServiceTypeDesc);
                    // IsInactive travels as bitInactive. The insert sends no ID.
                    _dBContext.AddParameters("bitInactive", serviceTypesEntity.IsInactive);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tranScope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            { throw ex; }
        }

        public string EditServiceTypes(ServiceTypesEntity serviceTypesEntity)
        {
            try
            {
                using (TransactionScope tranScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "ServiceTypesUpdate";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("strServiceTypeCode", serviceTypesEntity.ServiceTypeCode);
                    _dBContext.AddParameters("strServiceTypeDesc", serviceTypesEntity.ServiceTypeDesc);
                    _dBContext.AddParameters("bitInactive", serviceTypesEntity.IsInactive);
                    // The entity's ID is sent as lngID alongside the new code, description and
                    // inactive flag. This is the only parameter the update has beyond the
                    // insert's.
                    _dBContext.AddParameters("lngID", serviceTypesEntity.ID);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tranScope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            { throw ex; }
        }

        public bool DeleteServiceTypes(string serviceTypeCode)
        {
            try
            {
                bool isDeleted = false;
                // The service type code is used as the repository key. If no row matches, nothing
                // is deleted, Save is skipped and false is returned.
                var serviceTypes = _dBContext.Repository<tblServiceType>().GetByID(serviceTypeCode);
                if (serviceTypes != null)
                {
                    // Delete is given the key again rather than the fetched row, and Save follows
                    // so the removal is written.
                    _dBContext.Repository<tblServiceType>().Delete(serviceTypeCode);
                    isDeleted = true;
                    _dBContext.Save();
                }
                return isDeleted;
            }
            catch (Exception ex)
            { throw ex; }
        }  
    }
}
