/*
 * Adapts the shared grid auto-filter helper to the tree list. Its overrides build
 * tree-list-specific event arguments, pass the matching raise calls to the owning tree list, and
 * fetch editor properties and client script function names from the render helper. Filter text is
 * converted to a field's type through the tree data helper's property descriptors. The preview
 * column joins the search panel's column list when preview search is on.
 */
namespace DevExpress.Web.ASPxTreeList {
	using System;
	using System.Linq;
	using System.Collections;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.ComponentModel;
	using DevExpress.Data;
	using DevExpress.Data.Filtering;
	using DevExpress.Data.Helpers;
	using DevExpress.Utils;
	using DevExpress.Web.Internal;
	using DevExpress.Web.ASPxTreeList.Internal;
	public class TreeListFilterHelper : GridAutoFilterHelper {
		public const string PreviewUnboundColumnName = "_DXUnboundPreviewColumn_";
		public TreeListFilterHelper(ASPxTreeList owner) : base(owner) { }
		/// <summary>
		/// Casts the owner held by the base class back to the tree list passed to the constructor.
		/// </summary>
		public ASPxTreeList TreeList { get { return (ASPxTreeList)Owner; } }
		public TreeListRenderHelper RenderHelper { get { return TreeList.RenderHelper; } }
		protected override bool ShowFilterRowMenu { get { return TreeList.Settings.ShowFilterRowMenu; } }
		protected override bool AllowMultiColumnAutoFilter { get { return RenderHelper.AllowMultiColumnAutoFilter; } }
		/// <summary>
		/// Only the key type is widened to the base column interface, so the base routine can build
		/// criteria; keys stay unique because they come from a dictionary.
		/// </summary>
		public Dictionary<string, CriteriaOperator> CreateMultiColumnAutoFilter(Dictionary<TreeListDataColumn, string> values) {
			return base.CreateMultiColumnAutoFilter(values.ToDictionary(item => (IWebGridDataColumnBase)item.Key, item => item.Value));
		}
		protected override ASPxGridEditorCreateEventArgs CreateEditorCreateArgs(IWebGridDataColumnBase column, EditPropertiesBase prop, object value) {
			// With `as`, a column that is not a tree list data column reaches the event arguments
			// as null instead of throwing.
			return new ASPxTreeListEditorCreateEventArgs(column as TreeListDataColumn, prop, value);
		}
		protected override ASPxGridEditorEventArgs CreateEditorEventArgs(IWebGridDataColumnBase column, ASPxEditBase editor, object value) {
			return new ASPxTreeListEditorEventArgs(column as TreeListDataColumn, editor, null, value);
		}
		protected override GridAutoFilterEventArgs CreateCriteriaArgs(IWebGridDataColumnBase column, CriteriaOperator criteria, string value, GridViewAutoFilterEventKind kind) {
			// Unlike the editor overrides, this uses a direct cast, so a column of another type
			// throws an InvalidCastException.
			return new ASPxTreeListAutoFilterEventArgs((TreeListDataColumn)column, criteria, kind, value);
		}
		protected override GridOnClickRowFilterEventArgs CreateOnClickRowFilterArgs(GridViewAutoFilterEventKind editKind) {
			return new ASPxTreeListOnClickRowFilterEventArgs(editKind);
		}
		protected override CreateEditControlArgs CreateCreateEditControlArgs(object value, Type dataType, EditorInplaceMode mode) {
			return new CreateEditControlArgs(value, dataType, TreeList.ImagesEditors, TreeList.StylesEditors, TreeList, mode, RenderHelper.InplaceAllowEditorSizeRecalc);
		}
		protected override void RaiseAutoFilterEditorCreate(ASPxGridEditorCreateEventArgs args) {
			// The cast holds for arguments built by CreateEditorCreateArgs above; the other raise
			// overrides pair with their Create methods the same way.
			TreeList.RaiseAutoFilterEditorCreate((ASPxTreeListEditorCreateEventArgs)args);
		}
		protected override void RaiseAutoFilterEditorInitialize(ASPxGridEditorEventArgs args) {
			TreeList.RaiseAutoFilterEditorInitialize((ASPxTreeListEditorEventArgs)args);
		}
		protected override void RaiseProcessColumnAutoFilter(GridAutoFilterEventArgs e) {
			TreeList.RaiseProcessColumnAutoFilter((ASPxTreeListAutoFilterEventArgs)e);
		}
		protected override void RaiseProcessOnClickRowFilter(GridOnClickRowFilterEventArgs args) {
			TreeList.RaiseProcessOnClickRowFilter((ASPxTreeListOnClickRowFilterEventArgs)args);
		}
		protected override EditPropertiesBase CreatePropertiesByDataType(Type type) {
			return RenderHelper.CreatePropertiesByDataType(type);
		}
		protected override IWebGridDataColumnBase FindDataColumn(string fieldName) {
			return (TreeList).FindDataColumn(fieldName);
		}
		protected override string GetFilterOnChangedFunction() {
			return RenderHelper.GetFilterOnChangedFunction();
		}
		protected override string GetFilterOnKeyPressFunction() {
			return RenderHelper.GetFilterOnKeyPressFunction();
		}
		protected override string GetFilterOnSpecKeyPressFunction() {
			return RenderHelper.GetFilterOnSpecKeyPressFunction();
		}
		protected override string GetFilterOnUserInputFunction() {
			return RenderHelper.GetFilterOnUserInputFunction();
		}
		protected override string GetHeaderCaption(IWebGridDataColumnBase column) {
			// The header caption is whatever the column's ToString returns.
			return column.ToString();
		}
		/// <summary>
		/// Returns null unchanged, and hands back the input as given (or as normalized for float
		/// fields) whenever conversion cannot be done.
		/// </summary>
		protected internal override object ConvertValue(string fieldName, object value) {
			if(value == null)
				return value;
			// For string input on a float-typed field, the text is first normalized with the
			// invariant culture so the column conversion below parses it.
			if(value is string && DataUtils.IsFloatType(TreeList.TreeDataHelper.GetFieldType(fieldName)))
				value = DataUtils.FixFloatingPoint(value.ToString(), CultureInfo.InvariantCulture);
			DataColumnInfo column = CreateDataColumnInfo(fieldName);
			// A field with no property descriptor keeps the input, as a failed conversion does.
			if(column == null)
				return value;
			// Any exception from the conversion is swallowed and the unconverted value is
			// returned.
			try {
				return column.ConvertValue(value);
			} catch {
				return value;
			}
		}
		protected virtual object ConvertColumnValue(DataColumnInfo column, object value) {
			return column.ConvertValue(value);
		}
		/// <summary>
		/// Returns null when the data helper has no property descriptor for the field name;
		/// ConvertValue relies on that null.
		/// </summary>
		protected internal DataColumnInfo CreateDataColumnInfo(string fieldName) {
			PropertyDescriptor descriptor = TreeList.TreeDataHelper.FindPropertyDescriptor(fieldName);
			if(descriptor != null)
				return new DataColumnInfo(descriptor, true);
			return null;
		}
		protected override ICollection CreateSearchPanelColumnInfoList() {
			// OfType drops any base entry that is not a search panel column wrapper before the
			// list is copied.
			List<SearchPanelColumnInfoWrapperBase> infos = base.CreateSearchPanelColumnInfoList().OfType<SearchPanelColumnInfoWrapperBase>().ToList();
			// The preview wrapper is appended after all data columns.
			if(RenderHelper.IsPreviewSearchEnabled)
				infos.Add(new SearchPanelPreviewColumnInfoWrapper(TreeList));
			return infos;
		}
	}
}
