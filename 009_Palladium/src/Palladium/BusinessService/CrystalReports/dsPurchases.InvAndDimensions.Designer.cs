#pragma warning disable 1591

namespace Palladium.BusinessService.CrystalReports {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class dsPurchases : global::System.Data.DataSet {
        
        public partial class tblInvDataTable : global::System.Data.TypedTableBase<tblInvRow> {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnstrPartNumber = new global::System.Data.DataColumn("strPartNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrPartNumber);
                this.columnstrDesc = new global::System.Data.DataColumn("strDesc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrDesc);
                this.columnintType = new global::System.Data.DataColumn("intType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnintType);
                this.columnstrCategory = new global::System.Data.DataColumn("strCategory", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrCategory);
                this.columnstrAcctSet = new global::System.Data.DataColumn("strAcctSet", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrAcctSet);
                this.columnintExpAcct = new global::System.Data.DataColumn("intExpAcct", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnintExpAcct);
                this.columndecCostOnPO = new global::System.Data.DataColumn("decCostOnPO", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndecCostOnPO);
                this.columnbitUseLPPOnPO = new global::System.Data.DataColumn("bitUseLPPOnPO", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbitUseLPPOnPO);
                this.columnintReorderQty = new global::System.Data.DataColumn("intReorderQty", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnintReorderQty);
                this.columnstrBuyUnit = new global::System.Data.DataColumn("strBuyUnit", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrBuyUnit);
                this.columnstrStockUnit = new global::System.Data.DataColumn("strStockUnit", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrStockUnit);
                this.columndecBuyToStock = new global::System.Data.DataColumn("decBuyToStock", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndecBuyToStock);
                this.columnbitAllowPriceChg = new global::System.Data.DataColumn("bitAllowPriceChg", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbitAllowPriceChg);
                this.columndteDateLastSale = new global::System.Data.DataColumn("dteDateLastSale", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndteDateLastSale);
                this.columndteLastPurchase = new global::System.Data.DataColumn("dteLastPurchase", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndteLastPurchase);
                this.columndecLastPPUnit = new global::System.Data.DataColumn("decLastPPUnit", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndecLastPPUnit);
                this.columndteLastUpdated = new global::System.Data.DataColumn("dteLastUpdated", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndteLastUpdated);
                this.columnbitUseBOM = new global::System.Data.DataColumn("bitUseBOM", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbitUseBOM);
                this.columnintBOMQty = new global::System.Data.DataColumn("intBOMQty", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnintBOMQty);
                this.columnstrAddInfo = new global::System.Data.DataColumn("strAddInfo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrAddInfo);
                this.columnbitInactive = new global::System.Data.DataColumn("bitInactive", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbitInactive);
                this.columndecSumAvail = new global::System.Data.DataColumn("decSumAvail", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndecSumAvail);
                this.columndecSumAlloc = new global::System.Data.DataColumn("decSumAlloc", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndecSumAlloc);
                this.columndecSumOnHand = new global::System.Data.DataColumn("decSumOnHand", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndecSumOnHand);
                this.columndecSumValue = new global::System.Data.DataColumn("decSumValue", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndecSumValue);
                this.columndecSumOnOrder = new global::System.Data.DataColumn("decSumOnOrder", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndecSumOnOrder);
                this.columndecSumOpenQty = new global::System.Data.DataColumn("decSumOpenQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndecSumOpenQty);
                this.columndecSumOpenValue = new global::System.Data.DataColumn("decSumOpenValue", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndecSumOpenValue);
                this.columndecSumValYearStart = new global::System.Data.DataColumn("decSumValYearStart", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndecSumValYearStart);
                this.columndecSumQtyYearStart = new global::System.Data.DataColumn("decSumQtyYearStart", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndecSumQtyYearStart);
                this.columndecSumAmtSoldYTD = new global::System.Data.DataColumn("decSumAmtSoldYTD", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndecSumAmtSoldYTD);
                this.columndecSumAmtSoldLY = new global::System.Data.DataColumn("decSumAmtSoldLY", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndecSumAmtSoldLY);
                this.columndecSumQtySoldYTD = new global::System.Data.DataColumn("decSumQtySoldYTD", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndecSumQtySoldYTD);
                this.columndecSumQtySoldLY = new global::System.Data.DataColumn("decSumQtySoldLY", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndecSumQtySoldLY);
                this.columndecSumCOGSYTD = new global::System.Data.DataColumn("decSumCOGSYTD", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndecSumCOGSYTD);
                this.columndecSumCOGSLY = new global::System.Data.DataColumn("decSumCOGSLY", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndecSumCOGSLY);
                this.columnintSumNumTransYTD = new global::System.Data.DataColumn("intSumNumTransYTD", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnintSumNumTransYTD);
                this.columnintSumNumTransLY = new global::System.Data.DataColumn("intSumNumTransLY", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnintSumNumTransLY);
                this.columnbitAutoBuild = new global::System.Data.DataColumn("bitAutoBuild", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbitAutoBuild);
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
                this.columnstrBarCode = new global::System.Data.DataColumn("strBarCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrBarCode);
                this.columndecStandardCost = new global::System.Data.DataColumn("decStandardCost", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndecStandardCost);
                this.columnstrBinLoc = new global::System.Data.DataColumn("strBinLoc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrBinLoc);
                this.columnbitItemNumConvUsed = new global::System.Data.DataColumn("bitItemNumConvUsed", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbitItemNumConvUsed);
                this.columnstrSellUnit = new global::System.Data.DataColumn("strSellUnit", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrSellUnit);
                this.columnstrSellStockUnit = new global::System.Data.DataColumn("strSellStockUnit", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrSellStockUnit);
                this.columndecSellFromStock = new global::System.Data.DataColumn("decSellFromStock", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndecSellFromStock);
                this.columnstrItemSegment1 = new global::System.Data.DataColumn("strItemSegment1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrItemSegment1);
                this.columnstrItemSegment2 = new global::System.Data.DataColumn("strItemSegment2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrItemSegment2);
                this.columnstrItemSegment3 = new global::System.Data.DataColumn("strItemSegment3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrItemSegment3);
                this.columnstrItemSegment4 = new global::System.Data.DataColumn("strItemSegment4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrItemSegment4);
                this.columnstrInvNumConv = new global::System.Data.DataColumn("strInvNumConv", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrInvNumConv);
                this.columnbitInvSerialType = new global::System.Data.DataColumn("bitInvSerialType", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbitInvSerialType);
                this.columnstrInvSerialType = new global::System.Data.DataColumn("strInvSerialType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrInvSerialType);
                this.columndecRepairCharge = new global::System.Data.DataColumn("decRepairCharge", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndecRepairCharge);
                this.columnstrBarCode2 = new global::System.Data.DataColumn("strBarCode2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrBarCode2);
                this.columnbitVoucherEnabled = new global::System.Data.DataColumn("bitVoucherEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbitVoucherEnabled);
                this.columnstrVoucherCode = new global::System.Data.DataColumn("strVoucherCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrVoucherCode);
                this.columndecDefSaleQty = new global::System.Data.DataColumn("decDefSaleQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndecDefSaleQty);
                this.columnstrExtendedDesc = new global::System.Data.DataColumn("strExtendedDesc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrExtendedDesc);
                this.columnbitInvExtDescOnSI = new global::System.Data.DataColumn("bitInvExtDescOnSI", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbitInvExtDescOnSI);
                this.columnbitInvExtDescOnSO = new global::System.Data.DataColumn("bitInvExtDescOnSO", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbitInvExtDescOnSO);
                this.columnbitInvExtDescOnSQ = new global::System.Data.DataColumn("bitInvExtDescOnSQ", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbitInvExtDescOnSQ);
                this.columnbitInvExtDescOnSFHQ = new global::System.Data.DataColumn("bitInvExtDescOnSFHQ", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbitInvExtDescOnSFHQ);
                this.columnbitInvExtDescOnCR = new global::System.Data.DataColumn("bitInvExtDescOnCR", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbitInvExtDescOnCR);
                this.columnbitInvExtDescOnPI = new global::System.Data.DataColumn("bitInvExtDescOnPI", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbitInvExtDescOnPI);
                this.columnbitInvExtDescOnPO = new global::System.Data.DataColumn("bitInvExtDescOnPO", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbitInvExtDescOnPO);
                this.columnbitInvExtDescOnPQ = new global::System.Data.DataColumn("bitInvExtDescOnPQ", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbitInvExtDescOnPQ);
                this.columnbitWebstoreItem = new global::System.Data.DataColumn("bitWebstoreItem", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbitWebstoreItem);
                this.columndecMass = new global::System.Data.DataColumn("decMass", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndecMass);
                this.columndecVolumetricWeight = new global::System.Data.DataColumn("decVolumetricWeight", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndecVolumetricWeight);
                this.columnstrUnitOfMeasure = new global::System.Data.DataColumn("strUnitOfMeasure", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrUnitOfMeasure);
                this.columndecW = new global::System.Data.DataColumn("decW", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndecW);
                this.columndecH = new global::System.Data.DataColumn("decH", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndecH);
                this.columndecD = new global::System.Data.DataColumn("decD", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndecD);
                this.columndecCube = new global::System.Data.DataColumn("decCube", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndecCube);
                this.columndecFactor = new global::System.Data.DataColumn("decFactor", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndecFactor);
                this.columndecSumManuf = new global::System.Data.DataColumn("decSumManuf", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndecSumManuf);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnstrPartNumber}, true));
                this.columnstrPartNumber.AllowDBNull = false;
                this.columnstrPartNumber.Unique = true;
                this.columnstrPartNumber.MaxLength = 50;
                this.columnstrDesc.AllowDBNull = false;
                this.columnstrDesc.MaxLength = 500;
                this.columnintType.AllowDBNull = false;
                this.columnstrCategory.MaxLength = 20;
                this.columnstrAcctSet.MaxLength = 40;
                this.columnintExpAcct.AllowDBNull = false;
                this.columndecCostOnPO.AllowDBNull = false;
                this.columnbitUseLPPOnPO.AllowDBNull = false;
                this.columnintReorderQty.AllowDBNull = false;
                this.columnstrBuyUnit.AllowDBNull = false;
                this.columnstrBuyUnit.MaxLength = 15;
                this.columnstrStockUnit.AllowDBNull = false;
                this.columnstrStockUnit.MaxLength = 15;
                this.columndecBuyToStock.AllowDBNull = false;
                this.columnbitAllowPriceChg.AllowDBNull = false;
                this.columndteDateLastSale.AllowDBNull = false;
                this.columndteLastPurchase.AllowDBNull = false;
                this.columndecLastPPUnit.AllowDBNull = false;
                this.columndteLastUpdated.AllowDBNull = false;
                this.columnbitUseBOM.AllowDBNull = false;
                this.columnintBOMQty.AllowDBNull = false;
                this.columnstrAddInfo.AllowDBNull = false;
                this.columnbitInactive.AllowDBNull = false;
                this.columndecSumAvail.AllowDBNull = false;
                this.columndecSumAlloc.AllowDBNull = false;
                this.columndecSumOnHand.AllowDBNull = false;
                this.columndecSumValue.AllowDBNull = false;
                this.columndecSumOnOrder.AllowDBNull = false;
                this.columndecSumOpenQty.AllowDBNull = false;
                this.columndecSumOpenValue.AllowDBNull = false;
                this.columndecSumValYearStart.AllowDBNull = false;
                this.columndecSumQtyYearStart.AllowDBNull = false;
                this.columndecSumAmtSoldYTD.AllowDBNull = false;
                this.columndecSumAmtSoldLY.AllowDBNull = false;
                this.columndecSumQtySoldYTD.AllowDBNull = false;
                this.columndecSumQtySoldLY.AllowDBNull = false;
                this.columndecSumCOGSYTD.AllowDBNull = false;
                this.columndecSumCOGSLY.AllowDBNull = false;
                this.columnintSumNumTransYTD.AllowDBNull = false;
                this.columnintSumNumTransLY.AllowDBNull = false;
                this.columnbitAutoBuild.AllowDBNull = false;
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
                this.columnstrBarCode.AllowDBNull = false;
                this.columnstrBarCode.MaxLength = 300;
                this.columndecStandardCost.AllowDBNull = false;
                this.columnbitItemNumConvUsed.AllowDBNull = false;
                this.columnstrSellUnit.AllowDBNull = false;
                this.columnstrSellStockUnit.AllowDBNull = false;
                this.columndecSellFromStock.AllowDBNull = false;
                this.columnstrItemSegment1.AllowDBNull = false;
                this.columnstrItemSegment2.AllowDBNull = false;
                this.columnstrItemSegment3.AllowDBNull = false;
                this.columnstrItemSegment4.AllowDBNull = false;
                this.columnbitInvSerialType.AllowDBNull = false;
                this.columndecRepairCharge.AllowDBNull = false;
                this.columnstrBarCode2.AllowDBNull = false;
                this.columnstrBarCode2.MaxLength = 300;
                this.columnbitVoucherEnabled.AllowDBNull = false;
                this.columnstrVoucherCode.MaxLength = 50;
                this.columndecDefSaleQty.AllowDBNull = false;
                this.columnstrExtendedDesc.AllowDBNull = false;
                this.columnbitInvExtDescOnSI.AllowDBNull = false;
                this.columnbitInvExtDescOnSO.AllowDBNull = false;
                this.columnbitInvExtDescOnSQ.AllowDBNull = false;
                this.columnbitInvExtDescOnSFHQ.AllowDBNull = false;
                this.columnbitInvExtDescOnCR.AllowDBNull = false;
                this.columnbitInvExtDescOnPI.AllowDBNull = false;
                this.columnbitInvExtDescOnPO.AllowDBNull = false;
                this.columnbitInvExtDescOnPQ.AllowDBNull = false;
                this.columnbitWebstoreItem.AllowDBNull = false;
                this.columndecMass.AllowDBNull = false;
                this.columndecVolumetricWeight.AllowDBNull = false;
                this.columnstrUnitOfMeasure.AllowDBNull = false;
                this.columndecW.AllowDBNull = false;
                this.columndecH.AllowDBNull = false;
                this.columndecD.AllowDBNull = false;
                this.columndecCube.AllowDBNull = false;
                this.columndecFactor.AllowDBNull = false;
                this.columndecSumManuf.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblInvRow NewtblInvRow() {
                return ((tblInvRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblInvRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(tblInvRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.tblInvRowChanged != null)) {
                    this.tblInvRowChanged(this, new tblInvRowChangeEvent(((tblInvRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.tblInvRowChanging != null)) {
                    this.tblInvRowChanging(this, new tblInvRowChangeEvent(((tblInvRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.tblInvRowDeleted != null)) {
                    this.tblInvRowDeleted(this, new tblInvRowChangeEvent(((tblInvRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.tblInvRowDeleting != null)) {
                    this.tblInvRowDeleting(this, new tblInvRowChangeEvent(((tblInvRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemovetblInvRow(tblInvRow row) {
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
                attribute2.FixedValue = "tblInvDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            global::System.Xml.Schema.XmlSchema current = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            current.Write(s2);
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
        
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class tblOrderDocPDimensionsDataTable : global::System.Data.TypedTableBase<tblOrderDocPDimensionsRow> {
            
            private global::System.Data.DataColumn columnstrOrdPDocID;
            
            private global::System.Data.DataColumn columnintDocLineNo;
            
            private global::System.Data.DataColumn columnintDimLineNo;
            
            private global::System.Data.DataColumn columnintDimColNo;
            
            private global::System.Data.DataColumn columndecValue;
            
            private global::System.Data.DataColumn columnstrDimColHeading;
            
            private global::System.Data.DataColumn columnbitVisible;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblOrderDocPDimensionsDataTable() {
                this.TableName = "tblOrderDocPDimensions";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal tblOrderDocPDimensionsDataTable(global::System.Data.DataTable table) {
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
            protected tblOrderDocPDimensionsDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
            public global::System.Data.DataColumn intDocLineNoColumn {
                get {
                    return this.columnintDocLineNo;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn intDimLineNoColumn {
                get {
                    return this.columnintDimLineNo;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn intDimColNoColumn {
                get {
                    return this.columnintDimColNo;
                }
            }
        }
    }
}

#pragma warning restore 1591
