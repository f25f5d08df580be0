/*
 * Drives the project claim statements screen through one stored procedure, SPProjClaimStatements,
 * whose Opt value picks the branch. Opt 4 lists customers, 2 returns statement report rows, 3
 * returns strings and 6 returns a customer list. Three more methods read single values straight
 * from the tblCustomer and tblForm tables through the context repository, without a procedure.
 * Each procedure call sets the name and builds the parameters on the shared _dBContext before
 * executing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorreLio.Obberen.Common.Settings;
using Palladium.Entities.Business;
using Palladium.Model;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;

namespace Palladium.BusinessService.Business
{
    public class RptPrjClaimStatementsService : BaseService
    {

        public IEnumerable<CustomerStatementEntity> LoadItems(bool IsShowCustInactiveChecked, string searchTextForCustomer, string UserName)
        {
            try
            {
                int prcOption = 4;
                _dBContext.ProcedureName = "SPProjClaimStatements";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Opt", prcOption);
                // Flags go to this procedure as Y or N strings here, while SQOrders in the report
                // method goes as a bool.
                _dBContext.AddParameters("SQInactivechecked", IsShowCustInactiveChecked ? "Y" : "N");
                _dBContext.AddParameters("SQSearchBy", searchTextForCustomer);
                _dBContext.AddParameters("SQUserName", UserName);
                // The consolidated flag is fixed to mEntEnums.PL_NationalAccounts.No, both in this
                // call and in the report call.
                _dBContext.AddParameters("SQConsolidated", mEntEnums.PL_NationalAccounts.No);
                // SystemVariables.IsBPToolsMode is read on every call, so a change to it shows in
                // the next load.
                _dBContext.AddParameters("SQBPToolsMode", SystemVariables.IsBPToolsMode ? "Y" : "N");

                // Return the list and execute the stored procedure
                return _dBContext.ExecWithStoreProcedure<CustomerStatementEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    
        public IEnumerable<RptPrjClaimStatementsReportEntity> GetRptPrjClaimStatementsReportData(string itemList, int intOmit, decimal decOmitAmt, bool IsOpenOrders)
        {
            try
            {
                //Option=2
                _dBContext.ProcedureName = "SPProjClaimStatements";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Opt", 2);
                // itemList goes to SQCustName as one string, so the caller must already have
                // joined any list of customers in the form the procedure expects.
                _dBContext.AddParameters("SQCustName", itemList);
                _dBContext.AddParameters("SQConsolidated", mEntEnums.PL_NationalAccounts.No);
                // The logo flag comes from the mSysVariables.PL_LogoARCustomerStatements setting,
                // not from the caller.
                _dBContext.AddParameters("SQDisplayLogo", mSysVariables.PL_LogoARCustomerStatements);
                _dBContext.AddParameters("SQOmit", intOmit);
                _dBContext.AddParameters("SQOmitAmt", decOmitAmt);
                _dBContext.AddParameters("SQOrders", IsOpenOrders);

                return _dBContext.ExecWithStoreProcedure<RptPrjClaimStatementsReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
         public List<string> GetStringCurrenct()
        {
            try
            {
                _dBContext.ProcedureName = "SPProjClaimStatements";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Opt", 3);

                // Each result row is mapped to a string, and the sequence is copied into a list.
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
         public string GetstrEmailAddress(string CustName)
        {
            try
            {
               // Matches on the exact customer name and takes strEmailStat of the first match; no
               // match and a null column both give an empty string.
               return _dBContext.Repository<tblCustomer>().Table().Where(x => x.strCustName == CustName).Select(a => a.strEmailStat).FirstOrDefault() ?? "";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
          public int GetintDelMethod()
         {
             try
             {
                // Takes intDelMethod from the first tblCustomer row the query yields, with no
                // customer filter; an empty table gives 0.
                return _dBContext.Repository<tblCustomer>().Table().Select(a => a.intDelMethod).FirstOrDefault();
             }
             catch (Exception ex)
             {
                 throw ex;
             }
         }
         public string GetEmailBody()
         {
             try
             {
                 // Returns strRecMsgOSOS of the first tblForm row; with no rows the result is
                 // null, since there is no ?? fallback as in GetstrEmailAddress.
                 return _dBContext.Repository<tblForm>().Table()
                     .Select(a => a.strRecMsgOSOS).FirstOrDefault();
             }
             catch (Exception ex)
             {
                 throw ex;
             }
        }


        public IEnumerable<CustomerListReportDataEntity> GetCustomerList()
        {
            try
            {
                _dBContext.ProcedureName = "SPProjClaimStatements";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Opt", 6);

                return _dBContext.ExecWithStoreProcedure<CustomerListReportDataEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
