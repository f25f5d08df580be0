/*
 * Menu item with Title and NodeIconPathStyle strings, both marked [DataMember] for data-contract
 * serialization.
 */
using System.Runtime.Serialization;

namespace Palladium.Entities
{
    public class ConfigurationMenuItemEntity : BaseEntity
    {
        [DataMember]
        public string Title { get; set; }
        [DataMember]
        public string NodeIconPathStyle { get; set; }
    }
}
