/*
 * Wraps the contract-billing data reads and writes in one service. Most methods run a stored
 * procedure, and a few query repository tables with LINQ. Every stored-procedure call follows the
 * same sequence on the shared _dBContext: set ProcedureName, call CreateParameters, add named
 * parameters, then pass GetExecuteSqlCommand() and the accumulated Parameters to
 * ExecWithStoreProcedure for rows or ExecuteWithStoreProcedure for writes. The procedure name and
 * parameter list live on that shared context, so the steps of one call must not interleave with
 * another call on the same instance. Single-value lookups use FirstOrDefault, so an empty result
 * comes back as null, 0 or false rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Entities;
using System.Data;
using Palladium.Model;
using System.Data.SqlClient;

namespace Palladium.BusinessService.AccountsReceivable
{
    /// <summary>
    /// Holds no state of its own; every method works through the _dBContext inherited from
    /// BaseService.
    /// </summary>
    public class ProcessContractBillingService : BaseService
    {
        #region Public Methods        

        public ProcessContractBillingService() : base(false)
        {
        }

        public IEnumerable<string> GetContractTypes()
        {
            try
            {
                // Only active bill types (bitInactive false) are returned, as their names. Where
                // and Select are deferred, so the query runs only when the caller enumerates the
                // result, and any failure then surfaces at the caller rather than in this try
                // block.
                return _dBContext.Repository<tblContractBillType>().Table().Where(a => a.bitInactive == false).Select(a => a.strContBillType);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public IEnumerable<ProcessContractBillingEntity> GetContractData(DateTime startDate, DateTime endDate, string selectedContractType, bool isLargeText, string searchText)
        {
            try
            {
                this._dBContext.ProcedureName = "GetContractData";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("StartDate", startDate);
                this._dBContext.AddParameters("EndDate", endDate);
                this._dBContext.AddParameters("ContractType", selectedContractType);
                this._dBContext.AddParameters("IsLargeText", isLargeText);
                // A null search text is sent as DBNull.Value so the procedure receives SQL NULL;
                // the other parameters are passed exactly as given.
                this._dBContext.AddParameters("SearchText", (searchText != null) ? searchText : (object)DBNull.Value);
                return this._dBContext
                    .ExecWithStoreProcedure<ProcessContractBillingEntity>(_dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public IEnumerable<ContractBillEntity> ContractBillingInvoiceSearch(ContractBillEntity contractBillInvoiceEntity)
        {
            try
            {
                this._dBContext.ProcedureName = "GetContractBillInvoice";
                this._dBContext.CreateParameters();
                // Each of the three filters is sent as SQL NULL when the entity's property is
                // null, so a caller can supply only the criteria it has, for example ContDocID set
                // while OrdDocID and ContBillType stay null.
                this._dBContext.AddParameters("ContDocID", (contractBillInvoiceEntity.ContDocID != null) ? contractBillInvoiceEntity.ContDocID : (object)DBNull.Value);
                this._dBContext.AddParameters("OrdDocID", (contractBillInvoiceEntity.OrdDocID != null) ? contractBillInvoiceEntity.OrdDocID : (object)DBNull.Value);
                this._dBContext.AddParameters("ContBillType", (contractBillInvoiceEntity.ContBillType != null) ? contractBillInvoiceEntity.ContBillType : (object)DBNull.Value);

                return this._dBContext
                    .ExecWithStoreProcedure<ContractBillEntity>(_dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public int GetProcessCount(string contractBillID)
        {
            // There is no try block, so database errors propagate directly; if the procedure
            // returns no row, FirstOrDefault makes the count 0.
            this._dBContext.ProcedureName = "prContractBillInvoice_GetTotalProcessCount";
            this._dBContext.CreateParameters();
            this._dBContext.AddParameters("strContDocID", contractBillID);
            return this._dBContext
                .ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        public ContractBillingTypesEntity GetContractBillTypesData(string contractBillType)
        {
            try
            {
                this._dBContext.ProcedureName = "GetContractBillTypes";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("ContBillType", contractBillType);
                // Only the first row the procedure yields for the bill type is returned, or null
                // when there is none.
                return this._dBContext
                    .ExecWithStoreProcedure<ContractBillingTypesEntity>(_dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<ContractBillEntity> GetContractBillData(bool isContract)
        {
            try
            {
                this._dBContext.ProcedureName = "GetContractBillData";
                this._dBContext.CreateParameters();
                // DocNumber is always sent as SQL NULL here.
                this._dBContext.AddParameters("DocNumber", DBNull.Value);
                this._dBContext.AddParameters("IsContract", true);
                return this._dBContext
                    .ExecWithStoreProcedure<ContractBillEntity>(_dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<string> GetDescription(string accountNumber)
        {
            try
            {
                // Matches accounts whose intGLNumber equals the given string and returns the
                // description of every match; like the other LINQ reads here, the query is
                // deferred until enumerated.
                return _dBContext.Repository<tblAccount>().Table().Where(a => a.intGLNumber == accountNumber).Select(a => a.strDesc);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<ContractBillDTEntity> GetContractBillDTData(string contractDocID, int gpCalcInvLevel,
            int gpCalcLPP, string defaultInvLocation)
        {
            try
            {
                this._dBContext.ProcedureName = "GetContractBillingDTData";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("ContractDocID", contractDocID);
                this._dBContext.AddParameters("GPCalcInvLevel", gpCalcInvLevel);
                this._dBContext.AddParameters("GPCalcLPP", gpCalcLPP);
                this._dBContext.AddParameters("DefaultInvLocation", defaultInvLocation);
                return this._dBContext.ExecWithStoreProcedure<ContractBillDTEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public int GetInvImgCount(string partNumber)
        {
            try
            {
                this._dBContext.ProcedureName = "InventoryImageCount";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("PartNumber", partNumber);
                // Yields 0 when the procedure returns no row.
                return this._dBContext
                    .ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray())
                    .FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public List<TaxCodeExtEntity> GetTaxCodeExtData(string taxCode)
        {
            try
            {
                // ToList runs the query inside the try block, unlike the deferred lookups, mapping
                // each tblTaxCodeExt row for the tax code into a TaxCodeExtEntity; an unknown code
                // gives an empty list.
                return _dBContext.Repository<tblTaxCodeExt>().Table().Where(x => x.strTaxCode == taxCode)
                    .Select(item => new TaxCodeExtEntity
                    {
                        TaxCode = item.strTaxCode,
                        TaxName = item.strTaxName,
                        Status = item.intStatus,
                        Rate = item.decRate,
                        IsIncluded = item.bitIncluded,
                        IsRefundable = item.bitRefundable
                    }).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public string UpdateContractBillDTData(string contractDocID, DateTime nextInvoiceDate, DateTime processDate)
        {
            // Writes through ExecuteWithStoreProcedure with no try block; the constant "Done" is
            // returned only when the call does not throw, so callers learn of a failure from the
            // exception.
            this._dBContext.ProcedureName = "UpdateContractBillDTData";
            this._dBContext.CreateParameters();
            this._dBContext.AddParameters("NextInvoiceDate", nextInvoiceDate);
            this._dBContext.AddParameters("ContDocID", contractDocID);
            this._dBContext.AddParameters("ProcessDate", processDate);
            this._dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            return "Done";
        }
        public IEnumerable<ContractBillingTypesEntity> GetContractBillDetails(string contractDocID)
        {
            try
            {
                // Unlike GetContractBillTypesData, every row the procedure produces for the
                // contract is returned, not just the first.
                this._dBContext.ProcedureName = "GetContractBillDetails";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("ContDocID", contractDocID);
                return this._dBContext
                    .ExecWithStoreProcedure<ContractBillingTypesEntity>(_dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<string> GetPartNumberContainers()
        {
            try
            {
                this._dBContext.ProcedureName = "GetPartNumberContainers";
                // No parameters are added after CreateParameters for this procedure.
                this._dBContext.CreateParameters();
                return this._dBContext
                    .ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public string UpdateInvoiceDocNoPODRequired(string contractDocID)
        {
            // Same write pattern as UpdateContractBillDTData: no try block, and "Done" means only
            // that the procedure ran without an exception.
            this._dBContext.ProcedureName = "UpdateInvoiceDocNoPODRequired";
            this._dBContext.CreateParameters();
            this._dBContext.AddParameters("ContDocID", contractDocID);
            this._dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            return "Done";
        }
    }
    #endregion
}
