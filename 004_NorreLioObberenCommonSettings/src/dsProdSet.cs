/*
 * Defines three typed data sets, each with one table of string columns built in code. Each table
 * overrides GetRowType and NewRowFromBuilder so that every row it makes is its own row class. Each
 * row class has properties that read and write the columns by name. Check a column's Is...Null
 * method before reading its property, because an unset column holds DBNull and the cast to string
 * then throws.
 */
using System;
using System.Data;

namespace NorreLio.Obberen.Common.Settings
{
    /// <summary>
    /// Typed data set of the settings file that holds the product registration (one tblProdSet row).
    /// </summary>
    public class dsProdSet : DataSet
    {
        /// <summary>
        /// Points to the same table that the constructor adds to Tables, so either way of reaching
        /// it gives the same rows.
        /// </summary>
        public tblProdSetDataTable tblProdSet;

        public dsProdSet()
        {
            this.DataSetName = "dsProdSet";
            this.tblProdSet = new tblProdSetDataTable();
            // Without this the table would not belong to the data set, and the data set's reads
            // and writes would skip it.
            this.Tables.Add(this.tblProdSet);
        }

        public class tblProdSetDataTable : DataTable
        {
            /// <summary>
            /// If the data set is read or written as XML, the data set, table and column names
            /// become its element names. Renaming any of them changes which files match.
            /// </summary>
            public tblProdSetDataTable() : base("tblProdSet")
            {
                this.Columns.Add("ProdID", typeof(string));
                this.Columns.Add("InstallKey", typeof(string));
                this.Columns.Add("HDDSerial", typeof(string));
                this.Columns.Add("Company", typeof(string));
            }

            /// <summary>
            /// The cast holds because NewRowFromBuilder makes every row of this table a
            /// tblProdSetRow. The row stays detached until it is added.
            /// </summary>
            public tblProdSetRow NewtblProdSetRow()
            {
                return (tblProdSetRow)this.NewRow();
            }

            public void AddtblProdSetRow(tblProdSetRow row)
            {
                // Rows.Add throws if the row already belongs to this table or to another one.
                this.Rows.Add(row);
            }

            protected override Type GetRowType()
            {
                // Tells DataTable which class its rows are, for when it makes arrays of rows.
                return typeof(tblProdSetRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // NewRow and row loading both come here, so every row of the table, including rows
                // loaded from a file, is a tblProdSetRow.
                return new tblProdSetRow(builder);
            }
        }

        public class tblProdSetRow : DataRow
        {
            /// <summary>
            /// Only this assembly and its test assembly can call this constructor. Other code gets
            /// rows through NewtblProdSetRow.
            /// </summary>
            internal tblProdSetRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string ProdID
            {
                // A new row holds DBNull here until the column is set, and the cast then throws
                // InvalidCastException. Call IsProdIDNull first.
                get { return (string)this["ProdID"]; }
                set { this["ProdID"] = value; }
            }

            public bool IsProdIDNull()
            {
                return this.IsNull("ProdID");
            }

            public string InstallKey
            {
                // Same as ProdID: the cast throws while the column is DBNull, so check
                // IsInstallKeyNull first.
                get { return (string)this["InstallKey"]; }
                set { this["InstallKey"] = value; }
            }

            public bool IsInstallKeyNull()
            {
                return this.IsNull("InstallKey");
            }

            public string HDDSerial
            {
                // The cast throws while the column is DBNull. The value is kept as the string
                // given.
                get { return (string)this["HDDSerial"]; }
                set { this["HDDSerial"] = value; }
            }

            public bool IsHDDSerialNull()
            {
                return this.IsNull("HDDSerial");
            }

            public string Company
            {
                // The cast throws while the column is DBNull, so check IsCompanyNull first.
                get { return (string)this["Company"]; }
                set { this["Company"] = value; }
            }

            public bool IsCompanyNull()
            {
                return this.IsNull("Company");
            }
        }
    }

    /// <summary>
    /// Typed data set of the settings file that holds the lease check (one tblProdSetL row).
    /// </summary>
    public class dsProdSetL : DataSet
    {
        /// <summary>
        /// Same as the tblProdSet field: the field and Tables hold the same table.
        /// </summary>
        public tblProdSetLDataTable tblProdSetL;

        public dsProdSetL()
        {
            this.DataSetName = "dsProdSetL";
            this.tblProdSetL = new tblProdSetLDataTable();
            this.Tables.Add(this.tblProdSetL);
        }

        public class tblProdSetLDataTable : DataTable
        {
            /// <summary>
            /// The eight Set columns are stored and returned as the strings given. The code here
            /// gives them no further meaning.
            /// </summary>
            public tblProdSetLDataTable() : base("tblProdSetL")
            {
                this.Columns.Add("ProdID", typeof(string));
                this.Columns.Add("Set1", typeof(string));
                this.Columns.Add("Set2", typeof(string));
                this.Columns.Add("Set3", typeof(string));
                this.Columns.Add("Set4", typeof(string));
                this.Columns.Add("Set5", typeof(string));
                this.Columns.Add("Set6", typeof(string));
                this.Columns.Add("Set7", typeof(string));
                this.Columns.Add("Set8", typeof(string));
            }

            public tblProdSetLRow NewtblProdSetLRow()
            {
                // The cast holds because NewRowFromBuilder makes every row a tblProdSetLRow.
                return (tblProdSetLRow)this.NewRow();
            }

            public void AddtblProdSetLRow(tblProdSetLRow row)
            {
                // Throws if the row already belongs to a table.
                this.Rows.Add(row);
            }

            protected override Type GetRowType()
            {
                return typeof(tblProdSetLRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // Every row the table makes or loads comes through here as a tblProdSetLRow.
                return new tblProdSetLRow(builder);
            }
        }

        public class tblProdSetLRow : DataRow
        {
            internal tblProdSetLRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string ProdID
            {
                // The cast throws while the column is DBNull. The same holds for every Set
                // property below, so check its Is...Null method first.
                get { return (string)this["ProdID"]; }
                set { this["ProdID"] = value; }
            }

            public bool IsProdIDNull()
            {
                return this.IsNull("ProdID");
            }

            public string Set1
            {
                get { return (string)this["Set1"]; }
                set { this["Set1"] = value; }
            }

            public bool IsSet1Null()
            {
                return this.IsNull("Set1");
            }

            public string Set2
            {
                get { return (string)this["Set2"]; }
                set { this["Set2"] = value; }
            }

            public bool IsSet2Null()
            {
                return this.IsNull("Set2");
            }

            public string Set3
            {
                get { return (string)this["Set3"]; }
                set { this["Set3"] = value; }
            }

            public bool IsSet3Null()
            {
                return this.IsNull("Set3");
            }

            public string Set4
            {
                get { return (string)this["Set4"]; }
                set { this["Set4"] = value; }
            }

            public bool IsSet4Null()
            {
                return this.IsNull("Set4");
            }

            public string Set5
            {
                get { return (string)this["Set5"]; }
                set { this["Set5"] = value; }
            }

            public bool IsSet5Null()
            {
                return this.IsNull("Set5");
            }

            public string Set6
            {
                get { return (string)this["Set6"]; }
                set { this["Set6"] = value; }
            }

            public bool IsSet6Null()
            {
                return this.IsNull("Set6");
            }

            public string Set7
            {
                get { return (string)this["Set7"]; }
                set { this["Set7"] = value; }
            }

            public bool IsSet7Null()
            {
                return this.IsNull("Set7");
            }

            public string Set8
            {
                get { return (string)this["Set8"]; }
                set { this["Set8"] = value; }
            }

            public bool IsSet8Null()
            {
                return this.IsNull("Set8");
            }
        }
    }

    /// <summary>
    /// Typed data set of the settings file that holds the installation GUID (one tblGProdSet row).
    /// </summary>
    public class dsGProdSet : DataSet
    {
        /// <summary>
        /// The field and Tables hold the same table.
        /// </summary>
        public tblGProdSetDataTable tblGProdSet;

        public dsGProdSet()
        {
            this.DataSetName = "dsGProdSet";
            this.tblGProdSet = new tblGProdSetDataTable();
            this.Tables.Add(this.tblGProdSet);
        }

        public class tblGProdSetDataTable : DataTable
        {
            public tblGProdSetDataTable() : base("tblGProdSet")
            {
                // GUID is held as a plain string, and nothing here checks its format.
                this.Columns.Add("GUID", typeof(string));
                this.Columns.Add("Set1", typeof(string));
                this.Columns.Add("Set2", typeof(string));
                this.Columns.Add("Set3", typeof(string));
                this.Columns.Add("Set4", typeof(string));
                this.Columns.Add("Set5", typeof(string));
                this.Columns.Add("Set6", typeof(string));
            }

            public tblGProdSetRow NewtblGProdSetRow()
            {
                // The cast holds because NewRowFromBuilder makes every row a tblGProdSetRow.
                return (tblGProdSetRow)this.NewRow();
            }

            public void AddtblGProdSetRow(tblGProdSetRow row)
            {
                // Throws if the row already belongs to a table.
                this.Rows.Add(row);
            }

            protected override Type GetRowType()
            {
                return typeof(tblGProdSetRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // Every row the table makes or loads comes through here as a tblGProdSetRow.
                return new tblGProdSetRow(builder);
            }
        }

        public class tblGProdSetRow : DataRow
        {
            internal tblGProdSetRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string GUID
            {
                // The cast throws while the column is DBNull. The same holds for the six Set
                // properties below.
                get { return (string)this["GUID"]; }
                set { this["GUID"] = value; }
            }

            public bool IsGUIDNull()
            {
                return this.IsNull("GUID");
            }

            public string Set1
            {
                get { return (string)this["Set1"]; }
                set { this["Set1"] = value; }
            }

            public bool IsSet1Null()
            {
                return this.IsNull("Set1");
            }

            public string Set2
            {
                get { return (string)this["Set2"]; }
                set { this["Set2"] = value; }
            }

            public bool IsSet2Null()
            {
                return this.IsNull("Set2");
            }

            public string Set3
            {
                get { return (string)this["Set3"]; }
                set { this["Set3"] = value; }
            }

            public bool IsSet3Null()
            {
                return this.IsNull("Set3");
            }

            public string Set4
            {
                get { return (string)this["Set4"]; }
                set { this["Set4"] = value; }
            }

            public bool IsSet4Null()
            {
                return this.IsNull("Set4");
            }

            public string Set5
            {
                get { return (string)this["Set5"]; }
                set { this["Set5"] = value; }
            }

            public bool IsSet5Null()
            {
                return this.IsNull("Set5");
            }

            public string Set6
            {
                get { return (string)this["Set6"]; }
                set { this["Set6"] = value; }
            }

            public bool IsSet6Null()
            {
                return this.IsNull("Set6");
            }
        }
    }
}
