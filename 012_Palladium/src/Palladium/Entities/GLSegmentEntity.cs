/*
 * Describes a GL account segment layout: a segment string and description, then ten numbered
 * groups, each holding a segment value, name, format and length, plus an in-use flag. Every member
 * is marked DataMember with IsRequired = false, so a serializer that honours these attributes
 * accepts input that lacks any of them and leaves that property at its default. All numeric and
 * flag members are nullable, which keeps a missing or null value distinct from zero or false.
 * GLSegmentFormatSetupEntity repeats these same members without the attributes.
 */
using System.Runtime.Serialization;

namespace Palladium.Entities
{
    public class GLSegmentEntity : BaseEntity
    {
        /// <summary>
        /// Kept as a string, so the segment value keeps whatever characters it arrives with rather
        /// than being parsed into a number.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string strGLAccountSegment { get; set; }
        [DataMember(IsRequired = false)]
        public string strDesc { get; set; }
        /// <summary>
        /// intSegment1 through intSeg1Length form the first of ten groups. Segments 2 to 10 repeat
        /// the same four members, so any change to the group shape has to be made ten times here
        /// and mirrored in GLSegmentFormatSetupEntity.
        /// </summary>
        [DataMember(IsRequired = false)]
        public int? intSegment1 { get; set; }
        [DataMember(IsRequired = false)]
        public string strSeg1Name { get; set; }
        [DataMember(IsRequired = false)]
        public int? intSeg1Format { get; set; }
        [DataMember(IsRequired = false)]
        public int? intSeg1Length { get; set; }
        [DataMember(IsRequired = false)]
        public int? intSegment2 { get; set; }
        [DataMember(IsRequired = false)]
        public string strSeg2Name { get; set; }
        [DataMember(IsRequired = false)]
        public int? intSeg2Format { get; set; }
        [DataMember(IsRequired = false)]
        public int? intSeg2Length { get; set; }
        [DataMember(IsRequired = false)]
        public int? intSegment3 { get; set; }
        [DataMember(IsRequired = false)]
        public string strSeg3Name { get; set; }
        [DataMember(IsRequired = false)]
        public int? intSeg3Format { get; set; }
        [DataMember(IsRequired = false)]
        public int? intSeg3Length { get; set; }
        [DataMember(IsRequired = false)]
        public int? intSegment4 { get; set; }
        [DataMember(IsRequired = false)]
        public string strSeg4Name { get; set; }
        [DataMember(IsRequired = false)]
        public int? intSeg4Format { get; set; }
        [DataMember(IsRequired = false)]
        public int? intSeg4Length { get; set; }
        [DataMember(IsRequired = false)]
        public int? intSegment5 { get; set; }
        [DataMember(IsRequired = false)]
        public string strSeg5Name { get; set; }
        [DataMember(IsRequired = false)]
        public int? intSeg5Format { get; set; }
        [DataMember(IsRequired = false)]
        public int? intSeg5Length { get; set; }
        [DataMember(IsRequired = false)]
        public int? intSegment6 { get; set; }
        [DataMember(IsRequired = false)]
        public string strSeg6Name { get; set; }
        [DataMember(IsRequired = false)]
        public int? intSeg6Format { get; set; }
        [DataMember(IsRequired = false)]
        public int? intSeg6Length { get; set; }
        [DataMember(IsRequired = false)]
        public int? intSegment7 { get; set; }
        [DataMember(IsRequired = false)]
        public string strSeg7Name { get; set; }
        [DataMember(IsRequired = false)]
        public int? intSeg7Format { get; set; }
        [DataMember(IsRequired = false)]
        public int? intSeg7Length { get; set; }
        [DataMember(IsRequired = false)]
        public int? intSegment8 { get; set; }
        [DataMember(IsRequired = false)]
        public string strSeg8Name { get; set; }
        [DataMember(IsRequired = false)]
        public int? intSeg8Format { get; set; }
        [DataMember(IsRequired = false)]
        public int? intSeg8Length { get; set; }
        [DataMember(IsRequired = false)]
        public int? intSegment9 { get; set; }
        [DataMember(IsRequired = false)]
        public string strSeg9Name { get; set; }
        [DataMember(IsRequired = false)]
        public int? intSeg9Format { get; set; }
        [DataMember(IsRequired = false)]
        public int? intSeg9Length { get; set; }
        [DataMember(IsRequired = false)]
        public int? intSegment10 { get; set; }
        [DataMember(IsRequired = false)]
        public string strSeg10Name { get; set; }
        [DataMember(IsRequired = false)]
        public int? intSeg10Format { get; set; }
        [DataMember(IsRequired = false)]
        public int? intSeg10Length { get; set; }

        /// <summary>
        /// A bool? rather than a bool, so null (not supplied) can be told apart from false.
        /// </summary>
        [DataMember(IsRequired = false)]
        public bool? bitIsUsed { get; set; }
    }
}
