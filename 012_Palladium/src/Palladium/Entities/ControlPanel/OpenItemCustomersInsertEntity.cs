/*
 * Carries a set of long counters for a batch of records, inheriting BaseEntity, along with int GL
 * type, fiscal year and item code values. For eight prefixes (HDR, INV, DTL, PROJ, OB, BAL, CB,
 * JC) a TotCount sits beside a RecCount. The other fifteen prefixes have a RecCount only. The
 * class only stores values: nothing here checks that a RecCount stays within its TotCount or that
 * the counts are non-negative.
 */
using Palladium.Entities;
using Palladium.Entities.Kenya;

namespace Palladium.Entities.ControlPanel
{
    public class OpenItemCustomersInsertEntity : BaseEntity
    {
        /// <summary>
        /// HDR is one of the paired prefixes; intHDRRecCount below is its partner.
        /// </summary>
        public long intHDRTotCount
        {
            get;
            set;
        }

        public long intHDRRecCount
        {
            get;
            set;
        }

        /// <summary>
        /// CUST, VEND, REVHDR and REVDTL have no matching TotCount.
        /// </summary>
        public long intCUSTRecCount
        {
            get;
            set;
        }

        public long intVENDRecCount
        {
            get;
            set;
        }

        public long intINVTotCount
        {
            get;
            set;
        }

        public long intINVRecCount
        {
            get;
            set;
        }

        public long intDTLTotCount
        {
            get;
            set;
        }

        public long intDTLRecCount
        {
            get;
            set;
        }

        public long intREVHDRRecCount
        {
            get;
            set;
        }

        public long intREVDTLRecCount
        {
            get;
            set;
        }

        /// <summary>
        /// PROJ declares its RecCount before its TotCount, the reverse of the HDR, INV and DTL
        /// pairs.
        /// </summary>
        public long intPROJRecCount
        {
            get;
            set;
        }

        public long intPROJTotCount
        {
            get;
            set;
        }

        /// <summary>
        /// intGLType and intFiscalYr are int, not long like the counters around them, and both
        /// default to zero until set.
        /// </summary>
        public int intGLType
        {
            get;
            set;
        }

        public int intFiscalYr
        {
            get;
            set;
        }

        public long intOBTotCount
        {
            get;
            set;
        }

        public long intOBRecCount
        {
            get;
            set;
        }

        public long intBALTotCount
        {
            get;
            set;
        }

        public long intBALRecCount
        {
            get;
            set;
        }

        public long intCBTotCount
        {
            get;
            set;
        }

        public long intCBRecCount
        {
            get;
            set;
        }

        public long intVENDCATRecCount
        {
            get;
            set;
        }

        public long intTCRecCount
        {
            get;
            set;
        }

        public long intSPRecCount
        {
            get;
            set;
        }

        public long intINVCATRecCount
        {
            get;
            set;
        }

        public long intINVLOCRecCount
        {
            get;
            set;
        }

        public long intACCRecCount
        {
            get;
            set;
        }

        public long intJCTotCount
        {
            get;
            set;
        }

        public long intJCRecCount
        {
            get;
            set;
        }

        public long intCUSTCATRecCount
        {
            get;
            set;
        }

        public long intCUSTLOCRecCount
        {
            get;
            set;
        }

        /// <summary>
        /// intPRJRecCount is a separate property from intPROJRecCount; nothing in this class
        /// relates the two.
        /// </summary>
        public long intPRJRecCount
        {
            get;
            set;
        }

        public long intCCRecCount
        {
            get;
            set;
        }

        public long intASRecCount
        {
            get;
            set;
        }

        /// <summary>
        /// ItemCode is an int, so it holds a numeric code and not text.
        /// </summary>
        public int ItemCode
        {
            get;
            set;
        }
    }
}
