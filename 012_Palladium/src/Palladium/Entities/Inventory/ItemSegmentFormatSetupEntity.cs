/*
 * Describes an item-number format: a code and description, type, hyphen setting, and up to four
 * segments. Each segment has enabled and checked flags, a name, an attribute, places, a type and a
 * start value. The class is a DataContract, so DataContractSerializer writes only members marked
 * DataMember. IsRequired = false lets a payload omit any of them. Every member is a string or a
 * nullable type, so an omitted value reads as null rather than false or zero, and consumers must
 * handle null for each one.
 */
using System;
using System.Runtime.Serialization;


namespace Palladium.Entities.Inventory
{
    [DataContract]
    public class ItemSegmentFormatSetupEntity : BaseEntity
    {
        [DataMember(IsRequired = false)]
        public string InvNumConv { get; set; }
        [DataMember(IsRequired = false)]
        public string Desc { get; set; }
        [DataMember(IsRequired = false)]
        public int? Type { get; set; }
        [DataMember(IsRequired = false)]
        public bool? AllowHyphens { get; set; }

        /// <summary>
        /// Segment 1 settings. Segments 2 to 4 repeat the same five members, and each segment's
        /// Type and StartAt are declared further down.
        /// </summary>
        [DataMember(IsRequired = false)]
        public bool? Seg1Enabled { get; set; }
        [DataMember(IsRequired = false)]
        public bool? Seg1Checked { get; set; }
        [DataMember(IsRequired = false)]
        public string Seg1Name { get; set; }
        [DataMember(IsRequired = false)]
        public int? Seg1Attribute { get; set; }
        [DataMember(IsRequired = false)]
        public int? Seg1Places { get; set; }

        [DataMember(IsRequired = false)]
        public bool? Seg2Enabled { get; set; }
        [DataMember(IsRequired = false)]
        public bool? Seg2Checked { get; set; }
        [DataMember(IsRequired = false)]
        public string Seg2Name { get; set; }
        [DataMember(IsRequired = false)]
        public int? Seg2Attribute { get; set; }
        [DataMember(IsRequired = false)]
        public int? Seg2Places { get; set; }

        [DataMember(IsRequired = false)]
        public bool? Seg3Enabled { get; set; }
        [DataMember(IsRequired = false)]
        public bool? Seg3Checked { get; set; }
        [DataMember(IsRequired = false)]
        public string Seg3Name { get; set; }
        [DataMember(IsRequired = false)]
        public int? Seg3Attribute { get; set; }
        [DataMember(IsRequired = false)]
        public int? Seg3Places { get; set; }

        [DataMember(IsRequired = false)]
        public bool? Seg4Enabled { get; set; }
        [DataMember(IsRequired = false)]
        public bool? Seg4Checked { get; set; }
        [DataMember(IsRequired = false)]
        public string Seg4Name { get; set; }
        [DataMember(IsRequired = false)]
        public int? Seg4Attribute { get; set; }
        [DataMember(IsRequired = false)]
        public int? Seg4Places { get; set; }

        [DataMember(IsRequired = false)]
        public bool? Inactive { get; set; }
        /// <summary>
        /// A nullable bool, so null, false and true are three distinct states.
        /// </summary>
        [DataMember(IsRequired = false)]
        public bool? Default { get; set; }
        [DataMember(IsRequired = false)]
        public int? NumberType { get; set; }
        [DataMember(IsRequired = false)]
        public int? Seg4Type { get; set; }
        /// <summary>
        /// StartAt values are held as strings, not numbers, and nothing here parses them.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string Seg4StartAt { get; set; }
        [DataMember(IsRequired = false)]
        public int? Seg1Type { get; set; }
        [DataMember(IsRequired = false)]
        public string Seg1StartAt { get; set; }
        [DataMember(IsRequired = false)]
        public int? Seg2Type { get; set; }
        [DataMember(IsRequired = false)]
        public string Seg2StartAt { get; set; }
        [DataMember(IsRequired = false)]
        public int? Seg3Type { get; set; }
        [DataMember(IsRequired = false)]
        public string Seg3StartAt { get; set; }

    }
}
