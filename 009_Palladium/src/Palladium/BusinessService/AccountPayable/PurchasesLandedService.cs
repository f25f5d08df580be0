/*
 * Supplies landed-cost data for purchase invoices. An account balance and one line's additional
 * cost are read with LINQ over repositories. A document's landed lines and one line's pre-add-cost
 * rows come from stored procedures. Only the default constructor exists, so every query runs on
 * whatever _dBContext the base class provides.
 */
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.Model;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Palladium.BusinessService.AccountPayable
{
    public class PurchasesLandedService : BaseService
    {
        public PurchasesLandedService() : base(false) { }

        /// <summary>
        /// FirstOrDefault on a decimal gives 0 when no account has this intGLNumber, so a missing
        /// account and a zero balance look the same. This method has no try/catch.
        /// </summary>
        public decimal GetAccountBalance(string glNumber)
        {
            return _dBContext.Repository<Palladium.Model.tblAccount>().Table()
                   .Where(x => x.intGLNumber == glNumber)
                   .Select(a => a.decBalance).FirstOrDefault();

        }

        public IEnumerable<PurchasesLandedEntity> GetPurchasesLandedData(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetPurchasesLandedData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocNumber", docNumber);
                return _dBContext.ExecWithStoreProcedure<PurchasesLandedEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        /// <summary>
        /// Reads the row matching both DocNumber and LineNo. Returns null if no row matches, and
        /// sets only StockQty and AdditionalCosts, both cast to decimal.
        /// </summary>
        public PurchasesLandedEntity GetPurchasesLandedAddCost(string DocNumber,int LineNo)
        {
            try
            {
                var query = _dBContext.Repository<Palladium.Model.tblInvoiceDocPDTAddCost>().
                    Table().Where(a => a.strInvPDocID == DocNumber && a.intLineNo == LineNo).
                    Select(PODocaddCost =>
                    new PurchasesLandedEntity
                    {
                        StockQty = (decimal)PODocaddCost.decStockQty,
                        AdditionalCosts = (decimal)PODocaddCost.decAddCost,
                    }).FirstOrDefault();

                return query;
             }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        /// <summary>
        /// Parameters are sent as SQDocNumber and SQLineNo, so the line number narrows the result
        /// to the rows of one line.
        /// </summary>
        public IEnumerable<PurchasesLandedEntity> GetPurchasesPreAddCostData(string docNumber, int line)
        {
            try
            {
                _dBContext.ProcedureName = "GetPurchasesPreAddCostData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocNumber", docNumber);
                _dBContext.AddParameters("SQLineNo", line);
                return _dBContext.ExecWithStoreProcedure<PurchasesLandedEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }


    }
}
