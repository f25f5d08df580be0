/*
 * Reads the pick tickets to print and marks tickets as printed, and reads two flags from the first
 * tblCoOpt row. Reads use either stored procedure calls, set up with ProcedureName,
 * CreateParameters and AddParameters before GetExecuteSqlCommand, or deferred projections over
 * repository tables. SetPickTicketAsPrinted is the only write, and it runs in a TransactionScope.
 */
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Transactions;
using Palladium.Model.DBContext;
using System.Data.SqlTypes;
using Microsoft.SqlServer.Server;
using System.Data.SqlClient;

namespace Palladium.BusinessService.Warehouse
{
    public class PrintPickTicketsService : BaseService
    {
        public PrintPickTicketsService() : base(false) { }

        /// <summary>
        /// Returns false when tblCoOpt has no row, and otherwise the first row's
        /// bitWHRecSerialLotNum. Unlike GetAPToMDaP, it never returns null.
        /// </summary>
        public bool GetWHRecSerialLotNum()
        {
            try
            {
                tblCoOpt coopt = _dBContext.Repository<tblCoOpt>().Table().FirstOrDefault();

                if (coopt == null)
                    return false;
                else return coopt.bitWHRecSerialLotNum;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<PickTicketsPartialEntity> GetPrintPickTicketData(string deliveryMethod, string location, int department)
        {
            try
            {
                // Filters only by delivery method, location and department, with no document type,
                // mode flag or user name, unlike GetPickTicketData in PickTicketsService.
                _dBContext.ProcedureName = "GetPrintPickTicketData"; _dBContext.CreateParameters();
                _dBContext.AddParameters("DeliveryMethod", deliveryMethod);
                _dBContext.AddParameters("Location", location);
                _dBContext.AddParameters("Department", department);

                return _dBContext.ExecWithStoreProcedure<PickTicketsPartialEntity>
                (
                    _dBContext.GetExecuteSqlCommand()
                    , _dBContext.Parameters.ToArray()
                );
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<PickTicketsPartialEntity> GetPickTicketOrderData()
        {
            try
            {
                // Only PickTicketID and OrderDocID are filled, pairing each pick ticket with its
                // order document. The query runs when the caller enumerates it.
                return _dBContext.Repository<tblPickTicket>().Table().Select(pickTicket => new PickTicketsPartialEntity
                {
                    PickTicketID = pickTicket.strPkTkDocID,
                    OrderDocID = pickTicket.strOrdDocID,
                });

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns null when tblCoOpt is empty, and otherwise the first row's bitAPToMDaP.
        /// </summary>
        public bool? GetAPToMDaP()
        {
            tblCoOpt coopt;
            bool? result;
            try
            {
                coopt = _dBContext.Repository<tblCoOpt>().Table().FirstOrDefault();

                if (coopt == null)
                    result = default(bool?);
                else result = coopt.bitAPToMDaP;

            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// Passes documentIds as one string to the SetPickTicketAsPrinted procedure and returns
        /// "Done" once Save and Complete have run. A failure before Complete rolls the scope back.
        /// </summary>
        public string SetPickTicketAsPrinted(string documentIds)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "SetPickTicketAsPrinted"; _dBContext.CreateParameters();
                    _dBContext.AddParameters("DocumentIDs", documentIds);


                    _dBContext.ExecuteWithStoreProcedure(
                                _dBContext.GetExecuteSqlCommand()
                                , _dBContext.Parameters.ToArray());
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
