/*
 * Groups numbered option slots as flat properties: eighteen Doc strings, eighteen Rec flags, six
 * Inv strings and twelve Pay flags. DocN and RecN share a number by name only; nothing here links
 * them. The flags are plain bool, so a new instance has every Rec and Pay flag false and every
 * string null.
 */
namespace Palladium.Entities
{
    public class OptionFieldsEntity : BaseEntity
    {
        /// <summary>
        /// There is no indexer or collection, so code that walks these slots must name each
        /// property, and adding a slot means adding a property.
        /// </summary>
        public string Doc1 { get; set; }
        public string Doc2 { get; set; }
        public string Doc3 { get; set; }
        public string Doc4 { get; set; }
        public string Doc5 { get; set; }
        public string Doc6 { get; set; }
        public string Doc7 { get; set; }
        public string Doc8 { get; set; }
        public string Doc9 { get; set; }
        public string Doc10 { get; set; }
        public string Doc11 { get; set; }
        public string Doc12 { get; set; }
        public string Doc13 { get; set; }
        public string Doc14 { get; set; }
        public string Doc15 { get; set; }
        public string Doc16 { get; set; }
        public string Doc17 { get; set; }
        public string Doc18 { get; set; }
        public bool Rec1 { get; set; }
        public bool Rec2 { get; set; }
        public bool Rec3 { get; set; }
        public bool Rec4 { get; set; }
        public bool Rec5 { get; set; }
        public bool Rec6 { get; set; }
        public bool Rec7 { get; set; }
        public bool Rec8 { get; set; }
        public bool Rec9 { get; set; }
        public bool Rec10 { get; set; }
        public bool Rec11 { get; set; }
        public bool Rec12 { get; set; }
        public bool Rec13 { get; set; }
        public bool Rec14 { get; set; }
        public bool Rec15 { get; set; }
        public bool Rec16 { get; set; }
        public bool Rec17 { get; set; }
        public bool Rec18 { get; set; }
        public string Inv1 { get; set; }
        public string Inv2 { get; set; }
        public string Inv3 { get; set; }
        public string Inv4 { get; set; }
        public string Inv5 { get; set; }
        public string Inv6 { get; set; }
        /// <summary>
        /// The counts differ, with twelve Pay flags against six Inv strings, so code should not
        /// assume one Pay flag per Inv string.
        /// </summary>
        public bool Pay1 { get; set; }
        public bool Pay2 { get; set; }
        public bool Pay3 { get; set; }
        public bool Pay4 { get; set; }
        public bool Pay5 { get; set; }
        public bool Pay6 { get; set; }
        public bool Pay7 { get; set; }
        public bool Pay8 { get; set; }
        public bool Pay9 { get; set; }
        public bool Pay10 { get; set; }
        public bool Pay11 { get; set; }
        public bool Pay12 { get; set; }


    }
}
