/*
 * Posts opening balances for customers, vendors and inventory items through stored procedures, and
 * reads the terms, customer, vendor, location, bin and stock data that opening-balance entry
 * needs. Every call goes through the shared _dBContext inherited from BaseService. A method sets
 * ProcedureName, calls CreateParameters, adds its parameters and then executes, so these steps
 * must run in that order and must not interleave with another call on the same context. Each
 * posting method wraps all its rows in one TransactionScope and calls Complete only after every
 * row succeeds, so an early return or an exception leaves the whole batch uncommitted. Inventory
 * posting runs in three stages: bin updates first, then per-location InvExt updates computed from
 * before and after reads, then per-part tblInv updates.
 */
using Palladium.Common.Helpers;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.BusinessService.HelperService;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;
using Palladium.Common;
using Palladium.Model.DBContext;
using TransactionOptions = System.Transactions.TransactionOptions;
using IsolationLevel = System.Transactions.IsolationLevel;


namespace Palladium.BusinessService.ControlPanel
{
    /// <summary>
    /// Most lookups here return the first row of a stored procedure result, so a missing row yields
    /// null for reference types and 0 for numeric ones.
    /// </summary>
    public class OpeningBalancesService : BaseService
    {
        public OpeningBalancesService() : base(false)
        {
        }

        /// <summary>
        /// Projects every tblTerm row into a TermEntity that carries the term's net-due,
        /// settlement-discount and calculation settings, with no filter applied.
        /// </summary>
        public IEnumerable<TermEntity> GetTermInfo()
        {
            try
            {
                // The projection is returned without being enumerated, so the query runs only when
                // the caller iterates it.
                return _dBContext
                    .Repository<tblTerm>().Table()
                    .Select(terms => new TermEntity
                    {
                        Term = terms.strTerm,
                        NetDue = terms.intNetDue,
                        NetCalcBy = terms.intNetCalcBy,
                        SettleDisc = terms.decSettleDisc,
                        SettleDays = terms.intSettleDays,
                        SettleCalcBy = terms.intSettleCalcBy,
                        StatCalculated = terms.intStatCalculated,
                        TermType = terms.intTermType,
                        CalCalcBy = terms.intCalCalcBy
                    });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Lists every customer with name, term, department and currency; a null department becomes
        /// 0, so callers get a number.
        /// </summary>
        public IEnumerable<CustomerEntity> GetCustomerInfo()
        {
            try
            {
                return _dBContext
                    .Repository<tblCustomer>().Table()
                    .Select(currencyExc => new CustomerEntity
                    {

                        CustomerName = currencyExc.strCustName,
                        Term = currencyExc.strTerm,
                        Department = currencyExc.intDept == null ? 0 : currencyExc.intDept,
                        Currency = currencyExc.strCurrency
                    });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Posts one opening-balance document per customer row by calling the
        /// OpeningBalanceCustomers procedure once per row, all inside one transaction. Each row's
        /// InvPDocID is sent as UserPINumber, and no PI number is generated on this path. Returns
        /// the last row's procedure message, or an empty string for an empty list. The first
        /// message containing "error" stops the run.
        /// </summary>
        public string OpeningBalanceCustomers(List<OpeningBalanceEntity> openingBalanceCustomers)
        {
            using (TransactionScope transactionScope = new TransactionScope())
            {
                try
                {
                    // Holds the message from the most recent row; only the last message is
                    // returned on success.
                    string result = string.Empty;
                    int i = 0;
                    foreach (OpeningBalanceEntity openingBalanceCustomer in openingBalanceCustomers)
                    {
                        // The procedure name and parameter list are rebuilt for every row because
                        // the shared context keeps them between calls.
                        _dBContext.ProcedureName = "OpeningBalanceCustomers";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("UserPINumber", openingBalanceCustomer.InvPDocID);
                        _dBContext.AddParameters("SystemDate", openingBalanceCustomer.SystemDate);
                        _dBContext.AddParameters("JournalDate", openingBalanceCustomer.JournalDate);
                        _dBContext.AddParameters("UserName", openingBalanceCustomer.UserName);
                        _dBContext.AddParameters("CustName", openingBalanceCustomer.Name);
                        _dBContext.AddParameters("CustInvNo", openingBalanceCustomer.InvNo);
                        _dBContext.AddParameters("Amount", openingBalanceCustomer.Amount);
                        _dBContext.AddParameters("Currency", openingBalanceCustomer.Currency);
                        _dBContext.AddParameters("IsForeign", openingBalanceCustomer.IsForeign);
                        _dBContext.AddParameters("AmountF", openingBalanceCustomer.AmountF);
                        _dBContext.AddParameters("Term", openingBalanceCustomer.Term);
                        _dBContext.AddParameters("Dept", openingBalanceCustomer.Dept);
                        _dBContext.AddParameters("FormattedValue", openingBalanceCustomer.AmountFormatted);
                        _dBContext.AddParameters("DeliveryCostFormatted", openingBalanceCustomer.DeliveryCostFormatted);
                        _dBContext.AddParameters("TransType", openingBalanceCustomer.TransType);
                        _dBContext.AddParameters("Disc", openingBalanceCustomer.DiscAvail);
                        _dBContext.AddParameters("DiscF", openingBalanceCustomer.DiscAvailF);
                        _dBContext.AddParameters("DiscExpires", openingBalanceCustomer.DiscExpires);
                        _dBContext.AddParameters("DueDate", openingBalanceCustomer.DueDate);
                        _dBContext.AddParameters("TransTypeDT", openingBalanceCustomer.TransTypeDT);
                        _dBContext.AddParameters("CurrentYrStarts", openingBalanceCustomer.CurrentYearBegan);
                        // The procedure reports failure through its returned text rather than
                        // through an exception, so the first returned string is inspected below.
                        result = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                        i++;
                        // ToLower makes the match case-insensitive, so "Error" or "ERROR" anywhere
                        // in the message also counts.
                        if (result.ToLower().Contains("error"))
                        {
                            // Disposing the scope without Complete leaves every row posted so far
                            // uncommitted. The caller receives the procedure message with the
                            // failing row's invoice number appended directly after it.
                            transactionScope.Dispose();
                            return result + openingBalanceCustomer.InvNo;
                        }
                    }
                    // This line is reached only when no row reported an error, so the whole batch
                    // commits together.
                    transactionScope.Complete();
                    return result;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }
        /// <summary>
        /// Works the same way as GetCustomerInfo but reads tblVendor: name, term, department (null
        /// becomes 0) and currency.
        /// </summary>
        public IEnumerable<VendorEntity> GetVendorInfo()
        {
            try
            {
                return _dBContext
                    .Repository<tblVendor>().Table()
                    .Select(currencyExc => new VendorEntity
                    {

                        VendorName = currencyExc.strVendName,
                        Term = currencyExc.strTerm,
                        Department = currencyExc.intDept == null ? 0 : currencyExc.intDept,
                        Currency = currencyExc.strCurrency
                    });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Gives each vendor invoice the next PI number and posts it. When a number is already
        /// taken, the rows not yet posted are renumbered and posted again.
        /// </summary>
        public string OpeningBalanceVendors(List<OpeningBalanceEntity> openingBalanceVendors)
        {
            // One scope covers every posting attempt, retries included, plus the final
            // LastPINumberUpdate, so the stored counter and the posted rows commit together or not
            // at all.
            using (TransactionScope transactionScope = new TransactionScope())
            {
                try
                {
                    // Every row in the batch is sent the same payment type: the name of the first
                    // tender type flagged bitAccount.
                    var tender = _dBContext.Repository<tblTenderType>().Table().Where(t => t.bitAccount == true).FirstOrDefault();
                    string paymentTypeValue = tender.strName;

                    // Numbering starts from the highest lngPINumber in tblLastID. Each row
                    // increments the counter before using it, so the first row gets that maximum
                    // plus one.
                    long lastIndex = _dBContext.Repository<tblLastID>().Table().Max(l => l.lngPINumber);

                    bool retry;
                    string result;
                    // Counts rows that posted successfully. After a retry, Skip(posted) resumes at
                    // the row that failed instead of reposting the earlier ones.
                    int posted = 0;
                    do
                    {
                        retry = false;
                        result = string.Empty;

                        // lastIndex is not reset on a retry, so the row that hit the conflict is
                        // given the next number. Example: the maximum is 41, row 0 posts as 42,
                        // row 1 fails on 43, and the retry posts row 1 as 44.
                        foreach (OpeningBalanceEntity openingBalanceVendor in openingBalanceVendors.Skip(posted))
                        {
                            lastIndex++;
                            string NextNumberValue = "";
                            string Zeros = "";

                            //Generate Next PI Number
                            for (int k = 9 - lastIndex.ToString().Length; k > 0; k--)
                            {
                                // Pads the counter to nine digits. For lastIndex 42, which has two
                                // digits, seven zeros are added; a counter with nine or more
                                // digits gets no zeros.
                                Zeros += "0";
                            }
                            // When a row has an InvPDocID, it goes between the prefix and the
                            // padded counter: "AB" and 42 give "PI-AB-0000000042", while no
                            // InvPDocID gives "PI-0000000042".
                            if (!string.IsNullOrEmpty(openingBalanceVendor.InvPDocID))
                            {
                                Zeros = openingBalanceVendor.InvPDocID + "-" + Zeros;
                            }
                            NextNumberValue = "PI-" + Zeros + lastIndex.ToString();
                            try
                            {
                                _dBContext.ProcedureName = "OpeningBalanceVendors";
                                _dBContext.CreateParameters();
                                _dBContext.AddParameters("NextPINumber", NextNumberValue);
                                // The generated number travels in NextPINumber, so UserPINumber is
                                // sent as a database null for vendors.
                                _dBContext.AddParameters("UserPINumber", DBNull.Value);
                                _dBContext.AddParameters("SystemDate", openingBalanceVendor.SystemDate);
                                _dBContext.AddParameters("JournalDate", openingBalanceVendor.JournalDate);
                                _dBContext.AddParameters("UserName", openingBalanceVendor.UserName);
                                _dBContext.AddParameters("VendName", openingBalanceVendor.Name);
                                _dBContext.AddParameters("VendInvNo", openingBalanceVendor.InvNo);
                                _dBContext.AddParameters("Amount", openingBalanceVendor.Amount);
                                _dBContext.AddParameters("Currency", openingBalanceVendor.Currency);
                                _dBContext.AddParameters("IsForeign", openingBalanceVendor.IsForeign);
                                _dBContext.AddParameters("AmountF", openingBalanceVendor.AmountF);
                                _dBContext.AddParameters("Term", openingBalanceVendor.Term);
                                // A department of 0 is sent as a database null rather than as 0.
                                _dBContext.AddParameters("Dept", openingBalanceVendor.Dept == 0 ? DBNull.Value: (object)openingBalanceVendor.Dept);
                                _dBContext.AddParameters("FormattedValue", openingBalanceVendor.AmountFormatted);
                                _dBContext.AddParameters("TransType", openingBalanceVendor.TransType);
                                _dBContext.AddParameters("Disc", openingBalanceVendor.DiscAvail);
                                _dBContext.AddParameters("DiscF", openingBalanceVendor.DiscAvailF);
                                _dBContext.AddParameters("DiscExpires", openingBalanceVendor.DiscExpires);
                                _dBContext.AddParameters("DueDate", openingBalanceVendor.DueDate);
                                _dBContext.AddParameters("TransTypeDT", openingBalanceVendor.TransTypeDT);
                                _dBContext.AddParameters("CurrentYrStarts", openingBalanceVendor.CurrentYearBegan);
                                _dBContext.AddParameters("PaymentType", paymentTypeValue);

                                result = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                                // posted is incremented only after both the procedure and Save
                                // return, so a row that throws is retried rather than skipped.
                                _dBContext.Save();
                                posted++;
                            }
                            catch (SqlException ex) when (ex.Number == 2601)
                            {
                                // An SqlException numbered 2601 ends the method at once with a
                                // message naming the vendor invoice. The scope is left without
                                // Complete, LastPINumberUpdate is not run, and the retry loop is
                                // not re-entered.
                                result = "Vendor invoice number already exists: " + openingBalanceVendor.InvNo;
                                return result;
                            }
                            catch (SqlException ex) when (ex.Number == 2627)
                            {
                                // An SqlException numbered 2627 abandons the current pass. The do
                                // loop then restarts from the first unposted row with the next
                                // counter value.
                                retry = true;
                                break;
                            }
                            catch (Exception)
                            {
                                throw;
                            }
                        }
                    } while (retry);

                    //Last PI Number Update
                    _dBContext.ProcedureName = "LastPINumberUpdate";
                    _dBContext.CreateParameters();
                    // Stores the last number handed out, including numbers skipped by retries, so
                    // the next batch starts after it. With an empty list, lastIndex is still the
                    // value read at the start.
                    _dBContext.AddParameters("LastPINumber", lastIndex);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    // Returns the message from the last row posted, or an empty string when the
                    // list was empty.
                    transactionScope.Complete();
                    return result;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        #region Inventory

        /// <summary>
        /// Applies edited opening quantities and values per part, location and bin, then brings the
        /// location-level InvExt rows and part-level tblInv rows into line. When isZRAImportItem is
        /// true, each row's AdjQty and AdjVal are added to the current opening figures instead of
        /// replacing them. Any failure throws and leaves the transaction uncommitted; on success
        /// the method returns "Success".
        /// </summary>
        public string OpeningBalanceInventory(List<OpeningBalanceInvEntity> openingBalanceInvList, bool isZRAImportItem = false)
        {
            using (TransactionScope transactionScope = new TransactionScope())
            {
                try
                {
                    string result = string.Empty;
                    long BinId = 0;
                    decimal lngOnHInvBin;
                    lngOnHInvBin = 0;
                    decimal lngOnHInvStock;
                    lngOnHInvStock = 0;
                    foreach (OpeningBalanceInvEntity openingBalanceInv in openingBalanceInvList)
                    {
                        // Resolves the row's bin code at its location to a bin id; FirstOrDefault
                        // gives 0 when no bin matches.
                        BinId = GetIngIDInvLocBin(openingBalanceInv.Location, openingBalanceInv.BinCode);
                        #region -- get Inventory DisAvail Stock, AvgCost data from InvExtBin --
                        // Reads the current opening quantity and value for this part, location and
                        // bin. These figures are the base that the edited values are compared
                        // against.
                        List<InvExtEntity> openingInvInfoList = GetOpeningBalanceInvInfoData(openingBalanceInv.Location, openingBalanceInv.PartNumber, BinId).ToList();

                        // A part with no such stock record is rejected. This also guarantees that
                        // lngOnHInvBin and lngOnHInvStock come from this row rather than being
                        // carried over from the previous one.
                        if (openingInvInfoList == null || openingInvInfoList.Count <= 0)
                        {
                            throw new InvalidUserOperationException(string.Format(ExceptionMessage.OpeningBalForNonStockNotAllowed, openingBalanceInv.PartNumber));
                        }

                        // When several records come back, the last one supplies the base figures.
                        // In import mode, every record's quantity and value are added to the row.
                        foreach (InvExtEntity openingBalInvInfo in openingInvInfoList)
                        {
                            lngOnHInvBin = openingBalInvInfo.OpenQty;//original invExtBin qty
                            lngOnHInvStock = openingBalInvInfo.OpenValue;//original invExtBin Value
                            // Import example: a current OpenQty of 10 and an imported AdjQty of 5
                            // make AdjQty 15, so the difference computed below is 5.
                            if (isZRAImportItem == true) //mean this is a ZRA edited opening
                            {
                                openingBalanceInv.AdjQty = openingBalanceInv.AdjQty + lngOnHInvBin;
                                openingBalanceInv.AdjVal = openingBalanceInv.AdjVal + openingBalInvInfo.OpenValue;
                            }
                        }
                        #endregion

                        // Outside import mode, AdjQty is already the new absolute quantity: a
                        // current 10 and an edited 15 also give a difference of 5, which is passed
                        // as SQOnH.
                        var lngOnHInvUpdateBin = openingBalanceInv.AdjQty - lngOnHInvBin;//diff in edited qty and original qty
                        var lngOnHInvStockUpdate = openingBalanceInv.AdjVal - lngOnHInvStock;//diff in edited val and original val
                        #region -- Update Inventory InvExtBin & InvExt --
                        // Sends the on-hand difference together with the new absolute opening
                        // quantity and value. The comparison is exact, so any reply other than
                        // "Success", including a longer text that merely contains it, aborts the
                        // whole batch.
                        if (UpdateInvExtBinOpeningBalance(openingBalanceInv.Location, openingBalanceInv.PartNumber, BinId, lngOnHInvUpdateBin, openingBalanceInv.AdjQty, openingBalanceInv.AdjVal) != "Success")
                            throw new InvalidUserOperationException(string.Format("Inventory item: "+ openingBalanceInv.PartNumber + " was not found default bin for opening balance corrections."));
                        #endregion

                    }
                    #region -- Update Tables --
                    //Update invents= lit not bins
                    var openingBalUpdateInvList = (from x in openingBalanceInvList
                                                   group x by
                                                                new
                                                                {
                                                                    // Collapses the input to one entry per part and
                                                                    // location, so rows for several bins of the same
                                                                    // part and location update InvExt only once.
                                                                    x.PartNumber,
                                                                    x.Location
                                                                } into g
                                                   select new
                                                   {
                                                       g.Key.PartNumber,
                                                       g.Key.Location
                                                   }).ToList();


                    // For each part and location, the new figures come from the bins just updated
                    // and the old ones from the existing InvExt data. Their difference is the
                    // adjustment written to InvExt.
                    foreach (var updateInvList in openingBalUpdateInvList)
                    {
                        List<SqlParameter> parametersNew = new List<SqlParameter>
                            {
                                new SqlParameter { ParameterName = "PartNumber", Value = updateInvList.PartNumber },
                                new SqlParameter { ParameterName =  "LocName", Value = updateInvList.Location }
                            };
                        // Both reads go through ADONetOperations with the connection string rather
                        // than through _dBContext, and each keeps only the first row returned.
                        var mainDataNew = ADONetOperations.ConvertToList<InvExtEntity>(
                                   ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString,
                                   "GetNewOpeningBalanceInvExtBinData", parametersNew)).FirstOrDefault();

                        List<SqlParameter> parameters = new List<SqlParameter>
                            {
                                new SqlParameter { ParameterName = "PartNumber", Value = updateInvList.PartNumber },
                                new SqlParameter { ParameterName =  "LocName", Value = updateInvList.Location }
                            };
                        var mainData = ADONetOperations.ConvertToList<InvExtEntity>(
                                   ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString,
                                   "GetOpeningBalanceInvInfoExtData", parameters)).FirstOrDefault();


                        // When no existing InvExt row is returned, the part and location are
                        // skipped without error.
                        if (mainData != null)
                        {
                            // Example: the bins now total an OpenQty of 15 against an InvExt
                            // OpenQty of 10, so AdjQty is 5 and SQOpQty is set to 15.
                            decimal adjQty = mainDataNew.OpenQty - mainData.OpenQty;
                            decimal adjVal = mainDataNew.OpenValue - mainData.OpenValue;

                            _dBContext.ProcedureName = "UpdateTblInvExtDataOpening";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("PartNumber", updateInvList.PartNumber);
                            _dBContext.AddParameters("Location", updateInvList.Location);
                            _dBContext.AddParameters("AdjVal", adjVal);
                            _dBContext.AddParameters("AdjQty", adjQty);
                            _dBContext.AddParameters("SQOpQty", mainDataNew.OpenQty);
                            _dBContext.AddParameters("SQOpVal", mainDataNew.OpenValue);
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            _dBContext.Save();
                        }
                    }

                    //Update Inventory data from InvExt data after Updating the InvBins 
                    //Sum main bins into tblInv using InvExt
                    var openingBalUpdateInvListDistinct = (from x in openingBalUpdateInvList
                                                           group x by x.PartNumber into g
                                                           select new
                                                           {
                                                               PartNumber = g.Key
                                                           }).ToList();

                    // A second grouping, by part number alone, runs UpdateTblInvFromTblInvExt once
                    // per part, after every location of that part has been updated.
                    foreach (var updateInvList in openingBalUpdateInvListDistinct)
                    {
                        _dBContext.ProcedureName = "UpdateTblInvFromTblInvExt";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("PartNumber", updateInvList.PartNumber);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }

                   
                    #endregion

                    // Commits the bin, InvExt and tblInv updates together, and only after all the
                    // loops finish.
                    transactionScope.Complete();
                    return "Success";
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Returns the opening-balance rows for a part at a location and bin, read through
        /// ADONetOperations and converted to InvExtEntity objects.
        /// </summary>
        public IEnumerable<InvExtEntity> GetInvInfo(string PartNumber, string LocName, long BinId)
        {
            try
            {
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter { ParameterName = "PartNumber", Value = PartNumber });
                parameters.Add(new SqlParameter { ParameterName = "LocName", Value = LocName });
                parameters.Add(new SqlParameter { ParameterName = "BinID", Value = BinId });

                var mainData = ADONetOperations.ConvertToList<InvExtEntity>(
                           ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString,
                           "GetOpeningBalanceInvBinExtInfoExtData", parameters));

                return mainData.ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the first location name the procedure gives for a part, or null when it returns
        /// none.
        /// </summary>
        public string GetDefaultLocName(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetDefaultLocNameFromPartNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Maps a location name and bin code to the bin's numeric id, or 0 when no row comes back;
        /// OpeningBalanceInventory uses it before reading stock.
        /// </summary>
        public long GetIngIDInvLocBin(string strLocationName, string strOldBinCode)
        {
            _dBContext.ProcedureName = "GetIngIDInvLocBin";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("LocationName", strLocationName);
            _dBContext.AddParameters("BinCode", strOldBinCode);
            return _dBContext.ExecWithStoreProcedure<long>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        /// <summary>
        /// Returns the count the procedure reports for a part at a location and bin, or 0 when no
        /// row is returned.
        /// </summary>
        public int GetInvExtBinCount(string strLocationName, string strPartNumber, long binId)
        {
            _dBContext.ProcedureName = "GetInvExtBinCount";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("PartNo", strPartNumber);
            _dBContext.AddParameters("LocationName", strLocationName);
            _dBContext.AddParameters("lngBinID", binId);
            return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        /// <summary>
        /// Supplies the per-bin base OpenQty and OpenValue that OpeningBalanceInventory compares
        /// edited figures against.
        /// </summary>
        public IEnumerable<InvExtEntity> GetOpeningBalanceInvInfoData(string strLocationName, string strPartNumber, long binId)
        {
            _dBContext.ProcedureName = "GetOpeningBalanceInvInfoData";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("PartNo", strPartNumber);
            _dBContext.AddParameters("LocationName", strLocationName);
            _dBContext.AddParameters("lngBinID", binId);
            IEnumerable<InvExtEntity> dd = _dBContext.ExecWithStoreProcedure<InvExtEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            // Save runs before the rows are handed back; OpeningBalanceInventory materialises them
            // with ToList.
            _dBContext.Save();
            return dd;

        }

        /// <summary>
        /// Works like GetOpeningBalanceInvInfoData but sends no bin id, so the procedure selects by
        /// part and location only.
        /// </summary>
        public IEnumerable<InvExtEntity> GetInvExtBinDataBasedOnBins(string strLocationName, string strPartNumber)
        {
            _dBContext.ProcedureName = "GetInvExtBinDataBasedOnBins";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("PartNo", strPartNumber);
            _dBContext.AddParameters("LocationName", strLocationName);
            IEnumerable<InvExtEntity> dd = _dBContext.ExecWithStoreProcedure<InvExtEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();
            return dd;

        }

        /// <summary>
        /// Writes one bin's opening figures. As OpeningBalanceInventory calls it, SQOnH is the
        /// on-hand change and SQOpQty and SQOpVal are the new opening quantity and value. A reply
        /// containing "Success" is returned unchanged; anything else becomes "ERROR".
        /// </summary>
        public string UpdateInvExtBinOpeningBalance(string strLocationName, string strPartNumber, long binId, decimal SQOnH, decimal SQOpQty, decimal SQOpVal)
        {
            try
            {
                string result = string.Empty;
                _dBContext.ProcedureName = "UpdateInvExtBinOpeningBalance";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", strPartNumber);
                _dBContext.AddParameters("Location", strLocationName);
                _dBContext.AddParameters("SQOnH", SQOnH);
                _dBContext.AddParameters("SQOpQty", SQOpQty);
                _dBContext.AddParameters("SQOpVal", SQOpVal);
                _dBContext.AddParameters("lngBinID", binId);
                result = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                _dBContext.Save();
                if (result.Contains("Success"))
 			    {
                    return result;
                }
                else return "ERROR";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Uses the same reply handling as UpdateInvExtBinOpeningBalance, but also sends SQAvail
        /// and takes the part number as its last argument.
        /// </summary>
        public string UpdateInvExtBinOpeningBalanceBasedOnBin(string strLocationName, decimal SQAvail, long binId, decimal SQOnH, decimal SQOpQty, decimal SQOpVal, string SQPartNo)
        {
            try
            {
                string result = string.Empty;
                _dBContext.ProcedureName = "UpdateInvExtBinOpeningBalanceBasedOnBin";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQAvail", SQAvail);
                _dBContext.AddParameters("Location", strLocationName);
                _dBContext.AddParameters("SQPartNo", SQPartNo);
                _dBContext.AddParameters("SQOnH", SQOnH);
                _dBContext.AddParameters("SQOpQty", SQOpQty);
                _dBContext.AddParameters("SQOpVal", SQOpVal);
                _dBContext.AddParameters("lngBinID", binId);
                result = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                _dBContext.Save();
                if (result.Contains("Success"))
                {
                    return result;
                }
                else return "ERROR";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the first matching customer record, or null when the name matches nothing.
        /// </summary>
        public CustomerEntity GetCustomerDataBasedOnCustomername(string customerName)
        {
            try
            {
                _dBContext.ProcedureName = "GetCustomerDataBasedOnCustomername";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerName", customerName);
                return _dBContext.ExecWithStoreProcedure<CustomerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Looks up one term by name, for either a customer or a vendor, and returns null when it
        /// is not found.
        /// </summary>
        public TermEntity GetCustomerVendorTerm(string term)
        {
            try
            {
                _dBContext.ProcedureName = "GetCustomerVendorTerm";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Term", term);
                return _dBContext.ExecWithStoreProcedure<TermEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }      

        /// <summary>
        /// Vendor counterpart of GetCustomerDataBasedOnCustomername; returns null when the name
        /// matches nothing.
        /// </summary>
        public VendorEntity GetVendorDataBasedOnVendorname(string vendorName)
        {
            try
            {
                _dBContext.ProcedureName = "GetVendorDataBasedOnVendorname";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("VendorName", vendorName);
                return _dBContext.ExecWithStoreProcedure<VendorEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the first bin code the procedure gives for the part at the location, or null
        /// when it returns none.
        /// </summary>
        public string GetDefaultBinCodeFromLocationAndPartNumber(string partNumber, string location)
        {
            _dBContext.ProcedureName = "GetDefaultBinCodeFromLocationAndPartNumber";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("PartNumber", partNumber);
            _dBContext.AddParameters("Location", location);
            return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        #endregion
    }
}
