/*
 * Holds a province's name, its numeric id, and a separate ProvinceOld value.
 */
namespace Palladium.Entities
{
    public class ProvinceEntity:BaseEntity
    {
        public string Province { get; set; }
        public long ProvinceId { get; set; }
        public string ProvinceOld { get; set; }
    }
}
