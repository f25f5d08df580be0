/*
 * Supplies the open sales order report. SearchLocation fills the selection list from a search
 * text, a user name and five option flags. The other four methods return summary and detail rows,
 * either for all orders of a customer or for the IBT orders of a location. Each method sets its
 * stored procedure on the shared _dBContext, creates and adds parameters, and executes, so calls
 * on one instance must not overlap. Exceptions go back to the caller.
 */
using Palladium.Entities;
using Palladium.Entities.Inventory;
using Palladium.Model;
using System;
using System.Collections.Generic;

namespace Palladium.BusinessService.AccountsReceivable
{
    public class RptOpenSalesOrderService : BaseService
    {
        public IEnumerable<OpenSalesOrderEntity> SearchLocation(string searchBy, string username, bool allOrder, bool custOrder, bool ibtOrder, bool search, bool all)
        {
            try
            {
                _dBContext.ProcedureName = "rptARSearchLocation";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQSearchBy", searchBy);
                _dBContext.AddParameters("SQUserName", username);
                // The five Rbt flags are forwarded independently. Nothing here requires exactly
                // one of them to be true, so any combination reaches rptARSearchLocation as given.
                _dBContext.AddParameters("RbtAllOrders", allOrder);
                _dBContext.AddParameters("RbtCustOrder", custOrder);
                _dBContext.AddParameters("RbtIBTOrder", ibtOrder);
                _dBContext.AddParameters("RbtSearch", search);
                _dBContext.AddParameters("RbtAll", all);
                return _dBContext.ExecWithStoreProcedure<OpenSalesOrderEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The summary and detail methods are keyed in matching ways. AllOrderSummary and
        /// AllOrderDetail send the customer name as SQCustomer, IBTSummary and IBTDetail send the
        /// location as SQstrLocation, and all four add BitCustomer.
        /// </summary>
        public IEnumerable<OpenSalesOrderAllOrderSumEntity> AllOrderSummary(string customerName, bool bitCustomer)
        {
            try
            {
                _dBContext.ProcedureName = "OpenSalesAllOrdersSummary";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQCustomer", customerName);
                _dBContext.AddParameters("BitCustomer", bitCustomer);

                return _dBContext.ExecWithStoreProcedure<OpenSalesOrderAllOrderSumEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Takes a location rather than a customer name, sent under SQstrLocation. BitCustomer is
        /// passed the same way as in the customer methods.
        /// </summary>
        public IEnumerable<OpenSalesOrderIBTSumEntity> IBTSummary(string custLocation, bool bitCustomer)
        {
            try
            {
                _dBContext.ProcedureName = "OpenSalesOrdersIBTSummary";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQstrLocation", custLocation);
                _dBContext.AddParameters("BitCustomer", bitCustomer);

                return _dBContext.ExecWithStoreProcedure<OpenSalesOrderIBTSumEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Detail rows for the same customer inputs as AllOrderSummary, mapped to
        /// OpenSalesOrderAllOrderDetailEntity instead.
        /// </summary>
        public IEnumerable<OpenSalesOrderAllOrderDetailEntity> AllOrderDetail(string customerName, bool bitCustomer)
        {
            try
            {
                _dBContext.ProcedureName = "OpenSalesAllOrderDetail";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQCustomer", customerName);
                _dBContext.AddParameters("BitCustomer", bitCustomer);

                return _dBContext.ExecWithStoreProcedure<OpenSalesOrderAllOrderDetailEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<OpenSalesOrderIBTDetailEntity> IBTDetail(string custLocation, bool bitCustomer)
        {
            try
            {
                // Procedure names in this file vary in form, so each must be kept exactly as the
                // database defines it.
                _dBContext.ProcedureName = "OpenSaleOrdersIBTDetail";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrLocation", custLocation);
                _dBContext.AddParameters("BitCustomer", bitCustomer);

                return _dBContext.ExecWithStoreProcedure<OpenSalesOrderIBTDetailEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Passes false to BaseService like the other services; what the flag controls is defined
        /// there.
        /// </summary>
        public RptOpenSalesOrderService() : base(false)
        {
        }
    }
}
