namespace Palladium.BusinessService.CrystalReports {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("dsPurchases")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class dsPurchases : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class tblOrderDocPDataTable : global::System.Data.TypedTableBase<tblOrderDocPRow> {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                tblOrderDocPDataTable cln = ((tblOrderDocPDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new tblOrderDocPDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnstrOrdPDocID = base.Columns["strOrdPDocID"];
                this.columndteSystemDate = base.Columns["dteSystemDate"];
                this.columndteJournalDate = base.Columns["dteJournalDate"];
                this.columndteRequired = base.Columns["dteRequired"];
                this.columnstrUserName = base.Columns["strUserName"];
                this.columnstrVendName = base.Columns["strVendName"];
                this.columnstrShipTo = base.Columns["strShipTo"];
                this.columndecSubTotal = base.Columns["decSubTotal"];
                this.columndecVAT = base.Columns["decVAT"];
                this.columndecTotal = base.Columns["decTotal"];
                this.columnstrNotes = base.Columns["strNotes"];
                this.columnbitPrinted = base.Columns["bitPrinted"];
                this.columnbitEmailed = base.Columns["bitEmailed"];
                this.columnbitCleared = base.Columns["bitCleared"];
                this.columnintDocType = base.Columns["intDocType"];
                this.columnstrBoughtFrom = base.Columns["strBoughtFrom"];
                this.columnstrCurrency = base.Columns["strCurrency"];
                this.columnbitIsForeign = base.Columns["bitIsForeign"];
                this.columndecSubTotalF = base.Columns["decSubTotalF"];
                this.columndecVATF = base.Columns["decVATF"];
                this.columndecTotalF = base.Columns["decTotalF"];
                this.columndecExchange = base.Columns["decExchange"];
                this.columnstrTerm = base.Columns["strTerm"];
                this.columnintDept = base.Columns["intDept"];
                this.columnstrField1 = base.Columns["strField1"];
                this.columnstrField2 = base.Columns["strField2"];
                this.columnstrField3 = base.Columns["strField3"];
                this.columnstrField4 = base.Columns["strField4"];
                this.columnstrField5 = base.Columns["strField5"];
                this.columnstrField6 = base.Columns["strField6"];
                this.columnstrField7 = base.Columns["strField7"];
                this.columnstrField8 = base.Columns["strField8"];
                this.columnstrField9 = base.Columns["strField9"];
                this.columnstrField10 = base.Columns["strField10"];
                this.columnstrField11 = base.Columns["strField11"];
                this.columnstrField12 = base.Columns["strField12"];
                this.columnstrSubFormated = base.Columns["strSubFormated"];
                this.columnstrVATFormatted = base.Columns["strVATFormatted"];
                this.columnstrTotFormatted = base.Columns["strTotFormatted"];
                this.columndecDiscPerc = base.Columns["decDiscPerc"];
                this.columndecDiscAmt = base.Columns["decDiscAmt"];
                this.columndecDiscAmtF = base.Columns["decDiscAmtF"];
                this.columnstrDiscFormatted = base.Columns["strDiscFormatted"];
                this.columnstrOrdFQDocID = base.Columns["strOrdFQDocID"];
                this.columnbitFQConvert = base.Columns["bitFQConvert"];
                this.columnbitSOCopy = base.Columns["bitSOCopy"];
                this.columnbitSOCopyMulti = base.Columns["bitSOCopyMulti"];
                this.columnstrStatusTypeCode = base.Columns["strStatusTypeCode"];
                this.columnbitBookmark = base.Columns["bitBookmark"];
                this.columnstrAddInfo = base.Columns["strAddInfo"];
                this.columnstrReference = base.Columns["strReference"];
                this.columndecNetItemWeight = base.Columns["decNetItemWeight"];
                this.columndecNetVolumetricWeight = base.Columns["decNetVolumetricWeight"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnstrOrdPDocID = new global::System.Data.DataColumn("strOrdPDocID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrOrdPDocID);
                this.columndteSystemDate = new global::System.Data.DataColumn("dteSystemDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndteSystemDate);
                this.columndteJournalDate = new global::System.Data.DataColumn("dteJournalDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndteJournalDate);
                this.columndteRequired = new global::System.Data.DataColumn("dteRequired", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndteRequired);
                this.columnstrUserName = new global::System.Data.DataColumn("strUserName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrUserName);
                this.columnstrVendName = new global::System.Data.DataColumn("strVendName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrVendName);
                this.columnstrShipTo = new global::System.Data.DataColumn("strShipTo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrShipTo);
                this.columndecSubTotal = new global::System.Data.DataColumn("decSubTotal", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndecSubTotal);
                this.columndecVAT = new global::System.Data.DataColumn("decVAT", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndecVAT);
                this.columndecTotal = new global::System.Data.DataColumn("decTotal", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndecTotal);
                this.columnstrNotes = new global::System.Data.DataColumn("strNotes", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrNotes);
                this.columnbitPrinted = new global::System.Data.DataColumn("bitPrinted", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbitPrinted);
                this.columnbitEmailed = new global::System.Data.DataColumn("bitEmailed", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbitEmailed);
                this.columnbitCleared = new global::System.Data.DataColumn("bitCleared", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbitCleared);
                this.columnintDocType = new global::System.Data.DataColumn("intDocType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnintDocType);
                this.columnstrBoughtFrom = new global::System.Data.DataColumn("strBoughtFrom", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrBoughtFrom);
                this.columnstrCurrency = new global::System.Data.DataColumn("strCurrency", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrCurrency);
                this.columnbitIsForeign = new global::System.Data.DataColumn("bitIsForeign", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbitIsForeign);
                this.columndecSubTotalF = new global::System.Data.DataColumn("decSubTotalF", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndecSubTotalF);
                this.columndecVATF = new global::System.Data.DataColumn("decVATF", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndecVATF);
                this.columndecTotalF = new global::System.Data.DataColumn("decTotalF", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndecTotalF);
                this.columndecExchange = new global::System.Data.DataColumn("decExchange", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndecExchange);
                this.columnstrTerm = new global::System.Data.DataColumn("strTerm", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrTerm);
                this.columnintDept = new global::System.Data.DataColumn("intDept", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnintDept);
                this.columnstrField1 = new global::System.Data.DataColumn("strField1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrField1);
                this.columnstrField2 = new global::System.Data.DataColumn("strField2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrField2);
                this.columnstrField3 = new global::System.Data.DataColumn("strField3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrField3);
                this.columnstrField4 = new global::System.Data.DataColumn("strField4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrField4);
                this.columnstrField5 = new global::System.Data.DataColumn("strField5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrField5);
                this.columnstrField6 = new global::System.Data.DataColumn("strField6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrField6);
                this.columnstrField7 = new global::System.Data.DataColumn("strField7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrField7);
                this.columnstrField8 = new global::System.Data.DataColumn("strField8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrField8);
                this.columnstrField9 = new global::System.Data.DataColumn("strField9", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrField9);
                this.columnstrField10 = new global::System.Data.DataColumn("strField10", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrField10);
                this.columnstrField11 = new global::System.Data.DataColumn("strField11", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrField11);
                this.columnstrField12 = new global::System.Data.DataColumn("strField12", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrField12);
                this.columnstrSubFormated = new global::System.Data.DataColumn("strSubFormated", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrSubFormated);
                this.columnstrVATFormatted = new global::System.Data.DataColumn("strVATFormatted", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrVATFormatted);
                this.columnstrTotFormatted = new global::System.Data.DataColumn("strTotFormatted", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrTotFormatted);
                this.columndecDiscPerc = new global::System.Data.DataColumn("decDiscPerc", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndecDiscPerc);
                this.columndecDiscAmt = new global::System.Data.DataColumn("decDiscAmt", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndecDiscAmt);
                this.columndecDiscAmtF = new global::System.Data.DataColumn("decDiscAmtF", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndecDiscAmtF);
                this.columnstrDiscFormatted = new global::System.Data.DataColumn("strDiscFormatted", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrDiscFormatted);
                this.columnstrOrdFQDocID = new global::System.Data.DataColumn("strOrdFQDocID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrOrdFQDocID);
                this.columnbitFQConvert = new global::System.Data.DataColumn("bitFQConvert", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbitFQConvert);
                this.columnbitSOCopy = new global::System.Data.DataColumn("bitSOCopy", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbitSOCopy);
                this.columnbitSOCopyMulti = new global::System.Data.DataColumn("bitSOCopyMulti", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbitSOCopyMulti);
                this.columnstrStatusTypeCode = new global::System.Data.DataColumn("strStatusTypeCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrStatusTypeCode);
                this.columnbitBookmark = new global::System.Data.DataColumn("bitBookmark", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbitBookmark);
                this.columnstrAddInfo = new global::System.Data.DataColumn("strAddInfo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrAddInfo);
                this.columnstrReference = new global::System.Data.DataColumn("strReference", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrReference);
                this.columndecNetItemWeight = new global::System.Data.DataColumn("decNetItemWeight", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndecNetItemWeight);
                this.columndecNetVolumetricWeight = new global::System.Data.DataColumn("decNetVolumetricWeight", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndecNetVolumetricWeight);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnstrOrdPDocID}, true));
                this.columnstrOrdPDocID.AllowDBNull = false;
                this.columnstrOrdPDocID.Unique = true;
                this.columnstrOrdPDocID.MaxLength = 50;
                this.columndteSystemDate.AllowDBNull = false;
                this.columndteJournalDate.AllowDBNull = false;
                this.columndteRequired.AllowDBNull = false;
                this.columnstrUserName.AllowDBNull = false;
                this.columnstrUserName.MaxLength = 20;
                this.columnstrVendName.AllowDBNull = false;
                this.columnstrVendName.MaxLength = 50;
                this.columnstrShipTo.AllowDBNull = false;
                this.columnstrShipTo.MaxLength = 500;
                this.columndecSubTotal.AllowDBNull = false;
                this.columndecVAT.AllowDBNull = false;
                this.columndecTotal.AllowDBNull = false;
                this.columnstrNotes.AllowDBNull = false;
                this.columnstrNotes.MaxLength = 4000;
                this.columnbitPrinted.AllowDBNull = false;
                this.columnbitEmailed.AllowDBNull = false;
                this.columnbitCleared.AllowDBNull = false;
                this.columnintDocType.AllowDBNull = false;
                this.columnstrBoughtFrom.AllowDBNull = false;
                this.columnstrBoughtFrom.MaxLength = 500;
                this.columnstrCurrency.AllowDBNull = false;
                this.columnstrCurrency.MaxLength = 3;
                this.columnbitIsForeign.AllowDBNull = false;
                this.columndecSubTotalF.AllowDBNull = false;
                this.columndecVATF.AllowDBNull = false;
                this.columndecTotalF.AllowDBNull = false;
                this.columndecExchange.AllowDBNull = false;
                this.columnstrTerm.AllowDBNull = false;
                this.columnstrTerm.MaxLength = 50;
                this.columnstrField1.AllowDBNull = false;
                this.columnstrField1.MaxLength = 100;
                this.columnstrField2.AllowDBNull = false;
                this.columnstrField2.MaxLength = 100;
                this.columnstrField3.AllowDBNull = false;
                this.columnstrField3.MaxLength = 100;
                this.columnstrField4.AllowDBNull = false;
                this.columnstrField4.MaxLength = 100;
                this.columnstrField5.AllowDBNull = false;
                this.columnstrField5.MaxLength = 100;
                this.columnstrField6.AllowDBNull = false;
                this.columnstrField6.MaxLength = 100;
                this.columnstrField7.AllowDBNull = false;
                this.columnstrField7.MaxLength = 100;
                this.columnstrField8.AllowDBNull = false;
                this.columnstrField8.MaxLength = 100;
                this.columnstrField9.AllowDBNull = false;
                this.columnstrField9.MaxLength = 100;
                this.columnstrField10.AllowDBNull = false;
                this.columnstrField10.MaxLength = 100;
                this.columnstrField11.AllowDBNull = false;
                this.columnstrField11.MaxLength = 100;
                this.columnstrField12.AllowDBNull = false;
                this.columnstrField12.MaxLength = 100;
                this.columnstrSubFormated.AllowDBNull = false;
                this.columnstrSubFormated.MaxLength = 50;
                this.columnstrVATFormatted.AllowDBNull = false;
                this.columnstrVATFormatted.MaxLength = 50;
                this.columnstrTotFormatted.AllowDBNull = false;
                this.columnstrTotFormatted.MaxLength = 50;
                this.columndecDiscPerc.AllowDBNull = false;
                this.columndecDiscAmt.AllowDBNull = false;
                this.columndecDiscAmtF.AllowDBNull = false;
                this.columnstrDiscFormatted.AllowDBNull = false;
                this.columnbitFQConvert.AllowDBNull = false;
                this.columnbitSOCopy.AllowDBNull = false;
                this.columnbitSOCopyMulti.AllowDBNull = false;
                this.columnbitBookmark.AllowDBNull = false;
                this.columnstrAddInfo.AllowDBNull = false;
                this.columnstrReference.AllowDBNull = false;
                this.columndecNetItemWeight.AllowDBNull = false;
                this.columndecNetVolumetricWeight.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblOrderDocPRow NewtblOrderDocPRow() {
                return ((tblOrderDocPRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblOrderDocPRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(tblOrderDocPRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.tblOrderDocPRowChanged != null)) {
                    this.tblOrderDocPRowChanged(this, new tblOrderDocPRowChangeEvent(((tblOrderDocPRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.tblOrderDocPRowChanging != null)) {
                    this.tblOrderDocPRowChanging(this, new tblOrderDocPRowChangeEvent(((tblOrderDocPRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.tblOrderDocPRowDeleted != null)) {
                    this.tblOrderDocPRowDeleted(this, new tblOrderDocPRowChangeEvent(((tblOrderDocPRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.tblOrderDocPRowDeleting != null)) {
                    this.tblOrderDocPRowDeleting(this, new tblOrderDocPRowChangeEvent(((tblOrderDocPRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemovetblOrderDocPRow(tblOrderDocPRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                dsPurchases ds = new dsPurchases();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "tblOrderDocPDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class tblOrderDocPDTDataTable : global::System.Data.TypedTableBase<tblOrderDocPDTRow> {
            
            private global::System.Data.DataColumn columnstrOrdPDocID;
            
            private global::System.Data.DataColumn columnintLineNo;
            
            private global::System.Data.DataColumn columnstrPartNumber;
            
            private global::System.Data.DataColumn columnstrLocation;
            
            private global::System.Data.DataColumn columnstrPartDesc;
            
            private global::System.Data.DataColumn columndecBuyQty;
            
            private global::System.Data.DataColumn columndecBuyQtyRemain;
            
            private global::System.Data.DataColumn columnstrBuyUnit;
            
            private global::System.Data.DataColumn columndecStockQty;
            
            private global::System.Data.DataColumn columndecStockQtyRemain;
            
            private global::System.Data.DataColumn columnstrStockUnit;
            
            private global::System.Data.DataColumn columnintType;
            
            private global::System.Data.DataColumn columndecPriceEaExc;
            
            private global::System.Data.DataColumn columndecLineTotExc;
            
            private global::System.Data.DataColumn columndecLineTaxAmt;
            
            private global::System.Data.DataColumn columnstrTaxCode;
            
            private global::System.Data.DataColumn columndecEaIncTax;
            
            private global::System.Data.DataColumn columndecTotIncTax;
            
            private global::System.Data.DataColumn columnimgTaxObj;
            
            private global::System.Data.DataColumn columnstrCurrency;
            
            private global::System.Data.DataColumn columnbitIsForeign;
            
            private global::System.Data.DataColumn columndecPriceEaExcF;
            
            private global::System.Data.DataColumn columndecLineTotExcF;
            
            private global::System.Data.DataColumn columndecLineTaxAmtF;
            
            private global::System.Data.DataColumn columndecEaIncTaxF;
            
            private global::System.Data.DataColumn columndecTotIncTaxF;
            
            private global::System.Data.DataColumn columnstrInvField1;
            
            private global::System.Data.DataColumn columnstrInvField2;
            
            private global::System.Data.DataColumn columnstrInvField3;
            
            private global::System.Data.DataColumn columnstrInvField4;
            
            private global::System.Data.DataColumn columnstrInvField5;
            
            private global::System.Data.DataColumn columnstrInvField6;
            
            private global::System.Data.DataColumn columnstrLineField1;
            
            private global::System.Data.DataColumn columnstrLineField2;
            
            private global::System.Data.DataColumn columnstrLineField3;
            
            private global::System.Data.DataColumn columnstrLineField4;
            
            private global::System.Data.DataColumn columnstrLineField5;
            
            private global::System.Data.DataColumn columnstrLineField6;
            
            private global::System.Data.DataColumn columnstrLineField7;
            
            private global::System.Data.DataColumn columnstrLineField8;
            
            private global::System.Data.DataColumn columnstrLineField9;
            
            private global::System.Data.DataColumn columnstrLineField10;
            
            private global::System.Data.DataColumn columnstrLineField11;
            
            private global::System.Data.DataColumn columnstrLineField12;
            
            private global::System.Data.DataColumn columndecLineDiscPerc;
            
            private global::System.Data.DataColumn columndecLineDiscAmt;
            
            private global::System.Data.DataColumn columndecLineDiscAmtF;
            
            private global::System.Data.DataColumn columnbitDiscountTax;
            
            private global::System.Data.DataColumn columnstrOrdSODocID;
            
            private global::System.Data.DataColumn columnstrItemCode;
            
            private global::System.Data.DataColumn columnstrItemDesc;
            
            private global::System.Data.DataColumn columnstrBarCode;
            
            private global::System.Data.DataColumn columnstrBarCode2;
            
            private global::System.Data.DataColumn columnbitShowImage;
            
            private global::System.Data.DataColumn columnimgImage;
            
            private global::System.Data.DataColumn columnstrExtendedDesc;
            
            private global::System.Data.DataColumn columnbitShowExtendedDesc;
            
            private global::System.Data.DataColumn columndecItemWeight;
            
            private global::System.Data.DataColumn columndecVolumetricWeight;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblOrderDocPDTDataTable() {
                this.TableName = "tblOrderDocPDT";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal tblOrderDocPDTDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected tblOrderDocPDTDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn strOrdPDocIDColumn {
                get {
                    return this.columnstrOrdPDocID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn intLineNoColumn {
                get {
                    return this.columnintLineNo;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn strPartNumberColumn {
                get {
                    return this.columnstrPartNumber;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn strLocationColumn {
                get {
                    return this.columnstrLocation;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn strPartDescColumn {
                get {
                    return this.columnstrPartDesc;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn decBuyQtyColumn {
                get {
                    return this.columndecBuyQty;
                }
            }
        }
    }
}

#pragma warning restore 1591
