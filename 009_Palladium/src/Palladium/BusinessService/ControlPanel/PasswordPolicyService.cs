/*
 * Manages password policies through stored procedures on the inherited `_dBContext`: a paged list
 * with a separate total count, a policy-name check, add or edit, delete, and apply. Each call sets
 * `ProcedureName`, rebuilds the parameters with `CreateParameters`, executes, and then calls
 * `Save`, in that order. Methods that change data return "Done" whenever no exception occurs, and
 * any exception is rethrown unchanged to the caller.
 */
using Palladium.Entities.LogIn;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.ControlPanel
{
    public class PasswordPolicyService:BaseService
    {
        public PasswordPolicyService():base(false)
        {

        }

        /// <summary>
        /// Passes the page number and page size straight to `GetPasswordPolicies`. Unlike the count
        /// method, the result is returned as it comes from `ExecWithStoreProcedure`, without
        /// `ToList` or `FirstOrDefault`.
        /// </summary>
        public IEnumerable<PasswordPolicyEntity> GetPasswordPolicyEntities(int pageNumber,int pageSize)
        {
            _dBContext.ProcedureName = "GetPasswordPolicies";

            _dBContext.CreateParameters();
            _dBContext.AddParameters("SQpageNumber", pageNumber);
            _dBContext.AddParameters("SQpageSize", pageSize);

            var result= _dBContext.ExecWithStoreProcedure<PasswordPolicyEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();

            return result;
        }

        /// <summary>
        /// Uses the overload that takes only a procedure name, so no parameters are built. If the
        /// procedure returns no rows, `FirstOrDefault` gives 0.
        /// </summary>
        public int GetPasswordPoliciesCount()
        {
            var result = _dBContext.ExecWithStoreProcedure<int>("GetPasswordPoliciesCount");
            _dBContext.Save();

            return result.FirstOrDefault();
        }

        /// <summary>
        /// Deletes by id through `ExecuteWithStoreProc`, which returns no rows to read here.
        /// </summary>
        public string DeletePasswordPolicy(int Id)
        {
            try
            {
                _dBContext.ProcedureName = "DeletePasswordPolicy";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("id", Id);

                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                _dBContext.Save();

                return "Done";

            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Marks the policy with this id as applied through its own procedure. The return value is
        /// always "Done" unless the call throws.
        /// </summary>
        public string ApplyPasswordPolicy(int Id)
        {
            try
            {
                _dBContext.ProcedureName = "ApplyPasswordPolicy";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("id", Id);

                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                _dBContext.Save();

                return "Done";

            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Returns true exactly when the first integer from `CheckPolicyNameAvailable` is positive.
        /// With no rows the default is 0, which gives false. Both the name and the id are sent, so
        /// the procedure can take the id into account.
        /// </summary>
        public bool CheckPolicyNameAvailable(string PolicyName, int id)
        {
            try
            {

                _dBContext.ProcedureName = "CheckPolicyNameAvailable";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("policyName", PolicyName);
                _dBContext.AddParameters("id", id);

                var result=_dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

                _dBContext.Save();

                return result > 0;
            }
            catch (Exception ex )
            {

                throw ex;
            }
        }

        /// <summary>
        /// `IsEdit`, not the entity's `Id`, decides the id parameter. On add, `DBNull.Value` is
        /// sent even if `Id` holds a number; on edit, `Id` is passed as is. All the other policy
        /// fields are passed unchanged, including the session timeout and the email-on-login flag.
        /// </summary>
        public string AddUpdatePasswordPolicy(PasswordPolicyEntity passwordPolicyEntity,bool IsEdit)
        {
            try
            {

                _dBContext.ProcedureName = "AddUpdatePasswordPolicy";

                _dBContext.CreateParameters();
                if (IsEdit)
                {
                    _dBContext.AddParameters("id", passwordPolicyEntity.Id);
                }
                else
                {
                    _dBContext.AddParameters("id", DBNull.Value);
                }
                _dBContext.AddParameters("policyName", passwordPolicyEntity.PolicyName);
                _dBContext.AddParameters("minLength", passwordPolicyEntity.MinLength);
                _dBContext.AddParameters("maxLength", passwordPolicyEntity.MaxLength);
                _dBContext.AddParameters("noOfUppercaseLetter", passwordPolicyEntity.NoOfUppercaseLetters);
                _dBContext.AddParameters("noOfDigits", passwordPolicyEntity.NoOfDigits);
                _dBContext.AddParameters("noOfSpecialLetters", passwordPolicyEntity.NoOfSpecialLetters);
                _dBContext.AddParameters("passwordAgeInterval", passwordPolicyEntity.PasswordAgeInterval);
                _dBContext.AddParameters("sessionTimeOutInterval", passwordPolicyEntity.SessionTimeOutInterval);
                _dBContext.AddParameters("isInactive", passwordPolicyEntity.IsInactive);
                _dBContext.AddParameters("isApplied", passwordPolicyEntity.IsApplied);
                _dBContext.AddParameters("modifiedBy", passwordPolicyEntity.ModifiedBy);
                _dBContext.AddParameters("isSendEmailOnLogin", passwordPolicyEntity.IsSendEmailOnLogin);

                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                _dBContext.Save();

                return "Done";
                
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
    }
}
