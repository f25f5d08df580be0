/*
 * Tracks one sales-order line's quantities against quantities already on invoice, and derives
 * whether the line is complete and how much stays outstanding. The computed members only read the
 * public fields, so each reflects whatever was last assigned. ReturnQtyRemainingStock and
 * ReturnQtyRemaining never go below zero: each gives zero when the remaining quantity is zero or
 * not above the invoiced one.
 */
using System.Collections.Generic;
using System.Reflection.Emit;

namespace Palladium.Entities
{
    public class SOLinesEntity : BaseEntity
    {
        public List<SOLinesEntity> SOLinesList;
        public string PartNumber;
        public int LineNo;
        public decimal QtyONINVOICE = default(decimal);
        public decimal QtyONINVOICESTOCK = default(decimal);
        public decimal QtyOriginal;
        public decimal QtyRemaining;
        public decimal SellFromStock;
        public decimal SellQtyRemaining;
        public decimal ConverstionFactor = default(decimal);
        public decimal QtyONINVOIConversation = default(decimal);
        public bool LineIsCompleted => SellQtyRemaining <= QtyONINVOICESTOCK;

        public decimal ReturnQtyRemainingStock => SellQtyRemaining == decimal.Zero || SellQtyRemaining <= QtyONINVOICESTOCK ? decimal.Zero : SellQtyRemaining - QtyONINVOICESTOCK;

        public decimal ReturnQtyRemaining => QtyRemaining == decimal.Zero || QtyRemaining <= QtyONINVOICE ? decimal.Zero : QtyRemaining - QtyONINVOICE;

        /// <summary>
        /// When QtyONINVOICESTOCK × QtyONINVOIConversation is below SellQtyRemaining ×
        /// ConverstionFactor, it returns the stock gap divided by ConverstionFactor. For example,
        /// 2×1 &lt; 10×2 gives (10−2)/2 = 4. Otherwise it uses the ReturnQtyRemaining rule. With a
        /// zero ConverstionFactor the right side is 0, so the dividing branch needs a negative left
        /// side.
        /// </summary>
        public decimal ReturnQtyRemainingNew()
        {
            if (((QtyONINVOICESTOCK * QtyONINVOIConversation) < SellQtyRemaining * ConverstionFactor))
            {
                var calQtyRemainQtyOnInv = (SellQtyRemaining - QtyONINVOICESTOCK) / ConverstionFactor;
                return calQtyRemainQtyOnInv;
            }
            else
            {   
                if (QtyRemaining == decimal.Zero)
                {
                    return decimal.Zero;
                }
                else if (QtyRemaining <= QtyONINVOICE)
                {
                    return decimal.Zero;
                }
                else
                {
                    return QtyRemaining - QtyONINVOICE;
                }
            }
        }
    }
}
