/*
 * Reads and maintains trade discount matrices, their dated types, their value bands and their
 * change tracking, using the inherited _dBContext. Reads go one of two ways: LINQ projections over
 * repository tables, ordered and returned unmaterialized, or stored procedures run through the
 * context's shared ProcedureName and parameter list. Writes use stored procedures or, for deleting
 * a type, the repository. EditTradeDiscountMatrix and InsertTradeDiscountMatrixTypes wrap their
 * writes in a TransactionScope that is completed only after _dBContext.Save.
 * AddTradeDiscountMatrix builds its own SqlParameter objects, including table-valued ones streamed
 * from SqlDataRecord generators. Procedure name and parameters sit on the context between being
 * set and being executed, so calls on one instance must not overlap.
 */
using Palladium.Common.Helpers;
using Palladium.Entities;
using Palladium.Model;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.AccountsReceivable
{
    public class TradeDiscountMatrixService : BaseService
    {
        public TradeDiscountMatrixService() : base(false)
        {
        }

        public IEnumerable<TradeDiscountMatrixEntity> GetAllTradeDiscMatrix()
        {
            try
            {
                // Only MatrixType and Inactive are filled, and Description and ApplyDisc keep
                // their defaults; GetTradeDiscountMatrixes fills those too. OrderBy is deferred,
                // so the query runs, and any error is raised, when the caller enumerates the
                // result, not inside this try block.
                return _dBContext.Repository<tblTradeDiscMatrix>().Table().Select(tradeDisclist => new TradeDiscountMatrixEntity
                {
                    MatrixType = tradeDisclist.strMatrixType,
                    Inactive = tradeDisclist.bitInactive
                }).OrderBy(j => j.MatrixType);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public IEnumerable<TradeDiscountMatrixEntity> GetTradeDiscountMatrixes()
        {
            try
            {
                // Uses the same deferred projection as GetAllTradeDiscMatrix, but also copies
                // Description and ApplyDisc. It is still evaluated only when the caller enumerates
                // it.
                return _dBContext.Repository<tblTradeDiscMatrix>().Table().Select(tradeDiscMatrix => new TradeDiscountMatrixEntity
                {
                    MatrixType = tradeDiscMatrix.strMatrixType,
                    Description = tradeDiscMatrix.strDesc,
                    Inactive = tradeDiscMatrix.bitInactive,
                    ApplyDisc = tradeDiscMatrix.bitApplyDisc

                }).OrderBy(j => j.MatrixType);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<TradeDiscountMatrixEntity> GetTradeDiscountMatrixesData(bool isActive, int pageNumber, int pageSize, string searchText)
        {
            try
            {
                // The scope covers both the read and the Save. Complete is reached only if both
                // succeed, and returning inside the using block disposes the scope after Complete,
                // so enlisted work commits.
                using (TransactionScope Scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetTradeDiscountMatrixesData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("InActive", (object)isActive ?? DBNull.Value);
                    _dBContext.AddParameters("PageNumber", (object)pageNumber ?? DBNull.Value);
                    _dBContext.AddParameters("PageSize", (object)pageSize ?? DBNull.Value);
                    // A null searchText becomes DBNull.Value, so the procedure receives SQL NULL
                    // for Search and the parameter is not left without a value.
                    _dBContext.AddParameters("Search", searchText ?? (object)DBNull.Value);
                    // ToList reads all rows while the scope is still open, before Save and
                    // Complete run.
                    IEnumerable<TradeDiscountMatrixEntity> objSearchResult = _dBContext.ExecWithStoreProcedure<TradeDiscountMatrixEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                    _dBContext.Save();
                    Scope.Complete();
                    return objSearchResult;

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Pass the same isActive and search text used for GetTradeDiscountMatrixesData, so the
        /// total matches the rows that are being paged.
        /// </summary>
        public int GetTradeDiscountMatrixesDataCount(bool isActive, string SearchText)
        {
            try
            {
                _dBContext.ProcedureName = "GetTradeDiscountMatrixesDataCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("InActive", (object)isActive ?? DBNull.Value);
                _dBContext.AddParameters("Search", SearchText ?? (object)DBNull.Value);
                // The first row of the result is read as an int. If the procedure returns no rows,
                // FirstOrDefault yields 0 rather than throwing.
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<TradeDiscountMatrixTypesEntity> GetTradeDiscountMatrixTypes()
        {
            try
            {

                // Projects each dated matrix type with its ID, start and finish dates and inactive
                // flag, ordered by MatrixType. Like the other projections, it runs only when
                // enumerated.
                return _dBContext.Repository<tblTradeDiscMatrixType>().Table().Select(tradeDiscMatrixTypes => new TradeDiscountMatrixTypesEntity
                {
                    MatrixID = tradeDiscMatrixTypes.uidMatrixID,
                    MatrixType = tradeDiscMatrixTypes.strMatrixType,
                    StartDate = tradeDiscMatrixTypes.dteStartDate,
                    FinishDate = tradeDiscMatrixTypes.dteFinishDate,
                    Inactive = tradeDiscMatrixTypes.bitInactive
                }).OrderBy(j => j.MatrixType);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<TradeDiscountMatrixTypeDTEntity> GetTradeDiscountMatrixTypeDT()
        {
            try
            {


                // Sorts by Type only, so band rows within one type are not put in LineNo order
                // here. A caller that needs bands in line order must also sort by LineNo.
                return _dBContext.Repository<tblTradeDiscMatrixTypesDT>().Table().Select(tradeDiscMatrixTypesDT => new TradeDiscountMatrixTypeDTEntity
                {
                    MatrixID = tradeDiscMatrixTypesDT.uidMatrixID,
                    Type = tradeDiscMatrixTypesDT.intType,
                    LineNo = tradeDiscMatrixTypesDT.intLineNo,
                    ValueFrom = tradeDiscMatrixTypesDT.decValueFrom,
                    ValueTo = tradeDiscMatrixTypesDT.decValueTo,
                    DiscPerc = tradeDiscMatrixTypesDT.decDiscPerc,
                    PartNumber = tradeDiscMatrixTypesDT.strPartNumber
                }).OrderBy(j => j.Type);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<TradeDiscTrackingEntity> GetTradeDiscountTracking()
        {
            try
            {
                // Tracking rows are ordered by Type alone, not by UpdatedDate or TrackID. A
                // chronological history needs its own sort by the caller.
                return _dBContext.Repository<tblTradeDiscTracking>().Table().Select(tradeDiscMatrixTracking => new TradeDiscTrackingEntity
                {
                    MatrixID = tradeDiscMatrixTracking.uidMatrixID,
                    Type = tradeDiscMatrixTracking.intType,
                    ValueFrom = tradeDiscMatrixTracking.decValueFrom,
                    ValueTo = tradeDiscMatrixTracking.decValueTo,
                    DiscValueFrom = tradeDiscMatrixTracking.decDiscValueFrom,
                    DiscValueTo = tradeDiscMatrixTracking.decDiscValueTo,
                    TrackID = tradeDiscMatrixTracking.lngTrackID,
                    UpdatedDate = tradeDiscMatrixTracking.dteUpdatedDate,
                    MatrixType = tradeDiscMatrixTracking.strMatrixType,
                    UserName = tradeDiscMatrixTracking.strUserName

                }).OrderBy(j => j.Type);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<TradeDiscountInv> GetTradeDiscountInv(Guid matrixid, byte type)
        {
            try
            {
                _dBContext.ProcedureName = "GetTradeDiscountInv";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("MatrixId", matrixid);
                _dBContext.AddParameters("Type", type);
                // Unlike the other procedure reads, the result is returned without ToList, so the
                // caller receives whatever sequence ExecWithStoreProcedure produces.
                return _dBContext.ExecWithStoreProcedure<TradeDiscountInv>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<TradeDiscountInv> GetTradeDiscountInventroy()
        {
            try
            {
                _dBContext.ProcedureName = "GetTradeDiscountInventroy";
                _dBContext.CreateParameters();
                // No parameters are added after CreateParameters, so the procedure is called with
                // none from this method.
                return _dBContext.ExecWithStoreProcedure<TradeDiscountInv>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Saves a matrix header, its dated type, its band rows and its tracking rows in one
        /// procedure call. For the SqlServer provider it returns "Done" after Save. For any other
        /// provider it writes nothing and returns an empty string. IsFromCopy is passed straight
        /// through as a bit.
        /// </summary>
        public string AddTradeDiscountMatrix(TradeDiscountMatrixEntity tradeDiscountMatrixEntity,bool IsFromCopy= false)
        {
            try
            {
                if (_dBContext.ProviderType == DataProvider.SqlServer)
                {
                    TradeDiscountMatrixTypeDTEntity tradeDiscountMatrixTypeDTEntity = new TradeDiscountMatrixTypeDTEntity();
                    // The tracking table-valued parameter is built separately so its value can be
                    // null. ADO.NET rejects a structured parameter whose SqlDataRecord sequence
                    // yields no rows, so an empty Tracking list sends null instead. Tracking must
                    // not itself be null, or Count() throws.
                    var TradeDiscTrackingType0 = new SqlParameter
                    {
                        ParameterName = "@TradeDiscTrackingType",
                        SqlDbType = SqlDbType.Structured,
                        Value = (tradeDiscountMatrixEntity.Tracking.Count() > 0)
                                ? CreateSqlDataRecordsForSMatrixTraking(tradeDiscountMatrixEntity.Tracking) : null,
                        TypeName = "TradeDiscTrackingType",
                    };
                    _dBContext.CreateParameters();
                    // Parameters are bound by position in this EXEC text, so the @names must
                    // follow the declaration order of TradeDiscMatrixSave, and each SqlParameter
                    // name must match its @name. A null OldMatrixType is sent as an empty string,
                    // and a missing start or finish date as DBNull.Value. The band rows go through
                    // CommonGeneric's table-type helper as @TradeDiscMatrixTypesDTType.
                    _dBContext.ExecuteWithStoreProcedure(
                         "TradeDiscMatrixSave @strMatrixType, @strOldMatrixType, @strDesc, @bitInactive, @bitApplyDisc, @uidMatrixID, @dteStartDate, @dteFinishDate, @bitInactiveType, @IsFromCopy,@TradeDiscMatrixTypesDTType, @TradeDiscTrackingType",
                         new SqlParameter("strMatrixType", SqlDbType.NVarChar, 20)
                         {

                             Value = (object)tradeDiscountMatrixEntity.MatrixType
                         },
                         new SqlParameter("strOldMatrixType", SqlDbType.NVarChar, 20)
                         {
                             Value = tradeDiscountMatrixEntity.OldMatrixType == null ? string.Empty : (object)tradeDiscountMatrixEntity.OldMatrixType
                         },
                         new SqlParameter("strDesc", SqlDbType.NVarChar, 100)
                         {

                             Value = (object)tradeDiscountMatrixEntity.Description
                         },
                         new SqlParameter("bitInactive", SqlDbType.Bit)
                         {
                             Value = (object)tradeDiscountMatrixEntity.Inactive
                         },
                         new SqlParameter("bitApplyDisc", SqlDbType.Bit)
                         {
                             Value = (object)tradeDiscountMatrixEntity.ApplyDisc
                         },
                         new SqlParameter("uidMatrixID", SqlDbType.UniqueIdentifier)
                         {
                             Value = (object)tradeDiscountMatrixEntity.TradeDiscountMatrixTypes.MatrixID
                         },
                        new SqlParameter("dteStartDate", SqlDbType.SmallDateTime, 50)
                        {
                            IsNullable = true,
                            Value = (object)(!tradeDiscountMatrixEntity.TradeDiscountMatrixTypes.StartDate.HasValue ? (object)DBNull.Value : (object)tradeDiscountMatrixEntity.TradeDiscountMatrixTypes.StartDate)
                        },
                        new SqlParameter("dteFinishDate", SqlDbType.SmallDateTime, 50)
                        {
                            IsNullable = true,
                            Value = (object)(!tradeDiscountMatrixEntity.TradeDiscountMatrixTypes.FinishDate.HasValue ? (object)DBNull.Value : (object)tradeDiscountMatrixEntity.TradeDiscountMatrixTypes.FinishDate)
                        },
                         new SqlParameter("bitInactiveType", SqlDbType.Bit)
                         {
                             Value = (object)tradeDiscountMatrixEntity.TradeDiscountMatrixTypes.Inactive
                         },
                         new SqlParameter("IsFromCopy", SqlDbType.Bit)
                         {
                             Value = (object)IsFromCopy
                         },
                         CommonGeneric<TradeDiscountMatrixTypeDTEntity>.CreateSqlTableTypePara(tradeDiscountMatrixEntity.MatrixTypesDT, tradeDiscountMatrixTypeDTEntity, "@TradeDiscMatrixTypesDTType"),
                         TradeDiscTrackingType0);
                    // Save runs only after the procedure call returns, so "Done" means both the
                    // call and the save completed without throwing.
                    _dBContext.Save();
                    return "Done";
                }
                // Reached for any provider other than SqlServer; no parameters are built and
                // nothing is written.
                return "";
            }
            catch (Exception iae)
            {
                throw iae;
            }
        }

        /// <summary>
        /// Streams band rows for a structured parameter. The columns, in order, are matrix ID,
        /// type, line number, value from, value to, discount percentage and part number. That order
        /// and those SQL types must match the table type that receives the rows.
        /// </summary>
        private static IEnumerable<Microsoft.SqlServer.Server.SqlDataRecord> CreateSqlDataRecordsForMatrixDT(IEnumerable<TradeDiscountMatrixTypeDTEntity>  tradeDiscountMatrixTypeDTEntity)
        {
            Microsoft.SqlServer.Server.SqlDataRecord lineRow = new Microsoft.SqlServer.Server.SqlDataRecord(
                    new Microsoft.SqlServer.Server.SqlMetaData("[uidMatrixID]", SqlDbType.UniqueIdentifier),
                                new Microsoft.SqlServer.Server.SqlMetaData("[intType]", SqlDbType.Int),
                                new Microsoft.SqlServer.Server.SqlMetaData("[intLineNo]", SqlDbType.Int),
                                new Microsoft.SqlServer.Server.SqlMetaData("[decValueFrom]", SqlDbType.Money),
                                new Microsoft.SqlServer.Server.SqlMetaData("[decValueTo]", SqlDbType.Money),
                                new Microsoft.SqlServer.Server.SqlMetaData("[decDiscPerc]", SqlDbType.Money),
                                new Microsoft.SqlServer.Server.SqlMetaData("[strPartNumber]", SqlDbType.NVarChar, 50));
            // One SqlDataRecord is reused, and each pass overwrites its seven fields before
            // yielding it. This works because SqlClient reads each record before asking for the
            // next. No row is built until the command enumerates the sequence while executing.
            foreach (var objMatrixDT in tradeDiscountMatrixTypeDTEntity)
            {
                lineRow.SetGuid(0, objMatrixDT.MatrixID);
                // Type is cast to Int32 to fit the int column declared at index 1.
                lineRow.SetSqlInt32(1, (Int32)objMatrixDT.Type);
                lineRow.SetSqlInt32(2, objMatrixDT.LineNo);
                lineRow.SetSqlMoney(3, objMatrixDT.ValueFrom);
                lineRow.SetSqlMoney(4, objMatrixDT.ValueTo);
                lineRow.SetSqlMoney(5, objMatrixDT.DiscPerc);
                lineRow.SetSqlString(6, objMatrixDT.PartNumber);
                yield return lineRow;
            }
        }

        private static IEnumerable<Microsoft.SqlServer.Server.SqlDataRecord> CreateSqlDataRecordsForSMatrixTraking(IEnumerable<TradeDiscTrackingEntity> tradeDiscTrackingEntity)
        {

            Microsoft.SqlServer.Server.SqlDataRecord lineRow = new Microsoft.SqlServer.Server.SqlDataRecord(
                        new Microsoft.SqlServer.Server.SqlMetaData("[strMatrixType]", SqlDbType.NVarChar, 20),
                        new Microsoft.SqlServer.Server.SqlMetaData("[dteUpdatedDate]", SqlDbType.SmallDateTime),
                        new Microsoft.SqlServer.Server.SqlMetaData("[strUserName]", SqlDbType.NVarChar, 20),
                        new Microsoft.SqlServer.Server.SqlMetaData("[intType]", SqlDbType.Int),
                        new Microsoft.SqlServer.Server.SqlMetaData("[decDiscValueFrom]", SqlDbType.Money),
                        new Microsoft.SqlServer.Server.SqlMetaData("[decDiscValueTo]", SqlDbType.Money),
                        new Microsoft.SqlServer.Server.SqlMetaData("[decValueFrom]", SqlDbType.Money),
                        new Microsoft.SqlServer.Server.SqlMetaData("[decValueTo]", SqlDbType.Money),
                        new Microsoft.SqlServer.Server.SqlMetaData("[uidMatrixID]", SqlDbType.UniqueIdentifier));
            // Uses the same single reused record as the band generator. Each index follows the
            // metadata order: index 4 is DiscValueFrom and index 6 is ValueFrom. Swapping indices
            // would store values in the wrong columns with no error when the types agree.
            foreach (var t in tradeDiscTrackingEntity)
            {
                lineRow.SetSqlString(0, t.MatrixType);
                lineRow.SetSqlDateTime(1, t.UpdatedDate);
                lineRow.SetSqlString(2, t.UserName);
                lineRow.SetSqlInt32(3, t.Type);
                lineRow.SetSqlMoney(4, t.DiscValueFrom);
                lineRow.SetSqlMoney(5, t.DiscValueTo);
                lineRow.SetSqlMoney(6, t.ValueFrom);
                lineRow.SetSqlMoney(7, t.ValueTo);
                lineRow.SetSqlGuid(8, t.MatrixID);
                yield return lineRow;
            }
        }

        /// <summary>
        /// Saves only the header fields, identified by ID, through TradeDiscountMatrixSave. That
        /// procedure name differs from the TradeDiscMatrixSave used by AddTradeDiscountMatrix and
        /// InsertTradeDiscountMatrixTypes.
        /// </summary>
        public string EditTradeDiscountMatrix(TradeDiscountMatrixEntity tradeDiscountMatrixEntity)
        {
            try
            {
                // Complete runs only after both the procedure and Save succeed. An exception skips
                // it, so disposing the scope rolls back the work enlisted in it.
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "TradeDiscountMatrixSave";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("strMatrixType", tradeDiscountMatrixEntity.MatrixType);
                    _dBContext.AddParameters("strDesc", tradeDiscountMatrixEntity.Description);
                    _dBContext.AddParameters("bitInactive", tradeDiscountMatrixEntity.Inactive);
                    _dBContext.AddParameters("bitApplyDisc", tradeDiscountMatrixEntity.ApplyDisc);
                    _dBContext.AddParameters("lngID", tradeDiscountMatrixEntity.ID);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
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

        public string DeleteTradeDiscountMatrix(string strMatrixType)
        {
            try
            {
                // ClearParameters is called before the usual CreateParameters step, unlike the
                // other procedure calls in this class.
                _dBContext.ClearParameters();
                _dBContext.ProcedureName = "DeleteTradeDiscMatrix";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("MatrixType", strMatrixType);
                // There is no transaction scope and no Save here: the procedure call is the only
                // database work. "Done" is returned whenever it does not throw.
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string DeleteTradeDiscountMatrixType(Guid uidMatrixID)
        {
            try
            {
                // GetByID is checked first, so an ID with no row skips Delete and Save. The method
                // still returns "Done" then, so callers cannot tell a missing type from a deleted
                // one.
                if (_dBContext.Repository<tblTradeDiscMatrixType>().GetByID(uidMatrixID) != null)
                {
                    _dBContext.Repository<tblTradeDiscMatrixType>().Delete(uidMatrixID);
                    _dBContext.Save();
                }
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Saves the matrix with its dated type through the procedure AddTradeDiscountMatrix uses,
        /// with no bands or tracking rows.
        /// </summary>
        public string InsertTradeDiscountMatrixTypes(TradeDiscountMatrixEntity tradeDiscountMatrixEntity)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "TradeDiscMatrixSave";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("strMatrixType", tradeDiscountMatrixEntity.MatrixType);
                    // A null OldMatrixType is sent as an empty string, matching the value
                    // AddTradeDiscountMatrix sends for the same parameter.
                    _dBContext.AddParameters("strOldMatrixType", tradeDiscountMatrixEntity.OldMatrixType ?? string.Empty);
                    _dBContext.AddParameters("strDesc", tradeDiscountMatrixEntity.Description);
                    _dBContext.AddParameters("bitInactive", tradeDiscountMatrixEntity.Inactive);
                    _dBContext.AddParameters("bitApplyDisc", tradeDiscountMatrixEntity.ApplyDisc);
                    _dBContext.AddParameters("uidMatrixID", tradeDiscountMatrixEntity.TradeDiscountMatrixTypes.MatrixID);
                    // Boxing a DateTime? with no value gives null, so ?? substitutes DBNull.Value
                    // and an empty start date reaches the procedure as SQL NULL. The finish date
                    // below follows the same rule.
                    _dBContext.AddParameters("dteStartDate", (object)tradeDiscountMatrixEntity.TradeDiscountMatrixTypes.StartDate ?? DBNull.Value);
                    _dBContext.AddParameters("dteFinishDate", (object)tradeDiscountMatrixEntity.TradeDiscountMatrixTypes.FinishDate ?? DBNull.Value);
                    _dBContext.AddParameters("bitInactiveType", tradeDiscountMatrixEntity.TradeDiscountMatrixTypes.Inactive);
                    _dBContext.AddParameters("IsFromCopy", false);
                   
                    // Parameters go by name through the context, unlike the positional EXEC text
                    // in AddTradeDiscountMatrix. Complete follows only after this call and Save
                    // both succeed.
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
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

        public string EditTradeDiscountMatrixTypes(TradeDiscountMatrixTypesEntity tradeDiscountMatrixTypesEntity)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    scope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public TradeDiscountMatrixEntity CopyTradeDiscountMatrix(string matrixType)
        {
            try
            {
                TradeDiscountMatrixEntity tradeDiscount = new TradeDiscountMatrixEntity();

                _dBContext.ProcedureName = "CopyTradeDiscountMatrix";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("strMatrixType", matrixType);
              // Returns the first row the procedure yields, mapped onto TradeDiscountMatrixEntity,
              // or null when it returns no rows.
              return  _dBContext.ExecWithStoreProcedure<TradeDiscountMatrixEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


    }
}
