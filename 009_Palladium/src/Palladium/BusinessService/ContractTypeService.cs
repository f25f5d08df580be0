/*
 * Reads contract types through the repository and changes them through stored procedures, all over
 * the _dBContext inherited from BaseService. Each write sets ProcedureName, calls
 * CreateParameters, adds named parameters, runs the command, calls Save and completes a
 * TransactionScope, in that order. Reads map each row to a ContractTypeEntity whose
 * ContractTypeOld starts equal to ContractType, which is what lets a later edit name the row it
 * changes.
 */
using Palladium.Entities;
using Palladium.Model;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService
{
    public class ContractTypeService : BaseService
    {
        #region Constructor
        public ContractTypeService() : base(false) { }
        #endregion

        public IEnumerable<ContractTypeEntity> GetAllContractTypes()
        {
            try
            {
                // Rows are sorted by name after projection; ContractTypeOld is copied from
                // strContractType so that, after a caller renames ContractType, EditContractTypes
                // can still send the stored name as ContractTypesOld.
                return _dBContext.Repository<tblOptContractType>().Table().Select(contract => new ContractTypeEntity()
                {
                    ContractType = contract.strContractType,
                    ContractTypeId = contract.lngID,
                    ContractTypeOld = contract.strContractType
                }).OrderBy(j => j.ContractType);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public string AddContractTypes(ContractTypeEntity ContractTypesEntity)
        {
            try
            {
                // scope.Complete runs only after the procedure and Save succeed; an exception
                // skips it, so disposing the scope rolls back work enlisted in it, and the caller
                // gets the exception instead of "Done".
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "tblContractTypeSave";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("lngId", ContractTypesEntity.ContractTypeId);
                    _dBContext.AddParameters("strContractType", ContractTypesEntity.ContractType);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string EditContractTypes(ContractTypeEntity ContractTypesEntity)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "ContractTypesUpdate";
                    _dBContext.CreateParameters();
                    // The row is identified by name, not id: ContractTypes carries the new name
                    // and ContractTypesOld the one read by GetAllContractTypes, so renaming
                    // "Annual" to "Yearly" sends Yearly and Annual.
                    _dBContext.AddParameters("ContractTypes", ContractTypesEntity.ContractType);
                    _dBContext.AddParameters("ContractTypesOld", ContractTypesEntity.ContractTypeOld);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string DeleteContractTypes(string ContractTypesName)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "ContractTypesDelete";
                    _dBContext.CreateParameters();
                    // Deletion also keys on the name only, so the caller passes the stored name
                    // rather than an id.
                    _dBContext.AddParameters("ContractTypes", ContractTypesName);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
