/*
 * Manages inventory price lists through one shared database context: price list headers and date
 * rows, per-item selling, promotional and cash prices, markup-on-cost rules, and links to other
 * price lists. It also keeps a single stored FSM price list selection, whose item prices are
 * compared with and written to tblZaltetroProducts. Nearly every data method follows one pattern
 * on _dBContext: set ProcedureName, call CreateParameters, add named parameters, execute, and
 * usually Save, so the procedure name and parameters held on the context belong to whichever call
 * set them last. InsertUpdatePriceListProcess is the main write path. It chains
 * InvPriceListInsertUpdateQuery, InsertUpdatePricingData, SaveMarkUPLinkData, buyout upserts and
 * InsertUpdateInvAndInvPriceTable inside one TransactionScope. The FSM methods only trust a stored
 * price list id whose name occurs exactly once in tblPriceListsByDate.
 */
using InventoryHelperService = Palladium.BusinessService.HelperService;
using Palladium.Common;
using Palladium.Common.Helpers;
using NorreLio.Obberen.Common.Settings;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;
using Palladium.Entities.Inventory;
using Palladium.Model;
using Palladium.Model.DBContext;
using Palladium.Model.GenericRepository;
using Palladium.Model.Zaltetro;
using Palladium.Model.Zaltetro.Products;

using Microsoft.SqlServer.Server;

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;

namespace Palladium.BusinessService.Inventory
{
    /// <summary>
    /// Service on top of BaseService whose _dBContext is reused by every method. Validation
    /// failures in the save path are reported in two ways: by throwing
    /// InvalidUserOperationException, or by writing text into the helper entity's Exception
    /// property, which the transaction wrapper checks before committing.
    /// </summary>
    public class InvPriceListsService : BaseService
    {
        /// <summary>
        /// Connection string given to the second constructor; it is kept only so that constructor
        /// can decide whether to build its own context.
        /// </summary>
        string _connectionString = null;
        /// <summary>
        /// Helper used by InsertUpdatePricingData to read link details of dependent price lists and
        /// to write recalculated prices for them; it is created with the same false flag passed to
        /// base.
        /// </summary>
        public InvPricelistUpdaterSetService _invPricelistUpdaterSetService = new InvPricelistUpdaterSetService(false);

        /// <summary>
        /// Builds no context of its own; _dBContext stays as BaseService set it up.
        /// </summary>
        public InvPriceListsService()
            : base(false)
        {
        }

        /// <summary>
        /// Creates a dedicated DbContext for the given connection string. A null or empty string
        /// keeps the context from BaseService instead, so callers passing an empty value silently
        /// keep that context.
        /// </summary>
        public InvPriceListsService(String connectionString)
            : base(false)
        {
            _connectionString = connectionString;
            if (!string.IsNullOrEmpty(_connectionString))
            {
                // Only this constructor builds its own context; the rest of the class uses
                // whatever _dBContext holds.
                _dBContext = new DbContext(_connectionString);
            }
        }


        /// <summary>
        /// Stores the chosen FSM price list as the single row of tblFSMPriceList.
        /// </summary>
        public void UpsertFSMPriceList(Guid priceList)
        {
            try
            {
                // Clearing every row before inserting keeps the table at one row, which
                // GetPriceListIDFromDB relies on when it reads the first Id. Both changes are
                // committed together by the Save below.
                _dBContext.Repository<tblFSMPriceList>().DeleteAll();
                _dBContext.Repository<tblFSMPriceList>().Insert(new tblFSMPriceList { Id = priceList });
                _dBContext.Save();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the stored FSM price list Id, or Guid.Empty when tblFSMPriceList has no row,
        /// because FirstOrDefault on a Guid projection yields the default value.
        /// </summary>
        public Guid GetPriceListIDFromDB()
        {
            // tblFSMPriceList is expected to hold at most one row, which is how UpsertFSMPriceList
            // leaves it.
            return _dBContext.Repository<tblFSMPriceList>().Table().Select(x => x.Id).FirstOrDefault();
        }

        /// <summary>
        /// Turns the stored id into null unless it passes IsValidFsmPriceList. An empty table gives
        /// Guid.Empty, which fails validation and so also yields null.
        /// </summary>
        public Guid? GetValidFsmPriceListIDFromDB()
        {
            var priceListId = GetPriceListIDFromDB();

            return IsValidFsmPriceList(priceListId)
                ? priceListId
                : (Guid?)null;
        }

        /// <summary>
        /// Accepts an id only if it is present and not Guid.Empty, maps to a non-blank strPricelist
        /// in tblPriceListsByDate, and that name has exactly one row there.
        /// </summary>
        public bool IsValidFsmPriceList(Guid? priceListId)
        {
            if (!priceListId.HasValue || priceListId.Value == Guid.Empty)
            {
                return false;
            }

            // The query object is reused for both lookups below; each terminal operator runs its
            // own database query.
            var query = _dBContext.Repository<tblPriceListsByDate>().Table();

            // FirstOrDefault returns null when the id is unknown, and the blank check below
            // rejects that.
            string priceListName = query
                .Where(x => x.uidPriceBasedID == priceListId.Value)
                .Select(x => x.strPricelist)
                .FirstOrDefault();

            // An id with no matching row, or whose name is blank, is rejected here.
            if (string.IsNullOrWhiteSpace(priceListName))
            {
                return false;
            }

            // A name shared by several date rows is treated as ambiguous and fails. Example: if
            // the id maps to "TRADE" and tblPriceListsByDate holds two "TRADE" rows, Count returns
            // 2 and the method returns false even though the id itself exists. GetPriceLists
            // applies the same one-row rule when building its choices.
            return query.Count(x => x.strPricelist == priceListName) == 1;
        }


        /// <summary>
        /// Returns the strPricelist name of the valid FSM price list, or null when no valid id is
        /// stored or no date row matches it.
        /// </summary>
        public string getPriceListNameFromDB()
        {
            try
            {
                // Suppress runs these reads outside any ambient transaction, so calling this from
                // inside InsertUpdatePriceListProcess or another scope does not enlist them.
                using (var scope = new System.Transactions.TransactionScope(System.Transactions.TransactionScopeOption.Suppress))
                {
                    var priceListId = GetValidFsmPriceListIDFromDB();

                    if (!priceListId.HasValue)
                    {
                        // The scope is completed on both exit paths before returning; under
                        // Suppress there is no transaction to commit, so this only ends the scope
                        // normally.
                        scope.Complete();
                        return null;
                    }

                    // The id was validated just above, so a match is expected; a missing row still
                    // yields null through the conditional access below.
                    var priceList = _dBContext.Repository<tblPriceListsByDate>()
                        .Table()
                        .FirstOrDefault(x => x.uidPriceBasedID == priceListId.Value);

                    scope.Complete();
                    return priceList?.strPricelist;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Echoes the id back when IsValidFsmPriceList accepts it and returns null otherwise; no
        /// other lookup is done.
        /// </summary>
        public Guid? GetPriceListFromID(Guid id)
        {
            try
            {
                if (IsValidFsmPriceList(id))
                {
                    return id;
                }

                return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Builds the selectable FSM price lists: one entry per strPricelist whose name occurs
        /// exactly once in tblPriceListsByDate, sorted by name. Unlike most methods here, any
        /// exception yields an empty collection instead of propagating.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<FsmPriceListItem> GetPriceLists()
        {
            try
            {
                // Grouping by name and keeping only single-row groups mirrors IsValidFsmPriceList.
                // Every choice offered here would therefore be accepted as valid once stored
                // through UpsertFSMPriceList.
                var query = _dBContext.Repository<Palladium.Model.tblPriceListsByDate>()
                    .Table()
                    .GroupBy(x => x.strPricelist)
                    .Where(g => g.Count() == 1)
                    .Select(g => g.FirstOrDefault());

                // ToList runs the query before the FsmPriceListItem projection, so object
                // construction happens in memory rather than being translated by the query
                // provider. The null filter drops empty group results.
                return new System.Collections.ObjectModel.ObservableCollection<FsmPriceListItem>(
                    query.Where(x => x != null)
                         .OrderBy(x => x.strPricelist)
                         .ToList()
                         .Select(x => new FsmPriceListItem
                         {
                             uidPriceBaseID = x.uidPriceBasedID,
                             strPricelist = x.strPricelist
                         })
                );
            }
            catch (Exception)
            {
                // Because the exception is swallowed, a database error looks the same to callers
                // as having no eligible price lists.
                return new System.Collections.ObjectModel.ObservableCollection<FsmPriceListItem>();
            }
        }




        /// <summary>
        /// Runs GetPriceLists with SearchText wrapped in percent signs, the SQL wildcard. A null
        /// SearchText concatenates as empty, so "%%" is sent.
        /// </summary>
        public IEnumerable<InvPriceListsEntity> GetInvPriceLists(string SearchText)
        {
            // The next steps follow the pattern used throughout: name the procedure, call
            // CreateParameters, then add each named value before executing.
            _dBContext.ProcedureName = "GetPriceLists";

            _dBContext.CreateParameters();

            _dBContext.AddParameters("SearchText", "%" + SearchText + "%");

            // Results are materialised with ToList before Save, so the caller gets a complete
            // list.
            var result = _dBContext.ExecWithStoreProcedure<InvPriceListsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            _dBContext.Save();
            return result;
        }

        /// <summary>
        /// Fetches one page of price lists for a search term inside a TransactionScope that is
        /// completed after Save. GetInvPriceListsAllDataCount supplies the matching total.
        /// </summary>
        public IEnumerable<InvPriceListsEntity> GetInvPriceListsAllData(int pageNumber, int pageSize, string searchText)
        {
            try
            {
                using (var transScope = new System.Transactions.TransactionScope())
                {
                    _dBContext.ProcedureName = "GetInvPriceListsAllData";

                    _dBContext.CreateParameters();

                    // pageNumber and pageSize are value types, so the boxed numbers are always
                    // sent; only a null searchText is replaced by DBNull.Value.
                    _dBContext.AddParameters("PageNumber", (object)pageNumber ?? DBNull.Value);
                    _dBContext.AddParameters("PageSize", (object)pageSize ?? DBNull.Value);
                    _dBContext.AddParameters("Search", searchText ?? (object)DBNull.Value);
                    var result = _dBContext.ExecWithStoreProcedure<InvPriceListsEntity>
                                 (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                    _dBContext.Save();
                    // Completing the scope after Save commits the work; without Complete,
                    // disposing the scope would roll it back.
                    transScope.Complete();
                    return result;
                }
            }
            catch (Exception Ex)
            {
                throw Ex;
            }

        }


        /// <summary>
        /// Returns the row count reported by the count procedure for the search term;
        /// FirstOrDefault gives 0 when no row comes back. A null term is sent as DBNull.Value, the
        /// same way GetInvPriceListsAllData sends it.
        /// </summary>
        public int GetInvPriceListsAllDataCount(string SearchText)
        {
            try
            {

                _dBContext.ProcedureName = "GetInvPriceListsAllDataCount";

                _dBContext.CreateParameters();

                _dBContext.AddParameters("Search", SearchText ?? (object)DBNull.Value);
                var result = _dBContext.ExecWithStoreProcedure<int>
                             (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault(); ;
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes a price list by name through DeletePriceListsData and returns the constant
        /// "Done"; failures surface only as exceptions.
        /// </summary>
        public string DeletePriceLists(string PriceList)
        {

            _dBContext.ProcedureName = "DeletePriceListsData";

            _dBContext.CreateParameters();
            _dBContext.AddParameters("PricelistName", PriceList);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();
            return "Done";
        }

        /// <summary>
        /// Returns decRate of the first tblTaxCodeExt row with the given code, or the default 0
        /// when none matches.
        /// </summary>
        public decimal GetTaxRate(string taxCode)
        {

            try
            {
                var _vatType = _dBContext.Repository<Palladium.Model.tblTaxCodeExt>()
                    .Table().Where(b => b.strTaxCode == taxCode).Select(a => a.decRate).FirstOrDefault();

                return _vatType;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lists tax codes whose intAllowedJournals is not 2. The projection is returned without
        /// running it, so the database query executes when the caller enumerates the result,
        /// outside this try block.
        /// </summary>
        public IEnumerable<TaxCodeEntity> GetInvTaxCodeList()
        {
            try
            {
                return _dBContext.Repository<tblTaxCode>().Table().Where(x => x.intAllowedJournals != 2).Select(tax => new TaxCodeEntity
                {
                    TaxCode = tax.strTaxCode,
                    Description = tax.strDescription
                });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the date rows of one price list filtered by a search term; a null term is sent
        /// as an empty string rather than DBNull.
        /// </summary>
        public IEnumerable<InvPriceListsByDateEntity> GetInvPriceListsByDateList(string PriceList, string SearchText)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvPriceListsByDate";

                _dBContext.CreateParameters();

                _dBContext.AddParameters("Pricelist", PriceList);
                if (SearchText == null)
                {
                    SearchText = string.Empty;
                }
                _dBContext.AddParameters("Search", SearchText);

                var result = _dBContext.ExecWithStoreProcedure<InvPriceListsByDateEntity>
                            (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads helper data for a category name and price list id; results are materialised before
        /// Save.
        /// </summary>
        public IEnumerable<InvPriceListHelperDataEntity> GetInvPriceListsData(string CatName, Guid uidPriceBasedID)
        {

            _dBContext.ProcedureName = "GetInvPriceListsData";

            _dBContext.CreateParameters();
            _dBContext.AddParameters("CatName", CatName);
            _dBContext.AddParameters("uidPriceBasedID", uidPriceBasedID);
            var result = _dBContext.ExecWithStoreProcedure<InvPriceListHelperDataEntity>
                        (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            _dBContext.Save();
            return result;


        }

        /// <summary>
        /// Returns the item-master rows stored for one price list id.
        /// </summary>
        public IEnumerable<InvPricelistsItemsMasterEntity> GetPricelistsItemsMasterData(Guid uidPriceBasedID)
        {

            _dBContext.ProcedureName = "GetInvPricelistsItemsMasterData";

            _dBContext.CreateParameters();
            _dBContext.AddParameters("uidPriceBasedID", uidPriceBasedID);
            var result = _dBContext.ExecWithStoreProcedure<InvPricelistsItemsMasterEntity>
                        (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            _dBContext.Save();
            return result;

        }
        /// <summary>
        /// Reads sales pricing rows for one price list. TransactionType is always "Sales" and the
        /// sort flag comes from the caller, whereas several sibling readers take it from
        /// SystemVariables.PL_InvSortDescription.
        /// </summary>
        public IEnumerable<InvPriceListPricingHelperEntity> GetInvPriceListPricingData(Guid uidPriceBasedID, string pricelist, bool PL_InvSortDescription)
        {
            _dBContext.ProcedureName = "GetInvPricelistPricing";

            _dBContext.CreateParameters();
            _dBContext.AddParameters("uidPriceBasedID", uidPriceBasedID);
            _dBContext.AddParameters("PriceList", pricelist);
            _dBContext.AddParameters("TransactionType", "Sales");
            _dBContext.AddParameters("IsInvSortDescription", PL_InvSortDescription);
            var result = _dBContext.ExecWithStoreProcedure<InvPriceListPricingHelperEntity>
                       (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            _dBContext.Save();
            return result;
        }

        /// <summary>
        /// Returns only the strCategory column of the category rows. There is no ToList here, so
        /// the Select projection is applied lazily when the caller enumerates, after Save has
        /// already run.
        /// </summary>
        public IEnumerable<string> GetInvPriceListCategory(Guid uidPriceBasedID, string pricelist)
        {
            _dBContext.ProcedureName = "GetInvPricelistCategory";

            _dBContext.CreateParameters();
            _dBContext.AddParameters("uidPriceBasedID", uidPriceBasedID);
            _dBContext.AddParameters("PriceList", pricelist);

            var result = _dBContext.ExecWithStoreProcedure<InvPriceListPricingHelperEntity>
                        (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).Select(x => x.strCategory);
            _dBContext.Save();
            return result;
        }

        /// <summary>
        /// Reads the category buyout markups of a price list; InsertUpdatePriceListProcess writes
        /// the same data through InsertUpdatePricelistsCatBuyout.
        /// </summary>
        public IEnumerable<InvPriceListPricingHelperEntity> GetInvPriceListCatBuyOut(Guid uidPriceBasedID, string pricelist)
        {
            _dBContext.ProcedureName = "GetInvPricelistCatBuyOut";

            _dBContext.CreateParameters();
            _dBContext.AddParameters("uidPriceBasedID", uidPriceBasedID);
            _dBContext.AddParameters("PriceList", pricelist);
            var result = _dBContext.ExecWithStoreProcedure<InvPriceListPricingHelperEntity>
                       (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            _dBContext.Save();
            return result;

        }
        /// <summary>
        /// Reads category data without filters; CreateParameters is still called before executing,
        /// as in every other procedure call here, even though no parameters are added.
        /// </summary>
        public IEnumerable<InvPriceListPricingHelperEntity> GetInvPriceListCatData()
        {
            _dBContext.ProcedureName = "GetInvPricelistCatData";
            _dBContext.CreateParameters();

            var result = _dBContext.ExecWithStoreProcedure<InvPriceListPricingHelperEntity>
                      (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            _dBContext.Save();
            return result;
        }


        /// <summary>
        /// Reads promotional pricing; the sort order flag comes from the global
        /// SystemVariables.PL_InvSortDescription rather than from a parameter.
        /// </summary>
        public IEnumerable<InvPriceListPricingHelperEntity> GetInvSpecialPricing(Guid uidPriceBasedID, string pricelist)
        {
            _dBContext.ProcedureName = "GetInvSpecialPricing";

            _dBContext.CreateParameters();
            _dBContext.AddParameters("uidPriceBasedID", uidPriceBasedID);
            _dBContext.AddParameters("PriceList", pricelist);
            _dBContext.AddParameters("IsInvSortDescription", SystemVariables.PL_InvSortDescription);
            var result = _dBContext.ExecWithStoreProcedure<InvPriceListPricingHelperEntity>
                       (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            _dBContext.Save();
            return result;
        }

        /// <summary>
        /// Reads cash-on-tender pricing rows, using the same global sort flag as
        /// GetInvSpecialPricing.
        /// </summary>
        public IEnumerable<InvPriceListPricingHelperEntity> GetInvPriceListCashOnTenderData(Guid uidPriceBasedID, string pricelist)
        {
            _dBContext.ProcedureName = "GetInvPriceListCashOnTender";

            _dBContext.CreateParameters();
            _dBContext.AddParameters("uidPriceBasedID", uidPriceBasedID);
            _dBContext.AddParameters("PriceList", pricelist);
            _dBContext.AddParameters("IsInvSortDescription", SystemVariables.PL_InvSortDescription);
            var result = _dBContext.ExecWithStoreProcedure<InvPriceListPricingHelperEntity>
                       (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            _dBContext.Save();
            return result;
        }



        /// <summary>
        /// Default pricing for a named price list without a price list id; the sort flag comes from
        /// the caller and TransactionType is fixed to "Sales".
        /// </summary>
        public IEnumerable<InvPriceListPricingHelperEntity> GetDefaultInvPriceListPricingData(bool pL_InvSortDescription, string pricelist)
        {
            _dBContext.ProcedureName = "GetDefaultInvPriceListPricing";

            _dBContext.CreateParameters();

            _dBContext.AddParameters("PriceList", pricelist);
            _dBContext.AddParameters("IsInvSortDescription", pL_InvSortDescription);
            _dBContext.AddParameters("TransactionType", "Sales");
            var result = _dBContext.ExecWithStoreProcedure<InvPriceListPricingHelperEntity>
                       (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            _dBContext.Save();
            return result;
        }

        /// <summary>
        /// Default promotional pricing by name; unlike GetDefaultInvPriceListPricingData it sends
        /// no TransactionType.
        /// </summary>
        public IEnumerable<InvPriceListPricingHelperEntity> GetDefaultInvSpecialPricing(bool pL_InvSortDescription, string pricelist)
        {
            _dBContext.ProcedureName = "GetDefaultInvSpecialPricing";

            _dBContext.CreateParameters();

            _dBContext.AddParameters("PriceList", pricelist);
            _dBContext.AddParameters("IsInvSortDescription", pL_InvSortDescription);
            var result = _dBContext.ExecWithStoreProcedure<InvPriceListPricingHelperEntity>
                       (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            _dBContext.Save();
            return result;
        }

        /// <summary>
        /// Default cash-on-tender pricing by name, using the caller's sort flag.
        /// </summary>
        public IEnumerable<InvPriceListPricingHelperEntity> GetDefaultInvCashOnTender(bool pL_InvSortDescription, string pricelist)
        {
            _dBContext.ProcedureName = "GetDefaultInvCashOnTender";

            _dBContext.CreateParameters();

            _dBContext.AddParameters("PriceList", pricelist);
            _dBContext.AddParameters("IsInvSortDescription", pL_InvSortDescription);
            var result = _dBContext.ExecWithStoreProcedure<InvPriceListPricingHelperEntity>
                       (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            _dBContext.Save();
            return result;
        }

        /// <summary>
        /// Reads default item data for a price list. A Guid.Empty id is sent as DBNull.Value and
        /// any other id as itself; the sort flag is global.
        /// </summary>
        public IEnumerable<InvPriceListPricingHelperEntity> GetInvDefaultItemData(string pricelist, Guid uidPriceBasedID)
        {
            _dBContext.ProcedureName = "GetInvDefaultItemData";

            _dBContext.CreateParameters();

            _dBContext.AddParameters("PriceList", pricelist);
            if (uidPriceBasedID == Guid.Empty)
            {
                _dBContext.AddParameters("uidPriceBasedID", DBNull.Value);
            }
            else
            {
                _dBContext.AddParameters("uidPriceBasedID", uidPriceBasedID);
            }
            _dBContext.AddParameters("IsInvSortDescription", SystemVariables.PL_InvSortDescription);
            var result = _dBContext.ExecWithStoreProcedure<InvPriceListPricingHelperEntity>
                       (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            _dBContext.Save();
            return result;
        }

        /// <summary>
        /// Reads markup-by-category rows; isWithMarkUpByCat is passed straight through as
        /// IsWithMarkUpByCat.
        /// </summary>
        public IEnumerable<InvPriceListPricingHelperEntity> GetMarkupByCategoryData(string pricelist, Guid uidPriceBasedID, bool isWithMarkUpByCat)
        {
            _dBContext.ProcedureName = "GetMarkupByCategoryData";

            _dBContext.CreateParameters();

            _dBContext.AddParameters("PriceList", pricelist);
            _dBContext.AddParameters("uidPriceBasedID", uidPriceBasedID);
            _dBContext.AddParameters("IsWithMarkUpByCat", isWithMarkUpByCat);

            var result = _dBContext.ExecWithStoreProcedure<InvPriceListPricingHelperEntity>
                       (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            _dBContext.Save();
            return result;
        }

        /// <summary>
        /// Returns the item-setup master rows of a price list. The save methods take
        /// PricelistMasterId from the first row returned, or use 0 when there is none.
        /// </summary>
        public IEnumerable<InvPricelistsItemsMasterEntity> GetInvPricelistByItemSetup(string strPricelist, Guid uidPriceBaseId)
        {
            _dBContext.ProcedureName = "GetInvPricelistByItemSetup";

            _dBContext.CreateParameters();

            _dBContext.AddParameters("PriceList", strPricelist);
            _dBContext.AddParameters("uidPriceBaseId", uidPriceBaseId);

            var result = _dBContext.ExecWithStoreProcedure<InvPricelistsItemsMasterEntity>
                       (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            _dBContext.Save();
            return result;
        }

        /// <summary>
        /// Reads the category link rows of a price list.
        /// </summary>
        public IEnumerable<InvPriceListPricingHelperEntity> GetInvPricelistLinkByCategory(string strPricelist, Guid uidPriceBaseId)
        {
            _dBContext.ProcedureName = "GetInvPricelistLinkByCategory";

            _dBContext.CreateParameters();

            _dBContext.AddParameters("Pricelist", strPricelist);
            _dBContext.AddParameters("uidPriceBaseId", uidPriceBaseId);

            var result = _dBContext.ExecWithStoreProcedure<InvPriceListPricingHelperEntity>
                       (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            _dBContext.Save();
            return result;
        }

        /// <summary>
        /// Reads base price list data for a name within a start and end date window.
        /// </summary>
        public IEnumerable<InvBasePricelistDataEntity> GetInvBasePricelistData(string strPricelist, DateTime startDate, DateTime endDate)
        {
            _dBContext.ProcedureName = "GetInvBasePricelistData";

            _dBContext.CreateParameters();

            _dBContext.AddParameters("Pricelist", strPricelist);
            _dBContext.AddParameters("StartDate", startDate);
            _dBContext.AddParameters("EndDate", endDate);

            var result = _dBContext.ExecWithStoreProcedure<InvBasePricelistDataEntity>
                       (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            _dBContext.Save();
            return result;
        }
        /// <summary>
        /// Reads base price list rows for a linked list; the id is sent under the parameter name
        /// uidBasePricelistId.
        /// </summary>
        public IEnumerable<InvBasePricelistDataEntity> GetInvBasePricelist(Guid uidLinkPricelistId)
        {
            _dBContext.ProcedureName = "GetInvBasePricelist";

            _dBContext.CreateParameters();

            _dBContext.AddParameters("uidBasePricelistId", uidLinkPricelistId);

            var result = _dBContext.ExecWithStoreProcedure<InvBasePricelistDataEntity>
                       (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            _dBContext.Save();
            return result;
        }

        /// <summary>
        /// Reads the items of the price list named "REGULAR", a name fixed in code, using the
        /// global sort flag.
        /// </summary>
        public IEnumerable<InvPriceListPricingHelperEntity> GetPriceListByItem()
{
    _dBContext.ProcedureName = "GetPriceListByItem";
    
    _dBContext.CreateParameters();

    _dBContext.AddParameters("Pricelist", "REGULAR");
    _dBContext.AddParameters("IsInvSortDescription", SystemVariables.PL_InvSortDescription);

    var result = _dBContext.ExecWithStoreProcedure<InvPriceListPricingHelperEntity>
               (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
    _dBContext.Save();
    return result;
}

        /// <summary>
        /// Reads item rows for a pricelist master record; IsNotAllItemsFixedPer is forwarded
        /// unchanged.
        /// </summary>
        public IEnumerable<InvPriceListPricingHelperEntity> GetInvPricelistByItemData(int pricelistMasterId, Guid uidPriceBasedID, bool isNotAllItemsFixedPer)
        {
            _dBContext.ProcedureName = "GetInvPricelistByItemData";

            _dBContext.CreateParameters();

            _dBContext.AddParameters("PricelistMasterId", pricelistMasterId);
            _dBContext.AddParameters("uidPriceBaseId", uidPriceBasedID);
            _dBContext.AddParameters("IsNotAllItemsFixedPer", isNotAllItemsFixedPer);
            _dBContext.AddParameters("IsInvSortDescription", SystemVariables.PL_InvSortDescription);

            var result = _dBContext.ExecWithStoreProcedure<InvPriceListPricingHelperEntity>
                       (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            _dBContext.Save();
            return result;

        }



        /// <summary>
        /// Writes a price list in three procedure calls, always in this order: its date row; its
        /// header with type, percentage, rounding and link settings; then its item prices as a
        /// table-valued parameter. IsInsert is passed to each procedure and OldPricelist carries
        /// the previous name. Returns "Done"; any failure is rethrown.
        /// </summary>
        public string InvPriceListInsertUpdateQuery(InvPriceListHelperDataEntity InvPriceListHelperDataEntityData, bool IsNotLinkToOtherPriceListByCategoryOrItem,
                                             bool IsPromotionalDataAvailable, bool IsCashOnTenderDataAvailable, bool IsInsert)
        {
            try
            {

                // The date row goes first, carrying start and finish dates, Inactive and the price
                // list id from InvBasePricelistDataEntityData.
                _dBContext.ProcedureName = "InvPriceListInsertUpdatePriceListsByDate";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsInsert", IsInsert);
                _dBContext.AddParameters("Pricelist", InvPriceListHelperDataEntityData.InvPriceListsEntityData.strPricelist);
                _dBContext.AddParameters("FinishDate", InvPriceListHelperDataEntityData.InvBasePricelistDataEntityData.dtEndDate);
                _dBContext.AddParameters("StartDate", InvPriceListHelperDataEntityData.InvBasePricelistDataEntityData.dtStartDate);
                _dBContext.AddParameters("Inactive", InvPriceListHelperDataEntityData.InvBasePricelistDataEntityData.Inactive);
                // The date row and the header are both keyed by the id from
                // InvBasePricelistDataEntityData, while the name comes from
                // InvPriceListsEntityData.
                _dBContext.AddParameters("uidPriceBasedID", InvPriceListHelperDataEntityData.InvBasePricelistDataEntityData.uidPriceBaseId);

                _dBContext.AddParameters("OldPricelist", InvPriceListHelperDataEntityData.InvPriceListsEntityData.OldPricelist);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();


                // The second call writes the header settings, including uidLinkPricelistId for a
                // list that links to another.
                _dBContext.ProcedureName = "InvPriceListInsertUpdatePricelists";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsInsert", IsInsert);
                _dBContext.AddParameters("IsNotLinkToOtherPriceListByCategoryOrItem", IsNotLinkToOtherPriceListByCategoryOrItem);
                _dBContext.AddParameters("Pricelist", InvPriceListHelperDataEntityData.InvPriceListsEntityData.strPricelist);
                _dBContext.AddParameters("uidPriceBasedID", InvPriceListHelperDataEntityData.InvBasePricelistDataEntityData.uidPriceBaseId);
                _dBContext.AddParameters("OldPricelist", InvPriceListHelperDataEntityData.InvPriceListsEntityData.OldPricelist);
                _dBContext.AddParameters("PricelistType", InvPriceListHelperDataEntityData.PriceListType);
                _dBContext.AddParameters("Percentage", InvPriceListHelperDataEntityData.decPercentage);
                _dBContext.AddParameters("RoundPrices", InvPriceListHelperDataEntityData.RoundPrices);
                _dBContext.AddParameters("UpdateSellingPrice", InvPriceListHelperDataEntityData.bitUpdateSellingPrice);
                _dBContext.AddParameters("OnlySellingPriceIncrease", InvPriceListHelperDataEntityData.bitOnlySellingPriceIncrease);
                _dBContext.AddParameters("ShowZeroSellingPrice", InvPriceListHelperDataEntityData.bitShowZeroSellingPrice);
                _dBContext.AddParameters("uidLinkPricelistId", InvPriceListHelperDataEntityData.LinkPricelistId);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();


                // Item prices are sent as a structured parameter whose TypeName must name the
                // server table type InvPriceUpdatesTableType. An empty list sends a null value
                // instead of an empty table; ToList enumerates the source once just to count it.
                IEnumerable<InvPriceListPricingHelperEntity> InvPriceListPricingHelperEntityList = InvPriceListHelperDataEntityData.InvPriceListPricingHelperEntityData;
                var invPriceUpdateTableType = new SqlParameter();
                invPriceUpdateTableType.ParameterName = "@invPriceUpdateTableType";
                invPriceUpdateTableType.SqlDbType = SqlDbType.Structured;
                if (InvPriceListPricingHelperEntityList.ToList().Count > 0)
                {
                    invPriceUpdateTableType.Value = CreateSqlDataRecordsForPriceListInsertUpdate(InvPriceListPricingHelperEntityList,
                                                                InvPriceListHelperDataEntityData.InvBasePricelistDataEntityData.uidPriceBaseId,
                                                                InvPriceListHelperDataEntityData.InvPriceListsEntityData.strPricelist);
                }
                else
                {
                    invPriceUpdateTableType.Value = null;
                }
                invPriceUpdateTableType.TypeName = "InvPriceUpdatesTableType";

                _dBContext.ProcedureName = "InvPriceListInsertUpdateinvPriceTableType";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsInsert", IsInsert);
                _dBContext.AddParameters("invPriceUpdateTableType", invPriceUpdateTableType);
                _dBContext.AddParameters("IsPromotionalDataAvailable", IsPromotionalDataAvailable);
                _dBContext.AddParameters("IsCashOnTenderDataAvailable", IsCashOnTenderDataAvailable);

                _dBContext.AddParameters("OldPricelist", InvPriceListHelperDataEntityData.InvPriceListsEntityData.OldPricelist);
                // The command text names the parameters in the order: table, IsInsert, promotional
                // flag, cash flag, OldPricelist, matching the array passed with it. The flags are
                // typed as bit and OldPricelist as nvarchar.
                _dBContext.ExecuteWithStoreProcedure("InvPriceListInsertUpdateinvPriceTableType @invPriceUpdateTableType ,@IsInsert ,@IsPromotionalDataAvailable , @IsCashOnTenderDataAvailable, @OldPricelist",
                                                new object[]
                                                {
                                                    invPriceUpdateTableType,
                                                    new SqlParameter("IsInsert", SqlDbType.Bit) { Value = IsInsert },
                                                    new SqlParameter("IsPromotionalDataAvailable", SqlDbType.Bit) { Value = IsPromotionalDataAvailable },
                                                    new SqlParameter("IsCashOnTenderDataAvailable", SqlDbType.Bit) { Value = IsCashOnTenderDataAvailable },
                                                    new SqlParameter("OldPricelist", SqlDbType.NVarChar) { Value = InvPriceListHelperDataEntityData.InvPriceListsEntityData.OldPricelist }
                                                });
                _dBContext.Save();
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Streams the pricing rows in the column layout of InvPriceUpdatesTableType, so column
        /// order and sizes must match that server type. One SqlDataRecord is created and then
        /// overwritten for every item. This works because SqlClient reads each yielded record
        /// before asking for the next; buffering the sequence, for example with ToList, would leave
        /// every element showing the last row's values.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForPriceListInsertUpdate(IEnumerable<InvPriceListPricingHelperEntity> invPriceListPricingHelperEntityList, Guid uidPriceBasedID, string strPricelist)
        {
            // Column order fixes the ordinals 0 to 13 used by the setters below; part number and
            // unit allow 100 characters, the price list name 40.
            SqlDataRecord PriceListInsertUpdate = new SqlDataRecord(new SqlMetaData("uidPriceBasedID", SqlDbType.UniqueIdentifier),
                                                            new SqlMetaData("strPartNumber", SqlDbType.NVarChar, 100),
                                                            new SqlMetaData("strPricelist", SqlDbType.NVarChar, 40),
                                                            new SqlMetaData("decSelling", SqlDbType.Money),
                                                            new SqlMetaData("decEstLocalCost", SqlDbType.Money),
                                                            new SqlMetaData("decEstImportCost", SqlDbType.Money),
                                                            new SqlMetaData("bitPromotionalPricing", SqlDbType.Bit),
                                                            new SqlMetaData("dtePromotionalStartDate", SqlDbType.SmallDateTime),
                                                            new SqlMetaData("dtePromotionalEndDate", SqlDbType.SmallDateTime),
                                                            new SqlMetaData("decPromotionalPrice", SqlDbType.Money),
                                                            new SqlMetaData("bitCashPricing", SqlDbType.Bit),
                                                            new SqlMetaData("decCashPrice", SqlDbType.Money),
                                                            new SqlMetaData("strUnit", SqlDbType.NVarChar, 100),
                                                            new SqlMetaData("bitStockUnit", SqlDbType.Bit));

            // ToList snapshots the source before the first row is produced.
            foreach (var item in invPriceListPricingHelperEntityList.ToList())
            {

                // Every row carries the same price list id and name passed in, not values taken
                // from the item.
                PriceListInsertUpdate.SetSqlGuid(0, uidPriceBasedID);
                PriceListInsertUpdate.SetSqlString(1, item.strPartNumber);
                PriceListInsertUpdate.SetSqlString(2, strPricelist);
                // The selling price column is filled from SellPriceInc, the tax-inclusive value.
                PriceListInsertUpdate.SetSqlMoney(3, item.SellPriceInc);
                PriceListInsertUpdate.SetSqlMoney(4, item.decEstLocalCost);
                PriceListInsertUpdate.SetSqlMoney(5, item.decEstImportCost);
                // Convert.ToBoolean maps a null flag to false, so such an item is treated as
                // having no promotion.
                PriceListInsertUpdate.SetSqlBoolean(6, Convert.ToBoolean(item.bitPromotionalPricing));

                // Promotional dates and price are written only for promoted items; otherwise the
                // three columns are set to NULL. A null promotional price on a promoted item
                // becomes 0 through GetValueOrDefault.
                if (Convert.ToBoolean(item.bitPromotionalPricing))
                {
                    PriceListInsertUpdate.SetSqlDateTime(7, Convert.ToDateTime(item.dtePromotionalStartDate));
                    PriceListInsertUpdate.SetSqlDateTime(8, Convert.ToDateTime(item.dtePromotionalEndDate));
                    PriceListInsertUpdate.SetSqlMoney(9, item.decPromotionalPrice.GetValueOrDefault());
                }
                else
                {
                    PriceListInsertUpdate.SetDBNull(7);
                    PriceListInsertUpdate.SetDBNull(8);
                    PriceListInsertUpdate.SetDBNull(9);
                }
                PriceListInsertUpdate.SetSqlBoolean(10, Convert.ToBoolean(item.bitCashPricing));
                // Convert.ToDecimal turns a null cash price into 0.
                PriceListInsertUpdate.SetSqlMoney(11, Convert.ToDecimal(item.decCashPrice));
                // A blank unit is replaced by a single space, so the column never receives NULL or
                // an empty string.
                PriceListInsertUpdate.SetSqlString(12, string.IsNullOrWhiteSpace(item.strUnit) ? " " : item.strUnit);
                PriceListInsertUpdate.SetSqlBoolean(13, item.bitStockUnit);
                // Yields the same shared record instance each time; see the method comment.
                yield return PriceListInsertUpdate;


            }
        }


        /// <summary>
        /// Returns one part number's entry in every price list, including the link ids, types, tax
        /// rates and rounding that InsertUpdatePricingData uses to walk linked lists. Nothing is
        /// saved here.
        /// </summary>
        public IEnumerable<PricelistDetailsEntity> GetAllInvPriceList(string strPartNumber)
        {
            _dBContext.ProcedureName = "GetAllInvPriceList";

            _dBContext.CreateParameters();

            _dBContext.AddParameters("PartNumber", strPartNumber);


            return _dBContext.ExecWithStoreProcedure<PricelistDetailsEntity>
                  (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
        }

        /// <summary>
        /// Writes header values from the entity. A blank or null tax code is sent as DBNull.Value.
        /// Returns the constant "Done".
        /// </summary>
        public string InsertInvPriceData(InvPriceListsEntity invPriceListsEntity)
        {
            _dBContext.ProcedureName = "InsertInvPriceData";

            _dBContext.CreateParameters();

            _dBContext.AddParameters("InactiveAll", invPriceListsEntity.bitInactive);
            _dBContext.AddParameters("PriceIncl", invPriceListsEntity.bitPriceIncl);
            _dBContext.AddParameters("Pricelist", invPriceListsEntity.OldPricelist);
            _dBContext.AddParameters("Description", invPriceListsEntity.strDesc);
            _dBContext.AddParameters("TaxCode", !string.IsNullOrWhiteSpace(invPriceListsEntity.strTaxCode) ? invPriceListsEntity.strTaxCode : (object)DBNull.Value);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();

            return "Done";
        }
        /// <summary>
        /// Deletes all data of one price list id; unlike most writers here it does not call Save.
        /// </summary>
        public string DeletePriceListData(Guid uidPriceBasedID)
        {
            _dBContext.ProcedureName = "DeletePriceListData";

            _dBContext.CreateParameters();

            _dBContext.AddParameters("uidPriceBasedID", uidPriceBasedID);

            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            return "Done";
        }

        /// <summary>
        /// Reads link-by-item rows for a pricelist master record, using the global sort flag.
        /// </summary>
        public IEnumerable<InvPriceListPricingHelperEntity> GetInvPricelistLinkByItems(int PricelistMasterId, Guid uidPriceBaseId, bool IsNotAllItemsFixedPer)
        {
            _dBContext.ProcedureName = "GetInvPricelistLinkByItems";

            _dBContext.CreateParameters();

            _dBContext.AddParameters("PricelistMasterId", PricelistMasterId);
            _dBContext.AddParameters("uidPriceBaseId", uidPriceBaseId);
            _dBContext.AddParameters("IsNotAllItemsFixedPer", IsNotAllItemsFixedPer);
            _dBContext.AddParameters("IsInvSortDescription", SystemVariables.PL_InvSortDescription);
            var result = _dBContext.ExecWithStoreProcedure<InvPriceListPricingHelperEntity>
                       (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            _dBContext.Save();
            return result;
        }

        /// <summary>
        /// Inserts one category link row under a pricelist master; a blank price level is sent as
        /// an empty string. Returns an empty string.
        /// </summary>
        public string InsertLinkToOtherPricelistCategory(int intPricelistMasterId, string strCategory, string priceLevel, decimal markup, string unit)
        {
            _dBContext.ProcedureName = "InsertLinkToOtherPricelistCategory";

            _dBContext.CreateParameters();

            _dBContext.AddParameters("IntPricelistMasterId", intPricelistMasterId);
            _dBContext.AddParameters("StrCategory", strCategory);
            _dBContext.AddParameters("PriceLevel", string.IsNullOrWhiteSpace(priceLevel) ? string.Empty : priceLevel);
            _dBContext.AddParameters("MarkupPrice", markup);

            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            return "";

        }

        /// <summary>
        /// Inserts or updates one category buyout markup, with isNew selecting insert and
        /// OldPricelist carrying the previously selected name. Always returns 0.
        /// </summary>
        public int InsertUpdatePricelistsCatBuyout(bool isNew, Guid uidValueBasedID, string priceList, string selectedPriceList, string strCategory, decimal decBuyoutMarkup)
        {
            _dBContext.ProcedureName = "InsertUpdatePricelistsCatBuyout";

            _dBContext.CreateParameters();

            _dBContext.AddParameters("decBuyoutMarkup", decBuyoutMarkup);
            _dBContext.AddParameters("PriceList", priceList);
            _dBContext.AddParameters("uidPriceBasedID", uidValueBasedID);
            _dBContext.AddParameters("Category", strCategory);
            _dBContext.AddParameters("OldPricelist", selectedPriceList);

            _dBContext.AddParameters("IsNew", isNew);

            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            return 0;
        }

        /// <summary>
        /// Final step of InsertUpdatePriceListProcess; passes the price list name and insert flag
        /// and returns the integer produced by ExecuteWithStoreProc.
        /// </summary>
        public int InsertUpdateInvAndInvPriceTable(string priceList, bool isInsert)
        {
            _dBContext.ProcedureName = "InsertUpdateInvAndInvPriceTable";

            _dBContext.CreateParameters();

            _dBContext.AddParameters("PriceList", priceList);
            _dBContext.AddParameters("IsInsert", isInsert);

            return _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(),
                                                                 _dBContext.Parameters.ToArray());
        }

        /// <summary>
        /// Returns the stored price list type row for an id, or null when the procedure returns no
        /// row.
        /// </summary>
        public InvPriceListMarkupOnCostEntity SelectIntPriceListType(Guid uidPriceBaseId)
        {
            _dBContext.ProcedureName = "SelectIntPriceListType";

            _dBContext.CreateParameters();

            _dBContext.AddParameters("uidPriceBaseId", uidPriceBaseId);

            return _dBContext.ExecWithStoreProcedure<InvPriceListMarkupOnCostEntity>
                   (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        /// <summary>
        /// Returns the first row of GetRecordCount, or null when there is none.
        /// SetMarkupOnCostByCategory and SaveMarkupOnCostByCategory read its RecordCount to choose
        /// between insert and update.
        /// </summary>
        public InvPriceListHelperDataEntity GetRecordCount(Guid uidPriceBaseId, string strPriceList)
        {

            try
            {
                _dBContext.ProcedureName = "GetRecordCount";

                _dBContext.CreateParameters();

                _dBContext.AddParameters("uidPriceBaseId", uidPriceBaseId);
                _dBContext.AddParameters("PriceList", strPriceList);

                var result = _dBContext.ExecWithStoreProcedure<InvPriceListHelperDataEntity>
                            (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                _dBContext.Save();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Updates the price list header by name, passing the old name and the isOldPriceList flag
        /// through to the procedure.
        /// </summary>
        public string UpdateInvPricelistsData(InvPriceListsEntity invPriceListsEntity, bool isOldPriceList)
        {
            _dBContext.ProcedureName = "UpdateInvPricelistsData";

            _dBContext.CreateParameters();

            _dBContext.AddParameters("Pricelist", invPriceListsEntity.strPricelist);
            _dBContext.AddParameters("Desc", invPriceListsEntity.strDesc);
            _dBContext.AddParameters("Inactive", invPriceListsEntity.bitInactive);
            _dBContext.AddParameters("PriceIncl", invPriceListsEntity.bitPriceIncl);
            // A null tax code adds no TaxCode parameter at all, while a blank one is sent as
            // DBNull.Value, so the two cases reach the procedure differently.
            if (invPriceListsEntity.strTaxCode != null)
            {
                _dBContext.AddParameters("TaxCode", !string.IsNullOrWhiteSpace(invPriceListsEntity.strTaxCode) ? invPriceListsEntity.strTaxCode : (object)DBNull.Value);
            }
            _dBContext.AddParameters("OldPricelist", invPriceListsEntity.OldPricelist);
            _dBContext.AddParameters("IsOldPriceList", isOldPriceList);
            _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            return "Done";
        }

        /// <summary>
        /// Inserts or updates the markup for one category of a price list, with isInsert choosing
        /// which. OldPricelist is added only when non-null, so a null old name omits the parameter
        /// instead of sending NULL.
        /// </summary>
        public int InsertUpdateMarkupOnCostByCategory(bool isInsert, string strCategory,
                                                      decimal markup, Guid uidPriceBaseId, string strPriceList,
                                                      string oldPriceList)
        {
            _dBContext.ProcedureName = "InsertUpdateMarkupOnCostByCategory";

            _dBContext.CreateParameters();

            _dBContext.AddParameters("IsInsert", isInsert);
            _dBContext.AddParameters("Category", strCategory);
            _dBContext.AddParameters("uidPriceBasedID", uidPriceBaseId);
            _dBContext.AddParameters("PriceList", strPriceList);

            if (oldPriceList != null)
            {
                _dBContext.AddParameters("OldPricelist", oldPriceList);
            }

            _dBContext.AddParameters("Markup", markup);

            return _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(),
                                                                 _dBContext.Parameters.ToArray());
        }
        /// <summary>
        /// Removes the item rows and master row of one pricelist master id; SetMarkupOnCostByItem
        /// calls it after category markups are saved.
        /// </summary>
        public int DeletePriceListItemsAndItemsMasterData(int intMasterId)
        {
            _dBContext.ProcedureName = "DeletePriceListItemsAndItemsMasterData";

            _dBContext.CreateParameters();

            _dBContext.AddParameters("MasterId", intMasterId);

            return _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(),
                                                                 _dBContext.Parameters.ToArray());
        }

        /// <summary>
        /// Calls the same procedure as InsertUpdateMarkupOnCostByCategory but with only the id and
        /// name, leaving the insert flag, category and markup unsent.
        /// </summary>
        public int UpdateMarkupOnCostByCategory(Guid uidPriceBaseId, string strPriceList)
        {
            _dBContext.ProcedureName = "InsertUpdateMarkupOnCostByCategory";

            _dBContext.CreateParameters();

            _dBContext.AddParameters("uidPriceBasedID", uidPriceBaseId);
            _dBContext.AddParameters("PriceList", strPriceList);


            return _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(),
                                                                 _dBContext.Parameters.ToArray());
        }

        /// <summary>
        /// Upserts the pricelist master row through SaveMarkupOnCostByItem and returns the master
        /// id from the first result row, or 0 if there is none. Callers pass 0 when no master
        /// exists yet and use the returned id for detail rows. intType encodes specific or all
        /// items against per-item or fixed markup, as 1 to 4, as computed by the save methods.
        /// </summary>
        public int InsertUpdatePriceListMaster(Guid uidPriceBaseId, string strPriceList,
                                    int intMasterId, int intType, string selectedPriceLevelType, decimal markupPrice, string strPriceLevel)
        {
            _dBContext.ProcedureName = "SaveMarkupOnCostByItem";

            _dBContext.CreateParameters();

            _dBContext.AddParameters("intMasterId", intMasterId);
            _dBContext.AddParameters("SqlPriceBasedID", uidPriceBaseId);
            _dBContext.AddParameters("SqlPricelist", strPriceList);
            _dBContext.AddParameters("SqlType", intType);
            _dBContext.AddParameters("SqlPriceLevelType", selectedPriceLevelType);
            _dBContext.AddParameters("SqlPriceLevel", strPriceLevel);
            _dBContext.AddParameters("SqlMarkupPrice", markupPrice);

            return _dBContext.ExecWithStoreProcedure<int>
                   (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        /// <summary>
        /// Returns the category link count for a master id as a string; callers compare it with
        /// "0". The procedure is expected to return a row, since RecordCount is read directly from
        /// FirstOrDefault.
        /// </summary>
        public string GetLinkToOtherPricelistForCategoryRecordCount(int intPricelistMasterId)
        {
            _dBContext.ProcedureName = "GetLinkToOtherPricelistForCategoryRecordCount";

            _dBContext.CreateParameters();

            _dBContext.AddParameters("PricelistMasterId", intPricelistMasterId);

            return _dBContext.ExecWithStoreProcedure<InvPriceListHelperDataEntity>
                            (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault().RecordCount.ToString();
        }

        /// <summary>
        /// Removes all category link rows of a master id; returns "done".
        /// </summary>
        public string DeleteLinkToOtherPriceListCategory(int intPricelistMasterId)
        {
            _dBContext.ProcedureName = "DeleteLinkToOtherPriceListCategory";

            _dBContext.CreateParameters();

            _dBContext.AddParameters("PricelistMasterId", intPricelistMasterId);

            _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(),
                                                                 _dBContext.Parameters.ToArray());

            return "done";
        }

        /// <summary>
        /// Removes all item link rows of a master id; returns "done".
        /// </summary>
        public string DeleteLinkToOtherPricelistItems(int intMasterId)
        {

            _dBContext.ProcedureName = "DeleteLinkToOtherPricelistItems";

            _dBContext.CreateParameters();

            _dBContext.AddParameters("MasterId", intMasterId);

            _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(),
                                                                 _dBContext.Parameters.ToArray());

            return "done";
        }

        /// <summary>
        /// Item-link counterpart of GetLinkToOtherPricelistForCategoryRecordCount, returning the
        /// count as a string.
        /// </summary>
        public string GetLinkToOtherPricelistForItemsRecordCount(int intMasterId)
        {
            _dBContext.ProcedureName = "GetLinkToOtherPricelistForItemsRecordCount";

            _dBContext.CreateParameters();

            _dBContext.AddParameters("MasterId", intMasterId);
            return _dBContext.ExecWithStoreProcedure<InvPriceListHelperDataEntity>
                            (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault().RecordCount.ToString();
        }

        /// <summary>
        /// Inserts one item link row with part number, price level, markup and unit under a master
        /// id.
        /// </summary>
        public string InsertLinkToOtherPricelistItems(int intMasterId, string strPartNumber,
                                                string priceLevel, decimal markup, string strUnit)
        {
            _dBContext.ProcedureName = "InsertLinkToOtherPricelistItems";

            _dBContext.CreateParameters();

            _dBContext.AddParameters("MasterId", intMasterId);
            _dBContext.AddParameters("PartNumber", strPartNumber);
            _dBContext.AddParameters("PriceLevel", priceLevel);
            _dBContext.AddParameters("MarkupPrice", markup);
            _dBContext.AddParameters("Unit", strUnit);

            _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(),
                                                                 _dBContext.Parameters.ToArray());
            return "done";
        }



        /// <summary>
        /// Saves a whole price list edit inside one TransactionScope: header, date row and item
        /// prices, then change tracking, markup or link rules, category buyouts, and finally the
        /// inventory tables. The scope commits only when no step throws and helperData.Exception is
        /// still empty, so a failure recorded by any nested save method rolls back every step
        /// before it. helperData is returned so the caller can read Exception, IsReturn and
        /// PriceListTag.
        /// </summary>
        public InvPriceListHelperDataEntity InsertUpdatePriceListProcess(InvPriceListHelperDataEntity helperData)
        {

            using (var trans = new System.Transactions.TransactionScope())
            {
                try
                {
                    //Insert Or update Pricelist table
                    InvPriceListInsertUpdateQuery(helperData, helperData.IsNotLinkToOtherPriceListByCategoryOrItem, helperData.IsPromotionalDataAvailable,
                                 helperData.IsCashOnTenderDataAvailable, helperData.IsInsert);


                    //Insert or update tblInv and tblInvprice table
                    InsertUpdatePricingData(helperData);

                    //Save link data
                    SaveMarkUPLinkData(helperData);

                    //Save PricelistByCategoryBuyout
                    foreach (InvPriceListPricingHelperEntity buyOut in helperData.InvPricelistCatBuyoutDataList)
                    {
                        bool isNew = false;
                        // A null SelectedPriceList is normalised to an empty string before each
                        // buyout write, so the procedure never receives a null OldPricelist.
                        helperData.SelectedPriceList = helperData.SelectedPriceList != null ? helperData.SelectedPriceList : string.Empty;
                        // A new list is keyed by helperData.uidValueBasedID, an existing one by
                        // the id of its loaded date row, InvPriceListsByDate.uidPriceBasedID.
                        if (helperData.IsInsert)
                        {
                            isNew = true;
                            InsertUpdatePricelistsCatBuyout(isNew, helperData.uidValueBasedID, helperData.PriceList,
                                        helperData.SelectedPriceList,
                                        buyOut.strCategory, buyOut.decBuyoutMarkup);
                        }
                        else
                        {
                            isNew = false;
                            InsertUpdatePricelistsCatBuyout(isNew, helperData.InvPriceListsByDate.uidPriceBasedID,
                                                       helperData.PriceList, helperData.SelectedPriceList,
                                                       buyOut.strCategory, buyOut.decBuyoutMarkup);
                        }
                    }

                    
                    // Runs last, after the price list, pricing, markup and buyout writes above.
                    InsertUpdateInvAndInvPriceTable(helperData.PriceList, helperData.IsInsert);

                    // The link and markup save methods report validation failures by setting
                    // Exception instead of throwing; leaving the scope uncompleted makes its
                    // disposal roll back all writes.
                    if (string.IsNullOrEmpty(helperData.Exception))
                    {
                        trans.Complete();
                    }
                }
                catch (Exception ex)
                {
                    // Disposing the scope without Complete rolls back before the exception is
                    // rethrown; the using block would also dispose it.
                    trans.Dispose();
                    throw ex;
                }
                // Also reached when Exception is set, so callers must check it to know the save
                // was discarded.
                return helperData;
            }
        }

        /// <summary>
        /// Routes rule saving by helperData.intPricelistType: 0, 1 and 2 go to markup-on-cost
        /// handling, every other value to link handling. The shared InvPriceListMarkupOnCostEntity
        /// carries the trimmed name, id and type to both paths.
        /// </summary>
        private void SaveMarkUPLinkData(InvPriceListHelperDataEntity helperData)
        {

            var markUpOnCostData = new InvPriceListMarkupOnCostEntity();
            // Because of Trim, the procedures below receive the name without leading or trailing
            // spaces; a null PriceList would throw here.
            markUpOnCostData.strPriceList = helperData.PriceList.Trim();
            markUpOnCostData.uidPriceBaseId = helperData.uidValueBasedID;
            markUpOnCostData.intPricelistType = helperData.intPricelistType;


            if (helperData.intPricelistType == 0
                || helperData.intPricelistType == 1
                || helperData.intPricelistType == 2)
            {
                SaveMarkupOnCostData(markUpOnCostData, helperData);
            }

            else
            {
                SaveLinkToOtherPricelistData(markUpOnCostData, helperData);
            }

        }


        /// <summary>
        /// Saves the link-to-other-price-list master row, then its category or item detail rows.
        /// The existing master id is taken from the first item-setup row, or left at 0 so that
        /// InsertUpdatePriceListMaster creates one.
        /// </summary>
        public void SaveLinkToOtherPricelistData(InvPriceListMarkupOnCostEntity markUpOnCostData, InvPriceListHelperDataEntity helperData)
        {
            try
            {
                int intPricelistMasterId = 0;
                System.Collections.ObjectModel.ObservableCollection<InvPricelistsItemsMasterEntity> InvPricelistsItemsMasterEntityData =
                                                                               new System.Collections.ObjectModel.ObservableCollection<InvPricelistsItemsMasterEntity>(
                                                                                                GetInvPricelistByItemSetup(markUpOnCostData.strPriceList, markUpOnCostData.uidPriceBaseId));
                if (InvPricelistsItemsMasterEntityData != null && InvPricelistsItemsMasterEntityData.Count > 0)
                {
                    // Only the first setup row is used; master ids on any further rows are
                    // ignored.
                    intPricelistMasterId = InvPricelistsItemsMasterEntityData[0].PricelistMasterId;
                }


                // intType combines link scope with level type: specific items per item is 1,
                // specific fixed 2, all items per item 3, all items fixed 4, and 0 when no
                // combination matches. Example: IsLinkAllItemsChecked true with
                // SelectedLinkPriceLevelType equal to PriceLevelType_Fixed gives 4.
                int intType = 0;
                if (helperData.IsLinkSpecificItemsChecked == true && helperData.SelectedLinkPriceLevelType == helperData.PriceLevelType_PerItem)
                {
                    intType = 1;
                }
                else if (helperData.IsLinkSpecificItemsChecked == true && helperData.SelectedLinkPriceLevelType == helperData.PriceLevelType_Fixed)
                {
                    intType = 2;
                }
                else if (helperData.IsLinkAllItemsChecked == true && helperData.SelectedLinkPriceLevelType == helperData.PriceLevelType_PerItem)
                {
                    intType = 3;
                }
                else if (helperData.IsLinkAllItemsChecked == true && helperData.SelectedLinkPriceLevelType == helperData.PriceLevelType_Fixed)
                {
                    intType = 4;
                }

                // The returned id replaces the one read above, so a newly created master is used
                // by the detail saves.
                intPricelistMasterId = InsertUpdatePriceListMaster(markUpOnCostData.uidPriceBaseId,
                                                  markUpOnCostData.strPriceList, intPricelistMasterId,
                                                 intType, helperData.SelectedLinkPriceLevelType, helperData.LinkMarkupPrice, helperData.SelectedPriceLevel);

                markUpOnCostData.intPricelistMasterId = intPricelistMasterId;

                // Only type 3 with the by-category option writes category links, and only type 4
                // with the by-item option writes item links; any other combination leaves just the
                // master row.
                if (markUpOnCostData.intPricelistType == 3 && helperData.IsLinkByCategoryChecked == true)
                {
                    SaveLinkToOtherPricelistByCategory(markUpOnCostData, helperData);
                }
                else if (markUpOnCostData.intPricelistType == 4 && helperData.IsLinkByItemChecked == true)
                {
                    SaveLinkToOtherPricelistByItems(markUpOnCostData, helperData);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Replaces the item link rows of a master record. Existing rows are deleted first. Then,
        /// unless the selection is all items at a fixed markup, each item flagged IsMarkup is
        /// inserted with either its own markup or the shared MarkupPrice. Category links of the
        /// same master are deleted afterwards, so only item links remain.
        /// </summary>
        public void SaveLinkToOtherPricelistByItems(InvPriceListMarkupOnCostEntity markUpOnCostData, InvPriceListHelperDataEntity helperData)
        {
            try
            {
                if (Convert.ToInt32(GetLinkToOtherPricelistForItemsRecordCount(markUpOnCostData.intPricelistMasterId)) != 0)
                {
                    DeleteLinkToOtherPricelistItems(markUpOnCostData.intPricelistMasterId);
                }

                // Uses the same 1 to 4 encoding as SaveLinkToOtherPricelistData, but built from
                // IsSpecificItemsChecked, IsAllItemsChecked and SelectedPriceLevelType rather than
                // from the link-specific fields.
                int intType = 0;
                if (helperData.IsSpecificItemsChecked == true && helperData.SelectedPriceLevelType == helperData.PriceLevelType_PerItem)
                {
                    intType = 1;
                }
                else if (helperData.IsSpecificItemsChecked == true && helperData.SelectedPriceLevelType == helperData.PriceLevelType_Fixed)
                {
                    intType = 2;
                }
                else if (helperData.IsAllItemsChecked == true && helperData.SelectedPriceLevelType == helperData.PriceLevelType_PerItem)
                {
                    intType = 3;
                }
                else if (helperData.IsAllItemsChecked == true && helperData.SelectedPriceLevelType == helperData.PriceLevelType_Fixed)
                {
                    intType = 4;
                }


                if (intType != 4)
                {
                    // ValidateLinkByItemsData either returns true or throws
                    // InvalidUserOperationException; the exception leaves through
                    // InsertUpdatePriceListProcess, whose catch disposes the transaction.
                    if (ValidateLinkByItemsData(helperData))
                    {
                        foreach (InvPriceListPricingHelperEntity item in helperData.LinkPriceListByCategoryItemList)
                        {
                            // Items not flagged IsMarkup get no row. With the per-item level type
                            // each row takes item.Markup, otherwise helperData.MarkupPrice.
                            // Example: with MarkupPrice 10 and item Markup 25, per-item sends 25
                            // and fixed sends 10.
                            if (item.IsMarkup)
                            {
                                InsertLinkToOtherPricelistItems(markUpOnCostData.intPricelistMasterId,
                                            item.strPartNumber,
                                            item.PriceLevel,
                                            helperData.SelectedPriceLevelType == helperData.PriceLevelType_PerItem
                                            ? item.Markup : helperData.MarkupPrice,
                                            item.strUnit);
                            }
                        }

                        // Category links are deleted only after the item links are written,
                        // leaving the master with one kind of link detail.
                        if (GetLinkToOtherPricelistForCategoryRecordCount(markUpOnCostData.intPricelistMasterId) != "0")
                        {
                            DeleteLinkToOtherPriceListCategory(markUpOnCostData.intPricelistMasterId);
                        }
                    }
                }
                else
                {
                    // For type 4 the tag is cleared and the validation message is stored as
                    // Exception text. InsertUpdatePriceListProcess then leaves its scope
                    // uncompleted, discarding the earlier deletes and writes.
                    helperData.PriceListTag = string.Empty;
                    Exception ex = new Exception(helperData.ValidationException);
                    helperData.Exception = ex.ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Checks link-by-item input and throws InvalidUserOperationException with a message naming
        /// what is missing; otherwise it returns true, since every path that sets result to false
        /// also throws. In per-item mode only IsMarkup rows of LinkPriceListByCategoryItemList are
        /// checked, and scanning stops at the first row missing a price level or a nonzero markup,
        /// so the message describes that row alone.
        /// </summary>
        public bool ValidateLinkByItemsData(InvPriceListHelperDataEntity helperData)
        {
            bool result = true;
            int priceLevel = 0; int markup = 0;

            if (helperData.SelectedLinkPriceLevelType == helperData.PriceLevelType_PerItem)
            {
                foreach (InvPriceListPricingHelperEntity item in helperData.LinkPriceListByCategoryItemList)
                {
                    if (item.IsMarkup)
                    {
                        if (string.IsNullOrWhiteSpace(item.PriceLevel))
                        {
                            result = false;
                            priceLevel = 1;
                        }

                        if (item.Markup == 0)
                        {
                            result = false;
                            markup = 2;
                        }

                        // Both fields of the current row are tested before breaking, so a row
                        // missing both sets both flags. Example: if the first flagged row has a
                        // blank PriceLevel and Markup 0, both flags are set and the combined
                        // message is thrown. A row with level "X" and Markup 0 gives the markup
                        // message only.
                        if (priceLevel != 0)
                            break;

                        if (markup != 0)
                            break;

                    }
                }

                if ((priceLevel != 0) && (markup != 0))
                {
                    throw new Common.Helpers.InvalidUserOperationException(helperData.ValidationMsgBothPricelevelAndMarkupForPerItem);
                }
                else if ((priceLevel != 0) && (markup == 0))
                {
                    // IsReturn is set only for the missing-level case and the fixed-markup case,
                    // just before throwing.
                    helperData.IsReturn = true;
                    throw new Common.Helpers.InvalidUserOperationException(helperData.ValidationMsgPriceLevelForPerItem);
                }
                else if ((priceLevel == 0) && (markup != 0))
                {
                    throw new Common.Helpers.InvalidUserOperationException(helperData.ValidationMsgMarkupPriceForPerItem);
                }
            }
            else
            {
                // In fixed mode the rows are not inspected; only the shared LinkMarkupPrice must
                // be nonzero.
                if (helperData.LinkMarkupPrice == 0)
                {
                    result = false;
                    helperData.IsReturn = true;
                    throw new Common.Helpers.InvalidUserOperationException(helperData.ValidationMsgMarkupPriceForFixedPer);
                }

            }

            return result;
        }

        /// <summary>
        /// Category counterpart of ValidateLinkByItemsData that shows a modal WPF MessageBox
        /// instead of throwing and returns false for the caller to record. It scans
        /// PriceListByCategoryItemList while testing SelectedLinkPriceLevelType, stopping at the
        /// first flagged row with a missing level or zero markup.
        /// </summary>
        public bool ValidateLinkByCategoryData(InvPriceListHelperDataEntity helperData)
        {
            bool result = true;
            int priceLevel = 0; int markup = 0;

            if (helperData.SelectedLinkPriceLevelType == helperData.PriceLevelType_PerItem)
            {
                foreach (InvPriceListPricingHelperEntity item in helperData.PriceListByCategoryItemList)
                {
                    if (item.IsMarkup)
                    {
                        if (string.IsNullOrWhiteSpace(item.PriceLevel))
                        {
                            priceLevel = 1;
                            result = false;
                        }

                        if (item.Markup == 0)
                        {
                            markup = 2;
                            result = false;
                        }

                        if (priceLevel != 0)
                        {
                            break;
                        }

                        if (markup != 0)
                        {
                            break;
                        }
                    }
                }

                // The message follows the flags of the offending row: both missing, level only
                // (which also sets IsReturn), or markup only.
                if ((priceLevel != 0) && (markup != 0))
                {
                    MessageBox.Show(helperData.ValidationMsgBothPricelevelAndMarkupForPerItem, Common.Shared.SystemVariables.ApplicationProductName,
                                                                     MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
                else if ((priceLevel != 0) && (markup == 0))
                {
                    helperData.IsReturn = true;
                    MessageBox.Show(helperData.ValidationMsgPriceLevelForPerItem,
                                    Common.Shared.SystemVariables.ApplicationProductName, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
                else
                {
                    if ((priceLevel == 0) && (markup != 0))
                    {
                        MessageBox.Show(helperData.ValidationMsgMarkupPriceForPerItem,
                                      Common.Shared.SystemVariables.ApplicationProductName, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                }

            }
            else
            {
                // Same fixed-mode rule as the item validator, reported with a message box and a
                // false result instead of an exception.
                if (helperData.LinkMarkupPrice == 0)
                {
                    result = false;
                    helperData.IsReturn = true;
                    MessageBox.Show(helperData.ValidationMsgMarkupPriceForFixedPer,
                                    Common.Shared.SystemVariables.ApplicationProductName, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }

            return result;
        }

        /// <summary>
        /// Validates markup-on-cost-by-item input, showing a MessageBox and returning false on
        /// failure. It reads SelectedPriceLevelType and MarkupPrice, and treats only a null or
        /// empty PriceLevel as missing, so a whitespace level passes here.
        /// </summary>
        public bool ValidatePricelistByItemsData(InvPriceListHelperDataEntity helperData)
        {
            bool result = true;
            int priceLevel = 0; int markup = 0;

            if (helperData.SelectedPriceLevelType == helperData.PriceLevelType_PerItem)
            {
                foreach (InvPriceListPricingHelperEntity item in helperData.PriceListByCategoryItemList)
                {
                    if (item.IsMarkup)
                    {
                        if (string.IsNullOrEmpty(item.PriceLevel))
                        {
                            priceLevel = 1;
                            result = false;
                        }

                        if (item.Markup == 0)
                        {
                            markup = 2;
                            result = false;
                        }

                        // Unlike the link validators, scanning continues until both flags are set,
                        // possibly by different rows. Example: row one has no level and Markup 5,
                        // row two has level "X" and Markup 0. After row two both flags are set,
                        // and the combined message is shown even though no single row lacks both.
                        if (priceLevel != 0 && markup != 0)
                            break;

                    }
                }

                if ((priceLevel != 0) && (markup != 0))
                {
                    MessageBox.Show(helperData.ValidationMsgBothPricelevelAndMarkupForPerItem, SystemVariables.ApplicationProductName, MessageBoxButton.OK,
                                                                                              MessageBoxImage.Exclamation);

                }
                else if ((priceLevel != 0) && (markup == 0))
                {
                    helperData.IsReturn = true;
                    MessageBox.Show(helperData.ValidationMsgPriceLevelForPerItem,
                                     SystemVariables.ApplicationProductName, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
                else
                {
                    if ((priceLevel == 0) && (markup != 0))
                    {
                        MessageBox.Show(helperData.ValidationMsgMarkupPriceForPerItem,
                                      SystemVariables.ApplicationProductName, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }

                }

            }
            else
            {
                // In fixed mode the shared MarkupPrice must be nonzero; the early return hands
                // back false with IsReturn set.
                if (helperData.MarkupPrice == 0)
                {
                    result = false;
                    helperData.IsReturn = true;
                    MessageBox.Show(helperData.ValidationMsgMarkupPriceForFixedPer,
                                     SystemVariables.ApplicationProductName, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return result;
                }
            }

            return result;
        }

        /// <summary>
        /// Replaces the category link rows of a master record. Existing rows are removed before
        /// validation; if validation then fails, the text stored in Exception makes
        /// InsertUpdatePriceListProcess roll the removal back.
        /// </summary>
        public void SaveLinkToOtherPricelistByCategory(InvPriceListMarkupOnCostEntity MarkupOnCostData, InvPriceListHelperDataEntity helperData)
        {
            try
            {
                int recordCount = 0;
                string _recordCount = GetLinkToOtherPricelistForCategoryRecordCount(MarkupOnCostData.intPricelistMasterId);

                // The count string is parsed only when it is not "0".
                if (_recordCount != "0")
                {
                    recordCount = Convert.ToInt32(_recordCount);
                }

                if (recordCount != 0)
                {
                    DeleteLinkToOtherPriceListCategory(MarkupOnCostData.intPricelistMasterId);
                }

                if (ValidateLinkByCategoryData(helperData))
                {
                    // Unlike the item path there is no IsMarkup filter: every row in
                    // LinkPriceListByCategoryItemList is inserted, with item.Markup for the
                    // per-item level type and MarkupPrice otherwise.
                    foreach (InvPriceListPricingHelperEntity item in helperData.LinkPriceListByCategoryItemList)
                    {
                        InsertLinkToOtherPricelistCategory(MarkupOnCostData.intPricelistMasterId, item.strCategory,
                                                             item.PriceLevel,
                                                             helperData.SelectedPriceLevelType == helperData.PriceLevelType_PerItem
                                                             ? item.Markup : helperData.MarkupPrice,
                                                             item.strUnit);
                    }

                    // Item links of the same master are removed after the category rows are
                    // written, so the master keeps one kind of detail.
                    if (GetLinkToOtherPricelistForItemsRecordCount(MarkupOnCostData.intPricelistMasterId) != "0")
                    {
                        DeleteLinkToOtherPricelistItems(MarkupOnCostData.intPricelistMasterId);
                    }
                }
                else
                {
                    // Clearing PriceListTag and storing the text in Exception is how this path
                    // reports failure to InsertUpdatePriceListProcess.
                    helperData.PriceListTag = string.Empty;
                    Exception ex = new Exception(helperData.ValidationException);
                    helperData.Exception = ex.ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Dispatches markup-on-cost saving by the requested type. For type 0, Flag "New" or "Copy"
        /// saves category markups and clears item data, and any other Flag updates category markups
        /// and then clears item data. Type 1 saves category markups, type 2 saves item markups, and
        /// other values do nothing here.
        /// </summary>
        public void SaveMarkupOnCostData(InvPriceListMarkupOnCostEntity markUpOnCostData, InvPriceListHelperDataEntity helperData)
        {
            try
            {
                int intPricelistType = 0;

                InvPriceListMarkupOnCostEntity TrackMarkupFromIndividual
                     = new InvPriceListMarkupOnCostEntity();

                TrackMarkupFromIndividual =
                        SelectIntPriceListType(markUpOnCostData.uidPriceBaseId);

                if (TrackMarkupFromIndividual != null)
                {
                    intPricelistType = TrackMarkupFromIndividual.intPricelistType;
                }


                // For type 0 both branches end with SetMarkupOnCostByItem, called either directly
                // or through SaveMarkupOnCostByCategory.
                if (markUpOnCostData.intPricelistType == 0)
                {
                    // New and copied lists go through the save path that decides insert or update
                    // from the record count.
                    if (helperData.Flag == "New" || helperData.Flag == "Copy")
                    {
                        SaveMarkupOnCostByCategory(markUpOnCostData, helperData);
                    }
                    else
                    {
                        SetMarkupOnCostByCategory(markUpOnCostData, helperData);
                        SetMarkupOnCostByItem(markUpOnCostData);
                    }
                }
                else if (markUpOnCostData.intPricelistType == 1)
                {
                    SaveMarkupOnCostByCategory(markUpOnCostData, helperData);
                }
                else if (markUpOnCostData.intPricelistType == 2)
                {
                    SaveMarkupOnCostByItem(markUpOnCostData, helperData);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Saves markup on cost by item: validates, upserts the pricelist master, replaces its item
        /// rows, then writes category markups as well. The master id comes from the first
        /// item-setup row, or 0 to create one, and is replaced by the id the upsert returns.
        /// </summary>
        public void SaveMarkupOnCostByItem(InvPriceListMarkupOnCostEntity markUpOnCostData, InvPriceListHelperDataEntity helperData)
        {
            try
            {
                int intPricelistMasterId = 0;
                System.Collections.ObjectModel.ObservableCollection<InvPricelistsItemsMasterEntity> InvPricelistsItemsMasterEntityData =
                                                                               new System.Collections.ObjectModel.ObservableCollection<InvPricelistsItemsMasterEntity>(
                                                                                                GetInvPricelistByItemSetup(markUpOnCostData.strPriceList, markUpOnCostData.uidPriceBaseId));
                if (InvPricelistsItemsMasterEntityData != null && InvPricelistsItemsMasterEntityData.Count > 0)
                {
                    intPricelistMasterId = InvPricelistsItemsMasterEntityData[0].PricelistMasterId;
                }

                // Same 1 to 4 encoding as the link methods, built from IsSpecificItemsChecked,
                // IsAllItemsChecked and SelectedPriceLevelType; 0 when nothing matches.
                int intType = 0;
                if (helperData.IsSpecificItemsChecked == true
                    && helperData.SelectedPriceLevelType == helperData.PriceLevelType_PerItem)
                {
                    intType = 1;
                }
                else if (helperData.IsSpecificItemsChecked == true
                   && helperData.SelectedPriceLevelType == helperData.PriceLevelType_Fixed)
                {
                    intType = 2;
                }
                else if (helperData.IsAllItemsChecked == true
                   && helperData.SelectedPriceLevelType == helperData.PriceLevelType_PerItem)
                {
                    intType = 3;
                }
                else if (helperData.IsAllItemsChecked == true
                   && helperData.SelectedPriceLevelType == helperData.PriceLevelType_Fixed)
                {
                    intType = 4;
                }

                string strPriceLevel = string.Empty;

                strPriceLevel = helperData.SelectedPriceLevel;

                // The validator shows its own message and returns false; the else branch then
                // stores the Exception text so the enclosing transaction is not completed.
                if (ValidatePricelistByItemsData(helperData))
                {
                    intPricelistMasterId = InsertUpdatePriceListMaster(markUpOnCostData.uidPriceBaseId,
                                                       markUpOnCostData.strPriceList, intPricelistMasterId,
                                                       intType, helperData.SelectedPriceLevelType,
                                                       helperData.MarkupPrice, strPriceLevel);

                    // Old item rows are cleared before new ones are inserted, so repeated saves do
                    // not accumulate rows.
                    if (GetLinkToOtherPricelistForItemsRecordCount(intPricelistMasterId) != "0")
                    {
                        DeleteLinkToOtherPricelistItems(intPricelistMasterId);
                    }

                    // With all items at a fixed markup (type 4), the master row alone holds the
                    // markup and no item rows are written.
                    if (intType != 4)
                    {
                        foreach (InvPriceListPricingHelperEntity item in helperData.PriceListByItemList)
                        {
                            if (item.IsMarkup)
                            {
                                InsertLinkToOtherPricelistItems(intPricelistMasterId, item.strPartNumber,
                                    item.PriceLevel,
                                    helperData.SelectedPriceLevelType == helperData.PriceLevelType_PerItem
                                    ? item.Markup : helperData.MarkupPrice, item.strUnit);
                            }
                        }
                    }

                    // Category markups are written after the item rows, using the insert-or-update
                    // rule of SetMarkupOnCostByCategory.
                    SetMarkupOnCostByCategory(markUpOnCostData, helperData);
                }
                else
                {
                    // Unlike the link paths, PriceListTag is left unchanged on failure.
                    Exception ex = new Exception(helperData.ValidationException);
                    helperData.Exception = ex.ToString();
                }

            }

            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Writes every category markup in PriceListByCategoryItemList as updates when
        /// GetRecordCount reports existing rows for the list, or as inserts when it reports 0.
        /// Example: a count of "3" sends isInsert false for each category, and "0" sends true. The
        /// procedure is expected to return a row.
        /// </summary>
        public void SetMarkupOnCostByCategory(InvPriceListMarkupOnCostEntity markUpOnCostData, InvPriceListHelperDataEntity helperData)
        {
            try
            {
                string _recordCount = GetRecordCount(
                                         markUpOnCostData.uidPriceBaseId,
                                         markUpOnCostData.strPriceList).RecordCount.ToString();

                if (_recordCount != "0")
                {
                    foreach (InvPriceListPricingHelperEntity item in helperData.PriceListByCategoryItemList)
                    {
                        InsertUpdateMarkupOnCostByCategory(false, item.strCategory, item.Markup
                        , markUpOnCostData.uidPriceBaseId, markUpOnCostData.strPriceList, helperData.SelectedPriceList);
                    }
                }
                else
                {
                    foreach (InvPriceListPricingHelperEntity item in helperData.PriceListByCategoryItemList)
                    {
                        InsertUpdateMarkupOnCostByCategory(true, item.strCategory, item.Markup
                        , markUpOnCostData.uidPriceBaseId, markUpOnCostData.strPriceList, helperData.SelectedPriceList);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }



        /// <summary>
        /// Makes the same insert-or-update choice as SetMarkupOnCostByCategory, decided once from
        /// the record count. It then calls SetMarkupOnCostByItem, which removes the list's per-item
        /// master and item rows so that only category markups remain.
        /// </summary>
        public void SaveMarkupOnCostByCategory(InvPriceListMarkupOnCostEntity markUpOnCostData, InvPriceListHelperDataEntity helperData)
        {
            try
            {
                string _recordCount = GetRecordCount(
                                         markUpOnCostData.uidPriceBaseId,
                                         markUpOnCostData.strPriceList).RecordCount.ToString();

                foreach (InvPriceListPricingHelperEntity item in helperData.PriceListByCategoryItemList)
                {
                    if (_recordCount == "0")
                    {
                        InsertUpdateMarkupOnCostByCategory(true, item.strCategory, item.Markup
                           , markUpOnCostData.uidPriceBaseId, markUpOnCostData.strPriceList, helperData.SelectedPriceList);
                    }
                    else
                    {
                        InsertUpdateMarkupOnCostByCategory(false, item.strCategory, item.Markup
                        , markUpOnCostData.uidPriceBaseId, markUpOnCostData.strPriceList, helperData.SelectedPriceList);
                    }

                }

                SetMarkupOnCostByItem(markUpOnCostData);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Finds the list's pricelist master id through the first item-setup row and deletes its
        /// item and master data; nothing is deleted when no setup row exists.
        /// </summary>
        public void SetMarkupOnCostByItem(InvPriceListMarkupOnCostEntity markUpOnCostData)
        {
            try
            {
                int intPricelistMasterId = 0;
                System.Collections.ObjectModel.ObservableCollection<InvPricelistsItemsMasterEntity> InvPricelistsItemsMasterEntityData =
                                                                               new System.Collections.ObjectModel.ObservableCollection<InvPricelistsItemsMasterEntity>(
                                                                                                GetInvPricelistByItemSetup(markUpOnCostData.strPriceList, markUpOnCostData.uidPriceBaseId));
                if (InvPricelistsItemsMasterEntityData != null && InvPricelistsItemsMasterEntityData.Count > 0)
                {
                    intPricelistMasterId = InvPricelistsItemsMasterEntityData[0].PricelistMasterId;
                }

                if (intPricelistMasterId != 0)
                {
                    DeletePriceListItemsAndItemsMasterData(intPricelistMasterId);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Records price changes for each edited item and propagates them to price lists linked to
        /// this one. InvPriceListPricingCopyDataList, InvPriceListSpecialPricingDataList and
        /// InvPriceListCashOnTenderDataList are read at the same index, so they must describe the
        /// same items in the same order, and the latter two must be at least as long as the first.
        /// After tracking, the old-value fields are overwritten with the current values, so the
        /// next save compares against what was just saved.
        /// </summary>
        private void InsertUpdatePricingData(InvPriceListHelperDataEntity helperData)
        {
            // An index loop is used because the same position is read from the special pricing and
            // cash lists.
            for (int i = 0; i < helperData.InvPriceListPricingCopyDataList.Count; i++)
            {
                var invPricingCopyData = helperData.InvPriceListPricingCopyDataList[i];
                // A row is processed when it is flagged, when its selling price changed, when any
                // promotional change flag is set, or when CashPrice or CashPricing converts to
                // true. Convert.ToBoolean maps null to false and, for text, accepts only true or
                // false, ignoring case.
                if (invPricingCopyData.Flg == 1 || invPricingCopyData.decSelling != invPricingCopyData.OldSellingPrice || invPricingCopyData.IsPromotionalStatus || invPricingCopyData.IsPromotionalStartDate || invPricingCopyData.IsPromotionalEndDate
                    || invPricingCopyData.IsPromotionalPrice || Convert.ToBoolean(invPricingCopyData.CashPrice) || Convert.ToBoolean(invPricingCopyData.CashPricing))
                {
                    TrackEntity InventoryChanges = new TrackEntity();
                    List<TrackEntity> trackingerror = new List<TrackEntity>();

                    // Old promotional values come from the stored fields and new ones from the
                    // current fields; Convert.ToDateTime maps a null date to DateTime.MinValue,
                    // and Convert.ToDecimal maps a null price to 0.
                    bool IsPromotionalStatus = Convert.ToBoolean(invPricingCopyData.bitPromotionalPricingOld);
                    DateTime IsPromotionalStartDate = helperData.InvPriceListSpecialPricingDataList[i].dtePromotionalStartDateOld;
                    DateTime IsPromotionalPromotionalEndDate = helperData.InvPriceListSpecialPricingDataList[i].dtePromotionalEndDateOld;
                    decimal IsPromotionalPromotionalPrice = helperData.InvPriceListSpecialPricingDataList[i].decPromotionalPriceOld;


                    bool bitPromotionalPricing = Convert.ToBoolean(helperData.InvPriceListSpecialPricingDataList[i].bitPromotionalPricing);
                    DateTime dteStartDate = Convert.ToDateTime(helperData.InvPriceListSpecialPricingDataList[i].dtePromotionalStartDate);
                    DateTime dteEndDate = Convert.ToDateTime(helperData.InvPriceListSpecialPricingDataList[i].dtePromotionalEndDate);
                    decimal decPrice = Convert.ToDecimal(helperData.InvPriceListSpecialPricingDataList[i].decPromotionalPrice);


                    // Cash values are paired the same way: the stored old flag and price against
                    // the current ones, converted with Convert.
                    bool CashPrice = (helperData.InvPriceListCashOnTenderDataList[i].bitCashPricingOld);
                    decimal decPriceCash = (helperData.InvPriceListCashOnTenderDataList[i].decCashPriceOld);
                    bool CashPricing = Convert.ToBoolean(helperData.InvPriceListCashOnTenderDataList[i].bitCashPricing);
                    decimal decPriceOnCash = Convert.ToDecimal(helperData.InvPriceListCashOnTenderDataList[i].decCashPrice);
                    bool PromotionalStatusChecked = false;


                    // Tracking is needed when any old promotional value differs from its new one.
                    PromotionalStatusChecked = new[]
                    {
                          IsPromotionalStatus!=bitPromotionalPricing,
                          IsPromotionalStartDate!=dteStartDate,
                          IsPromotionalPromotionalEndDate!=dteEndDate,
                          IsPromotionalPromotionalPrice!=decPrice,
                          IsPromotionalStatus!=bitPromotionalPricing
                      }.Any(x => x == true);

                    // Both promotional dates at DateTime.MinValue means no promotion, so tracking
                    // is forced and the recorded promotional price becomes 0. Only in this case,
                    // and only for markup types 0 to 2, are dependent price lists recalculated.
                    if (dteStartDate == DateTime.MinValue && dteEndDate == DateTime.MinValue)
                    {
                        PromotionalStatusChecked = true;
                        decPrice = 0;

                        if (helperData.intPricelistType == 0 || helperData.intPricelistType == 1 || helperData.intPricelistType == 2)
                        {
                            List<PricelistDetailsEntity> pricelistDetails;

                            System.String strPartnumber = invPricingCopyData.strPartNumber;
                            // This part's entries in every price list, ordered by name, form the
                            // link graph walked below.
                            pricelistDetails = new List<PricelistDetailsEntity>(GetAllInvPriceList(strPartnumber).OrderBy(x => x.Pricelist));

                            List<PricelistDetailsEntity> allPricelist = new List<PricelistDetailsEntity>();
                            List<Guid> PricelistGuid = new List<Guid>();
                            // The walk starts from this list's own id, so it reaches only lists
                            // that link to it, directly or through other lists.
                            Guid tobePricelistGuid = helperData.uidValueBasedID;
                            PricelistGuid.Add(tobePricelistGuid);

                            if (PricelistGuid.Count > 0)
                            {
                                // Breadth-first walk: each round collects entries whose
                                // uidLinkPricelisId is in the current frontier and makes their
                                // PriceBaseIds the next frontier. Example: C links to B and B
                                // links to this list A. Round one finds B, round two finds C,
                                // round three finds nothing, and the loop ends with allPricelist
                                // holding B then C.
                                while (pricelistDetails.Any(x => PricelistGuid.Contains(x.uidLinkPricelisId)))
                                {
                                    List<PricelistDetailsEntity> exc = pricelistDetails.Where(x => PricelistGuid.Contains(x.uidLinkPricelisId)).ToList();

                                    PricelistGuid.Clear();

                                    foreach (var dr in exc)
                                    {
                                        allPricelist.Add(dr);
                                        PricelistGuid.Add(dr.PriceBaseId);
                                    }
                                }
                            }

                            // When nothing links to this list, no dependent price is computed.
                            if (allPricelist.Count > 0)
                            {
                                decimal pricingExcPrice; pricingExcPrice = 0;
                                decimal pricelistExcPrice; pricelistExcPrice = 0;
                                String priceLevelType = String.Empty;
                                decimal calculatedPrice; calculatedPrice = 0;

                                foreach (var item in allPricelist)
                                {
                                    // Each dependent list starts from this item's tax-exclusive
                                    // selling price and compares the result with the dependent
                                    // list's current SellingPrice.
                                    pricingExcPrice = invPricingCopyData.SellPriceExc;
                                    pricelistExcPrice = item.SellingPrice;
                                    priceLevelType = item.Pricelist;
                                    tobePricelistGuid = item.PriceBaseId;
                                    decimal vatRate = item.TaxRate;
                                    // Tax rates are stored as percentages, so 15 becomes 0.15.
                                    if (vatRate != 0)
                                        vatRate = vatRate / 100;

                                    decimal markupPrice; markupPrice = 0;
                                    String priceLevel = String.Empty;

                                    // The lookup entity identifies the dependent list and part,
                                    // and passes the fixed level type together with the codes 2
                                    // and 4, which the intType encoding uses for specific and all
                                    // items at a fixed markup.
                                    PricelistDetailsEntity oPricelistDetailsEntity = new PricelistDetailsEntity();
                                    oPricelistDetailsEntity.PriceBaseId = tobePricelistGuid;
                                    oPricelistDetailsEntity.Pricelist = priceLevelType;
                                    oPricelistDetailsEntity.PriceLevelTypeFixed = helperData.PriceLevelType_Fixed;
                                    oPricelistDetailsEntity.SpecificItemsFixedPer = 2;
                                    oPricelistDetailsEntity.AllItemsFixedPer = 4;
                                    oPricelistDetailsEntity.PartNumber = strPartnumber;


                                    // Only link types 3 (by category, passing true) and 4 (by
                                    // item, passing false) yield a markup. The first link detail
                                    // row supplies the percentage, divided by 100, and the price
                                    // level.
                                    switch (item.PricelistType)
                                    {
                                        case 3:
                                            List<PricelistDetailsEntity> dtMarkupLink = new List<PricelistDetailsEntity>(_invPricelistUpdaterSetService.GetPricelistsLinkDetails(oPricelistDetailsEntity, true));
                                            if (dtMarkupLink.Count > 0)
                                            {
                                                markupPrice = Convert.ToDecimal(dtMarkupLink[0].MarkupPrice) / 100;
                                                priceLevel = dtMarkupLink[0].PriceLevel;
                                            }
                                            break;
                                        case 4:
                                            List<PricelistDetailsEntity> dtMarkupLinkItem = new List<PricelistDetailsEntity>(_invPricelistUpdaterSetService.GetPricelistsLinkDetails(oPricelistDetailsEntity, false));
                                            if (dtMarkupLinkItem.Count > 0)
                                            {
                                                markupPrice = Convert.ToDecimal(dtMarkupLinkItem[0].MarkupPrice) / 100;
                                                priceLevel = dtMarkupLinkItem[0].PriceLevel;
                                            }
                                            break;
                                    }

                                    // A zero markup, including the case where no link details were
                                    // found, leaves the dependent price untouched.
                                    if (markupPrice != 0)
                                    {
                                        // A blank level or the increase level raises the price and
                                        // any other level lowers it; both are scaled by
                                        // SellFromStock. Example: price 10.37, SellFromStock 1 and
                                        // an increase of 0.10 give 11.407.
                                        if (String.IsNullOrWhiteSpace(priceLevel) || priceLevel == helperData.PriceLevelWillBe_Increase)
                                            calculatedPrice = (1 + markupPrice) *
                                                (pricingExcPrice * item.SellFromStock);
                                        else
                                            calculatedPrice = (1 - markupPrice) *
                                                (pricingExcPrice * item.SellFromStock);

                                        // For lists whose prices include tax, the tax factor is
                                        // applied before rounding; 11.407 with tax 0.15 becomes
                                        // 13.11805.
                                        if (item.IsPriceIncl)
                                            calculatedPrice = calculatedPrice * (1 + vatRate);

                                        // Rounds according to the list's RoundPrice: to whole
                                        // units, to the nearest 0.50, to the nearest 0.05, to
                                        // cents, or to four decimals, with Math.Round using
                                        // to-even midpoints. Example: 11.407 first rounds to
                                        // 11.41. For the 0.50 step, 11.41 / 0.5 = 22.82 rounds to
                                        // 23, giving 11.5; for the 0.05 step, 11.41 / 0.05 = 228.2
                                        // rounds to 228, giving 11.4.
                                        switch ((mEnums.PL_InvPricelistRoundPrices)item.RoundPrice)
                                        {
                                            case mEnums.PL_InvPricelistRoundPrices.RoundPricesDollar:
                                                calculatedPrice = Math.Round(calculatedPrice, 0);
                                                break;
                                            case mEnums.PL_InvPricelistRoundPrices.RoundPricesFifty:
                                                calculatedPrice = Math.Round(calculatedPrice, 2);
                                                calculatedPrice = Convert.ToDecimal((Math.Round(Convert.ToDouble(calculatedPrice) / 0.50, 0)) * 0.50);
                                                break;
                                            case mEnums.PL_InvPricelistRoundPrices.RoundPricesNickel:
                                                calculatedPrice = Math.Round(calculatedPrice, 2);
                                                calculatedPrice = Convert.ToDecimal((Math.Round(Convert.ToDouble(calculatedPrice) / 0.05, 0)) * 0.05);
                                                break;
                                            case mEnums.PL_InvPricelistRoundPrices.RoundPricesCent:
                                                calculatedPrice = Math.Round(calculatedPrice, 2);
                                                break;
                                            case mEnums.PL_InvPricelistRoundPrices.DonTRound:
                                                calculatedPrice = Math.Round(calculatedPrice, 4);
                                                break;
                                        }


                                        // A dependent price changes when the new price is higher,
                                        // or when it is lower and the list does not restrict
                                        // itself to increases. Example: a current 12 against a new
                                        // 11.5 is skipped when IsOnlySellingPriceIncrease is true
                                        // and queued when it is false.
                                        if ((calculatedPrice < pricelistExcPrice && !item.IsOnlySellingPriceIncrease)
                                            || (calculatedPrice > pricelistExcPrice))
                                        {
                                            TrackEntity InventoryChangesAutoUpdate = new TrackEntity();

                                            InventoryChangesAutoUpdate.Pricelist = priceLevelType;
                                            InventoryChangesAutoUpdate.PriceFrom = pricelistExcPrice;
                                            InventoryChangesAutoUpdate.PriceTo = calculatedPrice;

                                            InventoryChangesAutoUpdate.PriceGuid = tobePricelistGuid;
                                            InventoryChangesAutoUpdate.PartNumber = strPartnumber;

                                            // Queued changes are applied only in the tracking
                                            // block below, which always runs when this branch
                                            // produced them, because tracking was forced above.
                                            trackingerror.Add(InventoryChangesAutoUpdate);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // A change in the cash pricing flag or the cash price also forces tracking.
                    if (CashPrice != CashPricing)
                    {
                        PromotionalStatusChecked = true;
                    }

                    if (decPriceCash != decPriceOnCash)
                    {
                        PromotionalStatusChecked = true;
                    }

                    // Records this item's own price move with source "Manual", from
                    // OldSellingPrice to SellPriceInc, together with old and new promotional
                    // values and the user name.
                    if (PromotionalStatusChecked)
                    {
                        String Source = "Manual";
                        InventoryHelperService.PricelistTracking oPricelistTracking = new InventoryHelperService.PricelistTracking();

                        InventoryChanges.PartNumber = invPricingCopyData.strPartNumber;
                        InventoryChanges.Pricelist = helperData.PriceList;
                        InventoryChanges.PriceTo = invPricingCopyData.SellPriceInc;
                        InventoryChanges.PriceFrom = invPricingCopyData.OldSellingPrice;
                        InventoryChanges.PriceGuid = helperData.uidValueBasedID;

                        oPricelistTracking.Save(InventoryChanges.PartNumber, Source, InventoryChanges.Pricelist, InventoryChanges.PriceFrom, InventoryChanges.PriceTo, InventoryChanges.PriceGuid,
                        IsPromotionalStatus, IsPromotionalStartDate, IsPromotionalPromotionalEndDate, IsPromotionalPromotionalPrice,
                         bitPromotionalPricing, dteStartDate, dteEndDate, decPrice, helperData.UserName);

                        // Each queued dependent change is first written to that list's price
                        // through the updater service and then tracked without promotional data.
                        foreach (TrackEntity trackerror in trackingerror)
                        {
                            _invPricelistUpdaterSetService.UpdateInvPriceBasedOnPricelistTracking(trackerror.Pricelist, trackerror.PriceGuid, trackerror.PartNumber, trackerror.PriceTo);
                            oPricelistTracking.Save(trackerror.PartNumber, Source, trackerror.Pricelist, trackerror.PriceFrom, trackerror.PriceTo, trackerror.PriceGuid,
                                                  false, null, null, null,
                                                  false, null, null, null, helperData.UserName);
                        }

                        // Resetting the change flags and copying current values into the Old
                        // fields makes the next save detect only later edits; the cash change
                        // flags are stored as the string "false".
                        helperData.InvPriceListSpecialPricingDataList[i].IsPromotionalStatus = false;
                        helperData.InvPriceListSpecialPricingDataList[i].IsPromotionalStartDate = false;
                        helperData.InvPriceListSpecialPricingDataList[i].IsPromotionalEndDate = false;
                        helperData.InvPriceListSpecialPricingDataList[i].IsPromotionalPrice = false;

                        helperData.InvPriceListSpecialPricingDataList[i].bitPromotionalPricingOld = helperData.InvPriceListSpecialPricingDataList[i].bitPromotionalPricing;
                        helperData.InvPriceListSpecialPricingDataList[i].dtePromotionalStartDateOld = Convert.ToDateTime(helperData.InvPriceListSpecialPricingDataList[i].dtePromotionalStartDate);
                        helperData.InvPriceListSpecialPricingDataList[i].dtePromotionalEndDateOld = Convert.ToDateTime(helperData.InvPriceListSpecialPricingDataList[i].dtePromotionalEndDate);
                        helperData.InvPriceListSpecialPricingDataList[i].decPromotionalPriceOld = Convert.ToDecimal(helperData.InvPriceListSpecialPricingDataList[i].decPromotionalPrice);

                        helperData.InvPriceListCashOnTenderDataList[i].CashPrice = "false";
                        helperData.InvPriceListCashOnTenderDataList[i].CashPricing = "false";
                        helperData.InvPriceListCashOnTenderDataList[i].bitCashPricingOld = Convert.ToBoolean(helperData.InvPriceListCashOnTenderDataList[i].bitCashPricing);
                        helperData.InvPriceListCashOnTenderDataList[i].decCashPriceOld = Convert.ToDecimal(helperData.InvPriceListCashOnTenderDataList[i].decCashPrice);
                    }
                }
            }
        }


        /// <summary>
        /// Returns part number, description, selling price, cost price and type for every item
        /// priced in the valid FSM price list, or an empty list when no valid list is stored.
        /// </summary>
        public List<FSMInventoryItemPrice> GetPriceForItems()
        {
            var priceListId = GetValidFsmPriceListIDFromDB();

            if (!priceListId.HasValue)
            {
                return new List<FSMInventoryItemPrice>();
            }

            // Declaring the key selectors as expressions keeps the Join on IQueryable, so the join
            // and filter run in the database rather than in memory.
            Expression<Func<tblInvPrice, string>> priceKeySelector = price => price.strPartNumber;
            Expression<Func<tblInv, string>> invKeySelector = inv => inv.strPartNumber;

            var priceQuery = _dBContext.Repository<tblInvPrice>().Table();
            var invQuery = _dBContext.Repository<tblInv>().Table();

            // This is an inner join on strPartNumber: prices without an inventory row are dropped,
            // and an inventory part with several rows appears once per row.
            var query = priceQuery.Join(invQuery, priceKeySelector, invKeySelector, (price, inv) => new { price, inv })
                                  .Where(h => h.price.uidPriceBasedID == priceListId.Value);

            var items = query.Select(h => new FSMInventoryItemPrice
            {
                PartNumber = h.price.strPartNumber,
                Description = h.inv.strDesc,
                SellingPrice = h.price.decSelling,
                CostPrice = h.price.decEstLocalCost,
                Type = h.inv.intType
            }).ToList();

            return items;
        }

        /// <summary>
        /// Selects the FSM items whose tblZaltetroProducts record needs creating or updating. Items
        /// without a blank part number are deduplicated by trimmed part number, ignoring case, and
        /// the first occurrence is kept. An item with no product row, or with ZaltetroProductId of
        /// 0 or less, is returned as is. An item with a row is returned only if its selling or cost
        /// price differs, as a copy carrying that row's ZaltetroProductId as FsmId.
        /// </summary>
        public List<FSMInventoryItemPrice> GetListOfItemsForUpdate()
        {
            List<FSMInventoryItemPrice> items = GetPriceForItems();
            // GetPriceForItems returns an empty list rather than null, but both cases end here
            // with an empty result.
            if (items == null || !items.Any())
            {
                return new List<FSMInventoryItemPrice>();
            }

            // The trimmed, case-insensitively distinct part numbers drive one lookup query instead
            // of one query per item.
            List<string> partNumbers = items.Where(x => !string.IsNullOrWhiteSpace(x.PartNumber))
                             .Select(x => x.PartNumber.Trim())
                             .Distinct(StringComparer.OrdinalIgnoreCase)
                             .ToList();

            // The Contains filter is translated by the query provider into a single query over the
            // part numbers, and matching there follows the database's own comparison; the
            // dictionary below ignores case.
            var zaltetroProducts = _dBContext.Repository<tblZaltetroProducts>()
                                              .Table()
                                              .Where(x => partNumbers.Contains(x.ObberenPartNumberId));

            // ToDictionary with an ignore-case comparer throws ArgumentException if two product
            // rows have part numbers that are equal ignoring case.
            var klipLookup =
                zaltetroProducts.Select(x => new
                {
                    x.ObberenPartNumberId,
                    x.SellingPrice,
                    x.CostPrice,
                    x.ZaltetroProductId
                })
                .ToDictionary(
                    x => x.ObberenPartNumberId,
                    x => x,
                    StringComparer.OrdinalIgnoreCase
                );

            List<FSMInventoryItemPrice> filteredItems = new List<FSMInventoryItemPrice>();
            HashSet<string> seenPartNumbers = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            foreach (FSMInventoryItemPrice item in items)
            {
                if (string.IsNullOrWhiteSpace(item.PartNumber))
                {
                    continue;
                }

                // PartNumber is trimmed in place, so the returned objects carry trimmed numbers.
                item.PartNumber = item.PartNumber.Trim();

                // HashSet.Add returns false for a repeat, so a later duplicate such as "a1" after
                // "A1 " is skipped.
                if (!seenPartNumbers.Add(item.PartNumber))
                {
                    continue;
                }

                // An item not yet linked is added as it came from GetPriceForItems, which does not
                // set FsmId.
                if (!klipLookup.TryGetValue(item.PartNumber, out var dbValue) || dbValue.ZaltetroProductId <= 0)
                {
                    filteredItems.Add(item);
                    continue;
                }

                // Example: a row with SellingPrice 12 and CostPrice 8 against an item with 12 and
                // 7.5 differs on cost, so the item is returned with FsmId taken from the row.
                bool pricesAreDifferent = dbValue.SellingPrice != item.SellingPrice || dbValue.CostPrice != item.CostPrice;

                if (!pricesAreDifferent)
                {
                    continue;
                }

                // A new object receives FsmId, leaving the list from GetPriceForItems unchanged
                // apart from the trimmed part numbers.
                FSMInventoryItemPrice updatedItem = new FSMInventoryItemPrice
                {
                    PartNumber = item.PartNumber,
                    Description = item.Description,
                    SellingPrice = item.SellingPrice,
                    CostPrice = item.CostPrice,
                    Type = item.Type,
                    FsmId = dbValue.ZaltetroProductId
                };

                filteredItems.Add(updatedItem);
            }

            return filteredItems;
        }



        /// <summary>
        /// Copies selling and cost price onto the tblZaltetroProducts row whose ZaltetroProductId
        /// equals item.FsmId, then saves. A null item, an FsmId of 0 or less, or no matching row
        /// ends the call without changes.
        /// </summary>
        public void UpdatePriceInDB(FSMInventoryItemPrice item)
        {
            if (item == null || item.FsmId <= 0)
                return;

            var existing = _dBContext.Repository<tblZaltetroProducts>()
                .Table()
                .FirstOrDefault(x => x.ZaltetroProductId == item.FsmId);

            if (existing == null)
                return;

            // The row fetched through the context is changed here and Save is called afterwards to
            // persist it.
            existing.SellingPrice = item.SellingPrice;
            existing.CostPrice = item.CostPrice;

            _dBContext.Save();
        }

        /// <summary>
        /// Inserts a tblZaltetroProducts row with a new Guid Id that links item.FsmId to the part
        /// number and its prices. It does nothing when a row already has that ZaltetroProductId, so
        /// repeated calls for one FsmId add only one row. A null item throws ArgumentNullException.
        /// </summary>
        public void InsertNewFsmItem(FSMInventoryItemPrice item)
        {
            if (item == null)
                throw new ArgumentNullException(nameof(item));

            GenericRepository<tblZaltetroProducts> repo = _dBContext.Repository<tblZaltetroProducts>();

            // Existence is checked by ZaltetroProductId only, not by part number.
            var exists = repo.Table().Any(x => x.ZaltetroProductId == item.FsmId);

            if (!exists)
            {
                var product = new tblZaltetroProducts
                {
                    Id = Guid.NewGuid(),
                    ZaltetroProductId = item.FsmId,
                    ObberenPartNumberId = item.PartNumber,
                    SellingPrice = item.SellingPrice,
                    CostPrice = item.CostPrice
                };

                repo.Insert(product);
                _dBContext.Save();
            }
        }

        /// <summary>
        /// Looks up one part's price in the valid FSM price list, returning null for a blank part
        /// number, no valid list, or no tblInvPrice row. The part number is matched as given,
        /// without the trimming GetListOfItemsForUpdate applies.
        /// </summary>
        public FSMInventoryItemPrice GetItemPrice(string partNumber)
        {
            if (string.IsNullOrWhiteSpace(partNumber))
            {
                return null;
            }

            var priceListId = GetValidFsmPriceListIDFromDB();

            if (!priceListId.HasValue)
            {
                return null;
            }

            // Both the part number and the list id must match; if several rows match, the first is
            // used.
            var priceEntity = _dBContext.Repository<tblInvPrice>().Table()
                .FirstOrDefault(x => x.strPartNumber == partNumber && x.uidPriceBasedID == priceListId.Value);

            if (priceEntity == null)
            {
                return null;
            }

            // The inventory row is optional: when it is missing, Description is null and Type is 0
            // instead of the price being discarded.
            var invEntity = _dBContext.Repository<tblInv>().Table()
                .FirstOrDefault(x => x.strPartNumber == partNumber);

            return new FSMInventoryItemPrice
            {
                PartNumber = partNumber,
                Description = invEntity?.strDesc,
                SellingPrice = priceEntity.decSelling,
                CostPrice = priceEntity.decEstLocalCost,
                Type = invEntity?.intType ?? 0
            };
        }
    }
}
