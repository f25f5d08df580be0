using System;

namespace Palladium.Model.Zaltetro
{
    /// <summary>
    /// A job received from the workshop system; GroupId is the customer's id there.
    /// </summary>
    public class ZaltetroJobReceivedDTO
    {
        public Guid GroupId { get; set; }
        public string Name { get; set; }
    }
}
