/*
 * Adds five entity sets to the partial context and uses the fluent API to settle the relationships
 * and keys that the entity classes' attributes leave open. Entity Framework runs OnModelCreating
 * once per context type when it first builds the model, before any query, so these mappings hold
 * for the process lifetime. It sets one-to-zero-or-one pairs, foreign keys whose column names
 * differ from their targets, many-to-many links, and explicit keys for classes that have none.
 */
namespace Palladium.Model
{
    using System.Data.Entity;

    public partial class MivezaSampleEnterprise
    {
        /// <summary>
        /// Differs from tblCustomer only in letter case; its key is set to strCustName at the end
        /// of OnModelCreating.
        /// </summary>
        public virtual DbSet<tblcustomers> tblcustomers { get; set; }
        /// <summary>
        /// Its key is the three columns configured at the end of OnModelCreating.
        /// </summary>
        public virtual DbSet<tblInvGroupSubCat> tblInvGroupSubCats { get; set; }
        public virtual DbSet<tblManJobReversed> tblManJobReverseds { get; set; }
        public virtual DbSet<tblOrderDocPGDTBin> tblOrderDocPGDTBins { get; set; }
        public virtual DbSet<tblWSOrderDocDTPrj> tblWSOrderDocDTPrjs { get; set; }

        /// <summary>
        /// Each pair below shares one key, so the attributes alone leave the principal end open:
        /// the first type is the optional row that belongs to the second.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Makes tblAccountsDept the principal: a tblAccountsDeptB row cannot exist without
            // one, and its key doubles as the foreign key to it.
            modelBuilder.Entity<tblAccountsDeptB>().HasRequired(e => e.tblAccountsDept).WithOptional(e => e.tblAccountsDeptB);
            modelBuilder.Entity<tblAccountsDeptBLY>().HasRequired(e => e.tblAccountsDeptLY).WithOptional(e => e.tblAccountsDeptBLY);
            // Same pattern for last year's tables: the budget row depends on a tblAccountsLY row
            // with the same key.
            modelBuilder.Entity<tblAcctBudgetsLY>().HasRequired(e => e.tblAccountsLY).WithOptional(e => e.tblAcctBudgetsLY);
            modelBuilder.Entity<tblSalesPersonsT>().HasRequired(e => e.tblSalesPerson).WithOptional(e => e.tblSalesPersonsT);
            modelBuilder.Entity<tblUsersDoc>().HasRequired(e => e.tblUser).WithOptional(e => e.tblUsersDoc);
            modelBuilder.Entity<tblPOSDrsCL>().HasRequired(e => e.tblPOSDr).WithOptional(e => e.tblPOSDrsCL);
            // An order may have at most one parcel row, and a parcel row needs its order.
            modelBuilder.Entity<tblOrderDocParcel>().HasRequired(e => e.tblOrderDoc).WithOptional(e => e.tblOrderDocParcel);
            modelBuilder.Entity<tblInvoiceDocParcel>().HasRequired(e => e.tblInvoiceDoc).WithOptional(e => e.tblInvoiceDocParcel);
            modelBuilder.Entity<tblInvVendMapping>().HasRequired(e => e.tblVendor).WithOptional(e => e.tblInvVendMapping);
            // A customer's period targets row shares the customer's key and cannot exist without
            // the customer.
            modelBuilder.Entity<tblCustomersT>().HasRequired(e => e.tblCustomer).WithOptional(e => e.tblCustomersT);
            modelBuilder.Entity<tblInvT>().HasRequired(e => e.tblInv).WithOptional(e => e.tblInvT);
            modelBuilder.Entity<tblTaxAllocation>().HasRequired(e => e.tblTax).WithOptional(e => e.tblTaxAllocation);
            // tblAccount is the principal of two separate optional rows, a budget here and a bank
            // reconciliation row on the next line.
            modelBuilder.Entity<tblAcctBudget>().HasRequired(e => e.tblAccount).WithOptional(e => e.tblAcctBudget);
            modelBuilder.Entity<tblBankRecAcct>().HasRequired(e => e.tblAccount).WithOptional(e => e.tblBankRecAcct);
            modelBuilder.Entity<tblContractBillREVDT>().HasRequired(e => e.tblContractBillREV).WithOptional(e => e.tblContractBillREVDT);
            modelBuilder.Entity<tblPriceListsByDate>().HasRequired(e => e.tblPricelist).WithOptional(e => e.tblPriceListsByDate);

            // Foreign keys whose column names differ from the key they point at, so the
            // conventions alone would invent columns the tables do not have.
            modelBuilder.Entity<tblInvCat>().HasOptional(e => e.tblAccountSet).WithMany(e => e.tblInvCats).HasForeignKey(e => e.strAcctSetInv);
            // tblInvCat links to tblAccountSet three times, via strAcctSetInv, strAcctSetSvc and
            // strAcctSetBO; each link needs its own navigation pair, so they stay separate.
            modelBuilder.Entity<tblInvCat>().HasOptional(e => e.tblAccountSet1).WithMany(e => e.tblInvCats1).HasForeignKey(e => e.strAcctSetSvc);
            modelBuilder.Entity<tblInvCat>().HasOptional(e => e.tblAccountSet2).WithMany(e => e.tblInvCats2).HasForeignKey(e => e.strAcctSetBO);
            // Six separate links from tblPOSDr to tblAccount; the optional ones let their key
            // columns be empty.
            modelBuilder.Entity<tblPOSDr>().HasOptional(e => e.tblAccount).WithMany(e => e.tblPOSDrs).HasForeignKey(e => e.intCashCheq);
            modelBuilder.Entity<tblPOSDr>().HasOptional(e => e.tblAccount1).WithMany(e => e.tblPOSDrs1).HasForeignKey(e => e.intCreditCard);
            modelBuilder.Entity<tblPOSDr>().HasOptional(e => e.tblAccount2).WithMany(e => e.tblPOSDrs2).HasForeignKey(e => e.intCoupGift);
            // Required, so intOverShort and intPettyCash must each hold an existing account's key.
            modelBuilder.Entity<tblPOSDr>().HasRequired(e => e.tblAccount3).WithMany(e => e.tblPOSDrs3).HasForeignKey(e => e.intOverShort);
            modelBuilder.Entity<tblPOSDr>().HasRequired(e => e.tblAccount4).WithMany(e => e.tblPOSDrs4).HasForeignKey(e => e.intPettyCash);
            modelBuilder.Entity<tblPOSDr>().HasOptional(e => e.tblAccount5).WithMany(e => e.tblPOSDrs5).HasForeignKey(e => e.intAccReceipt);
            // A tax definition must name both a purchase account and a sales account, kept apart
            // by tblTaxDefs and tblTaxDefs1.
            modelBuilder.Entity<tblTaxDef>().HasRequired(e => e.tblAccount).WithMany(e => e.tblTaxDefs).HasForeignKey(e => e.intPurchAcct);
            modelBuilder.Entity<tblTaxDef>().HasRequired(e => e.tblAccount1).WithMany(e => e.tblTaxDefs1).HasForeignKey(e => e.intSalesAcct);
            modelBuilder.Entity<tblAssetLocation>().HasOptional(e => e.tblAssetLocationBuilding).WithMany(e => e.tblAssetLocations).HasForeignKey(e => e.lngBuildingID);
            // Five optional depreciation codes point at tblDepreciationMethod through five
            // separate navigation pairs.
            modelBuilder.Entity<tblAssetType>().HasOptional(e => e.tblDepreciationMethod).WithMany(e => e.tblAssetTypes).HasForeignKey(e => e.strDepreciationCode1);
            modelBuilder.Entity<tblAssetType>().HasOptional(e => e.tblDepreciationMethod1).WithMany(e => e.tblAssetTypes1).HasForeignKey(e => e.strDepreciationCode2);
            modelBuilder.Entity<tblAssetType>().HasOptional(e => e.tblDepreciationMethod2).WithMany(e => e.tblAssetTypes2).HasForeignKey(e => e.strDepreciationCode3);
            modelBuilder.Entity<tblAssetType>().HasOptional(e => e.tblDepreciationMethod3).WithMany(e => e.tblAssetTypes3).HasForeignKey(e => e.strDepreciationCode4);
            modelBuilder.Entity<tblAssetType>().HasOptional(e => e.tblDepreciationMethod4).WithMany(e => e.tblAssetTypes4).HasForeignKey(e => e.strDepreciationCode5);
            // Each tblCoOpt row must name an existing price list in strFHQPricelist.
            modelBuilder.Entity<tblCoOpt>().HasRequired(e => e.tblPriceData).WithMany(e => e.tblCoOpts).HasForeignKey(e => e.strFHQPricelist);
            modelBuilder.Entity<tblAssetRepair>().HasRequired(e => e.tblCostType).WithMany(e => e.tblAssetRepairs).HasForeignKey(e => e.strCostCode);
            // A customer payment needs two existing currencies: strCurrency for the payment and
            // strBankCurrency for the bank.
            modelBuilder.Entity<tblCustPay>().HasRequired(e => e.tblCurrency).WithMany(e => e.tblCustPays).HasForeignKey(e => e.strCurrency);
            modelBuilder.Entity<tblCustPay>().HasRequired(e => e.tblCurrency1).WithMany(e => e.tblCustPays1).HasForeignKey(e => e.strBankCurrency);
            // A user's AR and AP departments are optional, while the location on the next-but-one
            // line is required.
            modelBuilder.Entity<tblUser>().HasOptional(e => e.tblDepartment).WithMany(e => e.tblUsers).HasForeignKey(e => e.intARDept);
            modelBuilder.Entity<tblUser>().HasOptional(e => e.tblDepartment1).WithMany(e => e.tblUsers1).HasForeignKey(e => e.intAPDept);
            // This required link through strLocName is separate from the many-to-many
            // user-location list set up further down.
            modelBuilder.Entity<tblUser>().HasRequired(e => e.tblInvLoc).WithMany(e => e.tblUsers).HasForeignKey(e => e.strLocName);
            modelBuilder.Entity<tblAsset>().HasOptional(e => e.tblDisposalMethod).WithMany(e => e.tblAssets).HasForeignKey(e => e.strDisposalCode);
            // A discount matrix row must belong to an existing inventory category.
            modelBuilder.Entity<tblDiscountMatrix>().HasRequired(e => e.tblInvCat).WithMany(e => e.tblDiscountMatrices).HasForeignKey(e => e.strInvCategory);
            modelBuilder.Entity<tblContractBillDT>().HasRequired(e => e.tblInvLoc).WithMany(e => e.tblContractBillDTs).HasForeignKey(e => e.strLocation);
            modelBuilder.Entity<tblManBOM>().HasRequired(e => e.tblInvLoc).WithMany(e => e.tblManBOMs).HasForeignKey(e => e.strLocation);
            modelBuilder.Entity<tblInvTrfDoc>().HasRequired(e => e.tblInvLoc).WithMany(e => e.tblInvTrfDocs).HasForeignKey(e => e.strFromLoc);
            // Invoice lines must name an existing location; the PDT lines on the next line may
            // leave strLocation empty.
            modelBuilder.Entity<tblInvoiceDocDT>().HasRequired(e => e.tblInvLoc).WithMany(e => e.tblInvoiceDocDTs).HasForeignKey(e => e.strLocation);
            modelBuilder.Entity<tblInvoiceDocPDT>().HasOptional(e => e.tblInvLoc).WithMany(e => e.tblInvoiceDocPDTs).HasForeignKey(e => e.strLocation);
            // Optional link from an invoice line to an order through strOrdSODocID.
            modelBuilder.Entity<tblInvoiceDocPDT>().HasOptional(e => e.tblOrderDoc).WithMany(e => e.tblInvoiceDocPDTs).HasForeignKey(e => e.strOrdSODocID);
            modelBuilder.Entity<tblCustomerContact>().HasRequired(e => e.tblJobTitle).WithMany(e => e.tblCustomerContacts).HasForeignKey(e => e.intJobTitle);
            modelBuilder.Entity<tblVendorContact>().HasRequired(e => e.tblJobTitle).WithMany(e => e.tblVendorContacts).HasForeignKey(e => e.intJobTitle);
            modelBuilder.Entity<tblManJobByProd>().HasRequired(e => e.tblInvLoc).WithMany(e => e.tblManJobByProds).HasForeignKey(e => e.strLocation);
            modelBuilder.Entity<tblOrderDocDADT>().HasOptional(e => e.tblInvLoc).WithMany(e => e.tblOrderDocDADTs).HasForeignKey(e => e.strLocation);
            modelBuilder.Entity<tblOrderDocDT>().HasRequired(e => e.tblInvLoc).WithMany(e => e.tblOrderDocDTs).HasForeignKey(e => e.strLocation);
            modelBuilder.Entity<tblOrderDocPDT>().HasRequired(e => e.tblInvLoc).WithMany(e => e.tblOrderDocPDTs).HasForeignKey(e => e.strLocation);
            modelBuilder.Entity<tblOrderDocPDT>().HasOptional(e => e.tblOrderDoc).WithMany(e => e.tblOrderDocPDTs).HasForeignKey(e => e.strOrdSODocID);
            modelBuilder.Entity<tblOrderDocPGDT>().HasOptional(e => e.tblInvLoc).WithMany(e => e.tblOrderDocPGDTs).HasForeignKey(e => e.strLocation);
            modelBuilder.Entity<tblOrderDocPGDT>().HasOptional(e => e.tblOrderDoc).WithMany(e => e.tblOrderDocPGDTs).HasForeignKey(e => e.strOrdSODocID);
            // Both tblOrderDocPG and tblOrderDocP may point at a tblOrderDocQ through
            // strOrdFQDocID.
            modelBuilder.Entity<tblOrderDocPG>().HasOptional(e => e.tblOrderDocQ).WithMany(e => e.tblOrderDocPGs).HasForeignKey(e => e.strOrdFQDocID);
            modelBuilder.Entity<tblOrderDocP>().HasOptional(e => e.tblOrderDocQ).WithMany(e => e.tblOrderDocPs).HasForeignKey(e => e.strOrdFQDocID);
            modelBuilder.Entity<tblOrderDocQDT>().HasRequired(e => e.tblInvLoc).WithMany(e => e.tblOrderDocQDTs).HasForeignKey(e => e.strLocation);
            // Tender types are matched by their name string in strPaymentTypeName, not by a
            // numeric ID.
            modelBuilder.Entity<tblPOSDrsCLSP>().HasRequired(e => e.tblTenderType).WithMany(e => e.tblPOSDrsCLSPs).HasForeignKey(e => e.strPaymentTypeName);
            modelBuilder.Entity<tblPOSDrsSplitPmt>().HasRequired(e => e.tblTenderType).WithMany(e => e.tblPOSDrsSplitPmts).HasForeignKey(e => e.strPaymentTypeName);
            modelBuilder.Entity<tblPickTicketsDT>().HasRequired(e => e.tblInvLoc).WithMany(e => e.tblPickTicketsDTs).HasForeignKey(e => e.strLocation);
            modelBuilder.Entity<tblPurchREDT>().HasOptional(e => e.tblInvLoc).WithMany(e => e.tblPurchREDTs).HasForeignKey(e => e.strLocation);
            modelBuilder.Entity<tblReOrderDocDT>().HasRequired(e => e.tblInvLoc).WithMany(e => e.tblReOrderDocDTs).HasForeignKey(e => e.strLocation);
            modelBuilder.Entity<tblSalesREDT>().HasRequired(e => e.tblInvLoc).WithMany(e => e.tblSalesREDTs).HasForeignKey(e => e.strLocation);
            modelBuilder.Entity<tblSerialNumberTracking>().HasOptional(e => e.tblInvLoc).WithMany(e => e.tblSerialNumberTrackings).HasForeignKey(e => e.strLocation);
            modelBuilder.Entity<tblCustomerCat>().HasOptional(e => e.tblTaxCode).WithMany(e => e.tblCustomerCats).HasForeignKey(e => e.strInstallSaleTaxCode);
            // A customer must name an existing tender type in strTenderType.
            modelBuilder.Entity<tblCustomer>().HasRequired(e => e.tblTenderType).WithMany(e => e.tblCustomers).HasForeignKey(e => e.strTenderType);
            modelBuilder.Entity<tblInvoiceDoc>().HasRequired(e => e.tblTenderType).WithMany(e => e.tblInvoiceDocs).HasForeignKey(e => e.strPaidBy);
            modelBuilder.Entity<tblInvoiceDocP>().HasRequired(e => e.tblTenderType).WithMany(e => e.tblInvoiceDocPs).HasForeignKey(e => e.strPaidBy);
            // Unlike the two invoice tables above, reversal rows may leave strPaidBy empty.
            modelBuilder.Entity<tblInvoiceDocREV>().HasOptional(e => e.tblTenderType).WithMany(e => e.tblInvoiceDocREVs).HasForeignKey(e => e.strPaidBy);
            modelBuilder.Entity<tblVendor>().HasRequired(e => e.tblTenderType).WithMany(e => e.tblVendors).HasForeignKey(e => e.strTenderType);
            // A vendor's expense account is optional.
            modelBuilder.Entity<tblVendor>().HasOptional(e => e.tblAccount).WithMany(e => e.tblVendors).HasForeignKey(e => e.intExpAcct);

            // The two tax exemption lists of customers and vendors.
            modelBuilder.Entity<tblCustomer>().HasMany(e => e.tblTaxDefs).WithMany(e => e.tblCustomers);
            // The second exemption list is a separate many-to-many link, kept apart from the first
            // by the tblTaxDefs1 and tblCustomers1 navigations.
            modelBuilder.Entity<tblCustomer>().HasMany(e => e.tblTaxDefs1).WithMany(e => e.tblCustomers1);
            modelBuilder.Entity<tblVendor>().HasMany(e => e.tblTaxDefs).WithMany(e => e.tblVendors);
            modelBuilder.Entity<tblVendor>().HasMany(e => e.tblTaxDefs1).WithMany(e => e.tblVendors1);
            // Many-to-many list of locations a user may use, separate from the single required
            // location set earlier.
            modelBuilder.Entity<tblUser>().HasMany(e => e.tblInvLocs).WithMany(e => e.tblUsers1);

            // These two classes carry no key of their own.
            modelBuilder.Entity<tblcustomers>().HasKey(e => e.strCustName);
            // The anonymous type's order fixes the key order, so Find, as used by GetByID, takes
            // category, parent subcategory, then parent category.
            modelBuilder.Entity<tblInvGroupSubCat>().HasKey(e => new { e.strCategory, e.strParentSubCategory, e.strParentCategory });
        }
    }
}
