using System;

namespace Palladium.Entities
{
    /// <summary>
    /// Filters of the customer (and employee) advance search picker.
    /// </summary>
    public class GetCustomerAdvSearchPickerSetEntity
    {
        public string CheckedFilterFieldName { get; set; }
        public string SearchText { get; set; }
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
        public string UserName { get; set; }
        public DateTime? LastUpdated { get; set; }
    }
}
