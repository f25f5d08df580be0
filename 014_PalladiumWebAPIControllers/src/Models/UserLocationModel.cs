using System;
using System.Collections.Generic;
using System.Web.Mvc;
using Palladium.Entities.CommonEntity;

namespace Palladium.WebAPI.Models
{
    /// <summary>
    /// The model of the dashboard and login history pages: the users to pick from, the chosen
    /// user's clock times and the dashboard's figures.
    /// </summary>
    public class UserLocationModel
    {
        public DateTime SelectedDate { get; set; }
        public List<string> PreviouslySelectedUsers { get; set; }
        public List<SelectListItem> Users { get; set; }
        public List<UserInfoEntity> UserList { get; set; }
        public string CompanyName { get; set; }
        public string CompanyImage { get; set; }
        public string DatabaseName { get; set; }
        public string Username { get; set; }
        public LoginHistoryModel LoginHistory { get; set; }
        public string DefaultUserName { get; set; }
        public int DefaultUserEntry { get; set; }
        public List<UserInfoEntity> UserNameList { get; set; }
        public List<UserTimeAndDistanceEntity> userDetailLists { get; set; }
        public SalesDocumentCountEntity SalesPurchaseDocumentCount { get; set; }
        public List<AppointmentDetailsEntity> appointmentDetailsEntity { get; set; }
    }

    /// <summary>The dashboard's bar chart of the documents of the chosen users.</summary>
    public class ChartPopUpModel
    {
        public string Type { get; set; }
        public List<BarChartEntity> barChartEntities { get; set; }
        public List<UserInfoEntity> UserNameList { get; set; }
    }

    /// <summary>
    /// The documents of the chosen users (GetUserDetailsGrid's four tables: invoices, orders,
    /// quotes, quote-system quotes).
    /// </summary>
    public class UserDetailGrid
    {
        public List<InvoiceDoc> UserDetailsInvoice { get; set; }
        public List<InvoiceDoc> UserDetailsOrder { get; set; }
        public List<InvoiceDoc> UserDetailsQuote { get; set; }
        public List<InvoiceDoc> UserDetailsQS { get; set; }
        public string UserName { get; set; }
    }

    /// <summary>
    /// One row of those tables. Only the page (not in the repository) reads its columns, so it
    /// declares none.
    /// </summary>
    public class InvoiceDoc
    {
    }

    public class LoginHistoryModel
    {
        public List<Users> Users { get; set; }
        public List<UsersEntry> UsersEntry { get; set; }
        public List<UsersTimeDetails> TimeDetails { get; set; }
    }

    public class Users
    {
        public string UserName { get; set; }
        public string Name { get; set; }
    }

    /// <summary>Which logins to list: 1 all, 2 today's.</summary>
    public class UsersEntry
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    /// <summary>One login of the user, its times as the history query gives them.</summary>
    public class UsersTimeDetails
    {
        public int RowId { get; set; }
        public string Login { get; set; }
        public string TimeIn { get; set; }
        public string BreakStart { get; set; }
        public string BreakEnd { get; set; }
        public string TimeOut { get; set; }
    }
}
