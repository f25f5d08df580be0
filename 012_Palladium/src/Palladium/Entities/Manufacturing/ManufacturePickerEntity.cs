/*
 * A plain record of type, code and description, all strings, for one pick-list entry.
 */
using System;

namespace Palladium.Entities.Manufacturing
{
    public class ManufacturePickerEntity
    {
        public string Type { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }

    }
}
