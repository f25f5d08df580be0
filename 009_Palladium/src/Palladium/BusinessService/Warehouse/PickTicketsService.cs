/*
 * Loads pick tickets for issuing and issues the selected ones, plus two lookups: the bitAPToMDaP
 * flag from the first tblCoOpt row, and the highest lngTKNumber in tblLastID. Stored procedure
 * calls go through the shared _dBContext by setting ProcedureName, calling CreateParameters and
 * adding parameters before GetExecuteSqlCommand is used. IssueSelected sends all tickets at once
 * as a table-valued parameter on SQL Server, built by CreateSqlDataRecords, or makes one procedure
 * call per ticket on other providers. Both paths run inside one TransactionScope.
 */
using Microsoft.SqlServer.Server;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Model;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.Warehouse
{
    public class PickTicketsService : BaseService
    {
        public PickTicketsService() : base(false) { }

        // beg Process Online area

        public IEnumerable<PickTicketsPartialEntity> GetPickTicketData(int documentType, string deliveryMethod, string location, int department, string UserName)
        {
            try
            {
                // Sends the four filters plus the global SystemVariables.IsBPToolsMode and the
                // user name. The result is returned exactly as ExecWithStoreProcedure gives it,
                // with no ToList here.
                _dBContext.ProcedureName = "GetPickTicketData"; _dBContext.CreateParameters();
                _dBContext.AddParameters("DocumentType", documentType);
                _dBContext.AddParameters("DeliveryMethod", deliveryMethod);
                _dBContext.AddParameters("Location", location);
                _dBContext.AddParameters("Department", department);
                _dBContext.AddParameters("IsBPToolsMode", SystemVariables.IsBPToolsMode);
                _dBContext.AddParameters("UserName", UserName);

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

        /// <summary>
        /// Returns null when tblCoOpt has no row, and otherwise the first row's bitAPToMDaP, so a
        /// caller can tell a missing row apart from false.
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

        public long GetLastTKNumber()
        {
            try
            {
                // Max over a non-nullable long throws on an empty tblLastID rather than returning
                // 0.
                long maxTkNumber = _dBContext.Repository<tblLastID>().Table().Max(l => l.lngTKNumber);
                return maxTkNumber;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<PickTicketsPartialEntity> GetIssuedTickets(string documentIds, string location)
        {
            try
            {
                // documentIds is passed unchanged as one string, together with the location.
                _dBContext.ProcedureName = "GetIssuedTickets"; _dBContext.CreateParameters();
                _dBContext.AddParameters("DocumentIds", documentIds);
                _dBContext.AddParameters("Location", location);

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

        /// <summary>
        /// Issues the given tickets. On SQL Server it returns the message from the IssueTickets
        /// procedure; on other providers it returns null, because result is never assigned on that
        /// path.
        /// </summary>
        public string IssueSelected(List<PickTicketsPartialEntity> pickTicetsList, bool isAPToMDap, string userTKNumber, bool isRemainingToBePicked)
        {
            string result = null;
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    if (_dBContext.ProviderType == DataProvider.SqlServer)
                    {
                        SqlParameter pickTicketsParameter = new SqlParameter
                        {
                            ParameterName = "@TicketList",
                            SqlDbType = System.Data.SqlDbType.Structured,
                            Value = CreateSqlDataRecords(pickTicetsList),
                            TypeName = "PickTicketTableType"
                        };

                        // The structured parameter and the three scalar ones are bound through the
                        // @ names in the command text. A null or empty userTKNumber is sent as an
                        // empty string.
                        result = _dBContext.ExecWithStoreProcedure<string>(
                            "IssueTickets @TicketList, @IsAPToMDap, @UserTKNumber, @IsRemainingToBePicked",
                            pickTicketsParameter,
                            new SqlParameter("IsAPToMDap", SqlDbType.Bit) { Value = isAPToMDap },
                            new SqlParameter("UserTKNumber", SqlDbType.NVarChar) { Value = (string.IsNullOrEmpty(userTKNumber) ? string.Empty : userTKNumber) },
                            new SqlParameter("IsRemainingToBePicked", SqlDbType.Bit) { Value = isRemainingToBePicked }
                            ).FirstOrDefault();
                        // A message without "Success" returns early without calling Complete, so
                        // disposing the scope rolls back whatever IssueTickets wrote inside it.
                        // Only a success message leads to Save and a commit.
                        if (result.Contains("Success"))
                            _dBContext.Save();
                        else return result;

                    }
                    else
                    {
                        // Other providers get one IssueTickets call per ticket with its document
                        // and customer numbers. Here userTKNumber is passed as given, not replaced
                        // by an empty string.
                        foreach (var pickTicket in pickTicetsList)
                        {
                            _dBContext.ProcedureName = "IssueTickets"; _dBContext.CreateParameters();
                            _dBContext.AddParameters("DocumentNumber", pickTicket.DocumentNumber);
                            _dBContext.AddParameters("Customer", pickTicket.CustomerNumber);
                            _dBContext.AddParameters("IsAPToMDap", isAPToMDap);
                            _dBContext.AddParameters("UserTKNumber", userTKNumber);
                            _dBContext.AddParameters("IsRemainingToBePicked", isRemainingToBePicked);


                            _dBContext.ExecuteWithStoreProcedure(
                                        _dBContext.GetExecuteSqlCommand()
                                        , _dBContext.Parameters.ToArray());
                            _dBContext.Save();
                        }
                    }
                    scope.Complete();
                }

                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Yields one reused record per ticket, in the column order of PickTicketTableType, and
        /// numbers ID from 1 in list order. For example, three tickets get IDs 1, 2 and 3. The body
        /// runs only as SqlClient reads the sequence.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecords(List<PickTicketsPartialEntity> pickTicetsList)
        {
            SqlDataRecord sqlRow = new SqlDataRecord(
                new SqlMetaData("ID", SqlDbType.Int),
                new SqlMetaData("DocumentNumber", SqlDbType.NVarChar, 100),
                new SqlMetaData("Customer", SqlDbType.NVarChar, 100)
                );

            int iCount = 0;
            foreach (var pickTicetsItem in pickTicetsList)
            {
                // The prefix increment makes the first ID 1, not 0.
                sqlRow.SetSqlInt32(0, ++iCount);
                sqlRow.SetSqlString(1, pickTicetsItem.DocumentNumber);
                sqlRow.SetSqlString(2, pickTicetsItem.CustomerNumber);
                yield return sqlRow;
            }
        }
        // end Process Online area
    }
}
