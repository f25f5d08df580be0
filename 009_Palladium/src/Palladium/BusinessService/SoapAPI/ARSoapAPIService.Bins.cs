/*
 * Looks up the extended bin records for a part at a location through the common service, first
 * limited to one user when a username is given, and stamps each result with the caller's row and
 * document ids. When nothing is found, a second search without the user tells a security block
 * apart from a part with no bin setup. Unless type is 5, an empty result ends in a user-facing
 * exception.
 */
using Palladium.Common;
using Palladium.Common.Enums;
using Palladium.Common.Helpers;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.SoapAPI
{
    /// <summary>
    /// ARSoapAPIService is a service to process data that service from SoapAPI
    /// </summary>
    public partial class ARSoapAPIService: BaseService
    {
        /// <summary>
        /// Get all bin items
        /// </summary>
        /// <param name="partNumber"></param>
        /// <param name="location"></param>
        /// <param name="rowId"></param>
        /// <param name="type"></param>
        /// <param name="username"></param>
        /// <param name="docId"></param>
        /// <returns></returns>
        public List<InvExtBinEntity> GetAllBinItems(string partNumber, string location, int rowId, int type, string username, string docId = "")
        {
            try
            {
                List<InvExtBinEntity> filterBins = new List<InvExtBinEntity>();
                List<InvExtBinEntity> binsNotFound = new List<InvExtBinEntity>();

                bool isAssignedToUser = false;

                // The search covers only allowed bins for this part and location, and carries the
                // caller's row and document ids.
                InvExtBinEntity searchBin = new InvExtBinEntity
                {
                    IsAllowed = true,
                    PartNumber = partNumber,
                    LocName = location,
                    RowId = rowId,
                    DocId = docId
                };

                if (filterBins != null)
                {
                    filterBins.RemoveAll(x => x.RowId == rowId && ((docId == "" && String.IsNullOrWhiteSpace(x.DocId)) || x.DocId == docId));
                }

                // A null or empty username leaves the search open to all users, and the retry
                // below is skipped.
                if (!string.IsNullOrEmpty(username))
                {
                    isAssignedToUser = true;
                    searchBin.UserName = username;
                }

                List<InvExtBinEntity> bins = new List<InvExtBinEntity>(_objCommonService.BinExt_Search(searchBin, string.Empty));

                if(bins.Count == 0)
                {
                    if (isAssignedToUser )
                    {
                        searchBin.UserName = null;

                        // Repeats the same search without the user filter; a hit means bins exist
                        // but are not assigned to this user, so the first bin's code goes into the
                        // message.
                        binsNotFound = new List<InvExtBinEntity>(_objCommonService.BinExt_Search(searchBin, string.Empty));

                        if(binsNotFound.Count > 0)
                        {
                            throw new InvalidUserOperationException(String.Format(ExceptionMessage.WHBinSecurityEnforced, binsNotFound.FirstOrDefault().BinCode));
                        }

                        // Type 5 lets an empty result return as an empty list; any other type
                        // fails because the part has no bin set up.
                        if (type != 5)
                        {
                            throw new InvalidUserOperationException(String.Format(ExceptionMessage.BinPartNotSetup, partNumber));
                        }
                    }
                    else
                    {
                        // Without a username, the message comes from
                        // SystemVariables.BinLocNotSetup rather than ExceptionMessage.
                        if (type != 5)
                        {
                            throw new InvalidUserOperationException(String.Format(SystemVariables.BinLocNotSetup, partNumber));
                        }
                    }
                }

                // Each result takes the caller's rowId and docId so it can be matched to its
                // source row; with rowId 3, every returned bin has RowId 3.
                foreach (var bin in bins)
                {
                    bin.RowId = rowId;
                    bin.DocId = docId;
                    filterBins.Add(bin);
                }

                return filterBins;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }

}
