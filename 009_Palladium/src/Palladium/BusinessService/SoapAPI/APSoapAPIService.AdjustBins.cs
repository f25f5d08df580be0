/*
 * Builds bin adjustment entries for a purchase document by loading its stored bin rows and
 * matching them to each purchase line. The caller's _listInvBinExtRowid is cleared and then filled
 * with one entry per matching bin row, holding that line's row id, part number and location plus
 * the bin's code, id and quantity. Available quantity is copied from a matching entry in
 * _listInvBinExt, which the method only reads.
 */
using Palladium.BusinessService.AccountPayable;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.BusinessService.Inventory;
using Palladium.Common;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.Entities.AccountsReceivable;
using Palladium.Entities.Inventory;
using Palladium.Model;
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Web;
using static System.Net.WebRequestMethods;

namespace Palladium.BusinessService.SoapAPI
{
    public partial class APSoapAPIService : BaseService
    {
        #region AP Module

        private async void PrepareBinForAdjust(string docNumber, string converFrom, ObservableCollection<PurchasesEntity> PurchasesEntities,
           List<InvExtBinEntity> _listInvBinExtRowid, List<InvExtBinEntity> _listInvBinExt)
        {
            try
            {
                // Clearing first means the list holds only this document's entries afterwards, not
                // ones left from an earlier call.
                if (_listInvBinExtRowid != null)
                {
                    _listInvBinExtRowid.Clear();
                }

                List<InvDocDTBinEntity> bins = new List<InvDocDTBinEntity>();
                // The "GRV" source reads bins through GetInvoiceDocPGDTBin, and any other value
                // uses GetInvoiceDocPDTBin. Single quotes are stripped from the number before
                // either lookup.
                if (converFrom == "GRV")
                {
                    bins = new List<InvDocDTBinEntity>(_objPurchasesService.GetInvoiceDocPGDTBin(docNumber.Replace("'", "")));
                }
                else
                {
                    bins = new List<InvDocDTBinEntity>(_objPurchasesService.GetInvoiceDocPDTBin(docNumber.Replace("'", "")));
                }

                for (int i = 0; i < PurchasesEntities.Count; i++)
                {
                    List<InvDocDTBinEntity> _bins = new List<InvDocDTBinEntity>();
                    if (converFrom == "GRV")
                    {
                        _bins = bins.Where(x => x.LineNo == PurchasesEntities.ElementAt(i).LineNumber && x.DocId == PurchasesEntities.ElementAt(i).PODocNo).ToList();
                    }
                    else
                    {
                        _bins = bins.Where(x => x.LineNo == PurchasesEntities.ElementAt(i).LineNumber && x.DocId == docNumber).ToList();
                    }

                    if (bins != null)
                    {
                        // A line with two matching bin rows yields two entries that share the same
                        // RowId.
                        foreach (InvDocDTBinEntity bnsEntity in _bins)
                        {
                            InvExtBinEntity invBinExt = new InvExtBinEntity();

                            invBinExt.RowId = PurchasesEntities.ElementAt(i).RowId;
                            invBinExt.PartNumber = PurchasesEntities.ElementAt(i).PartNumber;
                            invBinExt.LocName = PurchasesEntities.ElementAt(i).Location;

                            invBinExt.BinCode = bnsEntity.BinCode;
                            invBinExt.BinId = Convert.ToInt64(bnsEntity.BinId);
                            invBinExt.IssueQty = bnsEntity.Qty;
                            // DocId is always docNumber, even for "GRV", so the lookup below
                            // compares against docNumber.
                            invBinExt.DocId = docNumber;

                            // The match needs equal location, bin code and doc id, with the part
                            // number compared case-insensitively. FindIndex returns the first
                            // match.
                            int iIndex = _listInvBinExt.FindIndex(x => x.LocName.Equals(invBinExt.LocName) && x.PartNumber.ToLower().Equals(invBinExt.PartNumber.ToLower()) && x.BinCode.Equals(invBinExt.BinCode) && x.DocId.Equals(invBinExt.DocId));

                            // With no match, Avail keeps whatever default InvExtBinEntity gives
                            // it.
                            if (iIndex > -1)
                            {
                                invBinExt.Avail = _listInvBinExt[iIndex].Avail;
                            }

                            _listInvBinExtRowid.Add(invBinExt);
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        #endregion

    }
}
