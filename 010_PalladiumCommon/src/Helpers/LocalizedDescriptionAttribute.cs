/*
 * Supplies a Description attribute text that is read from a resource table each time it is asked
 * for, instead of a fixed string.
 */
using System.ComponentModel;
using System.Resources;

namespace Palladium.Common.Helpers
{
    public class LocalizedDescriptionAttribute : DescriptionAttribute
    {
        private readonly string _resourceKey;
        private readonly ResourceManager _resource;

        public LocalizedDescriptionAttribute(string resourceKey, System.Type resourceType)
        {
            _resource = new ResourceManager(resourceType);
            _resourceKey = resourceKey;
        }

        public override string Description
        {
            get
            {
                // GetString uses the current UI culture; a missing or empty entry yields the key
                // in double brackets, e.g. "[[Paid]]" for key "Paid".
                string displayName = _resource.GetString(_resourceKey);

                return string.IsNullOrEmpty(displayName)
                    ? string.Format("[[{0}]]", _resourceKey)
                    : displayName;
            }
        }
    }
}
