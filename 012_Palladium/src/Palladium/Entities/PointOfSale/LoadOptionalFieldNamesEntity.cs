/*
 * Carries fourteen optional field labels, RecDoc1 to RecDoc14, each paired by its number with a
 * flag, IsRecDoc1 to IsRecDoc14. Only the shared suffix links a label to its flag, and nothing in
 * the class enforces that link, so callers must match the numbers themselves.
 */
namespace Palladium.Entities.PointOfSale
{
    public class LoadOptionalFieldNamesEntity
    {
        public string RecDoc1 { get; set; }
        public string RecDoc2 { get; set; }
        public string RecDoc3 { get; set; }
        public string RecDoc4 { get; set; }
        public string RecDoc5 { get; set; }
        public string RecDoc6 { get; set; }
        public string RecDoc7 { get; set; }
        public string RecDoc8 { get; set; }
        public string RecDoc9 { get; set; }
        public string RecDoc10 { get; set; }
        public string RecDoc11 { get; set; }
        public string RecDoc12 { get; set; }
        public string RecDoc13 { get; set; }
        public string RecDoc14 { get; set; }
        /// <summary>
        /// The flags start here, and IsRecDocN belongs with RecDocN above, so a new field needs
        /// both a label and a flag with the same number.
        /// </summary>
        public bool IsRecDoc1 { get; set; }
        public bool IsRecDoc2 { get; set; }
        public bool IsRecDoc3 { get; set; }
        public bool IsRecDoc4 { get; set; }
        public bool IsRecDoc5 { get; set; }
        public bool IsRecDoc6 { get; set; }
        public bool IsRecDoc7 { get; set; }
        public bool IsRecDoc8 { get; set; }
        public bool IsRecDoc9 { get; set; }
        public bool IsRecDoc10 { get; set; }
        public bool IsRecDoc11 { get; set; }
        public bool IsRecDoc12 { get; set; }
        public bool IsRecDoc13 { get; set; }
        public bool IsRecDoc14 { get; set; }
    }
}
