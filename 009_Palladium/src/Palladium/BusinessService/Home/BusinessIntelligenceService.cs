/*
 * Reads and writes business-intelligence dashboard data through the _dBContext inherited from
 * BaseService. GetBIList and GetViewsList follow one pattern: set ProcedureName, call
 * CreateParameters, add named parameters, then pass the command text from GetExecuteSqlCommand to
 * ExecWithStoreProcedure. GetAllUsername and GetSelectedView query tables through the repository
 * with LINQ instead. InsertViewCube builds its SqlParameters by hand, including a table-valued
 * one, and runs inside a TransactionScope. Every method rethrows any exception to the caller.
 */
using Palladium.Entities;
using System;
using Palladium.Model.DBContext;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
using System.Transactions;
using Palladium.Model;

namespace Palladium.BusinessService.Home
{
    /// <summary>
    /// Class contains services of Business Intelligence
    /// </summary>
    public class BusinessIntelligenceService : BaseService
    {
        public BusinessIntelligenceService() : base(false)
        {

        }

        /// <summary>
        /// Runs GetBIForDashboard for the given user name and returns its rows.
        /// </summary>
        public IEnumerable<BusinessIntelligenceEntity> GetBIList(string currentUserName)
        {
            try
            {
                _dBContext.ProcedureName = "GetBIForDashboard";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("strUserName", currentUserName);
                IEnumerable<BusinessIntelligenceEntity> dataGridNavigationEntity = _dBContext.ExecWithStoreProcedure<BusinessIntelligenceEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                // With a null or empty user name, each row is copied into a new list with
                // IsAvailable forced to true, so an anonymous call sees every entry as available.
                // With a real name, the rows come back as the procedure set them.
                if (string.IsNullOrEmpty(currentUserName))
                {
                    var _list = new List<BusinessIntelligenceEntity>();
                    foreach (var item in dataGridNavigationEntity)
                    {
                        item.IsAvailable = true;
                        _list.Add(item);
                    }
                    return _list;
                }
                return dataGridNavigationEntity;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the strings produced by GetViewsList. No parameters are added after
        /// CreateParameters, so the procedure is called with none.
        /// </summary>
        public IEnumerable<string> GetViewsList()
        {
            try
            {
                _dBContext.ProcedureName = "GetViewsList";
                _dBContext.CreateParameters();
                IEnumerable<string> dataGridNavigationEntity = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return dataGridNavigationEntity;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<string> GetAllUsername()
        {
            try
            {
                // Select is deferred, so the user-name query runs when the caller enumerates the
                // result, not inside this try block.
                return _dBContext.Repository<tblUser>().Table().Select(x => x.strUserName);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Saves a view cube definition through InsertUpdateViewCube in one transaction and returns
        /// "Done". SaveType is sent as InsertUpdateType, and OldViewName is passed alongside the
        /// new ViewName.
        /// </summary>
        public string InsertViewCube(BusinessIntelligenceEntity businessIntelligenceEntity)
        {
            try
            {
                UserCube userCubeVariable = new UserCube();
                using (TransactionScope t = new TransactionScope())
                {

                    _dBContext.CreateParameters();
                    SqlParameter InsertUpdateType = new SqlParameter("InsertUpdateType", SqlDbType.Int)
                    {
                        Value = businessIntelligenceEntity.SaveType
                    };

                    // Null strings become string.Empty, so the procedure receives an empty value
                    // rather than NULL. The NVarChar sizes cap the input, and ADO.NET truncates
                    // longer input values to that size.
                    SqlParameter OldviewName = new SqlParameter("OldViewName", SqlDbType.NVarChar, 100)
                    {
                        Value = businessIntelligenceEntity.OldViewName == null ? string.Empty : businessIntelligenceEntity.OldViewName
                    };

                    SqlParameter viewName = new SqlParameter("ViewName", SqlDbType.NVarChar, 100)
                    {
                        Value = businessIntelligenceEntity.ViewName == null ? string.Empty : businessIntelligenceEntity.ViewName
                    };

                    SqlParameter sQLViewName = new SqlParameter("SQLViewName", SqlDbType.NVarChar, 200)
                    {
                        Value = businessIntelligenceEntity.SQLViewName == null ? string.Empty : businessIntelligenceEntity.SQLViewName
                    };

                    SqlParameter viewDesc = new SqlParameter("ViewDesc", SqlDbType.NVarChar, 100)
                    {
                        Value = businessIntelligenceEntity.ViewDesc == null ? string.Empty : businessIntelligenceEntity.ViewDesc
                    };

                    SqlParameter isCustomView = new SqlParameter("IsCustomView", SqlDbType.Bit)
                    {
                        Value = businessIntelligenceEntity.CustomView
                    };

                    // Builds the @UsersCubesTT table-valued parameter from UserCubeList, passing
                    // along the empty userCubeVariable instance.
                    SqlParameter usersCubesTT = Common.Helpers.CommonGeneric<UserCube>.CreateSqlTableTypePara(businessIntelligenceEntity.UserCubeList, userCubeVariable, "@UsersCubesTT");


                    SqlParameter userName = new SqlParameter("UserName", SqlDbType.NVarChar, 40)
                    {
                        Value = businessIntelligenceEntity.UserName == null ? string.Empty : businessIntelligenceEntity.UserName
                    };

                    SqlParameter cubeType = new SqlParameter("CubeType", SqlDbType.Int)
                    {
                        Value = businessIntelligenceEntity.CubeType
                    };

                    // The placeholders are positional arguments to InsertUpdateViewCube, so their
                    // order must match the procedure's parameter order.
                    _dBContext.ExecuteWithStoreProcedure("InsertUpdateViewCube @InsertUpdateType, @OldViewName, @ViewName, @SQLViewName, @ViewDesc, @IsCustomView, @UsersCubesTT, @UserName, @CubeType", new[] { InsertUpdateType, OldviewName, viewName, sQLViewName, viewDesc, isCustomView, usersCubesTT, userName, cubeType });
                    _dBContext.Save();
                    // Complete is reached only when both the execution and Save succeed. Leaving
                    // the using block without it rolls the work back.
                    t.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Looks up a view by exact strViewName and maps four of its columns. Returns null when no
        /// view matches.
        /// </summary>
        public BusinessIntelligenceEntity GetSelectedView(string viewName)
        {
            try
            {
                return _dBContext.Repository<tblCubeView>().Table().Where(x => x.strViewName == viewName).Select(x => new BusinessIntelligenceEntity
                {
                    ViewName = x.strViewName,
                    SQLViewName = x.strSQLViewName,
                    ViewDesc = x.strDesc,
                    CustomView = x.bitCustomView
                }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
