namespace Palladium.Model
{
    using System.Data.Entity;

    public partial class MivezaSampleEnterprise
    {
        public virtual DbSet<tblcustomers> tblcustomers { get; set; }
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
            modelBuilder.Entity<tblAccountsDeptB>().HasRequired(e => e.tblAccountsDept).WithOptional(e => e.tblAccountsDeptB);
            modelBuilder.Entity<tblAccountsDeptBLY>().HasRequired(e => e.tblAccountsDeptLY).WithOptional(e => e.tblAccountsDeptBLY);
            modelBuilder.Entity<tblAcctBudgetsLY>().HasRequired(e => e.tblAccountsLY).WithOptional(e => e.tblAcctBudgetsLY);
            modelBuilder.Entity<tblSalesPersonsT>().HasRequired(e => e.tblSalesPerson).WithOptional(e => e.tblSalesPersonsT);
            modelBuilder.Entity<tblUsersDoc>().HasRequired(e => e.tblUser).WithOptional(e => e.tblUsersDoc);
            modelBuilder.Entity<tblPOSDrsCL>().HasRequired(e => e.tblPOSDr).WithOptional(e => e.tblPOSDrsCL);
            modelBuilder.Entity<tblOrderDocParcel>().HasRequired(e => e.tblOrderDoc).WithOptional(e => e.tblOrderDocParcel);
            modelBuilder.Entity<tblInvoiceDocParcel>().HasRequired(e => e.tblInvoiceDoc).WithOptional(e => e.tblInvoiceDocParcel);
            modelBuilder.Entity<tblInvVendMapping>().HasRequired(e => e.tblVendor).WithOptional(e => e.tblInvVendMapping);
            modelBuilder.Entity<tblCustomersT>().HasRequired(e => e.tblCustomer).WithOptional(e => e.tblCustomersT);
            modelBuilder.Entity<tblInvT>().HasRequired(e => e.tblInv).WithOptional(e => e.tblInvT);
            modelBuilder.Entity<tblTaxAllocation>().HasRequired(e => e.tblTax).WithOptional(e => e.tblTaxAllocation);
            modelBuilder.Entity<tblAcctBudget>().HasRequired(e => e.tblAccount).WithOptional(e => e.tblAcctBudget);
            modelBuilder.Entity<tblBankRecAcct>().HasRequired(e => e.tblAccount).WithOptional(e => e.tblBankRecAcct);
            modelBuilder.Entity<tblContractBillREVDT>().HasRequired(e => e.tblContractBillREV).WithOptional(e => e.tblContractBillREVDT);
            modelBuilder.Entity<tblPriceListsByDate>().HasRequired(e => e.tblPricelist).WithOptional(e => e.tblPriceListsByDate);

            // These two classes carry no key of their own.
            modelBuilder.Entity<tblcustomers>().HasKey(e => e.strCustName);
            modelBuilder.Entity<tblInvGroupSubCat>().HasKey(e => new { e.strCategory, e.strParentSubCategory, e.strParentCategory });
        }
    }
}
