using System;

namespace Palladium.Entities
{
    /// <summary>
    /// Carries defaults for a new sales document. Date and Required are non-nullable, so a missing
    /// value stays at DateTime.MinValue rather than null; check for that before showing or saving.
    /// All other members are strings and may be null when the source leaves them out.
    /// </summary>
    public class SalesPreLoadEntity : BaseEntity
    {
        /// <summary>
        /// For XAML binding, populated from sesAPI.GetPreLoadSales
        /// </summary>
        public string DocNumber { get; set; }

        /// <summary>
        /// For XAML binding, populated from sesAPI.GetPreLoadSales
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// For XAML binding, populated from sesAPI.GetPreLoadSales
        /// </summary>
        public DateTime Required { get; set; }

        /// <summary>
        /// For XAML binding, populated from sesAPI.GetPreLoadSales
        /// </summary>
        public string DocumentForm { get; set; }

        /// <summary>
        /// For XAML binding, populated from sesAPI.GetPreLoadSales
        /// </summary>
        public string DefaultSalesPerson { get; set; }

        /// <summary>
        /// For XAML binding, populated from sesAPI.GetPreLoadSales
        /// </summary>
        public string DefaultLocation { get; set; }

        /// <summary>
        /// For XAML binding, populated from sesAPI.GetPreLoadSales
        /// </summary>
        public string DefaultARDepartment { get; set; }

        /// <summary>
        /// For XAML binding, populated from sesAPI.GetPreLoadSales
        /// </summary>
        public string DefaultTerm { get; set; }

        /// <summary>
        /// For XAML binding, populated from sesAPI.GetPreLoadSales
        /// </summary>
        public string Notes { get; set; }

        /// <summary>
        /// For XAML binding, populated from sesAPI.GetPreLoadSales
        /// </summary>
        public string DefaultTaxCode { get; set; }
    }
}
