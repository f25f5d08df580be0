/*
 * Loads data for an item pricing report through four stored-procedure calls on the inherited
 * _dBContext. They return the list of price lists, the dates recorded for one price list, the
 * items matching a set of filter flags, and the report rows for a price basis, price list and
 * category selection. Each method sets the procedure name, builds the parameter list, and then
 * builds and executes the command in that order, because the context holds that state between
 * steps. The two item methods take tools mode and the description-sort setting as arguments,
 * unlike the services that read them from SystemVariables.
 */
using Palladium.Entities;
using Palladium.Entities.Inventory;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Palladium.BusinessService.Inventory
{
    public class RptInvPricingService : BaseService
    {
        public RptInvPricingService() : base(false)
        {
        }

        /// <summary>
        /// This call needs no arguments; only the procedure name distinguishes it from the other
        /// calls.
        /// </summary>
        public IEnumerable<PriceListEntity> LoadPricelistsData()
        {
            try
            {
                _dBContext.ProcedureName = "LoadPricelists";
                _dBContext.CreateParameters();

                return _dBContext.ExecWithStoreProcedure<PriceListEntity>(
                    _dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// pricelist is passed to SQstrPricelist as given, with no null check, unlike the search
        /// text in LoadItemPricingFilterData.
        /// </summary>
        public IEnumerable<PriceListsByDateEntity> LoadPricelistByDate(string pricelist)
        {
            try
            {
                _dBContext.ProcedureName = "LoadPricelistsDateBy";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrPricelist", pricelist);

                return _dBContext.ExecWithStoreProcedure<PriceListsByDateEntity>(
                    _dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The seven flags cover item scope (category, all items, items, services) and status scope
        /// (active, inactive, all). Each is sent as its own parameter, and no combination is
        /// checked here, so the procedure decides what a given mix of flags means.
        /// </summary>
        public IEnumerable<ItemPricingEntity> LoadItemPricingFilterData(
                                                                        bool isCategory,
                                                                        bool isItemAll,
                                                                        bool isItems,
                                                                        bool isServices,
                                                                        bool isActive,
                                                                        bool isInActive,
                                                                        bool isAll,
                                                                        string searchTextForItem,
                                                                        bool isBPToolsMode,
                                                                        string userName,
                                                                        bool PL_InvSortDescription)
        {
            try
            {
                _dBContext.ProcedureName = "LoadItemPricingFilterData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsCategory", isCategory);
                _dBContext.AddParameters("IsItemAll", isItemAll);
                _dBContext.AddParameters("IsItems", isItems);
                _dBContext.AddParameters("IsServices", isServices);
                _dBContext.AddParameters("IsActive", isActive);
                _dBContext.AddParameters("IsInactive", isInActive);
                _dBContext.AddParameters("IsAll", isAll);
                // A null search text is replaced with an empty string before it is sent. Null
                // becomes "", "" stays "", and "ABC" is sent unchanged, so SQstrSearch never
                // receives null from this method.
                if (String.IsNullOrEmpty(searchTextForItem))
                {
                    searchTextForItem = "";
                }
                _dBContext.AddParameters("SQstrSearch", searchTextForItem);
                // Tools mode and sort order come from the arguments here, so the caller chooses
                // which values apply.
                _dBContext.AddParameters("BPToolsMode", isBPToolsMode);
                _dBContext.AddParameters("SQUserName", userName);
                _dBContext.AddParameters("PL_InvSortDescription", PL_InvSortDescription);

                return _dBContext.ExecWithStoreProcedure<ItemPricingEntity>(
                    _dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The parameters are added in a different order from the signature, each under its own
        /// name. categoryList goes to SQCategory as a single string.
        /// </summary>
        public IEnumerable<ItemPricingEntity> GetItemPricingReportData(Guid priceBasedID, string pricelist, bool pL_InvSortDescription, bool isActive, bool isInActive, bool isAll, bool isCategory, bool isItemAll, bool isItems,bool isServices, string categoryList)
        {
            try
            {
                _dBContext.ProcedureName = "GetItemPricingReportDataNew";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("uidPriceBasedID", priceBasedID);
                _dBContext.AddParameters("SQPriceList", pricelist);
                _dBContext.AddParameters("PL_InvSortDescription", pL_InvSortDescription);

                _dBContext.AddParameters("IsActive", isActive);
                _dBContext.AddParameters("IsInactive", isInActive);
                _dBContext.AddParameters("IsAll", isAll);
                _dBContext.AddParameters("IsCategory", isCategory);
                _dBContext.AddParameters("IsItemAll", isItemAll);
                _dBContext.AddParameters("IsItems", isItems);
                _dBContext.AddParameters("IsServices", isServices);
                _dBContext.AddParameters("SQCategory", categoryList);

                return _dBContext.ExecWithStoreProcedure<ItemPricingEntity>(
                    _dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
