/*
 * Holds one abbreviation record: an int ID, the Abbreviation text with its FullForm, an Inactive
 * flag, the time it was added and an optional update time.
 */
using System;

namespace Palladium.Entities
{
    public class AbbreviationEntity : BaseEntity
    {
        #region Constructor

        public AbbreviationEntity()
        {

        }


        #endregion

        #region Properties

        public int ID
        {
            get;
            set;
        }

        public string Abbreviation
        {
            get;
            set;
        }

        public string FullForm
        {
            get;
            set;
        }

        public bool Inactive
        {
            get;
            set;
        }

        public DateTime DateAdded
        {
            get;
            set;
        }

        /// <summary>
        /// Null when the record has never been updated, while DateAdded is non-nullable and starts
        /// at DateTime.MinValue.
        /// </summary>
        public Nullable<DateTime> DateUpdated
        {
            get;
            set;
        }



        #endregion

    }
}
