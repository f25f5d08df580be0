/*
 * Carries the inputs for importing general-ledger transaction history: type, date range, control
 * accounts, user, home currency, and account and currency mapping collections.
 */
using System;
using System.Collections.ObjectModel;

namespace Palladium.Entities
{
    public class ImportGLTransHistoryEntity
    {
        public int GLType { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? LastDate { get; set; }
        public string APControlAcc { get; set; }
        public string ARControlAcc { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// Both mapping collections are null until assigned, since there is no constructor.
        /// </summary>
        public ObservableCollection<UtilityAccountEntity> UtilityAccountEntitiesParam { get; set; }
        public  ObservableCollection<MapCurrencyCodeEntity> MapCurrencyCodeEntitiesParam { get; set; }
        public string PLHomeCurrencyCode { get; set; }
    }
}
