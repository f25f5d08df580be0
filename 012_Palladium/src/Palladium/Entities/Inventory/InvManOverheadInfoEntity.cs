/*
 * Overhead line for a work center with its account, department, amount and optional cost center.
 * Center builds the cost center's path text from up to five level names.
 */
namespace Palladium.Entities.Inventory
{
    using System;

    public class InvManOverheadInfoEntity
    {
        public string WCCode { get; set; }

        public string WCDesc { get; set; }

        public string GLNumber { get; set; }

        public string AccDesc { get; set; }

        public int Dept { get; set; }

        public Guid? CenterID { get; set; }

        public decimal Amount { get; set; }

        #region CostCenter

        /// <summary>
        /// Empty when CenterID is null. Otherwise it starts from Lvl1 and appends each non-empty
        /// later level after a backslash, skipping gaps, so Lvl1 A, Lvl2 empty and Lvl3 C give A\C.
        /// </summary>
        public string Center
        {
            get
            {
                var str = "";
                if (CenterID != null)
                {
                    // If Lvl1 is null and no later level is set, the result is null; if a later
                    // level is set, the text starts with a backslash.
                    str = Lvl1;
                    if (!string.IsNullOrEmpty(Lvl2))
                    {
                        str += string.Concat(@"\", Lvl2);
                    }
                    if (!string.IsNullOrEmpty(Lvl3))
                    {
                        str += string.Concat(@"\", Lvl3);
                    }
                    if (!string.IsNullOrEmpty(Lvl4))
                    {
                        str += string.Concat(@"\", Lvl4);
                    }
                    if (!string.IsNullOrEmpty(Lvl5))
                    {
                        str += string.Concat(@"\", Lvl5);
                    }
                }
                return str;
            }
        }

        public string Lvl1 { get; set; }

        public string Lvl2 { get; set; }

        public string Lvl3 { get; set; }

        public string Lvl4 { get; set; }

        public string Lvl5 { get; set; }
        #endregion
    }
}
