/*
 * Groups one store's export settings with its customer, department, tender type and supplier
 * mappings. Each mapping class carries its own int StoreId, while this StoreId is a long. Nothing
 * here checks that the ids match. These are plain auto-properties with no change notification, so
 * a bound view does not see later edits.
 */
using System;
using System.Collections.ObjectModel;

namespace Palladium.Entities.CommonEntity.GAAP
{
    /// <summary>
    /// Per-store export settings together with that store's four mapping collections, which start
    /// null until assigned.
    /// </summary>
    public class GAAPStoreEntity
    {
        #region

        public long StoreId { get; set; }

        public string StoreName { get; set; }

        public string GAAPControlAccount { get; set; }

        public string GAAPControlAccountDesc { get; set; }

        public bool IsEnableEDI { get; set; }

        public string EndpointURL { get; set; }

        public string APIKey { get; set; }

        public string StoreEDICode { get; set; }

        /// <summary>
        /// Null means no import has been recorded.
        /// </summary>
        public DateTime? LastImportDate { get; set; }

        public bool IsInactive { get; set; }

        public ObservableCollection<GAAPCustomerEntity> GAAPCustomerEntities { get; set; }

        public ObservableCollection<GAAPDepartmentEntity> GAAPDepartmentEntities { get; set; }

        public ObservableCollection<GAAPTenderTypeEntity> GAAPTenderTypeEntities { get; set; }

        public ObservableCollection<GAAPSupplierEntity> GAAPSupplierEntities { get; set; }

        /// <summary>
        /// Free-form strings that are not checked against any tax code list here.
        /// </summary>
        public string SaleVATCode { get; set; }

        public string PurchaseVATCode { get; set; }

        public string Comment { get; set; }

        #endregion
    }
}
