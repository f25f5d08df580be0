/*
 * Loads general ledger segment data for report filters through two stored procedures: one returns
 * the segment format setup and one searches segment setup rows. Both methods name the procedure on
 * the inherited _dBContext, call CreateParameters, add any inputs and execute. They then copy each
 * returned row field by field into a new entity and collect these in a List. Callers get that
 * list, whose items are new instances and not the objects the query produced. Neither method calls
 * Save or opens a transaction.
 */
using Palladium.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.GeneralLedger.Reports
{
    public class RptSegmentFIlterService : BaseService
    {
        public RptSegmentFIlterService() : base(false)
        {
        }

        /// <summary>
        /// Returns one entity per row of prGLSegmentFormatSetup_SelectAll, with the account
        /// segment, ten name/format/length groups and IsUsed; no rows gives an empty list, not
        /// null.
        /// </summary>
        public IEnumerable<GLSegmentFormatSetupEntity> GLSegmentFormatSetup_SelectAll()
        {
            try
            {
                _dBContext.ProcedureName = "prGLSegmentFormatSetup_SelectAll";
                _dBContext.CreateParameters();
                var sqlData = _dBContext.ExecWithStoreProcedure<GLSegmentFormatSetupEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                List<GLSegmentFormatSetupEntity> fitems = new List<GLSegmentFormatSetupEntity>();

                // Only the properties assigned below are copied; any other property on the new
                // entity keeps the value its constructor gives it.
                foreach (GLSegmentFormatSetupEntity item in sqlData)
                {
                    GLSegmentFormatSetupEntity i = new GLSegmentFormatSetupEntity();
                    i.GLAccountSegment = item.GLAccountSegment;

                    // Segments 1 to 10 follow one pattern: the name is copied as is, then the
                    // format, then the length.
                    i.Seg1Name = item.Seg1Name;
                    i.Seg1Format = item.Seg1Format == 0 ? 0 : item.Seg1Format;
                    i.Seg1Length = item.Seg1Length == 0 ? 0 : item.Seg1Length;

                    i.Seg2Name = item.Seg2Name;
                    i.Seg2Format = item.Seg2Format == 0 ? 0 : item.Seg2Format;
                    i.Seg2Length = item.Seg2Length == 0 ? 0 : item.Seg2Length;

                    i.Seg3Name = item.Seg3Name;
                    i.Seg3Format = item.Seg3Format == 0 ? 0 : item.Seg3Format;
                    i.Seg3Length = item.Seg3Length == 0 ? 0 : item.Seg3Length;

                    i.Seg4Name = item.Seg4Name;
                    i.Seg4Format = item.Seg4Format == 0 ? 0 : item.Seg4Format;
                    i.Seg4Length = item.Seg4Length == 0 ? 0 : item.Seg4Length;

                    i.Seg5Name = item.Seg5Name;
                    i.Seg5Format = item.Seg5Format == 0 ? 0 : item.Seg5Format;
                    i.Seg5Length = item.Seg5Length == 0 ? 0 : item.Seg5Length;

                    i.Seg6Name = item.Seg6Name;
                    i.Seg6Format = item.Seg6Format == 0 ? 0 : item.Seg6Format;
                    i.Seg6Length = item.Seg6Length == 0 ? 0 : item.Seg6Length;

                    i.Seg7Name = item.Seg7Name;
                    i.Seg7Format = item.Seg7Format == 0 ? 0 : item.Seg7Format;
                    i.Seg7Length = item.Seg7Length == 0 ? 0 : item.Seg7Length;

                    i.Seg8Name = item.Seg8Name;
                    i.Seg8Format = item.Seg8Format == 0 ? 0 : item.Seg8Format;
                    i.Seg8Length = item.Seg8Length == 0 ? 0 : item.Seg8Length;

                    i.Seg9Name = item.Seg9Name;
                    i.Seg9Format = item.Seg9Format == 0 ? 0 : item.Seg9Format;
                    i.Seg9Length = item.Seg9Length == 0 ? 0 : item.Seg9Length;

                    i.Seg10Name = item.Seg10Name;
                    i.Seg10Format = item.Seg10Format == 0 ? 0 : item.Seg10Format;
                    i.Seg10Length = item.Seg10Length == 0 ? 0 : item.Seg10Length;
                    // IsUsed is copied last, after the tenth segment.
                    i.IsUsed = item.IsUsed;

                    fitems.Add(i);
                }

                return fitems;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads all eight search fields from glSegmentSetup and sends each one whatever value it
        /// holds, so fields the caller never set go out with their default values. glSegmentSetup
        /// must not be null, because its properties are read before the procedure runs. In that
        /// case the exception is caught below and thrown again.
        /// </summary>
        public IEnumerable<GLSegmentSetupEntity> GLSegmentSetup_Search(GLSegmentSetupEntity glSegmentSetup)
        {
            try
            {
                _dBContext.ProcedureName = "prGLSegmentSetup_Search";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("intSegmentSetupId", glSegmentSetup.SegmentSetupId);
                _dBContext.AddParameters("intSegmentId", glSegmentSetup.SegmentId);
                _dBContext.AddParameters("strCode", glSegmentSetup.Code);
                _dBContext.AddParameters("strDescription", glSegmentSetup.Description);
                _dBContext.AddParameters("bitIsPrimary", glSegmentSetup.IsPrimary);
                _dBContext.AddParameters("intAccType", glSegmentSetup.AccType);
                _dBContext.AddParameters("intAccClass", glSegmentSetup.AccClass);
                _dBContext.AddParameters("intGroupCode", glSegmentSetup.GroupCode);

                var sqlData = _dBContext.ExecWithStoreProcedure<GLSegmentSetupEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                // Rows are rebuilt as new GLSegmentSetupEntity objects that carry only the eight
                // search fields; an empty result gives an empty list.
                List<GLSegmentSetupEntity> fitems = new List<GLSegmentSetupEntity>();

                foreach (GLSegmentSetupEntity item in sqlData)
                {
                    GLSegmentSetupEntity i = new GLSegmentSetupEntity();
                    i.SegmentSetupId = item.SegmentSetupId == 0 ? 0 : item.SegmentSetupId;
                    i.SegmentId = item.SegmentId == 0 ? 0 : item.SegmentId;
                    i.Code = item.Code;
                    i.Description = item.Description;
                    i.IsPrimary = item.IsPrimary;
                    i.AccType = item.AccType == 0 ? 0 : item.AccType;
                    i.AccClass = item.AccClass == 0 ? 0 : item.AccClass;
                    i.GroupCode = item.GroupCode == 0 ? 0 : item.GroupCode;
                    fitems.Add(i);
                }
                return fitems;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
