/*
 * Holds one delivery method record: code, description, six generic fields, an inactive flag,
 * courier sender and service settings, and several document-type flags. Every property is a plain
 * auto-property, so assigning one raises no change notification.
 */
namespace Palladium.Entities
{
    public class DeliveryMethodsEntity : BaseEntity
    {
        public string DelMethodCode { get; set; }
        public string DelMethodDesc { get; set; }
        public string AddInfo { get; set; }
        public string Field1 { get; set; }
        public string Field2 { get; set; }
        public string Field3 { get; set; }
        public string Field4 { get; set; }
        public string Field5 { get; set; }
        public string Field6 { get; set; }
        public bool IsInactive { get; set; }

        /// <summary>
        /// The members below are courier and document settings kept on the same record. The bool
        /// flags default to false and the strings to null until loaded.
        /// </summary>
        public bool IsEnableEnvironment { get; set; }
        public string CourierOption { get; set; }
        public bool IsInvoiceAsWaybill { get; set; }
        public string CourierSenderAccNo { get; set; }
        public string CourierSenderContactPerson { get; set; }
        public string CourierSenderCompany { get; set; }
        public string CourierSenderAdd1 { get; set; }
        public string CourierSenderAdd4 { get; set; }
        public string CourierSenderAdd5 { get; set; }
        public string CourierSenderWebsite { get; set; }
        public string CourierSenderWorkTel { get; set; }
        public string CourierServiceType { get; set; }
        public string CourierStoreCode { get; set; }
        public bool IsShipmentFromInvoice { get; set; }
        public bool IsSalesInvoice { get; set; }
        public bool IsSalesOrder { get; set; }
        public bool IsMethod { get; set; }
        public string CourierPrefix { get; set; }
        public bool IsDisplay { get; set; }

        public DeliveryMethodsEntity() { }
    }

}
