/*
 * Defines the request, item, success, error and device-list shapes for a fiscalisation service.
 * Every amount is a string, so callers format the numbers themselves. The lowercase snake_case
 * names serialize as written, since no attributes rename them.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Palladium.Entities
{
    public class KenyaPergamonItemsEntity
    {
        public string name { get; set; }
        public string hscode { get; set; }
        public string net_price { get; set; }
        public string brut_price { get; set; }
        public string quantity { get; set; }
        /// <summary>
        /// Quantities and prices are strings, for example "2" or "150.00"; no conversion happens
        /// here.
        /// </summary>
        public string discount { get; set; }
    }

    public class KenyaCountryTransactionPergamonHelperEntity
    {
        public string invoice_date{ get; set; }
        public string invoice_number{ get; set; }
        public string invoice_pin{ get; set; }
        public List<KenyaPergamonItemsEntity> items_array { get; set; }
        public string customer_pin{ get; set; }
        public string customer_exid{ get; set; }
        public string grand_total{ get; set; }
        public string net_subtotal{ get; set; }
        public string tax_total{ get; set; }
        public string net_discount_total{ get; set; }
        public string sel_currency{ get; set; }
        public string rel_doc_number{ get; set; }

        /// <summary>
        /// items_array starts empty so items can be appended without a null check, though the
        /// setter still accepts null.
        /// </summary>
        public KenyaCountryTransactionPergamonHelperEntity()
        {
            items_array = new List<KenyaPergamonItemsEntity>();
        }
    }

    public class KenyaCountryTransactionPergamonResponseEntity
    {
        public string invoice_number { get; set; }
        public string cu_serial_number { get; set; }
        public string cu_invoice_number { get; set; }
        public string verify_url { get; set; }
        public string description { get; set; }
    }

    public class KenyaCountryTransactionPergamonErrorResponseEntity
    {
        /// <summary>
        /// The error body carries only a status string.
        /// </summary>
        public string error_status { get; set; }
    }
    public class KenyaCountryTransactionPergamonDevicesResponseEntity
    {
        /// <summary>
        /// The devices list stays null unless the response fills it.
        /// </summary>
        public List<string> devices { get; set; }
    }


}
