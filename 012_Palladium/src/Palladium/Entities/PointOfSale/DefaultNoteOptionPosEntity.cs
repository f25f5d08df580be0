/*
 * Groups five string options with one boolean SMS flag; IsAutoSMSInv starts false and every string
 * starts null until set.
 */
using System;

namespace Palladium.Entities.PointOfSale
{
    public class DefaultNoteOptionPosEntity
    {
        public string AutoInv { get; set; }

        public string AutoSO { get; set; }

        public string AutoLB { get; set; }

        public string AutoQU { get; set; }

        public Boolean IsAutoSMSInv { get; set; }

        public string AutoSMSInv { get; set; }
    }
}
