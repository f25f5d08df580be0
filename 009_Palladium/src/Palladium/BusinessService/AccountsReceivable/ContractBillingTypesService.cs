/*
 * Reads, pages, counts, saves, deletes and searches contract billing types for accounts
 * receivable. One method projects table rows straight into ContractBillingTypesEntity objects.
 * Every other method drives the _dBContext inherited from BaseService in a fixed order: set
 * ProcedureName, call CreateParameters, add each named parameter, then execute with
 * GetExecuteSqlCommand and the collected Parameters. The procedure name and parameters live on
 * that shared context, so each method finishes this sequence before another method can reuse it.
 * Every catch block rethrows, so any failure reaches the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Entities;
using System.Transactions;

namespace Palladium.BusinessService.AccountsReceivable
{
    public class ContractBillingTypesService : BaseService
    {
        public ContractBillingTypesService()
      : base(false)
        {
        }

        /// <summary>
        /// Maps every row of tblContractBillType, active or inactive, field by field into an
        /// entity. The Select is deferred, so the table is read when the caller enumerates the
        /// result rather than inside this method.
        /// </summary>
        public IEnumerable<ContractBillingTypesEntity> GetContractBillingType()
        {
            try
            {
                return _dBContext.Repository<Model.tblContractBillType>().Table().Select(
                            contractBill => new ContractBillingTypesEntity
                            {
                                ID = contractBill.lngID,
                                ContBillType = contractBill.strContBillType,
                                ContBillTypeDesc = contractBill.strContBillTypeDesc,
                                IsInactive = contractBill.bitInactive,
                                ChargeonFreq = contractBill.intChargeonFreq,
                                ChargeonFreqType = contractBill.intChargeonFreqType,
                                ChargeonDay = contractBill.intChargeonDay,
                                SystemDate = contractBill.dteSystemDate,
                                ActivateFrom = contractBill.dteActivateFrom,
                                TerminateOn = contractBill.dteTerminateOn,
                                IsChargeImmediate = contractBill.bitChargeImmediate,
                                IsLimitOccurrence = contractBill.bitLimitOccourance,
                                LimitOccurrenceTimes = contractBill.intLimitOccouranceTimes
                            });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns one page of billing types, filtered by the inactive flag and the search text in
        /// the procedure. GetContractBillingTypeCount takes the same filter pair, so a caller can
        /// get the total that matches the same filter.
        /// </summary>
        public IEnumerable<ContractBillingTypesEntity> GetContractBillingTypeData(bool isActive, int pageNumber, int pageSize, string SearchText)
        {
            try
            {
                // The read, the Save call and Complete all run inside one TransactionScope. ToList
                // forces the rows to be read before Complete. Leaving the using block disposes the
                // scope, which commits only if Complete was reached.
                using (TransactionScope ts = new TransactionScope())
                {
                    _dBContext.ProcedureName = "prContractBillType_SelectAllData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("InActive", (object)isActive ?? DBNull.Value);
                    _dBContext.AddParameters("PageNumber", (object)pageNumber ?? DBNull.Value);
                    _dBContext.AddParameters("PageSize", (object)pageSize ?? DBNull.Value);
                    // A null search text is sent as DBNull rather than as a null value.
                    _dBContext.AddParameters("SearchText", SearchText ?? (object)DBNull.Value);
                    List<ContractBillingTypesEntity> contractBillList = _dBContext.ExecWithStoreProcedure<ContractBillingTypesEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                    _dBContext.Save();
                    ts.Complete();
                    return contractBillList;
                }
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Calls a different procedure from the paged read but with the same InActive and
        /// SearchText parameters. FirstOrDefault gives 0 when the procedure returns no row.
        /// </summary>
        public int GetContractBillingTypeCount(bool isActive, string SearchText)
        {
            try
            {
                _dBContext.ProcedureName = "prContractBillType_SelectAll";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("InActive", (object)isActive ?? DBNull.Value);
                _dBContext.AddParameters("SearchText", SearchText ?? (object)DBNull.Value);

                return (_dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //Save contract bill
        public string SaveContractBill(ContractBillingTypesEntity contractBillingTypesEntity)
        {
            try
            {

                // Inserts a new billing type through ContractBillTypesInsert, passing every entity
                // field as a parameter, and then calls Save.
                _dBContext.ProcedureName = "ContractBillTypesInsert";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ContBillType", contractBillingTypesEntity.ContBillType);
                _dBContext.AddParameters("ContBillTypeDesc", contractBillingTypesEntity.ContBillTypeDesc);
                _dBContext.AddParameters("Inactive", contractBillingTypesEntity.IsInactive);
                _dBContext.AddParameters("ChargeonFreq", contractBillingTypesEntity.ChargeonFreq);
                _dBContext.AddParameters("ChargeonFreqType", contractBillingTypesEntity.ChargeonFreqType);
                _dBContext.AddParameters("ChargeonDay", contractBillingTypesEntity.ChargeonDay);
                // The three nullable dates become DBNull when HasValue is false. The flags and
                // numbers before and after them are passed as they are.
                _dBContext.AddParameters("SystemDate", (!contractBillingTypesEntity.SystemDate.HasValue) ? System.DBNull.Value : (object)contractBillingTypesEntity.SystemDate);
                _dBContext.AddParameters("ActivateFrom", (!contractBillingTypesEntity.ActivateFrom.HasValue) ? System.DBNull.Value : (object)contractBillingTypesEntity.ActivateFrom);
                _dBContext.AddParameters("TerminateOn", (!contractBillingTypesEntity.TerminateOn.HasValue) ? System.DBNull.Value : (object)contractBillingTypesEntity.TerminateOn);
                _dBContext.AddParameters("ChargeImmediate", contractBillingTypesEntity.IsChargeImmediate);
                _dBContext.AddParameters("LimitOccourance", contractBillingTypesEntity.IsLimitOccurrence);
                _dBContext.AddParameters("LimitOccouranceTimes", contractBillingTypesEntity.LimitOccurrenceTimes);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                // "Done" is returned only after execution and Save both finish. Any failure is
                // rethrown instead.
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        //Contract Bill Invoice Search
        public IEnumerable<ContractBillInvoiceEntity> ContractBillInvoiceSearch(ContractBillInvoiceEntity contractBillInvoiceEntity)
        {
            try
            {
                // Searches contract billing invoices by contract document, order document and
                // billing type. Each filter left null is sent as DBNull, and the rows are copied
                // into a list before returning.
                _dBContext.ProcedureName = "ContractBillingInvoiceSearch";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("ConDocID", contractBillInvoiceEntity.ContDocID ?? (object)DBNull.Value);
                _dBContext.AddParameters("OrdDocID", contractBillInvoiceEntity.OrdDocID ?? (object)DBNull.Value);
                _dBContext.AddParameters("ContBillType", contractBillInvoiceEntity.ContBillType ?? (object)DBNull.Value);


                return _dBContext.ExecWithStoreProcedure<ContractBillInvoiceEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string ContractBillingTypeDelete(string billType)
        {
            try
            {

                // Deletes by billing type code alone. "Done" comes back once the procedure runs
                // without throwing.
                _dBContext.ProcedureName = "prContractBillTypes_Delete";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("strContBillType", billType);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
