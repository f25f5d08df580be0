/*
 * Wraps a list of reason strings; the list stays null until a caller assigns one.
 */
using System;
using System.Collections.Generic;

namespace Palladium.Entities.PointOfSale
{
    public class CreditNoteReasonPosEntity
    {
        public List<String> CNReasonsList {get; set;}
    }
}
