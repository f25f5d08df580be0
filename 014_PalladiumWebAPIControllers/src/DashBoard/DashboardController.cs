/*
 * Serves the dashboard page and the partial views and JSON results behind it, with every action
 * guarded by a user-token filter. The constructor copies the session helper's database name into
 * the "dbName" session entry and creates the dashboard, common and bulletin services that the
 * actions share. The filter actions (time and distance, metro block, chart) store the chosen
 * dates, duration and user list through the session helper. Index clears those values to empty
 * ones when they are blank, so later reads do not cast null. The page, calendar modal and both
 * AgentCalendar actions rebuild the same group-type list from Session["GroupType"].
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using DevExpress.Web.Mvc;
using Palladium.BusinessService;
using Palladium.BusinessService.ControlPanel;
using Palladium.BusinessService.Dashboard;
using Palladium.BusinessService.Home;
using Palladium.Common;
using Palladium.Common.Enums;
using Palladium.Common.Helpers;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;
using Palladium.Entities.Home;
using Palladium.WebAPI.Infrastructure;
using Palladium.WebAPI.Helpers;
using Palladium.WebAPI.Models;
using CompanyBulletinsEntity = Palladium.Entities.CompanyBulletinsEntity;

namespace Palladium.WebAPI.Controllers.DashBoard
{
    [AuthorizeUserTokenFilter]
    public class DashboardController : Controller
    {
        /// <summary>
        /// Shared by nearly every action for user lists, counts, chart data, reports, appointments
        /// and the saved dashboard views.
        /// </summary>
        private readonly DashboardService _dashBoardService = null;
        private readonly CommonService _commonService = null;
        private readonly CompanyBulletinsService _companyBulletinsService = null;
        /// <summary>
        /// Passed together with resourceContext to the scheduler settings' update call in
        /// SchedulerPartialEditAppointment.
        /// </summary>
        object appointmentContext;
        object resourceContext;
        public DashboardController()
        {
            SessionHelper sessionHelper = new SessionHelper();
            // The "dbName" entry is written only when the helper has a non-empty database name, so
            // a blank name leaves any earlier entry in place.
            if (!String.IsNullOrEmpty(sessionHelper.DatabaseName))
            {
                System.Web.HttpContext.Current.Session["dbName"] = sessionHelper.DatabaseName;
            }
            _dashBoardService = new DashboardService();
            // The empty string and false are the only arguments the common service gets here;
            // UserService is built the same way in GetDashboardViewList.
            _commonService = new CommonService("", false);
            _companyBulletinsService = new CompanyBulletinsService();
        }
        /// <summary>
        /// Builds the full dashboard model from three sources: the session (company, logo, database
        /// and user), the common service (the user lists) and the dashboard service (today's
        /// figures and the signed-in user's appointments).
        /// </summary>
        public ActionResult Index()
        {
            SessionHelper sessionHelper = new SessionHelper();
            UserLocationModel model = new UserLocationModel();
            model.SelectedDate = DateTime.Today.Date;
            List<string> namesList = _commonService.GetUserNames();
            model.PreviouslySelectedUsers = namesList;
            // Each user value becomes a select item whose text and value are both its ToString
            // form, and none starts selected.
            model.Users = _commonService.GetAllUsers(sessionHelper.UserEmail).ConvertAll(
            s => new SelectListItem
            {
                Text = s.ToString(),
                Value = s.ToString(),
                Selected = false
            });
            // A null company name becomes "", so the view never gets null for it.
            model.CompanyName = (String.IsNullOrEmpty(sessionHelper.CompanyName) ? "" : sessionHelper.CompanyName);
            model.CompanyImage = sessionHelper.ImgLogo;
            model.DatabaseName = sessionHelper.DatabaseName;
            model.Username = sessionHelper.UserName;
            //To initialize the session values if the user logins for the first time this session 
            //values will be null. In dashboard calculations number of Revenue Generated, Number of Invoices and distance taken.
            //session values will be null if the user logins for the first time for that day 
            //if the condition is not given  InvalidCastException: Null object cannot be converted  error will be thrown as sessions cantains null and not able to typecast null to respected datatype
            if (string.IsNullOrWhiteSpace(sessionHelper.Duration))
            {
                // Duration, FromDate and ToDate are reset together, so a blank duration never
                // leaves a date range from an earlier filter behind.
                sessionHelper.Duration = string.Empty;
                sessionHelper.FromDate = null;
                sessionHelper.ToDate = null;
            }
            if (string.IsNullOrWhiteSpace(sessionHelper.UserList))
            {
                sessionHelper.UserList = string.Empty;
            }
            model.UserList = _dashBoardService.GetUserName().ToList<UserInfoEntity>();
            // Start and end are both the current UTC instant, so the first load shows one moment's
            // range until the user picks dates through GetUserTimeAndDistanceDetails.
            model.userDetailLists = _dashBoardService.GetUserTimeAndDistanceDetails(DateTime.UtcNow, DateTime.UtcNow);
            // An empty user list is passed, in the same format that GetMetroBlockDetails forwards
            // from the browser.
            model.SalesPurchaseDocumentCount = _dashBoardService.GetTotalInvoices(DateTime.UtcNow, DateTime.UtcNow, "");
            model.appointmentDetailsEntity = _dashBoardService.GetAppointmentDetails(sessionHelper.UserName);
            // Resource is stored as an int here; the POST AgentCalendar stores the enum value
            // itself, and Convert.ToInt32 reads either form in the loop below.
            Session["GroupType"] = Convert.ToInt32(SchedulerGroupType.Resource);
            List<SelectListItem> source = new List<SelectListItem>();
            // Each SchedulerGroupType value becomes an item with its name as text and its numeric
            // value as value; only the one equal to the stored group type is marked selected.
            foreach (var item in Enum.GetValues(typeof(SchedulerGroupType)).Cast<SchedulerGroupType>().Select(e => new { ID = (int)e, Name = e.ToString() }))
            {
                if (item.ID == Convert.ToInt32(Session["GroupType"]))
                {
                    source.Add(new SelectListItem { Text = item.Name, Value = item.ID.ToString(), Selected = true });
                }
                else
                {
                    source.Add(new SelectListItem { Text = item.Name, Value = item.ID.ToString() });
                }
            }
            ViewBag.EnumList = source;
            return View(model);
        }
        [HttpGet]
        public ActionResult GetUserTimeAndDistanceDetails(DateTime FromDate, DateTime ToDate, string duration)
        {
            SessionHelper sessionHelper = new SessionHelper();
            sessionHelper.FromDate = FromDate;
            sessionHelper.ToDate = ToDate;
            sessionHelper.Duration = duration;
            List<UserTimeAndDistanceEntity> _obj = _dashBoardService.GetUserTimeAndDistanceDetails(FromDate, ToDate);
            return PartialView("~/Views/DashBoard/UserCarousal.cshtml", _obj);
        }

        [HttpGet]
        public PartialViewResult GetMetroBlockDetails(DateTime FromDate, DateTime ToDate, string userList, string duration)
        {
            SessionHelper sessionHelper = new SessionHelper();
            sessionHelper.FromDate = FromDate;
            sessionHelper.ToDate = ToDate;
            sessionHelper.Duration = duration;
            sessionHelper.UserList = userList;

            SalesDocumentCountEntity _obj = _dashBoardService.GetTotalInvoices(FromDate, ToDate, userList);
            return PartialView("~/Views/DashBoard/MetroBlock.cshtml", _obj);
        }

        [HttpGet]
        public PartialViewResult ChartPartial(string userList, string duration, DateTime? FromDate,
                                                DateTime? ToDate, int DocType = 0, string Type = "BarDashboard")
        {
            SessionHelper sessionHelper = new SessionHelper();

            DateTime _FromDate = FromDate ?? DateTime.UtcNow;
            DateTime _ToDate = ToDate ?? DateTime.UtcNow;

            sessionHelper.FromDate = _FromDate;
            sessionHelper.ToDate = _ToDate;
            sessionHelper.Duration = duration;
            sessionHelper.UserList = userList;

            var model = new ChartPopUpModel();
            model.Type = Type;
            model.barChartEntities = _dashBoardService.GetBarChartData(_FromDate, _ToDate, DocType, userList);

            return PartialView("~/Views/Dashboard/_ChartPartial.cshtml", model);
        }

        [HttpGet]
        public PartialViewResult GetChartModal(string userList, DateTime? FromDate, DateTime? ToDate, int DocType = 0)
        {
            DateTime _FromDate = FromDate ?? DateTime.UtcNow;
            DateTime _ToDate = ToDate ?? DateTime.UtcNow;
            var model = new ChartPopUpModel();
            model.barChartEntities = _dashBoardService.GetBarChartData(_FromDate, _ToDate, DocType, userList);
            
            model.UserNameList = _dashBoardService.GetUserName().ToList<UserInfoEntity>();
            return PartialView("~/Views/Dashboard/_ChartModalPopUp.cshtml", model);
        }

        [HttpGet]
        public PartialViewResult GetDailog(DateTime FromDate, DateTime ToDate, string userList)
        {
            DataSet ds = _dashBoardService.GetUserDetailsGrid(FromDate, ToDate, userList);
            UserDetailGrid model = new UserDetailGrid();
            model.UserDetailsInvoice = ds.Tables[0].ToListof<InvoiceDoc>();
            model.UserDetailsOrder = ds.Tables[1].ToListof<InvoiceDoc>();
            model.UserDetailsQuote = ds.Tables[2].ToListof<InvoiceDoc>();
            model.UserDetailsQS = ds.Tables[3].ToListof<InvoiceDoc>();
            // The raw user list string is shown as the grid's user name, so "a,b" shows as "a,b".
            model.UserName = userList;

            return PartialView("~/Views/Dashboard/UserDetailsGrid.cshtml", model);
        }

        [HttpGet]
        public PartialViewResult GetSendMessageModal()
        {
            var model = new UserLocationModel();
            model.UserList = _dashBoardService.GetUserName().ToList<UserInfoEntity>();
            return PartialView("~/Views/Dashboard/_SendMessage.cshtml", model);
        }

        [HttpGet]
        public PartialViewResult GetCalendarModal()
        {
            UserLocationModel model = new UserLocationModel();
            model.SelectedDate = DateTime.Today.Date;
            model.UserNameList = _dashBoardService.GetUserName();
            // This resets the session group type to Resource, which drops any choice posted to
            // AgentCalendar earlier.
            Session["GroupType"] = Convert.ToInt32(SchedulerGroupType.Resource);
            List<SelectListItem> source = new List<SelectListItem>();
            foreach (var item in Enum.GetValues(typeof(SchedulerGroupType)).Cast<SchedulerGroupType>().Select(e => new { ID = (int)e, Name = e.ToString() }))
            {
                if (item.ID == Convert.ToInt32(Session["GroupType"]))
                {
                    source.Add(new SelectListItem { Text = item.Name, Value = item.ID.ToString(), Selected = true });
                }
                else
                {
                    source.Add(new SelectListItem { Text = item.Name, Value = item.ID.ToString() });
                }
            }
            ViewBag.EnumList = source;
            return PartialView("~/Views/Dashboard/_CalendarView.cshtml", model);
        }

        [HttpPost]
        public ActionResult SendNotification(string Ownername, string userlist, string Message)
        {
            SessionHelper sessionHelper = new SessionHelper();
            string userName = sessionHelper.UserName;
            List<PushNotificationEntity> entity = _dashBoardService.SendMessage(userlist);
            bool status = true;
            foreach (var item in entity)
            {
                item.Message = Message;
                item.log = status;
            }


            // The bulletin is stamped with local server time through DateTime.Now, while the other
            // actions in this controller use UTC.
            CompanyBulletinsEntity companyMessage = new CompanyBulletinsEntity();
            companyMessage.OwnerName = Ownername;
            companyMessage.BulletinNote = Message;
            companyMessage.BulletinDate = DateTime.Now;
            companyMessage.LogType = "Insert";
            // A comma is appended to the list, so "ann,bob" is stored as "ann,bob,", the
            // trailing-comma form that SchedulerPartial also builds.
            companyMessage.UserList = userlist + ",";
            companyMessage.CRMGroup = "";
            companyMessage.IsInactive = false;
            _companyBulletinsService.SavePUSHNotification(companyMessage);

            return Json(entity);
        }

        [HttpGet]
        public ActionResult GetClockHistoryModal(string userList, DateTime? FromDate, DateTime? ToDate, int DocType = 0)
        {
            UserLocationModel model = new UserLocationModel();
            model.SelectedDate = DateTime.Today.Date;
            model.UserNameList = _dashBoardService.GetUserName();
            return PartialView("~/Views/Dashboard/ClockHistoryPopUp.cshtml", model);
        }

        [HttpGet]
        public ActionResult GetMapModal()
        {
            UserLocationModel model = new UserLocationModel();
            model.SelectedDate = DateTime.Today.Date;
            model.UserNameList = _dashBoardService.GetUserName();
            return PartialView("~/Views/Dashboard/MapModalPopUp.cshtml", model);
        }

        [HttpGet]
        public ActionResult GetReport(DateTime FromDate, DateTime ToDate, string userList, string type)
        {
            if (type == "Detail")
            {
                List<ClockHistoryEntity> dataSource = _dashBoardService.GetReport(FromDate, ToDate, userList);

                XtraReportClockHistory report = new XtraReportClockHistory();
                // The detail report's PDF export is set to disallow copying text; the summary
                // report gets no such setting.
                report.ExportOptions.Pdf.PasswordSecurityOptions.PermissionsOptions.EnableCopying = false;

                foreach (ClockHistoryEntity item in dataSource)
                {
                    // Each non-null time is moved to server local time, and nulls stay null.
                    // DateTime.ToLocalTime treats an Unspecified kind as UTC, so a stored 14:00
                    // becomes 19:00 on a server at UTC+5.
                    item.dteTimeIn = item.dteTimeIn == null ? (DateTime?)null : ((DateTime)item.dteTimeIn).ToLocalTime();
                    item.dteStartBreak = item.dteStartBreak == null ? (DateTime?)null : ((DateTime)item.dteStartBreak).ToLocalTime();
                    item.dteEndBreak = item.dteEndBreak == null ? (DateTime?)null : ((DateTime)item.dteEndBreak).ToLocalTime();
                    item.dteTimeOut = item.dteTimeOut == null ? (DateTime?)null : ((DateTime)item.dteTimeOut).ToLocalTime(); 
                }

                report.DataSource = dataSource;
                return PartialView("~/Views/Dashboard/_Report.cshtml", report);
            }
            else
            {
                List<ClockHistorySummaryReportEntity> dataSource = _dashBoardService.GetSummaryReport(FromDate, ToDate, userList);

                XtraReportClockHistorySummaryReport report = new XtraReportClockHistorySummaryReport();

                foreach (ClockHistorySummaryReportEntity item in dataSource)
                {
                    // The summary rows convert only the time-in and time-out values, the same way
                    // as the detail rows.
                    item.dteTimeIn = item.dteTimeIn == null ? (DateTime?)null : ((DateTime)item.dteTimeIn).ToLocalTime();
                    item.dteTimeOut = item.dteTimeOut == null ? (DateTime?)null : ((DateTime)item.dteTimeOut).ToLocalTime();
                }

                report.DataSource = dataSource;
                return PartialView("~/Views/Dashboard/_Report.cshtml", report);
            }
          }

        [HttpPost]
        public ActionResult UpdateUserStatus(string username, string statusFrom, string statusTo, int LoginId)
        {
            SessionHelper sessionHelper = new SessionHelper();
            string userName = sessionHelper.UserName;
            var entity = _dashBoardService.UpdateStatus(DateTime.UtcNow, statusFrom, statusTo, username, LoginId);
            return Json(entity);
        }
        public ActionResult SchedulerPartial()
        {
            UserLocationModel model = new UserLocationModel();
            model.SelectedDate = DateTime.Today.Date;
            // The scheduler's resources are the same user list whose names are joined below to
            // fetch appointments.
            model.UserNameList = _dashBoardService.GetUserName();
            string userlist = "";
            foreach (var item in model.UserNameList)
            {
                // Every name is followed by a comma, so users ann and bob give "ann,bob,". An
                // empty user list gives "".
                userlist += item.strUserName + ",";
            }

            var appointmentEntity = _dashBoardService.GetAppointmentDetails(userlist);
            foreach (var item in appointmentEntity)
            {
                // Status group 1 gets the prefix "New: " and group 2 gets "In Progress: ". Any
                // other group keeps its name unchanged.
                item.ActivityName = item.StatusGroup == 1 ? "New: " + item.ActivityName : item.StatusGroup == 2 ? "In Progress: " + item.ActivityName : item.ActivityName;
            }
            var appointmentsSource = appointmentEntity;
            var resourcesSource = model.UserNameList;
            // The scheduler partial reads its data from the "Appointments" and "Resources"
            // ViewData keys, not from a model.
            ViewData["Appointments"] = appointmentsSource;
            ViewData["Resources"] = resourcesSource;
            return PartialView("~/Views/Dashboard/_SchedulerPartial.cshtml");
        }
        public ActionResult SchedulerPartialEditAppointment()
        {
            var appointmentsSource = (IEnumerable)null;
            var resourcesSource = (IEnumerable)null;
            try
            {
                DashboardControllerSchedulerSettings.UpdateEditableDataObject(appointmentContext, resourceContext);
            }
            catch (Exception ex)
            {
                // Any exception is caught, and only its message reaches the view, through
                // "SchedulerErrorText".
                ViewData["SchedulerErrorText"] = ex.Message;
            }
            ViewData["Appointments"] = appointmentsSource;
            ViewData["Resources"] = resourcesSource;
            return PartialView("~/Views/Dashboard/_SchedulerPartial.cshtml");
        }

        public PartialViewResult ReturnCalendar()
        {
            return PartialView("~/Views/Dashboard/AgentCalendar.cshtml");
        }

        /// <summary>
        /// The GET form always resets the group type to Resource before it builds the select list.
        /// </summary>
        public ActionResult AgentCalendar()
        {
            UserLocationModel model = new UserLocationModel();
            model.SelectedDate = DateTime.Today.Date;
            model.UserNameList = _dashBoardService.GetUserName();
            Session["GroupType"] = Convert.ToInt32(SchedulerGroupType.Resource);
            List<SelectListItem> source = new List<SelectListItem>();
            foreach (var item in Enum.GetValues(typeof(SchedulerGroupType)).Cast<SchedulerGroupType>().Select(e => new { ID = (int)e, Name = e.ToString() }))
            {
                if (item.ID == Convert.ToInt32(Session["GroupType"]))
                {
                    source.Add(new SelectListItem { Text = item.Name, Value = item.ID.ToString(), Selected = true });
                }
                else
                {
                    source.Add(new SelectListItem { Text = item.Name, Value = item.ID.ToString() });
                }
            }
            ViewBag.EnumList = source;
            return View(model);
        }

        [HttpPost]
        public ActionResult AgentCalendar(SchedulerGroupType GroupType)
        {
            UserLocationModel model = new UserLocationModel();
            model.SelectedDate = DateTime.Today.Date;
            model.UserNameList = _dashBoardService.GetUserName();
            // The posted enum is stored in the session as is; the loop below marks the matching
            // item selected by its numeric value.
            Session["GroupType"] = GroupType;
            List<SelectListItem> source = new List<SelectListItem>();
            foreach (var item in Enum.GetValues(typeof(SchedulerGroupType)).Cast<SchedulerGroupType>().Select(e => new { ID = (int)e, Name = e.ToString() }))
            {
                if (item.ID == Convert.ToInt32(Session["GroupType"]))
                {
                    source.Add(new SelectListItem { Text = item.Name, Value = item.ID.ToString(), Selected = true });
                }
                else
                {
                    source.Add(new SelectListItem { Text = item.Name, Value = item.ID.ToString() });
                }
            }
            ViewBag.EnumList = source;
            return View(model);

        }

        [HttpPost]
        public ActionResult InsertDashboardView(ArrayList paramList)
        {
            string DashboardView = Convert.ToString(paramList[0]);
            string DashboardQuery = Convert.ToString(paramList[1]);
            string UserName = Convert.ToString(paramList[2]);
            bool IsInactive= Convert.ToBoolean(paramList[3]);
           return View(_dashBoardService.InsertDashboardView(DashboardView, DashboardQuery, UserName, IsInactive));
        }

        [HttpPost]
        public ActionResult UpdateDashboardView(ArrayList paramList)
        {
            string DashboardView = Convert.ToString(paramList[0]);
            string DashboardQuery = Convert.ToString(paramList[1]);
            return View(_dashBoardService.UpdateDashboardView(DashboardView, DashboardQuery));
        }

        [HttpPost]
        public ActionResult InsertTrackingDashboardView(ArrayList paramList)
        {
            string DashboardView = Convert.ToString(paramList[0]);
            string UserName = Convert.ToString(paramList[1]);
            DateTime DateAccessed = Convert.ToDateTime(paramList[2]);
            int AccessCount = Convert.ToInt32(paramList[3]);
            return View(_dashBoardService.InsertTrackingDashboardView(DashboardView, UserName, DateAccessed, AccessCount));
        }

        [HttpPost]
        public ActionResult DeleteDashboardView(ArrayList paramList)
        {
            string DashboardView = Convert.ToString(paramList[0]);
            return View(_dashBoardService.DeleteDashboardView(DashboardView));
        }

        [HttpGet]
        public ActionResult GetDashboardViewList(string userName, bool isAdmin)
        {
            string callerUserName = BaseWebApiFilter.ReadToken(Request.Headers[BaseWebApiFilter.TokenHeader]).UserName;
            isAdmin = new UserService("", false).GetUserDataByUserName(callerUserName).IsAdmin;
            return View(_dashBoardService.GetDashboardViewList(isAdmin ? userName : callerUserName, isAdmin));
        }

        [HttpGet]
        public ActionResult GetDashboardViewByViewName(string viewName)
        {
            // The name is passed through unchanged, and the service result becomes the view model.
            return View(_dashBoardService.GetDashboardViewByViewName(viewName));
        }

        [HttpGet]
        public ActionResult GetVendorCategoryList()
        {
            return View(_dashBoardService.GetVendorCategoryList());
        }

        [HttpGet]
        public ActionResult GetCustomerCategoryList()
        {
            return View(_dashBoardService.GetCustomerCategoryList());
        }

        [HttpGet]
        public ActionResult GetDashSalesPersonsList()
        {
            return View(_dashBoardService.GetDashSalesPersonsList());
        }

        [HttpGet]
        public ActionResult GetDashVendorList(string categoryName)
        {
            // The category name is passed to the service unchanged, and GetDashCustomerList does
            // the same for customers.
            return View(_dashBoardService.GetDashVendorList(categoryName));
        }

        [HttpGet]
        public ActionResult GetDashCustomerList(string categoryName)
        {
            return View(_dashBoardService.GetDashCustomerList(categoryName));
        }
    }
}
