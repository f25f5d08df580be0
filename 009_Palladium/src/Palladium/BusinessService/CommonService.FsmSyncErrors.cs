/*
 * Declares a private set of string constants, one for each step of the centre pick workshop job
 * sync with FSM, so code inside the partial CommonService class can attach a fixed code to that
 * step.
 */
using System.Data.SqlClient;
using Palladium.Entities.CommonEntity;
using Palladium.Common;
using Palladium.Common.Helpers;
using Palladium.Common.Enums;
using Palladium.Model.DBContext;
using Palladium.Model;
using Palladium.Common.Shared;
using Palladium.Entities;
using Microsoft.SqlServer.Server;
using System.Xml.XPath;
using Newtonsoft.Json;
using Palladium.Entities.AccountsReceivable;
using System.Transactions;
using System.Web;
using Palladium.Model.Zaltetro;
using Palladium.BusinessService.AccountsReceivable;
using System.Xml.Serialization;

namespace Palladium.BusinessService
{
   public partial class CommonService : BaseService
   {
      #region Palladium to FSM Centre Pick Workshop Job Sync

      /// <summary>
      /// Being private, this class is reachable only from members of CommonService; the eight
      /// values share the prefix FSMCJ and run 001 to 008 with no repeats, so each code points to
      /// exactly one named step.
      /// </summary>
      private static class FsmWorkshopSyncErrorCodes
      {
         public const string SyncWorkshopJobFromFsm = "FSMCJ001";
         public const string CreateWorkshopJobForFsm = "FSMCJ002";
         public const string TryGetFsmSellLineTotal = "FSMCJ003";
         public const string TryGetFsmBuyUnitCost = "FSMCJ004";
         public const string EnsureWorkshopJobForFsm = "FSMCJ005";
         public const string DeleteOrphanedReversedJobSyncEntries = "FSMCJ006";
         public const string ResolvePalladiumTaxCode = "FSMCJ007";
         public const string TryCalculateWorkshopTaxAmounts = "FSMCJ008";
      }

      #endregion
   }
}
