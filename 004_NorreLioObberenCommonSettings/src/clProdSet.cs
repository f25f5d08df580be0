/*
 * Keeps a product's licence state on disk and in memory, and uses the activation web service to
 * register, re-activate, de-activate and validate it. The constructor first loads or creates two
 * random GUIDs, each kept in its own XML file. It then reads the main settings file, decrypted
 * with the first GUID, and the lease file, decrypted with the second; each read depends on the one
 * before it. Registration paths call the server through PalladWebPremium and then persist through
 * SavePROD and SavePRODLease. CheckActivationValid compares the stored values with the current
 * disk serial, publishes the result to mSysVariables, and sends lease keys back to the server when
 * their check is stale or has failed too often.
 */
using System;
using System.Text;
using System.IO;
using System.Net;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using NorreLio.Obberen.Common.Settings.PalladiumWeb;
using System.Security.Cryptography;

namespace NorreLio.Obberen.Common.Settings
{
    /// <summary>
    /// An instance is bound to one PalladiumApplication for its whole life: every file name, server
    /// product number and activation-code routine is chosen by switching on AppSettingFor. The
    /// constructor loads all stored state once, so later checks see the disk as it was at
    /// construction plus this instance's own writes.
    /// </summary>
    public class clProdSet
    {
        //Object classes
        private clEncryption oEnc;

        //Properties
        private clProdSet.PalladiumApplication AppSettingFor;
        /// <summary>
        /// Random GUID read from or written to the G* file; SavePROD and GetPROD pass it to oEnc as
        /// the key, so it must be set before GetPROD runs, and replacing it means the settings file
        /// on disk was written under a different key.
        /// </summary>
        private string AppGUID;
        /// <summary>
        /// Second GUID, kept in the L* file, used only as the key for the lease file's encrypted
        /// fields (ProdID, Set1, Set5); CreateGUIDLease replaces it after each lease re-check that
        /// succeeds or fails softly.
        /// </summary>
        private string AppGUIDLease;
        /// <summary>
        /// SHA-384 text of HDDSerial followed by InstallKey, as built by ComputeProductID; empty
        /// while the machine is unregistered, which CheckActivationValid reports as the evaluation
        /// state.
        /// </summary>
        private string ProductID;
        /// <summary>
        /// Its first four characters choose the licence type in IsLeaseLicenseType, and its first
        /// 25 characters are published in five dash-separated groups.
        /// </summary>
        private string InstallKey;
        private string HDDSerial;
        private string CompanyName;
        /// <summary>
        /// Day the lease was last confirmed by the server; CheckActivationValid forces a
        /// re-activation when this is more than 35 days in the past or more than 7 days in the
        /// future.
        /// </summary>
        private DateTime LeaseLastCheck;
        /// <summary>
        /// Count of failed lease re-checks; above 15 a lease key is re-activated and, if the server
        /// still cannot be reached, cleared. 999 is written as a marker value that is already above
        /// that limit.
        /// </summary>
        private int LeaseErrorCount;

        //Constants
        private const string Ownership = "Contoso Ledger (c) 2022 Contoso Works - All Rights Reserved";
        private const string Ownership2017 = "Contoso Ledger (c) 2017 Contoso Works - All Rights Reserved";

        //File locations
        private string FolderLocation;
        /// <summary>
        /// Main settings files, one per application, both inside FolderLocation; FolderLocationL
        /// names the same folder and is used for the lease settings files below.
        /// </summary>
        private string PremiumProdSet;
        private string MobiSalesProdSet;
        private string FolderLocationL;
        private string PremiumProdSetL;
        private string MobiSalesProdSetL;
        /// <summary>
        /// GUID files live in a folder of their own; GFolderLocation and LFolderLocation name the
        /// same folder, the G* names hold AppGUID and the L* names hold AppGUIDLease.
        /// </summary>
        private string GFolderLocation;
        private string GPremiumProdSet;
        private string GMobiSalesProdSet;
        private string LFolderLocation;
        private string LPremiumProdSet;
        private string LMobiSalesProdSet;

        //Methods

        public clProdSet(PalladiumApplication PalladApp)
        {
            // These blank defaults matter: every later load either fills all four registration
            // fields or resets them to these empty strings.
            this.AppGUID = "";
            this.AppGUIDLease = "";
            this.ProductID = "";
            this.InstallKey = "";
            this.HDDSerial = "";
            this.CompanyName = "";
            // All paths are rooted in the current user's application-data folder, so licence state
            // is kept per Windows user profile.
            this.FolderLocation = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\Contoso\";
            this.PremiumProdSet = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\Contoso\PremProdSet22.xml";
            this.MobiSalesProdSet = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\Contoso\MobiProdSet22.xml";
            this.FolderLocationL = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\Contoso\";
            this.PremiumProdSetL = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\Contoso\PremProdSetL22.xml";
            this.MobiSalesProdSetL = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\Contoso\MobiProdSetL22.xml";
            this.GFolderLocation = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\PKZipLTE\Windows\EULA\1033\";
            this.GPremiumProdSet = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\PKZipLTE\Windows\EULA\1033\EBinary22.zr2";
            this.GMobiSalesProdSet = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\PKZipLTE\Windows\EULA\1033\MBinary22.zr2";
            this.LFolderLocation = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\PKZipLTE\Windows\EULA\1033\";
            this.LPremiumProdSet = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\PKZipLTE\Windows\EULA\1033\EBinaryL22.zr2";
            this.LMobiSalesProdSet = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\PKZipLTE\Windows\EULA\1033\MBinaryL22.zr2";
            // oEnc and AppSettingFor must be set before the loads below, which encrypt with oEnc
            // and pick file names from AppSettingFor.
            this.oEnc = new clEncryption();
            this.AppSettingFor = PalladApp;
            // Load order is fixed: GetGUID supplies the key GetPROD decrypts with, and
            // GetGUIDLease supplies the key for GetPRODLease. GetPRODLease also compares its
            // stored product ID with ComputeProductID on the InstallKey and HDDSerial that GetPROD
            // has just loaded. GetGUID and GetGUIDLease throw SoftwareActivationException when no
            // GUID can be read or written, which fails construction. The two settings loads catch
            // everything and fall back to blank or expired-lease values.
            this.GetGUID();
            this.GetGUIDLease();
            this.GetPROD();
            this.GetPRODLease();
        }

        /// <summary>
        /// Casts the integer straight across: SoftwareActivationProductID_32bit is 8, which is
        /// Premium2022 (and its alias Premium2024), so this behaves like the Premium constructor.
        /// </summary>
        public clProdSet(ObberenApplication ObberenApp) : this((PalladiumApplication)ObberenApp)
        {
        }

        /// <summary>
        /// Looks at the first four characters of InstallKey, compared without regard to case:
        /// "8022" is a permanent licence (false) and "8220" a lease (true). Any other prefix,
        /// including an empty or short key, throws, and the callers in this class treat that
        /// exception as an invalid registration.
        /// </summary>
        private bool IsLeaseLicenseType()
        {
            //used to determine whether product is a lease
            bool IsLease = default(bool);
            string KeyType = null;
            KeyType = Strings.Mid(this.InstallKey, 1, 4);
            if ((Strings.StrComp(KeyType, "8022", CompareMethod.Text) == 0))
            {
                IsLease = false;
            }
            else if ((Strings.StrComp(KeyType, "8220", CompareMethod.Text) == 0))
            {
                IsLease = true;
            }
            else
            {
                throw new System.Exception("Product Key is invalid.");
            }
            return IsLease;
        }

        /// <summary>
        /// Asks the server to replace the activation password for the current install key. A blank
        /// key means the product was never registered, so the request is refused locally. A
        /// server-side failure is raised as SoftwareActivationException carrying the server's
        /// message, and nothing is stored locally in either case.
        /// </summary>
        public void ChangeActPassword(string OldPassword, string NewPassword)
        {
            checked
            {
                //-------------
                //change activation password
                //-------------
                if ((Strings.Len(this.InstallKey) == 0))
                {
                    //product not registered - use default activation password
                    throw new SoftwareActivationException("Cannot change activation password on demo versions.");
                }
                //-------------
                //prepare server
                //-------------
                PalladWebPremium PalladSoft = new PalladWebPremium();
                // The same setup of service object, WebProxy with the process's default
                // credentials and Proxy assignment is repeated before each server call in this
                // class. uPerformRegistration is the one place that starts from the system's
                // configured proxy instead.
                WebProxy PalladSoftProxy = new WebProxy();
                PalladSoftProxy.Credentials = CredentialCache.DefaultCredentials;
                PalladSoft.Proxy = PalladSoftProxy;
                //-------------
                //change password on server
                //-------------
                clRegister PalladResult = PalladSoft.ChangeActPassword(this.InstallKey, mPalladWeb.PalladVal(), mPalladWeb.PalladVal2(), OldPassword, NewPassword);
                //verify returned values
                if ((PalladResult.Success == false))
                {
                    throw new SoftwareActivationException(PalladResult.ErrorMessage);
                }
            }
        }

        /// <summary>
        /// Re-confirms the current install key with the server and does nothing when InstallKey is
        /// empty. Both licence types send the same ReActivation request; they differ in how
        /// failures are handled and in whether the lease bookkeeping is updated.
        /// </summary>
        public void uPerformReActivation(string AppVersion, bool ForceReActivate)
        {
            checked
            {
                if ((Strings.Len(this.InstallKey) > 0))
                {
                    // The outer catch mainly covers IsLeaseLicenseType throwing for an
                    // unrecognised key prefix, which also ends in ClearAllRegistrationInfo.
                    try
                    {
                        // A permanent key loses its registration only when the server answers with
                        // Success false; an exception such as an unreachable server is swallowed
                        // by the inner catch and leaves the registration as it was.
                        if ((this.IsLeaseLicenseType() == false))
                        {
                            //online activation
                            try
                            {
                                //-------------
                                //prepare server
                                //-------------
                                PalladWebPremium PalladSoft = new PalladWebPremium();
                                WebProxy PalladSoftProxy = new WebProxy();
                                PalladSoftProxy.Credentials = CredentialCache.DefaultCredentials;
                                PalladSoft.Proxy = PalladSoftProxy;
                                //-------------
                                //reactivate product
                                //-------------
                                clRegister PalladResult = PalladSoft.ReActivation(this.InstallKey, this.HDDSerial, this.ProductID, mPalladWeb.PalladVal(), mPalladWeb.PalladVal2(), (string)System.Environment.MachineName, (string)System.Environment.OSVersion.VersionString, AppVersion);
                                //verify return values
                                if ((PalladResult.Success == false))
                                {
                                    // ClearAllRegistrationInfo only clears when ProductActiveFlag
                                    // returns true, which includes the case where that second
                                    // server call fails.
                                    this.ClearAllRegistrationInfo();
                                }
                            }
                            catch (System.Exception ex)
                            {
                                
                            }
                        }
                        else
                        {
                            //product lease in effect (lease)
                            //online activation
                            try
                            {
                                //-------------
                                //prepare server
                                //-------------
                                PalladWebPremium PalladSoft = new PalladWebPremium();
                                WebProxy PalladSoftProxy = new WebProxy();
                                PalladSoftProxy.Credentials = CredentialCache.DefaultCredentials;
                                PalladSoft.Proxy = PalladSoftProxy;
                                //-------------
                                //reactivate product
                                //-------------
                                clRegister PalladResult = PalladSoft.ReActivation(this.InstallKey, this.HDDSerial, this.ProductID, mPalladWeb.PalladVal(), mPalladWeb.PalladVal2(), (string)System.Environment.MachineName, (string)System.Environment.OSVersion.VersionString, AppVersion);
                                //verify return values
                                if ((PalladResult.Success == false))
                                {
                                    this.ClearAllRegistrationInfo();
                                }
                                else
                                {
                                    // A confirmed lease restarts its 35-day window and its failure
                                    // counter.
                                    this.LeaseLastCheck = DateAndTime.Today;
                                    this.LeaseErrorCount = 0;
                                    // The new lease GUID must be created before the save because
                                    // SavePRODLease encrypts with AppGUIDLease; in the other order
                                    // the file would be written under the old key after the GUID
                                    // file already names a new one.
                                    this.CreateGUIDLease();
                                    this.SavePRODLease();
                                }
                            }
                            catch (System.Exception ex)
                            {
                                // Any exception from the lease request itself, for example no
                                // network, counts as one failed check. The counter goes up by one
                                // and the lease file is rewritten with the unchanged
                                // LeaseLastCheck, so the stale date triggers the next check as
                                // well. Example: a counter of 15 becomes 16, which exceeds 15, so
                                // the throw below passes control to the inner catch and the
                                // registration is cleared.
                                try
                                {
                                    LeaseErrorCount++;
                                    if ((LeaseErrorCount > 15))
                                    {
                                        // Thrown only to reach the catch below; its message is not
                                        // used.
                                        throw new System.Exception("Error count exceeded");
                                    }
                                    this.CreateGUIDLease();
                                    this.SavePRODLease();
                                }
                                catch (System.Exception ex1)
                                {
                                    // Also reached when writing the GUID or lease file fails, so a
                                    // disk error during an offline lease check removes the
                                    // registration.
                                    this.ClearAllRegistrationInfo();
                                }
                            }
                        }
                    }
                    catch (System.Exception exception)
                    {
                        //if error while activating - clear registration
                        this.ClearAllRegistrationInfo();
                    }
                }
            }
        }


        /// <summary>
        /// De-activates this machine's registration on the server. The current values are copied
        /// first because ClearAllRegistrationInfo blanks the fields. The local registration is
        /// cleared before the DeActivation request, so if the server then reports failure and the
        /// method throws, the local clearing has already happened.
        /// </summary>
        public void PerformDeActivation(string AppVersion)
        {
            checked
            {
                try
                {
                    //get current registration values
                    string tProductID = this.ProductID;
                    string tInstallKey = this.InstallKey;
                    string tHDDSerial = this.HDDSerial;
                    //prepare server
                    PalladWebPremium PalladSoft = new PalladWebPremium();
                    WebProxy PalladSoftProxy = new WebProxy();
                    PalladSoftProxy.Credentials = CredentialCache.DefaultCredentials;
                    PalladSoft.Proxy = PalladSoftProxy;
                    PalladSoft.FindAccountants();
                    //clear registration info
                    this.ClearAllRegistrationInfo();
                    //deactivate product
                    clRegister PalladResult = PalladSoft.DeActivation(tInstallKey, tHDDSerial, tProductID, mPalladWeb.PalladVal(), mPalladWeb.PalladVal2(), (string)System.Environment.MachineName, (string)System.Environment.OSVersion.VersionString, AppVersion);
                    //verify returned values
                    if ((PalladResult.Success == false))
                    {
                        throw new SoftwareActivationException(PalladResult.ErrorMessage);
                    }
                }
                catch (System.Exception exception)
                {
                    //return error
                    throw exception;
                }
            }
        }


        /// <summary>
        /// Same sequence as PerformDeActivation, but the install key and disk serial come from the
        /// caller. The product ID is recomputed from them with ComputeProductID, so it is the
        /// SHA-384 of HDDSerial followed by InstallKey. This instance's own stored registration
        /// also goes through ClearAllRegistrationInfo before the request. Returns an empty string
        /// on success; failures are thrown.
        /// </summary>
        public string PerformDeActivationMobile(string InstallKey, string HDDSerial, string ProductID, string MachineName, string VersionString, string AppVersion)
        {
            string PerformDeActivationMobileRet = default(string);
            checked
            {
                try
                {
                    //get supplied registration values
                    string tProductID = this.ComputeProductID(InstallKey, HDDSerial);
                    string tInstallKey = InstallKey;
                    string tHDDSerial = HDDSerial;

                    //prepare server
                    PalladWebPremium PalladSoft = new PalladWebPremium();
                    WebProxy PalladSoftProxy = new WebProxy();
                    PalladSoftProxy.Credentials = CredentialCache.DefaultCredentials;
                    PalladSoft.Proxy = PalladSoftProxy;
                    PalladSoft.FindAccountants();
                    //clear registration info
                    this.ClearAllRegistrationInfo();
                    //deactivate product
                    clRegister PalladResult = PalladSoft.DeActivation(tInstallKey, tHDDSerial, tProductID, mPalladWeb.PalladVal(), mPalladWeb.PalladVal2(), (string)System.Environment.MachineName, (string)System.Environment.OSVersion.VersionString, AppVersion);
                    //verify returned values
                    if ((PalladResult.Success == false))
                    {
                        throw new SoftwareActivationException(PalladResult.ErrorMessage);
                    }
                    PerformDeActivationMobileRet = "";
                }
                catch (System.Exception exception)
                {
                    //return error
                    throw exception;
                }
            }
            return PerformDeActivationMobileRet;
        }

        /// <summary>
        /// Wipes the in-memory registration, overwrites both settings files with blank values and
        /// then replaces both GUIDs, but only when ProductActiveFlag returns true. Because that
        /// flag defaults to true when its server call fails, clearing also goes ahead offline.
        /// LeaseErrorCount is set to 999 so the saved lease state is already past the 15-failure
        /// limit. Write failures surface as SoftwareActivationException from SavePROD or
        /// SavePRODLease.
        /// </summary>
        private void ClearAllRegistrationInfo()
        {
            checked
            {
                //check for active product key first (removes settings and files corresponding to active products)
                if ((this.ProductActiveFlag() == true))
                {
                    try
                    {
                        this.ProductID = "";
                        this.InstallKey = "";
                        this.HDDSerial = "";
                        this.CompanyName = "";
                        LeaseLastCheck = DateAndTime.Today;
                        LeaseErrorCount = 999;
                        this.SavePROD();
                        this.SavePRODLease();
                        // The GUIDs are regenerated after the saves, so the next GetPROD and
                        // GetPRODLease decrypt with these new values rather than the ones the
                        // files were just written under.
                        this.CreateGUID();
                        this.CreateGUIDLease();
                    }
                    catch (System.Exception exception)
                    {
                        //return error
                        throw exception;
                    }
                }
            }
        }

        /// <summary>
        /// Offline activation: ActKey and ActCode must satisfy TestActivationCode before anything
        /// is stored. The install key, disk serial and company name are then taken as given, with
        /// no server call.
        /// </summary>
        public void uPerformManual(string ActKey, string ActCode, string sCompanyName, string sInstallKey, string sHDDSerial)
        {
            checked
            {
                try
                {
                    //-------------
                    //check if activation is valid
                    //-------------
                    if ((this.TestActivationCode(ActKey, ActCode) == false))
                    {
                        throw new SoftwareActivationException("Activation Code is invalid.");
                    }
                    //-------------
                    //otherwise, commit data
                    //-------------
                    //save values, commit data
                    this.InstallKey = sInstallKey;
                    this.HDDSerial = sHDDSerial;
                    this.ProductID = this.ComputeProductID(this.InstallKey, this.HDDSerial);
                    this.CompanyName = sCompanyName;
                    this.SavePROD();
                    this.LeaseLastCheck = DateAndTime.Today;
                    // 999 puts the lease counter above 15 at once, so if sInstallKey is a lease
                    // key the next CheckActivationValid starts an online re-activation; a
                    // permanent key ignores the lease values.
                    this.LeaseErrorCount = 999;
                    this.SavePRODLease();
                }
                catch (System.Exception exception)
                {
                    //error occurred
                    this.ProductID = "";
                    this.InstallKey = "";
                    this.HDDSerial = "";
                    this.CompanyName = "";
                    //return error
                    throw new SoftwareActivationException(exception.Message);
                }
            }
        }

        /// <summary>
        /// Online registration. With ActivateOnly the key, disk serial, machine and ActPwd are sent
        /// and an empty string is returned. Otherwise the full customer details go to Register, or
        /// to RegisterUsingPrevRelease with strInstallKey2014 when Release2014 is set, and the
        /// password issued by the server is returned. The fields are set first because
        /// ComputeProductID and the server call need them, and they are blanked again on any
        /// failure.
        /// </summary>
        public string uPerformRegistration(bool ActivateOnly, string strInstallKey, string strHDDSerial, string AppVersion, string ActPwd = "", string sCompanyName = "", string Contact = "", string Address = "", string City = "", string Province = "", string Postal = "", string Country = "", string Phone = "", string Fax = "", string Email = "", bool Release2014 = false, string strInstallKey2014 = "", bool SEDAClient = false, string MajorDivision = "", string MajorGroup = "", string MachineName = "")
        {
            string uPerformRegistrationRet = default(string);
            checked
            {
                try
                {
                    //-------------
                    //set values
                    //-------------
                    string tActPassword = "";
                    this.InstallKey = strInstallKey;
                    this.HDDSerial = strHDDSerial;
                    this.ProductID = this.ComputeProductID(this.InstallKey, this.HDDSerial);
                    int AppNum = 0;
                    // The server's product number is not the enum value: MobiSales2017 (7) sends
                    // 7, but Premium2022 (8) sends 9. Any other application, such as
                    // MobiSales_ANDROIDV2, is rejected before the server is contacted.
                    switch (this.AppSettingFor)
                    {
                        case PalladiumApplication.MobiSales2017:
                            AppNum = 7;
                            break;
                        case PalladiumApplication.Premium2022:
                            AppNum = 9;
                            break;
                        default:
                            throw new SoftwareActivationException("Product is unknown");
                    }

                    //-------------
                    //prepare server
                    //-------------
                    PalladWebPremium PalladSoft = new PalladWebPremium();
                    // This call starts from the system's configured proxy. When that proxy has an
                    // address, the service gets a copy of it with the default network credentials;
                    // when it has none, the service's Proxy is left as it is.
                    WebProxy PalladSoftProxy = WebProxy.GetDefaultProxy();
                    if ((PalladSoftProxy.Address != null))
                    {
                        PalladSoftProxy.Credentials = (ICredentials)CredentialCache.DefaultNetworkCredentials;
                        PalladSoft.Proxy = new WebProxy(PalladSoftProxy.Address, PalladSoftProxy.BypassProxyOnLocal, PalladSoftProxy.BypassList, PalladSoftProxy.Credentials);
                    }
                    // The empty-string default stands for this computer. The substituted name goes
                    // only to ActivateOnly; Register and RegisterUsingPrevRelease send
                    // Environment.MachineName directly.
                    if ((MachineName == ""))
                    {
                        MachineName = System.Environment.MachineName;
                    }
                    //-------------
                    //register product
                    //-------------
                    if (ActivateOnly)
                    {
                        clRegister PalladResult = PalladSoft.ActivateOnly(strInstallKey, strHDDSerial, this.ProductID, mPalladWeb.PalladVal(), mPalladWeb.PalladVal2(), MachineName, (string)System.Environment.OSVersion.VersionString, AppVersion, ActPwd, AppNum);
                        if ((PalladResult.Success == false))
                        {
                            throw new SoftwareActivationException(PalladResult.ErrorMessage);
                        }
                        // On this path only the company name comes back from the server; no
                        // password is returned.
                        this.CompanyName = PalladResult.CompanyName;
                    }
                    else
                    {
                        clRegister PalladResult;
                        if ((Release2014 == true))
                        {
                            PalladResult = PalladSoft.RegisterUsingPrevRelease(strInstallKey2014, strInstallKey, strHDDSerial, this.ProductID, mPalladWeb.PalladVal(), mPalladWeb.PalladVal2(), sCompanyName, Contact, Address, City, Province, Postal, Country, Phone, Fax, Email, (string)System.Environment.MachineName, (string)System.Environment.OSVersion.VersionString, AppVersion, AppNum);
                        }
                        else
                        {
                            PalladResult = PalladSoft.Register(strInstallKey, strHDDSerial, this.ProductID, mPalladWeb.PalladVal(), mPalladWeb.PalladVal2(), sCompanyName, Contact, Address, City, Province, Postal, Country, Phone, Fax, Email, (string)System.Environment.MachineName, (string)System.Environment.OSVersion.VersionString, AppVersion, AppNum, SEDAClient, MajorDivision, MajorGroup);
                        }
                        if ((PalladResult.Success == false))
                        {
                            throw new SoftwareActivationException(PalladResult.ErrorMessage);
                        }
                        this.CompanyName = PalladResult.CompanyName;
                        // The password is handed back to the caller and not stored by this class.
                        tActPassword = PalladResult.Password;
                    }
                    // Both files are written only after the server accepts. LeaseErrorCount starts
                    // at 0 here, unlike the 999 in uPerformManual, so a lease key registered
                    // online passes the lease checks for the next 35 days.
                    this.SavePROD();
                    this.LeaseLastCheck = DateAndTime.Today;
                    this.LeaseErrorCount = 0;
                    this.SavePRODLease();
                    uPerformRegistrationRet = tActPassword;
                }
                catch (System.Exception exception)
                {
                    //error occurred
                    this.ProductID = "";
                    this.InstallKey = "";
                    this.HDDSerial = "";
                    this.CompanyName = "";
                    //return error
                    throw new SoftwareActivationException(exception.Message);
                }
            }
            return uPerformRegistrationRet;
        }

        /// <summary>
        /// Validates the stored registration against the disk serial the caller read. It publishes
        /// the company name and formatted install key to mSysVariables, or "Evaluation Version" and
        /// an empty key, and returns whether the product is licensed. Any exception, including a
        /// serial mismatch, ends in the evaluation state rather than propagating.
        /// </summary>
        public bool CheckActivationValid(string DiskSerial)
        {
            bool CheckActivationValidRet = default(bool);
            checked
            {
                try
                {
                    //repeat the checks after any reactivation
                    while (true)
                    {
                        if ((Strings.Len(this.ProductID) > 0))
                        {
                            //install key and serial exist.  inspect integrity
                            if ((Strings.StrComp(this.HDDSerial, DiskSerial, CompareMethod.Binary) != 0))
                            {
                                throw new SoftwareActivationException("HDD Serial does not match");
                            }
                            // Same concatenation order as ComputeProductID, serial first and then
                            // key; if InstallKey is empty, ComputeProductID returns an empty
                            // string, the comparison fails and the evaluation branch is taken.
                            string tString = DiskSerial + this.InstallKey;
                            clHash tMD5 = new clHash();
                            if ((Strings.StrComp(tMD5.Compute(tString, clHash.GenOp.ghdoSHA384), this.ComputeProductID(this.InstallKey, this.HDDSerial), CompareMethod.Binary) == 0))
                            {
                                if ((this.IsLeaseLicenseType() == true))
                                {
                                    // DateDiff with DateInterval.Day counts calendar days from
                                    // LeaseLastCheck to today. Example: a last check 36 days ago
                                    // gives 36 > 35 and forces re-activation, while 35 days still
                                    // passes. A result below -7 means the stored date is more than
                                    // a week in the future, which also forces re-activation.
                                    if ((DateAndTime.DateDiff(DateInterval.Day, this.LeaseLastCheck, DateAndTime.Today, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1) > 35))
                                    {
                                        this.uPerformReActivation("LeaseExpired", true);
                                        continue;
                                    }
                                    else if ((DateAndTime.DateDiff(DateInterval.Day, this.LeaseLastCheck, DateAndTime.Today, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1) < -7))
                                    {
                                        this.uPerformReActivation("LeaseExpired", true);
                                        continue;
                                    }
                                    else if ((this.LeaseErrorCount > 15))
                                    {
                                        this.uPerformReActivation("LeaseExpired", true);
                                        continue;
                                    }
                                }
                                //-------------
                                //if valid code, return registration name
                                //-------------
                                mSysVariables.PL_RegisteredCompanyName = this.CompanyName;

                                // Publishes the first 25 characters of InstallKey in five groups
                                // of five joined by dashes; Mid returns empty strings past the
                                // end, so a 20-character key ends with a trailing dash.
                                mSysVariables.PL_InstallKey = Strings.Mid(this.InstallKey, 1, 5) + "-" + Strings.Mid(this.InstallKey, 6, 5) + "-" + Strings.Mid(this.InstallKey, 11, 5) + "-" + Strings.Mid(this.InstallKey, 16, 5) + "-" + Strings.Mid(this.InstallKey, 21, 5);

                                CheckActivationValidRet = true;
                            }
                            else
                            {
                                //install key and serial invalid
                                mSysVariables.PL_RegisteredCompanyName = "Evaluation Version";
                                mSysVariables.PL_InstallKey = "";
                                CheckActivationValidRet = false;
                            }
                            //not evaluation version
                        }
                        else
                        {
                            //evaluation version
                            mSysVariables.PL_RegisteredCompanyName = "Evaluation Version";
                            mSysVariables.PL_InstallKey = "";
                            CheckActivationValidRet = false;
                        }
                        break;
                    }
                }
                catch (System.Exception exception)
                {
                    mSysVariables.PL_RegisteredCompanyName = "Evaluation Version";
                    mSysVariables.PL_InstallKey = "";
                    CheckActivationValidRet = false;
                }
            }
            return CheckActivationValidRet;
        }

        /// <summary>
        /// Asks the server whether the install key is still active. The result starts as true and
        /// any exception leaves it true, so a network failure reads as active;
        /// ClearAllRegistrationInfo depends on that.
        /// </summary>
        public bool ProductActiveFlag()
        {
            bool ProductActiveFlagRet = true;
            checked
            {
                try
                {
                    //prepare server
                    PalladWebPremium PalladSoft = new PalladWebPremium();
                    WebProxy PalladSoftProxy = new WebProxy();
                    PalladSoftProxy.Credentials = CredentialCache.DefaultCredentials;
                    PalladSoft.Proxy = PalladSoftProxy;
                    //submit request
                    ProductActiveFlagRet = PalladSoft.ReturnProductActiveFlag(this.InstallKey);
                }
                catch (System.Exception exception)
                {
                }
            }
            return ProductActiveFlagRet;
        }

        /// <summary>
        /// Returns the SHA-384 text that clHash produces for HDDSerial followed by InstallKey, or
        /// an empty string when either input is empty or hashing throws. The serial-first order
        /// must match the concatenation in CheckActivationValid, and this value is what the server
        /// receives as the product ID.
        /// </summary>
        private string ComputeProductID(string InstallKey, string HDDSerial)
        {
            string ComputeProductIDRet = default(string);
            checked
            {
                try
                {
                    if ((Strings.Len(InstallKey) == 0))
                    {
                        ComputeProductIDRet = "";
                        return ComputeProductIDRet;
                    }
                    if ((Strings.Len(HDDSerial) == 0))
                    {
                        ComputeProductIDRet = "";
                        return ComputeProductIDRet;
                    }
                    string tString = HDDSerial + InstallKey;
                    clHash tMD5 = new clHash();
                    ComputeProductIDRet = tMD5.Compute(tString, clHash.GenOp.ghdoSHA384);
                }
                catch (System.Exception exception)
                {
                    ComputeProductIDRet = "";
                }
            }
            return ComputeProductIDRet;
        }

        /// <summary>
        /// Loads the main settings file for the current application, decrypting the four fields of
        /// row 0 with AppGUID. It is all or nothing: a missing file, an empty table, a decryption
        /// error or any field that comes back empty resets all four fields to empty strings.
        /// CheckActivationValid reports that as the evaluation version.
        /// </summary>
        private void GetPROD()
        {
            checked
            {
                try
                {
                    string strLoadFilename = "";
                    // There is no default case, so for another application the file name stays
                    // empty and FileInfo throws on it; the catch turns that into a blank
                    // registration.
                    switch (this.AppSettingFor)
                    {
                        case PalladiumApplication.MobiSales2017:
                            strLoadFilename = this.MobiSalesProdSet;
                            break;
                        case PalladiumApplication.Premium2022:
                            strLoadFilename = this.PremiumProdSet;
                            break;
                    }
                    FileInfo FI = new FileInfo(strLoadFilename);
                    if (FI.Exists)
                    {
                        dsProdSet dsPT = new dsProdSet();
                        dsPT.ReadXml(strLoadFilename, System.Data.XmlReadMode.IgnoreSchema);
                        // Only row 0 is read; SavePROD writes a single row.
                        if (dsPT.tblProdSet.Rows.Count > 0)
                        {
                            dsProdSet.tblProdSetRow rowPT = (dsProdSet.tblProdSetRow)dsPT.tblProdSet.Rows[0];
                            if ((rowPT.IsProdIDNull() == false))
                            {
                                this.ProductID = this.oEnc.uDecryptString(rowPT.ProdID, this.AppGUID);
                            }
                            if ((rowPT.IsInstallKeyNull() == false))
                            {
                                this.InstallKey = this.oEnc.uDecryptString(rowPT.InstallKey, this.AppGUID);
                            }
                            if ((rowPT.IsHDDSerialNull() == false))
                            {
                                this.HDDSerial = this.oEnc.uDecryptString(rowPT.HDDSerial, this.AppGUID);
                            }
                            if ((rowPT.IsCompanyNull() == false))
                            {
                                this.CompanyName = this.oEnc.uDecryptString(rowPT.Company, this.AppGUID);
                            }
                            // Checked only after all four decryptions, so a row with any null
                            // column still resets everything through the catch.
                            if ((Strings.Len(this.ProductID) == 0))
                            {
                                throw new SoftwareActivationException("Product ID is blank.");
                            }
                            if ((Strings.Len(this.InstallKey) == 0))
                            {
                                throw new SoftwareActivationException("Install Key is blank.");
                            }
                            if ((Strings.Len(this.HDDSerial) == 0))
                            {
                                throw new SoftwareActivationException("HDD Serial is blank.");
                            }
                            if ((Strings.Len(this.CompanyName) == 0))
                            {
                                throw new SoftwareActivationException("Company Name is blank.");
                            }
                        }
                        else
                        {
                            this.ProductID = "";
                            this.InstallKey = "";
                            this.HDDSerial = "";
                            this.CompanyName = "";
                        }
                    }
                    else
                    {
                        this.ProductID = "";
                        this.InstallKey = "";
                        this.HDDSerial = "";
                        this.CompanyName = "";
                    }
                }
                catch (System.Exception exception)
                {
                    this.ProductID = "";
                    this.InstallKey = "";
                    this.HDDSerial = "";
                    this.CompanyName = "";
                }
            }
        }

        /// <summary>
        /// Writes the four registration fields, each encrypted with AppGUID, as a one-row XML file
        /// without schema for the current application, creating the folder first. A field whose
        /// encryption throws is stored as an empty string. Any other failure, file access included,
        /// becomes SoftwareActivationException.
        /// </summary>
        private void SavePROD()
        {
            try
            {
                //-------------
                //create datasets
                //-------------
                dsProdSet dsPT = new dsProdSet();
                dsProdSet.tblProdSetRow rowPT = dsPT.tblProdSet.NewtblProdSetRow();
                //-------------
                //enter values based on mode
                //-------------
                string strSaveFilename = "";

                try
                {
                    rowPT.ProdID = this.oEnc.uEncryptString(this.ProductID, this.AppGUID);
                }
                catch (System.Exception exception)
                {
                    rowPT.ProdID = "";
                }

                try
                {
                    rowPT.InstallKey = this.oEnc.uEncryptString(this.InstallKey, this.AppGUID);
                }
                catch (System.Exception exception)
                {
                    rowPT.InstallKey = "";
                }

                try
                {
                    rowPT.HDDSerial = this.oEnc.uEncryptString(this.HDDSerial, this.AppGUID);
                }
                catch (System.Exception exception)
                {
                    rowPT.HDDSerial = "";
                }

                try
                {
                    rowPT.Company = this.oEnc.uEncryptString(this.CompanyName, this.AppGUID);
                }
                catch (System.Exception exception)
                {
                    rowPT.Company = "";
                }
                dsPT.tblProdSet.AddtblProdSetRow(rowPT);
                //-------------
                //create folder
                //-------------
                if (!Directory.Exists(this.FolderLocation))
                {
                    Directory.CreateDirectory(this.FolderLocation);
                }
                //-------------
                //save data
                //-------------
                switch (this.AppSettingFor)
                {
                    case PalladiumApplication.MobiSales2017:
                        strSaveFilename = this.MobiSalesProdSet;
                        break;
                    case PalladiumApplication.Premium2022:
                        strSaveFilename = this.PremiumProdSet;
                        break;
                }
                dsPT.WriteXml(strSaveFilename, System.Data.XmlWriteMode.IgnoreSchema);
            }
            catch (System.Exception exception)
            {
                throw new SoftwareActivationException("This application cannot be licensed.");
            }
        }

        /// <summary>
        /// Loads the lease file and accepts it only if every check passes. ProdID, decrypted with
        /// AppGUIDLease, must equal ComputeProductID of the loaded key and serial. Set2–Set4 must
        /// be the hash chain of the date in Set1, Set6–Set8 the chain of the counter in Set5, and
        /// the four main fields must be non-empty. Any failure, a missing file or an empty table
        /// sets LeaseLastCheck to today and LeaseErrorCount to 999.
        /// </summary>
        private void GetPRODLease()
        {
            checked
            {
                try
                {
                    string strLoadFilename = "";
                    switch (this.AppSettingFor)
                    {
                        case PalladiumApplication.MobiSales2017:
                            strLoadFilename = this.MobiSalesProdSetL;
                            break;
                        case PalladiumApplication.Premium2022:
                            strLoadFilename = this.PremiumProdSetL;
                            break;
                        // Other applications have no lease file, and LeaseLastCheck and
                        // LeaseErrorCount keep their default values.
                        default:
                            return;
                    }
                    FileInfo FI = new FileInfo(strLoadFilename);
                    if (FI.Exists)
                    {
                        dsProdSetL dsPT = new dsProdSetL();
                        dsPT.ReadXml(strLoadFilename, System.Data.XmlReadMode.IgnoreSchema);
                        if (dsPT.tblProdSetL.Rows.Count > 0)
                        {
                            dsProdSetL.tblProdSetLRow rowPT = (dsProdSetL.tblProdSetLRow)dsPT.tblProdSetL.Rows[0];
                            string tProdID = "";
                            string tSet1 = "";
                            string tSet2 = "";
                            string tSet3 = "";
                            string tSet4 = "";
                            string tSet5 = "";
                            string tSet6 = "";
                            string tSet7 = "";
                            string tSet8 = "";
                            clHash tMD5 = new clHash();
                            if ((rowPT.IsProdIDNull() == false))
                            {
                                tProdID = this.oEnc.uDecryptString(rowPT.ProdID, this.AppGUIDLease);
                            }
                            if ((rowPT.IsSet1Null() == false))
                            {
                                tSet1 = this.oEnc.uDecryptString(rowPT.Set1, this.AppGUIDLease);
                            }
                            if ((rowPT.IsSet2Null() == false))
                            {
                                // Set2–Set4 and Set6–Set8 are stored as plain hash text, not
                                // encrypted, so they are read as they are.
                                tSet2 = rowPT.Set2;
                            }
                            if ((rowPT.IsSet3Null() == false))
                            {
                                tSet3 = rowPT.Set3;
                            }
                            if ((rowPT.IsSet4Null() == false))
                            {
                                tSet4 = rowPT.Set4;
                            }
                            if ((rowPT.IsSet5Null() == false))
                            {
                                tSet5 = this.oEnc.uDecryptString(rowPT.Set5, this.AppGUIDLease);
                            }
                            if ((rowPT.IsSet6Null() == false))
                            {
                                tSet6 = rowPT.Set6;
                            }
                            if ((rowPT.IsSet7Null() == false))
                            {
                                tSet7 = rowPT.Set7;
                            }
                            if ((rowPT.IsSet8Null() == false))
                            {
                                tSet8 = rowPT.Set8;
                            }
                            if ((Strings.Len(tProdID) == 0))
                            {
                                throw new SoftwareActivationException("Product ID is blank.");
                            }
                            if ((Strings.StrComp(tProdID, this.ComputeProductID(this.InstallKey, this.HDDSerial), CompareMethod.Binary) != 0))
                            {
                                throw new SoftwareActivationException("Product ID is invalid.");
                            }
                            // Set1 is the yyyyMMdd text written by SavePRODLease: characters 1–4
                            // are the year, 5–6 the month and 7–8 the day. A short or non-numeric
                            // value makes Conversions.ToInteger or the DateTime constructor throw,
                            // which lands in the catch.
                            this.LeaseLastCheck = new DateTime(Conversions.ToInteger(Strings.Mid(tSet1, 1, 4)), Conversions.ToInteger(Strings.Mid(tSet1, 5, 2)), Conversions.ToInteger(Strings.Mid(tSet1, 7, 2)));
                            // Each link hashes the original text plus the previous link with
                            // SHA-512: chk1 = H(set1), chk2 = H(set1 + chk1), chk3 = H(set1 +
                            // chk2). SavePRODLease builds the same chain, so a date that does not
                            // match its three stored links is rejected.
                            string tChk1 = tMD5.Compute(tSet1, clHash.GenOp.ghdoSHA512);
                            string tChk2 = tMD5.Compute(tSet1 + tChk1, clHash.GenOp.ghdoSHA512);
                            string tChk3 = tMD5.Compute(tSet1 + tChk2, clHash.GenOp.ghdoSHA512);
                            if ((Strings.StrComp(tSet2, tChk1, CompareMethod.Binary) != 0))
                            {
                                throw new SoftwareActivationException("Last Date Invalid.");
                            }
                            if ((Strings.StrComp(tSet3, tChk2, CompareMethod.Binary) != 0))
                            {
                                throw new SoftwareActivationException("Last Date Invalid.");
                            }
                            if ((Strings.StrComp(tSet4, tChk3, CompareMethod.Binary) != 0))
                            {
                                throw new SoftwareActivationException("Last Date Invalid.");
                            }
                            // The counter is parsed before its chain is checked; if a check then
                            // fails, the catch overwrites it with 999.
                            this.LeaseErrorCount = Conversions.ToInteger(tSet5);
                            tChk1 = tMD5.Compute(tSet5, clHash.GenOp.ghdoSHA512);
                            tChk2 = tMD5.Compute(tSet5 + tChk1, clHash.GenOp.ghdoSHA512);
                            tChk3 = tMD5.Compute(tSet5 + tChk2, clHash.GenOp.ghdoSHA512);
                            if ((Strings.StrComp(tSet6, tChk1, CompareMethod.Binary) != 0))
                            {
                                throw new SoftwareActivationException("Error Invalid.");
                            }
                            if ((Strings.StrComp(tSet7, tChk2, CompareMethod.Binary) != 0))
                            {
                                throw new SoftwareActivationException("Error Invalid.");
                            }
                            if ((Strings.StrComp(tSet8, tChk3, CompareMethod.Binary) != 0))
                            {
                                throw new SoftwareActivationException("Error Invalid.");
                            }
                            // These read the fields GetPROD loaded, so the lease file is rejected
                            // whenever the main settings are blank.
                            if ((Strings.Len(this.ProductID) == 0))
                            {
                                throw new SoftwareActivationException("Product ID is blank.");
                            }
                            if ((Strings.Len(this.InstallKey) == 0))
                            {
                                throw new SoftwareActivationException("Install Key is blank.");
                            }
                            if ((Strings.Len(this.HDDSerial) == 0))
                            {
                                throw new SoftwareActivationException("HDD Serial is blank.");
                            }
                            if ((Strings.Len(this.CompanyName) == 0))
                            {
                                throw new SoftwareActivationException("Company Name is blank.");
                            }
                        }
                        else
                        {
                            // An empty lease table counts as a failure; the counter is put above
                            // 15, so a lease key checks with the server at its next validation.
                            LeaseLastCheck = DateAndTime.Today;
                            LeaseErrorCount = 999;

                        }
                    }
                    else
                    {
                        LeaseLastCheck = DateAndTime.Today;
                        LeaseErrorCount = 999;

                    }
                }
                catch (System.Exception exception)
                {
                    LeaseLastCheck = DateAndTime.Today;
                    LeaseErrorCount = 999;


                }
            }
        }

        /// <summary>
        /// Writes the lease file. ProdID, the date in Set1 and the counter in Set5 are encrypted
        /// with AppGUIDLease, while Set2–Set4 and Set6–Set8 hold the SHA-512 chains that
        /// GetPRODLease recomputes. Encryption failures store empty strings; other failures become
        /// SoftwareActivationException, which callers such as uPerformReActivation rely on to clear
        /// the registration.
        /// </summary>
        private void SavePRODLease()
        {
            checked
            {
                try
                {
                    //-------------
                    //create datasets
                    //-------------
                    dsProdSetL dsPT = new dsProdSetL();
                    dsProdSetL.tblProdSetLRow rowPT = dsPT.tblProdSetL.NewtblProdSetLRow();
                    //-------------
                    //enter values based on mode
                    //-------------
                    string strSaveFilename = "";

                    try
                    {
                        rowPT.ProdID = this.oEnc.uEncryptString(this.ProductID, this.AppGUIDLease);
                    }
                    catch (System.Exception exception)
                    {
                        rowPT.ProdID = "";
                    }

                    // yyyyMMdd keeps the date at eight fixed characters, which GetPRODLease slices
                    // by position.
                    string tSet1 = Strings.Format(this.LeaseLastCheck, "yyyyMMdd");
                    try
                    {
                        rowPT.Set1 = this.oEnc.uEncryptString(tSet1, this.AppGUIDLease);
                    }
                    catch (System.Exception exception)
                    {
                        rowPT.Set1 = "";
                    }
                    clHash tMD5 = new clHash();
                    string tChk1 = tMD5.Compute(tSet1, clHash.GenOp.ghdoSHA512);
                    string tChk2 = tMD5.Compute(tSet1 + tChk1, clHash.GenOp.ghdoSHA512);
                    string tChk3 = tMD5.Compute(tSet1 + tChk2, clHash.GenOp.ghdoSHA512);
                    try
                    {
                        rowPT.Set2 = tChk1;
                    }
                    catch (System.Exception exception)
                    {
                        rowPT.Set2 = "";
                    }
                    try
                    {
                        rowPT.Set3 = tChk2;
                    }
                    catch (System.Exception exception)
                    {
                        rowPT.Set3 = "";
                    }
                    try
                    {
                        rowPT.Set4 = tChk3;
                    }
                    catch (System.Exception exception)
                    {
                        rowPT.Set4 = "";
                    }
                    // The counter is written as plain digits, for example 999 as "999", and
                    // GetPRODLease reads it back with Conversions.ToInteger.
                    string tSet5 = Conversions.ToString(this.LeaseErrorCount);
                    try
                    {
                        rowPT.Set5 = this.oEnc.uEncryptString(tSet5, this.AppGUIDLease);
                    }
                    catch (System.Exception exception)
                    {
                        rowPT.Set5 = "";
                    }
                    tChk1 = tMD5.Compute(tSet5, clHash.GenOp.ghdoSHA512);
                    tChk2 = tMD5.Compute(tSet5 + tChk1, clHash.GenOp.ghdoSHA512);
                    tChk3 = tMD5.Compute(tSet5 + tChk2, clHash.GenOp.ghdoSHA512);
                    try
                    {
                        rowPT.Set6 = tChk1;
                    }
                    catch (System.Exception exception)
                    {
                        rowPT.Set6 = "";
                    }
                    try
                    {
                        rowPT.Set7 = tChk2;
                    }
                    catch (System.Exception exception)
                    {
                        rowPT.Set7 = "";
                    }
                    try
                    {
                        rowPT.Set8 = tChk3;
                    }
                    catch (System.Exception exception)
                    {
                        rowPT.Set8 = "";
                    }
                    dsPT.tblProdSetL.AddtblProdSetLRow(rowPT);
                    //-------------
                    //create folder
                    //-------------
                    if (!Directory.Exists(this.FolderLocationL))
                    {
                        Directory.CreateDirectory(this.FolderLocationL);
                    }
                    //-------------
                    //save data
                    //-------------
                    switch (this.AppSettingFor)
                    {
                        case PalladiumApplication.MobiSales2017:
                            strSaveFilename = this.MobiSalesProdSetL;
                            break;
                        case PalladiumApplication.Premium2022:
                            strSaveFilename = this.PremiumProdSetL;
                            break;
                        default:
                            // For other applications the row is built but nothing is written.
                            return;
                    }
                    dsPT.WriteXml(strSaveFilename, System.Data.XmlWriteMode.IgnoreSchema);
                }
                catch (System.Exception exception)
                {
                    throw new SoftwareActivationException("This application cannot be licensed.");
                }
            }
        }


        //GUID

        private void GetGUID()
        {
            // Loads AppGUID from the GUID file and creates a fresh one when the file is missing,
            // unreadable or empty, or holds an empty GUID. ErrorCount only acts as a flag, with
            // 500 meaning recreate. Because GetPROD decrypts with AppGUID, a recreated GUID means
            // the existing settings file was written under a different key. The method ends with a
            // non-empty AppGUID or throws SoftwareActivationException.
            int ErrorCount = 0;
            checked
            {
                try
                {
                    string strLoadFilename = "";
                    switch (this.AppSettingFor)
                    {
                        case PalladiumApplication.MobiSales2017:
                            strLoadFilename = this.GMobiSalesProdSet;
                            break;
                        case PalladiumApplication.Premium2022:
                            strLoadFilename = this.GPremiumProdSet;
                            break;
                    }
                    FileInfo FI = new FileInfo(strLoadFilename);
                    if (FI.Exists)
                    {
                        string tGUID = "";
                        dsGProdSet dsPT = new dsGProdSet();
                        try
                        {
                            dsPT.ReadXml(strLoadFilename, System.Data.XmlReadMode.IgnoreSchema);
                        }
                        catch (System.Exception exception)
                        {
                            // A read failure recreates the GUID and returns at once; the empty
                            // check below is skipped, but CreateGUID either sets AppGUID or
                            // throws.
                            ErrorCount = 500;
                            this.CreateGUID();
                            return;
                        }
                        if (dsPT.tblGProdSet.Rows.Count > 0)
                        {
                            dsGProdSet.tblGProdSetRow rowPT = (dsGProdSet.tblGProdSetRow)dsPT.tblGProdSet.Rows[0];
                            if ((rowPT.IsGUIDNull() == false))
                            {
                                tGUID = rowPT.GUID;
                            }
                        }
                        // A row whose GUID column is null or empty counts the same as a missing
                        // file.
                        if ((Strings.Len(tGUID) > 0))
                        {
                            this.AppGUID = tGUID;
                        }
                        else
                        {
                            ErrorCount = 500;
                        }
                    }
                    else
                    {
                        ErrorCount = 500;
                    }
                    if ((ErrorCount > 0))
                    {
                        this.CreateGUID();
                    }
                    if ((Strings.Len(this.AppGUID) == 0))
                    {
                        throw new SoftwareActivationException("This application cannot be licensed.");
                    }
                }
                catch (System.Exception exception)
                {
                    throw new SoftwareActivationException("This application cannot be licensed.");
                }
            }
        }

        /// <summary>
        /// Generates a new GUID and writes it to the GUID file together with the current year,
        /// month, day, hour, minute and second, each encrypted under the Ownership constant. The
        /// file's creation, access and write times are then set to that same moment. AppGUID is
        /// assigned only after the file is written, so a failure leaves the previous value in place
        /// and surfaces as SoftwareActivationException.
        /// </summary>
        private void CreateGUID()
        {
            checked
            {
                try
                {
                    string tGUID = System.Guid.NewGuid().ToString();
                    dsGProdSet dsPT = new dsGProdSet();
                    dsGProdSet.tblGProdSetRow rowPT = dsPT.tblGProdSet.NewtblGProdSetRow();
                    rowPT.GUID = tGUID;
                    // One captured DateTime feeds both the encrypted parts and the three file
                    // times, so they agree to the second.
                    DateTime tNow = DateAndTime.Now;
                    int int0 = 0;
                    try
                    {
                        int0 = tNow.Year;
                        // These parts use the Ownership constant as their key rather than a GUID,
                        // since the GUID is the value this file provides.
                        rowPT.Set1 = this.oEnc.uEncryptString(int0.ToString(), Ownership);
                    }
                    catch (System.Exception exception)
                    {
                        rowPT.Set1 = "";
                    }
                    try
                    {
                        int0 = tNow.Month;
                        rowPT.Set2 = this.oEnc.uEncryptString(int0.ToString(), Ownership);
                    }
                    catch (System.Exception exception)
                    {
                        rowPT.Set2 = "";
                    }
                    try
                    {
                        int0 = tNow.Day;
                        rowPT.Set3 = this.oEnc.uEncryptString(int0.ToString(), Ownership);
                    }
                    catch (System.Exception exception)
                    {
                        rowPT.Set3 = "";
                    }
                    try
                    {
                        int0 = tNow.Hour;
                        rowPT.Set4 = this.oEnc.uEncryptString(int0.ToString(), Ownership);
                    }
                    catch (System.Exception exception)
                    {
                        rowPT.Set4 = "";
                    }
                    try
                    {
                        int0 = tNow.Minute;
                        rowPT.Set5 = this.oEnc.uEncryptString(int0.ToString(), Ownership);
                    }
                    catch (System.Exception exception)
                    {
                        rowPT.Set5 = "";
                    }
                    try
                    {
                        int0 = tNow.Second;
                        rowPT.Set6 = this.oEnc.uEncryptString(int0.ToString(), Ownership);
                    }
                    catch (System.Exception exception)
                    {
                        rowPT.Set6 = "";
                    }
                    dsPT.tblGProdSet.AddtblGProdSetRow(rowPT);
                    if (!Directory.Exists(this.GFolderLocation))
                    {
                        Directory.CreateDirectory(this.GFolderLocation);
                    }
                    string strSaveFilename = "";
                    switch (this.AppSettingFor)
                    {
                        case PalladiumApplication.MobiSales2017:
                            strSaveFilename = this.GMobiSalesProdSet;
                            break;
                        case PalladiumApplication.Premium2022:
                            strSaveFilename = this.GPremiumProdSet;
                            break;
                    }
                    dsPT.WriteXml(strSaveFilename, System.Data.XmlWriteMode.IgnoreSchema);
                    File.SetCreationTime(strSaveFilename, tNow);
                    File.SetLastAccessTime(strSaveFilename, tNow);
                    File.SetLastWriteTime(strSaveFilename, tNow);
                    this.AppGUID = tGUID;
                }
                catch (System.Exception exception)
                {
                    throw new SoftwareActivationException("This application cannot be licensed.");
                }
            }
        }

        /// <summary>
        /// Mirror of GetGUID for AppGUIDLease, using the L* GUID files and 600 as the recreate
        /// flag. Unlike GetGUID, it returns quietly for applications other than MobiSales2017 and
        /// Premium2022, leaving AppGUIDLease empty.
        /// </summary>
        private void GetGUIDLease()
        {
            int ErrorCount = 0;
            checked
            {
                try
                {
                    string strLoadFilename = "";
                    switch (this.AppSettingFor)
                    {
                        case PalladiumApplication.MobiSales2017:
                            strLoadFilename = this.LMobiSalesProdSet;
                            break;
                        case PalladiumApplication.Premium2022:
                            strLoadFilename = this.LPremiumProdSet;
                            break;
                        default:
                            return;
                    }
                    FileInfo FI = new FileInfo(strLoadFilename);
                    if (FI.Exists)
                    {
                        string tGUID = "";
                        dsGProdSet dsPT = new dsGProdSet();
                        try
                        {
                            dsPT.ReadXml(strLoadFilename, System.Data.XmlReadMode.IgnoreSchema);
                        }
                        catch (System.Exception exception)
                        {
                            ErrorCount = 600;
                            this.CreateGUIDLease();
                            return;
                        }
                        if (dsPT.tblGProdSet.Rows.Count > 0)
                        {
                            dsGProdSet.tblGProdSetRow rowPT = (dsGProdSet.tblGProdSetRow)dsPT.tblGProdSet.Rows[0];
                            if ((rowPT.IsGUIDNull() == false))
                            {
                                tGUID = rowPT.GUID;
                            }
                        }
                        if ((Strings.Len(tGUID) > 0))
                        {
                            this.AppGUIDLease = tGUID;
                        }
                        else
                        {
                            ErrorCount = 600;
                        }
                    }
                    else
                    {
                        ErrorCount = 600;
                    }
                    if ((ErrorCount > 0))
                    {
                        this.CreateGUIDLease();
                    }
                    if ((Strings.Len(this.AppGUIDLease) == 0))
                    {
                        throw new SoftwareActivationException("This application cannot be licensed.");
                    }
                }
                catch (System.Exception exception)
                {
                    throw new SoftwareActivationException("This application cannot be licensed.");
                }
            }
        }

        /// <summary>
        /// Mirror of CreateGUID for the lease GUID. uPerformReActivation calls it after each lease
        /// check that succeeds or fails while still under the limit, so the key of the lease file
        /// changes each time. SavePRODLease must follow it to re-encrypt the lease fields under the
        /// new value.
        /// </summary>
        private void CreateGUIDLease()
        {
            checked
            {
                try
                {
                    string tGUID = System.Guid.NewGuid().ToString();
                    dsGProdSet dsPT = new dsGProdSet();
                    dsGProdSet.tblGProdSetRow rowPT = dsPT.tblGProdSet.NewtblGProdSetRow();
                    rowPT.GUID = tGUID;
                    DateTime tNow = DateAndTime.Now;
                    int int0 = 0;
                    try
                    {
                        int0 = tNow.Year;
                        rowPT.Set1 = this.oEnc.uEncryptString(int0.ToString(), Ownership);
                    }
                    catch (System.Exception exception)
                    {
                        rowPT.Set1 = "";
                    }
                    try
                    {
                        int0 = tNow.Month;
                        rowPT.Set2 = this.oEnc.uEncryptString(int0.ToString(), Ownership);
                    }
                    catch (System.Exception exception)
                    {
                        rowPT.Set2 = "";
                    }
                    try
                    {
                        int0 = tNow.Day;
                        rowPT.Set3 = this.oEnc.uEncryptString(int0.ToString(), Ownership);
                    }
                    catch (System.Exception exception)
                    {
                        rowPT.Set3 = "";
                    }
                    try
                    {
                        int0 = tNow.Hour;
                        rowPT.Set4 = this.oEnc.uEncryptString(int0.ToString(), Ownership);
                    }
                    catch (System.Exception exception)
                    {
                        rowPT.Set4 = "";
                    }
                    try
                    {
                        int0 = tNow.Minute;
                        rowPT.Set5 = this.oEnc.uEncryptString(int0.ToString(), Ownership);
                    }
                    catch (System.Exception exception)
                    {
                        rowPT.Set5 = "";
                    }
                    try
                    {
                        int0 = tNow.Second;
                        rowPT.Set6 = this.oEnc.uEncryptString(int0.ToString(), Ownership);
                    }
                    catch (System.Exception exception)
                    {
                        rowPT.Set6 = "";
                    }
                    dsPT.tblGProdSet.AddtblGProdSetRow(rowPT);
                    if (!Directory.Exists(this.LFolderLocation))
                    {
                        Directory.CreateDirectory(this.LFolderLocation);
                    }
                    string strSaveFilename = "";
                    switch (this.AppSettingFor)
                    {
                        case PalladiumApplication.MobiSales2017:
                            strSaveFilename = this.LMobiSalesProdSet;
                            break;
                        case PalladiumApplication.Premium2022:
                            strSaveFilename = this.LPremiumProdSet;
                            break;
                        default:
                            // No file and no new GUID for other applications; AppGUIDLease keeps
                            // its old value.
                            return;
                    }
                    dsPT.WriteXml(strSaveFilename, System.Data.XmlWriteMode.IgnoreSchema);
                    File.SetCreationTime(strSaveFilename, tNow);
                    File.SetLastAccessTime(strSaveFilename, tNow);
                    File.SetLastWriteTime(strSaveFilename, tNow);
                    this.AppGUIDLease = tGUID;
                }
                catch (System.Exception exception)
                {
                    throw new SoftwareActivationException("This application cannot be licensed.");
                }
            }
        }

        /// <summary>
        /// Builds a 30-character string of decimal digits from a cryptographic random source, one
        /// byte per digit. Bytes 250–255 are discarded so the 250 accepted values split evenly, 25
        /// per digit: a byte of 137 gives 7, and a byte of 252 is drawn again. The result has the
        /// shape TestActivationCode expects for ActKey.
        /// </summary>
        public string GenerateActKey()
        {
            string GenerateActKeyRet = default(string);
            checked
            {
                string ActKey = "";
                using (RandomNumberGenerator KeyRandom = RandomNumberGenerator.Create())
                {
                    byte[] KeyByte = new byte[1];
                    while ((Strings.Len(ActKey) != 30))
                    {
                        KeyRandom.GetBytes(KeyByte);
                        //skip values that would bias the digit distribution
                        if ((KeyByte[0] >= 250))
                        {
                            continue;
                        }
                        int KeyDigit = KeyByte[0] % 10;
                        ActKey += Conversions.ToString(KeyDigit);
                    }
                }
                GenerateActKeyRet = ActKey;
            }
            return GenerateActKeyRet;
        }

        /// <summary>
        /// Checks an activation code against a 30-digit key. The key is cut into six five-digit
        /// groups, and each group is turned into a five-digit number by the current application's
        /// digit routine. The results are joined in the order 5, 1, 6, 3, 4, 2 and compared exactly
        /// with ActCode. Other lengths return false, and a non-numeric group makes
        /// Conversions.ToInteger throw to the caller.
        /// </summary>
        public bool TestActivationCode(string ActKey, string ActCode)
        {
            bool TestActivationCodeRet = default(bool);
            checked
            {
                if ((Strings.Len(ActKey) != 30))
                {
                    return false;
                }
                else if ((Strings.Len(ActCode) != 30))
                {
                    return false;
                }
                // Leading zeros vanish in the integer, so a group of 00042 becomes 42; the digit
                // routines treat 0 as 1, so 00000 and 00001 give the same output group.
                int Group1 = Conversions.ToInteger(Strings.Mid(ActKey, 1, 5));
                int Group2 = Conversions.ToInteger(Strings.Mid(ActKey, 6, 5));
                int Group3 = Conversions.ToInteger(Strings.Mid(ActKey, 11, 5));
                int Group4 = Conversions.ToInteger(Strings.Mid(ActKey, 16, 5));
                int Group5 = Conversions.ToInteger(Strings.Mid(ActKey, 21, 5));
                int Group6 = Conversions.ToInteger(Strings.Mid(ActKey, 26, 5));
                // Premium2022 (and Premium2024) use ComputeDigitsEnt, MobiSales2017 (and
                // MobiSales) use ComputeDigitsMobi; any other application compares the
                // untransformed groups, whose text can be shorter than five digits.
                switch (this.AppSettingFor)
                {
                    case PalladiumApplication.MobiSales2017:
                        Group1 = this.ComputeDigitsMobi(Group1);
                        Group2 = this.ComputeDigitsMobi(Group2);
                        Group3 = this.ComputeDigitsMobi(Group3);
                        Group4 = this.ComputeDigitsMobi(Group4);
                        Group5 = this.ComputeDigitsMobi(Group5);
                        Group6 = this.ComputeDigitsMobi(Group6);
                        break;
                    case PalladiumApplication.Premium2022:
                        Group1 = this.ComputeDigitsEnt(Group1);
                        Group2 = this.ComputeDigitsEnt(Group2);
                        Group3 = this.ComputeDigitsEnt(Group3);
                        Group4 = this.ComputeDigitsEnt(Group4);
                        Group5 = this.ComputeDigitsEnt(Group5);
                        Group6 = this.ComputeDigitsEnt(Group6);
                        break;
                }
                // Each transformed group lies between 10000 and 99999, so the joined string is
                // exactly 30 characters and lines up with the length check on ActCode.
                if ((Strings.StrComp(Conversions.ToString(Group5) + Conversions.ToString(Group1) + Conversions.ToString(Group6) + Conversions.ToString(Group3) + Conversions.ToString(Group4) + Conversions.ToString(Group2), ActCode, CompareMethod.Binary) != 0))
                {
                    TestActivationCodeRet = false;
                }
                else
                {
                    TestActivationCodeRet = true;
                }
            }
            return TestActivationCodeRet;
        }


        /// <summary>
        /// Maps a group to a five-digit number. The value, with 0 treated as 1, is multiplied by
        /// 3.112561 until it reaches 1,000,000,000, then divided by 2.9741 until it lies in
        /// 10000–99999, and rounded to a whole number. Example: an input of 1 needs 19
        /// multiplications to pass 1,000,000,000 (about 2.3 billion), then 10 divisions, ending
        /// near 43,000. The outer loop re-runs the calculation while the rounded value falls
        /// outside the five-digit range.
        /// </summary>
        private int ComputeDigitsEnt(int Digits)
        {
            int ComputeDigitsEntRet = default(int);
            checked
            {
                decimal tTemp = default(decimal);
                long tLng;
                do
                {
                    tTemp = (decimal)Digits;
                    if ((tTemp == 0.0M))
                    {
                        tTemp = 1.0M;
                    }
                    while ((decimal.Compare(tTemp, 1000000000L) < 0))
                    {
                        // Decimal arithmetic gives the same result for the same input on any
                        // machine, which the exact comparison of activation codes depends on.
                        tTemp = decimal.Multiply(tTemp, 3.112561M);
                    }
                    while (!(decimal.Compare(tTemp, 10000L) >= 0 & decimal.Compare(tTemp, 100000L) < 0))
                    {
                        tTemp = decimal.Divide(tTemp, 2.9741M);
                        if (decimal.Compare(tTemp, 10000L) < 0)
                        {
                            // A quotient below 10000 is replaced by a fixed value inside the
                            // range, which also ends the loop.
                            tTemp = 12098L;
                        }
                    }
                    // decimal.Round without a mode rounds halves to even, so 43500.5 becomes
                    // 43500.
                    tLng = Convert.ToInt64(decimal.Round(tTemp, 0));
                }
                while ((tLng < 10000L | decimal.Compare(tLng, 100000L) >= 0));
                ComputeDigitsEntRet = Conversions.ToInteger(tLng);
            }
            return ComputeDigitsEntRet;
        }

        /// <summary>
        /// Same steps and factors as ComputeDigitsMobi (2.712561 up, 2.3385 down, 55812 as the low
        /// fallback), so it returns the same result for the same input.
        /// </summary>
        private int ComputeDigitsPrem(int Digits)
        {
            int ComputeDigitsPremRet = default(int);
            checked
            {
                decimal tTemp = default(decimal);
                long tLng;
                do
                {
                    tTemp = (decimal)Digits;
                    if ((tTemp == 0.0M))
                    {
                        tTemp = 1.0M;
                    }
                    while ((decimal.Compare(tTemp, 1000000000L) < 0))
                    {
                        tTemp = decimal.Multiply(tTemp, 2.712561M);
                    }
                    while (!(decimal.Compare(tTemp, 10000L) >= 0 & decimal.Compare(tTemp, 100000L) < 0))
                    {
                        tTemp = decimal.Divide(tTemp, 2.3385M);
                        if (decimal.Compare(tTemp, 10000L) < 0)
                        {
                            tTemp = 55812L;
                        }
                    }
                    tLng = Convert.ToInt64(decimal.Round(tTemp, 0));
                }
                while ((tLng < 10000L | decimal.Compare(tLng, 100000L) >= 0));
                ComputeDigitsPremRet = Conversions.ToInteger(tLng);
            }
            return ComputeDigitsPremRet;
        }

        /// <summary>
        /// Same steps and factors as ComputeDigitsEnt, so it returns the same result for the same
        /// input.
        /// </summary>
        private int ComputeDigitsRST(int Digits)
        {
            int ComputeDigitsRSTRet = default(int);
            checked
            {
                decimal tTemp = default(decimal);
                long tLng;
                do
                {
                    tTemp = (decimal)Digits;
                    if ((tTemp == 0.0M))
                    {
                        tTemp = 1.0M;
                    }
                    while ((decimal.Compare(tTemp, 1000000000L) < 0))
                    {
                        tTemp = decimal.Multiply(tTemp, 3.112561M);
                    }
                    while (!(decimal.Compare(tTemp, 10000L) >= 0 & decimal.Compare(tTemp, 100000L) < 0))
                    {
                        tTemp = decimal.Divide(tTemp, 2.9741M);
                        if (decimal.Compare(tTemp, 10000L) < 0)
                        {
                            tTemp = 12098L;
                        }
                    }
                    tLng = Convert.ToInt64(decimal.Round(tTemp, 0));
                }
                while ((tLng < 10000L | decimal.Compare(tLng, 100000L) >= 0));
                ComputeDigitsRSTRet = Conversions.ToInteger(tLng);
            }
            return ComputeDigitsRSTRet;
        }

        /// <summary>
        /// Digit routine for the MobiSales applications: multiplies by 2.712561 until the value
        /// reaches 1,000,000,000, divides by 2.3385 into the 10000–99999 range, and rounds. An
        /// input of 1 takes 21 multiplications and 12 divisions and ends near 47,000. Because its
        /// factors differ from those in ComputeDigitsEnt, the same key yields a different
        /// activation code for each product.
        /// </summary>
        private int ComputeDigitsMobi(int Digits)
        {
            int ComputeDigitsMobiRet = default(int);
            checked
            {
                decimal tTemp = default(decimal);
                long tLng;
                do
                {
                    tTemp = (decimal)Digits;
                    if ((tTemp == 0.0M))
                    {
                        tTemp = 1.0M;
                    }
                    while ((decimal.Compare(tTemp, 1000000000L) < 0))
                    {
                        tTemp = decimal.Multiply(tTemp, 2.712561M);
                    }
                    while (!(decimal.Compare(tTemp, 10000L) >= 0 & decimal.Compare(tTemp, 100000L) < 0))
                    {
                        tTemp = decimal.Divide(tTemp, 2.3385M);
                        if (decimal.Compare(tTemp, 10000L) < 0)
                        {
                            tTemp = 55812L;
                        }
                    }
                    tLng = Convert.ToInt64(decimal.Round(tTemp, 0));
                }
                while ((tLng < 10000L | decimal.Compare(tLng, 100000L) >= 0));
                ComputeDigitsMobiRet = Conversions.ToInteger(tLng);
            }
            return ComputeDigitsMobiRet;
        }

        public object GetCompanyName()
        {
            // Returned as object; it is empty while the product is unregistered.
            return this.CompanyName;
        }

        public object GetInstallKey()
        {
            // The raw key without dashes; CheckActivationValid publishes the dashed form.
            return this.InstallKey;
        }

        /// <summary>
        /// Queries the server for the user count of whichever install key is passed in, not only
        /// this instance's. There is no try/catch, so network and service errors reach the caller.
        /// </summary>
        public System.Data.DataTable GetUserCount(string InstallKey)
        {
            //the number of users the licence allows (LicensedUserCount), from the server
            PalladWebPremium PalladSoft = new PalladWebPremium();
            WebProxy PalladSoftProxy = new WebProxy();
            PalladSoftProxy.Credentials = CredentialCache.DefaultCredentials;
            PalladSoft.Proxy = PalladSoftProxy;
            return PalladSoft.GetUserCount(InstallKey, mPalladWeb.PalladVal(), mPalladWeb.PalladVal2());
        }

        /// <summary>
        /// Duplicate values are aliases: MobiSales2017 and MobiSales are both 7, and Premium2022
        /// and Premium2024 are both 8, so each switch case written with one name also matches the
        /// other. MobiSales_ANDROIDV2 (9) has no case in the file-name switches, so GetGUID gets an
        /// empty file name and construction throws SoftwareActivationException.
        /// </summary>
        public enum PalladiumApplication : int
        {
            MobiSales2017 = 7,
            MobiSales = 7,
            Premium2022 = 8,
            Premium2024 = 8,
            MobiSales_ANDROIDV2 = 9,
        }

        /// <summary>
        /// Its single value, 8, is cast by the matching constructor to Premium2022.
        /// </summary>
        public enum ObberenApplication : int
        {
            SoftwareActivationProductID_32bit = 8,
        }

    }
}
