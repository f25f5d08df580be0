/*
 * Turns a collection of entities into rows for a SQL Server table-valued parameter by reading each
 * entity's public properties through reflection. Each property that is not a byte array becomes an
 * NVARCHAR(MAX) text column, filled in the order the properties are returned. DateTime values are
 * formatted as invariant month-day-year text with a 12-hour clock and AM/PM. Byte-array properties
 * go into the two trailing image columns. There are two fixed layouts, 40 text plus 2 image
 * columns for CommonTableType and 80 plus 2 for CommonTableTypeBig, and each parameter builder
 * calls its matching record builder only when the collection has at least one element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Microsoft.SqlServer.Server;
using System.Reflection;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Globalization;

namespace Palladium.Common.Helpers
{
    /// <summary>
    /// Stateless generic container whose static methods all take T as the entity type; nothing is
    /// cached between calls, so the reflection and column metadata are rebuilt on every call.
    /// </summary>
    public class CommonGeneric<T>
    {
        /// <summary>
        /// Builds one SqlDataRecord per entity in the 42-column layout and returns them in a fully
        /// built List. The sample instance t only supplies the property list; values are read from
        /// each item by property name. Precondition: t's type has at most 40 non-byte-array
        /// properties and at most 2 byte-array properties, since text values go to ordinals 0 to 39
        /// and binary values to ordinals 40 and 41.
        /// </summary>
        public static IEnumerable<SqlDataRecord> CreateSqlDataRecords(IEnumerable<T> _entityCollection,T t)
        {
            try
            {
                // i is the next text column ordinal and j the next image column ordinal; both
                // restart for every item.
                int i = 0;
                // Image columns begin right after the 40 text columns, so the first byte array
                // lands in ordinal 40 (IMAGE1).
                int j = 40;
                List<SqlDataRecord> _sqlDataRecords = new List<SqlDataRecord>();
                // The property order taken here fixes which COLnn slot each property lands in for
                // every row, so the server-side table type must be read in that same order.
                PropertyInfo[] _propertyInfo = t.GetType().GetProperties();
                // A max length of -1 declares NVARCHAR(MAX), so a converted value of any length
                // fits.
                SqlMetaData _column_01 = new SqlMetaData("COL01", SqlDbType.NVarChar, -1);
                SqlMetaData _column_02 = new SqlMetaData("COL02", SqlDbType.NVarChar, -1);
                SqlMetaData _column_03 = new SqlMetaData("COL03", SqlDbType.NVarChar, -1);
                SqlMetaData _column_04 = new SqlMetaData("COL04", SqlDbType.NVarChar, -1);
                SqlMetaData _column_05 = new SqlMetaData("COL05", SqlDbType.NVarChar, -1);
                SqlMetaData _column_06 = new SqlMetaData("COL06", SqlDbType.NVarChar, -1);
                SqlMetaData _column_07 = new SqlMetaData("COL07", SqlDbType.NVarChar, -1);
                SqlMetaData _column_08 = new SqlMetaData("COL08", SqlDbType.NVarChar, -1);
                SqlMetaData _column_09 = new SqlMetaData("COL09", SqlDbType.NVarChar, -1);
                SqlMetaData _column_10 = new SqlMetaData("COL10", SqlDbType.NVarChar, -1);
                SqlMetaData _column_11 = new SqlMetaData("COL11", SqlDbType.NVarChar, -1);
                SqlMetaData _column_12 = new SqlMetaData("COL12", SqlDbType.NVarChar, -1);
                SqlMetaData _column_13 = new SqlMetaData("COL13", SqlDbType.NVarChar, -1);
                SqlMetaData _column_14 = new SqlMetaData("COL14", SqlDbType.NVarChar, -1);
                SqlMetaData _column_15 = new SqlMetaData("COL15", SqlDbType.NVarChar, -1);
                SqlMetaData _column_16 = new SqlMetaData("COL16", SqlDbType.NVarChar, -1);
                SqlMetaData _column_17 = new SqlMetaData("COL17", SqlDbType.NVarChar, -1);
                SqlMetaData _column_18 = new SqlMetaData("COL18", SqlDbType.NVarChar, -1);
                SqlMetaData _column_19 = new SqlMetaData("COL19", SqlDbType.NVarChar, -1);
                SqlMetaData _column_20 = new SqlMetaData("COL20", SqlDbType.NVarChar, -1);
                SqlMetaData _column_21 = new SqlMetaData("COL21", SqlDbType.NVarChar, -1);
                SqlMetaData _column_22 = new SqlMetaData("COL22", SqlDbType.NVarChar, -1);
                SqlMetaData _column_23 = new SqlMetaData("COL23", SqlDbType.NVarChar, -1);
                SqlMetaData _column_24 = new SqlMetaData("COL24", SqlDbType.NVarChar, -1);
                SqlMetaData _column_25 = new SqlMetaData("COL25", SqlDbType.NVarChar, -1);
                SqlMetaData _column_26 = new SqlMetaData("COL26", SqlDbType.NVarChar, -1);
                SqlMetaData _column_27 = new SqlMetaData("COL27", SqlDbType.NVarChar, -1);
                SqlMetaData _column_28 = new SqlMetaData("COL28", SqlDbType.NVarChar, -1);
                SqlMetaData _column_29 = new SqlMetaData("COL29", SqlDbType.NVarChar, -1);
                SqlMetaData _column_30 = new SqlMetaData("COL30", SqlDbType.NVarChar, -1);
                SqlMetaData _column_31 = new SqlMetaData("COL31", SqlDbType.NVarChar, -1);
                SqlMetaData _column_32 = new SqlMetaData("COL32", SqlDbType.NVarChar, -1);
                SqlMetaData _column_33 = new SqlMetaData("COL33", SqlDbType.NVarChar, -1);
                SqlMetaData _column_34 = new SqlMetaData("COL34", SqlDbType.NVarChar, -1);
                SqlMetaData _column_35 = new SqlMetaData("COL35", SqlDbType.NVarChar, -1);
                SqlMetaData _column_36 = new SqlMetaData("COL36", SqlDbType.NVarChar, -1);
                SqlMetaData _column_37 = new SqlMetaData("COL37", SqlDbType.NVarChar, -1);
                SqlMetaData _column_38 = new SqlMetaData("COL38", SqlDbType.NVarChar, -1);
                SqlMetaData _column_39 = new SqlMetaData("COL39", SqlDbType.NVarChar, -1);
                SqlMetaData _column_40 = new SqlMetaData("COL40", SqlDbType.NVarChar, -1);


                // Image columns are declared without a length and receive the byte-array
                // properties, or null when a row has fewer than two of them.
                SqlMetaData _column_41 = new SqlMetaData("IMAGE1", SqlDbType.Image);
                SqlMetaData _column_42 = new SqlMetaData("IMAGE2", SqlDbType.Image);

                // The position of each metadata entry is the ordinal used by the Set calls below,
                // so this array must list COL01 to COL40 first and then the two image columns,
                // matching CommonTableType on the server.
                SqlMetaData[] _sqlMetaDatas = new SqlMetaData[42] { _column_01, _column_02, _column_03, _column_04, _column_05, _column_06, _column_07, _column_08, _column_09, _column_10
                                                                    ,_column_11,_column_12,_column_13,_column_14,_column_15,_column_16,_column_17,_column_18,_column_19,_column_20
                                                                    ,_column_21,_column_22,_column_23,_column_24,_column_25,_column_26,_column_27,_column_28,_column_29,_column_30
                                                                    ,_column_31,_column_32,_column_33,_column_34,_column_35,_column_36,_column_37,_column_38,_column_39,_column_40
                                                                    ,_column_41, _column_42};

                SqlDataRecord _record;
                // If the collection is empty the loop does not run and an empty list is returned;
                // CreateSqlTableTypePara never calls this method in that case.
                foreach (T _item in _entityCollection)
                {
                    // Every record shares the same metadata array but gets its own value storage,
                    // so each row needs a new instance.
                    _record = new SqlDataRecord(_sqlMetaDatas);
                    i = 0;
                    j = 40;
                    // Worked example: properties Id = 7, Name = null, Photo = a byte array and
                    // Notes = "x" give COL01 "7", COL02 NULL, COL03 "x", COL04 to COL40 empty
                    // strings, IMAGE1 the photo bytes and IMAGE2 NULL, because j ends at 41.
                    foreach (PropertyInfo _pf in _propertyInfo)
                    {
                        // The type name is compared in lower case, so only properties of exact
                        // type byte[] take the binary path; every other type, including other
                        // arrays, is turned into text.
                        if (_pf.PropertyType.Name.ToLower() == "byte[]")
                        {
                            // The value is read through the item's own runtime type by name, so an
                            // item that is a subtype of t's type still resolves the property.
                            byte[] _img = (byte[])_item.GetType().GetProperty(_pf.Name).GetValue(_item, null);
                            if (_img == null)
                            {
                                _record.SetSqlBinary(j, (byte[])null);
                            }
                            else
                            {
                                _record.SetSqlBinary(j, _img);
                            }
                            // Counting byte arrays separately from text columns keeps a binary
                            // property from using up a COLnn slot.
                            j++;
                        }
                        else
                        {
                            // The FullName test catches Nullable<DateTime>, whose Name is
                            // "Nullable`1" rather than "DateTime", so nullable dates get the same
                            // fixed text format.
                            if (_pf.PropertyType.Name.ToLower() == "datetime" || _pf.PropertyType.FullName.Contains("System.DateTime"))
                            {
                                // A null nullable date is stored as NULL; otherwise the value is
                                // written as two-digit month, day, four-digit year and 12-hour
                                // time with AM/PM under the invariant culture, so the text does
                                // not depend on the server's or client's regional settings.
                                _record.SetSqlString(i, _item.GetType().GetProperty(_pf.Name).GetValue(_item, null) == null ? null : Convert.ToString(Convert.ToDateTime(_item.GetType().GetProperty(_pf.Name).GetValue(_item, null)).ToString("MM-dd-yyyy hh:mm:ss tt", CultureInfo.InvariantCulture)));
                            }
                            else
                            {
                                // Invariant conversion keeps numbers culture-neutral, for example
                                // a decimal 1.5 becomes "1.5" and never "1,5". A null value passes
                                // through as a null SqlString, which the server receives as NULL.
                                _record.SetSqlString(i, _item.GetType().GetProperty(_pf.Name).GetValue(_item, null) == null ? null : Convert.ToString(_item.GetType().GetProperty(_pf.Name).GetValue(_item, null), CultureInfo.InvariantCulture));

                            }
                            // i moves forward only for text properties, so text columns stay
                            // contiguous even when byte arrays appear between them in the property
                            // list.
                            i++;
                        }
                    }
                    ;

                    // Unused text columns are set to an empty string, not NULL, so server code
                    // sees "" in every COLnn past the entity's last text property.
                    for (int k = i; k < 40; k++)
                    {
                        _record.SetSqlString(k, "");
                    }


                    // j still at 40 means the entity had no byte-array property, so both image
                    // columns are set to NULL explicitly.
                    if (j == 40)
                    {
                        _record.SetSqlBinary(j, (byte[])null);
                        _record.SetSqlBinary((j + 1), (byte[])null);
                    }

                    // j at 41 means exactly one byte array filled IMAGE1, so only IMAGE2 still
                    // needs a NULL; at 42 both are already set.
                    if (j == 41)
                    {
                        _record.SetSqlBinary(j, (byte[])null);
                    }


                    _sqlDataRecords.Add(_record);

                }
                ;
                // Returning a built list instead of yielding lazily means SqlClient can enumerate
                // the rows without running the reflection again.
                return _sqlDataRecords;
            }
            catch (Exception)
            {
                // The exception is rethrown unchanged with its original stack trace.
                throw;
            }
        }
        /// <summary>
        /// Wraps the records from CreateSqlDataRecords in a structured parameter named by
        /// _paramName, ready to be added to a SqlCommand that calls a procedure expecting the
        /// CommonTableType table type.
        /// </summary>
        public static SqlParameter CreateSqlTableTypePara(IEnumerable<T> _entityCollection, T t, string _paramName)
        {
            try
            {

                SqlParameter _dt_Parameter = new SqlParameter();
                _dt_Parameter.ParameterName = _paramName;                
                _dt_Parameter.SqlDbType = System.Data.SqlDbType.Structured;
                // SqlClient does not accept an empty record enumeration for a structured
                // parameter, so a null or empty collection sends null instead. Count() enumerates
                // the source once here and CreateSqlDataRecords enumerates it again.
                _dt_Parameter.Value = (_entityCollection != null) && (_entityCollection.Count() > 0) ? CommonGeneric<T>.CreateSqlDataRecords(_entityCollection, t) : null;
                // The type name must match a user-defined table type on the server whose 42
                // columns follow the order of _sqlMetaDatas in CreateSqlDataRecords.
                _dt_Parameter.TypeName = "CommonTableType";
                return _dt_Parameter;
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Same per-item filling rules as CreateSqlDataRecords, in a wider layout: up to 80
        /// non-byte-array properties in text ordinals 0 to 79 and up to 2 byte arrays in ordinals
        /// 80 and 81.
        /// </summary>
        public static IEnumerable<SqlDataRecord> CreateSqlDataRecordsBig(IEnumerable<T> _entityCollection, T t)
        {
            try
            {
                int i = 0;
                // With 80 text columns, IMAGE1 is ordinal 80 and IMAGE2 ordinal 81.
                int j = 80;
                List<SqlDataRecord> _sqlDataRecords = new List<SqlDataRecord>();
                PropertyInfo[] _propertyInfo = t.GetType().GetProperties();
                SqlMetaData _column_01 = new SqlMetaData("COL01", SqlDbType.NVarChar, -1);
                SqlMetaData _column_02 = new SqlMetaData("COL02", SqlDbType.NVarChar, -1);
                SqlMetaData _column_03 = new SqlMetaData("COL03", SqlDbType.NVarChar, -1);
                SqlMetaData _column_04 = new SqlMetaData("COL04", SqlDbType.NVarChar, -1);
                SqlMetaData _column_05 = new SqlMetaData("COL05", SqlDbType.NVarChar, -1);
                SqlMetaData _column_06 = new SqlMetaData("COL06", SqlDbType.NVarChar, -1);
                SqlMetaData _column_07 = new SqlMetaData("COL07", SqlDbType.NVarChar, -1);
                SqlMetaData _column_08 = new SqlMetaData("COL08", SqlDbType.NVarChar, -1);
                SqlMetaData _column_09 = new SqlMetaData("COL09", SqlDbType.NVarChar, -1);
                SqlMetaData _column_10 = new SqlMetaData("COL10", SqlDbType.NVarChar, -1);
                SqlMetaData _column_11 = new SqlMetaData("COL11", SqlDbType.NVarChar, -1);
                SqlMetaData _column_12 = new SqlMetaData("COL12", SqlDbType.NVarChar, -1);
                SqlMetaData _column_13 = new SqlMetaData("COL13", SqlDbType.NVarChar, -1);
                SqlMetaData _column_14 = new SqlMetaData("COL14", SqlDbType.NVarChar, -1);
                SqlMetaData _column_15 = new SqlMetaData("COL15", SqlDbType.NVarChar, -1);
                SqlMetaData _column_16 = new SqlMetaData("COL16", SqlDbType.NVarChar, -1);
                SqlMetaData _column_17 = new SqlMetaData("COL17", SqlDbType.NVarChar, -1);
                SqlMetaData _column_18 = new SqlMetaData("COL18", SqlDbType.NVarChar, -1);
                SqlMetaData _column_19 = new SqlMetaData("COL19", SqlDbType.NVarChar, -1);
                SqlMetaData _column_20 = new SqlMetaData("COL20", SqlDbType.NVarChar, -1);
                SqlMetaData _column_21 = new SqlMetaData("COL21", SqlDbType.NVarChar, -1);
                SqlMetaData _column_22 = new SqlMetaData("COL22", SqlDbType.NVarChar, -1);
                SqlMetaData _column_23 = new SqlMetaData("COL23", SqlDbType.NVarChar, -1);
                SqlMetaData _column_24 = new SqlMetaData("COL24", SqlDbType.NVarChar, -1);
                SqlMetaData _column_25 = new SqlMetaData("COL25", SqlDbType.NVarChar, -1);
                SqlMetaData _column_26 = new SqlMetaData("COL26", SqlDbType.NVarChar, -1);
                SqlMetaData _column_27 = new SqlMetaData("COL27", SqlDbType.NVarChar, -1);
                SqlMetaData _column_28 = new SqlMetaData("COL28", SqlDbType.NVarChar, -1);
                SqlMetaData _column_29 = new SqlMetaData("COL29", SqlDbType.NVarChar, -1);
                SqlMetaData _column_30 = new SqlMetaData("COL30", SqlDbType.NVarChar, -1);
                SqlMetaData _column_31 = new SqlMetaData("COL31", SqlDbType.NVarChar, -1);
                SqlMetaData _column_32 = new SqlMetaData("COL32", SqlDbType.NVarChar, -1);
                SqlMetaData _column_33 = new SqlMetaData("COL33", SqlDbType.NVarChar, -1);
                SqlMetaData _column_34 = new SqlMetaData("COL34", SqlDbType.NVarChar, -1);
                SqlMetaData _column_35 = new SqlMetaData("COL35", SqlDbType.NVarChar, -1);
                SqlMetaData _column_36 = new SqlMetaData("COL36", SqlDbType.NVarChar, -1);
                SqlMetaData _column_37 = new SqlMetaData("COL37", SqlDbType.NVarChar, -1);
                SqlMetaData _column_38 = new SqlMetaData("COL38", SqlDbType.NVarChar, -1);
                SqlMetaData _column_39 = new SqlMetaData("COL39", SqlDbType.NVarChar, -1);
                SqlMetaData _column_40 = new SqlMetaData("COL40", SqlDbType.NVarChar, -1);
                SqlMetaData _column_41 = new SqlMetaData("COL41", SqlDbType.NVarChar, -1);
                SqlMetaData _column_42 = new SqlMetaData("COL42", SqlDbType.NVarChar, -1);
                SqlMetaData _column_43 = new SqlMetaData("COL43", SqlDbType.NVarChar, -1);
                SqlMetaData _column_44 = new SqlMetaData("COL44", SqlDbType.NVarChar, -1);
                SqlMetaData _column_45 = new SqlMetaData("COL45", SqlDbType.NVarChar, -1);
                SqlMetaData _column_46 = new SqlMetaData("COL46", SqlDbType.NVarChar, -1);
                SqlMetaData _column_47 = new SqlMetaData("COL47", SqlDbType.NVarChar, -1);
                SqlMetaData _column_48 = new SqlMetaData("COL48", SqlDbType.NVarChar, -1);
                SqlMetaData _column_49 = new SqlMetaData("COL49", SqlDbType.NVarChar, -1);
                SqlMetaData _column_50 = new SqlMetaData("COL50", SqlDbType.NVarChar, -1);
                SqlMetaData _column_51 = new SqlMetaData("COL51", SqlDbType.NVarChar, -1);
                SqlMetaData _column_52 = new SqlMetaData("COL52", SqlDbType.NVarChar, -1);
                SqlMetaData _column_53 = new SqlMetaData("COL53", SqlDbType.NVarChar, -1);
                SqlMetaData _column_54 = new SqlMetaData("COL54", SqlDbType.NVarChar, -1);
                SqlMetaData _column_55 = new SqlMetaData("COL55", SqlDbType.NVarChar, -1);
                SqlMetaData _column_56 = new SqlMetaData("COL56", SqlDbType.NVarChar, -1);
                SqlMetaData _column_57 = new SqlMetaData("COL57", SqlDbType.NVarChar, -1);
                SqlMetaData _column_58 = new SqlMetaData("COL58", SqlDbType.NVarChar, -1);
                SqlMetaData _column_59 = new SqlMetaData("COL59", SqlDbType.NVarChar, -1);
                SqlMetaData _column_60 = new SqlMetaData("COL60", SqlDbType.NVarChar, -1);
                SqlMetaData _column_61 = new SqlMetaData("COL61", SqlDbType.NVarChar, -1);
                SqlMetaData _column_62 = new SqlMetaData("COL62", SqlDbType.NVarChar, -1);
                SqlMetaData _column_63 = new SqlMetaData("COL63", SqlDbType.NVarChar, -1);
                SqlMetaData _column_64 = new SqlMetaData("COL64", SqlDbType.NVarChar, -1);
                SqlMetaData _column_65 = new SqlMetaData("COL65", SqlDbType.NVarChar, -1);
                SqlMetaData _column_66 = new SqlMetaData("COL66", SqlDbType.NVarChar, -1);
                SqlMetaData _column_67 = new SqlMetaData("COL67", SqlDbType.NVarChar, -1);
                SqlMetaData _column_68 = new SqlMetaData("COL68", SqlDbType.NVarChar, -1);
                SqlMetaData _column_69 = new SqlMetaData("COL69", SqlDbType.NVarChar, -1);
                SqlMetaData _column_70 = new SqlMetaData("COL70", SqlDbType.NVarChar, -1);
                SqlMetaData _column_71 = new SqlMetaData("COL71", SqlDbType.NVarChar, -1);
                SqlMetaData _column_72 = new SqlMetaData("COL72", SqlDbType.NVarChar, -1);
                SqlMetaData _column_73 = new SqlMetaData("COL73", SqlDbType.NVarChar, -1);
                SqlMetaData _column_74 = new SqlMetaData("COL74", SqlDbType.NVarChar, -1);
                SqlMetaData _column_75 = new SqlMetaData("COL75", SqlDbType.NVarChar, -1);
                SqlMetaData _column_76 = new SqlMetaData("COL76", SqlDbType.NVarChar, -1);
                SqlMetaData _column_77 = new SqlMetaData("COL77", SqlDbType.NVarChar, -1);
                SqlMetaData _column_78 = new SqlMetaData("COL78", SqlDbType.NVarChar, -1);
                SqlMetaData _column_79 = new SqlMetaData("COL79", SqlDbType.NVarChar, -1);
                SqlMetaData _column_80 = new SqlMetaData("COL80", SqlDbType.NVarChar, -1);
                SqlMetaData _column_81 = new SqlMetaData("IMAGE1", SqlDbType.Image);
                SqlMetaData _column_82 = new SqlMetaData("IMAGE2", SqlDbType.Image);
                // Ordinals here must match CommonTableTypeBig on the server: COL01 to COL80 first,
                // then the two image columns.
                SqlMetaData[] _sqlMetaDatas = new SqlMetaData[82] { _column_01, _column_02, _column_03, _column_04, _column_05, _column_06, _column_07, _column_08, _column_09, _column_10
                                                                    ,_column_11,_column_12,_column_13,_column_14,_column_15,_column_16,_column_17,_column_18,_column_19,_column_20
                                                                    ,_column_21,_column_22,_column_23,_column_24,_column_25,_column_26,_column_27,_column_28,_column_29,_column_30
                                                                    ,_column_31,_column_32,_column_33,_column_34,_column_35,_column_36,_column_37,_column_38,_column_39,_column_40
                                                                    , _column_41,_column_42,_column_43,_column_44,_column_45,_column_46,_column_47,_column_48,_column_49,_column_50
                                                                    , _column_51,_column_52,_column_53,_column_54,_column_55,_column_56,_column_57,_column_58,_column_59,_column_60
                                                                    , _column_61,_column_62,_column_63,_column_64,_column_65,_column_66,_column_67,_column_68,_column_69,_column_70
                                                                    , _column_71,_column_72,_column_73,_column_74,_column_75,_column_76,_column_77,_column_78,_column_79,_column_80
                                                                    , _column_81,_column_82};

                SqlDataRecord _record;
                foreach (T _item in _entityCollection)
                {
                    _record = new SqlDataRecord(_sqlMetaDatas);
                    i = 0;
                    j = 80;
                    foreach (PropertyInfo _pf in _propertyInfo)
                    {
                        // The binary test, the DateTime formatting and the null handling below are
                        // the same as in CreateSqlDataRecords, so any change to one layout's
                        // conversion rules has to be repeated in the other for the two table types
                        // to stay consistent.
                        if (_pf.PropertyType.Name.ToLower() == "byte[]")
                        {
                            byte[] _img = (byte[])_item.GetType().GetProperty(_pf.Name).GetValue(_item, null);
                            if (_img == null)
                            {
                                _record.SetSqlBinary(j, (byte[])null);
                            }
                            else
                            {
                                _record.SetSqlBinary(j, _img);
                            }
                            j++;
                        }
                        else
                        {
                            if (_pf.PropertyType.Name.ToLower() == "datetime" || _pf.PropertyType.FullName.Contains("System.DateTime"))
                            {
                                _record.SetSqlString(i, _item.GetType().GetProperty(_pf.Name).GetValue(_item, null) == null ? null : Convert.ToString(Convert.ToDateTime(_item.GetType().GetProperty(_pf.Name).GetValue(_item, null)).ToString("MM-dd-yyyy hh:mm:ss tt", CultureInfo.InvariantCulture)));
                            }
                            else
                            {
                                _record.SetSqlString(i, _item.GetType().GetProperty(_pf.Name).GetValue(_item, null) == null ? null : Convert.ToString(_item.GetType().GetProperty(_pf.Name).GetValue(_item, null), CultureInfo.InvariantCulture));

                            }
                            i++;
                        }
                    }
                    ;

                    // Text columns after the entity's last text property are set to empty strings,
                    // up to ordinal 79.
                    for (int k = i; k < 80; k++)
                    {
                        _record.SetSqlString(k, "");
                    }


                    // No byte array was found, so both IMAGE1 (ordinal 80) and IMAGE2 (ordinal 81)
                    // are set to NULL.
                    if (j == 80)
                    {
                        _record.SetSqlBinary(j, (byte[])null);
                        _record.SetSqlBinary((j + 1), (byte[])null);
                    }

                    // One byte array filled ordinal 80, so only IMAGE2 is set to NULL.
                    if (j == 81)
                    {
                        _record.SetSqlBinary(j, (byte[])null);
                    }


                    _sqlDataRecords.Add(_record);

                }
                ;
                return _sqlDataRecords;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Counterpart of CreateSqlTableTypePara for entities with more than 40 text properties,
        /// producing a structured parameter for the 82-column CommonTableTypeBig.
        /// </summary>
        public static SqlParameter CreateSqlTableTypeParaBig(IEnumerable<T> _entityCollection, T t, string _paramName)
        {
            try
            {

                SqlParameter _dt_Parameter = new SqlParameter();
                _dt_Parameter.ParameterName = _paramName;
                _dt_Parameter.SqlDbType = System.Data.SqlDbType.Structured;
                // A null or empty collection becomes a null parameter value, for the same reason
                // as in CreateSqlTableTypePara.
                _dt_Parameter.Value = (_entityCollection != null) && (_entityCollection.Count() > 0) ? CommonGeneric<T>.CreateSqlDataRecordsBig(_entityCollection, t) : null;
                // The server must define CommonTableTypeBig with COL01 to COL80 as NVARCHAR(MAX)
                // followed by two image columns, in that order.
                _dt_Parameter.TypeName = "CommonTableTypeBig";
                return _dt_Parameter;
            }
            catch (Exception)
            {

                throw;
            }
        }



    }
}
