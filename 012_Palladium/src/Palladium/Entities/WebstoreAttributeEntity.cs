/*
 * Webstore attribute records: a name, value, integer type and caption with an optional list of
 * string values, and a separate entry pairing a caption field with a caption value.
 */
using System.Collections.Generic;

namespace Palladium.Entities
{
    public class WebstoreAttributeEntity : BaseEntity
    {
        public string AttributeName { get; set; }
        public string AttributeValue { get; set; }
        public int AttributeType { get; set; }
        public string Caption { get; set; }
        /// <summary>
        /// AttributeList is not initialised, so it is null until a caller assigns a list.
        /// </summary>
        public List<string> AttributeList { get; set; }
    }
    public class WebstoreAttributeCaptionEntity : BaseEntity
    {
        public string CaptionValue { get; set; }
        public string CaptionField { get; set; }
    }
}
