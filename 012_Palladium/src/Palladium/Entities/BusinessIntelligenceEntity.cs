/*
 * Holds one business-intelligence view record and the per-user cube assignments attached to it. It
 * also derives a display grouping from two flags.
 */
using System.Collections.Generic;

namespace Palladium.Entities
{
    public class BusinessIntelligenceEntity : BaseEntity
    {
        public BusinessIntelligenceEntity()
        {
            // The list starts empty so callers can add UserCube entries without a null check,
            // though the setter can still replace it with null.
            UserCubeList = new List<UserCube>();
        }

        public string ViewName { get; set; }
        public string OldViewName { get; set; }
        public string Tag { get; set; }
        public string SQLViewName { get; set; }
        public string ViewDesc { get; set; }
        public bool CustomView { get; set; }
        public bool IsAvailable { get; set; }
        public int ImageIndex { get; set; }
        public bool IsMain { get; set; }
        /// <summary>
        /// This read-only grouping is computed from CustomView and IsMain: custom and not main
        /// gives "Custom Cubes", standard and not main gives "Standard Cubes", standard and main
        /// gives "Actions", and custom and main together falls through to an empty string. For
        /// example, CustomView=false and IsMain=true returns "Actions".
        /// </summary>
        public string ViewGroup
        {
            get
            {
                if (CustomView && !IsMain)
                {
                    return "Custom Cubes";
                }
                else if (!CustomView && !IsMain)
                {
                    return "Standard Cubes";
                }
                else if (!CustomView && IsMain)
                {
                    return "Actions";
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        public string UserName { get; set; }
        public int CubeType { get; set; }
        public List<UserCube> UserCubeList { get; set; }
        public int SaveType { get; set; }
        public long SrNo { get; set; }

    }

    public class UserCube
    {
        public string UserName { get; set; }
        public string CubeName { get; set; }
        public bool IsActive { get; set; }
    }
}
