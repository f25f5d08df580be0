/*
 * Creates, copies, backs up, restores, attaches, detaches and upgrades company databases on SQL
 * Server for the editions in PalladiumApplication, sending every command through the one
 * SqlConnection handed to the constructor. Schema and data come from embedded T-SQL resources run
 * by RunScript, which splits them into batches at each "GO" followed by CR LF. When IsSqlAzure is
 * set, RunScript also emulates USE by reconnecting with DBConnectSTR and skips batches that set
 * server-level options. UpgradeDB loops: it reads intVersion from tblVersion, picks the next
 * numbered script and runs it, and stops once no script matches. Backup and restore paths come
 * from GetSQLDataDirectory.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Security.AccessControl;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace NorreLio.Obberen.Common.Database
{
/// <summary>
/// The methods share one connection and one edition value, so the same instance serves every call
/// against a given server. Methods that switch database (RestoreDB, RestoreDBAsNew, and RunScript
/// on Azure) leave cn pointed at the new database for later calls.
/// </summary>
public class clDBOpts
{
	/// <summary>
	/// Connection shared by every command here. RunScript may close it, change its ConnectionString
	/// and reopen it, and the caller sees that change because it holds the same object.
	/// </summary>
	private SqlConnection cn;
	/// <summary>
	/// Edition of the calling program. Several methods branch on it: Server is refused by most
	/// entry points, Premium alone gets GL templates and the version row in NewDB, and Enterprise
	/// and PremiumPlus choose variant programmability scripts.
	/// </summary>
	public enum PalladiumApplication
	{
		Business = 0,
		Individual = 1,
		Enterprise = 2,
		Premium = 3,
		Server = 4,
        PremiumPlus = 5,
        Control60 = 6,
        OfflinePOS = 7
	}
	/// <summary>
	/// Fixed at construction. Every edition check in the class reads this value.
	/// </summary>
	private PalladiumApplication CurrentPalladiumApplication;
	/// <summary>
	/// Highest step in the lower numbering series that UpgradeDB handles (cases 17–83).
	/// </summary>
	public const int DatabaseVersion = 83;
	/// <summary>
	/// Version stamped by NewDB and UpgradeDBPremiumCross2Relationships for Premium databases; it
	/// is also the highest Premium step UpgradeDB handles (case 1436).
	/// </summary>
	public const int DatabaseVersionPremium = 1436;
    /// <summary>
    /// Written as the seventh column of the tblVersion row in NewDB, and used as the final case
    /// label of the 100002+ series in UpgradeDB.
    /// </summary>
    public const int DatabaseVersionRST = 100081;
	/// <summary>
	/// Passed to UpgradeDB by UpgradeDBforPremiumCross.
	/// </summary>
	public const int CrossToPremiumDBNumber = 83;
    public const int CrossToPremiumDBNumberPremium = 1436;
    public const int ProductYearVersion = 2023;
    /// <summary>
    /// Built from the running assembly's Major and Minor version numbers, so version 8.3 gives
    /// "8.3". NewDB writes it as a quoted string in the tblVersion row.
    /// </summary>
    public string ProductSoftVersion = System.Convert.ToString(My.MyProject.Application.Info.Version.Major) + "." + 
										System.Convert.ToString(My.MyProject.Application.Info.Version.Minor);
	/// <summary>
	/// Name prefix that IsRemoteSalesTerminalDatabase checks for.
	/// </summary>
	public const string DatabasePrefixRST = "palrs";
	/// <summary>
	/// Prefix put before every company database name created here (NewDB, CopyDB).
	/// IsPalladiumCompanyDatabase and ReturnCoNameWithoutPrefix rely on it being exactly six
	/// characters at the start of the name.
	/// </summary>
	public const string DatabasePrefix = "miveza";
	public const string DefaultUserName = "sa";
	public const string DefaultPassword = "<DEFAULT_SA_PASSWORD>";
	/// <summary>
	/// Read only by RunScript on Azure, where it rebuilds the connection. It must point at the
	/// master database with the database name written as "Master", because the switch away from
	/// master replaces that exact text.
	/// </summary>
	public string DBConnectSTR = "";
	/// <summary>
	/// The caller must set this before running scripts against Azure SQL Database. With it false,
	/// every non-empty batch runs as written.
	/// </summary>
	public bool IsSqlAzure = false;
	/// <summary>
	/// Values for the intDBVersion column of tblVersion. Of these, the shown code writes only
	/// PremiumDBNumber.
	/// </summary>
	public const int IndividualDBNumber = 0;
	public const int BusinessDBNumber = 1;
	public const int ExpressDBNumber = 2;
	public const int EnterpriseDBNumber = 3;
	/// <summary>
	/// Written by NewDB, by case 31 of UpgradeDB and by the cross-upgrade version stamp.
	/// </summary>
	public const int PremiumDBNumber = 9;
    /// <summary>
    /// Holds the lower-cased name of the database that the Azure branch of RunScript last connected
    /// to. It starts at "master".
    /// </summary>
    private string Database = "master";
	/// <summary>
	/// Stores the connection reference and the edition. Because cn takes a copy of the reference,
	/// reassigning the caller's variable later has no effect here. Changes made to the connection
	/// object itself are still shared both ways.
	/// </summary>
	public clDBOpts(ref SqlConnection OpenConnection, PalladiumApplication PalladApp)
	{
		cn = OpenConnection;
		CurrentPalladiumApplication = PalladApp;
	}
    /// <summary>
    /// Loads the standard general-ledger account template into an empty company. Only the Premium
    /// branch prepares SQL: it requires a home currency code and writes it into every currency
    /// literal of the template.
    /// </summary>
    public void InsertGLTemplate(string HomeCurrencyEnterpriseOnly = "")
	{
        // The same guard opens NewDB, RestoreSampleDB, UpgradeDB and both template inserts.
        if (CurrentPalladiumApplication == PalladiumApplication.Server)
        {
            throw new ArgumentException("Server Application Not Allowed in Database Library Functions.");
        }
        // Refuses to run if tblAccounts holds even one account number, so the template can only go
        // into a company with no accounts.
        if (System.Convert.ToInt32(new SqlCommand("SELECT COUNT(intGLNumber) FROM tblAccounts", cn).ExecuteScalar())!=0)
        {
			throw new ArgumentException("Cannot insert accounts template while accounts exist in company.");
        }
		SqlCommand cmd = new SqlCommand();
		cmd.Connection = cn;
		switch (CurrentPalladiumApplication)
		{
			case PalladiumApplication.Premium:
				// An empty or null code fails here, because Strings.Len treats null as length 0.
				if (Strings.Len(HomeCurrencyEnterpriseOnly) == 0)
				{
					throw new ArgumentException("Cannot insert accounts without home currency code.");
				}
				string premiumText = My.Resources.LedgerTemplates.GLEntGeneric;
				// Doubles each single quote so the code stays inside its SQL string literal. For
				// example, O'X becomes O''X.
				string quotedCurrency = Strings.Replace(HomeCurrencyEnterpriseOnly, "'", "''", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
				// Replaces every occurrence of the template's N'ZAR literal prefix. With "USD",
				// N'ZAR' becomes N'USD'.
				premiumText = Strings.Replace(premiumText, "N'ZAR", "N'" + quotedCurrency, 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
				cmd.CommandText = premiumText;
				break;
        }
		// Runs the whole template as one command, so the resource is not split on GO the way
		// RunScript would split it.
		cmd.ExecuteNonQuery();
	}
	/// <summary>
	/// Same checks and currency substitution as InsertGLTemplate, but loads the extended account
	/// template instead of the generic one.
	/// </summary>
	public void InsertExtendedGLTemplate(string HomeCurrencyEnterpriseOnly = "")
    {
        if (CurrentPalladiumApplication == PalladiumApplication.Server)
        {
            throw new ArgumentException("Server Application Not Allowed in Database Library Functions.");
        }
        if (System.Convert.ToInt32(new SqlCommand("SELECT COUNT(intGLNumber) FROM tblAccounts", cn).ExecuteScalar()) !=0)
        {
			throw new ArgumentException("Cannot insert accounts template while accounts exist in company.");
        }
		var cmd = new SqlCommand();
		cmd.Connection = cn;
		switch (CurrentPalladiumApplication)
		{
			case  PalladiumApplication.Premium:
				if (Strings.Len(HomeCurrencyEnterpriseOnly) == 0)
				{
					throw new ArgumentException("Cannot insert accounts without home currency code.");
				}
				// This line is the only difference from InsertGLTemplate.
				string premiumText = My.Resources.LedgerTemplates.GLEntExtended;
				string quotedCurrency = Strings.Replace(HomeCurrencyEnterpriseOnly, "'", "''", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
				premiumText = Strings.Replace(premiumText, "N'ZAR", "N'" + quotedCurrency, 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
				cmd.CommandText = premiumText;
				break;
        }
		cmd.ExecuteNonQuery();
	}
	/// <summary>
	/// Creates a new company database. RunScript runs the new-company script with the name filled
	/// in; for Premium, the method then seeds the currency dictionary and deposit-slip
	/// denominations and inserts the tblVersion row.
	/// </summary>
	public void NewDB(string CompanyName)
	{
        if (CurrentPalladiumApplication == PalladiumApplication.Server)
        {
            throw new ArgumentException("Server Application Not Allowed in Database Library Functions.");
        }
		string MyScript;
        // Premium uses its own creation script. Every other non-Server edition uses the common
        // one.
        if (CurrentPalladiumApplication == PalladiumApplication.Premium)
        {
            MyScript = My.Resources.NewCompany.PalladiumNewEnt.ToString();
        }
        else
        {
            MyScript = My.Resources.NewCompany.PalladiumNew.ToString();
        }
		// Fills each <<CompName>> placeholder with the prefixed name, so company "Acme" becomes
		// database mivezaAcme. The name is put into the script text as written, with no quoting.
		MyScript = Strings.Replace(MyScript, "<<CompName>>", DatabasePrefix + CompanyName, 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
		// RunScript executes the batches in order. Any USE in the script switches the context for
		// the commands that follow, both here and on Azure.
		RunScript(MyScript);
		var MyCommand = new SqlCommand("", cn);
		switch (CurrentPalladiumApplication)
		{
			case PalladiumApplication.Premium: //Premium
				// For Premium the row is (1436, 1436, 2023, 'Major.Minor', 9, NewID(), 100081, 0).
				// NewID() gives each database a fresh GUID.
				MyCommand.CommandText = "INSERT INTO [dbo].[tblVersion] VALUES (" + System.Convert.ToString(DatabaseVersionPremium) + "," + 
										System.Convert.ToString(DatabaseVersionPremium) + "," + 
										System.Convert.ToString(ProductYearVersion) + "," +
										"'" + ProductSoftVersion + "'," +
										System.Convert.ToString(PremiumDBNumber) + "," +
										"NewID()," + System.Convert.ToString(DatabaseVersionRST) + ", 0" + ")";
				var com = new SqlCommand();
				com.Connection = cn;
				// The currency dictionary goes through a single command rather than RunScript, so
				// it must contain no GO separators, and the Azure filtering does not apply to it.
				string ParseScript = My.Resources.LedgerTemplates.CurrencyDictionary;
				com.CommandText = ParseScript;
				com.ExecuteNonQuery();
				// Deposit-slip denominations go through RunScript and are split into batches.
				RunScript(My.Resources.LedgerTemplates.DepositSlipDenom);
				break;
			}
            // The version row is inserted only after the Premium seed scripts have run. If a seed
            // script throws, the database is left without a tblVersion row.
            MyCommand.ExecuteNonQuery();
	}
    /// <summary>
    /// Duplicates the connection's current database into a new company: it backs up to a temporary
    /// file, reads the logical file names from that backup, restores it as
    /// miveza&lt;NewCompanyName&gt; in the server's data directory, then deletes the temporary
    /// file.
    /// </summary>
    public void CopyDB(string NewCompanyName)
    {
        // Resolved before the backup, while cn still points at the source database.
        string DataDir = this.GetSQLDataDirectory();
        // The path is built on the client but written and read by the SQL Server service. The
        // server must therefore be able to reach this folder, and the Palladium subfolder must
        // already exist.
        string TempBackup = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\Palladium\", NewCompanyName + ".palbk");

        System.IO.DirectoryInfo ParseDir = null;
        ParseDir = new System.IO.DirectoryInfo(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData));
        DirectorySecurity MyDirSec = null;
        MyDirSec = new System.Security.AccessControl.DirectorySecurity();
        MyDirSec.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule("Everyone", System.Security.AccessControl.FileSystemRights.Modify, System.Security.AccessControl.InheritanceFlags.ContainerInherit | System.Security.AccessControl.InheritanceFlags.ObjectInherit, System.Security.AccessControl.PropagationFlags.None, System.Security.AccessControl.AccessControlType.Allow));
        ParseDir.SetAccessControl(MyDirSec);
        var MyCommand = new SqlCommand();
        MyCommand.Connection = cn;
        string BackupStart = "BACKUP DATABASE ";
        string BackupEnd = " TO DISK = @SQFileName WITH DESCRIPTION = 'Palladium', INIT, SKIP";

        // Database and file name are passed as parameters, which BACKUP DATABASE accepts in place
        // of literals. INIT overwrites any earlier backup sets in the file, and SKIP bypasses
        // expiration and name checks.
        MyCommand.CommandText = BackupStart + "@SQDatabase" + BackupEnd;
        MyCommand.Parameters.AddWithValue("@SQDatabase", cn.Database);
        MyCommand.Parameters.AddWithValue("@SQFileName", TempBackup);
        // 900 seconds, or 15 minutes, for large databases. Restores in this class use the same
        // limit.
        MyCommand.CommandTimeout = 900;
        MyCommand.ExecuteNonQuery();

        // The new name is built the same way as in NewDB, so the copy is recognised by
        // IsPalladiumCompanyDatabase.
        string NewDatabase = DatabasePrefix + NewCompanyName;
        // RESTORE FILELISTONLY returns one row per database file: column 0 is the logical name and
        // column 2 is the type, D for data and L for log.
        SqlCommand com = new SqlCommand("RESTORE FILELISTONLY FROM DISK = @SQFileName", cn);
        com.Parameters.AddWithValue("@SQFileName", TempBackup);
        string LogFile = "";
        string DataFile = "";
        using (SqlDataReader reader = com.ExecuteReader())
        {
            while ((reader.Read()))
            {
                // The data file's logical name is kept in LogFile and later bound to @SQDataName,
                // and the log's name is kept in DataFile and bound to @SQLogName. The pairing is
                // consistent, so the data file goes to the .mdf path and the log to the .ldf path.
                // If the backup lists several files of one type, the last one read wins.
                if (Strings.StrComp(Strings.Trim(Conversions.ToString(reader[2])), "D", Microsoft.VisualBasic.CompareMethod.Binary) == 0)
                {
                    LogFile = Strings.Trim(System.Convert.ToString(reader[0]));
                }
                else if (Strings.StrComp(Strings.Trim(Conversions.ToString(reader[2])), "L", Microsoft.VisualBasic.CompareMethod.Binary) == 0)
                {
                    DataFile = Strings.Trim(System.Convert.ToString(reader[0]));
                }
            }
            reader.Close();
        }
        var MyCommand2 = new SqlCommand();
        MyCommand2.Connection = cn;
        // No REPLACE is given, so the restore does not overwrite an existing database named
        // miveza<NewCompanyName>. RECOVERY brings the copy online straight away.
        string ParseString = "RESTORE DATABASE @SQDatabase" +
                             " FROM DISK = @SQFileName" +
                             " WITH RECOVERY, MOVE @SQDataName TO @SQDataFile, MOVE @SQLogName TO @SQLogFile";
        MyCommand2.CommandText = (ParseString);
        MyCommand2.Parameters.AddWithValue("@SQDatabase", NewDatabase);
        MyCommand2.Parameters.AddWithValue("@SQFileName", TempBackup);
        MyCommand2.Parameters.AddWithValue("@SQDataName", LogFile);
        // Physical files are named after the new database. For DataDir C:\Data and company Acme,
        // they are C:\Data\mivezaAcme.mdf and C:\Data\mivezaAcme.ldf.
        MyCommand2.Parameters.AddWithValue("@SQDataFile", DataDir + "\\" + DatabasePrefix + NewCompanyName + ".mdf");
        MyCommand2.Parameters.AddWithValue("@SQLogName", DataFile);
        MyCommand2.Parameters.AddWithValue("@SQLogFile", DataDir + "\\" + DatabasePrefix + NewCompanyName + ".ldf");
        MyCommand2.CommandTimeout = 900;
        MyCommand2.ExecuteNonQuery();

        // Deletion errors are swallowed, so a leftover temporary file never fails a copy that has
        // already succeeded.
        try
        {
            if (System.IO.File.Exists(TempBackup))
            {
                System.IO.File.Delete(TempBackup);
            }
        }
        catch (Exception e)
        {
        }
    }
	/// <summary>
	/// Loads the sample company script for the current edition. For Enterprise, Premium and
	/// PremiumPlus it also loads programmability objects. Editions with no case here, such as
	/// Control60 and OfflinePOS, do nothing.
	/// </summary>
	public void RestoreSampleDB()
	{
        if (CurrentPalladiumApplication == PalladiumApplication.Server)
        {
            throw new ArgumentException("Server Application Not Allowed in Database Library Functions.");
        }
		switch (CurrentPalladiumApplication)
		{
			case PalladiumApplication.Individual:
				RunScript(My.Resources.Sample2017.SampleIndividual2017);
				break;
			case PalladiumApplication.Business:
				RunScript(My.Resources.Sample2022.SampleBusiness2022);
				break;
			// Enterprise reloads views, then stored procedures, then functions, each time using
			// the Enterprise variant of the resource.
			case PalladiumApplication.Enterprise:
				RunScript(My.Resources.Sample2017.SampleEnterprise2017);
				RunScriptViews();
				RunScriptSPs();
				RunScriptFunctions();
				break;
			// Premium and PremiumPlus both finish with RunAdditionalScripts, which chooses the
			// PremiumPlus variants when needed.
			case PalladiumApplication.Premium:
				RunScript(My.Resources.Sample2022.SamplePremium2022);
				RunAdditionalScripts();
				break;
			case PalladiumApplication.PremiumPlus:
				RunScript(My.Resources.Sample2022.SamplePremiumPlus2022);
				RunAdditionalScripts();
				break;
        }
	}
	/// <summary>
	/// Finds the folder where the server keeps database files. It first uses the file list of the
	/// current database, then falls back to the location of master.mdf, and throws if neither gives
	/// a path.
	/// </summary>
	public string GetSQLDataDirectory()
	{
		string DataLocation = "";
        try
        {
            // sp_helpfile lists the current database's files. Column 2 of the first row is that
            // file's full physical path.
            SqlCommand MyCommand = new SqlCommand("sp_helpfile", cn);
            MyCommand.CommandType = CommandType.StoredProcedure;
            using (SqlDataReader reader = MyCommand.ExecuteReader())
			{
				reader.Read();
				// Only the first file is read. Its folder is taken as the data directory, even if
				// other files sit elsewhere.
				DataLocation = System.Convert.ToString(reader[2]);
				reader.Close();
			}
			DataLocation = Strings.Trim(DataLocation);
			if (Strings.Len(DataLocation) > 0)
			{
				// FileInfo is used only to cut off the file name. "C:\SQL\DATA\mivezaAcme.mdf"
				// becomes "C:\SQL\DATA".
				var PathDir = new FileInfo(DataLocation);
				DataLocation = PathDir.DirectoryName;
				return DataLocation;
			}
		}
		catch (Exception ex)
		{
			// Any failure of the first query falls through to the second approach instead of
			// surfacing.
			DataLocation = "";
		}
        try
        {
			// Reads master's primary data file (database_id 1, file_id 1) and keeps the text
			// before "master.mdf", found without regard to case. "C:\Data\master.mdf" gives
			// "C:\Data\".
			DataLocation = System.Convert.ToString(new SqlCommand("SELECT SUBSTRING(physical_name, 1, CHARINDEX(N'master.mdf', LOWER(physical_name)) - 1) FROM master.sys.master_files WHERE database_id = 1 AND file_id = 1", cn).ExecuteScalar());
			DataLocation = Strings.Trim(DataLocation);
			if (Strings.Len(DataLocation) > 0)
			{
				// A path ending in a backslash has an empty file name, so DirectoryName returns
				// the folder itself: "C:\Data\" becomes "C:\Data".
				var PathDir = new FileInfo(DataLocation);
				DataLocation = PathDir.DirectoryName;
				return DataLocation;
			}
			// Reached when the fallback query returns nothing usable. The catch that follows
			// rethrows this and any query error to the caller.
			throw new Exception("Default SQL data directory cannot be located.");
        }
        catch (Exception ex)
        {
            throw ex;
        }
	}
	/// <summary>
	/// Reads the first backup set's header from a backup file and returns it as display strings for
	/// a restore screen.
	/// </summary>
	public string[] RestoreHeaderListOnly(string FileToRestore)
	{
		var com = new SqlCommand("RESTORE HEADERONLY FROM DISK = @SQFileName", cn);
		com.Parameters.AddWithValue("@SQFileName", FileToRestore);
		// Elements 0 to 9 are filled from the header. Element 10 is never assigned and stays null.
		string[] RestoreDBHeader = new string[11];
		using (SqlDataReader reader = com.ExecuteReader())
        {
            reader.Read();
			// Column 1 is the backup description, such as the one BackupCurrent writes. A NULL
			// description becomes an empty string.
			if (!reader.IsDBNull(1)) 
			{
                RestoreDBHeader[0] = System.Convert.ToString(reader[1]);
			}
			else
			{
                RestoreDBHeader[0] = "";
			}
            // Columns 7 and 8 are the user name and server name that made the backup.
            RestoreDBHeader[1] = System.Convert.ToString(reader[7]);
            RestoreDBHeader[2] = System.Convert.ToString(reader[8]);
            // Column 9 is the database name. Element 3 removes every "miveza" in it, matched with
            // case, so "mivezaAcme" gives "Acme"; element 4 keeps the full name.
            RestoreDBHeader[3] = Strings.Replace(System.Convert.ToString(reader[9]), DatabasePrefix, "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
            RestoreDBHeader[4] = System.Convert.ToString(reader[9]);
            // Columns 11, 17 and 18 are the database creation date and the backup start and finish
            // times, formatted with the current culture's general date pattern.
            RestoreDBHeader[5] = Strings.Format(System.Convert.ToDateTime(reader[11]), "GENERAL DATE");
            RestoreDBHeader[6] = Strings.Format(System.Convert.ToDateTime(reader[17]), "GENERAL DATE");
            RestoreDBHeader[7] = Strings.Format(System.Convert.ToDateTime(reader[18]), "GENERAL DATE");
			// Column 23 is the compatibility level. Known levels are mapped to a SQL Server
			// release name, so "110" shows as "SQL Server 2012".
			string ParseSQLType = System.Convert.ToString(reader[23]);
			ParseSQLType = Strings.Trim(ParseSQLType);
			if (Strings.StrComp(ParseSQLType, "80", Microsoft.VisualBasic.CompareMethod.Text) == 0) {
				RestoreDBHeader[8] = "SQL Server 2000";
			} else if (Strings.StrComp(ParseSQLType, "90", Microsoft.VisualBasic.CompareMethod.Text) == 0) {
    			RestoreDBHeader[8] = "SQL Server 2005";
			} else if (Strings.StrComp(ParseSQLType, "100", Microsoft.VisualBasic.CompareMethod.Text) == 0) {
    			RestoreDBHeader[8] = "SQL Server 2008";
			} else if (Strings.StrComp(ParseSQLType, "105", Microsoft.VisualBasic.CompareMethod.Text) == 0) {
    			RestoreDBHeader[8] = "SQL Server 2008 R2";
			} else if (Strings.StrComp(ParseSQLType, "110", Microsoft.VisualBasic.CompareMethod.Text) == 0) {
    			RestoreDBHeader[8] = "SQL Server 2012";
			} else if (Strings.StrComp(ParseSQLType, "120", Microsoft.VisualBasic.CompareMethod.Text) == 0) {
    			RestoreDBHeader[8] = "SQL Server 2014";
			} else if (Strings.StrComp(ParseSQLType, "130", Microsoft.VisualBasic.CompareMethod.Text) == 0) {
    			RestoreDBHeader[8] = "SQL Server 2016";
			} else {
    			// Any level not listed, for example "150", is returned as the raw number.
    			RestoreDBHeader[8] = System.Convert.ToString(reader[23]);
			}
            // Column 28 is the name of the machine that took the backup.
            RestoreDBHeader[9] = System.Convert.ToString(reader[28]);
			reader.Close();
		}
		return RestoreDBHeader;
	}
	/// <summary>
	/// Restores a backup file over the named database, forcing the replace. It moves the data and
	/// log files into the server's data directory under that database name and returns the logical
	/// name of the backup's data file.
	/// </summary>
	public string RestoreDB(string DatabaseName, string FileToRestore)
	{
		string LogFile = "";
		string DataFile = "";
		// Worked out before the switch to master, so sp_helpfile runs against whatever database cn
		// was using.
		string DataDir = this.GetSQLDataDirectory();
		// Moves this connection off the target database. SQL Server cannot restore a database that
		// is in use by the connection issuing the RESTORE.
		cn.ChangeDatabase("Master");
		var MyParseCommand = new SqlCommand("RESTORE FILELISTONLY FROM DISK = @SQFileName", cn);
		MyParseCommand.Parameters.AddWithValue("@SQFileName", FileToRestore);
		using (SqlDataReader reader = MyParseCommand.ExecuteReader())
		{
			// Same file-list scan as CopyDB. The data file's logical name lands in LogFile and the
			// log's name in DataFile, and each is bound to the matching MOVE below.
			while ((reader.Read()))
			{
				if (Strings.StrComp(Strings.Trim(Conversions.ToString(reader[2])), "D", Microsoft.VisualBasic.CompareMethod.Binary) == 0)
				{
					LogFile = Strings.Trim(System.Convert.ToString(reader[0]));
				}
				else if (Strings.StrComp(Strings.Trim(Conversions.ToString(reader[2])), "L", Microsoft.VisualBasic.CompareMethod.Binary) == 0)
				{
					DataFile = Strings.Trim(System.Convert.ToString(reader[0]));
				}
			}
			reader.Close();
		}
		var MyCommand = new SqlCommand();
		MyCommand.Connection = cn;
		// REPLACE lets the restore overwrite an existing database of this name, even one created
		// from a different backup.
		string ParseString = "RESTORE DATABASE @SQDatabase" +
							 " FROM DISK = @SQFileName" +
							 " WITH MOVE @SQDataName TO @SQDataFile, MOVE @SQLogName TO @SQLogFile, RECOVERY, REPLACE";
		MyCommand.CommandText = ParseString;
		MyCommand.Parameters.AddWithValue("@SQDatabase", DatabaseName);
		MyCommand.Parameters.AddWithValue("@SQFileName", FileToRestore);
		MyCommand.Parameters.AddWithValue("@SQDataName", LogFile);
		// With DatabaseName "mivezaAcme", the files become <DataDir>\mivezaAcme.mdf and
		// <DataDir>\mivezaAcme.ldf.
		MyCommand.Parameters.AddWithValue("@SQDataFile", DataDir + "\\" + DatabaseName + ".mdf");
		MyCommand.Parameters.AddWithValue("@SQLogName", DataFile);
		MyCommand.Parameters.AddWithValue("@SQLogFile", DataDir + "\\" + DatabaseName + ".ldf");
		MyCommand.CommandTimeout = 900;
		MyCommand.ExecuteNonQuery();
        // Returns the trimmed logical name taken from the type D row. It is empty if the backup
        // listed no data file.
        return LogFile;
    }
	/// <summary>
	/// Same steps as RestoreDB, but creates the database under NewCoName without REPLACE and
	/// returns nothing. The caller adds any prefix, since NewCoName is used exactly as given.
	/// </summary>
	public void RestoreDBAsNew(string FileToRestore, string NewCoName)
	{
		string LogFile = "";
		string DataFile = "";
		string DataDir = this.GetSQLDataDirectory();
		cn.ChangeDatabase("Master");
		var MyParseCommand = new SqlCommand("RESTORE FILELISTONLY FROM DISK = @SQFileName", cn);
		MyParseCommand.Parameters.AddWithValue("@SQFileName", FileToRestore);
		using (SqlDataReader reader = MyParseCommand.ExecuteReader())
		{
			while ((reader.Read()))
			{
				if (Strings.StrComp(Strings.Trim(Conversions.ToString(reader[2])), "D", Microsoft.VisualBasic.CompareMethod.Binary) == 0)
				{
					LogFile = Strings.Trim(System.Convert.ToString(reader[0]));
				}
				else if (Strings.StrComp(Strings.Trim(Conversions.ToString(reader[2])), "L", Microsoft.VisualBasic.CompareMethod.Binary) == 0)
				{
					DataFile = Strings.Trim(System.Convert.ToString(reader[0]));
				}
			}
			reader.Close();
		}
		var MyCommand = new SqlCommand();
		MyCommand.Connection = cn;
		// Without REPLACE, the restore does not overwrite an existing database that came from a
		// different backup.
		string ParseString = "RESTORE DATABASE @SQDatabase" +
							 " FROM DISK = @SQFileName" +
							 " WITH MOVE @SQDataName TO @SQDataFile, MOVE @SQLogName TO @SQLogFile, RECOVERY";
		MyCommand.CommandText = ParseString;
		MyCommand.Parameters.AddWithValue("@SQDatabase", NewCoName);
		MyCommand.Parameters.AddWithValue("@SQFileName", FileToRestore);
		MyCommand.Parameters.AddWithValue("@SQDataName", LogFile);
		MyCommand.Parameters.AddWithValue("@SQDataFile", DataDir + "\\" + NewCoName + ".mdf");
		MyCommand.Parameters.AddWithValue("@SQLogName", DataFile);
		MyCommand.Parameters.AddWithValue("@SQLogFile", DataDir + "\\" + NewCoName + ".ldf");
		MyCommand.CommandTimeout = 900;
		MyCommand.ExecuteNonQuery();
	}
	/// <summary>
	/// Writes a full backup of the connection's current database to FileLocation. The path is
	/// resolved by the SQL Server service, not the client.
	/// </summary>
	public void BackupCurrent(string FileLocation)
	{
		// INIT replaces any backup sets already in the file, so each call leaves exactly one set
		// there. The description is what RestoreHeaderListOnly later returns as element 0.
		var MyCommand = new SqlCommand("BACKUP DATABASE @SQDataBase TO DISK = @SQFileName WITH DESCRIPTION = 'Palladium Accounting Company Backup', INIT, SKIP",cn);
		MyCommand.Parameters.AddWithValue("@SQDatabase", cn.Database);
		MyCommand.Parameters.AddWithValue("@SQFileName", FileLocation);
		MyCommand.CommandTimeout = 900;
		MyCommand.ExecuteNonQuery();
	}
	/// <summary>
	/// Attaches an existing data file as a new database. SQL Server builds a fresh log file, so no
	/// .ldf is needed.
	/// </summary>
	public void AttachDatabase(string NewDatabaseName, string DataFile)
	{
		// Brackets the name and doubles any closing bracket, so "a]b" becomes [a]]b]. The file
		// path has its single quotes doubled, because neither value can be sent as a parameter in
		// CREATE DATABASE.
		string QuotedName = "[" + Strings.Replace(NewDatabaseName, "]", "]]", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary) + "]";
		string QuotedFile = Strings.Replace(DataFile, "'", "''", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
		// FOR ATTACH_REBUILD_LOG creates a new log file when the original log is missing.
		var MyCommand = new SqlCommand("CREATE DATABASE " + QuotedName + " ON (FILENAME = '" + QuotedFile + "') FOR ATTACH_REBUILD_LOG", cn);
		MyCommand.CommandTimeout = 240;
		MyCommand.ExecuteNonQuery();
	}
	/// <summary>
	/// Detaches the named database from the server and leaves its files on disk.
	/// </summary>
	public void DetachDatabase(string DatabaseName)
	{
		var MyCommand = new SqlCommand("sp_detach_db", cn);
		MyCommand.CommandType = CommandType.StoredProcedure;
		MyCommand.Parameters.AddWithValue("@dbname", DatabaseName);
		// Passing "False" for @skipchecks makes sp_detach_db run UPDATE STATISTICS before
		// detaching.
		MyCommand.Parameters.AddWithValue("@skipchecks", "False");
		MyCommand.CommandTimeout = 240;
		MyCommand.ExecuteNonQuery();
	}
	/// <summary>
	/// Tests whether a database name starts with the company prefix, ignoring case.
	/// </summary>
	public bool IsPalladiumCompanyDatabase(string DatabaseName)
	{
		bool functionReturnValue = false;
        // Compares the first six characters with "miveza" using Text comparison, so "MIVEZAAcme"
        // passes. A name shorter than the prefix, such as "miv", cannot match.
        if (Strings.StrComp(Strings.Mid(DatabaseName, 1, Strings.Len(DatabasePrefix)), DatabasePrefix, Microsoft.VisualBasic.CompareMethod.Text) == 0)
        {
            functionReturnValue = true;
        }
        else 
        {
            functionReturnValue = false;
        }
		return functionReturnValue;
    }
	/// <summary>
	/// Same test as IsPalladiumCompanyDatabase, but against the "palrs" prefix.
	/// </summary>
	public bool IsRemoteSalesTerminalDatabase(string DatabaseName)
	{
		bool functionReturnValue = false;
        if (Strings.StrComp(Strings.Mid(DatabaseName, 1, Strings.Len(DatabasePrefixRST)), DatabasePrefixRST, Microsoft.VisualBasic.CompareMethod.Text) == 0)
        {
            functionReturnValue = true;
        }
        else 
        {
            functionReturnValue = false;
        }
		return functionReturnValue;
    }
	/// <summary>
	/// Drops the first six characters without checking them. "mivezaAcme" gives "Acme", and "Acme"
	/// gives an empty string.
	/// </summary>
	public string ReturnCoNameWithoutPrefix(string DatabaseName)
    {
        return Strings.Mid(DatabaseName, Strings.Len(DatabasePrefix) + 1);
    }
    /// <summary>
    /// Entry point for moving a database onto the Premium numbering. It checks the edition and then
    /// runs the incremental upgrade loop.
    /// </summary>
    public void UpgradeDBforPremiumCross()
    {
		//This will be run from Premium and should not be run from any other version of the program
		if (CurrentPalladiumApplication != PalladiumApplication.Premium)
		{
			throw new ArgumentException("Upgrade to Premium is only allowed to be performed by Premium application.");
		}
		// Runs the same loop as any other upgrade, with the Premium step skips in UpgradeDB
		// applying.
		UpgradeDB(CrossToPremiumDBNumber);
	}
    /// <summary>
    /// First cross-upgrade stage. It runs the EnterpriseCross1 script, loads the currency
    /// dictionary as one command, then adds two payment-terms rows. No edition check is made here.
    /// </summary>
    public void UpgradeDBPremiumCross1Tables()
    {
        RunScript(My.Resources.EnterpriseCross.EnterpriseCross1);
        var MyPrepCommand = new SqlCommand();
        MyPrepCommand.Connection = cn;
        // Runs as a single command, not through RunScript, so the resource must be one batch with
        // no GO separators.
        string ParseScript = My.Resources.LedgerTemplates.CurrencyDictionary;
        MyPrepCommand.CommandText = ParseScript;
        MyPrepCommand.ExecuteNonQuery();
        // The two tblTerms rows are inserted by position, so their values must match the column
        // order that EnterpriseCross1 leaves in place. GETDATE() stamps each row with the server's
        // current time.
        new SqlCommand("INSERT INTO [dbo].[tblTerms] VALUES ('30 Days From Invoice',2,30,0,0,10,0,0,0,1,1,0,1,0,0,GETDATE())", cn).ExecuteNonQuery();
        new SqlCommand("INSERT INTO [dbo].[tblTerms] VALUES ('End of Following Calendar Month',2,30,1,0,10,0,0,0,0,0,1,1,0,0,GETDATE())", cn).ExecuteNonQuery();
    }
    /// <summary>
    /// Second cross-upgrade stage. After the Premium edition check, it runs EnterpriseCross2 and
    /// then stamps tblVersion with the Premium numbers.
    /// </summary>
    public void UpgradeDBPremiumCross2Relationships()
    {
		//This will be run from Premium and should not be run from any other version of the program
		if (CurrentPalladiumApplication != PalladiumApplication.Premium)
		{
			throw new ArgumentException("Upgrade to Premium is only allowed to be performed by Premium application.");
		}
		RunScript(My.Resources.EnterpriseCross.EnterpriseCross2);
		// Has no WHERE clause, so every row of tblVersion gets version 1436, year 2023 and
		// database number 9.
		var MyCommand = new SqlCommand("UPDATE tblVersion SET intVersion = @SQVersion, intYear = @SQYear, intDBVersion = @SQDBVersion", cn);
		MyCommand.Parameters.AddWithValue("@SQVersion", DatabaseVersionPremium);
		MyCommand.Parameters.AddWithValue("@SQYear", ProductYearVersion);
		MyCommand.Parameters.AddWithValue("@SQDBVersion", PremiumDBNumber);
		MyCommand.ExecuteNonQuery();
	}
    /// <summary>
    /// Brings the connected company database up to the newest schema known here, one numbered step
    /// per pass. It stops as soon as the next step has no case.
    /// </summary>
    public void UpgradeDB(int SoftwareDBVersion)
    {
        if (CurrentPalladiumApplication == PalladiumApplication.Server)
        {
            throw new ArgumentException("Server Application Not Allowed in Database Library Functions.");
        }
		//Run Incremental Database Scripts to upgrade to latest database version and run view/stored procedures scripts
		int CompanyDBVersion = 0;
		int NewVersionNumber = 0;
		// Nothing in this method writes intVersion. The loop moves forward only because the next
		// read of tblVersion returns a higher number, so each script must raise intVersion itself;
		// otherwise the same step would be picked again.
		while (true)
		{
			// Read fresh on every pass. A script can change the version, and the next step is
			// always worked out from what the database now holds.
			var MyCommand = new SqlCommand("SELECT intVersion FROM tblVersion", cn);
			CompanyDBVersion = System.Convert.ToInt32(MyCommand.ExecuteScalar());
			//Jump over scripts that are not for Premium version when database version matches single transition, otherwise increment by one
			if (CompanyDBVersion == 1031 & CurrentPalladiumApplication == PalladiumApplication.Premium)
			{
				NewVersionNumber = 1036;
			} else if (CurrentPalladiumApplication == PalladiumApplication.Premium & (CompanyDBVersion>=1179 & CompanyDBVersion<=1199))
			{
				// Any Premium version from 1179 to 1199 jumps to 1200. A database at 1185, for
				// example, runs Database1200 next.
				NewVersionNumber = 1200;
			} else if (CurrentPalladiumApplication == PalladiumApplication.Premium & (CompanyDBVersion>=1223 & CompanyDBVersion<=1249))
			{
				// Any Premium version from 1223 to 1249 jumps to 1250.
				NewVersionNumber = 1250;
			} else {
				// Otherwise the next step is simply one more than the current version, so a
				// database at 82 runs Database83 next.
				NewVersionNumber = CompanyDBVersion + 1;
			}
			string ParseScript = "";
			// Each case picks the resource that lifts the database to that version. Some cases
			// also drop columns or run checks before the script runs at the end of the pass.
			switch (NewVersionNumber)
            {
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
					// A database at version 1 to 15 has a next step of 2 to 16 and stops here with
					// an error instead of upgrading.
					throw new Exception("Database Version earlier than 16 not supported.");
				// The column drops run before the step's script. UpgradeDBVersionDropDefaultColumn
				// removes the column's default constraint first, because SQL Server will not drop
				// a column that still has a bound default.
				case 17:
                    ParseScript = My.Resources.Upgrade2008.Database17;
                    UpgradeDBVersionDropDefaultColumn("tblInvCat", "decMarkup");
                    break;
				case 18:
                    ParseScript = My.Resources.Upgrade2008.Database18;
                    UpgradeDBVersionDropDefaultColumn("tblForms", "strSTQ");
					break;
				case 19:
                    ParseScript = My.Resources.Upgrade2008.Database19;
					break;
				case 20:
                    ParseScript = My.Resources.Upgrade2008.Database20;
					break;
				case 21:
                    ParseScript = My.Resources.Upgrade2008.Database21;
					break;
				case 22:
                    ParseScript = My.Resources.Upgrade2008.Database22;
					break;
				case 23:
                    ParseScript = My.Resources.Upgrade2008.Database23;
					break;
				case 24:
                    ParseScript = My.Resources.Upgrade2008.Database24;
					break;
				case 25:
                    ParseScript = My.Resources.Upgrade2008.Database25;
					break;
				case 26:
                    ParseScript = My.Resources.Upgrade2008.Database26;
					break;
				case 27:
                    ParseScript = My.Resources.Upgrade2008.Database27;
					break;
				case 28:
                    ParseScript = My.Resources.Upgrade2008.Database28;
					break;
				case 29:
                    ParseScript = My.Resources.Upgrade2008.Database29;
					break;
				case 30:
                    ParseScript = My.Resources.Upgrade2008.Database30;
					break;
				case 31:
                    ParseScript = My.Resources.Upgrade2008.Database31;
					// Besides Database31, this step rewrites intDBVersion in every tblVersion row.
					// For Premium the new value is PremiumDBNumber, which is 9.
					SqlCommand update31 = new SqlCommand("UPDATE tblVersion SET intDBVersion = @SQDBVersion", cn);
					switch (CurrentPalladiumApplication)
					{
						case PalladiumApplication.Premium:
							update31.Parameters.AddWithValue("@SQDBVersion", PremiumDBNumber).SqlDbType = SqlDbType.Int;
							break;
                    }
					update31.ExecuteNonQuery();
					break;
				case 32:
                    ParseScript = My.Resources.Upgrade2008.Database32;
					break;
				case 33:
                    ParseScript = My.Resources.Upgrade2008.Database33;
					break;
				case 34:
                    ParseScript = My.Resources.Upgrade2008.Database34;
                    UpgradeDBVersionDropDefaultColumn("tblTax", "bitProcessed");
					break;
				case 35:
                    ParseScript = My.Resources.Upgrade2008.Database35;
                    UpgradeDBVersionDropDefaultColumn("tblUsers", "blnPOSItem");
					break;
				case 36:
                    ParseScript = My.Resources.Upgrade2008.Database36;
					break;
				case 37:
                    ParseScript = My.Resources.Upgrade2009.Database37;
					break;
				case 38:
                    ParseScript = My.Resources.Upgrade2009.Database38;
					break;
				case 39:
                    ParseScript = My.Resources.Upgrade2009.Database39;
					break;
				case 40:
                    ParseScript = My.Resources.Upgrade2009.Database40;
					break;
				case 41:
                    ParseScript = My.Resources.Upgrade2009.Database41;
					break;
				case 42:
                    ParseScript = My.Resources.Upgrade2010.Database42;
					break;
				case 43:
					// Step 43 refuses to run while any tblPOSDrs row has a status other than 3. No
					// column is dropped and the version stays at 42.
					if (System.Convert.ToInt32(new SqlCommand("SELECT COUNT(strDrawerName) FROM tblPOSDrs WHERE intStatus <> 3", cn).ExecuteScalar())>0)
                    {
						throw new ArgumentException("All POS drawers must be closed before upgrading data. POS is no longer supported in Palladium beginning in 2010. Please upgrade to Premium Edition");
                    }
                    ParseScript = My.Resources.Upgrade2010.Database43;
                    // These drops all run before Database43 is executed.
                    UpgradeDBVersionDropDefaultColumn("tblUsers", "blnPOS");
                    UpgradeDBVersionDropDefaultColumn("tblUsers", "blnPOSCash");
                    UpgradeDBVersionDropDefaultColumn("tblUsers", "blnPOSDrop");
                    UpgradeDBVersionDropDefaultColumn("tblUsers", "blnPOSReports");
                    UpgradeDBVersionDropDefaultColumn("tblUsers", "blnWHRec");
                    UpgradeDBVersionDropDefaultColumn("tblUsers", "blnWHPick");
                    UpgradeDBVersionDropDefaultColumn("tblUsers", "blnWHBatch");
                    UpgradeDBVersionDropDefaultColumn("tblUsers", "blnWHReports");
					break;
				case 44:
                    UpgradeDBVersionDropDefaultColumn("tblInvoiceDocP", "bitExpenseEntry");
                    UpgradeDBVersionDropDefaultColumn("tblInvoiceDocP", "bitMakeOtherPayment");
                    UpgradeDBVersionDropDefaultColumn("tblUsers", "blnAPExpEnt");
                    UpgradeDBVersionDropDefaultColumn("tblLastIDs", "lngEENumber");
                    UpgradeDBVersionDropDefaultColumn("tblCoOpts", "bitPCExp");
                    UpgradeDBVersionDropDefaultColumn("tblUsers", "blnAPDirect");
                    UpgradeDBVersionDropDefaultColumn("tblLastIDs", "lngPDNumber");
                    UpgradeDBVersionDropDefaultColumn("tblCoOpts", "bitPCDirect");
                    UpgradeDBVersionDropDefaultColumn("tblForms", "strPOS");
                    UpgradeDBVersionDropDefaultColumn("tblFormsP", "strPOS");
                    UpgradeDBVersionDropDefaultColumn("tblUsers", "blnGLExpense");
                    ParseScript = My.Resources.Upgrade2010.Database44;
					break;
				case 45:
                    UpgradeDBVersionDropDefaultColumn("tblUsers", "blnSMS");
                    UpgradeDBVersionDropDefaultColumn("tblUsers", "blnReports");
                    UpgradeDBVersionDropDefaultColumn("tblUsers", "blnBusMgr");
                    UpgradeDBVersionDropDefaultColumn("tblUsers", "blnCashBook");
                    UpgradeDBVersionDropDefaultColumn("tblUsers", "blnReminders");
                    UpgradeDBVersionDropDefaultColumn("tblUsers", "blnMarketing");
                    UpgradeDBVersionDropDefaultColumn("tblUsers", "blnCollection");
                    UpgradeDBVersionDropDefaultColumn("tblUsers", "blnBusReports");
                    UpgradeDBVersionDropDefaultColumn("tblUsers", "blnSMSCredits");
                    UpgradeDBVersionDropDefaultColumn("tblUsers", "blnBulkSMS");
                    UpgradeDBVersionDropDefaultColumn("tblUsers", "blnFiles");
                    UpgradeDBVersionDropDefaultColumn("tblCoOpts", "intCashStatus");
                    UpgradeDBVersionDropDefaultColumn("tblSMSControl", "bitDisableSMS");
                    ParseScript = My.Resources.Upgrade2010.Database45;
					break;
				case 46:
					UpgradeDBVersionDropDefaultColumn("tblInvBOM", "strPartDesc");
                    ParseScript = My.Resources.Upgrade2010.Database46;
					break;
				case 47:
                    ParseScript = My.Resources.Upgrade2010.Database47;
					break;
				case 48:
                    ParseScript = My.Resources.Upgrade2010.Database48;
					break;
				case 49:
                    ParseScript = My.Resources.Upgrade2011.Database49;
					break;
				case 50:
                    ParseScript = My.Resources.Upgrade2011.Database50;
					break;
				case 51:
                    ParseScript = My.Resources.Upgrade2011.Database51;
					break;
				case 52:
                    ParseScript = My.Resources.Upgrade2011.Database52;
					break;
				case 53:
                    ParseScript = My.Resources.Upgrade2011.Database53;
					break;
				case 54:
                    ParseScript = My.Resources.Upgrade2011.Database54;
					break;
				case 55:
                    ParseScript = My.Resources.Upgrade2011.Database55;
					break;
				case 56:
                    ParseScript = My.Resources.Upgrade2011.Database56;
					break;
				case 57:
                    ParseScript = My.Resources.Upgrade2011.Database57;
					break;
				case 58:
                    ParseScript = My.Resources.Upgrade2012.Database58;
					break;
				case 59:
                    ParseScript = My.Resources.Upgrade2012.Database59;
					break;
				case 60:
                    ParseScript = My.Resources.Upgrade2012.Database60;
					break;
				case 61:
                    ParseScript = My.Resources.Upgrade2012.Database61;
					break;
				case 62:
                    ParseScript = My.Resources.Upgrade2012.Database62;
					break;
				case 63:
                    ParseScript = My.Resources.Upgrade2012.Database63;
					break;
				case 64:
                    ParseScript = My.Resources.Upgrade2012.Database64;
					break;
				case 65:
                    ParseScript = My.Resources.Upgrade2012.Database65;
					break;
				case 66:
                    ParseScript = My.Resources.Upgrade2012.Database66;
					break;
				case 67:
                    ParseScript = My.Resources.Upgrade2012.Database67;
					break;
				case 68:
                    ParseScript = My.Resources.Upgrade2012.Database68;
					break;
				case 69:
                    ParseScript = My.Resources.Upgrade2012.Database69;
					break;
				case 70:
                    ParseScript = My.Resources.Upgrade2012.Database70;
					break;
				case 71:
                    ParseScript = My.Resources.Upgrade2012.Database71;
					break;
				case 72:
                    ParseScript = My.Resources.Upgrade2012.Database72;
					break;
				case 73:
                    ParseScript = My.Resources.Upgrade2012.Database73;
					break;
				case 74:
                    ParseScript = My.Resources.Upgrade2012.Database74;
					break;
				case 75:
                    ParseScript = My.Resources.Upgrade2012.Database75;
					break;
				case 76:
                    ParseScript = My.Resources.Upgrade2012.Database76;
					break;
				case 77:
                    ParseScript = My.Resources.Upgrade2012.Database77;
					break;
				case 78:
                    ParseScript = My.Resources.Upgrade2012.Database78;
					break;
				case 79:
                    ParseScript = My.Resources.Upgrade2013.Database79;
					break;
				case 80:
                    ParseScript = My.Resources.Upgrade2014.Database80;
					break;
				case 81:
                    ParseScript = My.Resources.Upgrade2014.Database81;
					break;
				case 82:
                    ParseScript = My.Resources.Upgrade2014.Database82;
					break;
				case 83:
                    ParseScript = My.Resources.Upgrade2014.Database83;
					break;
				// Step 1000 assigns no script, so RunScript gets an empty string and runs nothing.
				case 1000:
					break;
				case 1001:
                    ParseScript = My.Resources.Upgrade2009.Database1001;
					break;
				case 1002:
                    ParseScript = My.Resources.Upgrade2009.Database1002;
					break;
				case 1003:
                    ParseScript = My.Resources.Upgrade2009.Database1003;
					break;
				case 1004:
                    ParseScript = My.Resources.Upgrade2009.Database1004;
					break;
				case 1005:
                    ParseScript = My.Resources.Upgrade2009.Database1005;
					break;
				case 1006:
                    ParseScript = My.Resources.Upgrade2009.Database1006;
					break;
				case 1007:
                    ParseScript = My.Resources.Upgrade2009.Database1007;
					break;
				case 1008:
                    ParseScript = My.Resources.Upgrade2009.Database1008;
					break;
				case 1009:
                    ParseScript = My.Resources.Upgrade2009.Database1009;
					break;
				case 1010:
                    ParseScript = My.Resources.Upgrade2009.Database1010;
					break;
				case 1011:
                    ParseScript = My.Resources.Upgrade2009.Database1011;
					break;
				case 1012:
                    ParseScript = My.Resources.Upgrade2009.Database1012;
					break;
				case 1013:
                    ParseScript = My.Resources.Upgrade2009.Database1013;
					break;
				case 1014:
                    ParseScript = My.Resources.Upgrade2009.Database1014;
					break;
				case 1015:
                    UpgradeDBVersionDropDefaultColumn("tblInvoiceDocP", "bitExpenseEntry");
                    UpgradeDBVersionDropDefaultColumn("tblUsers", "blnAPExpEnt");
                    UpgradeDBVersionDropDefaultColumn("tblUsersDocs", "strEENumber");
                    UpgradeDBVersionDropDefaultColumn("tblLastIDs", "lngEENumber");
                    UpgradeDBVersionDropDefaultColumn("tblCoOpts", "bitPCExp");
                    ParseScript = My.Resources.Upgrade2010.Database1015;
					break;
				case 1016:
					UpgradeDBVersionDropDefaultColumn("tblInvBOM", "strPartDesc");
                    ParseScript = My.Resources.Upgrade2010.Database1016;
					break;
				case 1017:
                    ParseScript = My.Resources.Upgrade2010.Database1017;
					break;
				case 1018:
                    ParseScript = My.Resources.Upgrade2010.Database1018;
					break;
				case 1019:
                    ParseScript = My.Resources.Upgrade2010.Database1019;
					break;
				case 1020:
                    ParseScript = My.Resources.Upgrade2010.Database1020;
					break;
				case 1021:
                    ParseScript = My.Resources.Upgrade2010.Database1021;
					break;
				case 1022:
                    ParseScript = My.Resources.Upgrade2011.Database1022;
					break;
				case 1023:
                    ParseScript = My.Resources.Upgrade2011.Database1023;
					break;
				case 1024:
                    ParseScript = My.Resources.Upgrade2011.Database1024;
					break;
				case 1025:
                    ParseScript = My.Resources.Upgrade2011.Database1025;
					break;
				case 1026:
                    ParseScript = My.Resources.Upgrade2011.Database1026;
					break;
				case 1027:
                    ParseScript = My.Resources.Upgrade2011.Database1027;
					break;
				case 1028:
                    ParseScript = My.Resources.Upgrade2011.Database1028;
					break;
				case 1029:
                    ParseScript = My.Resources.Upgrade2011.Database1029;
					break;
				case 1030:
                    ParseScript = My.Resources.Upgrade2011.Database1030;
					break;
				case 1031:
                    ParseScript = My.Resources.Upgrade2012.Database1031;
					break;
				case 1036:
                    ParseScript = My.Resources.Upgrade2012.Database1036;
					break;
				case 1037:
                    ParseScript = My.Resources.Upgrade2012.Database1037;
					break;
				case 1038:
                    ParseScript = My.Resources.Upgrade2012.Database1038;
					break;
				case 1039:
                    ParseScript = My.Resources.Upgrade2012.Database1039;
					break;
				case 1040:
                    ParseScript = My.Resources.Upgrade2012.Database1040;
					break;
				case 1041:
                    ParseScript = My.Resources.Upgrade2012.Database1041;
					break;
				case 1042:
                    ParseScript = My.Resources.Upgrade2012.Database1042;
					break;
				case 1043:
                    ParseScript = My.Resources.Upgrade2012.Database1043;
					break;
				case 1044:
                    ParseScript = My.Resources.Upgrade2012.Database1044;
					break;
				case 1045:
                    ParseScript = My.Resources.Upgrade2012.Database1045;
					break;
				case 1046:
                    ParseScript = My.Resources.Upgrade2012.Database1046;
					break;
				case 1047:
                    ParseScript = My.Resources.Upgrade2012.Database1047;
					break;
				case 1048:
                    ParseScript = My.Resources.Upgrade2012.Database1048;
					break;
				case 1049:
                    ParseScript = My.Resources.Upgrade2012.Database1049;
					break;
				case 1050:
                    ParseScript = My.Resources.Upgrade2012.Database1050;
					break;
				case 1051:
                    ParseScript = My.Resources.Upgrade2012.Database1051;
					break;
				case 1052:
                    ParseScript = My.Resources.Upgrade2012.Database1052;
					break;
				case 1053:
                    ParseScript = My.Resources.Upgrade2012.Database1053;
					break;
				case 1054:
                    ParseScript = My.Resources.Upgrade2012.Database1054;
					break;
				case 1055:
                    ParseScript = My.Resources.Upgrade2012.Database1055;
					break;
				case 1056:
                    ParseScript = My.Resources.Upgrade2012.Database1056;
					break;
				case 1057:
                    ParseScript = My.Resources.Upgrade2012.Database1057;
					break;
				case 1058:
                    ParseScript = My.Resources.Upgrade2012.Database1058;
					break;
				case 1059:
                    ParseScript = My.Resources.Upgrade2012.Database1059;
					break;
				case 1060:
                    ParseScript = My.Resources.Upgrade2012.Database1060;
					break;
				case 1061:
                    ParseScript = My.Resources.Upgrade2012.Database1061;
					break;
				case 1062:
                    ParseScript = My.Resources.Upgrade2012.Database1062;
					break;
				case 1063:
                    ParseScript = My.Resources.Upgrade2012.Database1063;
					break;
				case 1064:
                    ParseScript = My.Resources.Upgrade2012.Database1064;
					break;
				case 1065:
                    ParseScript = My.Resources.Upgrade2012.Database1065;
					break;
				case 1066:
                    ParseScript = My.Resources.Upgrade2012.Database1066;
					break;
				case 1067:
                    ParseScript = My.Resources.Upgrade2012.Database1067;
					break;
				case 1068:
                    ParseScript = My.Resources.Upgrade2012.Database1068;
					break;
				case 1069:
                    ParseScript = My.Resources.Upgrade2012.Database1069;
					break;
				case 1070:
                    ParseScript = My.Resources.Upgrade2012.Database1070;
					break;
				case 1071:
                    ParseScript = My.Resources.Upgrade2012.Database1071;
					break;
				case 1072:
                    ParseScript = My.Resources.Upgrade2012.Database1072;
					break;
				case 1073:
                    ParseScript = My.Resources.Upgrade2012.Database1073;
					break;
				case 1074:
                    ParseScript = My.Resources.Upgrade2012.Database1074;
					break;
				case 1075:
                    ParseScript = My.Resources.Upgrade2012.Database1075;
					break;
				case 1076:
                    ParseScript = My.Resources.Upgrade2012.Database1076;
					break;
				case 1077:
                    ParseScript = My.Resources.Upgrade2012.Database1077;
					break;
				case 1078:
                    ParseScript = My.Resources.Upgrade2012.Database1078;
					break;
				case 1079:
                    ParseScript = My.Resources.Upgrade2012.Database1079;
					break;
				case 1080:
                    ParseScript = My.Resources.Upgrade2012.Database1080;
					break;
				case 1081:
                    ParseScript = My.Resources.Upgrade2012.Database1081;
					break;
				case 1082:
                    ParseScript = My.Resources.Upgrade2012.Database1082;
					break;
				case 1083:
                    ParseScript = My.Resources.Upgrade2012.Database1083;
					break;
				case 1084:
                    ParseScript = My.Resources.Upgrade2012.Database1084;
					break;
				case 1085:
                    ParseScript = My.Resources.Upgrade2012.Database1085;
					break;
				case 1086:
                    ParseScript = My.Resources.Upgrade2012.Database1086;
					break;
				case 1087:
                    ParseScript = My.Resources.Upgrade2012.Database1087;
					break;
				case 1088:
                    ParseScript = My.Resources.Upgrade2012.Database1088;
					break;
				case 1089:
                    ParseScript = My.Resources.Upgrade2012.Database1089;
					break;
				case 1090:
                    ParseScript = My.Resources.Upgrade2012.Database1090;
					break;
				case 1091:
                    ParseScript = My.Resources.Upgrade2012.Database1091;
					break;
				case 1092:
                    ParseScript = My.Resources.Upgrade2012.Database1092;
					break;
				case 1093:
                    ParseScript = My.Resources.Upgrade2012.Database1093;
					break;
				case 1094:
                    ParseScript = My.Resources.Upgrade2012.Database1094;
					break;
				case 1095:
                    ParseScript = My.Resources.Upgrade2012.Database1095;
					break;
				case 1096:
                    ParseScript = My.Resources.Upgrade2012.Database1096;
					break;
				case 1097:
                    ParseScript = My.Resources.Upgrade2012.Database1097;
					break;
				case 1098:
                    ParseScript = My.Resources.Upgrade2012.Database1098;
					break;
				case 1099:
                    ParseScript = My.Resources.Upgrade2012.Database1099;
					break;
				case 1100:
                    ParseScript = My.Resources.Upgrade2012.Database1100;
					break;
				case 1101:
                    ParseScript = My.Resources.Upgrade2012.Database1101;
					break;
				case 1102:
                    ParseScript = My.Resources.Upgrade2013.Database1102;
					break;
				case 1103:
                    ParseScript = My.Resources.Upgrade2013.Database1103;
					break;
				case 1104:
                    ParseScript = My.Resources.Upgrade2013.Database1104;
					break;
				case 1105:
                    ParseScript = My.Resources.Upgrade2013.Database1105;
					break;
				case 1106:
                    ParseScript = My.Resources.Upgrade2013.Database1106;
					break;
				case 1107:
                    ParseScript = My.Resources.Upgrade2013.Database1107;
					break;
				case 1108:
                    ParseScript = My.Resources.Upgrade2013.Database1108;
					break;
				case 1109:
                    ParseScript = My.Resources.Upgrade2013.Database1109;
					break;
				case 1110:
                    ParseScript = My.Resources.Upgrade2013.Database1110;
					break;
				case 1111:
                    ParseScript = My.Resources.Upgrade2013.Database1111;
					break;
				case 1112:
                    ParseScript = My.Resources.Upgrade2013.Database1112;
					break;
				case 1113:
                    ParseScript = My.Resources.Upgrade2013.Database1113;
					break;
				case 1114:
                    ParseScript = My.Resources.Upgrade2013.Database1114;
					break;
				case 1115:
                    ParseScript = My.Resources.Upgrade2013.Database1115;
					break;
				case 1116:
                    ParseScript = My.Resources.Upgrade2013.Database1116;
					break;
				case 1117:
                    ParseScript = My.Resources.Upgrade2013.Database1117;
					break;
				case 1118:
                    ParseScript = My.Resources.Upgrade2013.Database1118;
					break;
				case 1119:
                    ParseScript = My.Resources.Upgrade2013.Database1119;
					break;
				case 1120:
                    ParseScript = My.Resources.Upgrade2013.Database1120;
					break;
				case 1121:
                    ParseScript = My.Resources.Upgrade2013.Database1121;
					break;
				case 1122:
                    ParseScript = My.Resources.Upgrade2013.Database1122;
					break;
				case 1123:
                    ParseScript = My.Resources.Upgrade2013.Database1123;
					break;
				case 1124:
                    ParseScript = My.Resources.Upgrade2013.Database1124;
					break;
				case 1125:
                    ParseScript = My.Resources.Upgrade2013.Database1125;
					break;
				case 1126:
                    ParseScript = My.Resources.Upgrade2013.Database1126;
					break;
				case 1127:
                    ParseScript = My.Resources.Upgrade2013.Database1127;
					break;
				case 1128:
                    ParseScript = My.Resources.Upgrade2013.Database1128;
					break;
				case 1129:
                    ParseScript = My.Resources.Upgrade2013.Database1129;
					break;
				case 1130:
                    ParseScript = My.Resources.Upgrade2013.Database1130;
					break;
				case 1131:
                    ParseScript = My.Resources.Upgrade2013.Database1131;
					break;
				case 1132:
                    ParseScript = My.Resources.Upgrade2013.Database1132;
					break;
				case 1133:
                    ParseScript = My.Resources.Upgrade2013.Database1133;
					break;
				case 1134:
                    ParseScript = My.Resources.Upgrade2013.Database1134;
					break;
				case 1135:
                    ParseScript = My.Resources.Upgrade2013.Database1135;
					break;
				case 1136:
                    ParseScript = My.Resources.Upgrade2013.Database1136;
					break;
				case 1137:
                    ParseScript = My.Resources.Upgrade2013.Database1137;
					break;
				case 1138:
                    ParseScript = My.Resources.Upgrade2013.Database1138;
					break;
				case 1139:
                    ParseScript = My.Resources.Upgrade2013.Database1139;
					break;
				case 1140:
                    ParseScript = My.Resources.Upgrade2013.Database1140;
					break;
				case 1141:
                    ParseScript = My.Resources.Upgrade2013.Database1141;
					break;
				case 1142:
                    ParseScript = My.Resources.Upgrade2013.Database1142;
					break;
				case 1143:
                    ParseScript = My.Resources.Upgrade2013.Database1143;
					break;
				case 1144:
                    ParseScript = My.Resources.Upgrade2013.Database1144;
					break;
				case 1145:
                    ParseScript = My.Resources.Upgrade2013.Database1145;
					break;
				case 1146:
                    ParseScript = My.Resources.Upgrade2013.Database1146;
					break;
				case 1147:
                    ParseScript = My.Resources.Upgrade2013.Database1147;
					break;
				case 1148:
                    ParseScript = My.Resources.Upgrade2013.Database1148;
					break;
				case 1149:
                    ParseScript = My.Resources.Upgrade2013.Database1149;
					break;
				case 1150:
                    ParseScript = My.Resources.Upgrade2013.Database1150;
					break;
				case 1151:
                    ParseScript = My.Resources.Upgrade2013.Database1151;
					break;
				case 1152:
                    ParseScript = My.Resources.Upgrade2013.Database1152;
					break;
				case 1153:
                    ParseScript = My.Resources.Upgrade2013.Database1153;
					break;
				case 1154:
                    ParseScript = My.Resources.Upgrade2014.Database1154;
					break;
				case 1155:
                    ParseScript = My.Resources.Upgrade2014.Database1155;
					break;
				case 1156:
                    ParseScript = My.Resources.Upgrade2014.Database1156;
					break;
				case 1157:
                    ParseScript = My.Resources.Upgrade2014.Database1157;
					break;
				case 1158:
                    ParseScript = My.Resources.Upgrade2014.Database1158;
					break;
				case 1159:
                    ParseScript = My.Resources.Upgrade2014.Database1159;
					break;
				case 1160:
                    ParseScript = My.Resources.Upgrade2014.Database1160;
					break;
				case 1161:
                    ParseScript = My.Resources.Upgrade2014.Database1161;
					break;
				case 1162:
                    ParseScript = My.Resources.Upgrade2014.Database1162;
					break;
				case 1163:
                    ParseScript = My.Resources.Upgrade2014.Database1163;
					break;
				case 1164:
                    ParseScript = My.Resources.Upgrade2014.Database1164;
					break;
				case 1165:
                    ParseScript = My.Resources.Upgrade2014.Database1165;
					break;
				case 1166:
                    ParseScript = My.Resources.Upgrade2014.Database1166;
					break;
				case 1167:
                    ParseScript = My.Resources.Upgrade2014.Database1167;
					break;
				case 1168:
                    ParseScript = My.Resources.Upgrade2014.Database1168;
					break;
				case 1169:
                    ParseScript = My.Resources.Upgrade2014.Database1169;
					break;
				case 1170:
                    ParseScript = My.Resources.Upgrade2014.Database1170;
					break;
				case 1171:
                    ParseScript = My.Resources.Upgrade2014.Database1171;
					break;
				case 1172:
                    ParseScript = My.Resources.Upgrade2014.Database1172;
					break;
				case 1173:
                    ParseScript = My.Resources.Upgrade2014.Database1173;
					break;
				case 1174:
                    ParseScript = My.Resources.Upgrade2014.Database1174;
					break;
				case 1175:
                    ParseScript = My.Resources.Upgrade2014.Database1175;
					break;
				case 1176:
                    ParseScript = My.Resources.Upgrade2014.Database1176;
					break;
				case 1177:
                    ParseScript = My.Resources.Upgrade2014.Database1177;
					break;
				case 1178:
                    ParseScript = My.Resources.Upgrade2014.Database1178;
					break;
				case 1179:
                    ParseScript = My.Resources.Upgrade2014.Database1179;
					break;
				// The Premium jump from 1179–1199 lands here.
				case 1200:
                    ParseScript = My.Resources.Upgrade2014.Database1200;
					break;
				case 1201:
                    ParseScript = My.Resources.Upgrade2014.Database1201;
					break;
				case 1202:
                    ParseScript = My.Resources.Upgrade2014.Database1202;
					break;
				case 1203:
                    ParseScript = My.Resources.Upgrade2014.Database1203;
					break;
				case 1204:
                    ParseScript = My.Resources.Upgrade2014.Database1204;
					break;
				case 1205:
                    ParseScript = My.Resources.Upgrade2014.Database1205;
					break;
				case 1206:
                    ParseScript = My.Resources.Upgrade2014.Database1206;
					break;
				case 1207:
                    ParseScript = My.Resources.Upgrade2014.Database1207;
					break;
				case 1208:
                    ParseScript = My.Resources.Upgrade2014.Database1208;
					break;
				case 1209:
                    ParseScript = My.Resources.Upgrade2014.Database1209;
					break;
				case 1210:
                    ParseScript = My.Resources.Upgrade2014.Database1210;
					break;
				case 1211:
                    ParseScript = My.Resources.Upgrade2014.Database1211;
					break;
				case 1212:
                    ParseScript = My.Resources.Upgrade2014.Database1212;
					break;
				case 1213:
                    ParseScript = My.Resources.Upgrade2014.Database1213;
					break;
				case 1214:
                    ParseScript = My.Resources.Upgrade2014.Database1214;
					break;
				case 1215:
                    ParseScript = My.Resources.Upgrade2014.Database1215;
					break;
				case 1216:
                    ParseScript = My.Resources.Upgrade2014.Database1216;
					break;
				case 1217:
                    ParseScript = My.Resources.Upgrade2014.Database1217;
					break;
				case 1218:
                    ParseScript = My.Resources.Upgrade2014.Database1218;
					break;
				case 1219:
                    ParseScript = My.Resources.Upgrade2014.Database1219;
					break;
				case 1220:
                    ParseScript = My.Resources.Upgrade2014.Database1220;
					break;
				case 1221:
                    ParseScript = My.Resources.Upgrade2014.Database1221;
					break;
				case 1222:
                    ParseScript = My.Resources.Upgrade2014.Database1222;
					break;
				case 1223:
                    ParseScript = My.Resources.Upgrade2014.Database1223;
					break;
				// The Premium jump from 1223–1249 lands here.
				case 1250:
                    ParseScript = My.Resources.Upgrade2014.Database1250;
					break;
				case 1251:
                    ParseScript = My.Resources.Upgrade2014.Database1251;
					break;
				case 1252:
                    ParseScript = My.Resources.Upgrade2014.Database1252;
					break;
				case 1253:
                    ParseScript = My.Resources.Upgrade2014.Database1253;
					break;
				case 1254:
                    ParseScript = My.Resources.Upgrade2014.Database1254;
					break;
				case 1255:
                    ParseScript = My.Resources.Upgrade2014.Database1255;
					break;
				case 1256:
                    ParseScript = My.Resources.Upgrade2017.Database1256;
					break;
				case 1257:
                    ParseScript = My.Resources.Upgrade2017.Database1257;
					break;
				case 1258:
                    ParseScript = My.Resources.Upgrade2017.Database1258;
					break;
				case 1259:
                    ParseScript = My.Resources.Upgrade2017.Database1259;
					break;
				case 1260:
                    ParseScript = My.Resources.Upgrade2017.Database1260;
					break;
				case 1261:
                    ParseScript = My.Resources.Upgrade2017.Database1261;
					break;
				case 1262:
                    ParseScript = My.Resources.Upgrade2017.Database1262;
					break;
				case 1263:
                    ParseScript = My.Resources.Upgrade2017.Database1263;
					break;
				case 1264:
                    ParseScript = My.Resources.Upgrade2017.Database1264;
					break;
				case 1265:
                    ParseScript = My.Resources.Upgrade2017.Database1265;
					break;
				case 1266:
                    ParseScript = My.Resources.Upgrade2017.Database1266;
					break;
				case 1267:
                    ParseScript = My.Resources.Upgrade2017.Database1267;
					break;
				case 1268:
                    ParseScript = My.Resources.Upgrade2017.Database1268;
					break;
				case 1269:
                    ParseScript = My.Resources.Upgrade2017.Database1269;
					break;
				case 1270:
                    ParseScript = My.Resources.Upgrade2017.Database1270;
					break;
				case 1271:
                    ParseScript = My.Resources.Upgrade2017.Database1271;
					break;
				case 1272:
                    ParseScript = My.Resources.Upgrade2017.Database1272;
					break;
				case 1273:
                    ParseScript = My.Resources.Upgrade2017.Database1273;
					break;
				case 1274:
                    ParseScript = My.Resources.Upgrade2017.Database1274;
					break;
				case 1275:
                    ParseScript = My.Resources.Upgrade2017.Database1275;
					break;
				case 1276:
                    ParseScript = My.Resources.Upgrade2017.Database1276;
					break;
				case 1277:
                    ParseScript = My.Resources.Upgrade2017.Database1277;
					break;
				case 1278:
                    ParseScript = My.Resources.Upgrade2017.Database1278;
					break;
				case 1279:
                    ParseScript = My.Resources.Upgrade2017.Database1279;
					break;
				case 1280:
                    ParseScript = My.Resources.Upgrade2017.Database1280;
					break;
				case 1281:
                    ParseScript = My.Resources.Upgrade2017.Database1281;
					break;
				case 1282:
                    ParseScript = My.Resources.Upgrade2017.Database1282;
					break;
				case 1283:
                    ParseScript = My.Resources.Upgrade2017.Database1283;
					break;
				case 1284:
                    ParseScript = My.Resources.Upgrade2017.Database1284;
					break;
				case 1285:
                    ParseScript = My.Resources.Upgrade2017.Database1285;
					break;
				case 1286:
                    ParseScript = My.Resources.Upgrade2017.Database1286;
					break;
				case 1287:
                    ParseScript = My.Resources.Upgrade2017.Database1287;
					break;
				case 1288:
                    ParseScript = My.Resources.Upgrade2017.Database1288;
					break;
				case 1289:
                    ParseScript = My.Resources.Upgrade2017.Database1289;
					break;
				case 1290:
                    ParseScript = My.Resources.Upgrade2017.Database1290;
					break;
				case 1291:
                    ParseScript = My.Resources.Upgrade2017.Database1291;
					break;
				case 1292:
                    ParseScript = My.Resources.Upgrade2017.Database1292;
					break;
				case 1293:
                    ParseScript = My.Resources.Upgrade2017.Database1293;
					break;
				case 1294:
                    ParseScript = My.Resources.Upgrade2017.Database1294;
					break;
				case 1295:
                    ParseScript = My.Resources.Upgrade2017.Database1295;
					break;
				case 1296:
                    ParseScript = My.Resources.Upgrade2017.Database1296;
					break;
				case 1297:
                    ParseScript = My.Resources.Upgrade2017.Database1297;
					break;
				case 1298:
                    ParseScript = My.Resources.Upgrade2017.Database1298;
					break;
				case 1299:
                    ParseScript = My.Resources.Upgrade2017.Database1299;
					break;
				case 1300:
                    ParseScript = My.Resources.Upgrade2017.Database1300;
					break;
				case 1301:
                    ParseScript = My.Resources.Upgrade2017.Database1301;
					break;
				case 1302:
                    ParseScript = My.Resources.Upgrade2017.Database1302;
					break;
				case 1303:
                    ParseScript = My.Resources.Upgrade2017.Database1303;
					break;
				case 1304:
                    ParseScript = My.Resources.Upgrade2017.Database1304;
					break;
				case 1305:
                    ParseScript = My.Resources.Upgrade2017.Database1305;
					break;
				case 1306:
                    ParseScript = My.Resources.Upgrade2017.Database1306;
					break;
				case 1307:
                    ParseScript = My.Resources.Upgrade2017.Database1307;
					break;
				case 1308:
                    ParseScript = My.Resources.Upgrade2017.Database1308;
					break;
				case 1309:
                    ParseScript = My.Resources.Upgrade2017.Database1309;
					break;
				case 1310:
                    ParseScript = My.Resources.Upgrade2017.Database1310;
					break;
				case 1311:
                    ParseScript = My.Resources.Upgrade2017.Database1311;
					break;
				case 1312:
                    ParseScript = My.Resources.Upgrade2017.Database1312;
					break;
				case 1313:
                    ParseScript = My.Resources.Upgrade2017.Database1313;
					break;
				case 1314:
                    ParseScript = My.Resources.Upgrade2017.Database1314;
					break;
				case 1315:
                    ParseScript = My.Resources.Upgrade2017.Database1315;
					break;
				case 1316:
                    ParseScript = My.Resources.Upgrade2017.Database1316;
					break;
				case 1317:
                    ParseScript = My.Resources.Upgrade2017.Database1317;
					break;
				case 1318:
                    ParseScript = My.Resources.Upgrade2017.Database1318;
					break;
				case 1319:
                    ParseScript = My.Resources.Upgrade2017.Database1319;
					break;
				case 1320:
                    ParseScript = My.Resources.Upgrade2017.Database1320;
					break;
				case 1321:
                    ParseScript = My.Resources.Upgrade2017.Database1321;
					break;
				case 1322:
                    ParseScript = My.Resources.Upgrade2017.Database1322;
					break;
				case 1323:
                    ParseScript = My.Resources.Upgrade2017.Database1323;
					break;
				case 1324:
                    ParseScript = My.Resources.Upgrade2017.Database1324;
					break;
				case 1325:
                    ParseScript = My.Resources.Upgrade2017.Database1325;
					break;
				case 1326:
                    ParseScript = My.Resources.Upgrade2017.Database1326;
					break;
				case 1327:
                    ParseScript = My.Resources.Upgrade2017.Database1327;
					break;
				case 1328:
                    ParseScript = My.Resources.Upgrade2017.Database1328;
					break;
				case 1329:
                    ParseScript = My.Resources.Upgrade2017.Database1329;
					break;
				case 1330:
                    ParseScript = My.Resources.Upgrade2017.Database1330;
					break;
				case 1331:
                    ParseScript = My.Resources.Upgrade2017.Database1331;
					break;
				case 1332:
                    ParseScript = My.Resources.Upgrade2017.Database1332;
					break;
				case 1333:
                    ParseScript = My.Resources.Upgrade2017.Database1333;
					break;
				case 1334:
                    ParseScript = My.Resources.Upgrade2017.Database1334;
					break;
				case 1335:
                    ParseScript = My.Resources.Upgrade2017.Database1335;
					break;
				case 1336:
                    ParseScript = My.Resources.Upgrade2017.Database1336;
					break;
				case 1337:
                    ParseScript = My.Resources.Upgrade2017.Database1337;
					break;
				case 1338:
                    ParseScript = My.Resources.Upgrade2017.Database1338;
					break;
				case 1339:
                    ParseScript = My.Resources.Upgrade2017.Database1339;
					break;
				case 1340:
                    ParseScript = My.Resources.Upgrade2017.Database1340;
					break;
				case 1341:
                    ParseScript = My.Resources.Upgrade2017.Database1341;
					break;
				case 1342:
                    ParseScript = My.Resources.Upgrade2017.Database1342;
					break;
				case 1343:
                    ParseScript = My.Resources.Upgrade2017.Database1343;
					break;
				case 1344:
                    ParseScript = My.Resources.Upgrade2017.Database1344;
					break;
				case 1345:
                    ParseScript = My.Resources.Upgrade2017.Database1345;
					break;
				case 1346:
                    ParseScript = My.Resources.Upgrade2017.Database1346;
					break;
				case 1347:
                    ParseScript = My.Resources.Upgrade2017.Database1347;
					break;
				case 1348:
                    ParseScript = My.Resources.Upgrade2017.Database1348;
					break;
				case 1349:
                    ParseScript = My.Resources.Upgrade2017.Database1349;
					break;
				case 1350:
                    ParseScript = My.Resources.Upgrade2017.Database1350;
					break;
				case 1351:
                    ParseScript = My.Resources.Upgrade2017.Database1351;
					break;
				case 1352:
                    ParseScript = My.Resources.Upgrade2017.Database1352;
					break;
				case 1353:
                    ParseScript = My.Resources.Upgrade2017.Database1353;
					break;
				case 1354:
                    ParseScript = My.Resources.Upgrade2017.Database1354;
					break;
				case 1355:
                    ParseScript = My.Resources.Upgrade2017.Database1355;
					break;
				case 1356:
                    ParseScript = My.Resources.Upgrade2017.Database1356;
					break;
				case 1357:
                    ParseScript = My.Resources.Upgrade2017.Database1357;
					break;
				case 1358:
                    ParseScript = My.Resources.Upgrade2017.Database1358;
					break;
				case 1359:
                    ParseScript = My.Resources.Upgrade2017.Database1359;
					break;
				case 1360:
                    ParseScript = My.Resources.Upgrade2017.Database1360;
					break;
				case 1361:
                    ParseScript = My.Resources.Upgrade2017.Database1361;
					break;
				case 1362:
                    ParseScript = My.Resources.Upgrade2017.Database1362;
					break;
				case 1363:
                    ParseScript = My.Resources.Upgrade2017.Database1363;
					break;
				case 1364:
                    ParseScript = My.Resources.Upgrade2017.Database1364;
					break;
				case 1365:
                    ParseScript = My.Resources.Upgrade2017.Database1365;
					break;
				case 1366:
                    ParseScript = My.Resources.Upgrade2017.Database1366;
					break;
				case 1367:
                    ParseScript = My.Resources.Upgrade2017.Database1367;
					break;
				case 1368:
                    ParseScript = My.Resources.Upgrade2017.Database1368;
					break;
				case 1369:
                    ParseScript = My.Resources.Upgrade2017.Database1369;
					break;
				case 1370:
                    ParseScript = My.Resources.Upgrade2017.Database1370;
					break;
				case 1371:
                    ParseScript = My.Resources.Upgrade2017.Database1371;
					break;
				case 1372:
                    ParseScript = My.Resources.Upgrade2017.Database1372;
					break;
				case 1373:
                    ParseScript = My.Resources.Upgrade2017.Database1373;
					break;
				case 1374:
                    ParseScript = My.Resources.Upgrade2022.Database1374;
					break;
				case 1375:
                    ParseScript = My.Resources.Upgrade2022.Database1375;
					break;
				case 1376:
                    ParseScript = My.Resources.Upgrade2022.Database1376;
					break;
				case 1377:
                    ParseScript = My.Resources.Upgrade2022.Database1377;
					break;
				case 1378:
                    ParseScript = My.Resources.Upgrade2022.Database1378;
					break;
				case 1379:
                    ParseScript = My.Resources.Upgrade2022.Database1379;
					break;
				case 1380:
                    ParseScript = My.Resources.Upgrade2022.Database1380;
					break;
				case 1381:
                    ParseScript = My.Resources.Upgrade2022.Database1381;
					break;
				case 1382:
                    ParseScript = My.Resources.Upgrade2022.Database1382;
					break;
				case 1383:
                    ParseScript = My.Resources.Upgrade2022.Database1383;
					break;
				case 1384:
                    ParseScript = My.Resources.Upgrade2022.Database1384;
					break;
				case 1385:
                    ParseScript = My.Resources.Upgrade2022.Database1385;
					break;
				case 1386:
                    ParseScript = My.Resources.Upgrade2022.Database1386;
					break;
				case 1387:
                    ParseScript = My.Resources.Upgrade2022.Database1387;
					break;
				case 1388:
                    ParseScript = My.Resources.Upgrade2022.Database1388;
					break;
				case 1389:
                    ParseScript = My.Resources.Upgrade2022.Database1389;
					break;
				case 1390:
                    ParseScript = My.Resources.Upgrade2022.Database1390;
					break;
				case 1391:
                    ParseScript = My.Resources.Upgrade2022.Database1391;
					break;
				case 1392:
                    ParseScript = My.Resources.Upgrade2022.Database1392;
					break;
				case 1393:
                    ParseScript = My.Resources.Upgrade2022.Database1393;
					break;
				case 1394:
                    ParseScript = My.Resources.Upgrade2022.Database1394;
					break;
				case 1395:
                    ParseScript = My.Resources.Upgrade2022.Database1395;
					break;
				case 1396:
                    ParseScript = My.Resources.Upgrade2022.Database1396;
					break;
				case 1397:
                    ParseScript = My.Resources.Upgrade2022.Database1397;
					break;
				case 1398:
                    ParseScript = My.Resources.Upgrade2022.Database1398;
					break;
				case 1399:
                    ParseScript = My.Resources.Upgrade2022.Database1399;
					break;
				case 1400:
                    ParseScript = My.Resources.Upgrade2022.Database1400;
					break;
				case 1401:
                    ParseScript = My.Resources.Upgrade2022.Database1401;
					break;
				case 1402:
                    ParseScript = My.Resources.Upgrade2022.Database1402;
					break;
				case 1403:
                    ParseScript = My.Resources.Upgrade2022.Database1403;
					break;
				case 1404:
                    ParseScript = My.Resources.Upgrade2022.Database1404;
					break;
				case 1405:
                    ParseScript = My.Resources.Upgrade2022.Database1405;
					break;
				case 1406:
                    ParseScript = My.Resources.Upgrade2022.Database1406;
					break;
				case 1407:
                    ParseScript = My.Resources.Upgrade2022.Database1407;
					break;
				case 1408:
                    ParseScript = My.Resources.Upgrade2022.Database1408;
					break;
				case 1409:
                    ParseScript = My.Resources.Upgrade2022.Database1409;
					break;
				case 1410:
                    ParseScript = My.Resources.Upgrade2022.Database1410;
					break;
				case 1411:
                    ParseScript = My.Resources.Upgrade2022.Database1411;
					break;
				case 1412:
                    ParseScript = My.Resources.Upgrade2022.Database1412;
					break;
				case 1413:
                    ParseScript = My.Resources.Upgrade2022.Database1413;
					break;
				case 1414:
                    ParseScript = My.Resources.Upgrade2022.Database1414;
					break;
				case 1415:
                    ParseScript = My.Resources.Upgrade2022.Database1415;
					break;
				case 1416:
                    ParseScript = My.Resources.Upgrade2022.Database1416;
					break;
				case 1417:
                    ParseScript = My.Resources.Upgrade2022.Database1417;
					break;
				case 1418:
                    ParseScript = My.Resources.Upgrade2022.Database1418;
					break;
				case 1419:
                    ParseScript = My.Resources.Upgrade2022.Database1419;
					break;
				case 1420:
                    ParseScript = My.Resources.Upgrade2022.Database1420;
					break;
				case 1421:
                    ParseScript = My.Resources.Upgrade2022.Database1421;
					break;
				case 1422:
                    ParseScript = My.Resources.Upgrade2022.Database1422;
					break;
				case 1423:
                    ParseScript = My.Resources.Upgrade2022.Database1423;
					break;
				case 1424:
                    ParseScript = My.Resources.Upgrade2022.Database1424;
					break;
				case 1425:
                    ParseScript = My.Resources.Upgrade2022.Database1425;
					break;
				case 1426:
                    ParseScript = My.Resources.Upgrade2022.Database1426;
					break;
				case 1427:
                    ParseScript = My.Resources.Upgrade2022.Database1427;
					break;
				case 1428:
                    ParseScript = My.Resources.Upgrade2022.Database1428;
					break;
				case 1429:
                    ParseScript = My.Resources.Upgrade2022.Database1429;
					break;
				case 1430:
                    ParseScript = My.Resources.Upgrade2022.Database1430;
					break;
				case 1431:
                    ParseScript = My.Resources.Upgrade2022.Database1431;
					break;
				case 1432:
                    ParseScript = My.Resources.Upgrade2022.Database1432;
					break;
				case 1433:
                    ParseScript = My.Resources.Upgrade2022.Database1433;
					break;
				case 1434:
                    ParseScript = My.Resources.Upgrade2022.Database1434;
					break;
				case 1435:
                    ParseScript = My.Resources.Upgrade2022.Database1435;
					break;
				case 1436:
					ParseScript = My.Resources.Upgrade2022.Database1436;
					break;
				// Third numbering series, starting at 100002. It ends at DatabaseVersionRST, which
				// is the version that NewDB writes into the seventh column of tblVersion.
				case 100002:
                    ParseScript = My.Resources.Upgrade2011.Database100002;
					break;
				case 100003:
                    ParseScript = My.Resources.Upgrade2011.Database100003;
					break;
				case 100004:
                    ParseScript = My.Resources.Upgrade2011.Database100004;
					break;
				case 100005:
                    ParseScript = My.Resources.Upgrade2011.Database100005;
					break;
				case 100006:
                    ParseScript = My.Resources.Upgrade2011.Database100006;
					break;
				case 100007:
                    ParseScript = My.Resources.Upgrade2011.Database100007;
					break;
				case 100008:
                    ParseScript = My.Resources.Upgrade2011.Database100008;
					break;
				case 100009:
                    ParseScript = My.Resources.Upgrade2011.Database100009;
					break;
				case 100010:
                    ParseScript = My.Resources.Upgrade2012.Database100010;
					break;
				case 100011:
                    ParseScript = My.Resources.Upgrade2012.Database100011;
					break;
				case 100012:
                    ParseScript = My.Resources.Upgrade2012.Database100012;
					break;
				case 100013:
                    ParseScript = My.Resources.Upgrade2012.Database100013;
					break;
				case 100014:
                    ParseScript = My.Resources.Upgrade2012.Database100014;
					break;
				case 100015:
                    ParseScript = My.Resources.Upgrade2012.Database100015;
					break;
				case 100016:
                    ParseScript = My.Resources.Upgrade2012.Database100016;
					break;
				case 100017:
                    ParseScript = My.Resources.Upgrade2012.Database100017;
					break;
				case 100018:
                    ParseScript = My.Resources.Upgrade2012.Database100018;
					break;
				case 100019:
                    ParseScript = My.Resources.Upgrade2012.Database100019;
					break;
				case 100020:
                    ParseScript = My.Resources.Upgrade2012.Database100020;
					break;
				case 100021:
                    ParseScript = My.Resources.Upgrade2012.Database100021;
					break;
				case 100022:
                    ParseScript = My.Resources.Upgrade2012.Database100022;
					break;
				case 100023:
                    ParseScript = My.Resources.Upgrade2012.Database100023;
					break;
				case 100030:
                    ParseScript = My.Resources.Upgrade2013.Database100030;
					break;
				case 100031:
                    ParseScript = My.Resources.Upgrade2013.Database100031;
					break;
				case 100032:
                    ParseScript = My.Resources.Upgrade2013.Database100032;
					break;
				case 100033:
                    ParseScript = My.Resources.Upgrade2014.Database100033;
					break;
				case 100034:
                    ParseScript = My.Resources.Upgrade2014.Database100034;
					break;
				case 100035:
                    ParseScript = My.Resources.Upgrade2014.Database100035;
					break;
				case 100036:
                    ParseScript = My.Resources.Upgrade2014.Database100036;
					break;
				case 100037:
                    ParseScript = My.Resources.Upgrade2014.Database100037;
					break;
				case 100038:
                    ParseScript = My.Resources.Upgrade2014.Database100038;
					break;
				case 100039:
                    ParseScript = My.Resources.Upgrade2014.Database100039;
					break;
				case 100040:
                    ParseScript = My.Resources.Upgrade2014.Database100040;
					break;
				case 100060:
                    ParseScript = My.Resources.Upgrade2014.Database100060;
					break;
				case 100061:
                    ParseScript = My.Resources.Upgrade2014.Database100061;
					break;
				case 100062:
                    ParseScript = My.Resources.Upgrade2014.Database100062;
					break;
				case 100063:
                    ParseScript = My.Resources.Upgrade2017.Database100063;
					break;
				case 100080:
                    ParseScript = My.Resources.Upgrade2017.Database100080;
					break;
				// The constant's value, 100081, serves as the case label, matching the
				// Database100081 resource.
				case DatabaseVersionRST:
                    ParseScript = My.Resources.Upgrade2017.Database100081;
					break;
				// Any next step without a case ends the upgrade quietly. At the top of each series
				// this is the normal exit: 83 → 84, 1436 → 1437 and 100081 → 100082 all return
				// here.
				default:
					return;
			}
            // Runs after any column drops chosen in the case, then the loop reads the version
            // again.
            RunScript(ParseScript);
		}
	}
	/// <summary>
	/// Drops one column from a table, removing its default constraint first when there is one.
	/// Table and column names are put into the ALTER TABLE text as given.
	/// </summary>
	private void UpgradeDBVersionDropDefaultColumn(string Table, string Column)
	{
		// syscolumns.cdefault holds the object id of the column's default constraint, or 0 when
		// the column has none.
		var MyCommand = new SqlCommand("SELECT cdefault FROM syscolumns WHERE id = object_id(@SQTable) AND name = @SQColumn", cn);
		MyCommand.Parameters.AddWithValue("@SQTable", Table);
		MyCommand.Parameters.AddWithValue("@SQColumn", Column);
		// ExecuteScalar returns null when the table or column is missing, and Convert.ToInt64
		// turns that into 0. The constraint step is then skipped, and the DROP COLUMN below fails
		// with a SqlException.
		long DefaultID = System.Convert.ToInt64(MyCommand.ExecuteScalar());
		if (DefaultID > 0)
		{
			// OBJECT_NAME resolves the id in the current database. Selecting it from
			// master.sys.objects with DISTINCT just yields that one name.
			var MyCommand2 = new SqlCommand("SELECT DISTINCT OBJECT_NAME(" + System.Convert.ToString(DefaultID) + ") FROM master.sys.objects", cn);
			string DFName = System.Convert.ToString(MyCommand2.ExecuteScalar());
			// The constraint must go first, because a column with a bound default cannot be
			// dropped.
			var MyCommand3 = new SqlCommand("ALTER TABLE " + Table + " DROP CONSTRAINT " + DFName, cn);
			MyCommand3.ExecuteNonQuery();
		}
		// Runs whether or not a default was found.
		var MyCommand4 = new SqlCommand("ALTER TABLE " + Table + " DROP COLUMN " + Column, cn);
		MyCommand4.ExecuteNonQuery();
	}
	//Package Scripts into Singular String or Multiple Strings From Script File Delimited by GO
	private string[] ParseScriptToCommands(string Script)
	{
		// Splits wherever the text "GO" in any case is directly followed by CR LF. The pattern is
		// not tied to the start of a line, and scripts with LF-only line endings are not split at
		// all. A script ending in GO and CR LF gives a trailing empty entry.
		return Regex.Split(Script, @"GO\r\n", RegexOptions.IgnoreCase);
	}
    //Run Database Upgrade Script From Resources
    private void RunScript(string ScriptFromFile)
    {
		// Each piece becomes its own SqlCommand, because ADO.NET cannot run GO, which is a
		// client-side batch separator.
		string[] ParsedCommands = ParseScriptToCommands(ScriptFromFile);
		for (int i=0; i < ParsedCommands.Length; i++)
        {
			string CommandText = ParsedCommands[i];
			// Skips empty pieces, such as the trailing one after a final GO or the single piece
			// produced from an empty script.
			if (Strings.Len(CommandText)>0)
            {
				// Azure SQL Database does not let USE switch databases, and it rejects several
				// server-level database options. This branch replaces USE with a reconnect and
				// skips those option batches.
				if (IsSqlAzure)
                {
					//USE Statements are Iterated to Master or Database or DBO is the Scripts Context
					if (CommandText.ToUpper().Contains("USE [") && CommandText.Split('[')[1].Split(']')[0].ToString().ToLower() != "dbo") 
					{
						// The target is the text between the first "[" and "]" of the batch,
						// lower-cased; "USE [mivezaAcme]" gives "mivezaacme". When the connection
						// is on master and the target is another database, the method reconnects
						// to that database. Targets named dbo are excluded by the check above.
						if (cn.ConnectionString.ToLower().Contains("database=master") & CommandText.Split('[')[1].Split(']')[0].ToString().ToLower() != "master"){
							if (cn.State == ConnectionState.Open) 
							{
								cn.Close();
							}
							// Replaces "Master" with matching case in DBConnectSTR. The test on
							// cn.ConnectionString ignores case, but a DBConnectSTR written with
							// "master" would reconnect to master again.
							string NewConnectSTR = DBConnectSTR.Replace("Master", CommandText.Split('[')[1].Split(']')[0].ToString().ToLower());
							cn.ConnectionString = NewConnectSTR;
							cn.Open();
							this.Database = CommandText.Split('[')[1].Split(']')[0].ToString().ToLower();
							// The USE batch itself is never sent on Azure. Later batches run on
							// the reopened connection.
							continue;
						}
						else if (!cn.ConnectionString.ToLower().Contains("database=master") & CommandText.Split('[')[1].Split(']')[0].ToString().ToLower() == "master") 
						{
							// Going back to master restores the original DBConnectSTR.
							if (cn.State == ConnectionState.Open) 
							{
								cn.Close();
							}
							cn.ConnectionString = DBConnectSTR;
							cn.Open();
							this.Database = "master";
							continue;
						}
						// A USE for the database already connected is dropped without
						// reconnecting.
						continue;
					} 
					else if (CommandText.Contains("sp_fulltext_database") ||
						CommandText.Contains("sp_dbcmptlevel") ||
						CommandText.Contains("sp_dbcmptlevel") ||
						CommandText.Contains("GLOBAL") ||
						CommandText.Contains("DISABLE_BROKER") ||
						CommandText.Contains("DATE_CORRELATION_OPTIMIZATION") ||
						CommandText.Contains("TRUSTWORTHY") ||
						CommandText.Contains("READ_COMMITTED_SNAPSHOT") ||
						CommandText.Contains("RECOVERY ") ||
						CommandText.Contains("PAGE_VERIFY ") ||
						CommandText.Contains("DB_CHAINING ")) {
						// Batches that set server-level or file-level database options are skipped
						// on Azure. The match is on plain text, so any batch containing "GLOBAL"
						// or "RECOVERY " anywhere is skipped too.
						continue;
					}
				}
				// Each batch gets a 1200-second timeout. A failing batch throws, and the batches
				// that follow it are not run.
				var MyParseCommand = new SqlCommand(CommandText, cn);
				MyParseCommand.CommandTimeout = 1200; //20 mins
				MyParseCommand.ExecuteNonQuery();
			}
        }
    }
    /// <summary>
    /// Runs the shared triggers script. An empty resource is skipped.
    /// </summary>
    public void RunScriptTriggers()
    {
        string ParseScript = My.Resources.ProgrammabilityScripts.Triggers;
        if (ParseScript.Length > 0)
        {
            RunScript(ParseScript);
        }
    }
    /// <summary>
    /// Runs the functions script, using the Enterprise variant for the Enterprise edition and the
    /// shared one otherwise.
    /// </summary>
    public void RunScriptFunctions()
    {
        string ParseScript = My.Resources.ProgrammabilityScripts.Functions;
        switch (CurrentPalladiumApplication)
        {
            case PalladiumApplication.Enterprise: //Enterprise
                ParseScript = My.Resources.ProgrammabilityScripts.FunctionsEnterprise;
                break;
        }
        if (ParseScript.Length > 0)
        {
            RunScript(ParseScript);
        }
    }
    /// <summary>
    /// Runs the views script, with the same edition choice as RunScriptFunctions.
    /// </summary>
    public void RunScriptViews()
    {
        string ParseScript = My.Resources.ProgrammabilityScripts.Views;
        switch (CurrentPalladiumApplication)
        {
            case PalladiumApplication.Enterprise: //Enterprise
                ParseScript = My.Resources.ProgrammabilityScripts.ViewsEnterprise;
                break;
        }
        if (ParseScript.Length > 0)
        {
			RunScript(ParseScript);
        }
    }
    /// <summary>
    /// Runs the user-defined types script. Every edition uses the same resource.
    /// </summary>
    public void RunScriptTypes()
    {
        string ParseScript = My.Resources.ProgrammabilityScripts.Types;
        if (ParseScript.Length > 0)
        {
			RunScript(ParseScript);
        }
    }
    /// <summary>
    /// Runs the stored procedures script, using the Enterprise variant for Enterprise.
    /// </summary>
    public void RunScriptSPs()
    {
        string ParseScript = My.Resources.ProgrammabilityScripts.StoredProcedures;
        switch (CurrentPalladiumApplication)
        {
            case PalladiumApplication.Enterprise: //Enterprise
                ParseScript = My.Resources.ProgrammabilityScripts.StoredProceduresEnterprise;
                break;
        }
        if (ParseScript.Length > 0)
        {
			RunScript(ParseScript);
        }
    }
    /// <summary>
    /// Loads all programmability objects in a fixed order: triggers, functions, views, types, then
    /// stored procedures. PremiumPlus uses its own variant of each resource, and every other
    /// edition uses the shared one.
    /// </summary>
    private void RunAdditionalScripts()
    {
        string ParseScript = My.Resources.ProgrammabilityScripts.Triggers;
        switch (CurrentPalladiumApplication)
        {
            case PalladiumApplication.PremiumPlus:
				ParseScript = My.Resources.ProgrammabilityScripts.TriggersPremiumPlus;
                break;
        }
        if (ParseScript.Length > 0)
        {
			RunScript(ParseScript);
        }
		// Functions load after triggers, using the same variant choice.
		ParseScript = My.Resources.ProgrammabilityScripts.Functions;
        switch (CurrentPalladiumApplication)
        {
            case PalladiumApplication.PremiumPlus:
				ParseScript = My.Resources.ProgrammabilityScripts.FunctionsPremiumPlus;
                break;
        }
        if (ParseScript.Length > 0)
        {
			RunScript(ParseScript);
        }

		// Views load after functions.
		ParseScript = My.Resources.ProgrammabilityScripts.Views;
        switch (CurrentPalladiumApplication)
        {
            case PalladiumApplication.PremiumPlus:
				ParseScript = My.Resources.ProgrammabilityScripts.ViewsPremiumPlus;
                break;
        }
        if (ParseScript.Length > 0)
        {
			RunScript(ParseScript);
        }

		// Types load after views, so they are created later than the views and functions above.
		ParseScript = My.Resources.ProgrammabilityScripts.Types;
        switch (CurrentPalladiumApplication)
        {
            case PalladiumApplication.PremiumPlus:
				ParseScript = My.Resources.ProgrammabilityScripts.TypesPremiumPlus;
                break;
        }
        if (ParseScript.Length > 0)
        {
			RunScript(ParseScript);
        }

		// Stored procedures load last, after every other object group.
		ParseScript = My.Resources.ProgrammabilityScripts.StoredProcedures;
        switch (CurrentPalladiumApplication)
        {
            case PalladiumApplication.PremiumPlus:
				ParseScript = My.Resources.ProgrammabilityScripts.StoredProceduresPremiumPlus;
                break;
        }
        if (ParseScript.Length > 0)
        {
			RunScript(ParseScript);
        }
    }
}
}
