/*
 * Rebuilds the utility table for one import category, chosen by a number from 0 to 22, inside one
 * TransactionScope so that deleting the old rows and inserting the new ones commit together or not
 * at all. The source rows arrive in helperEntity.myDataSetH. When IsEvolution is true they are
 * copied from FetchEvolutionDataSet and sent to the server in a single table-valued stored
 * procedure call. Otherwise they are fetched with FetchPastelData and inserted one row at a time
 * through InsertDataOfUtilityTable. helperEntity carries the dataset, the per-category flags, the
 * progress text and any error message in both directions, and it is the only result the caller
 * gets back.
 */
namespace Palladium.BusinessService.ControlPanel
{
    using System;
    using System.Windows;
    using Palladium.Entities.ControlPanel;
    using System.Linq;
    using System.Data.SqlClient;
    using Palladium.Common.Shared;
    using System.Transactions;
    using System.Data;

    #region DataImporterPastelConvWizardService

    /// <summary>
    /// This class is used to perform the database related operations.
    /// </summary>
    /// <remarks>Date Created : (29-Aug-2015)</remarks>
    public partial class DataImporterPastelConvWizardService : BaseService
    {
        /// <summary>
        /// Returns the same helperEntity it was given and does not rethrow errors raised inside the
        /// scope; they come back through ExceptionMsg. intChkNo picks the category, and the same
        /// number goes to the delete procedure and to the insert, so both act on one category. On
        /// the Evolution path a number outside 0 to 22 matches no insert case, so only the delete
        /// runs before the scope completes. On the other path the per-row loop still runs with that
        /// number.
        /// </summary>
        public DataImporterPastelConvWizardHelperEntity SaveDataOfUtilityTable(DataImporterPastelConvWizardHelperEntity helperEntity, int intChkNo)
        {
            //Purpose          : This function is used to insert the data of the selected category into its utility table.


            using (var committedTransaction = new TransactionScope())
            {

                // Everything after the scope opens sits in this try. Any exception that escapes
                // the inner handlers ends here with ExceptionMsg set and the scope disposed
                // without Complete, so the delete below is rolled back together with any other
                // work enlisted in the ambient transaction.
                try
                {
                    // The delete runs first, before any data is fetched or counted, so the insert
                    // stage always follows a delete for the same category number. If the scope is
                    // later left without Complete, this delete is undone as well.
                    this._dBContext.ProcedureName = "DeleteDataOfUtilityTable";
                    this._dBContext.CreateParameters();
                    // The name is given without a leading @. The same category number is sent
                    // again later to the insert procedure as its intChkNo argument.
                    this._dBContext.AddParameters("intChkNo", intChkNo);
                    // The command text comes from GetExecuteSqlCommand and the arguments from the
                    // context's Parameters collection as an array, so the procedure name and
                    // parameter set just above must be in place before this call.
                    this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                    // A Save follows every ExecuteWithStoreProcedure in this method, here and in
                    // each insert case below.
                    this._dBContext.Save();


                    // IsEvolution decides the source for the rest of the method. True reuses a
                    // dataset already held on helperEntity and inserts it through one table-valued
                    // call. False fetches with FetchPastelData and inserts row by row. The same
                    // flag is tested again before the insert stage.
                    if (helperEntity.IsEvolution == true)
                    {
                        // The dataset is replaced only when FetchEvolutionDataSet is non-null.
                        // Otherwise myDataSetH keeps whatever the entity already held, and that
                        // dataset is the one counted and inserted below.
                        if (helperEntity.FetchEvolutionDataSet != null)
                            helperEntity.myDataSetH = helperEntity.FetchEvolutionDataSet;
                        // When IsConnectionLost is already set, no insert is attempted. The
                        // category flags up to this one are cleared, and the method returns before
                        // the status labels or the row count are touched.
                        if (helperEntity.IsConnectionLost == true)
                        {
                            // The bound is inclusive, so every category from 0 through intChkNo is
                            // cleared. Example: intChkNo 3 runs k = 0, 1, 2, 3 and sets
                            // IsLedgerMaster, IsFinancialCategories, IsTaxParameters and
                            // IsTaxDescription to false, leaving categories 4 to 22 as they were.
                            // Above 22 the extra k values match no case, and a negative number
                            // never enters the loop.
                            for (int k = 0; k <= intChkNo; k++)
                            {
                                // The number-to-category mapping here matches the status labels
                                // and the insert cases below. Adding or reordering a category
                                // means changing all three switches together.
                                switch (k)
                                {
                                    // Category 0 is the ledger master. Because k always starts at
                                    // 0, its flag is cleared on every lost-connection return,
                                    // whatever intChkNo is.
                                    case 0:
                                        helperEntity.IsLedgerMaster = false;
                                        break;
                                    case 1:
                                        helperEntity.IsFinancialCategories = false;
                                        break;
                                    case 2:
                                        helperEntity.IsTaxParameters = false;
                                        break;
                                    case 3:
                                        helperEntity.IsTaxDescription = false;
                                        break;
                                    case 4:
                                        helperEntity.IsCustomerMaster = false;
                                        break;
                                    case 5:
                                        helperEntity.IsCustomerCategories = false;
                                        break;
                                    // Delivery addresses sit at 6, between customer categories at
                                    // 5 and salesman master at 7, the same position they hold in
                                    // the label switch and the insert cases.
                                    case 6:
                                        helperEntity.IsDeliveryAddresses = false;
                                        break;
                                    case 7:
                                        helperEntity.IsSalesmanMaster = false;
                                        break;
                                    case 8:
                                        helperEntity.IsSupplierMaster = false;
                                        break;
                                    case 9:
                                        helperEntity.IsSupplierCategories = false;
                                        break;
                                    case 10:
                                        helperEntity.IsInventory = false;
                                        break;
                                    case 11:
                                        helperEntity.IsInventoryCategories = false;
                                        break;
                                    case 12:
                                        helperEntity.IsInventoryGroups = false;
                                        break;
                                    case 13:
                                        helperEntity.IsMultiStores = false;
                                        break;
                                    case 14:
                                        helperEntity.IsCurrencyFiles = false;
                                        break;
                                    case 15:
                                        helperEntity.IsLedgerParameters = false;
                                        break;
                                    case 16:
                                        helperEntity.IsMultiStoreTransactions = false;
                                        break;
                                    case 17:
                                        helperEntity.IsCashBookCurrency = false;
                                        break;
                                    case 18:
                                        helperEntity.IsProjects = false;
                                        break;
                                    case 19:
                                        helperEntity.IsHistoryHeader = false;
                                        break;
                                    case 20:
                                        helperEntity.IsHistoryLines = false;
                                        break;
                                    case 21:
                                        helperEntity.IsLedgerTransactions = false;
                                        break;
                                    // Open items at 22 is the highest number handled, so only an
                                    // intChkNo of 22 or more clears every flag in this switch.
                                    case 22:
                                        helperEntity.IsOpenItems = false;
                                        break;
                                }

                            }
                            // Disposing the scope without calling Complete aborts the ambient
                            // transaction, so the delete at the top is rolled back if the
                            // context's connection enlisted in it. The enclosing using block
                            // disposes the scope again on the way out.
                            committedTransaction.Dispose();
                            // Returns with myDataSetH still set, possibly to the
                            // FetchEvolutionDataSet copied above. Status and ProgressBarStatus
                            // keep whatever an earlier call left, and ExceptionMsg is not written
                            // on this path.
                            return helperEntity;
                        }
                    }
                    else
                    {
                        // This inner try keeps a failed fetch away from the outer catch, so the
                        // delete stands and the method goes on to the status labels.
                        try
                        {
                            // The first argument is the category number plus 100, so category 4
                            // passes 104 and category 22 passes 122. Both dates go in as
                            // default(DateTime), which is DateTime.MinValue, the last argument as
                            // 0, and helperEntity itself is passed along.
                            helperEntity.myDataSetH = FetchPastelData(intChkNo + 100, false, helperEntity, default(DateTime), default(DateTime), default(Int64));
                        }
                        catch (Exception)
                        {

                            // The exception object is dropped and only the flag records the
                            // failure. myDataSetH keeps its earlier value. If that is null, the
                            // Tables[0] read after the label switch throws, and the outer catch
                            // stores that message and rolls back. Within this method only the
                            // Evolution branch reads this flag.
                            helperEntity.IsConnectionLost = true;
                        }
                    }

                    // Sets two labels for the category: ProgressBarStatus with a Fetching prefix
                    // and Status with an Importing prefix. Status is reused below to build the
                    // progress text on both insert paths. A number without a case leaves both
                    // labels as an earlier call set them.
                    switch (intChkNo)
                    {
                        case 0:
                            // This Fetching text is replaced later once the row count is known.
                            // The Evolution path always overwrites it. The row-by-row path
                            // overwrites it only when there is at least one row, so with an empty
                            // table the Fetching text is what remains.
                            helperEntity.ProgressBarStatus = "Fetching Ledger Master";
                            helperEntity.Status = "Importing Ledger Master";
                            break;
                        case 1:
                            helperEntity.ProgressBarStatus = "Fetching Financial Categories";
                            helperEntity.Status = "Importing Financial Categories";
                            break;
                        case 2:
                            helperEntity.ProgressBarStatus = "Fetching Tax Parameters";
                            helperEntity.Status = "Importing Tax Parameters";
                            break;
                        case 3:
                            helperEntity.ProgressBarStatus = "Fetching Tax Description";
                            helperEntity.Status = "Importing Tax Description";
                            break;
                        case 4:
                            // Categories 4 and 5 build their labels from
                            // SystemVariables.PL_NameCustomer instead of a fixed word. If it held
                            // "Client", this case would set Status to "Importing Client Master".
                            helperEntity.ProgressBarStatus = "Fetching " + SystemVariables.PL_NameCustomer + " Master";
                            helperEntity.Status = "Importing " + SystemVariables.PL_NameCustomer + " Master";
                            break;
                        case 5:
                            helperEntity.ProgressBarStatus = "Fetching " + SystemVariables.PL_NameCustomer + " Categories";
                            helperEntity.Status = "Importing " + SystemVariables.PL_NameCustomer + " Categories";
                            break;
                        case 6:
                            helperEntity.ProgressBarStatus = "Fetching Delivery Addresses";
                            helperEntity.Status = "Importing Delivery Addresses";
                            break;
                        case 7:
                            helperEntity.ProgressBarStatus = "Fetching Salesman Master";
                            helperEntity.Status = "Importing Salesman Master";
                            break;
                        case 8:
                            helperEntity.ProgressBarStatus = "Fetching Supplier Master";
                            helperEntity.Status = "Importing Supplier Master";
                            break;
                        case 9:
                            helperEntity.ProgressBarStatus = "Fetching Supplier Categories";
                            helperEntity.Status = "Importing Supplier Categories";
                            break;
                        case 10:
                            helperEntity.ProgressBarStatus = "Fetching Inventory";
                            helperEntity.Status = "Importing Inventory";
                            break;
                        case 11:
                            helperEntity.ProgressBarStatus = "Fetching Inventory Category";
                            helperEntity.Status = "Importing Inventory Category";
                            break;
                        case 12:
                            helperEntity.ProgressBarStatus = "Fetching Inventory Groups";
                            helperEntity.Status = "Importing Inventory Groups";
                            break;
                        case 13:
                            helperEntity.ProgressBarStatus = "Fetching Multi Store";
                            helperEntity.Status = "Importing Multi Store";
                            break;
                        case 14:
                            helperEntity.ProgressBarStatus = "Fetching Currency File";
                            helperEntity.Status = "Importing Currency File";
                            break;
                        case 15:
                            helperEntity.ProgressBarStatus = "Fetching Ledger Parameters";
                            helperEntity.Status = "Importing Ledger Parameters";
                            break;
                        case 16:
                            helperEntity.ProgressBarStatus = "Fetching Multi Store Transactions";
                            helperEntity.Status = "Importing Multi Store Transactions";
                            break;
                        case 17:
                            helperEntity.ProgressBarStatus = "Fetching Cash Book Currency";
                            helperEntity.Status = "Importing Cash Book Currency";
                            break;
                        case 18:
                            helperEntity.ProgressBarStatus = "Fetching Projects";
                            helperEntity.Status = "Importing Projects";
                            break;
                        case 19:
                            helperEntity.ProgressBarStatus = "Fetching History Header";
                            helperEntity.Status = "Importing History Header";
                            break;
                        case 20:
                            helperEntity.ProgressBarStatus = "Fetching History Lines";
                            helperEntity.Status = "Importing History Lines";
                            break;
                        case 21:
                            helperEntity.ProgressBarStatus = "Fetching Ledger Transactions";
                            helperEntity.Status = "Importing Ledger Transactions";
                            break;
                        // Open items is the last label. For any other number without a case, both
                        // labels keep their previous values.
                        case 22:
                            helperEntity.ProgressBarStatus = "Fetching Open Items";
                            helperEntity.Status = "Importing Open Items";
                            break;
                    }

                    // The count comes from the first table in the dataset, while the Evolution
                    // inserts below read the table named Table1. The number shown to the user is
                    // therefore the first table's row count. A dataset with no tables throws here,
                    // and the outer catch takes over.
                    helperEntity.intHistLineCnt = Convert.ToInt32(helperEntity.myDataSetH.Tables[0].Rows.Count);

                    // Chooses how rows reach the server: one stored procedure call carrying the
                    // whole table as a table-valued parameter, or one InsertDataOfUtilityTable
                    // call per row.
                    if (helperEntity.IsEvolution == true)
                    {
                        // Example: Status "Importing Inventory" with 250 rows gives "Importing
                        // Inventory (250)", with a space before the parenthesis. No per-row
                        // counter is kept here because the table goes to the server in a single
                        // call.
                        helperEntity.ProgressBarStatus = helperEntity.Status + " (" + helperEntity.intHistLineCnt.ToString() + ")";

                        // Every case below follows one pattern. It reads Table1, builds a
                        // Structured SqlParameter of this category's table type, and calls
                        // InsertDataOfUtilityTableForEvolution with intChkNo plus one table slot
                        // per category from 0 up to this one. Earlier slots get null-valued
                        // parameters of their own table type, and later slots are not listed.
                        // Category n therefore passes n + 2 arguments: 2 for category 0 and 24 for
                        // category 22.
                        switch (intChkNo)
                        {
                            // Category 0 is the only case that first turns the DataTable into
                            // entities, through SetDataTableToLedgerMasterEntites. It checks that
                            // list, not the table, for null and emptiness.
                            case 0:
                                try
                                {
                                    // The DataTableCollection name indexer returns null when no
                                    // table has this name. In this case that null is passed
                                    // straight into SetDataTableToLedgerMasterEntites, with no
                                    // separate check on the table.
                                    var dataTable = helperEntity.myDataSetH.Tables["Table1"];
                                    var ledgerMasterEntityList = SetDataTableToLedgerMasterEntites(dataTable);
                                    // The parameter is assembled in steps. Its ParameterName must
                                    // match the @tblUtilityPervLedgerMasterDT placeholder in the
                                    // command text further down.
                                    SqlParameter paramPervLedgerMaster = new SqlParameter();
                                    paramPervLedgerMaster.ParameterName = "@tblUtilityPervLedgerMasterDT";
                                    // Structured marks a table-valued parameter. Such a parameter
                                    // needs TypeName set to the server-side table type, and that
                                    // is assigned only inside the null check below.
                                    paramPervLedgerMaster.SqlDbType = SqlDbType.Structured;
                                    // If the conversion returns null, nothing is sent for category
                                    // 0. The delete still stands, no insert runs, and the scope
                                    // still completes.
                                    if (ledgerMasterEntityList != null)
                                    {
                                        // An empty list sends a null Value instead of building
                                        // records, so the record builder only ever receives at
                                        // least one entity. Example: 0 entities gives null, while
                                        // 12 entities go to
                                        // CreateSqlDataRecordsForUtilityPervLedgerMasterDT and its
                                        // result becomes the value.
                                        paramPervLedgerMaster.Value = ledgerMasterEntityList.Count() > 0 ? CreateSqlDataRecordsForUtilityPervLedgerMasterDT(ledgerMasterEntityList) : null;
                                        // The type name must match the server's table type
                                        // exactly. The same string is repeated for the ledger
                                        // master placeholder in every later case, so a rename
                                        // means changing each copy.
                                        paramPervLedgerMaster.TypeName = "UtilityPervLedgerMasterTableType";
                                        // The command text is the procedure name followed by its
                                        // arguments with no EXEC keyword, which T-SQL accepts when
                                        // the call is the first statement of the batch. Arguments
                                        // are positional, so the placeholder order must follow the
                                        // procedure's parameter list. Value 0 is written out
                                        // rather than taken from intChkNo; it equals intChkNo
                                        // because this case only runs for 0.
                                        this._dBContext.ExecuteWithStoreProcedure("InsertDataOfUtilityTableForEvolution @intChkNo, @tblUtilityPervLedgerMasterDT", new SqlParameter("intChkNo", SqlDbType.Int) { Value = 0 }, paramPervLedgerMaster);
                                        // Save follows the insert just as it follows the delete at
                                        // the top. Both run inside the same scope.
                                        this._dBContext.Save();
                                    }
                                    // The break inside the try leaves the switch directly, and
                                    // execution continues to Complete.
                                    break;
                                }
                                catch (Exception e)
                                {
                                    // The dialog is modal and uses the Hand icon, the same value
                                    // as Error and Stop. The catch then breaks, so an insert
                                    // failure never reaches the outer catch. ExceptionMsg stays
                                    // unset, and the scope still completes with the delete in
                                    // place. The transaction scope stays open until the dialog is
                                    // dismissed.
                                    MessageBox.Show(e.Message, SystemVariables.ApplicationProductName, MessageBoxButton.OK, MessageBoxImage.Hand);
                                    break;
                                }
                            // Category 1 sends its rows through
                            // CreateSqlDataRecordsForUtilityPervFinancialCatDT as
                            // UtilityPervFinancialCatTableType. Only the ledger master slot
                            // precedes it, as a null placeholder, for three arguments in all.
                            case 1:
                                try
                                {
                                    // From category 1 on, the Table1 DataTable is used directly.
                                    // The null check and row count apply to the table itself, with
                                    // no entity conversion as in category 0.
                                    var dataTable = helperEntity.myDataSetH.Tables["Table1"];
                                    SqlParameter paramPervFinancialCat = new SqlParameter();
                                    paramPervFinancialCat.ParameterName = "@tblUtilityPervFinancialCatDT";
                                    paramPervFinancialCat.SqlDbType = SqlDbType.Structured;
                                    // A dataset without a Table1 table gives null here, and the
                                    // case then sends nothing. The delete stays and the scope
                                    // completes.
                                    if (dataTable != null)
                                    {
                                        // Example: a Table1 with 0 rows sends null. With 15 rows,
                                        // the table goes to
                                        // CreateSqlDataRecordsForUtilityPervFinancialCatDT and the
                                        // records it builds become the parameter value.
                                        paramPervFinancialCat.Value = dataTable.Rows.Count > 0 ? CreateSqlDataRecordsForUtilityPervFinancialCatDT(dataTable) : null;
                                        paramPervFinancialCat.TypeName = "UtilityPervFinancialCatTableType";
                                        // Unlike case 0, every case from 1 on calls
                                        // CreateParameters before executing. The arguments given
                                        // to ExecuteWithStoreProcedure are the SqlParameter
                                        // objects listed in the call itself.
                                        this._dBContext.CreateParameters();
                                        // The ledger master slot is passed as its own SqlParameter
                                        // with Value null and its table type named. The first
                                        // table argument therefore carries no rows, and the
                                        // financial category rows travel in the second.
                                        this._dBContext.ExecuteWithStoreProcedure("InsertDataOfUtilityTableForEvolution @intChkNo,@tblUtilityPervLedgerMasterDT, @tblUtilityPervFinancialCatDT", new SqlParameter("intChkNo", SqlDbType.Int) { Value = 1 }, new SqlParameter("tblUtilityPervLedgerMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervLedgerMasterTableType", Value = null }, paramPervFinancialCat);
                                        this._dBContext.Save();
                                    }
                                    break;
                                }
                                catch (Exception e)
                                {
                                    MessageBox.Show(e.Message, SystemVariables.ApplicationProductName, MessageBoxButton.OK, MessageBoxImage.Hand);
                                    break;
                                }
                            // Category 2 sends its rows through
                            // CreateSqlDataRecordsForPervTaxParaDT as UtilityPervTaxParaTableType
                            // in the third table slot, for four arguments.
                            case 2:
                                try
                                {
                                    var dataTable = helperEntity.myDataSetH.Tables["Table1"];
                                    SqlParameter paramPervTaxPara = new SqlParameter();
                                    paramPervTaxPara.ParameterName = "@tblUtilityPervTaxParametersDT";
                                    paramPervTaxPara.SqlDbType = SqlDbType.Structured;
                                    if (dataTable != null)
                                    {
                                        paramPervTaxPara.Value = dataTable.Rows.Count > 0 ? CreateSqlDataRecordsForPervTaxParaDT(dataTable) : null;
                                        paramPervTaxPara.TypeName = "UtilityPervTaxParaTableType";
                                        this._dBContext.CreateParameters();
                                        // Each later case copies this run of null placeholders and
                                        // appends one more. A placeholder's TypeName must be the
                                        // exact string its owning case uses, such as
                                        // UtilityPervTaxParaTableType for the tax parameter slot
                                        // in every case after 2.
                                        this._dBContext.ExecuteWithStoreProcedure("InsertDataOfUtilityTableForEvolution @intChkNo,@tblUtilityPervLedgerMasterDT, @tblUtilityPervFinancialCatDT, @tblUtilityPervTaxParametersDT", new SqlParameter("intChkNo", SqlDbType.Int) { Value = 2 }, new SqlParameter("tblUtilityPervLedgerMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervLedgerMasterTableType", Value = null }, new SqlParameter("tblUtilityPervFinancialCatDT", SqlDbType.Structured) { TypeName = "UtilityPervFinancialCatTableType", Value = null }, paramPervTaxPara);
                                        this._dBContext.Save();
                                    }
                                    break;
                                }
                                catch (Exception e)
                                {
                                    MessageBox.Show(e.Message, SystemVariables.ApplicationProductName, MessageBoxButton.OK, MessageBoxImage.Hand);
                                    break;
                                }
                            // Category 3 sends tax descriptions through
                            // CreateSqlDataRecordsForPervTaxDescDT as UtilityPervTaxDescTableType
                            // in the fourth table slot, for five arguments.
                            case 3:
                                try
                                {
                                    var dataTable = helperEntity.myDataSetH.Tables["Table1"];
                                    SqlParameter paramPervTaxDesc = new SqlParameter();
                                    paramPervTaxDesc.ParameterName = "@tblUtilityPervTaxDescDT";
                                    paramPervTaxDesc.SqlDbType = SqlDbType.Structured;
                                    if (dataTable != null)
                                    {
                                        paramPervTaxDesc.Value = dataTable.Rows.Count > 0 ? CreateSqlDataRecordsForPervTaxDescDT(dataTable) : null;
                                        paramPervTaxDesc.TypeName = "UtilityPervTaxDescTableType";
                                        this._dBContext.CreateParameters();
                                        this._dBContext.ExecuteWithStoreProcedure("InsertDataOfUtilityTableForEvolution @intChkNo,@tblUtilityPervLedgerMasterDT, @tblUtilityPervFinancialCatDT, @tblUtilityPervTaxParametersDT, @tblUtilityPervTaxDescDT", new SqlParameter("intChkNo", SqlDbType.Int) { Value = 3 }, new SqlParameter("tblUtilityPervLedgerMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervLedgerMasterTableType", Value = null }, new SqlParameter("tblUtilityPervFinancialCatDT", SqlDbType.Structured) { TypeName = "UtilityPervFinancialCatTableType", Value = null }, new SqlParameter("tblUtilityPervTaxParametersDT", SqlDbType.Structured) { TypeName = "UtilityPervTaxParaTableType", Value = null }, paramPervTaxDesc);
                                        this._dBContext.Save();
                                    }
                                    break;
                                }
                                catch (Exception e)
                                {
                                    MessageBox.Show(e.Message, SystemVariables.ApplicationProductName, MessageBoxButton.OK, MessageBoxImage.Hand);
                                    break;
                                }
                            // Category 4 is the only case whose record builder,
                            // CreateUtilityPervCustMasterDT, lacks the CreateSqlDataRecordsFor
                            // prefix. It fills the fifth table slot with
                            // UtilityPervCustMasterTableType, for six arguments.
                            case 4:
                                try
                                {
                                    var dataTable = helperEntity.myDataSetH.Tables["Table1"];
                                    SqlParameter paramPervCust = new SqlParameter();
                                    paramPervCust.ParameterName = "@tblUtilityPervCustMasterDT";
                                    paramPervCust.SqlDbType = SqlDbType.Structured;
                                    if (dataTable != null)
                                    {
                                        paramPervCust.Value = dataTable.Rows.Count > 0 ? CreateUtilityPervCustMasterDT(dataTable) : null;
                                        paramPervCust.TypeName = "UtilityPervCustMasterTableType";
                                        this._dBContext.CreateParameters();
                                        this._dBContext.ExecuteWithStoreProcedure("InsertDataOfUtilityTableForEvolution @intChkNo,@tblUtilityPervLedgerMasterDT, @tblUtilityPervFinancialCatDT, @tblUtilityPervTaxParametersDT, @tblUtilityPervTaxDescDT,@tblUtilityPervCustMasterDT", new SqlParameter("intChkNo", SqlDbType.Int) { Value = 4 }, new SqlParameter("tblUtilityPervLedgerMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervLedgerMasterTableType", Value = null }, new SqlParameter("tblUtilityPervFinancialCatDT", SqlDbType.Structured) { TypeName = "UtilityPervFinancialCatTableType", Value = null }, new SqlParameter("tblUtilityPervTaxParametersDT", SqlDbType.Structured) { TypeName = "UtilityPervTaxParaTableType", Value = null }, new SqlParameter("tblUtilityPervTaxDescDT", SqlDbType.Structured) { TypeName = "UtilityPervTaxDescTableType", Value = null }, paramPervCust);
                                        this._dBContext.Save();
                                    }
                                    break;
                                }
                                catch (Exception e)
                                {
                                    MessageBox.Show(e.Message, SystemVariables.ApplicationProductName, MessageBoxButton.OK, MessageBoxImage.Hand);
                                    break;
                                }
                            // Category 5 uses CreateSqlDataRecordsForPervCustCatDT and
                            // UtilityPervCustCatTableType in the sixth table slot, for seven
                            // arguments.
                            case 5:
                                try
                                {
                                    var dataTable = helperEntity.myDataSetH.Tables["Table1"];
                                    SqlParameter paramPervCustCat = new SqlParameter();
                                    paramPervCustCat.ParameterName = "@tblUtilityPervCustCatDT";
                                    paramPervCustCat.SqlDbType = SqlDbType.Structured;
                                    if (dataTable != null)
                                    {
                                        paramPervCustCat.Value = dataTable.Rows.Count > 0 ? CreateSqlDataRecordsForPervCustCatDT(dataTable) : null;
                                        paramPervCustCat.TypeName = "UtilityPervCustCatTableType";
                                        this._dBContext.CreateParameters();
                                        this._dBContext.ExecuteWithStoreProcedure("InsertDataOfUtilityTableForEvolution @intChkNo,@tblUtilityPervLedgerMasterDT, @tblUtilityPervFinancialCatDT, @tblUtilityPervTaxParametersDT, @tblUtilityPervTaxDescDT,@tblUtilityPervCustMasterDT, @tblUtilityPervCustCatDT", new SqlParameter("intChkNo", SqlDbType.Int) { Value = 5 }, new SqlParameter("tblUtilityPervLedgerMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervLedgerMasterTableType", Value = null }, new SqlParameter("tblUtilityPervFinancialCatDT", SqlDbType.Structured) { TypeName = "UtilityPervFinancialCatTableType", Value = null }, new SqlParameter("tblUtilityPervTaxParametersDT", SqlDbType.Structured) { TypeName = "UtilityPervTaxParaTableType", Value = null }, new SqlParameter("tblUtilityPervTaxDescDT", SqlDbType.Structured) { TypeName = "UtilityPervTaxDescTableType", Value = null }, new SqlParameter("tblUtilityPervCustMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervCustMasterTableType", Value = null }, paramPervCustCat);
                                        this._dBContext.Save();
                                    }
                                    break;
                                }
                                catch (Exception e)
                                {
                                    MessageBox.Show(e.Message, SystemVariables.ApplicationProductName, MessageBoxButton.OK, MessageBoxImage.Hand);
                                    break;
                                }
                            // Category 6 uses
                            // CreateSqlDataRecordsForUtilityPervDeliveryAddressesDT and
                            // UtilityPervDeliveryAddressesTableType in the seventh table slot, for
                            // eight arguments.
                            case 6:
                                try
                                {
                                    var dataTable = helperEntity.myDataSetH.Tables["Table1"];
                                    SqlParameter paramPervDelivery = new SqlParameter();
                                    paramPervDelivery.ParameterName = "@tblUtilityPervDeliveryAddressesDT";
                                    paramPervDelivery.SqlDbType = SqlDbType.Structured;
                                    if (dataTable != null)
                                    {
                                        paramPervDelivery.Value = dataTable.Rows.Count > 0 ? CreateSqlDataRecordsForUtilityPervDeliveryAddressesDT(dataTable) : null;
                                        paramPervDelivery.TypeName = "UtilityPervDeliveryAddressesTableType";
                                        this._dBContext.CreateParameters();
                                        this._dBContext.ExecuteWithStoreProcedure("InsertDataOfUtilityTableForEvolution @intChkNo,@tblUtilityPervLedgerMasterDT, @tblUtilityPervFinancialCatDT, @tblUtilityPervTaxParametersDT, @tblUtilityPervTaxDescDT,@tblUtilityPervCustMasterDT, @tblUtilityPervCustCatDT, @tblUtilityPervDeliveryAddressesDT", new SqlParameter("intChkNo", SqlDbType.Int) { Value = 6 }, new SqlParameter("tblUtilityPervLedgerMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervLedgerMasterTableType", Value = null }, new SqlParameter("tblUtilityPervFinancialCatDT", SqlDbType.Structured) { TypeName = "UtilityPervFinancialCatTableType", Value = null }, new SqlParameter("tblUtilityPervTaxParametersDT", SqlDbType.Structured) { TypeName = "UtilityPervTaxParaTableType", Value = null }, new SqlParameter("tblUtilityPervTaxDescDT", SqlDbType.Structured) { TypeName = "UtilityPervTaxDescTableType", Value = null }, new SqlParameter("tblUtilityPervCustMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervCustMasterTableType", Value = null }, new SqlParameter("tblUtilityPervCustCatDT", SqlDbType.Structured) { TypeName = "UtilityPervCustCatTableType", Value = null }, paramPervDelivery);
                                        this._dBContext.Save();
                                    }
                                    break;
                                }
                                catch (Exception e)
                                {
                                    MessageBox.Show(e.Message, SystemVariables.ApplicationProductName, MessageBoxButton.OK, MessageBoxImage.Hand);
                                    break;
                                }
                            // Category 7 uses CreateSqlDataRecordsForUtilityPervSalesmanMasterDT
                            // and UtilityPervSalesmanMasterTableType in the eighth table slot, for
                            // nine arguments.
                            case 7:
                                try
                                {
                                    var dataTable = helperEntity.myDataSetH.Tables["Table1"];
                                    SqlParameter paramPervSalesMast = new SqlParameter();
                                    paramPervSalesMast.ParameterName = "@tblUtilityPervSalesmanMasterDT";
                                    paramPervSalesMast.SqlDbType = SqlDbType.Structured;
                                    if (dataTable != null)
                                    {
                                        paramPervSalesMast.Value = dataTable.Rows.Count > 0 ? CreateSqlDataRecordsForUtilityPervSalesmanMasterDT(dataTable) : null;
                                        paramPervSalesMast.TypeName = "UtilityPervSalesmanMasterTableType";
                                        this._dBContext.CreateParameters();
                                        this._dBContext.ExecuteWithStoreProcedure("InsertDataOfUtilityTableForEvolution @intChkNo,@tblUtilityPervLedgerMasterDT, @tblUtilityPervFinancialCatDT, @tblUtilityPervTaxParametersDT, @tblUtilityPervTaxDescDT,@tblUtilityPervCustMasterDT, @tblUtilityPervCustCatDT, @tblUtilityPervDeliveryAddressesDT, @tblUtilityPervSalesmanMasterDT", new SqlParameter("intChkNo", SqlDbType.Int) { Value = 7 }, new SqlParameter("tblUtilityPervLedgerMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervLedgerMasterTableType", Value = null }, new SqlParameter("tblUtilityPervFinancialCatDT", SqlDbType.Structured) { TypeName = "UtilityPervFinancialCatTableType", Value = null }, new SqlParameter("tblUtilityPervTaxParametersDT", SqlDbType.Structured) { TypeName = "UtilityPervTaxParaTableType", Value = null }, new SqlParameter("tblUtilityPervTaxDescDT", SqlDbType.Structured) { TypeName = "UtilityPervTaxDescTableType", Value = null }, new SqlParameter("tblUtilityPervCustMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervCustMasterTableType", Value = null }, new SqlParameter("tblUtilityPervCustCatDT", SqlDbType.Structured) { TypeName = "UtilityPervCustCatTableType", Value = null }, new SqlParameter("tblUtilityPervDeliveryAddressesDT", SqlDbType.Structured) { TypeName = "UtilityPervDeliveryAddressesTableType", Value = null }, paramPervSalesMast);
                                        this._dBContext.Save();
                                    }
                                    break;
                                }
                                catch (Exception e)
                                {
                                    MessageBox.Show(e.Message, SystemVariables.ApplicationProductName, MessageBoxButton.OK, MessageBoxImage.Hand);
                                    break;
                                }
                            // Category 8 uses CreateSqlDataRecordsForUtilityPervSupplierMasterDT
                            // and UtilityPervSupplierMasterTableType in the ninth table slot, for
                            // ten arguments.
                            case 8:
                                try
                                {
                                    var dataTable = helperEntity.myDataSetH.Tables["Table1"];
                                    SqlParameter paramPervSuppMast = new SqlParameter();
                                    paramPervSuppMast.ParameterName = "@tblUtilityPervSupplierMasterDT";
                                    paramPervSuppMast.SqlDbType = SqlDbType.Structured;
                                    if (dataTable != null)
                                    {
                                        paramPervSuppMast.Value = dataTable.Rows.Count > 0 ? CreateSqlDataRecordsForUtilityPervSupplierMasterDT(dataTable) : null;
                                        paramPervSuppMast.TypeName = "UtilityPervSupplierMasterTableType";
                                        this._dBContext.CreateParameters();
                                        this._dBContext.ExecuteWithStoreProcedure("InsertDataOfUtilityTableForEvolution @intChkNo,@tblUtilityPervLedgerMasterDT, @tblUtilityPervFinancialCatDT, @tblUtilityPervTaxParametersDT, @tblUtilityPervTaxDescDT,@tblUtilityPervCustMasterDT, @tblUtilityPervCustCatDT, @tblUtilityPervDeliveryAddressesDT, @tblUtilityPervSalesmanMasterDT, @tblUtilityPervSupplierMasterDT", new SqlParameter("intChkNo", SqlDbType.Int) { Value = 8 }, new SqlParameter("tblUtilityPervLedgerMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervLedgerMasterTableType", Value = null }, new SqlParameter("tblUtilityPervFinancialCatDT", SqlDbType.Structured) { TypeName = "UtilityPervFinancialCatTableType", Value = null }, new SqlParameter("tblUtilityPervTaxParametersDT", SqlDbType.Structured) { TypeName = "UtilityPervTaxParaTableType", Value = null }, new SqlParameter("tblUtilityPervTaxDescDT", SqlDbType.Structured) { TypeName = "UtilityPervTaxDescTableType", Value = null }, new SqlParameter("tblUtilityPervCustMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervCustMasterTableType", Value = null }, new SqlParameter("tblUtilityPervCustCatDT", SqlDbType.Structured) { TypeName = "UtilityPervCustCatTableType", Value = null }, new SqlParameter("tblUtilityPervDeliveryAddressesDT", SqlDbType.Structured) { TypeName = "UtilityPervDeliveryAddressesTableType", Value = null }, new SqlParameter("tblUtilityPervSalesmanMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervSalesmanMasterTableType", Value = null }, paramPervSuppMast);
                                        this._dBContext.Save();
                                    }
                                    break;
                                }
                                catch (Exception e)
                                {
                                    MessageBox.Show(e.Message, SystemVariables.ApplicationProductName, MessageBoxButton.OK, MessageBoxImage.Hand);
                                    break;
                                }
                            // Category 9's parameter is named SupplierCatDT, but its table type is
                            // the longer UtilityPervSupplierCategoriesTableType, and later
                            // placeholders for this slot must repeat that longer name. Tenth table
                            // slot, eleven arguments.
                            case 9:
                                try
                                {
                                    var dataTable = helperEntity.myDataSetH.Tables["Table1"];
                                    SqlParameter paramPervSupCat = new SqlParameter();
                                    paramPervSupCat.ParameterName = "@tblUtilityPervSupplierCatDT";
                                    paramPervSupCat.SqlDbType = SqlDbType.Structured;
                                    if (dataTable != null)
                                    {
                                        paramPervSupCat.Value = dataTable.Rows.Count > 0 ? CreateSqlDataRecordsForUtilityPervSupplierCatDT(dataTable) : null;
                                        paramPervSupCat.TypeName = "UtilityPervSupplierCategoriesTableType";
                                        this._dBContext.CreateParameters();
                                        this._dBContext.ExecuteWithStoreProcedure("InsertDataOfUtilityTableForEvolution @intChkNo,@tblUtilityPervLedgerMasterDT, @tblUtilityPervFinancialCatDT, @tblUtilityPervTaxParametersDT, @tblUtilityPervTaxDescDT,@tblUtilityPervCustMasterDT, @tblUtilityPervCustCatDT, @tblUtilityPervDeliveryAddressesDT, @tblUtilityPervSalesmanMasterDT, @tblUtilityPervSupplierMasterDT, @tblUtilityPervSupplierCatDT", new SqlParameter("intChkNo", SqlDbType.Int) { Value = 9 }, new SqlParameter("tblUtilityPervLedgerMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervLedgerMasterTableType", Value = null }, new SqlParameter("tblUtilityPervFinancialCatDT", SqlDbType.Structured) { TypeName = "UtilityPervFinancialCatTableType", Value = null }, new SqlParameter("tblUtilityPervTaxParametersDT", SqlDbType.Structured) { TypeName = "UtilityPervTaxParaTableType", Value = null }, new SqlParameter("tblUtilityPervTaxDescDT", SqlDbType.Structured) { TypeName = "UtilityPervTaxDescTableType", Value = null }, new SqlParameter("tblUtilityPervCustMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervCustMasterTableType", Value = null }, new SqlParameter("tblUtilityPervCustCatDT", SqlDbType.Structured) { TypeName = "UtilityPervCustCatTableType", Value = null }, new SqlParameter("tblUtilityPervDeliveryAddressesDT", SqlDbType.Structured) { TypeName = "UtilityPervDeliveryAddressesTableType", Value = null }, new SqlParameter("tblUtilityPervSalesmanMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervSalesmanMasterTableType", Value = null }, new SqlParameter("tblUtilityPervSupplierMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervSupplierMasterTableType", Value = null }, paramPervSupCat);
                                        this._dBContext.Save();
                                    }
                                    break;
                                }
                                catch (Exception e)
                                {
                                    MessageBox.Show(e.Message, SystemVariables.ApplicationProductName, MessageBoxButton.OK, MessageBoxImage.Hand);
                                    break;
                                }
                            // Category 10's table type, tblUtilityPervInvTableType, carries a tbl
                            // prefix that the other types do not. Every placeholder for this slot
                            // in cases 11 to 22 repeats it exactly. Eleventh table slot, twelve
                            // arguments.
                            case 10:
                                try
                                {
                                    var dataTable = helperEntity.myDataSetH.Tables["Table1"];
                                    SqlParameter paramPervInv = new SqlParameter();
                                    paramPervInv.ParameterName = "@tblUtilityPervInventoryDT";
                                    paramPervInv.SqlDbType = SqlDbType.Structured;
                                    if (dataTable != null)
                                    {
                                        paramPervInv.Value = dataTable.Rows.Count > 0 ? CreateSqlDataRecordsFortblUtilityPervInventoryDT(dataTable) : null;
                                        paramPervInv.TypeName = "tblUtilityPervInvTableType";
                                        this._dBContext.CreateParameters();
                                        this._dBContext.ExecuteWithStoreProcedure("InsertDataOfUtilityTableForEvolution @intChkNo,@tblUtilityPervLedgerMasterDT, @tblUtilityPervFinancialCatDT, @tblUtilityPervTaxParametersDT, @tblUtilityPervTaxDescDT,@tblUtilityPervCustMasterDT, @tblUtilityPervCustCatDT, @tblUtilityPervDeliveryAddressesDT, @tblUtilityPervSalesmanMasterDT, @tblUtilityPervSupplierMasterDT, @tblUtilityPervSupplierCatDT, @tblUtilityPervInventoryDT", new SqlParameter("intChkNo", SqlDbType.Int) { Value = 10 }, new SqlParameter("tblUtilityPervLedgerMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervLedgerMasterTableType", Value = null }, new SqlParameter("tblUtilityPervFinancialCatDT", SqlDbType.Structured) { TypeName = "UtilityPervFinancialCatTableType", Value = null }, new SqlParameter("tblUtilityPervTaxParametersDT", SqlDbType.Structured) { TypeName = "UtilityPervTaxParaTableType", Value = null }, new SqlParameter("tblUtilityPervTaxDescDT", SqlDbType.Structured) { TypeName = "UtilityPervTaxDescTableType", Value = null }, new SqlParameter("tblUtilityPervCustMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervCustMasterTableType", Value = null }, new SqlParameter("tblUtilityPervCustCatDT", SqlDbType.Structured) { TypeName = "UtilityPervCustCatTableType", Value = null }, new SqlParameter("tblUtilityPervDeliveryAddressesDT", SqlDbType.Structured) { TypeName = "UtilityPervDeliveryAddressesTableType", Value = null }, new SqlParameter("tblUtilityPervSalesmanMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervSalesmanMasterTableType", Value = null }, new SqlParameter("tblUtilityPervSupplierMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervSupplierMasterTableType", Value = null }, new SqlParameter("tblUtilityPervSupplierCatDT", SqlDbType.Structured) { TypeName = "UtilityPervSupplierCategoriesTableType", Value = null }, paramPervInv);
                                        this._dBContext.Save();
                                    }
                                    break;
                                }
                                catch (Exception e)
                                {
                                    MessageBox.Show(e.Message, SystemVariables.ApplicationProductName, MessageBoxButton.OK, MessageBoxImage.Hand);
                                    break;
                                }
                            // Category 11 uses
                            // CreateSqlDataRecordsForUtilityPervInventoryCategoryDT and
                            // UtilityPervInvCatTableType in the twelfth table slot, for thirteen
                            // arguments.
                            case 11:
                                try
                                {
                                    var dataTable = helperEntity.myDataSetH.Tables["Table1"];
                                    SqlParameter paramPervInvCat = new SqlParameter();
                                    paramPervInvCat.ParameterName = "@tblUtilityPervInventoryCategoryDT";
                                    paramPervInvCat.SqlDbType = SqlDbType.Structured;
                                    if (dataTable != null)
                                    {
                                        paramPervInvCat.Value = dataTable.Rows.Count > 0 ? CreateSqlDataRecordsForUtilityPervInventoryCategoryDT(dataTable) : null;
                                        paramPervInvCat.TypeName = "UtilityPervInvCatTableType";
                                        this._dBContext.CreateParameters();
                                        this._dBContext.ExecuteWithStoreProcedure("InsertDataOfUtilityTableForEvolution @intChkNo,@tblUtilityPervLedgerMasterDT, @tblUtilityPervFinancialCatDT, @tblUtilityPervTaxParametersDT, @tblUtilityPervTaxDescDT,@tblUtilityPervCustMasterDT, @tblUtilityPervCustCatDT, @tblUtilityPervDeliveryAddressesDT, @tblUtilityPervSalesmanMasterDT, @tblUtilityPervSupplierMasterDT, @tblUtilityPervSupplierCatDT, @tblUtilityPervInventoryDT, @tblUtilityPervInventoryCategoryDT", new SqlParameter("intChkNo", SqlDbType.Int) { Value = 11 }, new SqlParameter("tblUtilityPervLedgerMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervLedgerMasterTableType", Value = null }, new SqlParameter("tblUtilityPervFinancialCatDT", SqlDbType.Structured) { TypeName = "UtilityPervFinancialCatTableType", Value = null }, new SqlParameter("tblUtilityPervTaxParametersDT", SqlDbType.Structured) { TypeName = "UtilityPervTaxParaTableType", Value = null }, new SqlParameter("tblUtilityPervTaxDescDT", SqlDbType.Structured) { TypeName = "UtilityPervTaxDescTableType", Value = null }, new SqlParameter("tblUtilityPervCustMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervCustMasterTableType", Value = null }, new SqlParameter("tblUtilityPervCustCatDT", SqlDbType.Structured) { TypeName = "UtilityPervCustCatTableType", Value = null }, new SqlParameter("tblUtilityPervDeliveryAddressesDT", SqlDbType.Structured) { TypeName = "UtilityPervDeliveryAddressesTableType", Value = null }, new SqlParameter("tblUtilityPervSalesmanMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervSalesmanMasterTableType", Value = null }, new SqlParameter("tblUtilityPervSupplierMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervSupplierMasterTableType", Value = null }, new SqlParameter("tblUtilityPervSupplierCatDT", SqlDbType.Structured) { TypeName = "UtilityPervSupplierCategoriesTableType", Value = null }, new SqlParameter("tblUtilityPervInventoryDT", SqlDbType.Structured) { TypeName = "tblUtilityPervInvTableType", Value = null }, paramPervInvCat);
                                        this._dBContext.Save();
                                    }
                                    break;
                                }
                                catch (Exception e)
                                {
                                    MessageBox.Show(e.Message, SystemVariables.ApplicationProductName, MessageBoxButton.OK, MessageBoxImage.Hand);
                                    break;
                                }
                            // Category 12 uses CreateSqlDataRecordsForUtilityPervInventoryGroupsDT
                            // and UtilityPervInvGrpsTableType in the thirteenth table slot, for
                            // fourteen arguments.
                            case 12:
                                try
                                {
                                    var dataTable = helperEntity.myDataSetH.Tables["Table1"];
                                    SqlParameter paramPervInvGroup = new SqlParameter();
                                    paramPervInvGroup.ParameterName = "@tblUtilityPervInventoryGroupsDT";
                                    paramPervInvGroup.SqlDbType = SqlDbType.Structured;
                                    if (dataTable != null)
                                    {
                                        paramPervInvGroup.Value = dataTable.Rows.Count > 0 ? CreateSqlDataRecordsForUtilityPervInventoryGroupsDT(dataTable) : null;
                                        paramPervInvGroup.TypeName = "UtilityPervInvGrpsTableType";
                                        this._dBContext.CreateParameters();
                                        this._dBContext.ExecuteWithStoreProcedure("InsertDataOfUtilityTableForEvolution @intChkNo,@tblUtilityPervLedgerMasterDT, @tblUtilityPervFinancialCatDT, @tblUtilityPervTaxParametersDT, @tblUtilityPervTaxDescDT,@tblUtilityPervCustMasterDT, @tblUtilityPervCustCatDT, @tblUtilityPervDeliveryAddressesDT, @tblUtilityPervSalesmanMasterDT, @tblUtilityPervSupplierMasterDT, @tblUtilityPervSupplierCatDT, @tblUtilityPervInventoryDT, @tblUtilityPervInventoryCategoryDT, @tblUtilityPervInventoryGroupsDT", new SqlParameter("intChkNo", SqlDbType.Int) { Value = 12 }, new SqlParameter("tblUtilityPervLedgerMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervLedgerMasterTableType", Value = null }, new SqlParameter("tblUtilityPervFinancialCatDT", SqlDbType.Structured) { TypeName = "UtilityPervFinancialCatTableType", Value = null }, new SqlParameter("tblUtilityPervTaxParametersDT", SqlDbType.Structured) { TypeName = "UtilityPervTaxParaTableType", Value = null }, new SqlParameter("tblUtilityPervTaxDescDT", SqlDbType.Structured) { TypeName = "UtilityPervTaxDescTableType", Value = null }, new SqlParameter("tblUtilityPervCustMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervCustMasterTableType", Value = null }, new SqlParameter("tblUtilityPervCustCatDT", SqlDbType.Structured) { TypeName = "UtilityPervCustCatTableType", Value = null }, new SqlParameter("tblUtilityPervDeliveryAddressesDT", SqlDbType.Structured) { TypeName = "UtilityPervDeliveryAddressesTableType", Value = null }, new SqlParameter("tblUtilityPervSalesmanMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervSalesmanMasterTableType", Value = null }, new SqlParameter("tblUtilityPervSupplierMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervSupplierMasterTableType", Value = null }, new SqlParameter("tblUtilityPervSupplierCatDT", SqlDbType.Structured) { TypeName = "UtilityPervSupplierCategoriesTableType", Value = null }, new SqlParameter("tblUtilityPervInventoryDT", SqlDbType.Structured) { TypeName = "tblUtilityPervInvTableType", Value = null }, new SqlParameter("tblUtilityPervInventoryCategoryDT", SqlDbType.Structured) { TypeName = "UtilityPervInvCatTableType", Value = null }, paramPervInvGroup);
                                        this._dBContext.Save();
                                    }
                                    break;
                                }
                                catch (Exception e)
                                {
                                    MessageBox.Show(e.Message, SystemVariables.ApplicationProductName, MessageBoxButton.OK, MessageBoxImage.Hand);
                                    break;
                                }
                            // Category 13 uses UtilityPervMultiStoreTableType in the fourteenth
                            // table slot, for fifteen arguments. Some commas in its command text
                            // have no following space, which T-SQL ignores.
                            case 13:
                                try
                                {
                                    var dataTable = helperEntity.myDataSetH.Tables["Table1"];
                                    SqlParameter paramPervMultiStore = new SqlParameter();
                                    paramPervMultiStore.ParameterName = "@tblUtilityPervMultiStoreDT";
                                    paramPervMultiStore.SqlDbType = SqlDbType.Structured;
                                    if (dataTable != null)
                                    {
                                        paramPervMultiStore.Value = dataTable.Rows.Count > 0 ? CreateSqlDataRecordsForUtilityPervMultiStoreDT(dataTable) : null;
                                        paramPervMultiStore.TypeName = "UtilityPervMultiStoreTableType";
                                        this._dBContext.CreateParameters();
                                        this._dBContext.ExecuteWithStoreProcedure("InsertDataOfUtilityTableForEvolution @intChkNo,@tblUtilityPervLedgerMasterDT, @tblUtilityPervFinancialCatDT, @tblUtilityPervTaxParametersDT, @tblUtilityPervTaxDescDT,@tblUtilityPervCustMasterDT, @tblUtilityPervCustCatDT, @tblUtilityPervDeliveryAddressesDT, @tblUtilityPervSalesmanMasterDT, @tblUtilityPervSupplierMasterDT, @tblUtilityPervSupplierCatDT, @tblUtilityPervInventoryDT, @tblUtilityPervInventoryCategoryDT, @tblUtilityPervInventoryGroupsDT,@tblUtilityPervMultiStoreDT", new SqlParameter("intChkNo", SqlDbType.Int) { Value = 13 }, new SqlParameter("tblUtilityPervLedgerMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervLedgerMasterTableType", Value = null }, new SqlParameter("tblUtilityPervFinancialCatDT", SqlDbType.Structured) { TypeName = "UtilityPervFinancialCatTableType", Value = null }, new SqlParameter("tblUtilityPervTaxParametersDT", SqlDbType.Structured) { TypeName = "UtilityPervTaxParaTableType", Value = null }, new SqlParameter("tblUtilityPervTaxDescDT", SqlDbType.Structured) { TypeName = "UtilityPervTaxDescTableType", Value = null }, new SqlParameter("tblUtilityPervCustMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervCustMasterTableType", Value = null }, new SqlParameter("tblUtilityPervCustCatDT", SqlDbType.Structured) { TypeName = "UtilityPervCustCatTableType", Value = null }, new SqlParameter("tblUtilityPervDeliveryAddressesDT", SqlDbType.Structured) { TypeName = "UtilityPervDeliveryAddressesTableType", Value = null }, new SqlParameter("tblUtilityPervSalesmanMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervSalesmanMasterTableType", Value = null }, new SqlParameter("tblUtilityPervSupplierMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervSupplierMasterTableType", Value = null }, new SqlParameter("tblUtilityPervSupplierCatDT", SqlDbType.Structured) { TypeName = "UtilityPervSupplierCategoriesTableType", Value = null }, new SqlParameter("tblUtilityPervInventoryDT", SqlDbType.Structured) { TypeName = "tblUtilityPervInvTableType", Value = null }, new SqlParameter("tblUtilityPervInventoryCategoryDT", SqlDbType.Structured) { TypeName = "UtilityPervInvCatTableType", Value = null }, new SqlParameter("tblUtilityPervInventoryGroupsDT", SqlDbType.Structured) { TypeName = "UtilityPervInvGrpsTableType", Value = null }, paramPervMultiStore);
                                        this._dBContext.Save();
                                    }
                                    break;
                                }
                                catch (Exception e)
                                {
                                    MessageBox.Show(e.Message, SystemVariables.ApplicationProductName, MessageBoxButton.OK, MessageBoxImage.Hand);
                                    break;
                                }
                            // Category 14 uses CreateSqlDataRecordsForUtilityPervCurrencyFileDT
                            // and UtilityPervCurrencyFileTableType in the fifteenth table slot,
                            // for sixteen arguments.
                            case 14:
                                try
                                {
                                    var dataTable = helperEntity.myDataSetH.Tables["Table1"];
                                    SqlParameter paramPervCurrencyFile = new SqlParameter();
                                    paramPervCurrencyFile.ParameterName = "@tblUtilityPervCurrencyFileDT";
                                    paramPervCurrencyFile.SqlDbType = SqlDbType.Structured;
                                    if (dataTable != null)
                                    {
                                        paramPervCurrencyFile.Value = dataTable.Rows.Count > 0 ? CreateSqlDataRecordsForUtilityPervCurrencyFileDT(dataTable) : null;
                                        paramPervCurrencyFile.TypeName = "UtilityPervCurrencyFileTableType";
                                        this._dBContext.CreateParameters();
                                        this._dBContext.ExecuteWithStoreProcedure("InsertDataOfUtilityTableForEvolution @intChkNo, @tblUtilityPervLedgerMasterDT, @tblUtilityPervFinancialCatDT, @tblUtilityPervTaxParametersDT, @tblUtilityPervTaxDescDT,@tblUtilityPervCustMasterDT, @tblUtilityPervCustCatDT, @tblUtilityPervDeliveryAddressesDT, @tblUtilityPervSalesmanMasterDT, @tblUtilityPervSupplierMasterDT, @tblUtilityPervSupplierCatDT, @tblUtilityPervInventoryDT, @tblUtilityPervInventoryCategoryDT, @tblUtilityPervInventoryGroupsDT,@tblUtilityPervMultiStoreDT,@tblUtilityPervCurrencyFileDT", new SqlParameter("intChkNo", SqlDbType.Int) { Value = 14 }, new SqlParameter("tblUtilityPervLedgerMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervLedgerMasterTableType", Value = null }, new SqlParameter("tblUtilityPervFinancialCatDT", SqlDbType.Structured) { TypeName = "UtilityPervFinancialCatTableType", Value = null }, new SqlParameter("tblUtilityPervTaxParametersDT", SqlDbType.Structured) { TypeName = "UtilityPervTaxParaTableType", Value = null }, new SqlParameter("tblUtilityPervTaxDescDT", SqlDbType.Structured) { TypeName = "UtilityPervTaxDescTableType", Value = null }, new SqlParameter("tblUtilityPervCustMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervCustMasterTableType", Value = null }, new SqlParameter("tblUtilityPervCustCatDT", SqlDbType.Structured) { TypeName = "UtilityPervCustCatTableType", Value = null }, new SqlParameter("tblUtilityPervDeliveryAddressesDT", SqlDbType.Structured) { TypeName = "UtilityPervDeliveryAddressesTableType", Value = null }, new SqlParameter("tblUtilityPervSalesmanMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervSalesmanMasterTableType", Value = null }, new SqlParameter("tblUtilityPervSupplierMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervSupplierMasterTableType", Value = null }, new SqlParameter("tblUtilityPervSupplierCatDT", SqlDbType.Structured) { TypeName = "UtilityPervSupplierCategoriesTableType", Value = null }, new SqlParameter("tblUtilityPervInventoryDT", SqlDbType.Structured) { TypeName = "tblUtilityPervInvTableType", Value = null }, new SqlParameter("tblUtilityPervInventoryCategoryDT", SqlDbType.Structured) { TypeName = "UtilityPervInvCatTableType", Value = null }, new SqlParameter("tblUtilityPervInventoryGroupsDT", SqlDbType.Structured) { TypeName = "UtilityPervInvGrpsTableType", Value = null }, new SqlParameter("tblUtilityPervMultiStoreDT", SqlDbType.Structured) { TypeName = "UtilityPervMultiStoreTableType", Value = null }, paramPervCurrencyFile);
                                        this._dBContext.Save();
                                    }
                                    break;
                                }
                                catch (Exception e)
                                {
                                    MessageBox.Show(e.Message, SystemVariables.ApplicationProductName, MessageBoxButton.OK, MessageBoxImage.Hand);
                                    break;
                                }
                            // Category 15 uses CreateSqlDataRecordsForUtilityPervLedgerParaDT and
                            // UtilityPervLedgerParaTableType in the sixteenth table slot, for
                            // seventeen arguments.
                            case 15:
                                try
                                {
                                    var dataTable = helperEntity.myDataSetH.Tables["Table1"];
                                    SqlParameter paramPervLedgerPara = new SqlParameter();
                                    paramPervLedgerPara.ParameterName = "@tblUtilityPervLedgerParaDT";
                                    paramPervLedgerPara.SqlDbType = SqlDbType.Structured;
                                    if (dataTable != null)
                                    {
                                        paramPervLedgerPara.Value = dataTable.Rows.Count > 0 ? CreateSqlDataRecordsForUtilityPervLedgerParaDT(dataTable) : null;
                                        paramPervLedgerPara.TypeName = "UtilityPervLedgerParaTableType";
                                        this._dBContext.CreateParameters();
                                        this._dBContext.ExecuteWithStoreProcedure("InsertDataOfUtilityTableForEvolution @intChkNo, @tblUtilityPervLedgerMasterDT, @tblUtilityPervFinancialCatDT, @tblUtilityPervTaxParametersDT, @tblUtilityPervTaxDescDT,@tblUtilityPervCustMasterDT, @tblUtilityPervCustCatDT, @tblUtilityPervDeliveryAddressesDT, @tblUtilityPervSalesmanMasterDT, @tblUtilityPervSupplierMasterDT, @tblUtilityPervSupplierCatDT, @tblUtilityPervInventoryDT, @tblUtilityPervInventoryCategoryDT, @tblUtilityPervInventoryGroupsDT,@tblUtilityPervMultiStoreDT,@tblUtilityPervCurrencyFileDT,@tblUtilityPervLedgerParaDT", new SqlParameter("intChkNo", SqlDbType.Int) { Value = 15 }, new SqlParameter("tblUtilityPervLedgerMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervLedgerMasterTableType", Value = null }, new SqlParameter("tblUtilityPervFinancialCatDT", SqlDbType.Structured) { TypeName = "UtilityPervFinancialCatTableType", Value = null }, new SqlParameter("tblUtilityPervTaxParametersDT", SqlDbType.Structured) { TypeName = "UtilityPervTaxParaTableType", Value = null }, new SqlParameter("tblUtilityPervTaxDescDT", SqlDbType.Structured) { TypeName = "UtilityPervTaxDescTableType", Value = null }, new SqlParameter("tblUtilityPervCustMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervCustMasterTableType", Value = null }, new SqlParameter("tblUtilityPervCustCatDT", SqlDbType.Structured) { TypeName = "UtilityPervCustCatTableType", Value = null }, new SqlParameter("tblUtilityPervDeliveryAddressesDT", SqlDbType.Structured) { TypeName = "UtilityPervDeliveryAddressesTableType", Value = null }, new SqlParameter("tblUtilityPervSalesmanMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervSalesmanMasterTableType", Value = null }, new SqlParameter("tblUtilityPervSupplierMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervSupplierMasterTableType", Value = null }, new SqlParameter("tblUtilityPervSupplierCatDT", SqlDbType.Structured) { TypeName = "UtilityPervSupplierCategoriesTableType", Value = null }, new SqlParameter("tblUtilityPervInventoryDT", SqlDbType.Structured) { TypeName = "tblUtilityPervInvTableType", Value = null }, new SqlParameter("tblUtilityPervInventoryCategoryDT", SqlDbType.Structured) { TypeName = "UtilityPervInvCatTableType", Value = null }, new SqlParameter("tblUtilityPervInventoryGroupsDT", SqlDbType.Structured) { TypeName = "UtilityPervInvGrpsTableType", Value = null }, new SqlParameter("tblUtilityPervMultiStoreDT", SqlDbType.Structured) { TypeName = "UtilityPervMultiStoreTableType", Value = null }, new SqlParameter("tblUtilityPervCurrencyFileDT", SqlDbType.Structured) { TypeName = "UtilityPervCurrencyFileTableType", Value = null }, paramPervLedgerPara);
                                        this._dBContext.Save();
                                    }
                                    break;
                                }
                                catch (Exception e)
                                {
                                    MessageBox.Show(e.Message, SystemVariables.ApplicationProductName, MessageBoxButton.OK, MessageBoxImage.Hand);
                                    break;
                                }
                            // Category 16 uses CreateSqlDataRecordsForUtilityPervMultiStoreTrnDT
                            // and UtilityPervMultiStoreTrnTableType in the seventeenth table slot,
                            // for eighteen arguments.
                            case 16:
                                try
                                {
                                    var dataTable = helperEntity.myDataSetH.Tables["Table1"];
                                    SqlParameter paramPervMultiTrans = new SqlParameter();
                                    paramPervMultiTrans.ParameterName = "@tblUtilityPervMultiStoreTrnDT";
                                    paramPervMultiTrans.SqlDbType = SqlDbType.Structured;
                                    if (dataTable != null)
                                    {
                                        paramPervMultiTrans.Value = dataTable.Rows.Count > 0 ? CreateSqlDataRecordsForUtilityPervMultiStoreTrnDT(dataTable) : null;
                                        paramPervMultiTrans.TypeName = "UtilityPervMultiStoreTrnTableType";
                                        this._dBContext.CreateParameters();
                                        this._dBContext.ExecuteWithStoreProcedure("InsertDataOfUtilityTableForEvolution @intChkNo,@tblUtilityPervLedgerMasterDT, @tblUtilityPervFinancialCatDT, @tblUtilityPervTaxParametersDT, @tblUtilityPervTaxDescDT,@tblUtilityPervCustMasterDT, @tblUtilityPervCustCatDT, @tblUtilityPervDeliveryAddressesDT, @tblUtilityPervSalesmanMasterDT, @tblUtilityPervSupplierMasterDT, @tblUtilityPervSupplierCatDT, @tblUtilityPervInventoryDT, @tblUtilityPervInventoryCategoryDT, @tblUtilityPervInventoryGroupsDT,@tblUtilityPervMultiStoreDT,@tblUtilityPervCurrencyFileDT,@tblUtilityPervLedgerParaDT, @tblUtilityPervMultiStoreTrnDT", new SqlParameter("intChkNo", SqlDbType.Int) { Value = 16 }, new SqlParameter("tblUtilityPervLedgerMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervLedgerMasterTableType", Value = null }, new SqlParameter("tblUtilityPervFinancialCatDT", SqlDbType.Structured) { TypeName = "UtilityPervFinancialCatTableType", Value = null }, new SqlParameter("tblUtilityPervTaxParametersDT", SqlDbType.Structured) { TypeName = "UtilityPervTaxParaTableType", Value = null }, new SqlParameter("tblUtilityPervTaxDescDT", SqlDbType.Structured) { TypeName = "UtilityPervTaxDescTableType", Value = null }, new SqlParameter("tblUtilityPervCustMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervCustMasterTableType", Value = null }, new SqlParameter("tblUtilityPervCustCatDT", SqlDbType.Structured) { TypeName = "UtilityPervCustCatTableType", Value = null }, new SqlParameter("tblUtilityPervDeliveryAddressesDT", SqlDbType.Structured) { TypeName = "UtilityPervDeliveryAddressesTableType", Value = null }, new SqlParameter("tblUtilityPervSalesmanMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervSalesmanMasterTableType", Value = null }, new SqlParameter("tblUtilityPervSupplierMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervSupplierMasterTableType", Value = null }, new SqlParameter("tblUtilityPervSupplierCatDT", SqlDbType.Structured) { TypeName = "UtilityPervSupplierCategoriesTableType", Value = null }, new SqlParameter("tblUtilityPervInventoryDT", SqlDbType.Structured) { TypeName = "tblUtilityPervInvTableType", Value = null }, new SqlParameter("tblUtilityPervInventoryCategoryDT", SqlDbType.Structured) { TypeName = "UtilityPervInvCatTableType", Value = null }, new SqlParameter("tblUtilityPervInventoryGroupsDT", SqlDbType.Structured) { TypeName = "UtilityPervInvGrpsTableType", Value = null }, new SqlParameter("tblUtilityPervMultiStoreDT", SqlDbType.Structured) { TypeName = "UtilityPervMultiStoreTableType", Value = null }, new SqlParameter("tblUtilityPervCurrencyFileDT", SqlDbType.Structured) { TypeName = "UtilityPervCurrencyFileTableType", Value = null }, new SqlParameter("tblUtilityPervLedgerParaDT", SqlDbType.Structured) { TypeName = "UtilityPervLedgerParaTableType", Value = null }, paramPervMultiTrans);
                                        this._dBContext.Save();
                                    }
                                    break;
                                }
                                catch (Exception e)
                                {
                                    MessageBox.Show(e.Message, SystemVariables.ApplicationProductName, MessageBoxButton.OK, MessageBoxImage.Hand);
                                    break;
                                }
                            // Category 17's parameter is @tblUtilityCashBookCurrencyDT, without
                            // Perv, while its table type UtilityPervCashBookCurrencyTableType
                            // includes it. Later placeholders keep both spellings. Eighteenth
                            // table slot, nineteen arguments.
                            case 17:
                                try
                                {
                                    var dataTable = helperEntity.myDataSetH.Tables["Table1"];
                                    SqlParameter utilityCashBookCurrency = new SqlParameter();
                                    utilityCashBookCurrency.ParameterName = "@tblUtilityCashBookCurrencyDT";
                                    utilityCashBookCurrency.SqlDbType = SqlDbType.Structured;
                                    if (dataTable != null)
                                    {
                                        utilityCashBookCurrency.Value = dataTable.Rows.Count > 0 ? CreateSqlDataRecordsForCashBookCurrencyDT(dataTable) : null;
                                        utilityCashBookCurrency.TypeName = "UtilityPervCashBookCurrencyTableType";
                                        this._dBContext.CreateParameters();
                                        this._dBContext.ExecuteWithStoreProcedure("InsertDataOfUtilityTableForEvolution @intChkNo,@tblUtilityPervLedgerMasterDT, @tblUtilityPervFinancialCatDT, @tblUtilityPervTaxParametersDT, @tblUtilityPervTaxDescDT,@tblUtilityPervCustMasterDT, @tblUtilityPervCustCatDT, @tblUtilityPervDeliveryAddressesDT, @tblUtilityPervSalesmanMasterDT, @tblUtilityPervSupplierMasterDT, @tblUtilityPervSupplierCatDT, @tblUtilityPervInventoryDT, @tblUtilityPervInventoryCategoryDT, @tblUtilityPervInventoryGroupsDT,@tblUtilityPervMultiStoreDT,@tblUtilityPervCurrencyFileDT,@tblUtilityPervLedgerParaDT, @tblUtilityPervMultiStoreTrnDT, @tblUtilityCashBookCurrencyDT", new SqlParameter("intChkNo", SqlDbType.Int) { Value = 17 }, new SqlParameter("tblUtilityPervLedgerMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervLedgerMasterTableType", Value = null }, new SqlParameter("tblUtilityPervFinancialCatDT", SqlDbType.Structured) { TypeName = "UtilityPervFinancialCatTableType", Value = null }, new SqlParameter("tblUtilityPervTaxParametersDT", SqlDbType.Structured) { TypeName = "UtilityPervTaxParaTableType", Value = null }, new SqlParameter("tblUtilityPervTaxDescDT", SqlDbType.Structured) { TypeName = "UtilityPervTaxDescTableType", Value = null }, new SqlParameter("tblUtilityPervCustMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervCustMasterTableType", Value = null }, new SqlParameter("tblUtilityPervCustCatDT", SqlDbType.Structured) { TypeName = "UtilityPervCustCatTableType", Value = null }, new SqlParameter("tblUtilityPervDeliveryAddressesDT", SqlDbType.Structured) { TypeName = "UtilityPervDeliveryAddressesTableType", Value = null }, new SqlParameter("tblUtilityPervSalesmanMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervSalesmanMasterTableType", Value = null }, new SqlParameter("tblUtilityPervSupplierMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervSupplierMasterTableType", Value = null }, new SqlParameter("tblUtilityPervSupplierCatDT", SqlDbType.Structured) { TypeName = "UtilityPervSupplierCategoriesTableType", Value = null }, new SqlParameter("tblUtilityPervInventoryDT", SqlDbType.Structured) { TypeName = "tblUtilityPervInvTableType", Value = null }, new SqlParameter("tblUtilityPervInventoryCategoryDT", SqlDbType.Structured) { TypeName = "UtilityPervInvCatTableType", Value = null }, new SqlParameter("tblUtilityPervInventoryGroupsDT", SqlDbType.Structured) { TypeName = "UtilityPervInvGrpsTableType", Value = null }, new SqlParameter("tblUtilityPervMultiStoreDT", SqlDbType.Structured) { TypeName = "UtilityPervMultiStoreTableType", Value = null }, new SqlParameter("tblUtilityPervCurrencyFileDT", SqlDbType.Structured) { TypeName = "UtilityPervCurrencyFileTableType", Value = null }, new SqlParameter("tblUtilityPervLedgerParaDT", SqlDbType.Structured) { TypeName = "UtilityPervLedgerParaTableType", Value = null }, new SqlParameter("tblUtilityPervMultiStoreTrnDT", SqlDbType.Structured) { TypeName = "UtilityPervMultiStoreTrnTableType", Value = null }, utilityCashBookCurrency);
                                        this._dBContext.Save();
                                    }
                                    break;
                                }
                                catch (Exception e)
                                {
                                    MessageBox.Show(e.Message, SystemVariables.ApplicationProductName, MessageBoxButton.OK, MessageBoxImage.Hand);
                                    break;
                                }
                            // The label switch calls category 18 Projects. Its rows go through
                            // CreateSqlDataRecordsForPervCostCodesDT as
                            // UtilityPervCostCodesTableType in the nineteenth table slot, for
                            // twenty arguments.
                            case 18:
                                try
                                {
                                    var dataTable = helperEntity.myDataSetH.Tables["Table1"];
                                    SqlParameter paramPervCostCodes = new SqlParameter();
                                    paramPervCostCodes.ParameterName = "@tblUtilityPervCostCodesDT";
                                    paramPervCostCodes.SqlDbType = SqlDbType.Structured;
                                    if (dataTable != null)
                                    {
                                        paramPervCostCodes.Value = dataTable.Rows.Count > 0 ? CreateSqlDataRecordsForPervCostCodesDT(dataTable) : null;
                                        paramPervCostCodes.TypeName = "UtilityPervCostCodesTableType";
                                        this._dBContext.CreateParameters();
                                        this._dBContext.ExecuteWithStoreProcedure("InsertDataOfUtilityTableForEvolution @intChkNo,@tblUtilityPervLedgerMasterDT, @tblUtilityPervFinancialCatDT, @tblUtilityPervTaxParametersDT, @tblUtilityPervTaxDescDT,@tblUtilityPervCustMasterDT, @tblUtilityPervCustCatDT, @tblUtilityPervDeliveryAddressesDT, @tblUtilityPervSalesmanMasterDT, @tblUtilityPervSupplierMasterDT, @tblUtilityPervSupplierCatDT, @tblUtilityPervInventoryDT, @tblUtilityPervInventoryCategoryDT, @tblUtilityPervInventoryGroupsDT,@tblUtilityPervMultiStoreDT,@tblUtilityPervCurrencyFileDT,@tblUtilityPervLedgerParaDT, @tblUtilityPervMultiStoreTrnDT, @tblUtilityCashBookCurrencyDT, @tblUtilityPervCostCodesDT", new SqlParameter("intChkNo", SqlDbType.Int) { Value = 18 }, new SqlParameter("tblUtilityPervLedgerMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervLedgerMasterTableType", Value = null }, new SqlParameter("tblUtilityPervFinancialCatDT", SqlDbType.Structured) { TypeName = "UtilityPervFinancialCatTableType", Value = null }, new SqlParameter("tblUtilityPervTaxParametersDT", SqlDbType.Structured) { TypeName = "UtilityPervTaxParaTableType", Value = null }, new SqlParameter("tblUtilityPervTaxDescDT", SqlDbType.Structured) { TypeName = "UtilityPervTaxDescTableType", Value = null }, new SqlParameter("tblUtilityPervCustMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervCustMasterTableType", Value = null }, new SqlParameter("tblUtilityPervCustCatDT", SqlDbType.Structured) { TypeName = "UtilityPervCustCatTableType", Value = null }, new SqlParameter("tblUtilityPervDeliveryAddressesDT", SqlDbType.Structured) { TypeName = "UtilityPervDeliveryAddressesTableType", Value = null }, new SqlParameter("tblUtilityPervSalesmanMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervSalesmanMasterTableType", Value = null }, new SqlParameter("tblUtilityPervSupplierMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervSupplierMasterTableType", Value = null }, new SqlParameter("tblUtilityPervSupplierCatDT", SqlDbType.Structured) { TypeName = "UtilityPervSupplierCategoriesTableType", Value = null }, new SqlParameter("tblUtilityPervInventoryDT", SqlDbType.Structured) { TypeName = "tblUtilityPervInvTableType", Value = null }, new SqlParameter("tblUtilityPervInventoryCategoryDT", SqlDbType.Structured) { TypeName = "UtilityPervInvCatTableType", Value = null }, new SqlParameter("tblUtilityPervInventoryGroupsDT", SqlDbType.Structured) { TypeName = "UtilityPervInvGrpsTableType", Value = null }, new SqlParameter("tblUtilityPervMultiStoreDT", SqlDbType.Structured) { TypeName = "UtilityPervMultiStoreTableType", Value = null }, new SqlParameter("tblUtilityPervCurrencyFileDT", SqlDbType.Structured) { TypeName = "UtilityPervCurrencyFileTableType", Value = null }, new SqlParameter("tblUtilityPervLedgerParaDT", SqlDbType.Structured) { TypeName = "UtilityPervLedgerParaTableType", Value = null }, new SqlParameter("tblUtilityPervMultiStoreTrnDT", SqlDbType.Structured) { TypeName = "UtilityPervMultiStoreTrnTableType", Value = null }, new SqlParameter("tblUtilityCashBookCurrencyDT", SqlDbType.Structured) { TypeName = "UtilityPervCashBookCurrencyTableType", Value = null }, paramPervCostCodes);
                                        this._dBContext.Save();
                                    }
                                    break;
                                }
                                catch (Exception e)
                                {
                                    MessageBox.Show(e.Message, SystemVariables.ApplicationProductName, MessageBoxButton.OK, MessageBoxImage.Hand);
                                    break;
                                }
                            // Category 19's parameter is named HistoryHeaderLinesDT, and its type
                            // is UtilityPervHistoryHeaderTableType. Twentieth table slot,
                            // twenty-one arguments.
                            case 19:
                                try
                                {
                                    var dataTable = helperEntity.myDataSetH.Tables["Table1"];
                                    SqlParameter paramPervHistoryHeaderLines = new SqlParameter();
                                    paramPervHistoryHeaderLines.ParameterName = "@tblUtilityPervHistoryHeaderLinesDT";
                                    paramPervHistoryHeaderLines.SqlDbType = SqlDbType.Structured;
                                    if (dataTable != null)
                                    {
                                        paramPervHistoryHeaderLines.Value = dataTable.Rows.Count > 0 ? CreateSqlDataRecordsForUtilityPervHistoryHeaderLinesDT(dataTable) : null;
                                        paramPervHistoryHeaderLines.TypeName = "UtilityPervHistoryHeaderTableType";
                                        this._dBContext.CreateParameters();
                                        this._dBContext.ExecuteWithStoreProcedure("InsertDataOfUtilityTableForEvolution @intChkNo, @tblUtilityPervLedgerMasterDT, @tblUtilityPervFinancialCatDT, @tblUtilityPervTaxParametersDT, @tblUtilityPervTaxDescDT,@tblUtilityPervCustMasterDT, @tblUtilityPervCustCatDT, @tblUtilityPervDeliveryAddressesDT, @tblUtilityPervSalesmanMasterDT, @tblUtilityPervSupplierMasterDT, @tblUtilityPervSupplierCatDT, @tblUtilityPervInventoryDT, @tblUtilityPervInventoryCategoryDT, @tblUtilityPervInventoryGroupsDT,@tblUtilityPervMultiStoreDT,@tblUtilityPervCurrencyFileDT,@tblUtilityPervLedgerParaDT, @tblUtilityPervMultiStoreTrnDT, @tblUtilityCashBookCurrencyDT, @tblUtilityPervCostCodesDT,@tblUtilityPervHistoryHeaderLinesDT", new SqlParameter("intChkNo", SqlDbType.Int) { Value = 19 }, new SqlParameter("tblUtilityPervLedgerMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervLedgerMasterTableType", Value = null }, new SqlParameter("tblUtilityPervFinancialCatDT", SqlDbType.Structured) { TypeName = "UtilityPervFinancialCatTableType", Value = null }, new SqlParameter("tblUtilityPervTaxParametersDT", SqlDbType.Structured) { TypeName = "UtilityPervTaxParaTableType", Value = null }, new SqlParameter("tblUtilityPervTaxDescDT", SqlDbType.Structured) { TypeName = "UtilityPervTaxDescTableType", Value = null }, new SqlParameter("tblUtilityPervCustMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervCustMasterTableType", Value = null }, new SqlParameter("tblUtilityPervCustCatDT", SqlDbType.Structured) { TypeName = "UtilityPervCustCatTableType", Value = null }, new SqlParameter("tblUtilityPervDeliveryAddressesDT", SqlDbType.Structured) { TypeName = "UtilityPervDeliveryAddressesTableType", Value = null }, new SqlParameter("tblUtilityPervSalesmanMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervSalesmanMasterTableType", Value = null }, new SqlParameter("tblUtilityPervSupplierMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervSupplierMasterTableType", Value = null }, new SqlParameter("tblUtilityPervSupplierCatDT", SqlDbType.Structured) { TypeName = "UtilityPervSupplierCategoriesTableType", Value = null }, new SqlParameter("tblUtilityPervInventoryDT", SqlDbType.Structured) { TypeName = "tblUtilityPervInvTableType", Value = null }, new SqlParameter("tblUtilityPervInventoryCategoryDT", SqlDbType.Structured) { TypeName = "UtilityPervInvCatTableType", Value = null }, new SqlParameter("tblUtilityPervInventoryGroupsDT", SqlDbType.Structured) { TypeName = "UtilityPervInvGrpsTableType", Value = null }, new SqlParameter("tblUtilityPervMultiStoreDT", SqlDbType.Structured) { TypeName = "UtilityPervMultiStoreTableType", Value = null }, new SqlParameter("tblUtilityPervCurrencyFileDT", SqlDbType.Structured) { TypeName = "UtilityPervCurrencyFileTableType", Value = null }, new SqlParameter("tblUtilityPervLedgerParaDT", SqlDbType.Structured) { TypeName = "UtilityPervLedgerParaTableType", Value = null }, new SqlParameter("tblUtilityPervMultiStoreTrnDT", SqlDbType.Structured) { TypeName = "UtilityPervMultiStoreTrnTableType", Value = null }, new SqlParameter("tblUtilityCashBookCurrencyDT", SqlDbType.Structured) { TypeName = "UtilityPervCashBookCurrencyTableType", Value = null }, new SqlParameter("tblUtilityPervCostCodesDT", SqlDbType.Structured) { TypeName = "UtilityPervCostCodesTableType", Value = null }, paramPervHistoryHeaderLines);
                                        this._dBContext.Save();
                                    }
                                    break;
                                }
                                catch (Exception e)
                                {
                                    MessageBox.Show(e.Message, SystemVariables.ApplicationProductName, MessageBoxButton.OK, MessageBoxImage.Hand);
                                    break;
                                }
                            // Category 20 uses CreateSqlDataRecordsForUtilityPervHistoryLinesDT
                            // and UtilityPervHistoryLinesTableType in the twenty-first table slot,
                            // for twenty-two arguments.
                            case 20:
                                try
                                {
                                    var dataTable = helperEntity.myDataSetH.Tables["Table1"];
                                    SqlParameter paramPervHistoryLines = new SqlParameter();
                                    paramPervHistoryLines.ParameterName = "@tblUtilityPervHistoryLinesDT";
                                    paramPervHistoryLines.SqlDbType = SqlDbType.Structured;
                                    if (dataTable != null)
                                    {
                                        paramPervHistoryLines.Value = dataTable.Rows.Count > 0 ? CreateSqlDataRecordsForUtilityPervHistoryLinesDT(dataTable) : null;
                                        paramPervHistoryLines.TypeName = "UtilityPervHistoryLinesTableType";
                                        this._dBContext.CreateParameters();
                                        this._dBContext.ExecuteWithStoreProcedure("InsertDataOfUtilityTableForEvolution @intChkNo, @tblUtilityPervLedgerMasterDT, @tblUtilityPervFinancialCatDT, @tblUtilityPervTaxParametersDT, @tblUtilityPervTaxDescDT, @tblUtilityPervCustMasterDT, @tblUtilityPervCustCatDT, @tblUtilityPervDeliveryAddressesDT, @tblUtilityPervSalesmanMasterDT, @tblUtilityPervSupplierMasterDT, @tblUtilityPervSupplierCatDT, @tblUtilityPervInventoryDT, @tblUtilityPervInventoryCategoryDT, @tblUtilityPervInventoryGroupsDT, @tblUtilityPervMultiStoreDT, @tblUtilityPervCurrencyFileDT, @tblUtilityPervLedgerParaDT, @tblUtilityPervMultiStoreTrnDT, @tblUtilityCashBookCurrencyDT, @tblUtilityPervCostCodesDT, @tblUtilityPervHistoryHeaderLinesDT, @tblUtilityPervHistoryLinesDT", new SqlParameter("intChkNo", SqlDbType.Int) { Value = 20 }, new SqlParameter("tblUtilityPervLedgerMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervLedgerMasterTableType", Value = null }, new SqlParameter("tblUtilityPervFinancialCatDT", SqlDbType.Structured) { TypeName = "UtilityPervFinancialCatTableType", Value = null }, new SqlParameter("tblUtilityPervTaxParametersDT", SqlDbType.Structured) { TypeName = "UtilityPervTaxParaTableType", Value = null }, new SqlParameter("tblUtilityPervTaxDescDT", SqlDbType.Structured) { TypeName = "UtilityPervTaxDescTableType", Value = null }, new SqlParameter("tblUtilityPervCustMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervCustMasterTableType", Value = null }, new SqlParameter("tblUtilityPervCustCatDT", SqlDbType.Structured) { TypeName = "UtilityPervCustCatTableType", Value = null }, new SqlParameter("tblUtilityPervDeliveryAddressesDT", SqlDbType.Structured) { TypeName = "UtilityPervDeliveryAddressesTableType", Value = null }, new SqlParameter("tblUtilityPervSalesmanMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervSalesmanMasterTableType", Value = null }, new SqlParameter("tblUtilityPervSupplierMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervSupplierMasterTableType", Value = null }, new SqlParameter("tblUtilityPervSupplierCatDT", SqlDbType.Structured) { TypeName = "UtilityPervSupplierCategoriesTableType", Value = null }, new SqlParameter("tblUtilityPervInventoryDT", SqlDbType.Structured) { TypeName = "tblUtilityPervInvTableType", Value = null }, new SqlParameter("tblUtilityPervInventoryCategoryDT", SqlDbType.Structured) { TypeName = "UtilityPervInvCatTableType", Value = null }, new SqlParameter("tblUtilityPervInventoryGroupsDT", SqlDbType.Structured) { TypeName = "UtilityPervInvGrpsTableType", Value = null }, new SqlParameter("tblUtilityPervMultiStoreDT", SqlDbType.Structured) { TypeName = "UtilityPervMultiStoreTableType", Value = null }, new SqlParameter("tblUtilityPervCurrencyFileDT", SqlDbType.Structured) { TypeName = "UtilityPervCurrencyFileTableType", Value = null }, new SqlParameter("tblUtilityPervLedgerParaDT", SqlDbType.Structured) { TypeName = "UtilityPervLedgerParaTableType", Value = null }, new SqlParameter("tblUtilityPervMultiStoreTrnDT", SqlDbType.Structured) { TypeName = "UtilityPervMultiStoreTrnTableType", Value = null }, new SqlParameter("tblUtilityCashBookCurrencyDT", SqlDbType.Structured) { TypeName = "UtilityPervCashBookCurrencyTableType", Value = null }, new SqlParameter("tblUtilityPervCostCodesDT", SqlDbType.Structured) { TypeName = "UtilityPervCostCodesTableType", Value = null }, new SqlParameter("tblUtilityPervHistoryHeaderLinesDT", SqlDbType.Structured) { TypeName = "UtilityPervHistoryHeaderTableType", Value = null }, paramPervHistoryLines);
                                        this._dBContext.Save();
                                    }
                                    break;
                                }
                                catch (Exception e)
                                {
                                    MessageBox.Show(e.Message, SystemVariables.ApplicationProductName, MessageBoxButton.OK, MessageBoxImage.Hand);
                                    break;
                                }
                            // Category 21 uses CreateSqlDataRecordsForUtilityPervLedgerTransDT and
                            // UtilityPervLedgerTransTableType in the twenty-second table slot, for
                            // twenty-three arguments.
                            case 21:
                                try
                                {
                                    var dataTable = helperEntity.myDataSetH.Tables["Table1"];
                                    SqlParameter paramPervLedgerTrans = new SqlParameter();
                                    paramPervLedgerTrans.ParameterName = "@tblUtilityPervLedgerTransDT";
                                    paramPervLedgerTrans.SqlDbType = SqlDbType.Structured;
                                    if (dataTable != null)
                                    {
                                        paramPervLedgerTrans.Value = dataTable.Rows.Count > 0 ? CreateSqlDataRecordsForUtilityPervLedgerTransDT(dataTable) : null;
                                        paramPervLedgerTrans.TypeName = "UtilityPervLedgerTransTableType";
                                        this._dBContext.CreateParameters();
                                        this._dBContext.ExecuteWithStoreProcedure("InsertDataOfUtilityTableForEvolution @intChkNo, @tblUtilityPervLedgerMasterDT, @tblUtilityPervFinancialCatDT, @tblUtilityPervTaxParametersDT, @tblUtilityPervTaxDescDT, @tblUtilityPervCustMasterDT, @tblUtilityPervCustCatDT, @tblUtilityPervDeliveryAddressesDT, @tblUtilityPervSalesmanMasterDT, @tblUtilityPervSupplierMasterDT, @tblUtilityPervSupplierCatDT, @tblUtilityPervInventoryDT, @tblUtilityPervInventoryCategoryDT, @tblUtilityPervInventoryGroupsDT, @tblUtilityPervMultiStoreDT, @tblUtilityPervCurrencyFileDT, @tblUtilityPervLedgerParaDT, @tblUtilityPervMultiStoreTrnDT, @tblUtilityCashBookCurrencyDT, @tblUtilityPervCostCodesDT, @tblUtilityPervHistoryHeaderLinesDT, @tblUtilityPervHistoryLinesDT, @tblUtilityPervLedgerTransDT", new SqlParameter("intChkNo", SqlDbType.Int) { Value = 21 }, new SqlParameter("tblUtilityPervLedgerMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervLedgerMasterTableType", Value = null }, new SqlParameter("tblUtilityPervFinancialCatDT", SqlDbType.Structured) { TypeName = "UtilityPervFinancialCatTableType", Value = null }, new SqlParameter("tblUtilityPervTaxParametersDT", SqlDbType.Structured) { TypeName = "UtilityPervTaxParaTableType", Value = null }, new SqlParameter("tblUtilityPervTaxDescDT", SqlDbType.Structured) { TypeName = "UtilityPervTaxDescTableType", Value = null }, new SqlParameter("tblUtilityPervCustMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervCustMasterTableType", Value = null }, new SqlParameter("tblUtilityPervCustCatDT", SqlDbType.Structured) { TypeName = "UtilityPervCustCatTableType", Value = null }, new SqlParameter("tblUtilityPervDeliveryAddressesDT", SqlDbType.Structured) { TypeName = "UtilityPervDeliveryAddressesTableType", Value = null }, new SqlParameter("tblUtilityPervSalesmanMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervSalesmanMasterTableType", Value = null }, new SqlParameter("tblUtilityPervSupplierMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervSupplierMasterTableType", Value = null }, new SqlParameter("tblUtilityPervSupplierCatDT", SqlDbType.Structured) { TypeName = "UtilityPervSupplierCategoriesTableType", Value = null }, new SqlParameter("tblUtilityPervInventoryDT", SqlDbType.Structured) { TypeName = "tblUtilityPervInvTableType", Value = null }, new SqlParameter("tblUtilityPervInventoryCategoryDT", SqlDbType.Structured) { TypeName = "UtilityPervInvCatTableType", Value = null }, new SqlParameter("tblUtilityPervInventoryGroupsDT", SqlDbType.Structured) { TypeName = "UtilityPervInvGrpsTableType", Value = null }, new SqlParameter("tblUtilityPervMultiStoreDT", SqlDbType.Structured) { TypeName = "UtilityPervMultiStoreTableType", Value = null }, new SqlParameter("tblUtilityPervCurrencyFileDT", SqlDbType.Structured) { TypeName = "UtilityPervCurrencyFileTableType", Value = null }, new SqlParameter("tblUtilityPervLedgerParaDT", SqlDbType.Structured) { TypeName = "UtilityPervLedgerParaTableType", Value = null }, new SqlParameter("tblUtilityPervMultiStoreTrnDT", SqlDbType.Structured) { TypeName = "UtilityPervMultiStoreTrnTableType", Value = null }, new SqlParameter("tblUtilityCashBookCurrencyDT", SqlDbType.Structured) { TypeName = "UtilityPervCashBookCurrencyTableType", Value = null }, new SqlParameter("tblUtilityPervCostCodesDT", SqlDbType.Structured) { TypeName = "UtilityPervCostCodesTableType", Value = null }, new SqlParameter("tblUtilityPervHistoryHeaderLinesDT", SqlDbType.Structured) { TypeName = "UtilityPervHistoryHeaderTableType", Value = null }, new SqlParameter("tblUtilityPervHistoryLinesDT", SqlDbType.Structured) { TypeName = "UtilityPervHistoryLinesTableType", Value = null }, paramPervLedgerTrans);
                                        this._dBContext.Save();
                                    }
                                    break;
                                }
                                catch (Exception e)
                                {
                                    MessageBox.Show(e.Message, SystemVariables.ApplicationProductName, MessageBoxButton.OK, MessageBoxImage.Hand);
                                    break;
                                }
                            // Category 22 fills the last table slot, the twenty-third, so its call
                            // carries the full list of twenty-four arguments the procedure is
                            // given anywhere in this method.
                            case 22:
                                try
                                {
                                    var dataTable = helperEntity.myDataSetH.Tables["Table1"];
                                    SqlParameter paramPervOpenItem = new SqlParameter();
                                    paramPervOpenItem.ParameterName = "@tblUtilityPervOpenItemDT";
                                    paramPervOpenItem.SqlDbType = SqlDbType.Structured;
                                    if (dataTable != null)
                                    {
                                        paramPervOpenItem.Value = dataTable.Rows.Count > 0 ? CreateSqlDataRecordsForUtilityPervOpenItemDT(dataTable) : null;
                                        paramPervOpenItem.TypeName = "UtilityPervOpenItemTableType";
                                        this._dBContext.CreateParameters();
                                        // Only this case holds the command text in a local
                                        // variable. The text follows the same pattern, with every
                                        // table placeholder from ledger master through open items
                                        // in category order.
                                        string sqlExecStr = "InsertDataOfUtilityTableForEvolution @intChkNo, @tblUtilityPervLedgerMasterDT, @tblUtilityPervFinancialCatDT, @tblUtilityPervTaxParametersDT, @tblUtilityPervTaxDescDT, @tblUtilityPervCustMasterDT, @tblUtilityPervCustCatDT, @tblUtilityPervDeliveryAddressesDT, @tblUtilityPervSalesmanMasterDT, @tblUtilityPervSupplierMasterDT, @tblUtilityPervSupplierCatDT, @tblUtilityPervInventoryDT, @tblUtilityPervInventoryCategoryDT, @tblUtilityPervInventoryGroupsDT, @tblUtilityPervMultiStoreDT, @tblUtilityPervCurrencyFileDT, @tblUtilityPervLedgerParaDT, @tblUtilityPervMultiStoreTrnDT, @tblUtilityCashBookCurrencyDT, @tblUtilityPervCostCodesDT, @tblUtilityPervHistoryHeaderLinesDT, @tblUtilityPervHistoryLinesDT, @tblUtilityPervLedgerTransDT, @tblUtilityPervOpenItemDT";
                                        // Twenty-two null placeholders precede paramPervOpenItem,
                                        // one for each category from 0 to 21, each with the same
                                        // TypeName its own case uses.
                                        this._dBContext.ExecuteWithStoreProcedure(sqlExecStr, new SqlParameter("intChkNo", SqlDbType.Int) { Value = 22 }, new SqlParameter("tblUtilityPervLedgerMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervLedgerMasterTableType", Value = null }, new SqlParameter("tblUtilityPervFinancialCatDT", SqlDbType.Structured) { TypeName = "UtilityPervFinancialCatTableType", Value = null }, new SqlParameter("tblUtilityPervTaxParametersDT", SqlDbType.Structured) { TypeName = "UtilityPervTaxParaTableType", Value = null }, new SqlParameter("tblUtilityPervTaxDescDT", SqlDbType.Structured) { TypeName = "UtilityPervTaxDescTableType", Value = null }, new SqlParameter("tblUtilityPervCustMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervCustMasterTableType", Value = null }, new SqlParameter("tblUtilityPervCustCatDT", SqlDbType.Structured) { TypeName = "UtilityPervCustCatTableType", Value = null }, new SqlParameter("tblUtilityPervDeliveryAddressesDT", SqlDbType.Structured) { TypeName = "UtilityPervDeliveryAddressesTableType", Value = null }, new SqlParameter("tblUtilityPervSalesmanMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervSalesmanMasterTableType", Value = null }, new SqlParameter("tblUtilityPervSupplierMasterDT", SqlDbType.Structured) { TypeName = "UtilityPervSupplierMasterTableType", Value = null }, new SqlParameter("tblUtilityPervSupplierCatDT", SqlDbType.Structured) { TypeName = "UtilityPervSupplierCategoriesTableType", Value = null }, new SqlParameter("tblUtilityPervInventoryDT", SqlDbType.Structured) { TypeName = "tblUtilityPervInvTableType", Value = null }, new SqlParameter("tblUtilityPervInventoryCategoryDT", SqlDbType.Structured) { TypeName = "UtilityPervInvCatTableType", Value = null }, new SqlParameter("tblUtilityPervInventoryGroupsDT", SqlDbType.Structured) { TypeName = "UtilityPervInvGrpsTableType", Value = null }, new SqlParameter("tblUtilityPervMultiStoreDT", SqlDbType.Structured) { TypeName = "UtilityPervMultiStoreTableType", Value = null }, new SqlParameter("tblUtilityPervCurrencyFileDT", SqlDbType.Structured) { TypeName = "UtilityPervCurrencyFileTableType", Value = null }, new SqlParameter("tblUtilityPervLedgerParaDT", SqlDbType.Structured) { TypeName = "UtilityPervLedgerParaTableType", Value = null }, new SqlParameter("tblUtilityPervMultiStoreTrnDT", SqlDbType.Structured) { TypeName = "UtilityPervMultiStoreTrnTableType", Value = null }, new SqlParameter("tblUtilityCashBookCurrencyDT", SqlDbType.Structured) { TypeName = "UtilityPervCashBookCurrencyTableType", Value = null }, new SqlParameter("tblUtilityPervCostCodesDT", SqlDbType.Structured) { TypeName = "UtilityPervCostCodesTableType", Value = null }, new SqlParameter("tblUtilityPervHistoryHeaderLinesDT", SqlDbType.Structured) { TypeName = "UtilityPervHistoryHeaderTableType", Value = null }, new SqlParameter("tblUtilityPervHistoryLinesDT", SqlDbType.Structured) { TypeName = "UtilityPervHistoryLinesTableType", Value = null }, new SqlParameter("tblUtilityPervLedgerTransDT", SqlDbType.Structured) { TypeName = "UtilityPervLedgerTransTableType", Value = null }, paramPervOpenItem);
                                        this._dBContext.Save();
                                    }
                                    break;
                                }
                                catch (Exception e)
                                {
                                    // As in every other case, the error is shown and swallowed, so
                                    // the scope still completes after the delete even though the
                                    // open item insert failed.
                                    MessageBox.Show(e.Message, SystemVariables.ApplicationProductName, MessageBoxButton.OK, MessageBoxImage.Hand);
                                    break;
                                }
                        }
                    }
                    else
                    {

                        // Starting from 0 means the counter never carries over a value an earlier
                        // call left on the same entity.
                        helperEntity.StatusBarValue = 0;
                        // The maximum is the first table's row count computed above, so after the
                        // last row the counter equals the maximum exactly.
                        helperEntity.StatusBarMaximum = helperEntity.intHistLineCnt;
                        // The loop runs over the same first table the maximum came from. An empty
                        // table runs no iterations, so only the delete is committed for this
                        // category.
                        for (int intCnt = 0; intCnt < helperEntity.myDataSetH.Tables[0].Rows.Count; intCnt += 1)
                        {
                            // The counter is one-based while intCnt is zero-based, so row 0 is
                            // reported as 1.
                            helperEntity.StatusBarValue += 1;
                            // Example: Status "Importing Ledger Master" on the third of 40 rows
                            // gives "Importing Ledger Master(3) Of (40)". Unlike the Evolution
                            // text, there is no space before the first parenthesis.
                            helperEntity.ProgressBarStatus = helperEntity.Status + "(" + helperEntity.StatusBarValue.ToString() + ") Of (" + helperEntity.intHistLineCnt.ToString() + ")";
                            // Each row is a separate call inside the same scope, given the
                            // category number, the whole dataset and the row index. An exception
                            // from any row skips Complete, and the outer catch rolls back every
                            // row inserted so far together with the delete.
                            InsertDataOfUtilityTable(intChkNo, helperEntity.myDataSetH, intCnt);
                        }
                    }
                    // Reached after the last row on the row-by-row path, and on the Evolution path
                    // even when a case caught its own error. Complete only marks the scope; the
                    // commit happens when the using block disposes it.
                    committedTransaction.Complete();
                    // On success the caller gets myDataSetH back as null. On a later Evolution
                    // call it is filled again only if FetchEvolutionDataSet is non-null.
                    helperEntity.myDataSetH = null;
                    // Returns the same object that was passed in, now carrying the labels, the row
                    // count and, on the row-by-row path, the final counter.
                    return helperEntity;
                }
                catch (Exception ex)
                {
                    // Only the message is kept and nothing is rethrown, so the caller must check
                    // ExceptionMsg. This method never clears it, so a message from an earlier
                    // failed call survives a later success.
                    helperEntity.ExceptionMsg = ex.Message;
                    // Ends the scope without Complete, so the ambient transaction aborts and the
                    // delete is undone along with any rows inserted before the failure. The using
                    // block then disposes the scope a second time.
                    committedTransaction.Dispose();
                    // Returns with myDataSetH still holding the dataset, unlike the success path,
                    // which sets it to null.
                    return helperEntity;
                }
            }
        }
    }





    #endregion 
}
