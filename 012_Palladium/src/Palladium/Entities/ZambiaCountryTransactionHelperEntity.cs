/*
 * Gathers one transaction's state in one object: sales, purchase, POS and mode flags, totals,
 * discount and currency conversion values, customer or vendor settings, line collections, tender
 * type, an EFDInvoiceEntity, and a module type from the nested enum.
 */
using Palladium.Entities.AccountsPayable;
using Palladium.Entities.CommonEntity;
using System;
using System.Collections.ObjectModel;

namespace Palladium.Entities
{
    public class ZambiaCountryTransactionHelperEntity : BaseEntity
    {
        /// <summary>
        /// Values are numbered from 1, so Sales is 2 and ImportItems is 9; a new TransType holds 0,
        /// which matches no member until it is set.
        /// </summary>
        public enum InvTrackingModuleTypesEnum
        {
            Purchases = 1,
            Sales,
            BOMAndAssembly,
            AdjustmentsAndStockCount,
            Transfer,
            LandedCost,
            PurchasesDocsAdjEntries,
            SalesDocsAdjEntries,
            ImportItems
        }
        /// <summary>
        /// The decimals, including GrandTotal and both conversion values, start at 0, so a
        /// conversion that is left unset gives 0 when multiplied.
        /// </summary>
        public decimal DiscountPerc { get; set; }
        public bool IsInvoiceChecked { get; set; }
        /// <summary>
        /// IsSalesInvoice and IsPurchaseInvoice are separate flags, and nothing here keeps them
        /// from both being true.
        /// </summary>
        public bool IsSalesInvoice { get; set; }
        public bool IsPurchaseInvoice { get; set; }
        public decimal GrandTotal { get; set; }
        public string CustomerPaymentMode { get; set; }
        public string Reference { get; set; }
        public bool IsOrderNumberRequired { get; set; }
        public string LPO { get; set; }
        public string Customer { get; set; }
        public string Vendor { get; set; }
        public string VATNo { get; set; }
        public string ReturnsInvoiceNo { get; set; }
        public string CNReason { get; set; }
        public CustomerEntity RetrieveCustomerSetting { get; set; }
        public VendorEntity RetrieveVendorSettings { get; set; }
        public string posDrawer { get; set; }
        /// <summary>
        /// The collections and linked entities start null and must be assigned before use.
        /// </summary>
        public ObservableCollection<SalesEntity> SalesEntities { get; set; }
        public ObservableCollection<PurchasesEntity> PurchasesEntities { get; set; }
        public ObservableCollection<InvEntity> InvEntities { get; set; }
        public bool IsCashMode { get; set; }
        public TenderTypesEntity SelectedTenderType { get; set; }
        public EFDInvoiceEntity EFDInvoiceData { get; set; }
        public bool IsPOS { get; set; }
        public bool IsWorkShop { get; set; }
        public string CurrencyType { get; set; }
        public decimal ConversionRate { get; set; }
        public decimal ZMWConversionFactor { get; set; }
        public bool IsForeignCustomer { get; set; }
        public bool IsAdjust { get; set; }
        public bool IsUsedVendInvForDocNumberChecked { get; set; }
        public string Cashier { get; set; }
        public string UserName { get; set; }
        public string VendInvNo { get; set; }
        /// <summary>
        /// Reads DateTime.MinValue until set.
        /// </summary>
        public DateTime DocumentDate { get; set; }
        public InvTrackingModuleTypesEnum TransType {get;set;}
        public string DocNumber { get; set; }
        public string salesTransactions { get; set; }
        public bool IsNegAdjust{ get; set; }


    }
}
