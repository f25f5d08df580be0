/*
 * Recomputes on-order stock quantities from open order documents and writes them back to
 * inventory; it also defines small collection and line classes for order quantities. SyncOnorder
 * makes two passes over one open connection. The first sums decStockQtyRemain per part and
 * location into tblInvExt.decOnOrder, and the second sums it per part into tblInv.decSumOnOrder.
 * Each pass zeroes the old values before writing the new sums. Only uncleared documents with
 * intDocType 1, and parts whose tblInv.intType is 1, are counted. clPOConvert holds clPOLines
 * entries and answers lookups and completion checks over them, while clPOLines derives remaining
 * and invoiced quantities in stock and buy units.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Palladium.BusinessService.HelperService
{
    public class clInvOnOrder
    {
        /// <summary>
        /// When UseDataSet is true, the parts come from myDataSet, with the part number in column 0
        /// and the location in column 1 of its rows. Otherwise they come from the order lines of
        /// document DocNumber. myDataSet must not be null in the first mode, and DocNumber is used
        /// only in the second.
        /// </summary>
        internal void SyncOnorder(bool UseDataSet, string DocNumber = "", DataSet myDataSet = null)
        {
            try
            {
                var InvHeader = new clInvOnOrderHeader();
                var con = new ManageConnectionString();
                var connString = new SqlConnection(con.GetConnection(""));
                var mySQLString = "";
                var Filter1 = "";
                var updateString = "";
                var Filter2 = "";
                var updateString2 = "";

                var sqlCmd = new SqlCommand();
                var sqlCmd2 = new SqlCommand();
                var sqlCmd3 = new SqlCommand();
                var sqlCmd4 = new SqlCommand();

                // All four commands share one connection, opened here and closed at the end of the
                // method. The update commands created inside the loops use the same connection.
                sqlCmd.Connection = connString;
                sqlCmd2.Connection = connString;
                sqlCmd3.Connection = connString;
                sqlCmd4.Connection = connString;
                connString.Open();
                if (UseDataSet == true)
                {
                    var i = 0;
                    var dr = myDataSet.CreateDataReader();
                    // Filter1 becomes an OR list over numbered parameters. For example, two rows
                    // give (tblOrderDocPDT.strPartNumber = @SQstrPartNumber0 OR
                    // tblOrderDocPDT.strPartNumber = @SQstrPartNumber1). The same parameters go on
                    // all four commands because each of their statements embeds Filter1.
                    Filter1 = "(";
                    if (dr.HasRows)
                    {
                        while (dr.Read())
                        {
                            Filter1 = Filter1 + "tblOrderDocPDT.strPartNumber = " + "@SQstrPartNumber" + i.ToString() + " OR ";
                            sqlCmd.Parameters.AddWithValue("@SQstrPartNumber" + i.ToString(), dr[0].ToString());
                            sqlCmd2.Parameters.AddWithValue("@SQstrPartNumber" + i.ToString(), dr[0].ToString());
                            sqlCmd3.Parameters.AddWithValue("@SQstrPartNumber" + i.ToString(), dr[0].ToString());
                            sqlCmd4.Parameters.AddWithValue("@SQstrPartNumber" + i.ToString(), dr[0].ToString());
                            i = i + 1;
                        }
                        //remove final OR
                        Filter1 = Filter1.Substring(0, Filter1.Length - 4);
                    }

                    dr.Close();
                    Filter1 = Filter1 + ")";

                    mySQLString =
                        "SELECT tblOrderDocPDT.strPartNumber, tblOrderDocPDT.strLocation, SUM(tblOrderDocPDT.decStockQtyRemain) AS Expr1 FROM tblOrderDocP INNER JOIN tblOrderDocPDT ON tblOrderDocP.strOrdPDocID = tblOrderDocPDT.strOrdPDocID WHERE ";
                    mySQLString = mySQLString + Filter1;
                    mySQLString = mySQLString +
                                  "AND (tblOrderDocP.bitCleared = 0) AND (tblOrderDocP.intDocType = 1) AND (tblOrderDocPDT.strPartNumber IN (SELECT strPartNumber FROM tblInv WHERE intType = 1)) GROUP BY tblOrderDocPDT.strPartNumber, tblOrderDocPDT.strLocation";
                }
                else
                {
                    mySQLString =
                        "SELECT tblOrderDocPDT.strPartNumber, tblOrderDocPDT.strLocation, SUM(tblOrderDocPDT.decStockQtyRemain) AS Expr1 FROM tblOrderDocP INNER JOIN tblOrderDocPDT ON tblOrderDocP.strOrdPDocID = tblOrderDocPDT.strOrdPDocID WHERE (tblOrderDocPDT.strPartNumber IN (SELECT strPartNumber FROM tblOrderDocPDT WHERE strOrdPDocID = @SQstrOrdPDocID)) AND (tblOrderDocP.bitCleared = 0) AND (tblOrderDocP.intDocType = 1) AND (tblOrderDocPDT.strPartNumber IN (SELECT strPartNumber FROM tblInv WHERE intType = 1)) GROUP BY tblOrderDocPDT.strPartNumber, tblOrderDocPDT.strLocation";
                    sqlCmd.Parameters.AddWithValue("@SQstrOrdPDocID", DocNumber);
                }

                sqlCmd.CommandText = mySQLString;
                // Each row becomes a clInvOnOrderDet holding the part, the location and the summed
                // remaining quantity, which is parsed from its string form.
                using (var sqlDataReader = sqlCmd.ExecuteReader())
                {
                    while (sqlDataReader.Read())
                    {
                        var InvDetail = new clInvOnOrderDet();
                        InvDetail.PartNumber = sqlDataReader[0].ToString();
                        InvDetail.Location = sqlDataReader[1].ToString();
                        InvDetail.OnOrderQty = decimal.Parse(sqlDataReader[2].ToString());
                        InvHeader.Add(InvDetail);
                    }

                    sqlDataReader.Close();
                }

                //clear current onorder location qtys
                if (UseDataSet == true)
                {
                    // The old values are zeroed before the per-location writes, so a location with
                    // no open quantity left ends at 0 instead of keeping a stale value. Only parts
                    // that appear on some order line are reset here, because the subquery reads
                    // tblOrderDocPDT.
                    updateString = "UPDATE tblInvExt SET decOnOrder = 0 WHERE strPartNumber IN (SELECT strPartNumber FROM tblOrderDocPDT WHERE ";
                    updateString = updateString + Filter1;
                    updateString = updateString + ")";
                }
                else
                {
                    updateString =
                        "UPDATE tblInvExt SET decOnOrder = 0 WHERE strPartNumber IN (SELECT strPartNumber FROM tblOrderDocPDT WHERE strOrdPDocID = @SQstrOrdPDocID)";
                    sqlCmd2.Parameters.AddWithValue("@SQstrOrdPDocID", DocNumber);
                }

                sqlCmd2.CommandText = updateString;
                sqlCmd2.ExecuteNonQuery();
                //update new onorder qtys
                foreach (clInvOnOrderDet InvDetail in InvHeader)
                {
                    // Runs one UPDATE per part and location pair. A pair with no tblInvExt row is
                    // not inserted and nothing changes for it.
                    var UpdateCmd = new SqlCommand(
                        "UPDATE tblInvExt SET decOnOrder = @SQOnOrder WHERE strPartNumber = @SQPart AND strLocName = @SQLocation",
                        connString);
                    UpdateCmd.Parameters.AddWithValue("@SQOnOrder", InvDetail.OnOrderQty);
                    UpdateCmd.Parameters.AddWithValue("@SQPart", InvDetail.PartNumber);
                    UpdateCmd.Parameters.AddWithValue("@SQLocation", InvDetail.Location);
                    UpdateCmd.ExecuteNonQuery();
                }


                //now general
                InvHeader = new clInvOnOrderHeader();
                // The second pass uses the same part filter but groups by part only, so each sum
                // spans every location. InvHeader was replaced just above, so the first pass's
                // entries are not written again.
                if (UseDataSet == true)
                {
                    Filter2 =
                        "SELECT tblOrderDocPDT.strPartNumber, SUM(tblOrderDocPDT.decStockQtyRemain) AS Expr1 FROM tblOrderDocP INNER JOIN tblOrderDocPDT ON tblOrderDocP.strOrdPDocID = tblOrderDocPDT.strOrdPDocID WHERE ";
                    Filter2 = Filter2 + Filter1;
                    Filter2 = Filter2 +
                              " AND (tblOrderDocP.bitCleared = 0) AND (tblOrderDocP.intDocType = 1) AND (tblOrderDocPDT.strPartNumber IN (SELECT strPartNumber FROM tblInv WHERE intType = 1)) GROUP BY tblOrderDocPDT.strPartNumber";
                }
                else
                {
                    Filter2 =
                        "SELECT tblOrderDocPDT.strPartNumber, SUM(tblOrderDocPDT.decStockQtyRemain) AS Expr1 FROM tblOrderDocP INNER JOIN tblOrderDocPDT ON tblOrderDocP.strOrdPDocID = tblOrderDocPDT.strOrdPDocID WHERE (tblOrderDocPDT.strPartNumber IN (SELECT strPartNumber FROM tblOrderDocPDT WHERE strOrdPDocID = @SQstrOrdPDocID)) AND (tblOrderDocP.bitCleared = 0) AND (tblOrderDocP.intDocType = 1) AND (tblOrderDocPDT.strPartNumber IN (SELECT strPartNumber FROM tblInv WHERE intType = 1)) GROUP BY tblOrderDocPDT.strPartNumber";
                    sqlCmd3.Parameters.AddWithValue("@SQstrOrdPDocID", DocNumber);
                }

                sqlCmd3.CommandText = Filter2;
                using (var sqlDataReader = sqlCmd3.ExecuteReader())
                {
                    while (sqlDataReader.Read())
                    {
                        var InvDetail = new clInvOnOrderDet();
                        InvDetail.PartNumber = sqlDataReader[0].ToString();
                        InvDetail.OnOrderQty = decimal.Parse(sqlDataReader[1].ToString());
                        InvHeader.Add(InvDetail);
                    }

                    sqlDataReader.Close();
                }

                //clear current onorder qtys
                if (UseDataSet == true)
                {
                    // Resetting decSumOnOrder also stamps dteLastUpdated, so every part in the
                    // filter gets a new timestamp even when its total stays the same.
                    updateString2 =
                        "UPDATE tblInv SET decSumOnOrder = 0, dteLastUpdated = GetDate() WHERE strPartNumber IN (SELECT strPartNumber FROM tblOrderDocPDT WHERE ";
                    updateString2 = updateString2 + Filter1;
                    updateString2 = updateString2 + ")";
                }
                else
                {
                    updateString2 =
                        "UPDATE tblInv SET decSumOnOrder = 0, dteLastUpdated = GetDate() WHERE strPartNumber IN (SELECT strPartNumber FROM tblOrderDocPDT WHERE strOrdPDocID = @SQstrOrdPDocID)";
                    sqlCmd4.Parameters.AddWithValue("@SQstrOrdPDocID", DocNumber);
                }

                sqlCmd4.CommandText = updateString2;
                sqlCmd4.ExecuteNonQuery();
                //update new onorder qtys

                foreach (clInvOnOrderDet InvDetail in InvHeader)
                {
                    var UpdateCmd = new SqlCommand(
                        "UPDATE tblInv SET decSumOnOrder = @SQOnOrder, dteLastUpdated = GetDate() WHERE strPartNumber = @SQPart",
                        connString);
                    UpdateCmd.Parameters.AddWithValue("@SQOnOrder", InvDetail.OnOrderQty);
                    UpdateCmd.Parameters.AddWithValue("@SQPart", InvDetail.PartNumber);
                    UpdateCmd.ExecuteNonQuery();
                }

                // Dataset parts that received no total in the second pass have no open quantity at
                // all, so they are zeroed at their dataset location and in tblInv. This also
                // reaches parts that appear on no order line, which the earlier resets based on
                // the tblOrderDocPDT subquery did not cover.
                if (UseDataSet == true)
                {
                    var found = default(bool);
                    var dr2 = myDataSet.CreateDataReader();
                    if (dr2.HasRows)
                    {
                        while (dr2.Read())
                        {
                            found = false;
                            // Scans InvHeader linearly for each dataset row; once any entry
                            // matches, found stays true.
                            foreach (clInvOnOrderDet InvDetail in InvHeader)
                            {
                                if (dr2[0].ToString() == InvDetail.PartNumber)
                                    found = true;
                            }

                            if (found == false)
                            {
                                var UpdateCmd = new SqlCommand(
                                    "UPDATE tblInvExt SET decOnOrder = @SQOnOrder WHERE strPartNumber = @SQPart AND strLocName = @SQLocation",
                                    connString);
                                UpdateCmd.Parameters.AddWithValue("@SQOnOrder", 0d);
                                UpdateCmd.Parameters.AddWithValue("@SQPart", dr2[0].ToString());
                                UpdateCmd.Parameters.AddWithValue("@SQLocation", dr2[1].ToString());
                                UpdateCmd.ExecuteNonQuery();

                                //Now update overall stock qty2
                                UpdateCmd = new SqlCommand(
                                    "UPDATE tblInv SET decSumOnOrder = @SQOnOrder, dteLastUpdated = GetDate() WHERE strPartNumber = @SQPart",
                                    connString);
                                UpdateCmd.Parameters.AddWithValue("@SQOnOrder", 0d);
                                UpdateCmd.Parameters.AddWithValue("@SQPart", dr2[0].ToString());
                                UpdateCmd.ExecuteNonQuery();
                            }
                        }
                    }

                    dr2.Close();
                }

                connString.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }

    /// <summary>
    /// Wraps CollectionBase to hold clInvOnOrderDet entries. Entry casts by index and throws
    /// ArgumentOutOfRangeException outside 0 to Count-1.
    /// </summary>
    internal class clInvOnOrderHeader : CollectionBase
    {
        public void Add(clInvOnOrderDet Entry)
        {
            InnerList.Add(Entry);
        }

        public clInvOnOrderDet Entry(int index)
        {
            return (clInvOnOrderDet)InnerList[index];
        }
    }

    /// <summary>
    /// One aggregated row from SyncOnorder. Location stays null for rows from the per-part pass.
    /// </summary>
    internal class clInvOnOrderDet
    {
        public string PartNumber;
        public string Location;
        public decimal OnOrderQty;
    }

    /// <summary>
    /// A collection of clPOLines searched linearly by LineNo.
    /// </summary>
    internal class clPOConvert : CollectionBase
    {
        public void Add(clPOLines POObject)
        {
            InnerList.Add(POObject);
        }

        internal clPOLines POLines(int index)
        {
            return (clPOLines)InnerList[index];
        }

        /// <summary>
        /// Returns the first line whose LineNo matches, or null. If line numbers repeat, only the
        /// first match is ever returned.
        /// </summary>
        internal clPOLines POLinesByLineNo(int LineNo)
        {
            for (var i = 0; i <= InnerList.Count - 1; i++)
            {
                var myLines = default(clPOLines);
                myLines = (clPOLines)InnerList[i];
                if (myLines.LineNo == LineNo)
                {
                    return myLines;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns true only when every line reports LineIsCompleted, so an empty collection counts
        /// as completed.
        /// </summary>
        internal bool POCompleted()
        {
            for (var i = 0; i <= InnerList.Count - 1; i++)
            {
                var myLines = default(clPOLines);
                myLines = (clPOLines)InnerList[i];
                if (myLines.LineIsCompleted() == false)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Uses the same scan as POLinesByLineNo but reports only whether a match exists.
        /// </summary>
        internal bool LineExists(int LineNo)
        {
            for (var i = 0; i <= InnerList.Count - 1; i++)
            {
                var myLines = default(clPOLines);
                myLines = (clPOLines)InnerList[i];
                if (myLines.LineNo == LineNo)
                {
                    return true;
                }
            }

            return false;
        }
    }

    /// <summary>
    /// Holds the quantities for one order line in stock units (QtyRemaining, QtyONINVOICESTOCK) and
    /// buy units (QtyOriginalBuyRemain, QtyONINVOICEBUY).
    /// </summary>
    internal class clPOLines
    {
        internal string PartNumber;
        internal string Location;
        internal int LineNo;
        internal decimal QtyOriginal;
        internal decimal QtyRemaining;
        internal decimal QtyOriginalBuy;
        internal decimal QtyOriginalBuyRemain;
        internal decimal QtyONINVOICEBUY;
        internal decimal QtyONINVOICESTOCK;
        internal decimal QtyONINVOIConversation;
        internal decimal ConverstionFactor;

        /// <summary>
        /// A line is completed once the invoiced stock quantity covers what remains, for example 10
        /// remaining with 10 or 12 on invoice.
        /// </summary>
        internal bool LineIsCompleted()
        {
            if (QtyRemaining <= QtyONINVOICESTOCK)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the smaller of QtyRemaining and QtyONINVOICESTOCK. For example, 10 remaining
        /// with 4 on invoice gives 4, and with 12 on invoice gives 10. Nothing remaining gives 0.
        /// </summary>
        internal decimal ReturnQtyToRemoveStock()
        {
            if (QtyRemaining == 0)
            {
                return 0;
            }

            //return var to remove from in process.
            if (QtyRemaining <= QtyONINVOICESTOCK)
            {
                return QtyRemaining;
            }

            return QtyONINVOICESTOCK;
        }

        /// <summary>
        /// Returns the stock still outstanding after the invoiced quantity, with a floor of 0. For
        /// example, 10 remaining with 4 invoiced gives 6, and with 12 invoiced gives 0.
        /// </summary>
        internal decimal ReturnQtyRemainingStock()
        {
            if (QtyRemaining == 0)
            {
                return 0;
            }

            if (QtyRemaining <= QtyONINVOICESTOCK)
            {
                return 0;
            }

            return QtyRemaining - QtyONINVOICESTOCK;
        }

        /// <summary>
        /// Returns the same difference with a floor of 0, in buy units: 5 remaining with 2 invoiced
        /// gives 3.
        /// </summary>
        internal decimal ReturnQtyRemainingBuy()
        {
            if (QtyOriginalBuyRemain == 0)
            {
                return 0;
            }

            if (QtyOriginalBuyRemain <= QtyONINVOICEBUY)
            {
                return 0;
            }

            return QtyOriginalBuyRemain - QtyONINVOICEBUY;
        }

        /// <summary>
        /// If QtyONINVOICEBUY times QtyONINVOIConversation is below QtyOriginalBuyRemain times
        /// ConverstionFactor, the result is derived from stock instead. For example, 2 × 6 = 12 is
        /// below 5 × 6 = 30, so with QtyRemaining 30 and QtyONINVOICESTOCK 12 it returns (30 − 12)
        /// / 6 = 3. Otherwise it follows the ReturnQtyRemainingBuy rule. If the stock branch runs
        /// with a zero factor, the decimal division throws DivideByZeroException.
        /// </summary>
        internal decimal ReturnQtyRemainingBuyNew()
        {
            if (QtyONINVOICEBUY * QtyONINVOIConversation < QtyOriginalBuyRemain * ConverstionFactor)
            {
                //return using residual stock
                return (QtyRemaining - QtyONINVOICESTOCK) / ConverstionFactor;
            }

            if (QtyOriginalBuyRemain == 0)
            {
                return 0;
            }

            if (QtyOriginalBuyRemain <= QtyONINVOICEBUY)
            {
                return 0;
            }

            return QtyOriginalBuyRemain - QtyONINVOICEBUY;
        }
    }
}
