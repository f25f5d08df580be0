/*
 * Wraps a single Info object; the class is declared partial.
 */
using Newtonsoft.Json;

namespace Palladium.Entities
{
    public partial class Data
    {
        public Info info { get; set; }
    }
}
