using System;

namespace Palladium.Model.Zaltetro
{
    /// <summary>
    /// Pairs a Palladium customer id with its Zaltetro id.
    /// </summary>
    public class CustomerSyncRecord
    {
        public Guid Id { get; set; }

        public Guid PalladiumId { get; set; }

        public Guid ZaltetroId { get; set; }
    }
}
