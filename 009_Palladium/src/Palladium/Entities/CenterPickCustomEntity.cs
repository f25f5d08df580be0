using System;

namespace Palladium.Entities
{
    /// <summary>
    /// One profit center row of the center picker: its id and its name at each of the five levels.
    /// </summary>
    public class CenterPickCustomEntity
    {
        public Guid CenterID { get; set; }
        public string Lvl1 { get; set; }
        public string Lvl2 { get; set; }
        public string Lvl3 { get; set; }
        public string Lvl4 { get; set; }
        public string Lvl5 { get; set; }
        public bool TreeForeColor { get; set; }
    }
}
