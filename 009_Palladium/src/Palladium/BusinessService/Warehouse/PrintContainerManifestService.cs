/*
 * Reads and updates warehouse container manifest data. Most methods name a stored procedure on the
 * inherited _dBContext, rebuild its parameter list, add named values and execute, so the procedure
 * name and parameters sit on that shared context between those steps. Queries copy their rows into
 * lists before returning. The write that marks containers printed runs inside a TransactionScope,
 * with Save called before Complete. One method instead opens its own SqlConnection and fills a
 * DataSet, without using the context at all.
 */
using Palladium.Entities;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
using System.Transactions;
using static Palladium.Model.DBContext.DbContext;

namespace Palladium.BusinessService.Warehouse
{
    public class PrintContainerManifestService : BaseService
    {
        public PrintContainerManifestService() : base(false) { }
        public IEnumerable<ContainerEntity> GetPrintContainerData(string deliveryVehicle, string deliveryDriver, int pageNumber, int pageSize)
        {
            try
            {
                _dBContext.ProcedureName = "GetPrintContainerData";
                _dBContext.CreateParameters();
                // Null strings become DBNull.Value, so the procedure receives SQL NULL when no
                // vehicle or driver filter is given. pageNumber and pageSize are ints, so their
                // null test never succeeds and the numbers are always passed as given.
                _dBContext.AddParameters("DeliveryVehicle", deliveryVehicle == null ? (object)DBNull.Value : deliveryVehicle);
                _dBContext.AddParameters("DeliveryDriver", deliveryDriver == null ? (object)DBNull.Value : deliveryDriver);
                _dBContext.AddParameters("PageNumber", pageNumber == null ? (object)DBNull.Value : pageNumber);
                _dBContext.AddParameters("PageSize", pageSize == null ? (object)DBNull.Value : pageSize);
                return _dBContext.ExecWithStoreProcedure<ContainerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            { throw ex; }
        }
        public int GetContainersCount()
        {
            try
            {
                _dBContext.ProcedureName = "GetContainersCount";
                _dBContext.CreateParameters();
                // FirstOrDefault yields 0 when the procedure returns no row, so an empty result
                // reads the same as a count of zero.
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            { throw ex; }
        }

        public string SetContainerAsPrinted(string containerIDs)
        {
            try
            {
                // Complete is reached only after both the procedure and Save succeed. An exception
                // skips it, and disposing the scope then rolls the work back.
                using (TransactionScope tranScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "SetContainerAsPrinted";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DocumentIDs", containerIDs);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tranScope.Complete();
                    // The returned string is a constant; failure is reported by the exception, not
                    // by this value.
                    return "Done";
                }
            }
            catch (Exception ex)
            { throw ex; }
        }
        public IEnumerable<ContainerEntity> GetContainerItem()
        {
            try
            {
                _dBContext.ProcedureName = "GetWHContainerItem";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<ContainerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            { throw ex; }
        }
        public string UpdateShipmentEmail(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateShipmentEmail";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                // Unlike the printed-flag updates, this runs without a TransactionScope and
                // without Save.
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return "Done";
            }
            catch (Exception ex)
            { throw ex; }
        }

        public DataSet GetContainerData(string docNumber)
        {
            DataSet dataSet = new DataSet();
            // The connection string comes from manageConnectionString rather than from _dBContext,
            // so this query runs on its own connection.
            using (var sqlConnection = new SqlConnection(manageConnectionString.GetConnection("")))
            using (var command = new SqlCommand("SPMainFest"))
            {
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.Add("SQDocNumber", SqlDbType.VarChar).Value = docNumber;
                command.Connection = sqlConnection;
                using (var sqlDataAdapter = new SqlDataAdapter(command))
                {
                    // Fill opens the closed connection, adds one DataTable for each result set the
                    // procedure returns, and closes the connection again. The using blocks then
                    // dispose the command and the connection.
                    sqlDataAdapter.Fill(dataSet);
                }
            }
            return dataSet;
        }
    }
}
