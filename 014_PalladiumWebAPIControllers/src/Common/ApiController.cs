/*
 * Base controller for the controllers in this document: each of their actions runs through
 * HandleException, which invokes the delegate and wraps its value in a Result. Both the success
 * path and the failure path create an HTTP 200 response, so clients tell success from failure by
 * the body. On failure, the error message is logged through WriteLog and returned inside a Result
 * of ErrorResult. WriteLog appends to a per-day text file only when the log_save app setting is
 * true.
 */
using Palladium.BusinessService.ControlPanel;
using Palladium.Common.Enums;
using Palladium.Common.Helpers;
using Palladium.Common.Services;
using Palladium.Entities;
using Palladium.WebAPI.Infrastructure;
using System;
using System.Configuration;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Web;

namespace Palladium.WebAPI.Controllers.Common
{
    [BaseWebApiFilter]
    public class ApiController : System.Web.Http.ApiController
    {
        /// <summary>
        /// The signed-in caller's user name, from the login token that BaseWebApiFilter has checked.
        /// </summary>
        protected string CallerUserName => ((UserToken)Request.Properties[BaseWebApiFilter.TokenHeader]).UserName;

        /// <summary>
        /// Whether the signed-in caller's stored user record grants admin rights.
        /// </summary>
        protected bool CallerIsAdmin => new UserService("", false).GetUserDataByUserName(CallerUserName).IsAdmin;

        /// <summary>
        /// Runs the Action according to the specified delegate
        /// and returns the result as HttpResponseMessage object
        /// </summary>
        /// <typeparam name="T">Type of the result of the action</typeparam>
        /// <param name="action">Delegate of type Func that contains the Action logic</param>
        /// <returns>HttpResponseMessage instance</returns>
        protected HttpResponseMessage HandleException<T>(Func<T> action)
        {
            try
            {
                var result = action.Invoke();

                Result<T> resultObj = new Result<T>();

                resultObj.SetData(result);

                return Request.CreateResponse(System.Net.HttpStatusCode.OK, resultObj);
            }
            catch (Exception exception)
            {
                WriteLog(action.Target.ToString(), action.Method.ToString(), UserPrivilegeException.GetErrorMessage(exception));
                Result<ErrorResult> resultObj = new Result<ErrorResult>();
                resultObj.SetErrorMessage(UserPrivilegeException.GetErrorMessage(exception), ErrorType.Error);

                return Request.CreateResponse(System.Net.HttpStatusCode.OK, resultObj);
            }
        }

        public static void WriteLog(System.String ControllerName, System.String ActionName, System.String strErr)
        {
            // Every exception raised inside this block, whether from configuration, path mapping
            // or file access, is swallowed, so a logging failure does not replace the error result
            // that HandleException is building.
            try
            {
                // Logging stays off unless the setting exists and reads true in any letter case. A
                // missing key gives null through ?. and fails the comparison, while "TRUE" is
                // lowered to "true" and passes.
                if (ConfigurationManager.AppSettings["log_save"]?.ToString().ToLower() == "true")
                {
                    var sDirPath = System.Web.HttpContext.Current.Server.MapPath("~") + "\\Log";
                    if (!Directory.Exists(sDirPath))
                    {
                        Directory.CreateDirectory(Path.Combine(System.Web.HttpContext.Current.Server.MapPath("~") + "\\Log"));
                    }

                    StringBuilder sb = new StringBuilder();
                    // Each entry starts with a row of equals signs, then a line with the local
                    // time, controller and action separated by dashes. The error text, when
                    // present, follows under a dashed row.
                    sb.Append("========================================================================================" + Environment.NewLine);
                    sb.Append(DateTime.Now.ToString() + " ----- " + ControllerName + " ----- " + ActionName + Environment.NewLine);
                    if (!string.IsNullOrEmpty(strErr))
                    {
                        sb.Append("----------------------------------------------------------------------------------------" + Environment.NewLine);
                        sb.Append(strErr + Environment.NewLine);
                    }
                    
                    // The file name holds the local date as a two-digit day, two-digit month and
                    // four-digit year, so all entries from one day share a file.
                    string sPath = "Log_" + DateTime.Now.ToString("dd-MM-yyyy") + ".txt";
                    using (var sw = File.AppendText(AppDomain.CurrentDomain.BaseDirectory + "/Log/" + sPath))
                    {
                        sw.WriteLine(sb.ToString().TrimStart());
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
