/*
 * Reads item number conversion settings from tblInvNumConv through the shared context's
 * repository. One query reports whether any active row exists. The other maps the row for a given
 * conversion name into an InvNumConvEntity: the hyphen flag, plus a checked flag, place count,
 * type and start value for each of the four segments.
 */
using Palladium.Model;
using NorreLio.Obberen.Common.Settings;
using System;
using System.Linq;
using Palladium.Entities;
using Palladium.Common.Shared;
using Palladium.Model.DBContext;
using System.Data.SqlClient;
using System.Data;
using System.Transactions;

namespace Palladium.BusinessService
{
    public class ItemNumConvBuildService : BaseService
    {
        public ItemNumConvBuildService() : base(false) { }

        public bool CheckSegmentsExists()
        {
            try
            {
                // Gives true when at least one row has bitInactive false. An empty table, or one
                // where every row is inactive, gives false.
                return _dBContext.Repository<tblInvNumConv>().Table().Where(i => i.bitInactive == false).Count() > 0;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public InvNumConvEntity GetInvNumConvEntity(string InvNumConv)
        {
            try
            {
                // The projection runs inside the query. FirstOrDefault returns null when no row
                // has this name, and only the first row when several do.
                return _dBContext.Repository<tblInvNumConv>().Table().Where(i => i.strInvNumConv == InvNumConv).Select(invNumConv => new InvNumConvEntity
                {
                    AllowHyphens = invNumConv.bitAllowHyphens,
                    IsSeg1Checked = invNumConv.bitSeg1Checked,
                    Seg1Places = invNumConv.intSeg1Places,
                    IsSeg2Checked = invNumConv.bitSeg2Checked,
                    Seg2Places = invNumConv.intSeg2Places,
                    IsSeg3Checked = invNumConv.bitSeg3Checked,
                    Seg3Places = invNumConv.intSeg3Places,
                    IsSeg4Checked = invNumConv.bitSeg4Checked,
                    Seg4Places = invNumConv.intSeg4Places,
                    Seg1Type = invNumConv.intSeg1Type,
                    Seg2Type = invNumConv.intSeg2Type,
                    Seg3Type = invNumConv.intSeg3Type,
                    Seg4Type = invNumConv.intSeg4Type,
                    Seg1StartAt = invNumConv.strSeg1StartAt,
                    Seg2StartAt = invNumConv.strSeg2StartAt,
                    Seg3StartAt = invNumConv.strSeg3StartAt,
                    Seg4StartAt = invNumConv.strSeg4StartAt,
                }).FirstOrDefault();
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
