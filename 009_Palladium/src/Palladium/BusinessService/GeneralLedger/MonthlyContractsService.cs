/*
 * Reads, pages, counts, deletes and saves monthly contracts and their dated amount lines through
 * stored procedures on the inherited _dBContext. Each operation sets ProcedureName, calls
 * CreateParameters, adds its named parameters and executes, so these steps keep that order.
 * InsertToContract picks the contract ID, saves the header and then saves each line under that ID
 * inside one TransactionScope. If anything throws before scope.Complete, the scope ends
 * uncompleted and the enlisted work is rolled back. GetMonthlyContractsDataCount takes the same
 * inactive flag and search text as the paged query, so it can report the total for the same
 * filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using Palladium.Model;
using System.Collections.ObjectModel;
using Palladium.Entities.GeneralLedger;

namespace Palladium.BusinessService.GeneralLedger
{
    public class MonthlyContractsService : BaseService
    {
        /// <summary>
        /// Runs GetContractSelectByID for one contract ID and returns the rows as
        /// MonthlyContractsEntity items. Save is called after the query and before the rows are
        /// returned.
        /// </summary>
        public IEnumerable<MonthlyContractsEntity> GetContractSelectByID(long id)
        {
            try
            {
                _dBContext.ProcedureName = "GetContractSelectByID";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ContractId", id);
                var result = _dBContext.ExecWithStoreProcedure<MonthlyContractsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return result;
            }
            catch (Exception ax)
            {
                throw ax;
            }
        }

        /// <summary>
        /// Same steps as GetContractSelectByID, but calls GetContractSelectDTByID with the same
        /// ContractId parameter.
        /// </summary>
        public IEnumerable<MonthlyContractsEntity> GetContractSelectDTByID(long id)
        {
            try
            {
                _dBContext.ProcedureName = "GetContractSelectDTByID";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ContractId", id);
                var result = _dBContext.ExecWithStoreProcedure<MonthlyContractsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return result;
            }
            catch (Exception ax)
            {
                throw ax;
            }
        }
        /// <summary>
        /// Returns one page of contracts, filtered by the inactive flag and the search text, using
        /// the page number and page size given.
        /// </summary>
        public IEnumerable<MonthlyContractsEntity> GetMonthlyContractsData(bool isActive, int pageNumber, int pageSize, string searchText)
        {
            try
            {
                // ToList reads every row before scope.Complete and the end of the using block, so
                // the results are fully fetched while the transaction is still open.
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetMonthlyContractsData";                    
                    _dBContext.CreateParameters();
                    // Boxing a bool or an int never gives null, so the DBNull.Value branch is
                    // never taken for these three parameters; only a null searchText is sent as
                    // DBNull.Value.
                    _dBContext.AddParameters("InActive", (object)isActive ?? DBNull.Value);
                    _dBContext.AddParameters("PageNumber", (object)pageNumber ?? DBNull.Value);
                    _dBContext.AddParameters("PageSize", (object)pageSize ?? DBNull.Value);
                    _dBContext.AddParameters("Search", searchText == null ? (object)DBNull.Value : searchText);

                    var result = _dBContext.ExecWithStoreProcedure<MonthlyContractsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                    _dBContext.Save();
                    scope.Complete();
                    return result;
                }
            }
            catch (Exception ax)
            {
                throw ax;
            }
        }

        public int GetMonthlyContractsDataCount(bool isActive, string SearchText)
        {
            try
            {
                _dBContext.ProcedureName = "GetMonthlyContractsDataCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters ("InActive", (object)isActive ?? DBNull.Value);
                _dBContext.AddParameters("Search", SearchText == null ? (object)DBNull.Value : SearchText);

                // FirstOrDefault gives 0 when the procedure returns no row, so an empty result
                // reads as a count of zero.
                return (_dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList()).FirstOrDefault();
            }
            catch(Exception ax)
            {
                throw ax;
            }
        }

        /// <summary>
        /// Runs ContractsDelete for the given ID, saves, and returns "Done"; any database error is
        /// rethrown.
        /// </summary>
        public string ContractsDelete(long id)
        {
            try
            {
                _dBContext.ProcedureName = "ContractsDelete";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ContractId", id);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch(Exception ax)
            {
                throw ax;
            }
        }

        /// <summary>
        /// isEdit chooses the contract ID: false takes the next ID after the current maximum, and
        /// true reuses monthlyContractsEntity.ID.
        /// </summary>
        public string InsertToContract(MonthlyContractsEntity monthlyContractsEntity,ObservableCollection<MonthlyContractsEntity> selectedContractTypeEntitiesDT, bool isEdit)
        {
            try
            {
                long conID = 0;

                // Looks up the contract type's ID by its name before the transaction starts. If no
                // name matches, FirstOrDefault yields 0, and 0 is sent as lngContractType.
                long contractType = _dBContext.Repository<tblOptContractType>().Table()
                    .Where(y => y.strContractType == monthlyContractsEntity.ContractTypes)
                    .Select(x => x.lngID).FirstOrDefault();

                using (TransactionScope scope = new TransactionScope())
                {
                if (isEdit == false)
                {
                    // Worked example: if MaxContractID returns 41, the new contract gets 42; if it
                    // returns no row, FirstOrDefault gives 0 and the contract gets 1.
                    _dBContext.ProcedureName = "MaxContractID";
                    _dBContext.CreateParameters();
                    // The maximum is read inside the transaction scope, so it is part of the
                    // transaction that saves with it.
                    conID = (_dBContext.ExecWithStoreProcedure<long>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray())).FirstOrDefault() + 1;
                }
                else
                {
                    conID = monthlyContractsEntity.ID;
                }

                    // The header is saved through prContracts_Save with the chosen conID. In edit
                    // mode this is the existing ID; on insert it is the new one.
                    _dBContext.ProcedureName = "prContracts_Save";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("lngId", conID == null ? (object)DBNull.Value : conID);
                    _dBContext.AddParameters("lngContractType", contractType == null ? (object)DBNull.Value : contractType);
                    _dBContext.AddParameters("strDescription", monthlyContractsEntity.Description == null ? (object)DBNull.Value : monthlyContractsEntity.Description);
                    _dBContext.AddParameters("strContractNumber", monthlyContractsEntity.ContractNumber == null ? (object)DBNull.Value : monthlyContractsEntity.ContractNumber);
                    _dBContext.AddParameters("strContactPerson", monthlyContractsEntity.ContactPerson == null ? (object)DBNull.Value : monthlyContractsEntity.ContactPerson);
                    _dBContext.AddParameters("intGLNumber", monthlyContractsEntity.GLNumber == null ? (object)DBNull.Value : monthlyContractsEntity.GLNumber);
                    _dBContext.AddParameters("strUserName", monthlyContractsEntity.UserName ==null ? (object)DBNull.Value : monthlyContractsEntity.UserName);
                    _dBContext.AddParameters("bitInactive", (object)monthlyContractsEntity.InActive ?? DBNull.Value);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
    
                    // Lines are saved only when the collection has items and the entity's ID is
                    // not negative. Each line sends its own ID and is tied to the header through
                    // conID, so a new contract's lines take the ID computed above.
                    if (monthlyContractsEntity.ID >= 0 && selectedContractTypeEntitiesDT.Count > 0)
                    {                        
                        // Every line in the collection is saved.
                        for (int i=0; i < selectedContractTypeEntitiesDT.Count; i++)
                        {
                            _dBContext.ProcedureName = "prContractsDT_Save";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters ("lngId", selectedContractTypeEntitiesDT[i].ID == null ? (object)DBNull.Value : selectedContractTypeEntitiesDT[i].ID);
                            _dBContext.AddParameters ("lngContractId", conID == null ? (object)DBNull.Value : conID);
                            _dBContext.AddParameters("dteFromDate", selectedContractTypeEntitiesDT[i].FromDate == null ? (object)DBNull.Value : selectedContractTypeEntitiesDT[i].FromDate);
                            _dBContext.AddParameters("dteToDate", selectedContractTypeEntitiesDT[i].ToDate == null ? (object)DBNull.Value : selectedContractTypeEntitiesDT[i].ToDate);
                            _dBContext.AddParameters ("decAmount", selectedContractTypeEntitiesDT[i].Amount == null ? (object)DBNull.Value : selectedContractTypeEntitiesDT[i].Amount);
                            _dBContext.AddParameters("strUserName", monthlyContractsEntity.UserName == null ? (object)DBNull.Value : monthlyContractsEntity.UserName);
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            _dBContext.Save();
                        }
                    }
                    // Reached only after the header and every line have saved without an
                    // exception; leaving the using block earlier ends the scope without completing
                    // it.
                    scope.Complete();
                }
                return "Done";
            }
            catch (Exception ax)
            {
                throw ax;
            }
        }

    }
}
