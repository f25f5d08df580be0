/*
 * Supplies the web-store integration with data from the company database: user names, a fixed
 * store-type setting, the defaults for a new sales order, inventory categories with their
 * subcategories, and the company databases a SQL login can reach. Most calls read through the
 * inherited _dBContext, either with LINQ over repository tables or by naming a stored procedure,
 * adding parameters and executing the command built from that state. GetNextDocSalesOrder combines
 * numbering from SalesService, the user record from LoginService and company options from
 * CommonService into one preload entity. GetAllCategories calls GetInvSubCat and GetInvSubCatGroup
 * once per category. GetCompanyDBList is the only method that opens its own SqlConnection.
 */
using Palladium.BusinessService.AccountsReceivable;
using Palladium.BusinessService.Login;
using Palladium.Common.Enums;
using Palladium.Common.Helpers;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;
using Palladium.Entities.Inventory;
using Palladium.Model;
using Palladium.Model.DBContext;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using SalesPreLoadEntity = Palladium.Entities.SalesPreLoadEntity;

namespace Palladium.BusinessService.Inventory
{
    public class MagentoWebStoreService : BaseService
    {

        /// <summary>
        /// Built with an empty connection string and false. It supplies default notes, system
        /// variables, departments and categories to the methods below.
        /// </summary>
        private readonly CommonService _objCommonService = new CommonService("", false);
        private readonly LoginService _loginService = new LoginService(false);
        /// <summary>
        /// Assigned a new SalesService on every GetNextDocSalesOrder call, so it holds only the
        /// instance from the latest call.
        /// </summary>
        private SalesService salesService;

        public MagentoWebStoreService():base(false)
        {
          
        }
        /// <summary>
        /// Returns the list of users
        /// </summary>
        /// <returns></returns>
        public IEnumerable<string> GetUsersList()
        {
            try
            {
                // Select over Table() builds a query that runs only when the caller enumerates it,
                // so database errors surface at that point, outside this try block.
                IEnumerable<string> objUser = _dBContext.Repository<tblUser>().Table().Select(a => a.strUserName);
                return objUser;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns constant flags. Nothing is read from the database or configuration.
        /// </summary>
        public MagentoWebStoreTypeEntity GetWebStoreType()
        {
            MagentoWebStoreTypeEntity objMagentoWebStoreType = new MagentoWebStoreTypeEntity();

            try
            {
                //Store for b2b. DON't edit
                objMagentoWebStoreType.IsB2B = true;
                objMagentoWebStoreType.IsB2C = false;
                objMagentoWebStoreType.IsBoth= false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return objMagentoWebStoreType;
        }
        public SalesPreLoadEntity GetNextDocSalesOrder(string userName)
        {
            SalesPreLoadEntity obj = new SalesPreLoadEntity();

            try
            {

                salesService = new SalesService();
                // Last id
                LastIDEntity lastId = salesService.GetNextDocNumbersSales();

                // Get the next value
                SalesHelperEntity helper = new SalesHelperEntity();
                // The helper carries the last sales-order number from the numbering table and the
                // user's own SONumber, and both are handed to GetNextDocNumber for the SalesOrder
                // type.
                helper.TransactionType = (byte)ARSalesType.SalesOrder;
                helper.NextSONumber = lastId.SONumber;

                //Get the user name value
                UserEntity user = _loginService.GetUserDataByUserName(userName);
                helper.SONumber = user.SONumber;

                // Get the next doc number
                ArrayList nextDocNo = CommonFunctions.GetNextDocNumber(helper, 0, (int)ARSalesType.SalesOrder, null, false);
                // helper.DocumentNumber is filled only when exactly one value comes back. The
                // preload fields further down read the same result separately by index.
                if (nextDocNo != null && nextDocNo.Count == 1)
                {
                    helper.DocumentNumber = Convert.ToString(nextDocNo[0]);
                }

                CoOptEntity objCoOptEntity = _objCommonService.GetDefaultNotes();
                var objSystemVariables = _objCommonService.GetmSysAndSystemVariables();
                CoOptEntity objcmnopt = salesService.GetDefaultSalesPersonAndDepartment();

                List<string> loAllDeps = _objCommonService.GetAllDepartments();
                string lstrDepartment = string.Empty;
                // A matching department is searched for only when the user has an ARDept and the
                // company option ARDefDept is false. Otherwise the first department in the list is
                // used.
                if (user.ARDept != null && !Convert.ToBoolean(objcmnopt.ARDefDept))
                {
                    // Every department whose first four characters equal the user's ARDept is
                    // assigned in turn, so the last match wins. For example, with ARDept "0100"
                    // and the list "0100 A", "0200 B", "0100 C", the result is "0100 C". Names
                    // shorter than four characters are skipped so Substring cannot throw, and no
                    // match leaves the empty string.
                    foreach (string dep in loAllDeps)
                    {
                        if (dep.ToString().Length >= 4)
                        {
                            if (dep.Substring(0, 4) == user.ARDept.ToString())
                            {
                                lstrDepartment = dep;
                            }
                        }
                    }
                }
                else
                {
                    if (loAllDeps != null && loAllDeps.Count > 0)
                    {
                        // The first department is taken when the list has any entries.
                        lstrDepartment = loAllDeps.First();
                    }
                }

                string lstrDefaultTerm = string.Empty;
                // FirstOrDefault gives null when no term is flagged as the customer default. When
                // several are flagged, it gives whichever the database returns first, since there
                // is no ordering.
                lstrDefaultTerm = _dBContext.Repository<tblTerm>().Table().Where(a => a.bitDefCustomers == true)
                    .Select(a => a.strTerm).FirstOrDefault();

                string lstrFirstTaxCode = string.Empty;
                // Same rule as the term: null when no tax code is flagged as the customer default,
                // otherwise the first flagged one returned.
                lstrFirstTaxCode = _dBContext.Repository<tblTaxCode>().Table().Where(a => a.bitDefCustomers == true)
                    .Select(a => a.strTaxCode).FirstOrDefault();
          
                // Index 0 and 1 are read only when the result holds them.
                if (nextDocNo != null && nextDocNo.Count > 0)
                {
                    obj.DocNumber = Convert.ToString(nextDocNo[0]);
                }
                if (nextDocNo != null && nextDocNo.Count > 1)
                {
                    obj.DocumentForm = Convert.ToString(nextDocNo[1]);
                }
                obj.Date = objSystemVariables.SysVariableEntitys.dteSessionDate;
                // Required is the session date moved forward by the ReqRec option, so a ReqRec of
                // 7 gives a date one week after the session date.
                obj.Required = objSystemVariables.SysVariableEntitys.dteSessionDate.AddDays(objCoOptEntity.ReqRec);
                // Location and salesperson come straight from the user's record, not from the
                // company defaults read into objcmnopt.
                obj.DefaultLocation = user.LocName;
                obj.DefaultSalesPerson = user.SalesName;
                obj.DefaultARDepartment = lstrDepartment;
                obj.Notes = objCoOptEntity.AutoSO;
                obj.DefaultTerm = lstrDefaultTerm;
                obj.DefaultTaxCode = lstrFirstTaxCode;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return obj;
        }


            public List<string> GetInvSubCatGroup(string category)
        {
            try
            {
                // Clears parameters left on the shared context by an earlier call before adding
                // Category. ToList reads all rows before returning.
                _dBContext.ClearParameters();
                _dBContext.ProcedureName = "GetInvSubCatGroupMagento";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Category", category);
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(),
                _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        /// <summary>
        /// Same pattern as GetInvSubCatGroup. GetAllCategories uses the count of this list to
        /// decide whether a category is kept.
        /// </summary>
        public List<string> GetInvSubCat(string category)
        {
            _dBContext.ProcedureName = "GetInvSubCatMagento";
            _dBContext.ClearParameters();
            _dBContext.CreateParameters();
            _dBContext.AddParameters("Category", category);
            return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(),
            _dBContext.Parameters.ToArray()).ToList();
        }


     

        /// <summary>
        /// Lists the company databases (names starting with "miveza") that the given SQL login can
        /// access. It opens its own connection with those credentials.
        /// </summary>
        public IEnumerable<string> GetCompanyDBList(string dbUserName, string dbPassword)
        {



            // The server name is stored encrypted in the DBServer app setting and decrypted with
            // the ownership key. Only the login and password come from the caller.
            string dbServerName = EncryptionHelper.DecryptString(ConfigurationManager.AppSettings["DBServer"], SystemVariables.PL_EncryptKeyOwnership);
            string dbUserId = dbUserName;
            string dbUserPassword = dbPassword;
            // A null server, login or password becomes an empty string rather than reaching the
            // builder as null.
            SqlConnectionStringBuilder cnnBuilder = new SqlConnectionStringBuilder
            {
                DataSource = dbServerName ?? string.Empty,
                PersistSecurityInfo = true,
                UserID = dbUserId ?? string.Empty,
                Password = dbUserPassword ?? string.Empty,
                MultipleActiveResultSets = true,
                ApplicationName = "EntityFramework"
            };
            SqlConnection sqlCnn = new SqlConnection(cnnBuilder.ConnectionString);
            try
            {
                string lstrcommand;
                lstrcommand = String.Empty;
                // EXECUTE AS LOGIN switches the session to the given login, so HAS_DBACCESS
                // reports that login's access. REVERT switches back within the same batch.
                lstrcommand = "EXECUTE AS LOGIN = @LoginName SELECT [name] FROM MASTER.sys.databases WHERE HAS_DBACCESS([name]) = 1 and name like 'miveza%' REVERT";
                sqlCnn.Open();
                DataTable dnames = new DataTable();
                SqlDataAdapter adapt = new SqlDataAdapter(lstrcommand, sqlCnn);
                // The login name is sent as a parameter, and a null name is sent as DBNull.
                adapt.SelectCommand.Parameters.AddWithValue("@LoginName", (object)dbUserName ?? DBNull.Value);
                adapt.Fill(dnames);

                List<string> chekDatabase = new List<string>();

                // When no databases match, the method returns an empty list, not null.
                if (dnames.Rows.Count > 0)
                {
                    foreach (DataRow dataRow in dnames.Rows)
                    {
                        chekDatabase.Add(Convert.ToString(dataRow[0]));
                    }
                }
               
                return chekDatabase;

            }
            catch (Exception ex)
            {

                throw ex;
            }
            finally
            {
                // Runs after either the return or the rethrow, so the connection is closed on both
                // paths.
                sqlCnn.Close();
                          }


        }



        /// <summary>
        /// Each category costs two stored-procedure calls, and categories whose subcategory list is
        /// empty are dropped. For example, three categories where one has no subcategories return
        /// two entries after six calls.
        /// </summary>
        public List<InvCatEntity> GetAllCategories()
        {
            try
            {
                var objcat = _objCommonService.GetAllCategoriesData();
                var objCategories = new List<InvCatEntity>();
                foreach (InvCatEntity cat in objcat)
                {
                    // Both lists are set on the entity instances CommonService returned, so the
                    // returned list holds those same objects.
                    cat.SubCategory = GetInvSubCat(cat.Category);
                    cat.SubCategoryGroup = GetInvSubCatGroup(cat.Category);
                    if (cat.SubCategory.Count > 0)
                    {

                        objCategories.Add(cat);
                    }
                }
                return objCategories;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
