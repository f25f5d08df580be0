/*
 * Entity Framework 6 code-first classes map ledger accounts and related tables (account user
 * links, form settings, access-rights nodes, attached files, department balances and per-period
 * figures) to database columns. A model store caches the compiled model on disk.
 * MyDbModelStore.TryLoad deletes the cache file when it is older than the assembly that defines
 * tblAccountSet or was not written today, then loads through the base store, deleting and retrying
 * once if that load throws. Entities reach each other through virtual navigation properties, and
 * tblAccount starts every collection empty. Composite keys take their part order from Column
 * Order, which EF uses when matching keys across relationships.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.ModelConfiguration;
using System.Data.Entity.ModelConfiguration.Configuration;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;

namespace Palladium.Model
{
	public partial class MivezaSampleEnterprise : DbContext
	{
	}
	/// <summary>
	/// A DbConfiguration subclass that EF6 can discover in the context's assembly; the constructor
	/// shown registers no services, so EF defaults apply.
	/// </summary>
	public class MyDbConfiguration : DbConfiguration
	{
		public MyDbConfiguration()
		{
		}

		/// <summary>
		/// Builds the roaming AppData path with a "\Palladium" subfolder and creates the folder if
		/// needed, so callers get a directory that exists, e.g. "...\AppData\Roaming" becomes
		/// "...\AppData\Roaming\Palladium". The literal backslash ties the result to Windows path
		/// separators.
		/// </summary>
		private string GetCommonPath()
		{
			var commonPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			commonPath += "\\Palladium";
			if (!Directory.Exists(commonPath))
			{
				Directory.CreateDirectory(commonPath);
			}
			return commonPath;
		}
	}
	/// <summary>
	/// Extends EF's DefaultDbModelStore, which keeps the compiled model as a file in the given
	/// directory, one file per context type; this class only adds rules for when that file is
	/// thrown away.
	/// </summary>
	public class MyDbModelStore : DefaultDbModelStore
	{
		public MyDbModelStore(string location)
			: base(location)
		{
		}

		public override DbCompiledModel TryLoad(Type contextType)
		{
			// The base store's path for this context's cached model file; the checks below and the
			// retry delete exactly this file.
			var filePath = GetFilePath(contextType);
			if (File.Exists(filePath))
			{
				// Failures while reading timestamps or deleting, such as a locked file, are
				// swallowed, so a stale file may survive and still be handed to the base load
				// below.
				try
				{
					DateTime lastWriteTimeUtc = File.GetLastWriteTimeUtc(filePath);
					// The cache is stale if the assembly defining tblAccountSet was written after
					// the cache file, or if the file's UTC write date is not the current local
					// date. A file written on an earlier day is therefore removed even when the
					// assembly has not changed.
					if (File.GetLastWriteTimeUtc(typeof(tblAccountSet).Assembly.Location) > lastWriteTimeUtc || lastWriteTimeUtc.Date != DateTime.Now.Date)
					{
						File.Delete(filePath);
					}
				}
				catch
				{
				}
			}
			// If the base store throws while reading the file, for example because it is corrupt
			// or no longer matches the model, the file is deleted and the load runs again.
			try
			{
				return base.TryLoad(contextType);
			}
			catch (Exception)
			{
				File.Delete(filePath);
				// After the delete the base store has no file to read. This second call is not
				// guarded, so an exception here reaches the caller.
				return base.TryLoad(contextType);
			}
		}
	}
	/// <summary>
	/// Each row links one GL number to one user name. The two columns make up the whole key, so the
	/// same pair cannot be stored twice, and intGLNumber has the same 30-character length as
	/// tblAccount's key.
	/// </summary>
	[Table("tblAccountsSec")]
	public class tblAccountsSec
	{
		[Key]
		[Column(Order = 0)]
		[StringLength(30)]
		public string intGLNumber
		{
			get;
			set;
		}

		[Key]
		[Column(Order = 1)]
		[StringLength(20)]
		public string strUserName
		{
			get;
			set;
		}

		public tblAccountsSec()
		{
		}
	}
	/// <summary>
	/// Each of the five columns is part of the key, including the bool. Changing any value
	/// therefore means a different row, and EF will not let a tracked entity change a key property;
	/// a remove and a new insert is needed instead.
	/// </summary>
	[Table("tblFormsPTBL")]
	public class tblFormsPTBL
	{
		[Key]
		[Column(Order = 0)]
		[StringLength(255)]
		public string strUser
		{
			get;
			set;
		}

		[Key]
		[Column(Order = 1)]
		[StringLength(255)]
		public string strLocation
		{
			get;
			set;
		}

		[Key]
		[Column(Order = 2)]
		[StringLength(255)]
		public string strDescription
		{
			get;
			set;
		}

		/// <summary>
		/// A bool key part lets the same user, location, description and machine appear twice, once
		/// with true and once with false.
		/// </summary>
		[Key]
		[Column(Order = 3)]
		public bool bitUseDefault
		{
			get;
			set;
		}

		[Key]
		[Column(Order = 4)]
		[StringLength(255)]
		public string strMachine
		{
			get;
			set;
		}

		public tblFormsPTBL()
		{
		}
	}
	/// <summary>
	/// Holds a file name and a signature name. It has no Key attribute and no property that EF's Id
	/// naming convention would pick as a key.
	/// </summary>
	public class SignatureFiles
	{
		public string SignFileName
		{
			get;
			set;
		}

		public string SignatureName
		{
			get;
			set;
		}
	}
	/// <summary>
	/// name is required and capped at 128 characters. definition holds the raw bytes and version is
	/// nullable.
	/// </summary>
	public class sysdiagram
	{
		[Required]
		[StringLength(128)]
		public string name
		{
			get;
			set;
		}

		public int principal_id
		{
			get;
			set;
		}

		/// <summary>
		/// A single int key with no DatabaseGenerated attribute is treated by EF convention as an
		/// identity column, so inserts leave diagram_id for the database to fill.
		/// </summary>
		[Key]
		public int diagram_id
		{
			get;
			set;
		}

		public int? version
		{
			get;
			set;
		}

		public byte[] definition
		{
			get;
			set;
		}
	}
	/// <summary>
	/// Rows form a tree of nodes keyed by string ids. The parent is held as a plain string with no
	/// navigation property, and intLevel and intDisplayOrder are ordinary ints.
	/// </summary>
	[Table("tblAccessRightsMaster")]
	public class tblAccessRightsMaster
	{
		[Key]
		public int intId
		{
			get;
			set;
		}

		[Required]
		[StringLength(100)]
		public string strNodeId
		{
			get;
			set;
		}

		/// <summary>
		/// Optional, so a node may have no parent id at all.
		/// </summary>
		[StringLength(100)]
		public string strNodeParentId
		{
			get;
			set;
		}

		[Required]
		[StringLength(200)]
		public string strLabel
		{
			get;
			set;
		}

		[StringLength(1000)]
		public string strDescription
		{
			get;
			set;
		}

		public int intLevel
		{
			get;
			set;
		}

		[Required]
		[StringLength(100)]
		public string strGroup
		{
			get;
			set;
		}

		[Required]
		[StringLength(50)]
		public string strTabName
		{
			get;
			set;
		}

		public int intDisplayOrder
		{
			get;
			set;
		}
	}
	/// <summary>
	/// Central ledger account with no Table attribute, so its table name comes from convention or
	/// context configuration. Balances come in plain and F-suffixed money pairs, many bool flags
	/// sit beside them, and collections link dependent tables back to it.
	/// </summary>
	public class tblAccount
	{
		/// <summary>
		/// A string key of up to 30 characters despite the int prefix. Every dependent key part
		/// shown that carries a GL number uses the same length.
		/// </summary>
		[Key]
		[StringLength(30)]
		public string intGLNumber
		{
			get;
			set;
		}

		/// <summary>
		/// Required with no StringLength, so by EF6 convention it maps to a max-length string
		/// column.
		/// </summary>
		[Required]
		public string strDesc
		{
			get;
			set;
		}

		public int intAccType
		{
			get;
			set;
		}

		public int intGroupCode
		{
			get;
			set;
		}

		public int intAccClass
		{
			get;
			set;
		}

		public bool bitInactive
		{
			get;
			set;
		}

		/// <summary>
		/// SQL Server money keeps four decimal places, so a decimal with more fractional digits
		/// loses precision when stored.
		/// </summary>
		[Column(TypeName = "money")]
		public decimal decOpenBalance
		{
			get;
			set;
		}

		[Column(TypeName = "money")]
		public decimal decBalance
		{
			get;
			set;
		}

		[Column(TypeName = "money")]
		public decimal decLYOpenBalance
		{
			get;
			set;
		}

		[Column(TypeName = "money")]
		public decimal decLYEndBalance
		{
			get;
			set;
		}

		public bool bitBank
		{
			get;
			set;
		}

		public bool bitRecon
		{
			get;
			set;
		}

		public bool bitInventory
		{
			get;
			set;
		}

		public bool bitBudget
		{
			get;
			set;
		}

		public bool bitUsed
		{
			get;
			set;
		}

		public bool bitUsedLY
		{
			get;
			set;
		}

		public bool bitLinkREarnings
		{
			get;
			set;
		}

		public bool bitLinkCEarnings
		{
			get;
			set;
		}

		public bool bitLinkAP
		{
			get;
			set;
		}

		public bool bitLinkPurDisc
		{
			get;
			set;
		}

		public bool bitLinkAR
		{
			get;
			set;
		}

		public bool bitLinkSalesDisc
		{
			get;
			set;
		}

		public bool bitLinkAssCosts
		{
			get;
			set;
		}

		public bool bitLinkAdjWriteOff
		{
			get;
			set;
		}

		public bool bitIsLinkedAccount
		{
			get;
			set;
		}

		public bool bitDefBank
		{
			get;
			set;
		}

		public bool bitLinkDeposit
		{
			get;
			set;
		}

		public bool bitLinkPrePay
		{
			get;
			set;
		}

		/// <summary>
		/// All six strField columns are Required. EF6 validates data annotations on SaveChanges,
		/// and RequiredAttribute rejects null and, by default, empty strings, so a new account must
		/// set each one to non-empty text.
		/// </summary>
		[Required]
		[StringLength(100)]
		public string strField1
		{
			get;
			set;
		}

		[Required]
		[StringLength(100)]
		public string strField2
		{
			get;
			set;
		}

		[Required]
		[StringLength(100)]
		public string strField3
		{
			get;
			set;
		}

		[Required]
		[StringLength(100)]
		public string strField4
		{
			get;
			set;
		}

		[Required]
		[StringLength(100)]
		public string strField5
		{
			get;
			set;
		}

		[Required]
		[StringLength(100)]
		public string strField6
		{
			get;
			set;
		}

		public bool bitLinkExc
		{
			get;
			set;
		}

		public bool bitAllowCenters
		{
			get;
			set;
		}

		public long intCheqNumber
		{
			get;
			set;
		}

		/// <summary>
		/// A required code of at most three characters.
		/// </summary>
		[Required]
		[StringLength(3)]
		public string strCurrency
		{
			get;
			set;
		}

		/// <summary>
		/// F-suffixed balances repeat the four plain balance columns as a second set of money
		/// values.
		/// </summary>
		[Column(TypeName = "money")]
		public decimal decOpenBalanceF
		{
			get;
			set;
		}

		[Column(TypeName = "money")]
		public decimal decBalanceF
		{
			get;
			set;
		}

		[Column(TypeName = "money")]
		public decimal decLYOpenBalanceF
		{
			get;
			set;
		}

		[Column(TypeName = "money")]
		public decimal decLYEndBalanceF
		{
			get;
			set;
		}

		public bool bitLinkGRV
		{
			get;
			set;
		}

		public bool bitLinkAddCost
		{
			get;
			set;
		}

		public bool bitLinkDelAdvice
		{
			get;
			set;
		}

		public bool bitLinkWIP
		{
			get;
			set;
		}

		public bool bitLinkManStandardCost
		{
			get;
			set;
		}

		public bool bitLinkWorkshopWIP
		{
			get;
			set;
		}

		public bool bitLinkGoodsInTransit
		{
			get;
			set;
		}

		/// <summary>
		/// Virtual navigation properties let EF6 create lazy-loading proxies when the context
		/// allows it; otherwise they fill only through Include or explicit loading.
		/// </summary>
		public virtual ICollection<tblAccountF> tblAccountFs
		{
			get;
			set;
		}

		public virtual tblCurrency tblCurrency
		{
			get;
			set;
		}

		public virtual ICollection<tblAccountsDept> tblAccountsDepts
		{
			get;
			set;
		}

		public virtual ICollection<tblAccountsSL> tblAccountsSLs
		{
			get;
			set;
		}

		public virtual tblAcctBudget tblAcctBudget
		{
			get;
			set;
		}

		public virtual tblBankRecAcct tblBankRecAcct
		{
			get;
			set;
		}

		public virtual ICollection<tblDeposit> tblDeposits
		{
			get;
			set;
		}

		public virtual ICollection<tblDepositsA> tblDepositsAs
		{
			get;
			set;
		}

		public virtual ICollection<tblJournalEnt> tblJournalEnts
		{
			get;
			set;
		}

		public virtual ICollection<tblJournalEntLY> tblJournalEntLies
		{
			get;
			set;
		}

		public virtual ICollection<tblJournalEntryDocCBDT> tblJournalEntryDocCBDTs
		{
			get;
			set;
		}

		public virtual ICollection<tblJournalEntryDocCBREDT> tblJournalEntryDocCBREDTs
		{
			get;
			set;
		}

		public virtual ICollection<tblJournalEntryDocDT> tblJournalEntryDocDTs
		{
			get;
			set;
		}

		public virtual ICollection<tblJournalEntryDocREDT> tblJournalEntryDocREDTs
		{
			get;
			set;
		}

		public virtual ICollection<tblManBOMCompOverhead> tblManBOMCompOverheads
		{
			get;
			set;
		}

		public virtual ICollection<tblManJobCompOverhead> tblManJobCompOverheads
		{
			get;
			set;
		}

		public virtual ICollection<tblManLabour> tblManLabours
		{
			get;
			set;
		}

		public virtual ICollection<tblManMachinery> tblManMachineries
		{
			get;
			set;
		}

		public virtual ICollection<tblManWIPCompOverhead> tblManWIPCompOverheads
		{
			get;
			set;
		}

		/// <summary>
		/// Six collections of the same type, and below two of tblTaxDef, mean several separate
		/// relationships point at this account. Which foreign key feeds which numbered collection
		/// is not set in this class.
		/// </summary>
		public virtual ICollection<tblPOSDr> tblPOSDrs
		{
			get;
			set;
		}

		public virtual ICollection<tblPOSDr> tblPOSDrs1
		{
			get;
			set;
		}

		public virtual ICollection<tblPOSDr> tblPOSDrs2
		{
			get;
			set;
		}

		public virtual ICollection<tblPOSDr> tblPOSDrs3
		{
			get;
			set;
		}

		public virtual ICollection<tblPOSDr> tblPOSDrs4
		{
			get;
			set;
		}

		public virtual ICollection<tblPOSDr> tblPOSDrs5
		{
			get;
			set;
		}

		public virtual ICollection<tblPOSDrsSplitPmt> tblPOSDrsSplitPmts
		{
			get;
			set;
		}

		public virtual ICollection<tblTaxDef> tblTaxDefs
		{
			get;
			set;
		}

		public virtual ICollection<tblTaxDef> tblTaxDefs1
		{
			get;
			set;
		}

		public virtual ICollection<tblVendor> tblVendors
		{
			get;
			set;
		}

		public virtual ICollection<tblUser> tblUsers
		{
			get;
			set;
		}

		/// <summary>
		/// Every collection starts as an empty HashSet, so code can add dependents to a new account
		/// without null checks before anything is loaded.
		/// </summary>
		public tblAccount()
		{
			tblAccountFs = new HashSet<tblAccountF>();
			tblAccountsDepts = new HashSet<tblAccountsDept>();
			tblAccountsSLs = new HashSet<tblAccountsSL>();
			tblDeposits = new HashSet<tblDeposit>();
			tblDepositsAs = new HashSet<tblDepositsA>();
			tblJournalEnts = new HashSet<tblJournalEnt>();
			tblJournalEntLies = new HashSet<tblJournalEntLY>();
			tblJournalEntryDocCBDTs = new HashSet<tblJournalEntryDocCBDT>();
			tblJournalEntryDocCBREDTs = new HashSet<tblJournalEntryDocCBREDT>();
			tblJournalEntryDocDTs = new HashSet<tblJournalEntryDocDT>();
			tblJournalEntryDocREDTs = new HashSet<tblJournalEntryDocREDT>();
			tblManBOMCompOverheads = new HashSet<tblManBOMCompOverhead>();
			tblManJobCompOverheads = new HashSet<tblManJobCompOverhead>();
			tblManLabours = new HashSet<tblManLabour>();
			tblManMachineries = new HashSet<tblManMachinery>();
			tblManWIPCompOverheads = new HashSet<tblManWIPCompOverhead>();
			tblPOSDrs = new HashSet<tblPOSDr>();
			tblPOSDrs1 = new HashSet<tblPOSDr>();
			tblPOSDrs2 = new HashSet<tblPOSDr>();
			tblPOSDrs3 = new HashSet<tblPOSDr>();
			tblPOSDrs4 = new HashSet<tblPOSDr>();
			tblPOSDrs5 = new HashSet<tblPOSDr>();
			tblPOSDrsSplitPmts = new HashSet<tblPOSDrsSplitPmt>();
			tblTaxDefs = new HashSet<tblTaxDef>();
			tblTaxDefs1 = new HashSet<tblTaxDef>();
			tblVendors = new HashSet<tblVendor>();
			tblUsers = new HashSet<tblUser>();
		}
	}
	/// <summary>
	/// A file attached to an account, keyed by GL number plus a file name of up to 400 characters,
	/// with size, type, user and modified date stored beside it.
	/// </summary>
	[Table("tblAccountF")]
	public class tblAccountF
	{
		[Key]
		[Column(Order = 0)]
		[StringLength(30)]
		public string intGLNumber
		{
			get;
			set;
		}

		[Key]
		[Column(Order = 1)]
		[StringLength(400)]
		public string strFileName
		{
			get;
			set;
		}

		public DateTime dteModified
		{
			get;
			set;
		}

		[Required]
		[StringLength(500)]
		public string strType
		{
			get;
			set;
		}

		public long intSize
		{
			get;
			set;
		}

		[Required]
		[StringLength(20)]
		public string strUserName
		{
			get;
			set;
		}

		public bool bitEnc
		{
			get;
			set;
		}

		/// <summary>
		/// The bytes are a scalar column of SQL Server's image type, so every query that
		/// materialises tblAccountF rows also reads the whole file contents.
		/// </summary>
		[Column(TypeName = "image")]
		[Required]
		public byte[] imgFile
		{
			get;
			set;
		}

		public virtual tblAccount tblAccount
		{
			get;
			set;
		}
	}
	/// <summary>
	/// A per-department slice of an account, keyed by GL number and department, with the same plain
	/// and F-suffixed balance columns as tblAccount.
	/// </summary>
	[Table("tblAccountsDept")]
	public class tblAccountsDept
	{
		[Key]
		[Column(Order = 0)]
		[StringLength(30)]
		public string intGLNumber
		{
			get;
			set;
		}

		/// <summary>
		/// With DatabaseGeneratedOption.None the caller must set intDept; the database does not
		/// assign it.
		/// </summary>
		[Key]
		[Column(Order = 1)]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		public int intDept
		{
			get;
			set;
		}

		[Required]
		[StringLength(20)]
		public string strAcctDept
		{
			get;
			set;
		}

		[Column(TypeName = "money")]
		public decimal decOpenBalance
		{
			get;
			set;
		}

		[Column(TypeName = "money")]
		public decimal decBalance
		{
			get;
			set;
		}

		[Column(TypeName = "money")]
		public decimal decLYOpenBalance
		{
			get;
			set;
		}

		[Column(TypeName = "money")]
		public decimal decLYEndBalance
		{
			get;
			set;
		}

		public bool bitBudget
		{
			get;
			set;
		}

		public bool bitUsed
		{
			get;
			set;
		}

		public bool bitUsedLY
		{
			get;
			set;
		}

		[Column(TypeName = "money")]
		public decimal decOpenBalanceF
		{
			get;
			set;
		}

		[Column(TypeName = "money")]
		public decimal decBalanceF
		{
			get;
			set;
		}

		[Column(TypeName = "money")]
		public decimal decLYOpenBalanceF
		{
			get;
			set;
		}

		[Column(TypeName = "money")]
		public decimal decLYEndBalanceF
		{
			get;
			set;
		}

		public virtual tblAccount tblAccount
		{
			get;
			set;
		}

		public virtual tblDepartment tblDepartment
		{
			get;
			set;
		}

		/// <summary>
		/// A single reference rather than a collection: tblAccountsDeptB has the same two-part key,
		/// so each department row matches at most one tblAccountsDeptB row.
		/// </summary>
		public virtual tblAccountsDeptB tblAccountsDeptB
		{
			get;
			set;
		}
	}
	/// <summary>
	/// Twelve period amounts for one account and department, sharing tblAccountsDept's key and
	/// pointing back to it.
	/// </summary>
	[Table("tblAccountsDeptB")]
	public class tblAccountsDeptB
	{
		[Key]
		[Column(Order = 0)]
		[StringLength(30)]
		public string intGLNumber
		{
			get;
			set;
		}

		[Key]
		[Column(Order = 1)]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		public int intDept
		{
			get;
			set;
		}

		/// <summary>
		/// One fixed column per period, so period 3 is read from decPeriod3. There is no array to
		/// index and no slot after decPeriod12.
		/// </summary>
		[Column(TypeName = "money")]
		public decimal decPeriod1
		{
			get;
			set;
		}

		[Column(TypeName = "money")]
		public decimal decPeriod2
		{
			get;
			set;
		}

		[Column(TypeName = "money")]
		public decimal decPeriod3
		{
			get;
			set;
		}

		[Column(TypeName = "money")]
		public decimal decPeriod4
		{
			get;
			set;
		}

		[Column(TypeName = "money")]
		public decimal decPeriod5
		{
			get;
			set;
		}

		[Column(TypeName = "money")]
		public decimal decPeriod6
		{
			get;
			set;
		}

		[Column(TypeName = "money")]
		public decimal decPeriod7
		{
			get;
			set;
		}

		[Column(TypeName = "money")]
		public decimal decPeriod8
		{
			get;
			set;
		}

		[Column(TypeName = "money")]
		public decimal decPeriod9
		{
			get;
			set;
		}

		[Column(TypeName = "money")]
		public decimal decPeriod10
		{
			get;
			set;
		}

		[Column(TypeName = "money")]
		public decimal decPeriod11
		{
			get;
			set;
		}

		[Column(TypeName = "money")]
		public decimal decPeriod12
		{
			get;
			set;
		}

		public virtual tblAccountsDept tblAccountsDept
		{
			get;
			set;
		}
	}
	/// <summary>
	/// Same key and twelve period columns as tblAccountsDeptB, but its navigation leads to
	/// tblAccountsDeptLY instead of tblAccountsDept.
	/// </summary>
	[Table("tblAccountsDeptBLY")]
	public class tblAccountsDeptBLY
	{
		[Key]
		[Column(Order = 0)]
		[StringLength(30)]
		public string intGLNumber
		{
			get;
			set;
		}

		[Key]
		[Column(Order = 1)]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		public int intDept
		{
			get;
			set;
		}

		[Column(TypeName = "money")]
		public decimal decPeriod1
		{
			get;
			set;
		}

		[Column(TypeName = "money")]
		public decimal decPeriod2
		{
			get;
			set;
		}

		[Column(TypeName = "money")]
		public decimal decPeriod3
		{
			get;
			set;
		}

		[Column(TypeName = "money")]
		public decimal decPeriod4
		{
			get;
			set;
		}

		[Column(TypeName = "money")]
		public decimal decPeriod5
		{
			get;
			set;
		}

		[Column(TypeName = "money")]
		public decimal decPeriod6
		{
			get;
			set;
		}

		[Column(TypeName = "money")]
		public decimal decPeriod7
		{
			get;
			set;
		}

		[Column(TypeName = "money")]
		public decimal decPeriod8
		{
			get;
			set;
		}

		[Column(TypeName = "money")]
		public decimal decPeriod9
		{
			get;
			set;
		}

		[Column(TypeName = "money")]
		public decimal decPeriod10
		{
			get;
			set;
		}

		[Column(TypeName = "money")]
		public decimal decPeriod11
		{
			get;
			set;
		}

		[Column(TypeName = "money")]
		public decimal decPeriod12
		{
			get;
			set;
		}

		/// <summary>
		/// This reference follows the same shared two-part key to tblAccountsDeptLY, so each row
		/// here matches at most one row there.
		/// </summary>
		public virtual tblAccountsDeptLY tblAccountsDeptLY
		{
			get;
			set;
		}
	}
}
