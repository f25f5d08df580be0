/*
 * Holds classification code data as a list of entries; each entry has a code, a name, a level, a
 * use flag and two object-typed fields.
 */
using System;
using System.Collections.Generic;

namespace Palladium.Entities.CommonEntity.ZambiaEntity
{
    public class ClassificationCodeData
    { 
        #region "Constructor"

        public ClassificationCodeData()
        {
            // Creates an empty list so callers can add entries straight away; the setter can still
            // replace it with null.
            itemClsList = new List<ItemClsList>();
        }

        #endregion

        #region "Properties"

        public List<ItemClsList> itemClsList
        {
            get;
            set;
        }
        #endregion
    }

    public class ItemClsList
    {
        #region "Constructor"

        #endregion

        #region "Properties"
        public string itemClsCd
        {
            get;
            set;
        }

        public string itemClsNm
        {
            get;
            set;
        }

        public int itemClsLvl
        {
            get;
            set;
        }

        /// <summary>
        /// Typed as object, so any value or null can be held, and callers must check it before
        /// casting.
        /// </summary>
        public Object taxTyCd
        {
            get;
            set;
        }

        public object mjrTgYn
        {
            get;
            set;
        }

        public string useYn
        {
            get;
            set;
        }
        #endregion
    }
}
