/*
 * Reads, adds and deletes the display settings row in tblPOSDisp for one machine, keyed by the
 * machine string, through the repository of the _dBContext inherited from BaseService. Each method
 * copies the four str-prefixed columns to or from POSDispEntity field by field, and the writing
 * methods call _dBContext.Save to persist.
 */
namespace Palladium.BusinessService.ControlPanel
{
	using Palladium.Entities;
    using System;
    using Palladium.Common;
    using Palladium.Model;
    using System.Transactions;
    using System.Data.SqlClient;
    public class POSDispService : BaseService
    {
        public POSDispService():base(false)
        {
        }
        /// <summary>
        /// Get POS details for machine
        /// </summary>
        /// <param name="machine"></param>
        /// <returns></returns>
        public POSDispEntity GetPOSDisp(string machine)
        {
            try
            {
                // The entity is created before the lookup, so an unknown machine yields an entity
                // with its fields left at their defaults, never null.
                POSDispEntity posdEntity = new POSDispEntity();
                tblPOSDisp posd = _dBContext.Repository<tblPOSDisp>().GetByID(machine);
                if (posd != null)
                {
                    posdEntity.Machine = posd.strMachine;
                    posdEntity.WaitText1 = posd.strWaitText1;
                    posdEntity.WaitText2 = posd.strWaitText2;
                    posdEntity.COMPort = posd.strCOMPort;
                }
                return posdEntity;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Add POSDisp
        /// </summary>
        /// <param name="pOSDispEntity"></param>
        /// <returns></returns>
        public string AddPOSDisp(POSDispEntity pOSDispEntity)
        {
            try
            {
                // If Insert or Save throws, the scope is disposed without Complete and the
                // transaction rolls back, so nothing partial is committed.
                using (TransactionScope _dbTran = new TransactionScope())
                {
                    tblPOSDisp posd = new tblPOSDisp();
                    posd.strMachine = pOSDispEntity.Machine;
                    posd.strWaitText1 = pOSDispEntity.WaitText1;
                    posd.strWaitText2 = pOSDispEntity.WaitText2;
                    posd.strCOMPort = pOSDispEntity.COMPort;
                    _dBContext.Repository<tblPOSDisp>().Insert(posd);
                    _dBContext.Save();
                    _dbTran.Complete();
                    // "Done" is returned only after Complete; failures surface as exceptions
                    // instead.
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Delete A POSDisp
        /// </summary>
        /// <param name="machine"></param>
        /// <returns></returns>
        public bool DeletePOSDisp(string machine)
        {
            try
            {
                bool result = false;
                // Looking the row up first lets an unknown machine return false without calling
                // Delete.
                tblPOSDisp posd = _dBContext.Repository<tblPOSDisp>().GetByID(machine);
                if(posd != null)
                {
                    _dBContext.Repository<tblPOSDisp>().Delete(machine);
                    result = true;
                    // If Save throws, the exception propagates and the true set above is never
                    // returned.
                    _dBContext.Save();
                }
                else
                {
                    return result;
                }
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
