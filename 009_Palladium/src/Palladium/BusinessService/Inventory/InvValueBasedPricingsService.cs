/*
 * Reads and writes value-based pricing data: header rows in tblValueBased keyed by a name, pricing
 * rows in tblValueBasedPricing keyed by a GUID, and the detail lines of each pricing row. Most
 * methods drive the inherited database context in one fixed order: set ProcedureName, call
 * CreateParameters, add named parameters, then run the procedure with GetExecuteSqlCommand and the
 * collected Parameters array. A few methods use the context's Repository for LINQ reads and
 * deletes instead. ProcedureName and the parameter list are held on that shared context, so each
 * call sequence must finish before the next one starts. Write methods return "Done" or a generated
 * name, and any exception goes to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Palladium.Entities;
using Palladium.Entities.Inventory;
using Palladium.Model;

namespace Palladium.BusinessService.Inventory
{
    /// <summary>
    /// Service over the inherited _dBContext. It declares no fields of its own, so the only state
    /// its methods share is the context's current procedure name and parameter list.
    /// </summary>
    public class InvValueBasedPricingsService : BaseService
    {
        /// <summary>
        /// Passes false to the BaseService constructor, which provides the _dBContext that every
        /// method here uses.
        /// </summary>
        public InvValueBasedPricingsService() : base(false)
        {
        }

        /// <summary>
        /// Returns the row count for a filter, used for paging. The count comes from the
        /// GetValueBasedDataCount procedure, given the inactive flag and the search text. The first
        /// int in the result is taken, and an empty result gives 0 through FirstOrDefault.
        /// </summary>
        public int GetValueBasedDataCount(bool isActive, string SearchText)
        {
            try
            {
                // Every procedure call in this class follows the same steps in this order: set
                // ProcedureName, call CreateParameters, then add parameters.
                this._dBContext.ProcedureName = "GetValueBasedDataCount";
                this._dBContext.CreateParameters();

                // A boxed bool is never null, so the DBNull fallback does not apply and the flag
                // is always sent as its value. The same holds for every bool, int, Guid and
                // DateTime argument boxed this way below.
                this._dBContext.AddParameters("InActive", (object)isActive ?? DBNull.Value);
                // A null search text is sent as DBNull instead of a null reference.
                this._dBContext.AddParameters("Search", SearchText ?? (object)DBNull.Value);

                return this._dBContext.ExecWithStoreProcedure<int>(this._dBContext.GetExecuteSqlCommand(),
                    this._dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Returns one page of header rows. pageNumber and pageSize are passed to the procedure
        /// unchanged, so the procedure decides how pages are numbered. For the total of the same
        /// filter, call GetValueBasedDataCount with the same isActive and search text.
        /// </summary>
        public IEnumerable<ValueBasedEntity> GettblValueBasedData(bool isActive, int pageNumber, int pageSize, string searchText)
        {
            try
            {
                this._dBContext.ProcedureName = "GettblValueBasedData";
                this._dBContext.CreateParameters();

                this._dBContext.AddParameters("InActive", (object)isActive ?? DBNull.Value);
                this._dBContext.AddParameters("PageNumber", (object)pageNumber ?? DBNull.Value);
                this._dBContext.AddParameters("PageSize", (object)pageSize ?? DBNull.Value);
                this._dBContext.AddParameters("Search", searchText ?? (object)DBNull.Value);

                // ToList reads every returned row before the method returns, so the caller gets an
                // in-memory list.
                return this._dBContext.ExecWithStoreProcedure<ValueBasedEntity>(this._dBContext.GetExecuteSqlCommand(),
                    this._dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Deletes the tblValueBased rows that match strValueBased == valueBased through the
        /// repository, then saves. Only tblValueBased is targeted here; pricing rows are removed
        /// separately through DeletetblValueBasedAddEditData.
        /// </summary>
        public string DeletetblValueBasedData(string valueBased)
        {
            try
            {
                this._dBContext.Repository<tblValueBased>().Delete(c => c.strValueBased == valueBased);

                // Delete and Save both run on the same context and both must succeed before "Done"
                // is returned.
                this._dBContext.Save();

                return "Done";
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Removes the tblValueBasedPricing rows with the given uidValueBasedID and saves. No
        /// procedure is called here for the detail lines that carry this ID.
        /// </summary>
        public string DeletetblValueBasedAddEditData(Guid uidValueBasedId)
        {
            try
            {
                this._dBContext.Repository<tblValueBasedPricing>().Delete(c => c.uidValueBasedID == uidValueBasedId);
                this._dBContext.Save();

                return "Done";
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Maps the header row with this exact name into a ValueBasedEntity holding the name,
        /// description, inactive flag and both apply flags. If no row matches, FirstOrDefault on
        /// the empty query returns null.
        /// </summary>
        public ValueBasedEntity GettblValueBasedDetails(string valueBase)
        {
            try
            {
                return this._dBContext.Repository<tblValueBased>().Table()
                    .Where(i => i.strValueBased == valueBase)
                    .Select(invValueBase => new ValueBasedEntity
                    {
                        ValueBased = invValueBase.strValueBased,
                        Description = invValueBase.strDesc,
                        Inactive = invValueBase.bitInactive,
                        bitApplyTax = invValueBase.bitApplyTax,
                        bitApplyItem = invValueBase.bitApplyItem
                    })
                    .FirstOrDefault();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Runs the search procedure with searchValue as given, without the DBNull substitution
        /// used elsewhere. The procedure result is returned without ToList.
        /// </summary>
        public IEnumerable<ValueBasedEntity> GettblValueBasedDataSearch(string searchValue)
        {
            try
            {
                this._dBContext.ProcedureName = "GettblValueBasedDataSearch";
                this._dBContext.CreateParameters();

                this._dBContext.AddParameters("SearchValue", searchValue);

                return this._dBContext.ExecWithStoreProcedure<ValueBasedEntity>(this._dBContext.GetExecuteSqlCommand(),
                    this._dBContext.Parameters.ToArray());
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Copies a value-based setup under a generated name and returns that name. The steps are:
        /// count the existing copies, build the copy name, and copy the header through one
        /// procedure. Then, for each pricing row of the source, a new GUID is created and the row
        /// and its detail lines are copied through two more procedures. Save is called after each
        /// procedure call.
        /// </summary>
        public string InvValueBasedPricingCopyData(
            System.Collections.ObjectModel.ObservableCollection<ValueBasedEntity> valueBasedEntities,
            string valuBased)
        {
            try
            {
                // No parameters are added after CreateParameters for this count call; only the
                // procedure name is set.
                this._dBContext.ProcedureName = "GetInvValueBasedPricingValueBasedCount";
                this._dBContext.CreateParameters();

                var valuebasedcopy = this._dBContext.ExecWithStoreProcedure<int>(
                    this._dBContext.GetExecuteSqlCommand(),
                    this._dBContext.Parameters.ToArray()).FirstOrDefault();

                // The copy name comes from the count. A count of 0 gives "<<COPY>>"; any other
                // count has one added and placed inside, so a count of 3 gives "<<COPY4>>".
                var valuesbasedcopy = string.Empty;
                if (valuebasedcopy == 0)
                    valuesbasedcopy = "<<COPY>>";
                else
                    valuesbasedcopy = "<<COPY" + (valuebasedcopy + 1) + ">>";

                this._dBContext.ProcedureName = "InvValueBasedPricingCopyData";
                this._dBContext.CreateParameters();

                // The header copy procedure receives both the generated copy name and the source
                // name.
                this._dBContext.AddParameters("ValueBasedCopy", valuesbasedcopy);
                this._dBContext.AddParameters("ValueBased", valuBased);

                this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(),
                    this._dBContext.Parameters.ToArray());

                this._dBContext.Save();

                // Reads the IDs of the pricing rows whose strValueBased is the source name, after
                // the header copy has been saved. Each ID drives one pass of the loop below. If
                // the source has no pricing rows, the loop does not run and the method returns
                // after the header copy.
                var valuebasedpricingId =
                    this._dBContext.Repository<tblValueBasedPricing>().Table()
                        .Where(c => c.strValueBased == valuBased)
                        .Select(s => s.uidValueBasedID).ToArray();

                for (var i = 0; i < valuebasedpricingId.Count(); i++)
                {
                    // One new GUID is made per source row and passed to both procedures in this
                    // pass. The copied pricing row and its copied detail lines therefore share the
                    // same new ID, while ValueBasedID/uidValueBasedID names the source row.
                    var valuebasedpricesId = Guid.NewGuid();
                    this._dBContext.ProcedureName = "InvValueBasedPricingData";
                    this._dBContext.CreateParameters();

                    this._dBContext.AddParameters("ValueBasedCopy", valuesbasedcopy);
                    this._dBContext.AddParameters("ValueBased", valuBased);
                    this._dBContext.AddParameters("uidValueBasedIDNew", valuebasedpricesId);
                    this._dBContext.AddParameters("ValueBasedID", valuebasedpricingId.ElementAt(i));
                    this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(),
                        this._dBContext.Parameters.ToArray());

                    // Save runs between the two procedures, so the copied pricing row is saved
                    // before the detail copy procedure runs for the same new ID.
                    this._dBContext.Save();

                    this._dBContext.ProcedureName = "InvValueBasedPricingDTData";
                    this._dBContext.CreateParameters();

                    this._dBContext.AddParameters("uidValueBasedIDNew", valuebasedpricesId);
                    this._dBContext.AddParameters("uidValueBasedID", valuebasedpricingId.ElementAt(i));
                    this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(),
                        this._dBContext.Parameters.ToArray());

                    this._dBContext.Save();
                }

                if (string.IsNullOrWhiteSpace(valuesbasedcopy))
                {
                    throw new Exception();
                }

                // Returns the generated copy name, for example "<<COPY4>>".
                return valuesbasedcopy;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Reads only the two apply flags of the named header; the entity's other properties keep
        /// their defaults. Returns null when no header matches. These values go into IsApplyItem
        /// and IsApplyTax, while GettblValueBasedDetails fills bitApplyItem and bitApplyTax.
        /// </summary>
        public ValueBasedEntity GetValueBasedData(string valueBased)
        {
            try
            {
                ValueBasedEntity obValueBasedEntity;
                obValueBasedEntity = this._dBContext.Repository<tblValueBased>().Table()
                    .Where(i => i.strValueBased == valueBased)
                    .Select(invDoc => new ValueBasedEntity
                    {
                        IsApplyItem = invDoc.bitApplyItem,
                        IsApplyTax = invDoc.bitApplyTax
                    })
                    .FirstOrDefault();
                return obValueBasedEntity;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// The argument order differs from the parameter names: name goes to the ValueBased
        /// parameter and searchTextForType goes to SearchText. Keep that mapping if the signature
        /// changes. Neither argument is replaced with DBNull when null.
        /// </summary>
        public IEnumerable<MatrixTypeEntity> GetInvValueBasedPricingRefreshSubData(string searchTextForType,
            string name)
        {
            try
            {
                this._dBContext.ProcedureName = "GetInvValueBasedPricingRefreshSubData";
                this._dBContext.CreateParameters();

                this._dBContext.AddParameters("ValueBased", name);
                this._dBContext.AddParameters("SearchText", searchTextForType);

                return this._dBContext.ExecWithStoreProcedure<MatrixTypeEntity>(
                    this._dBContext.GetExecuteSqlCommand(),
                    this._dBContext.Parameters.ToArray());
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Returns the detail lines of one pricing row ID, as the procedure result without ToList.
        /// </summary>
        public IEnumerable<ValueBasedPricingDTEntity> GetInvValueBasedPricingAddRefreshData(Guid valueBasedID)
        {
            try
            {
                this._dBContext.ProcedureName = "GetInvValueBasedPricingAddRefreshData";
                this._dBContext.CreateParameters();

                this._dBContext.AddParameters("uidValueBasedID", valueBasedID);

                return this._dBContext.ExecWithStoreProcedure<ValueBasedPricingDTEntity>(
                    this._dBContext.GetExecuteSqlCommand(),
                    this._dBContext.Parameters.ToArray());
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Returns the same result type as the ID-based read, filtered instead by a category
        /// string. The category is sent without DBNull substitution.
        /// </summary>
        public IEnumerable<ValueBasedPricingDTEntity> GetInvValueBasedPricingAddRefreshDataByCategory(string category)
        {
            try
            {
                this._dBContext.ProcedureName = "GetInvValueBasedPricingAddRefreshDataByCategory";
                this._dBContext.CreateParameters();

                this._dBContext.AddParameters("Category", category);

                return this._dBContext.ExecWithStoreProcedure<ValueBasedPricingDTEntity>(
                    this._dBContext.GetExecuteSqlCommand(),
                    this._dBContext.Parameters.ToArray());
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Inserts a header through a procedure. isoptVolumeBasedChecked is sent as IsApplyItem and
        /// isoptTaxExclusiveChecked as IsApplyTax, so the mapping is set by these two lines and not
        /// by the names. A null name or description is sent as DBNull.
        /// </summary>
        public string InsertValueBasedData(string name, string desc, bool inactive,
            bool isoptVolumeBasedChecked,
            bool isoptTaxExclusiveChecked)
        {
            try
            {
                this._dBContext.ProcedureName = "InsertValueBasedData";
                this._dBContext.CreateParameters();

                this._dBContext.AddParameters("ValueBased", name ?? (object)DBNull.Value);
                this._dBContext.AddParameters("Desc", desc ?? (object)DBNull.Value);
                this._dBContext.AddParameters("IsInactive", (object)inactive ?? DBNull.Value);
                this._dBContext.AddParameters("IsApplyItem", (object)isoptVolumeBasedChecked ?? DBNull.Value);
                this._dBContext.AddParameters("IsApplyTax", (object)isoptTaxExclusiveChecked ?? DBNull.Value);

                this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(),
                    this._dBContext.Parameters.ToArray());

                return "Done";
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Sends eleven parameters to the update procedure. Several values come with a companion
        /// flag: description with isDesc, inactive with inactiveAvail, special price with
        /// isApplySpecialPriceAvail, tax with isApplyTaxAvail, and the new name with isNameAvail.
        /// oldValueBased carries the existing name next to the new valueBased. The procedure
        /// decides how the flags are used. Save runs after the procedure, before "Done" is
        /// returned.
        /// </summary>
        public string UpdateValueBasedData(bool isDesc, string desc, bool inactiveAvail, bool inactive,
            bool isApplySpecialPriceAvail, bool isApplySpecialPrice, bool isApplyTaxAvail, bool isApplyTax,
            bool isNameAvail, string valueBased, string oldValueBased)
        {
            try
            {
                this._dBContext.ProcedureName = "UpdateValueBasedData";
                this._dBContext.CreateParameters();

                this._dBContext.AddParameters("IsDesc", (object)isDesc ?? DBNull.Value);
                this._dBContext.AddParameters("Desc", desc ?? (object)DBNull.Value);
                this._dBContext.AddParameters("IsInactiveAvial", (object)inactiveAvail ?? DBNull.Value);
                this._dBContext.AddParameters("IsInactive", (object)inactive ?? DBNull.Value);

                this._dBContext.AddParameters("IsApplySpecialPriceAvail",
                    (object)isApplySpecialPriceAvail ?? DBNull.Value);
                this._dBContext.AddParameters("IsApplySpecialPrice", (object)isApplySpecialPrice ?? DBNull.Value);

                this._dBContext.AddParameters("IsApplyTaxAvail", (object)isApplyTaxAvail ?? DBNull.Value);
                this._dBContext.AddParameters("IsApplyTax", (object)isApplyTax ?? DBNull.Value);

                this._dBContext.AddParameters("IsNameAvail", (object)isNameAvail ?? DBNull.Value);
                this._dBContext.AddParameters("ValueBased", valueBased ?? (object)DBNull.Value);
                this._dBContext.AddParameters("OldValueBased", oldValueBased ?? (object)DBNull.Value);

                this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(),
                    this._dBContext.Parameters.ToArray());

                this._dBContext.Save();

                return "Done";
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Saves a pricing row's ID, value-based name, date range and inactive flag through one
        /// procedure, then calls Save. Start and finish dates are sent as given; this method does
        /// not check their order.
        /// </summary>
        public string InvValueBasedSavePricingData(Guid valueBasedID, string valueBased, DateTime startDate,
            DateTime finishDate, bool inactive)
        {
            try
            {
                this._dBContext.ProcedureName = "InvValueBasedSavePricingData";
                this._dBContext.CreateParameters();

                this._dBContext.AddParameters("uidValueBasedID", (object)valueBasedID ?? DBNull.Value);
                this._dBContext.AddParameters("ValueBased", valueBased ?? (object)DBNull.Value);
                this._dBContext.AddParameters("StartDate", (object)startDate ?? DBNull.Value);
                this._dBContext.AddParameters("FinishDate", (object)finishDate ?? DBNull.Value);
                this._dBContext.AddParameters("IsInactive", (object)inactive ?? DBNull.Value);

                this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(),
                    this._dBContext.Parameters.ToArray());

                this._dBContext.Save();

                return "Done";
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        public string InvValueBasedSavePricingDTData(
            System.Collections.ObjectModel.ObservableCollection<ValueBasedPricingDTEntity> MatrixDTEntities,
            System.Collections.ObjectModel.ObservableCollection<ValueBasedPricingDTEntity> InventoryInclusionEntities,
            System.Collections.ObjectModel.ObservableCollection<ValueBasedPricingDTEntity> InventoryExclusionsEntities,
            Guid uidValueBasedID, string tsDetailsTag, string name, string userName)
        {
            try
            {
                // ProcedureName is set once here for all three detail loops. The tracking section
                // below replaces it, so the detail loops must run first.
                this._dBContext.ProcedureName = "InvValueBasedSavePricingDTData";

                for (var i = 0; i < MatrixDTEntities.Count; i++)
                {
                    // CreateParameters is called at the start of every row, before that row's
                    // parameters are added.
                    this._dBContext.CreateParameters();

                    this._dBContext.AddParameters("uidValueBasedID", (object)uidValueBasedID ?? DBNull.Value);
                    this._dBContext.AddParameters("Type", (object)0 ?? DBNull.Value);
                    this._dBContext.AddParameters("LineNo", i);
                    // Matrix rows send Category, the ValueFrom–ValueTo range and DiscPerc as the
                    // special value.
                    this._dBContext.AddParameters("Category", MatrixDTEntities.ElementAt(i).Category ?? (object)DBNull.Value);
                    this._dBContext.AddParameters("ValueFrom", (object)MatrixDTEntities.ElementAt(i).ValueFrom ?? DBNull.Value);
                    this._dBContext.AddParameters("ValueTo", (object)MatrixDTEntities.ElementAt(i).ValueTo ?? DBNull.Value);
                    this._dBContext.AddParameters("SpecialValue", (object)MatrixDTEntities.ElementAt(i).DiscPerc ?? DBNull.Value);
                    this._dBContext.AddParameters("PartNumber", MatrixDTEntities.ElementAt(i).PartNumber ?? (object)DBNull.Value);

                    this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(),
                        this._dBContext.Parameters.ToArray());
                }


                for (var i = 0; i < InventoryInclusionEntities.Count; i++)
                {
                    this._dBContext.CreateParameters();

                    this._dBContext.AddParameters("uidValueBasedID", (object)uidValueBasedID ?? DBNull.Value);
                    this._dBContext.AddParameters("Type", (object)1 ?? DBNull.Value);
                    this._dBContext.AddParameters("LineNo", i);
                    // Inclusion rows send InvCategory and PartNumber only; the value range and
                    // special value are set to decimal zero.
                    this._dBContext.AddParameters("Category", InventoryInclusionEntities.ElementAt(i).InvCategory ?? (object)DBNull.Value);
                    this._dBContext.AddParameters("ValueFrom", 0m);
                    this._dBContext.AddParameters("ValueTo", 0m);
                    this._dBContext.AddParameters("SpecialValue", 0m);
                    this._dBContext.AddParameters("PartNumber", InventoryInclusionEntities.ElementAt(i).PartNumber ?? (object)DBNull.Value);

                    this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(),
                        this._dBContext.Parameters.ToArray());
                }

                for (var i = 0; i < InventoryExclusionsEntities.Count; i++)
                {
                    this._dBContext.CreateParameters();

                    this._dBContext.AddParameters("uidValueBasedID", (object)uidValueBasedID ?? DBNull.Value);
                    this._dBContext.AddParameters("Type", (object)2 ?? DBNull.Value);
                    this._dBContext.AddParameters("LineNo", i);
                    // Exclusion rows are built the same way as inclusions and differ only by Type
                    // 2.
                    this._dBContext.AddParameters("Category", InventoryExclusionsEntities.ElementAt(i).InvCategory ?? (object)DBNull.Value);
                    this._dBContext.AddParameters("ValueFrom", 0m);
                    this._dBContext.AddParameters("ValueTo", 0m);
                    this._dBContext.AddParameters("SpecialValue", 0m);
                    this._dBContext.AddParameters("PartNumber", InventoryExclusionsEntities.ElementAt(i).PartNumber ?? (object)DBNull.Value);

                    this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(),
                        this._dBContext.Parameters.ToArray());
                }

                // Tracking runs only when tsDetailsTag equals "Edit" exactly, an ordinal,
                // case-sensitive comparison. Any other tag, including null, writes no tracking.
                // tsDetailsTag does not change inside the loop, so the test gives the same result
                // for every row.
                for (var i = 0; i < MatrixDTEntities.Count; i++)
                {
                    if (tsDetailsTag == "Edit")
                    {
                        #region Category

                        // Category change: when Category differs from CategoryTo, a tracking row
                        // with Type 2 is written, carrying both categories as from and to.
                        this._dBContext.ProcedureName = "InvValueBasedSaveTrackingData";

                        if (MatrixDTEntities.ElementAt(i).Category != MatrixDTEntities.ElementAt(i).CategoryTo)
                        {
                            this._dBContext.CreateParameters();

                            this._dBContext.AddParameters("ValueBased", name ?? (object)DBNull.Value);
                            this._dBContext.AddParameters("UserName", userName ?? (object)DBNull.Value);
                            this._dBContext.AddParameters("uidValueBasedID", (object)uidValueBasedID ?? DBNull.Value);
                            this._dBContext.AddParameters("Type", (object)2 ?? DBNull.Value);
                            this._dBContext.AddParameters("CategoryFrom", MatrixDTEntities.ElementAt(i).Category ?? (object)DBNull.Value);
                            this._dBContext.AddParameters("CategoryTo", MatrixDTEntities.ElementAt(i).CategoryTo ?? (object)DBNull.Value);
                            // Category and value tracking rows send integer zeros for the special
                            // values, while the detail loops use decimal zeros.
                            this._dBContext.AddParameters("SpecialValueFrom", 0);
                            this._dBContext.AddParameters("SpecialValueTo", 0);
                            this._dBContext.AddParameters("ValueFrom", (object)MatrixDTEntities.ElementAt(i).ValueFrom ?? DBNull.Value);
                            this._dBContext.AddParameters("ValueTo", (object)MatrixDTEntities.ElementAt(i).ValueTo ?? DBNull.Value);
                            this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(),
                                this._dBContext.Parameters.ToArray());
                            
                        }

                        #endregion

                        #region Matrix Type

                        this._dBContext.ProcedureName = "InvValueBasedSaveTrackingData";

                        // Value change: when ValueTo differs from ValueFrom, a Type 1 tracking row
                        // is written with the row's value range and the same category on both
                        // sides.
                        if (MatrixDTEntities.ElementAt(i).ValueTo != MatrixDTEntities.ElementAt(i).ValueFrom)
                        {
                            this._dBContext.CreateParameters();

                            this._dBContext.AddParameters("ValueBased", name ?? (object)DBNull.Value);
                            this._dBContext.AddParameters("UserName", userName ?? (object)DBNull.Value);
                            this._dBContext.AddParameters("uidValueBasedID", (object)uidValueBasedID ?? DBNull.Value);
                            this._dBContext.AddParameters("Type", (object)1 ?? DBNull.Value);
                            this._dBContext.AddParameters("CategoryFrom", MatrixDTEntities.ElementAt(i).Category ?? (object)DBNull.Value);
                            this._dBContext.AddParameters("CategoryTo", MatrixDTEntities.ElementAt(i).Category ?? (object)DBNull.Value);
                            this._dBContext.AddParameters("SpecialValueFrom", 0);
                            this._dBContext.AddParameters("SpecialValueTo", 0);
                            this._dBContext.AddParameters("ValueFrom", (object)MatrixDTEntities.ElementAt(i).ValueFrom ?? DBNull.Value);
                            this._dBContext.AddParameters("ValueTo", (object)MatrixDTEntities.ElementAt(i).ValueTo ?? DBNull.Value);
                            this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(),
                                this._dBContext.Parameters.ToArray());
                        }

                        #endregion

                        #region Special Value

                        this._dBContext.ProcedureName = "InvValueBasedSaveTrackingData";

                        // Special value change: when SpecialValueTo differs from SpecialValue, a
                        // Type 0 row carries both special values. One matrix row can produce up to
                        // three tracking rows. For example, Category A to B, ValueFrom 10, ValueTo
                        // 20 and equal special values give a Type 2 row and a Type 1 row but no
                        // Type 0 row.
                        if (MatrixDTEntities.ElementAt(i).SpecialValueTo != MatrixDTEntities.ElementAt(i).SpecialValue)
                        {
                            this._dBContext.CreateParameters();

                            this._dBContext.AddParameters("ValueBased", name ?? (object)DBNull.Value);
                            this._dBContext.AddParameters("UserName", userName ?? (object)DBNull.Value);
                            this._dBContext.AddParameters("uidValueBasedID", (object)uidValueBasedID ?? DBNull.Value);
                            this._dBContext.AddParameters("Type", (object)0 ?? DBNull.Value);
                            this._dBContext.AddParameters("CategoryFrom", MatrixDTEntities.ElementAt(i).Category ?? (object)DBNull.Value);
                            this._dBContext.AddParameters("CategoryTo", MatrixDTEntities.ElementAt(i).Category ?? (object)DBNull.Value);
                            this._dBContext.AddParameters("SpecialValueFrom", (object)MatrixDTEntities.ElementAt(i).SpecialValue ?? DBNull.Value);
                            this._dBContext.AddParameters("SpecialValueTo", (object)MatrixDTEntities.ElementAt(i).SpecialValueTo ?? DBNull.Value);
                            this._dBContext.AddParameters("ValueFrom", (object)MatrixDTEntities.ElementAt(i).ValueFrom ?? DBNull.Value);
                            this._dBContext.AddParameters("ValueTo", (object)MatrixDTEntities.ElementAt(i).ValueTo ?? DBNull.Value);
                            this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(),
                                this._dBContext.Parameters.ToArray());

                        }

                        #endregion
                    }
                }

                // Returns "Done" once the detail loops and any tracking calls have run without
                // throwing.
                return "Done";
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
    }
}
