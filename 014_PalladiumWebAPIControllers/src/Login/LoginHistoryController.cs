/*
 * MVC controller behind AuthorizeUserTokenFilter that renders a login-history page and serves JSON
 * refreshes of its time records. The constructor copies the database name from SessionHelper into
 * the ASP.NET session, then creates the common, base and dashboard services. Index fills a
 * UserLocationModel from session values and several user lists, picks the first user and the "All"
 * entry as defaults, and preloads their records. GetLoginHistory returns the same records for any
 * user and entry through UsersTimeDetails, which turns the service's DataTable rows into
 * UsersTimeDetails objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Windows.Forms;
using Palladium.Entities.CommonEntity;
using Palladium.WebAPI.Models;
using Palladium.WebAPI.Helpers;
using Palladium.WebAPI.Infrastructure;
using System.Data;
using Palladium.BusinessService;
using Palladium.BusinessService.Dashboard;

namespace Palladium.WebAPI.Controllers.Login
{
    [AuthorizeUserTokenFilter]
    public class LoginHistoryController : Controller
    {

        private readonly CommonService _commonService;
        private readonly BaseService _baseService;
        private readonly DashboardService _dashBoardService;

        public LoginHistoryController()
        {            
            SessionHelper sessionHelper = new SessionHelper();
            // Session "dbName" is only overwritten when the helper has a database name; otherwise
            // any earlier value stays.
            if (!string.IsNullOrEmpty(sessionHelper.DatabaseName))
            {
                System.Web.HttpContext.Current.Session["dbName"] = sessionHelper.DatabaseName;
            }
            // "" is passed insted of DeviceName for the sake of Offline PallWeb(Tab Application).It is used for MSMQ.
            // WebAPIOperation = true is passed to avoid,updating the documnet no in Memory updating in DB 
            _commonService = new CommonService("", false);
            _baseService = new BaseService(false);
            _dashBoardService = new DashboardService();
        }
        public ActionResult Index()
        {
            SessionHelper sessionHelper = new SessionHelper();
            UserLocationModel userLocationModel = new UserLocationModel();
            // Today's date at midnight preselects the date picker.
            userLocationModel.SelectedDate = DateTime.Today.Date;
            List<string> users = _commonService.GetUserNames();
            userLocationModel.PreviouslySelectedUsers = users;
            // Each user becomes a select item whose text and value are the same string, with none
            // preselected.
            userLocationModel.Users = _commonService.GetAllUsers(sessionHelper.UserEmail)
                                 .ConvertAll(a =>
                                 {
                                     return new SelectListItem()
                                     {
                                         Text = a.ToString(),
                                         Value = a.ToString(),
                                         Selected = false
                                     };
                                 });
            userLocationModel.UserList = _dashBoardService.GetUserName().ToList();
            userLocationModel.CompanyName = string.IsNullOrEmpty(sessionHelper.CompanyName) ? "" : sessionHelper.CompanyName;
            userLocationModel.CompanyImage = sessionHelper.ImgLogo;
            userLocationModel.DatabaseName = sessionHelper.DatabaseName;
            userLocationModel.Username = sessionHelper.UserName;
            List<Tuple<string, string>> data = new List<Tuple<string, string>>();
            data = _commonService.GetUsers();
            userLocationModel.LoginHistory = new LoginHistoryModel();
            userLocationModel.LoginHistory.Users = new List<WebAPI.Models.Users>();
            foreach (var tup in data)
            {
                userLocationModel.LoginHistory.Users.Add(new WebAPI.Models.Users()
                {
                    UserName = tup.Item1,
                    Name = tup.Item2
                });

            }
            // GetUsers must return at least one entry, since ElementAt(0) throws on an empty list;
            // Item1 is the user name used for the initial lookup.
            userLocationModel.DefaultUserName = data.ElementAt(0).Item1;
            // These Ids are what GetLoginHistory later receives as intUserEntry: 1 for "All", 2
            // for "Today".
            userLocationModel.LoginHistory.UsersEntry = new List<UsersEntry>()
            {new UsersEntry() { Id = 1, Name = "All" },new UsersEntry() {Id = 2, Name = "Today"}};
            // Defaults to Id 1, so the first page load shows every record for the default user.
            userLocationModel.DefaultUserEntry = userLocationModel.LoginHistory.UsersEntry.ElementAt(0).Id;
            userLocationModel.LoginHistory.TimeDetails = new List<UsersTimeDetails>();
            userLocationModel.LoginHistory.TimeDetails = UsersTimeDetails(userLocationModel.DefaultUserName, userLocationModel.DefaultUserEntry);
            return View(userLocationModel);
        }

        public ActionResult GetLoginHistory(string strUserName,int intUserEntry)
        {
            // AllowGet lets the page fetch this JSON with a plain GET request.
            return Json(UsersTimeDetails(strUserName, intUserEntry), JsonRequestBehavior.AllowGet);
        }
        [NonAction]
        private List<UsersTimeDetails> UsersTimeDetails(string strUserName, int intUserEntry)
        {
            Tuple<int, bool, DataTable> records = _commonService.GetUserLoginHistory(strUserName, intUserEntry);
            List<UsersTimeDetails> userdetails = new List<UsersTimeDetails>();
            // Rows are read only when the tuple's second item is true; otherwise an empty list
            // comes back. The first item is not used here.
            if (records.Item2)
            {
                foreach (DataRow row in records.Item3.Rows)
                {
                    userdetails.Add(new UsersTimeDetails()
                    {
                        RowId = Convert.ToInt32(row["Id"].ToString()),
                        Login = row["Login"].ToString(),
                        TimeIn = row["TimeIn"].ToString(),
                        BreakStart = row["BreakStart"].ToString(),
                        BreakEnd = row["BreakEnd"].ToString(),
                        TimeOut = row["TimeOut"].ToString()
                    });
                }
            }
            return userdetails;
        }
    }
}
