/*
 * Supplies the warehouse open sales order report. One stored procedure searches using the screen's
 * option flags. Three methods pass caller-built SQL text to a procedure that runs it. Every call
 * sets the procedure name and parameters on the shared _dBContext before executing, and results
 * are returned without being copied into a list here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Entities.Warehouse;

namespace Palladium.BusinessService.Warehouse
{
    public class RptWarehouseOpenSalesOrderService : BaseService
    {
        public RptWarehouseOpenSalesOrderService() : base(false) { }
        public IEnumerable<RptWarehouseOpenSalesOrderEntity> SearchLocation(string searchBy,string username,bool allOrder, bool custOrder, bool ibtOrder, bool search, bool all)
        {
            try
            {
                _dBContext.ProcedureName = "rptWarehouseOSOSearchLocation";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQSearchBy", searchBy);
                _dBContext.AddParameters("SQUserName", username);
                // Each radio-button flag is sent under its own name, so the procedure receives all
                // five booleans at once rather than a single chosen option.
                _dBContext.AddParameters("rbtAllOrders",allOrder);
                _dBContext.AddParameters("rbtCustomerOrders",custOrder);
                _dBContext.AddParameters("rbtIBTOrders",ibtOrder);
                _dBContext.AddParameters("rbtSearch",search);
                _dBContext.AddParameters("rbtAll",all);
                return _dBContext.ExecWithStoreProcedure<RptWarehouseOpenSalesOrderEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            { throw ex; }
        }

        public IEnumerable<RptOSOAllOrdersEntity> GetAllOrders(string sqlquery)
        {
            try
            {
                // The statement text comes entirely from the caller, and the rows it returns are
                // read as RptOSOAllOrdersEntity. GetCustomersOrders and GetIBTOrders do exactly
                // the same, so which orders come back depends only on the text passed in.
                _dBContext.ProcedureName = "ExecuteStetement";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("sqlquery", sqlquery);
                return _dBContext.ExecWithStoreProcedure<RptOSOAllOrdersEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            { throw ex; }
        }

        public IEnumerable<RptOSOAllOrdersEntity> GetCustomersOrders(string sqlquery)
        {
            try
            {
                _dBContext.ProcedureName = "ExecuteStetement";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("sqlquery", sqlquery);
                return _dBContext.ExecWithStoreProcedure<RptOSOAllOrdersEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            { throw ex; }
        }

        public IEnumerable<RptOSOAllOrdersEntity> GetIBTOrders(string sqlquery)
        {
            try
            {
                _dBContext.ProcedureName = "ExecuteStetement";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("sqlquery", sqlquery);
                return _dBContext.ExecWithStoreProcedure<RptOSOAllOrdersEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            { throw ex; }
        }
    }
}
