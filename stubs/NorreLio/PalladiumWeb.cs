// Stand-in for the maker's licence server client (not rebuilt): the server refuses every request.
using System;
using System.Net;

namespace NorreLio.Obberen.Common.Settings.PalladiumWeb
{
    public class clRegister
    {
        public bool Success;
        public string ErrorMessage = "";
        public string CompanyName = "";
        public string Password = "";
    }

    public class PalladWebPremium
    {
        public IWebProxy Proxy { get; set; }

        private static clRegister Refused()
        {
            throw new WebException("The licence server refused the request.", WebExceptionStatus.ConnectFailure);
        }

        public clRegister ChangeActPassword(string InstallKey, string Val, string Val2, string OldPassword, string NewPassword) { return Refused(); }

        public clRegister ReActivation(string InstallKey, string HDDSerial, string ProductID, string Val, string Val2, string MachineName, string OSVersion, string AppVersion) { return Refused(); }

        public clRegister DeActivation(string InstallKey, string HDDSerial, string ProductID, string Val, string Val2, string MachineName, string OSVersion, string AppVersion) { return Refused(); }

        public clRegister ActivateOnly(string InstallKey, string HDDSerial, string ProductID, string Val, string Val2, string MachineName, string OSVersion, string AppVersion, string ActPwd, int AppNum) { return Refused(); }

        public clRegister RegisterUsingPrevRelease(string InstallKey2014, string InstallKey, string HDDSerial, string ProductID, string Val, string Val2, string CompanyName, string Contact, string Address, string City, string Province, string Postal, string Country, string Phone, string Fax, string Email, string MachineName, string OSVersion, string AppVersion, int AppNum) { return Refused(); }

        public clRegister Register(string InstallKey, string HDDSerial, string ProductID, string Val, string Val2, string CompanyName, string Contact, string Address, string City, string Province, string Postal, string Country, string Phone, string Fax, string Email, string MachineName, string OSVersion, string AppVersion, int AppNum, bool SEDAClient, string MajorDivision, string MajorGroup) { return Refused(); }

        public void FindAccountants() { Refused(); }

        public System.Data.DataTable GetUserCount(string InstallKey, string Val, string Val2) { Refused(); return null; }

        public bool ReturnProductActiveFlag(string InstallKey) { Refused(); return false; }
    }

    public static class mPalladWeb
    {
        public static string PalladVal() { return ""; }

        public static string PalladVal2() { return ""; }
    }
}
