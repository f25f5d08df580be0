/*
 * Wraps three stored procedures for the sales discount matrix: two queries that map result rows to
 * DataModel and SalesDiscountMatrixEntity, and one update that writes one discount for a
 * customer-category and inventory-category pair. Every method runs the same steps in order on the
 * inherited _dBContext: set the procedure name, call CreateParameters, add any parameters, then
 * execute with the collected parameter array.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Palladium.Entities;
using Palladium.Entities.Inventory;


using Palladium.Model.DBContext;

namespace Palladium.BusinessService.Inventory
{
    public class InvSalesDiscountMatrixService : BaseService
    {
        public InvSalesDiscountMatrixService() : base(false)
        {
        }

        /// <summary>
        /// Adds no parameters of its own and maps each returned row to DataModel.
        /// </summary>
        public IEnumerable<DataModel> GetDiscountMatrixList()
        {
            try
            {
                _dBContext.ProcedureName = "GetDiscountMatrixList";
                _dBContext.CreateParameters();

                return _dBContext.ExecWithStoreProcedure<DataModel>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// The update is keyed on the customer and inventory category pair, and Save runs after the
        /// procedure; "Done" is returned only when neither step throws.
        /// </summary>
        public string UpdateDiscountMatrix(decimal decDiscount, string SQstrCustCategory, string SQstrInvCategory)
        {

            try
            {
                _dBContext.ProcedureName = "UpdateDiscountMatrix";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQdecDiscount", decDiscount);
                _dBContext.AddParameters("SQstrCustCategory", SQstrCustCategory);
                _dBContext.AddParameters("SQstrInvCategory", SQstrInvCategory);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();

                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }


        }

        /// <summary>
        /// Follows the same steps as GetDiscountMatrixList but maps rows to
        /// SalesDiscountMatrixEntity.
        /// </summary>
        public IEnumerable<SalesDiscountMatrixEntity> GetSalesDiscountMatrixDataByInvCategoryWebStore()
        {
            try
            {
                _dBContext.ProcedureName = "GetSalesDiscountMatrixDataByInvCategoryWebStore";
                _dBContext.CreateParameters();

                return _dBContext.ExecWithStoreProcedure<SalesDiscountMatrixEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
