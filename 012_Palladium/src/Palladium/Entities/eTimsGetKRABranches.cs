/*
 * Models a branch-list exchange. ResquestBranchesLists carries tin, bhfId and lastReqDt.
 * GetBranchesLists returns result fields plus a BData block, whose constructor starts bhfList
 * empty.
 */
using System.Collections.Generic;

namespace Palladium.Entities
{
    public class BData
    {
        public BData()
        {
            bhfList = new List<BhfList>();
        }
       public List<BhfList> bhfList { get; set; }
    }
    public class GetBranchesLists
    {
        public string resultCd { get; set; }
        public string resultMsg { get; set; }
        public string resultDt { get; set; }
        /// <summary>
        /// GetBranchesLists has no constructor, so data stays null until assigned.
        /// </summary>
        public BData data { get; set; }
    }
    public class ResquestBranchesLists
    {
        public string tin { get; set; }
        public string bhfId { get; set; }
        public string lastReqDt { get; set; }
    }
}
