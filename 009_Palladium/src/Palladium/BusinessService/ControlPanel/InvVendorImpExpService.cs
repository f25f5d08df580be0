/*
 * Imports, reads and maps vendor inventory pricing through the shared _dBContext inherited from
 * BaseService, mixing repository LINQ queries with stored procedures. The query methods project
 * tblInvVend, tblVendor and tblInvVendMapping rows into entity objects. The two ImportInvVendor
 * overloads write vendor price rows: one sends a whole batch through the ImportInvVendor1 and
 * ImportInvVendor2 procedures, the other edits repositories directly for a single item and
 * attaches a dated price list. Every stored-procedure call uses the same order on the shared
 * context: set ProcedureName, call CreateParameters, add parameters, then execute
 * GetExecuteSqlCommand with Parameters. Column mappings saved by AddUpdateMapping are read back by
 * GetVendorMapping and LoadVendMapping under the same strVendorName key.
 */
using Palladium.Common;
using Palladium.Common.Enums;
using Palladium.Entities;
using Palladium.Model;
using NorreLio.Obberen.Common.Settings;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Transactions;

namespace Palladium.BusinessService.ControlPanel
{
    public class InvVendorImpExpService : BaseService
    {
        public InvVendorImpExpService() : base(false) { }

        /// <summary>
        /// Builds a deferred query over tblInvVend, so the database is only hit when the caller
        /// enumerates the result, outside this try block. Guid.Empty for PriceBasedID and a null or
        /// empty vendName each mean that filter is skipped.
        /// </summary>
        public IEnumerable<InvVendorEntity> GetInvVendor(string vendName, Guid PriceBasedID)
        {
            try
            {
                var query = _dBContext.Repository<tblInvVend>().Table()
                           .Select(InvVendor => new InvVendorEntity
                           {
                               PartNumber = InvVendor.strPartNumber,
                               VendorName = InvVendor.strVendName,
                               ID = InvVendor.lngID,
                               ItemCode = InvVendor.strItemCode,
                               ItemDescription = InvVendor.strItemDesc,
                               WarrantyDays = InvVendor.intWarrantyDays,
                               Price = InvVendor.decPrice,
                               Preferred = InvVendor.bitPreferred,
                               DiscountPercentage = InvVendor.decDiscPerc,
                               LocalPrice = InvVendor.decLocalPrice,
                               LandedCostFactor = InvVendor.decLandedCostFactor,
                               PriceBasedID = InvVendor.uidPriceBasedID,
                               Unit = InvVendor.strUnit
                               
                           })
                           .OrderBy(j => j.PartNumber)
                           .OrderByDescending(x => x.Preferred)
                           .OrderBy(z => z.VendorName);

                // All four combinations are covered. Passing both values narrows to one vendor's
                // rows for one price list; passing neither returns every row.
                if (PriceBasedID != Guid.Empty && !string.IsNullOrEmpty(vendName))
                {
                    return query.Where(i => i.VendorName == vendName)
                               .Where(i => i.PriceBasedID == PriceBasedID);
                }
                else if (PriceBasedID != Guid.Empty)
                {
                    return query.Where(i => i.PriceBasedID == PriceBasedID);
                }
                else if (!string.IsNullOrEmpty(vendName))
                {
                    return query.Where(i => i.VendorName == vendName);
                }
                else
                {
                    return query;
                }
            }
            catch (Exception ex) { throw ex; }
        }

       

        /// <summary>
        /// Returns null when no tblVendor row has this exact name. Only the name and description
        /// are projected.
        /// </summary>
        public VendorEntity GetVendor(string vendorName)
        {
            try
            {
                var VendInvMapping = _dBContext.Repository<tblVendor>().Table()
                                  .Where(i => i.strVendName == vendorName)
                                  .Select(vendor => new VendorEntity
                                  {
                                      VendorName = vendor.strVendName,
                                      Description = vendor.strVendDesc,

                                  });

                return VendInvMapping.FirstOrDefault();


            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Looks the mapping up by its strVendorName key, the same key AddUpdateMapping writes from
        /// its textNumber argument. Returns null when no mapping is stored under that key.
        /// </summary>
        public InvVendorMappingEntity GetVendorMapping(string textNumber)
        {
            try
            {
                var VendInvMapping = _dBContext.Repository<tblInvVendMapping>().Table()
                                  .Where(i => i.strVendorName == textNumber)
                                  .Select(InvVendorMapping => new InvVendorMappingEntity
                                  {
                                      VendorNamePK = InvVendorMapping.strVendorName,
                                      PartNumber = InvVendorMapping.strPartNumber,
                                      VendorName = InvVendorMapping.strVendName,
                                      ItemCode = InvVendorMapping.strItemCode,
                                      ItemDescription = InvVendorMapping.strItemDesc,
                                      WarrantyDays = InvVendorMapping.intWarrantyDays,
                                      Price = InvVendorMapping.decPrice,
                                      Local = InvVendorMapping.decLocalPrice,
                                      DiscountPercentage = InvVendorMapping.decDiscPerc,
                                      LandedCostFactor = InvVendorMapping.decLandedCostFactor,
                                      Preferred = InvVendorMapping.bitPreferred,
                                      Unit = InvVendorMapping.strUnit

                                  });

                return VendInvMapping.FirstOrDefault();


            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Runs the same key lookup and projection as GetVendorMapping, returning the first match
        /// or null.
        /// </summary>
        public InvVendorMappingEntity LoadVendMapping(string vendName)
        {
            try
            {
                var VendInvMapping = _dBContext.Repository<tblInvVendMapping>().Table()
                                  .Where(i => i.strVendorName == vendName)
                                  .Select(InvVendorMapping => new InvVendorMappingEntity
                                  {
                                      VendorNamePK = InvVendorMapping.strVendorName,
                                      PartNumber = InvVendorMapping.strPartNumber,
                                      VendorName = InvVendorMapping.strVendName,
                                      ItemCode = InvVendorMapping.strItemCode,
                                      ItemDescription = InvVendorMapping.strItemDesc,
                                      WarrantyDays = InvVendorMapping.intWarrantyDays,
                                      Price = InvVendorMapping.decPrice,
                                      Local = InvVendorMapping.decLocalPrice,
                                      DiscountPercentage = InvVendorMapping.decDiscPerc,
                                      LandedCostFactor = InvVendorMapping.decLandedCostFactor,
                                      Preferred = InvVendorMapping.bitPreferred,
                                      Unit = InvVendorMapping.strUnit
                                  });

                return VendInvMapping.FirstOrDefault();


            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Batch import inside one TransactionScope. If any row returns an error, or an exception
        /// is thrown, the method leaves without Complete and the scope rolls back every write made
        /// so far. The return value is "Success: " followed by two counters split on the
        /// procedure's reply, or the error text.
        /// </summary>
        public string ImportInvVendor(IEnumerable<InvVendorEntity> invVendorEntities, string currencyCode, DateTime dteSessionDate)
        {
            int count = 0;
            int result = 0;
            int resultupdated = 0;
            string executedResult = string.Empty;
            using (var transaction = new TransactionScope())
            {
                try
                {
                    // Loads every inventory part number and type into memory once, so the loop
                    // below can classify rows without a query per row.
                    var listInv = _dBContext.Repository<tblInv>().Table().Select(InvenVendor => new InvEntity
                    {
                        PartNumber = InvenVendor.strPartNumber,
                        Type = InvenVendor.intType
                    }).ToList();
                    foreach (var invVendor in invVendorEntities)
                    {
                        // Rows with an empty part number are skipped silently and do not advance
                        // count.
                        if (!string.IsNullOrEmpty(invVendor.PartNumber))
                        {
                            // A part number that is not in tblInv defaults to Stock, so rows for
                            // parts not yet in inventory are still imported.
                            byte type = Convert.ToByte(InvItemTypeEnum.Stock);
                            var item = listInv.Where(i => i.PartNumber == invVendor.PartNumber).FirstOrDefault();
                            if (item != null)
                            {
                                type = Convert.ToByte(listInv.Where(i => i.PartNumber == invVendor.PartNumber).FirstOrDefault().Type);
                            }
                            // Only Stock and Virtual items reach ImportInvVendor1. Other item
                            // types are skipped and are not counted.
                            if (type == Convert.ToByte(InvItemTypeEnum.Stock) || type == Convert.ToByte(InvItemTypeEnum.Virtual))
                            {
                                count++;
                                _dBContext.ProcedureName = "ImportInvVendor1";
                                _dBContext.CreateParameters();
                                _dBContext.AddParameters("PartNumber", invVendor.PartNumber);
                                _dBContext.AddParameters("VendName", invVendor.VendorName);
                                _dBContext.AddParameters("ItemCode", invVendor.ItemCode);
                                _dBContext.AddParameters("ItemDesc", invVendor.ItemDescription);
                                _dBContext.AddParameters("WarrantyDays", invVendor.WarrantyDays);
                                _dBContext.AddParameters("Price", invVendor.Price);
                                _dBContext.AddParameters("Preferred", invVendor.Preferred);
                                _dBContext.AddParameters("DiscPerc", invVendor.DiscountPercentage);
                                _dBContext.AddParameters("LandedCostFactor", invVendor.LandedCostFactor);
                                _dBContext.AddParameters("CurrencyCode", currencyCode ?? (object)DBNull.Value);
                                _dBContext.AddParameters("dteSessionDate", mSysVariables.dteSessionDate);

                                // The procedure's first returned string is the per-row status. The
                                // code below reads it either as an error message or as text of the
                                // form "label: n".
                                var execute = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                                if (execute.Contains("Error"))
                                {
                                    // count already includes the failing row, so the appended
                                    // number is its 1-based position among the rows sent. For
                                    // example, a failure on the third Stock row returns the error
                                    // text followed by 3.
                                    return execute + count;
                                }
                                else if (execute.Substring(execute.IndexOf(":") + 2) == "1")
                                {
                                    // The text after the first colon and the following space is
                                    // compared with "1". For example, "Success: 1" yields "1" and
                                    // increments resultupdated, while "Success: 0" increments
                                    // result.
                                    resultupdated += 1;
                                }
                                else
                                {
                                    result += 1;
                                }
                                _dBContext.Save();
                            }
                        }
                    }
                
                    // Runs once after all rows, with no parameters, still inside the same
                    // transaction, so it commits or rolls back together with the row imports.
                    _dBContext.ProcedureName = "ImportInvVendor2";
                    _dBContext.CreateParameters();
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    transaction.Complete();

                    // Example: three rows answering "Success: 0", "Success: 1" and "Success: 0"
                    // produce "Success: 2, 1".
                    return "Success: " + result + ", " + resultupdated;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Imports one vendor item directly through the repositories, converting its price to local
        /// currency and linking it to a dated tblInvVendPriceListsByDate row. selectedDates must be
        /// non-null, because its StartDate and FinishDate are read on both paths.
        /// </summary>
        public string ImportInvVendor(InvVendorEntity invVendor, string currencyCode, DateTime dteSessionDate, bool isUpdatePreferred, VendDatesImportExportEntity selectedDates)
        {

            // Both a part number and a vendor name are required. A null invVendor is also caught
            // here, through the null-conditional access.
            if (string.IsNullOrWhiteSpace(invVendor?.PartNumber) || string.IsNullOrWhiteSpace(invVendor?.VendorName))
            {
                return "Invalid Input";
            }

            // A rate of 1 means the price is copied unchanged into the local price.
            decimal exRate = 1.0m;

            // With no currency code given, the vendor's own currency from tblVendor is used. If
            // the vendor has none, the rate stays at 1.
            if (string.IsNullOrWhiteSpace(currencyCode))
            {
                var vendorCurrency = _dBContext.Repository<tblVendor>().Table()
                    .Where(v => v.strVendName == invVendor.VendorName)
                    .Select(v => v.strCurrency)
                    .FirstOrDefault();

                if (!string.IsNullOrWhiteSpace(vendorCurrency))
                {
                    exRate = _dBContext.Repository<tblCurrencyExc>().Table()
                        .Where(c => c.strCurrency == vendorCurrency && c.dteDate <= dteSessionDate)
                        .OrderByDescending(c => c.dteDate)
                        .Select(c => c.decRate)
                        .FirstOrDefault();
                }
            }
            else
            {
                // Picks the most recent rate dated on or before the session date, so a rate
                // entered for a later date is ignored.
                exRate = _dBContext.Repository<tblCurrencyExc>().Table()
                    .Where(c => c.strCurrency == currencyCode && c.dteDate <= dteSessionDate)
                    .OrderByDescending(c => c.dteDate)
                    .Select(c => c.decRate)
                    .FirstOrDefault();
            }
            // FirstOrDefault yields 0 when no rate row matches, and a zero or negative rate would
            // wipe out the local price, so both fall back to 1.
            if (exRate <= 0)
            {
                exRate = 1.0m;
            }

            // Example: a price of 10.00 at a rate of 1.35 gives a local price of 13.50.
            decimal localPrice = invVendor.Price * exRate;
           
            // An existing row is identified by the pair of part number and vendor name.
            var vendItem = _dBContext.Repository<tblInvVend>().Table()
            .FirstOrDefault(iv => iv.strPartNumber == invVendor.PartNumber && iv.strVendName == invVendor.VendorName);

            string executeResult;
            // A missing PriceBasedID gets a fresh GUID. On the update path that new ID matches no
            // price list, so a new one is inserted below.
            Guid priceBasedId = invVendor.PriceBasedID ?? Guid.NewGuid();
            if (vendItem != null)
            {
                // The item code is taken from the part number, not from the incoming ItemCode. The
                // unit of an existing row is left untouched.
                vendItem.strItemCode = invVendor.PartNumber;
                vendItem.strItemDesc = invVendor.ItemDescription;
                vendItem.intWarrantyDays = invVendor.WarrantyDays;
                vendItem.decPrice = invVendor.Price;
                vendItem.bitPreferred = invVendor.Preferred;
                vendItem.decDiscPerc = invVendor.DiscountPercentage;
                vendItem.decLocalPrice = localPrice;
                vendItem.decLandedCostFactor = invVendor.LandedCostFactor;
                vendItem.uidPriceBasedID = priceBasedId;

                // A price list found for this ID and vendor is reused and reactivated with the new
                // dates. Otherwise a new one is created under the same ID.
                var pricelist = _dBContext.Repository<tblInvVendPriceListsByDate>()
                          .Table()
                          .FirstOrDefault(pl => pl.uidPriceBasedID == priceBasedId && pl.strVendName == invVendor.VendorName);

                if (pricelist != null)
                {
                    pricelist.dteStartDate = NormalizeToSmallDateTime(selectedDates.StartDate, false);
                    pricelist.dteFinishDate = NormalizeToSmallDateTime(selectedDates.FinishDate, true);
                    pricelist.bitInactive = false;
                    pricelist.UpdatedDate = DateTime.Now;
                    pricelist.UpdatedBy = Environment.UserName;
                    pricelist.dteRowUpdated = DateTime.Now;
                }
                else
                {
                    var newList = new tblInvVendPriceListsByDate
                    {
                        uidPriceBasedID = priceBasedId,
                        strVendName = invVendor.VendorName,
                        dteStartDate = NormalizeToSmallDateTime(selectedDates.StartDate, false),
                        dteFinishDate = NormalizeToSmallDateTime(selectedDates.FinishDate, true),
                        bitInactive = false,
                        CreatedDate = DateTime.Now,
                        CreatedBy = Environment.UserName,
                        dteRowUpdated = DateTime.Now
                    };
                    _dBContext.Repository<tblInvVendPriceListsByDate>().Insert(newList);
                }

                // "Success: 0" marks an update and "Success: 1" an insert, the same reply form
                // that the batch overload parses.
                executeResult = $"Success: 0" ;
            }
            else
            {
                // New rows always get a new price list ID, even when the input carries one.
                priceBasedId = Guid.NewGuid();

                var pricelist = new tblInvVendPriceListsByDate
                {
                    uidPriceBasedID = priceBasedId,
                    strVendName = invVendor.VendorName,
                    dteStartDate = NormalizeToSmallDateTime(selectedDates.StartDate, false),
                    dteFinishDate = NormalizeToSmallDateTime(selectedDates.FinishDate, true),
                    bitInactive = false,
                    CreatedDate = DateTime.Now,
                    CreatedBy = Environment.UserName,
                    dteRowUpdated = DateTime.Now
                };
                _dBContext.Repository<tblInvVendPriceListsByDate>().Insert(pricelist);
                // The price list is saved before the tblInvVend row that carries its
                // uidPriceBasedID is inserted.
                _dBContext.Save();
                // A missing unit defaults to "EA".
                var newInvVend = new tblInvVend
                {
                    strPartNumber = invVendor.PartNumber,
                    strVendName = invVendor.VendorName,
                    strItemCode = invVendor.PartNumber,
                    strItemDesc = invVendor.ItemDescription,
                    intWarrantyDays = invVendor.WarrantyDays,
                    decPrice = invVendor.Price,
                    bitPreferred = invVendor.Preferred,
                    decDiscPerc = invVendor.DiscountPercentage,
                    decLocalPrice = localPrice,
                    decLandedCostFactor = invVendor.LandedCostFactor,
                    uidPriceBasedID = priceBasedId,
                    strUnit = invVendor.Unit ?? "EA"
                };

                _dBContext.Repository<tblInvVend>().Insert(newInvVend);

                executeResult = "Success: 1";
            }

            // The Save inside this block runs before the distinct-vendor count, so that a row
            // inserted above is written first and included in the count.
            if (isUpdatePreferred)
            {
                // Only when the imported part has a single distinct vendor name is its row for
                // this vendor marked preferred.
                _dBContext.Save();
                if (_dBContext.Repository<tblInvVend>().Table().Where(iv => iv.strPartNumber == invVendor.PartNumber).Select(iv => iv.strVendName).Distinct().Count() == 1)
                {
                    // When the count is 1, the row fetched here is the one just updated or
                    // inserted for this part and vendor.
                    var itemToUpdate = _dBContext.Repository<tblInvVend>().Table().FirstOrDefault(iv => iv.strPartNumber == invVendor.PartNumber && iv.strVendName == invVendor.VendorName);
                    itemToUpdate.bitPreferred = true;

                }
            }

            // Writes any pending updates and inserts. No TransactionScope wraps this overload, so
            // each earlier Save has already been persisted on its own.
            _dBContext.Save();
            return executeResult;
        }

        /// <summary>
        /// Clamps a date to 1900-01-01 through 2079-06-06, the range of SQL Server smalldatetime.
        /// For example, 1850-03-01 becomes 1900-01-01, and a date in 2100 becomes 2079-06-06.
        /// </summary>
        private static DateTime NormalizeToSmallDateTime( DateTime? value, bool isFinishDate = false)
        {
            if (!value.HasValue)
            {
                // A missing start date becomes the earliest bound and a missing finish date
                // becomes the latest, giving an open-ended price list period.
                return isFinishDate ? new DateTime(2079, 6, 6) : new DateTime(1900, 1, 1);
            }
            if (value.Value < new DateTime(1900, 1, 1))
            {
                return new DateTime(1900, 1, 1);
            }
            if (value.Value > new DateTime(2079, 6, 6))
            {
                return new DateTime(2079, 6, 6);
            }
            return value.Value;
        }
        /// <summary>
        /// Sends the part numbers as one PartNumberList string to GetInvData. Wrapping the result
        /// in an ObservableCollection enumerates it immediately, inside the try block.
        /// </summary>
        public IEnumerable<InvEntity> GeInvData(string partNumberList)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumberList", partNumberList);
                var execute = _dBContext.ExecWithStoreProcedure<InvEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return new System.Collections.ObjectModel.ObservableCollection<InvEntity>(execute);
            }
            catch (Exception ex) { throw ex; }
        }
        /// <summary>
        /// Saves which source field feeds each tblInvVendMapping column, keyed by textNumber. ss
        /// must hold an entry for each of the eleven labels used below, and each column receives
        /// the SelectedField of the first entry with that label.
        /// </summary>
        public string AddUpdateMapping(string textNumber, IEnumerable<VendorMappingEntity> ss, bool btnMappingExists)
        {
            try
            {
                using (var transaction = new TransactionScope())
                {
                    // With btnMappingExists true, an existing mapping under this key must be
                    // present, because the loaded object is assigned to directly afterwards.
                    var VendInvMapping = btnMappingExists ? _dBContext.Repository<tblInvVendMapping>().Table().Where(
                        i => i.strVendorName == textNumber).FirstOrDefault() : new tblInvVendMapping();
                    
                    // A label missing from ss makes FirstOrDefault return null, and reading
                    // SelectedField then throws before anything is saved.
                    VendInvMapping.strPartNumber = ss.Where(i => i.LabelText == "PartNumber").FirstOrDefault().SelectedField;
                    VendInvMapping.strVendName = ss.Where(i => i.LabelText == "VendorName").FirstOrDefault().SelectedField;
                    VendInvMapping.strItemCode = ss.Where(i => i.LabelText == "ItemCode").FirstOrDefault().SelectedField;
                    VendInvMapping.strItemDesc = ss.Where(i => i.LabelText == "ItemDescription").FirstOrDefault().SelectedField;
                    VendInvMapping.intWarrantyDays = ss.Where(i => i.LabelText == "WarrantyDays").FirstOrDefault().SelectedField;
                    VendInvMapping.decPrice = ss.Where(i => i.LabelText == "Price").FirstOrDefault().SelectedField;
                    VendInvMapping.decLocalPrice = ss.Where(i => i.LabelText == "Local").FirstOrDefault().SelectedField; 
                    VendInvMapping.decDiscPerc = ss.Where(i => i.LabelText == "DiscountPercentage").FirstOrDefault().SelectedField;
                    VendInvMapping.decLandedCostFactor = ss.Where(i => i.LabelText == "LandedCostFactor").FirstOrDefault().SelectedField;
                    VendInvMapping.bitPreferred = ss.Where(i => i.LabelText == "Preferred").FirstOrDefault().SelectedField;
                    VendInvMapping.strUnit = ss.Where(i => i.LabelText == "Unit").FirstOrDefault().SelectedField;

                    // The key column is set only on insert. An update keeps the key the row was
                    // loaded with.
                    if (!btnMappingExists)
                    {
                        VendInvMapping.strVendorName = textNumber;
                        _dBContext.Repository<tblInvVendMapping>().Insert(VendInvMapping);
                    }
                    else
                    {
                        _dBContext.Repository<tblInvVendMapping>().Update(VendInvMapping);
                    }
                    _dBContext.Save();
                    transaction.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Only vendor names are projected. ToList runs the query inside the try block.
        /// </summary>
        public IEnumerable<VendorEntity> GetAllVendorList()
        {
            try
            {
                var VendInvMapping = _dBContext.Repository<tblVendor>().Table()
                                  .Select(vendor => new VendorEntity
                                  {
                                      VendorName = vendor.strVendName
                                  });
                return VendInvMapping.ToList();
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Runs GetDatesVendPriceList under a ReadUncommitted transaction scope, so rows written by
        /// transactions that have not yet committed can appear in the result.
        /// </summary>
        public IEnumerable<VendDatesImportExportEntity> GetDatesbyVendors(string vendorName)
        {
            try
            {
                using (var scope = new TransactionScope(
                       TransactionScopeOption.Required,
                       new TransactionOptions()
                       {
                           IsolationLevel = IsolationLevel.ReadUncommitted
                       }))
                {
                    _dBContext.ProcedureName = "GetDatesVendPriceList";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("vendorName", vendorName);
                    // Complete is called before the procedure executes. The scope is disposed when
                    // the method returns.
                    scope.Complete();
                    return _dBContext.ExecWithStoreProcedure<VendDatesImportExportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                }
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The procedure is keyed only by SelectedDate.PriceBasedID, so SelectedDate must be
        /// non-null.
        /// </summary>
        public IEnumerable<VendPromoPriceEntity> GetPromoPriceBydate(VendDatesImportExportEntity SelectedDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetVendPromoPriceByDate";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("uidPriceBasedID", SelectedDate.PriceBasedID);
                var execute = _dBContext.ExecWithStoreProcedure<VendPromoPriceEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                return execute;
            }
            catch (Exception ex) { throw ex; }
        }

        public IEnumerable<VendPromoPriceEntity> GetPromoPriceByVendor(string VendorName)
        {
            try
            {
                // A null vendor name is sent to GetVendPromoPriceByVendor as an empty string.
                if (VendorName == null)
                {
                    VendorName = "";
                }

                _dBContext.ProcedureName = "GetVendPromoPriceByVendor";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("vendorName", VendorName);
                var execute = _dBContext.ExecWithStoreProcedure<VendPromoPriceEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                return execute;
            }
            catch (Exception ex) { throw ex; }
        }
    }
}
