/*
 * Reads the general ledger segment format setup by running a stored procedure over a connection
 * the service owns. Each result row is mapped by column position into a GLSegmentEntity holding an
 * account segment, ten name, format and length triples, and a used flag. The connection is built
 * once per service instance from the shared context's connection string, then opened and closed
 * inside each call.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using Palladium.Model;
using Palladium.Entities;

namespace Palladium.BusinessService.ControlPanel
{
    public class GlsegmentService : BaseService
    {
        /// <summary>
        /// The connection takes the shared context's connection string in the constructor.
        /// </summary>
        SqlConnection _con = new SqlConnection();
        /// <summary>
        /// The query below reads through a local of the same name, so this field is only ever
        /// cleared in the finally block.
        /// </summary>
        private SqlDataReader _reader;
        public GlsegmentService()
            : base(false)
        {
            // Only the connection string is copied here; the connection is not opened, so it stays
            // closed between calls.
            _con.ConnectionString = _dBContext.ConnectionString;
        }

        /// <summary>
        /// GL Segment Format Setup - Select All
        /// </summary>
        public List<GLSegmentEntity> GLSegmentFormatSetup_SelectAll()
        {
            try
            {
                List<GLSegmentEntity> rows = new List<GLSegmentEntity>();
                using (SqlCommand cmd = new SqlCommand("prGLSegmentFormatSetup_SelectAll", _con))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Open throws if the connection is already open, so the Close in the finally
                    // block is what lets this method run again on the same instance.
                    _con.Open();
                    SqlDataReader _reader = cmd.ExecuteReader();
                    // An empty result set gives an empty list, not null.
                    while (_reader.Read())
                    {
                        GLSegmentEntity entity = new GLSegmentEntity();
                        // Columns are read by position, so the procedure's column order must stay
                        // aligned with these indexes; Convert.ToString turns DBNull into an empty
                        // string, while Convert.ToInt32 and Convert.ToBoolean throw
                        // InvalidCastException on DBNull.
                        entity.strGLAccountSegment = Convert.ToString(_reader[0]);
                        entity.strSeg1Name = Convert.ToString(_reader[1]);
                        entity.intSeg1Format = Convert.ToInt32(_reader[2]);
                        entity.intSeg1Length = Convert.ToInt32(_reader[3]);
                        entity.strSeg2Name = Convert.ToString(_reader[4]);
                        entity.intSeg2Format = Convert.ToInt32(_reader[5]);
                        entity.intSeg2Length = Convert.ToInt32(_reader[6]);
                        entity.strSeg3Name = Convert.ToString(_reader[7]);
                        entity.intSeg3Format = Convert.ToInt32(_reader[8]);
                        entity.intSeg3Length = Convert.ToInt32(_reader[9]);
                        entity.strSeg4Name = Convert.ToString(_reader[10]);
                        entity.intSeg4Format = Convert.ToInt32(_reader[11]);
                        entity.intSeg4Length = Convert.ToInt32(_reader[12]);
                        entity.strSeg5Name = Convert.ToString(_reader[13]);
                        entity.intSeg5Format = Convert.ToInt32(_reader[14]);
                        entity.intSeg5Length = Convert.ToInt32(_reader[15]);
                        entity.strSeg6Name = Convert.ToString(_reader[16]);
                        entity.intSeg6Format = Convert.ToInt32(_reader[17]);
                        entity.intSeg6Length = Convert.ToInt32(_reader[18]);
                        entity.strSeg7Name = Convert.ToString(_reader[19]);
                        entity.intSeg7Format = Convert.ToInt32(_reader[20]);
                        entity.intSeg7Length = Convert.ToInt32(_reader[21]);
                        entity.strSeg8Name = Convert.ToString(_reader[22]);
                        entity.intSeg8Format = Convert.ToInt32(_reader[23]);
                        entity.intSeg8Length = Convert.ToInt32(_reader[24]);
                        entity.strSeg9Name = Convert.ToString(_reader[25]);
                        entity.intSeg9Format = Convert.ToInt32(_reader[26]);
                        entity.intSeg9Length = Convert.ToInt32(_reader[27]);
                        entity.strSeg10Name = Convert.ToString(_reader[28]);
                        entity.intSeg10Format = Convert.ToInt32(_reader[29]);
                        entity.intSeg10Length = Convert.ToInt32(_reader[30]);
                        entity.bitIsUsed = Convert.ToBoolean(_reader[31]);
                        rows.Add(entity);
                    }
                    // Returning from inside the using block still runs the finally block below
                    // after the command is disposed.
                    return rows;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // This runs on both the normal return and an exception, so the connection is
                // closed on every exit path.
                _con.Close();
                _reader = null;
            }
        }
    }
}
