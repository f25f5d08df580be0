using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Entities;
using System.Transactions;
using System.Data.SqlClient;
using System.Data.Entity.Core.Metadata.Edm;

namespace Palladium.BusinessService.Inventory
{
    /// <summary>
    /// Every method sets ProcedureName and rebuilds the parameter list on the shared _dBContext, so
    /// two calls must never overlap on one instance.
    /// </summary>
    public class SegmentedItemNoBuilderService : BaseService
    {
        /// <summary>
        /// Gets the inv num conv for inv num conv.
        /// </summary>
        /// <param name="invnumconv">The invnumconv.</param>
        /// <returns>IEnumerable&lt;InvNumConvEntity&gt;.</returns>
        /// <exception cref="System.Exception"></exception>
        public IEnumerable<InvNumConvEntity> GetInvNumConvForInvNumConv(string invnumconv)
        {
            try
            {
                // The name must match the stored procedure exactly; parameter names below must
                // match its declared parameters too.
                _dBContext.ProcedureName = "GetInvNumConvForInvNumConv";
                // CreateParameters runs before any AddParameters so values from an earlier call on
                // the same context are not sent again.
                _dBContext.CreateParameters();
                _dBContext.AddParameters("InvNumConv", invnumconv);
                // The result is returned as given, without ToList, so when the query runs depends
                // on ExecWithStoreProcedure and on the caller.
                return _dBContext.ExecWithStoreProcedure<InvNumConvEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());                
            }
            catch (Exception ex)
            {
                // Rethrowing with "throw ex" resets the stack trace to this line, so the original
                // throw site is lost from the trace.
                throw ex;
            }
        }

        /// <summary>
        /// Gets all segment list.
        /// </summary>
        /// <param name="seg1Checked">if set to <c>true</c> [seg1 checked].</param>
        /// <param name="seg2Checked">if set to <c>true</c> [seg2 checked].</param>
        /// <param name="seg3Checked">if set to <c>true</c> [seg3 checked].</param>
        /// <param name="seg4Checked">if set to <c>true</c> [seg4 checked].</param>
        /// <param name="seg1">The seg1.</param>
        /// <param name="seg2">The seg2.</param>
        /// <param name="seg3">The seg3.</param>
        /// <param name="seg4">The seg4.</param>
        /// <param name="invNumConv">The inv num conv.</param>
        /// <returns>IEnumerable&lt;System.String&gt;.</returns>
        /// <exception cref="System.Exception"></exception>
        public IEnumerable<string> GetAllSegmentList(
                                                    bool seg1Checked, bool seg2Checked, bool seg3Checked, bool seg4Checked,
                                                    bool seg1, bool seg2, bool seg3, bool seg4,  string invNumConv)
        {
            try
            {
                // Four checked flags and four segment flags are sent separately; the procedure
                // decides how each pair combines.
                _dBContext.ProcedureName = "GetAllSegmentList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Seg1Checked", seg1Checked);
                _dBContext.AddParameters("Seg2Checked", seg2Checked);
                _dBContext.AddParameters("Seg3Checked", seg3Checked);
                _dBContext.AddParameters("Seg4Checked", seg4Checked);
                _dBContext.AddParameters("Seg1", seg1);
                _dBContext.AddParameters("Seg2", seg2);
                _dBContext.AddParameters("Seg3", seg3);
                _dBContext.AddParameters("Seg4", seg4);
                // This procedure takes the convention under the name SQstrInvNumConv, not
                // InvNumConv as the other procedures here do.
                _dBContext.AddParameters("SQstrInvNumConv", invNumConv);
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }            
        }

        /// <summary>
        /// Gets all item int item number.
        /// </summary>
        /// <returns>IEnumerable&lt;InvEntity&gt;.</returns>
        /// <exception cref="System.Exception"></exception>
        public IEnumerable<InvEntity> GetAllItemIntItemNumber()
        {
            try
            {
                // The procedure takes no parameters, but CreateParameters still clears any left
                // over from the previous call.
                _dBContext.ProcedureName = "GetAllItemIntItemNumber";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<InvEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the maximum item segment.
        /// </summary>
        /// <param name="invNumConv">The inv num conv.</param>
        /// <param name="startText">The start text.</param>
        /// <param name="seg1Checked">if set to <c>true</c> [seg1 checked].</param>
        /// <param name="seg2Checked">if set to <c>true</c> [seg2 checked].</param>
        /// <param name="seg3Checked">if set to <c>true</c> [seg3 checked].</param>
        /// <param name="lastActiveSegment">The last active segment.</param>
        /// <returns>IEnumerable&lt;InventoryEntity&gt;.</returns>
        /// <exception cref="System.Exception"></exception>
        public IEnumerable<InventoryEntity> GetMaxItemSegment(string invNumConv, string startText, bool seg1Checked, bool seg2Checked, bool seg3Checked, int lastActiveSegment)
        { 
            try
            {
                // Only three checked flags are sent; the fourth segment is covered by
                // lastActiveSegment.
                _dBContext.ProcedureName = "GetMaxItemSegment";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("InvNumConv", invNumConv);
                _dBContext.AddParameters("StartText", startText);
                _dBContext.AddParameters("Seg1Checked", seg1Checked);
                _dBContext.AddParameters("Seg2Checked", seg2Checked);
                _dBContext.AddParameters("Seg3Checked", seg3Checked);
                // lastActiveSegment is passed through unchanged, with no range check in this
                // method.
                _dBContext.AddParameters("LastActiveSegment", lastActiveSegment);
                return _dBContext.ExecWithStoreProcedure<InventoryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
