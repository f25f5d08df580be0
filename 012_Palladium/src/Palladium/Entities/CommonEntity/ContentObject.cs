/*
 * Bundles a data payload, globalInfo header and returnStateInfo into one object.
 */
namespace Palladium.Entities.CommonEntity
{
    public class ContentObject
    {
        public data data { get; set; }
        public globalInfo globalInfo { get; set; }
        public returnStateInfo returnStateInfo { get; set; }
    }
}
