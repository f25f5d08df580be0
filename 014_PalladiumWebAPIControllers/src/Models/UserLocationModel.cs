using System;
using System.Collections.Generic;
using System.Web.Mvc;
using Palladium.Entities.CommonEntity;

namespace Palladium.WebAPI.Models
{
    /// <summary>
    /// The model of the login history page: the users to pick from and the chosen user's clock
    /// times.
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
