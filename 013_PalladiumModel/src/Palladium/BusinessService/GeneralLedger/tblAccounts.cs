/*
 * Data class for one account row, keyed only by intGLNumber, which is a string capped at 30
 * characters; the other members are three integer codes and a description text.
 */
using System.ComponentModel.DataAnnotations;
using System.Data.Entity;
using Newtonsoft.Json;
using System;

namespace Palladium.BusinessService.GeneralLedger
{
    public class tblAccounts
    {
        #region Data

        [Key]
        [StringLength(30)]
        public string intGLNumber { get; set; }

        public Int32 intAccType { get; set; }
        public Int32 intAccClass { get; set; }

        public Int32 intGroupCode { get; set; }

        public string strDesc { get; set; }
        #endregion
    }
}
