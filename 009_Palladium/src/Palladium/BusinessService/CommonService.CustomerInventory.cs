/*
 * Reads customer, company, owner, tax and inventory data for the service layer, either through
 * LINQ queries over repository tables or by calling named stored procedures. Every
 * stored-procedure method uses the same sequence on the shared _dBContext: set ProcedureName, call
 * CreateParameters, add each named parameter, then pass GetExecuteSqlCommand() and the parameter
 * array to ExecWithStoreProcedure. The procedure name and parameter list are held on that one
 * context object, so two such calls on the same instance must not overlap.
 * GetCustomerDetailsForMobileApps combines several of these lookups and other services into one
 * customer object. Every method except GetInventoryData catches any exception and throws it on to
 * its caller.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Palladium.Model;

namespace Palladium.BusinessService
{
    public partial class CommonService : BaseService
    {
        /// <summary>
        /// Returns the tax names stored for the customer in tblCustomerExWT, one per matching row.
        /// ToList runs the query inside the method, so a customer with no rows gets an empty list,
        /// not null. GetCustomerDetailsForMobileApps uses this to fill TaxWTExemptions.
        /// </summary>
        public IEnumerable<string> GetTaxNameWT(string customerName)
        {
            try
            {
                return _dBContext.Repository<tblCustomerExWT>()
                    .Table().Where(t => t.strCustName == customerName).Select(t => t.strTaxName).ToList();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Asks the GetOverDueAmountSales procedure for the customer's overdue amount as of
        /// sessionDate. FirstOrDefault yields 0 when the procedure returns no row, so callers
        /// cannot tell "no row" from a real zero balance.
        /// </summary>
        public decimal GetOverDueAmount(string customerName, DateTime sessionDate)
        {
            try
            {
                // The name is set first, and then a new parameter list is started. The parameter
                // names added after this must match the ones the procedure declares.
                _dBContext.ProcedureName = "GetOverDueAmountSales";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerName", customerName);
                _dBContext.AddParameters("SessionDate", sessionDate);
                // ToArray() turns the parameter list built above into the array this call takes.
                return _dBContext.ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(), (_dBContext.Parameters.ToArray())).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Maps the customer row with this exact name onto a CustomerEntity that holds only
        /// address, phone, email, tender, delivery and VAT fields. Returns null when no customer
        /// has that name. If several rows match, FirstOrDefault takes whichever one the store
        /// returns first, because the query has no ordering.
        /// </summary>
        public Palladium.Entities.CustomerEntity GetCustomerAccountInfo(string customerName)
        {
            try
            {
                return _dBContext.Repository<tblCustomer>()
                                                        .Table().Where(n => n.strCustName == customerName)
                                                        .Select(accountInfo => new Palladium.Entities.CustomerEntity()
                                                        {
                                                            CustomerName = accountInfo.strCustName,
                                                            Description = accountInfo.strCustDesc,
                                                            Street1 = accountInfo.strStreet1,
                                                            Street2 = accountInfo.strStreet2,
                                                            Suburb = accountInfo.strSuburb,
                                                            City = accountInfo.strCity,
                                                            Province = accountInfo.strProvince,
                                                            Postal = accountInfo.strPostal,
                                                            Country = accountInfo.strCountry,
                                                            TenderType = accountInfo.strTenderType,
                                                            DelMethodCode = accountInfo.strDelMethodCode,
                                                            Phone = accountInfo.strPhone,
                                                            Email = accountInfo.strEmail,
                                                            VAT = accountInfo.strVAT
                                                        })
                                                        .FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Reads the company name and address from tblCompany with no filter, so it depends on that
        /// table having a single row. If there are several, the first one returned is used; if
        /// there are none, the result is null.
        /// </summary>
        public Palladium.Entities.CompanyEntity GetCompanyInfo()
        {
            try
            {
                return _dBContext.Repository<tblCompany>()
                                                        .Table()
                                                        .Select(companyInfo => new Palladium.Entities.CompanyEntity()
                                                        {
                                                            Name = companyInfo.strName,
                                                            Street1 = companyInfo.strStreet1,
                                                            Street2 = companyInfo.strStreet2,
                                                            City = companyInfo.strCity,
                                                            Province = companyInfo.strProvince,
                                                            Postal = companyInfo.strPostal,
                                                            Country = companyInfo.strCountry
                                                        })
                                                        .FirstOrDefault();                   

            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Runs the GetOwnerAccountInfo procedure and maps its first result row onto an
        /// OwnerEntity. Returns null when the procedure returns no rows.
        /// </summary>
        public Palladium.Entities.Workshop.OwnerEntity GetOwnerAccountInfo(string ownerName)
        {
            try
            {
                _dBContext.ProcedureName = "GetOwnerAccountInfo";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ownerName", ownerName);
                return _dBContext.ExecWithStoreProcedure<Palladium.Entities.Workshop.OwnerEntity>(_dBContext.GetExecuteSqlCommand(), (_dBContext.Parameters.ToArray())).FirstOrDefault();                
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Runs the CreateOwnerFromCustomer procedure for the named customer. It uses
        /// ExecuteWithStoreProcedure, the variant with no result, so the caller gets nothing back;
        /// only an exception shows that the call failed.
        /// </summary>
        public void CreateOwnerFromCustomer(string CustomerName)
        {
            try
            {
                _dBContext.ProcedureName = "CreateOwnerFromCustomer";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("custName", CustomerName);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), (_dBContext.Parameters.ToArray()));
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Maps one tblCustomer row onto a full CustomerEntity: contacts, address, credit control,
        /// tax, form names, matrix and workflow flags, and the eighteen custom fields. strCustDesc
        /// fills both Description and CustomerDesc. Returns null when no row matches the name.
        /// </summary>
        public Palladium.Entities.CustomerEntity GetCustomerDetails(string customerName)
        {
            try
            {
                return _dBContext.Repository<tblCustomer>()
                                                        .Table().Where(n => n.strCustName == customerName)
                                                        .Select(accountInfo => new Palladium.Entities.CustomerEntity()
                                                        {
                                                            CustomerName = accountInfo.strCustName,
                                                            Description = accountInfo.strCustDesc,
                                                            Contact = accountInfo.strContact,
                                                            Contact2 = accountInfo.strContact2,
                                                            Street1 = accountInfo.strStreet1,
                                                            Street2 = accountInfo.strStreet2,
                                                            Suburb = accountInfo.strSuburb,
                                                            City = accountInfo.strCity,
                                                            Province = accountInfo.strProvince,
                                                            Postal = accountInfo.strPostal,
                                                            Country = accountInfo.strCountry,
                                                            VAT = accountInfo.strVAT,
                                                            CK = accountInfo.strCK,
                                                            Website = accountInfo.strWebsite,
                                                            Phone = accountInfo.strPhone,
                                                            CellPhone = accountInfo.strCellPhone,
                                                            Fax = accountInfo.strFax,
                                                            FaceBook = accountInfo.strFaceBook,
                                                            LinkedIn = accountInfo.strLinkedIn,
                                                            Email = accountInfo.strEmail,
                                                            EmailInv = accountInfo.strEmailInv,
                                                            EmailOso = accountInfo.strEmailOso,
                                                            EmailStat = accountInfo.strEmailStat,
                                                            NAPrintMethod = accountInfo.intNAPrintMethod,
                                                            Since = accountInfo.dteSince,
                                                            IsInactive = accountInfo.bitInactive,
                                                            Field1 = accountInfo.strField1,
                                                            Field2 = accountInfo.strField2,
                                                            Field3 = accountInfo.strField3,
                                                            Field4 = accountInfo.strField4,
                                                            Field5 = accountInfo.strField5,
                                                            Field6 = accountInfo.strField6,
                                                            Field7 = accountInfo.strField7,
                                                            Field8 = accountInfo.strField8,
                                                            Field9 = accountInfo.strField9,
                                                            Field10 = accountInfo.strField10,
                                                            Field11 = accountInfo.strField11,
                                                            Field12 = accountInfo.strField12,
                                                            Field13 = accountInfo.strField13,
                                                            Field14 = accountInfo.strField14,
                                                            Field15 = accountInfo.strField15,
                                                            Field16 = accountInfo.strField16,
                                                            Field17 = accountInfo.strField17,
                                                            Field18 = accountInfo.strField18,
                                                            TaxCode = accountInfo.strTaxCode,
                                                            Notes = accountInfo.strNotes,
                                                            Pricelist = accountInfo.strPricelist,
                                                            IntRate = accountInfo.decIntRate,
                                                            CustomerDesc = accountInfo.strCustDesc,
                                                            Term = accountInfo.strTerm,
                                                            Department = accountInfo.intDept,
                                                            Currency = accountInfo.strCurrency,
                                                            DelMethod = accountInfo.intDelMethod,
                                                            IsCreditCtrl = accountInfo.bitCreditCtrl,
                                                            CreditLimit = accountInfo.decCreditLimit,
                                                            IsCreditHold = accountInfo.bitCreditHold,
                                                            Updated = accountInfo.dteUpdated,
                                                            TenderType = accountInfo.strTenderType,
                                                            DelMethodCode = accountInfo.strDelMethodCode,
                                                            Category = accountInfo.strCustCategory,
                                                            CountryCode = accountInfo.strCountryCode,
                                                            CreditLimitOverride = accountInfo.decCreditLimitOverride,
                                                            CreditLimitExpiryDate = accountInfo.dteCreditLimitExpiryDate,
                                                            PartialBackorders = accountInfo.intPartialBackorders,
                                                            IsWithholdTax =accountInfo.bitWithholdTax,
                                                            WithholdTaxCode = accountInfo.strWithholdTaxCode,
                                                            INVFormDocName = accountInfo.strINVFormDocName,
                                                            ORDFormDocName = accountInfo.strORDFormDocName,
                                                            IsMatrixType = accountInfo.bitMatrixType,
                                                            TradeDiscPerc = accountInfo.decTradeDiscPerc,
                                                            MatrixType = accountInfo.strMatrixType,
                                                            ValueBased = accountInfo.strValueBased,
                                                            IsInvWorkflowNew = accountInfo.bitInvWorkflowNew,
                                                            IsInvWorkflowDA = accountInfo.bitInvWorkflowDA,
                                                            IsInvWorkflowSO = accountInfo.bitInvWorkflowSO,
                                                            RSTTerminalSync = accountInfo.strRSTTerminalSync,
                                                            ParentCust = accountInfo.strParentCust
                                                        })
                                                        .FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Builds a complete customer for mobile clients. It first copies the scalar columns from
        /// the tblCustomer row, then loads the sales name, trading times, contacts, shipping
        /// locations and both tax exemption lists through further queries. Unlike
        /// GetCustomerDetails, an unknown name returns an empty Customer object rather than null,
        /// and none of those collections are filled.
        /// </summary>
        public Palladium.Entities.CommonEntity.Customer GetCustomerDetailsForMobileApps(string customerName)
        {
            try
            {
                var customer = new Entities.CommonEntity.Customer();
                // The predicate form of FirstOrDefault loads the whole entity, which is needed
                // because almost every column is copied below.
                var account = _dBContext.Repository<tblCustomer>().Table()
                                    .FirstOrDefault(n => n.strCustName == customerName);
                if (account != null)
                {
                    // The chained assignment puts the customer name into both Name and CustName.
                    customer.Name = customer.CustName = account.strCustName;
                    customer.Description = account.strCustDesc;
                    customer.Contact = account.strContact;
                    customer.Contact2 = account.strContact2;
                    customer.Street1 = account.strStreet1;
                    customer.Street2 = account.strStreet2;
                    customer.Suburb = account.strSuburb;
                    customer.City = account.strCity;
                    customer.Province = account.strProvince;
                    customer.Postal = account.strPostal;
                    customer.Country = account.strCountry;
                    customer.VAT = account.strVAT;
                    customer.CK = account.strCK;
                    customer.Website = account.strWebsite;
                    customer.Phone = account.strPhone;
                    customer.CellPhone = account.strCellPhone;
                    customer.Fax = account.strFax;
                    customer.Facebook = account.strFaceBook;
                    customer.LinkedIn = account.strLinkedIn;
                    // These two PIN fields are copied here but are not part of GetCustomerDetails'
                    // projection.
                    customer.CustTPIN = account.strCustTPIN;
                    customer.KenyaCustPin = account.strKenyaCustPin;
                    customer.Email = account.strEmail;
                    customer.EmailInv = account.strEmailInv;
                    customer.EmailOso = account.strEmailOso;
                    customer.EmailStat = account.strEmailStat;
                    customer.NAPrintMethod = account.intNAPrintMethod;
                    customer.Since = account.dteSince;
                    customer.IsInactive = account.bitInactive;
                    customer.Field1 = account.strField1;
                    customer.Field2 = account.strField2;
                    customer.Field3 = account.strField3;
                    customer.Field4 = account.strField4;
                    customer.Field5 = account.strField5;
                    customer.Field6 = account.strField6;
                    customer.Field7 = account.strField7;
                    customer.Field8 = account.strField8;
                    customer.Field9 = account.strField9;
                    customer.Field10 = account.strField10;
                    customer.Field11 = account.strField11;
                    customer.Field12 = account.strField12;
                    customer.Field13 = account.strField13;
                    customer.Field14 = account.strField14;
                    customer.Field15 = account.strField15;
                    customer.Field16 = account.strField16;
                    customer.Field17 = account.strField17;
                    customer.Field18 = account.strField18;
                    customer.TaxCode = account.strTaxCode;
                    customer.Notes = account.strNotes;
                    customer.Pricelist = account.strPricelist;
                    customer.IntRate = account.decIntRate;
                    customer.Term = account.strTerm;
                    customer.Department = account.intDept;
                    customer.Currency = account.strCurrency;
                    // intDelMethod goes into DistributionMethod here, whereas GetCustomerDetails
                    // maps the same column to DelMethod. Likewise, bitMatrixType goes into
                    // IsMatrixTypeChecked here rather than IsMatrixType.
                    customer.DistributionMethod = account.intDelMethod;
                    customer.IsCreditCtrl = account.bitCreditCtrl;
                    customer.CreditLimit = account.decCreditLimit;
                    customer.IsCreditHold = account.bitCreditHold;
                    customer.Updated = account.dteUpdated;
                    customer.TenderType = account.strTenderType;
                    customer.DelMethodCode = account.strDelMethodCode;
                    customer.Category = account.strCustCategory;
                    customer.CountryCode = account.strCountryCode;
                    customer.CreditLimitOverride = account.decCreditLimitOverride;
                    customer.CreditLimitExpiryDate = account.dteCreditLimitExpiryDate;
                    customer.PartialBackorders = account.intPartialBackorders;
                    customer.IsWithholdTax = account.bitWithholdTax;
                    customer.WithholdTaxCode = account.strWithholdTaxCode;
                    customer.INVFormDocName = account.strINVFormDocName;
                    customer.ORDFormDocName = account.strORDFormDocName;
                    customer.IsMatrixTypeChecked = account.bitMatrixType;
                    customer.TradeDiscPerc = account.decTradeDiscPerc;
                    customer.MatrixType = account.strMatrixType;
                    customer.ValueBased = account.strValueBased;
                    customer.IsInvWorkflowNew = account.bitInvWorkflowNew;
                    customer.IsInvWorkflowDA = account.bitInvWorkflowDA;
                    customer.IsInvWorkflowSO = account.bitInvWorkflowSO;
                    customer.RSTTerminalSync = account.strRSTTerminalSync;


                    #region Trading times

                    // Each related lookup from here on uses the customerName argument that found
                    // the row, and each one runs its own query.
                    customer.SalesName = GetSingleSalesName(customerName);
                    // Wrapping a result in an ObservableCollection enumerates the source at once
                    // and copies its items, so the customer holds a snapshot taken at this moment.
                    // A new CustomerTradingTimesService is created just for this lookup.
                    customer.TradingTimes =
                        new ObservableCollection<Palladium.Entities.CustomerTradingTimesEntity>(
                            new CustomerTradingTimesService().FindCustomerTradingTimes(customerName));

                    #endregion

                    #region Contacts

                    // A new CustomerService instance is created for the contacts, and another one
                    // for the shipping locations below.
                    customer.Contacts = new ObservableCollection<Entities.CustomerContactsEntity>(new Palladium.BusinessService.CustomerService().GetCustomerContacts(customerName));

                    #endregion

                    #region Shipping Locations

                    // The shipping locations come from
                    // CustomerService.GetCustomerShippingLocations, not from GetLocationName in
                    // this class.
                    customer.ShippingLocations = new ObservableCollection<Entities.CustomerLocEntity>(new Palladium.BusinessService.CustomerService().GetCustomerShippingLocations(customerName));

                    #endregion

                    #region Tax Exemptions

                    // GetTaxName fills TaxExemptions, and GetTaxNameWT, defined above, fills
                    // TaxWTExemptions from tblCustomerExWT. Both lists are copied into
                    // ObservableCollections.
                    customer.TaxExemptions = new ObservableCollection<string>(GetTaxName(customerName));
                    customer.TaxWTExemptions = new ObservableCollection<string>(GetTaxNameWT(customerName));

                    #endregion

                }

                // This object is returned even when no row was found, so callers cannot detect a
                // missing customer by testing the result for null.
                return customer;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Lists the customer's locations in tblCustomerLoc, ordered by location name, each with
        /// its number. No ToList is applied, so the query is deferred: it runs only when the caller
        /// enumerates the result, and it runs again on each enumeration.
        /// </summary>
        public IEnumerable<Palladium.Entities.CustomerLocEntity> GetLocationName(string customerName)
        {
            try
            {
                return _dBContext.Repository<tblCustomerLoc>()
                                     .Table()
                                     .Where(t => t.strCustName == customerName)
                                     .OrderBy(t => t.strLocName)
                                     .Select(customer => new Palladium.Entities.CustomerLocEntity()
                                     {
                                         LocationName = customer.strLocName,
                                         Number = customer.strNumber
                                     });               
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Uses the same filter and order as GetLocationName but yields only the names. It is also
        /// deferred until the caller enumerates it.
        /// </summary>
        public IEnumerable<string> GetLocationNames(string customerName)
        {
            try
            {
                return _dBContext.Repository<tblCustomerLoc>()
                    .Table()
                    .Where(t => t.strCustName == customerName)
                    .OrderBy(t => t.strLocName).Select(a => a.strLocName);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Returns the first value from the GetStandardCost procedure for one part number, or 0
        /// when the procedure returns no row.
        /// </summary>
        public decimal GetStandardCost(string part)
        {
            try
            {
                _dBContext.ProcedureName = "GetStandardCost";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", part);

                return _dBContext.ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(), (_dBContext.Parameters.ToArray())).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Batch form of GetStandardCost. All part numbers travel as one string in a single
        /// PartNumbers parameter, so one call returns rows for many parts, each mapped onto an
        /// InvEntity.
        /// </summary>
        public IEnumerable<Palladium.Entities.InvEntity> GetStandardCostForPartNumbers(string partCSV)
        {
            try
            {
                _dBContext.ProcedureName = "GetStandardCostForPartNumbers";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumbers", partCSV);                

                return _dBContext.ExecWithStoreProcedure<Palladium.Entities.InvEntity>(_dBContext.GetExecuteSqlCommand(), (_dBContext.Parameters.ToArray()));
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Looks up one inventory item, with pricing and stock settings taken from inventoryData,
        /// and returns the first row or null. Unlike the other methods here, it has no try/catch,
        /// so exceptions reach the caller directly.
        /// </summary>
        public Palladium.Entities.InvEntity GetInventoryData(Palladium.Entities.InventoryDataEntity inventoryData)
        {
                _dBContext.ProcedureName = "GetInventoryData";
                _dBContext.CreateParameters();
                // The Part value is sent twice, once as Part and once as BarCode, so the procedure
                // receives the entered text under both parameter names.
                _dBContext.AddParameters("Part", inventoryData.Part);
                _dBContext.AddParameters("BarCode", inventoryData.Part);
                // The (object) cast lets ?? combine a string with DBNull.Value, so a null
                // PriceList is sent as DBNull.Value. TransactionType below works the same way.
                _dBContext.AddParameters("PriceList", inventoryData.PriceList ?? (object)DBNull.Value);
                _dBContext.AddParameters("GPCalcInvLevel", inventoryData.CalcInvLevel);
                _dBContext.AddParameters("GPCalcLPP", inventoryData.CalcLPP);
                // A null location is sent as string.Empty, not DBNull, unlike PriceList and
                // TransactionType.
                _dBContext.AddParameters("LocName", inventoryData.InvLocation ?? string.Empty);
                _dBContext.AddParameters("UserName", inventoryData.UserName);
                _dBContext.AddParameters("IsBPToolsMode", inventoryData.IsBPToolsMode);
                _dBContext.AddParameters("TransactionType", inventoryData.TransactionType ?? (object)DBNull.Value);

                // Only dates inside the range that SqlDateTime can hold are sent; any other value
                // is replaced by DBNull.Value. For example, default(DateTime), which is year 1,
                // lies below SqlDateTime.MinValue, so an unset date goes to the procedure as NULL
                // instead of an out-of-range value.
                if(inventoryData.Date >= System.Data.SqlTypes.SqlDateTime.MinValue.Value && inventoryData.Date <= System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
                _dBContext.AddParameters("Date", inventoryData.Date);
                else
                _dBContext.AddParameters("Date", DBNull.Value);

                // A null, empty or whitespace-only unit is sent as DBNull.Value; any other text is
                // passed as is.
                if (!string.IsNullOrWhiteSpace(inventoryData.Unit))
                {
                    _dBContext.AddParameters("Unit", inventoryData.Unit);
                }
                else
                {
                    _dBContext.AddParameters("Unit", DBNull.Value);
                }

                // FirstOrDefault keeps only the first row returned, or null when the procedure
                // returns none.
                return _dBContext.ExecWithStoreProcedure<Palladium.Entities.InvEntity>(_dBContext.GetExecuteSqlCommand(), (_dBContext.Parameters.ToArray()))
                  .FirstOrDefault();
        }
        /// <summary>
        /// Mobile form of GetInventoryData. It sends the same first eight parameters in the same
        /// order, but leaves out TransactionType, Date and Unit. PriceList is passed as is, with no
        /// DBNull substitution. Returns the first row or null.
        /// </summary>
        public Palladium.Entities.InvEntity GetInventoryDataMobile(Palladium.Entities.InventoryDataEntity inventoryData)
        {
            try
            {
                _dBContext.ProcedureName = "GetInventoryDataMobile";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Part", inventoryData.Part);
                _dBContext.AddParameters("BarCode", inventoryData.Part);
                _dBContext.AddParameters("PriceList", inventoryData.PriceList);
                _dBContext.AddParameters("GPCalcInvLevel", inventoryData.CalcInvLevel);
                _dBContext.AddParameters("GPCalcLPP", inventoryData.CalcLPP);
                _dBContext.AddParameters("LocName", inventoryData.InvLocation ?? string.Empty);
                _dBContext.AddParameters("UserName", inventoryData.UserName);
                _dBContext.AddParameters("IsBPToolsMode", inventoryData.IsBPToolsMode);


                return _dBContext.ExecWithStoreProcedure<Palladium.Entities.InvEntity>(_dBContext.GetExecuteSqlCommand(), (_dBContext.Parameters.ToArray()))
                  .FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Sends the same eight parameters as GetInventoryDataMobile to
        /// GetInventoryDataForPartNumbers. It returns every row rather than just the first, exactly
        /// as ExecWithStoreProcedure produces them, without calling ToList.
        /// </summary>
        public IEnumerable<Palladium.Entities.InvEntity> GetInventoryDataForPartNumber(Palladium.Entities.InventoryDataEntity inventoryData)
        {
            try
            {
                _dBContext.ProcedureName = "GetInventoryDataForPartNumbers";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Part", inventoryData.Part);
                _dBContext.AddParameters("BarCode", inventoryData.Part);
                _dBContext.AddParameters("PriceList", inventoryData.PriceList);
                _dBContext.AddParameters("GPCalcInvLevel", inventoryData.CalcInvLevel);
                _dBContext.AddParameters("GPCalcLPP", inventoryData.CalcLPP);
                _dBContext.AddParameters("LocName", inventoryData.InvLocation ?? string.Empty);
                _dBContext.AddParameters("UserName", inventoryData.UserName);
                _dBContext.AddParameters("IsBPToolsMode", inventoryData.IsBPToolsMode);

                return _dBContext.ExecWithStoreProcedure<Palladium.Entities.InvEntity>(_dBContext.GetExecuteSqlCommand(), (_dBContext.Parameters.ToArray()));
                 
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Runs GetRelatedItemData with the same eight parameters and copies every returned row
        /// into a List before returning.
        /// </summary>
        public List<Entities.InvEntity> GetRelatedItemData(Palladium.Entities.InventoryDataEntity inventoryData)
        {
            try
            {
                _dBContext.ProcedureName = "GetRelatedItemData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Part", inventoryData.Part);
                _dBContext.AddParameters("BarCode", inventoryData.Part);
                _dBContext.AddParameters("PriceList", inventoryData.PriceList);
                _dBContext.AddParameters("GPCalcInvLevel", inventoryData.CalcInvLevel);
                _dBContext.AddParameters("GPCalcLPP", inventoryData.CalcLPP);
                _dBContext.AddParameters("LocName", inventoryData.InvLocation ?? string.Empty);
                _dBContext.AddParameters("UserName", inventoryData.UserName);
                _dBContext.AddParameters("IsBPToolsMode", inventoryData.IsBPToolsMode);

                return _dBContext.ExecWithStoreProcedure<Palladium.Entities.InvEntity>(_dBContext.GetExecuteSqlCommand(), (_dBContext.Parameters.ToArray())).ToList();

            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Reads intDecimalQuantity for an exact part number match. An unknown part gives 0, the
        /// int default, which looks the same as a part stored with 0.
        /// </summary>
        public int GetDecimalQuantity(string number)
        {
            try
            {
                return _dBContext.Repository<tblInv>()
                                    .Table()
                                    .Where(p => p.strPartNumber == number)
                                    .Select(p => p.intDecimalQuantity).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Returns the GetDiscountMatrix value for one customer and part. It returns 0 when no row
        /// comes back, so a missing matrix entry and a zero discount look the same.
        /// </summary>
        public decimal GetDiscount(string customerName, string part)
        {
            try
            {
                _dBContext.ProcedureName = "GetDiscountMatrix";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerName", customerName);
                _dBContext.AddParameters("PartNumber", part);
                return _dBContext.ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(), (_dBContext.Parameters.ToArray())).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Returns the GetAvailFromInvExt value for one part at one location, or 0 when the
        /// procedure returns no row.
        /// </summary>
        public decimal GetAvailFromInvExt(string partNumber, string location)
        {
            try
            {
                _dBContext.ProcedureName = "GetAvailFromInvExt";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("LocName", location);
                return _dBContext.ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(), (_dBContext.Parameters.ToArray())).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Batch form of GetDiscount. The part numbers travel as one string in PartNumbers, and
        /// each returned row is mapped onto an InvEntity.
        /// </summary>
        public IEnumerable<Palladium.Entities.InvEntity> GetDiscountForPartNumbers(string customerName, string partNumbersCSV)
        {
            try
            {
                _dBContext.ProcedureName = "GetDiscountMatrixForPartNumbers";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerName", customerName);
                _dBContext.AddParameters("PartNumbers", partNumbersCSV);

                return _dBContext.ExecWithStoreProcedure<Palladium.Entities.InvEntity>(_dBContext.GetExecuteSqlCommand(), (_dBContext.Parameters.ToArray()));
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Returns the tax names linked to one part in tblInvEx. The query is deferred and runs
        /// only when the caller enumerates the result.
        /// </summary>
        public IEnumerable<string> GetTaxInvName(string part)
        {
            try
            {
                return _dBContext.Repository<tblInvEx>()
                                    .Table()
                                    .Where(p => p.strPartNumber == part)
                                    .Select(p => p.strTaxName);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Batch form of GetTaxInvName that returns part number and tax name pairs for every listed
        /// part. A null string throws in Split before any query runs.
        /// </summary>
        public IEnumerable<Palladium.Entities.InvExEntity> GetTaxInvNameForPartNnumbers(string partNumbersCSV)
        {
            try
            {
                // Entries are matched exactly as Split(',') produces them, with no trimming. For
                // example, "A,B" matches parts A and B, but "A, B" looks for " B" with a leading
                // space. Duplicate entries change nothing, because Contains only tests membership.
                var parts = partNumbersCSV.Split(',');
                return _dBContext.Repository<tblInvEx>()
                                    .Table()
                                    .Where(p => parts.Contains(p.strPartNumber))
                                    .Select(p => new Palladium.Entities.InvExEntity() 
                                    {
                                        PartNumber = p.strPartNumber,
                                        TaxName = p.strTaxName                                        
                                    });
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Returns bitIncluded for the tax code from tblTaxCodeExt. An unknown code gives false,
        /// the bool default.
        /// </summary>
        public bool CheckTaxIncluded(string taxCode)
        {
            try
            {
                return _dBContext.Repository<tblTaxCodeExt>()
                    .Table()
                    .Where(p => p.strTaxCode == taxCode)
                    .Select(x => x.bitIncluded).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Returns the first integer from the GetPartItemNumber procedure for the given part
        /// numbers, or 0 when no row comes back.
        /// </summary>
        public int GetPartItemNumber(string partNumbers)
        {
            try
            {
                _dBContext.ProcedureName = "GetPartItemNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumbers", partNumbers);

                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), (_dBContext.Parameters.ToArray())).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Works like GetPartItemNumber but calls the GetPartItemNumberAlternate procedure; it also
        /// returns 0 when no row comes back.
        /// </summary>
        public int GetPartItemNumberAlternate(string partNumbers)
        {
            try
            {
                _dBContext.ProcedureName = "GetPartItemNumberAlternate";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumbers", partNumbers);

                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), (_dBContext.Parameters.ToArray())).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns the GetInvOnHandFreeHandQuote result as an int for one part at one location, or
        /// 0 when no row comes back. Its parameters are named SQPartNumber and SQLocation, not the
        /// PartNumber and LocName used by the other procedures here.
        /// </summary>
        public int GetInvOnHandFreeHandQuote(string partNumber, string location)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvOnHandFreeHandQuote";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQPartNumber", partNumber);
                _dBContext.AddParameters("SQLocation", location);

                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
