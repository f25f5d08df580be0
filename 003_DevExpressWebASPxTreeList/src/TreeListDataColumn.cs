/*
 * Holds the settings of one data-bound tree-list column: field binding, sorting, filtering,
 * unbound expression, templates, styles and editor properties. Scalar settings live in the
 * inherited property state through the Get/Set*Property helpers, and many setters raise
 * OnColumnChanged only when the value really differs. Sort index and sort order go through the
 * owning TreeList when the column is attached, and are written straight to state when it is not.
 * Filter metadata comes from a TreeListColumnAdapter built in the constructor, which the explicit
 * IFilterColumn and IFilterablePropertyInfo members forward to. Assign copies every setting from
 * another data column, and GetStateManagedObjects adds the nested styles and settings to
 * view-state tracking.
 */
using System;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using DevExpress.Web;
using DevExpress.Web.Internal;
using DevExpress.Utils;
using DevExpress.Web.FilterControl;
namespace DevExpress.Web.ASPxTreeList {
	/// <summary>
	/// Besides its public API, the column serves several grid and filter interfaces through
	/// explicit members. Those members forward either to the public properties, and so get the same
	/// notifications, or to ColumnAdapter.
	/// </summary>
	public class TreeListDataColumn : TreeListColumn, IDataSourceViewSchemaAccessor, IWebGridDataColumnBase, IWebGridColumn, IFilterColumn, IFilterablePropertyInfo {
		ITemplate dataCellTemplate;
		ITemplate editCellTemplate;
		ITemplate filterCellTemplate;
		EditPropertiesBase propertiesEdit;
		TreeListColumnEditFormSettings editFormSettings;
		TreeListColumnSettingsHeaderFilter settingsHeaderFilter;
		TreeListCellStyle editCellStyle;
		TreeListCellStyle editFormCaptionStyle;
		TreeListFilterCellStyle filterCellStyle;
		TreeListFilterCellStyle batchEditModifiedCellStyle;
		/// <summary>
		/// The adapter must be created before the header-filter settings, because they take
		/// ColumnAdapter as their constructor argument. The style objects are created once here and
		/// then only changed in place, since their properties are get-only.
		/// </summary>
		public TreeListDataColumn() : base() {
			this.ColumnAdapter = new TreeListColumnAdapter(this);
			this.editFormSettings = new TreeListColumnEditFormSettings(this);
			this.settingsHeaderFilter = new TreeListColumnSettingsHeaderFilter(ColumnAdapter);
			this.editCellStyle = new TreeListCellStyle();
			this.editFormCaptionStyle = new TreeListCellStyle();
			this.filterCellStyle = new TreeListFilterCellStyle();
			this.batchEditModifiedCellStyle = new TreeListFilterCellStyle();
		}
		/// <summary>
		/// Chains to the parameterless constructor so the adapter and styles exist before the
		/// FieldName setter runs and raises OnColumnChanged.
		/// </summary>
		public TreeListDataColumn(string fieldName)
			: this() {
			FieldName = fieldName;
		}
		public TreeListDataColumn(string fieldName, string caption) : this(fieldName) {
			Caption = caption;
		}
		/// <summary>
		/// Picks a column subclass from a field's data type. DateTime gives a date column and bool
		/// gives a check column. Any other type, and also null (which equals neither typeof), gives
		/// a text column.
		/// </summary>
		internal static TreeListDataColumn CreateInstance(Type dataType) {
			if(dataType == typeof(DateTime)) return new TreeListDateTimeColumn();
			if(dataType == typeof(bool)) return new TreeListCheckColumn();
			return new TreeListTextColumn();
		}
		#region Options
		[Category("Behavior"),
		DefaultValue(false),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListDataColumnReadOnly"),
		AutoFormatDisable]
		public bool ReadOnly {
			// The value is stored without raising OnColumnChanged, unlike most settings in this
			// class.
			get { return GetBoolProperty("ReadOnly", false); }
			set { SetBoolProperty("ReadOnly", false, value); }
		}
		[Category("Appearance"),
		DefaultValue(0),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListDataColumnExportWidth"),
		AutoFormatDisable]
		public int ExportWidth {
			get { return GetIntProperty("ExportWidth", 0); }
			// The value is checked for negativity before it is stored. Zero is the default and is
			// not persisted as an explicit value.
			set {
				CommonUtils.CheckNegativeValue(value, "ExportWidth");
				SetIntProperty("ExportWidth", 0, value);
			}
		}
		[Category("Behavior"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListDataColumnEditFormSettings"),
		AutoFormatDisable]
		public TreeListColumnEditFormSettings EditFormSettings {
			// A get-only instance created in the constructor. Callers and Assign change it in
			// place rather than replacing it.
			get { return editFormSettings; }
		}
		[Category("Behavior"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListDataColumnSettingsHeaderFilter"),
		AutoFormatDisable]
		public GridDataColumnHeaderFilterSettings SettingsHeaderFilter {
			get { return settingsHeaderFilter; }
		}
		#endregion
		#region Data
		[Category("Data"),
		DefaultValue(""),
		LocalizableAttribute(false),
		NotifyParentProperty(true),
		TypeConverter(typeof(DataSourceViewSchemaConverter)),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListDataColumnFieldName"),
		AutoFormatDisable]
		public virtual string FieldName {
			get { return GetStringProperty("FieldName", string.Empty); }
			// There is no equality check here, so OnColumnChanged fires even when the same field
			// name is set again.
			set {
				SetStringProperty("FieldName", string.Empty, value);
				OnColumnChanged();
			}
		}
		[Category("Data"),
		DefaultValue(-1),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListDataColumnSortIndex"),
		AutoFormatDisable]
		public virtual int SortIndex {
			// A value of -1 means the column has no sort position, and IsSorted then reports
			// false.
			get { return GetIntProperty("SortIndex", -1); }
			set {
				// Setting the current value again does nothing. Otherwise an attached column hands
				// the change to TreeList.UpdateDataColumnSortIndex instead of writing state
				// itself, and a detached column stores it through SetSortIndex.
				if(value != SortIndex) {
					if(TreeList != null) TreeList.UpdateDataColumnSortIndex(this, value);
					else SetSortIndex(value);
				}
			}
		}
		[Category("Data"),
		DefaultValue(ColumnSortOrder.None),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListDataColumnSortOrder"),
		AutoFormatDisable]
		public virtual ColumnSortOrder SortOrder {
			get { return (ColumnSortOrder)GetEnumProperty("SortOrder", ColumnSortOrder.None); }
			// Routed the same way as SortIndex: an attached column lets
			// TreeList.UpdateDataColumnSortOrder apply the order, and a detached one writes it
			// directly.
			set {
				if(value != SortOrder) {
					if(TreeList != null) TreeList.UpdateDataColumnSortOrder(this, value);
					else SetSortOrder(value);
				}
			}
		}
		[Category("Data"), DefaultValue(DefaultBoolean.Default),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListDataColumnAllowSort"),
		AutoFormatDisable]
		public virtual DefaultBoolean AllowSort {
			get { return (DefaultBoolean)GetEnumProperty("AllowSort", DefaultBoolean.Default); }
			set {
				if(value != AllowSort) {
					SetEnumProperty("AllowSort", DefaultBoolean.Default, value);
					OnColumnChanged();
				}
			}
		}
		[DefaultValue(ColumnFilterMode.DisplayText),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListDataColumnFilterMode")]
		public ColumnFilterMode FilterMode {
			get { return (ColumnFilterMode)GetEnumProperty("FilterMode", ColumnFilterMode.DisplayText); }
			set {
				if(FilterMode == value) return;
				SetEnumProperty("FilterMode", ColumnFilterMode.DisplayText, value);
				OnColumnChanged();
			}
		}
		[DefaultValue(TreeListColumnSortMode.Default),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListDataColumnSortMode")]
		public TreeListColumnSortMode SortMode {
			get { return (TreeListColumnSortMode)GetEnumProperty("SortMode", TreeListColumnSortMode.Default); }
			// Unlike most setters, this one notifies the tree list's sort handling instead of
			// calling OnColumnChanged. A detached column only stores the value.
			set {
				if(SortMode == value) return;
				SetEnumProperty("SortMode", TreeListColumnSortMode.Default, value);
				if(TreeList != null) TreeList.OnSortChanged();
			}
		}
		[Category("Behavior"), DefaultValue(DefaultBoolean.Default),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListDataColumnAllowEllipsisInText"),
		AutoFormatDisable]
		public virtual DefaultBoolean AllowEllipsisInText {
			get { return (DefaultBoolean)GetEnumProperty("AllowEllipsisInText", DefaultBoolean.Default); }
			set {
				if(value == AllowEllipsisInText) return;
				SetEnumProperty("AllowEllipsisInText", DefaultBoolean.Default, value);
				OnColumnChanged();
			}
		}
		[Category("Data"),
		DefaultValue(UnboundColumnType.Bound),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListDataColumnUnboundType")]
		public UnboundColumnType UnboundType {
			get { return (UnboundColumnType)GetEnumProperty("UnboundType", UnboundColumnType.Bound); }
			set {
				if(UnboundType == value) return;
				SetEnumProperty("UnboundType", UnboundColumnType.Bound, (int)value);
				OnColumnChanged();
			}
		}
		[Category("Data"),
		DefaultValue(""),
		Editor("DevExpress.Web.Design.GridViewUnboundExpressionEditor, DevExpress.Web.v18.1.Design, Version=18.1.6.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor,System.Drawing"),
		LocalizableAttribute(false),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListDataColumnUnboundExpression")]
		public virtual string UnboundExpression {
			get { return GetStringProperty("UnboundExpression", string.Empty); }
			set {
				// Null is turned into the empty string before the comparison. Setting null on a
				// column with no expression therefore returns early, and no notification is
				// raised.
				if(value == null)
					value = string.Empty;
				if(UnboundExpression == value)
					return;
				SetStringProperty("UnboundExpression", string.Empty, value);
				OnColumnChanged();
			}
		}
		[DefaultValue(true),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListDataColumnShowEditorInBatchEditMode")]
		public bool ShowEditorInBatchEditMode {
			// This flag defaults to true, unlike the DefaultBoolean flags around it, which default
			// to Default.
			get { return GetBoolProperty("ShowEditorInBatchEditMode", true); }
			set {
				if(ShowEditorInBatchEditMode == value) return;
				SetBoolProperty("ShowEditorInBatchEditMode", true, value);
				OnColumnChanged();
			}
		}
		[DefaultValue(DefaultBoolean.Default),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListDataColumnShowFilterRowMenu")]
		public DefaultBoolean ShowFilterRowMenu {
			get { return GetDefaultBooleanProperty("ShowFilterRowMenu", DefaultBoolean.Default); }
			set {
				if(ShowFilterRowMenu == value) return;
				SetDefaultBooleanProperty("ShowFilterRowMenu", DefaultBoolean.Default, value);
				OnColumnChanged();
			}
		}
		#endregion
		#region Styles
		[Category("Styles"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListDataColumnEditCellStyle"),
		AutoFormatDisable]
		public TreeListCellStyle EditCellStyle {
			get { return editCellStyle; }
		}
		[Category("Styles"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListDataColumnEditFormCaptionStyle"),
		AutoFormatDisable]
		public TreeListCellStyle EditFormCaptionStyle {
			get { return editFormCaptionStyle; }
		}
		[Category("Styles"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListDataColumnFilterCellStyle"),
		AutoFormatDisable]
		public TreeListFilterCellStyle FilterCellStyle {
			get { return filterCellStyle; }
		}
		[Category("Styles"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListDataColumnBatchEditModifiedCellStyle"),
		AutoFormatDisable]
		public TreeListFilterCellStyle BatchEditModifiedCellStyle {
			get { return batchEditModifiedCellStyle; }
		}
		#endregion
		#region Templates
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		NotifyParentProperty(true),
		TemplateContainer(typeof(TreeListDataCellTemplateContainer)),
		AutoFormatDisable]
		public ITemplate DataCellTemplate {
			get { return dataCellTemplate; }
			// Templates are compared by reference. Assigning a different template instance calls
			// TemplatesChanged, while assigning the current one again does nothing.
			set {
				if(value == DataCellTemplate) return;
				dataCellTemplate = value;
				TemplatesChanged();
			}
		}
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		NotifyParentProperty(true),
		TemplateContainer(typeof(TreeListEditCellTemplateContainer), BindingDirection.TwoWay),
		AutoFormatDisable]
		public ITemplate EditCellTemplate {
			get { return editCellTemplate; }
			set {
				if(value == EditCellTemplate) return;
				editCellTemplate = value;
				TemplatesChanged();
			}
		}
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		NotifyParentProperty(true),
		TemplateContainer(typeof(TreeListEditCellTemplateContainer), BindingDirection.TwoWay),
		AutoFormatDisable]
		public ITemplate FilterCellTemplate {
			get { return filterCellTemplate; }
			set {
				if(value == FilterCellTemplate) return;
				filterCellTemplate = value;
				TemplatesChanged();
			}
		}
		#endregion
		#region Columns Data Properties
		[DefaultValue(""),
		NotifyParentProperty(true),
		LocalizableAttribute(false),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListDataColumnDisplayFormat"),
		AutoFormatDisable]
		public virtual string DisplayFormat {
			// Has no state of its own: it reads and writes PropertiesEdit.DisplayFormatString.
			// Even reading it therefore creates the editor properties, and after
			// ResetEditProperties the next access sees the freshly created properties' format.
			get { return PropertiesEdit.DisplayFormatString; }
			set {
				if(value != DisplayFormat) {
					PropertiesEdit.DisplayFormatString = value;
					OnColumnChanged();
				}
			}
		}
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public EditPropertiesBase PropertiesEdit {
			// Created lazily through the virtual CreateEditProperties, so a subclass decides the
			// editor type. Setting the field to null in ResetEditProperties makes the next access
			// rebuild it.
			get {
				if(propertiesEdit == null)
					propertiesEdit = CreateEditProperties();
				return propertiesEdit;
			}
		}
		#endregion
		#region AutoFilter
		[DefaultValue(DefaultBoolean.Default),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListDataColumnAllowAutoFilter")]
		public DefaultBoolean AllowAutoFilter {
			get { return GetDefaultBooleanProperty("AllowAutoFilter", DefaultBoolean.Default); }
			set {
				if(value == AllowAutoFilter) return;
				SetDefaultBooleanProperty("AllowAutoFilter", DefaultBoolean.Default, value);
				OnColumnChanged();
			}
		}
		[DefaultValue(DefaultBoolean.Default),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListDataColumnAllowHeaderFilter")]
		public DefaultBoolean AllowHeaderFilter {
			get { return GetDefaultBooleanProperty("AllowHeaderFilter", DefaultBoolean.Default); }
			set {
				if(value == AllowHeaderFilter) return;
				SetDefaultBooleanProperty("AllowHeaderFilter", DefaultBoolean.Default, value);
				OnColumnChanged();
			}
		}
		[DefaultValue(DefaultBoolean.Default),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListDataColumnAutoFilterCondition")]
		public AutoFilterCondition AutoFilterCondition {
			get { return (AutoFilterCondition)GetEnumProperty("AutoFilterCondition", AutoFilterCondition.Default); }
			set {
				if(value == AutoFilterCondition) return;
				SetEnumProperty("AutoFilterCondition", AutoFilterCondition.Default, value);
				OnColumnChanged();
			}
		}
		/// <summary>
		/// Resolves the effective condition. Default defers to
		/// TreeList.Settings.AutoFilterCondition when the column is attached. A detached column, or
		/// an explicit value, returns the column's own setting unchanged.
		/// </summary>
		protected internal AutoFilterCondition GetAutoFilterCondition() {
			if(TreeList != null && AutoFilterCondition == AutoFilterCondition.Default)
				return TreeList.Settings.AutoFilterCondition;
			return AutoFilterCondition;
		}
		[DefaultValue(DefaultBoolean.Default),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListDataColumnAllowAutoFilterTextInputTimer")]
		public DefaultBoolean AllowAutoFilterTextInputTimer {
			get { return GetDefaultBooleanProperty("AllowAutoFilterTextInputTimer", DefaultBoolean.Default); }
			set {
				if(value == AllowAutoFilterTextInputTimer) return;
				SetDefaultBooleanProperty("AllowAutoFilterTextInputTimer", DefaultBoolean.Default, value);
				OnColumnChanged();
			}
		}
		[DefaultValue(DefaultBoolean.Default),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListDataColumnAllowFilterBySearchPanel")]
		public DefaultBoolean AllowFilterBySearchPanel {
			get { return (DefaultBoolean)GetEnumProperty("AllowFilterBySearchPanel", DefaultBoolean.Default); }
			set {
				if(AllowFilterBySearchPanel == value) return;
				SetEnumProperty("AllowFilterBySearchPanel", DefaultBoolean.Default, value);
				OnColumnChanged();
			}
		}
		/// <summary>
		/// Read-only and computed by ColumnAdapter. IsFiltered treats any non-empty result as an
		/// active filter.
		/// </summary>
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		LocalizableAttribute(false)]
		public string FilterExpression { get { return ColumnAdapter.FilterExpression; } }
		#endregion
		#region FilterControl
		[DevExpressWebASPxTreeListLocalizedDescription("TreeListDataColumnShowInFilterControl")]
		public DefaultBoolean ShowInFilterControl {
			get { return GetDefaultBooleanProperty("ShowInFilterControl", DefaultBoolean.Default); }
			// Raises the collection-level notification rather than OnColumnChanged, through the
			// OnColumnCollectionChanged helper defined at the end of this class.
			set {
				if(value == ShowInFilterControl) return;
				SetDefaultBooleanProperty("ShowInFilterControl", DefaultBoolean.Default, value);
				OnColumnCollectionChanged();
			}
		}
		#endregion
		/// <summary>
		/// Default includes the column only when it is Visible and has a non-empty FieldName. For
		/// example, a hidden column bound to "Price" is left out. An explicit True includes the
		/// column even when it is hidden or unbound, and False excludes it.
		/// </summary>
		protected internal bool ShowInFilterControlInternal {
			get {
				if(ShowInFilterControl == DefaultBoolean.Default) return Visible && !string.IsNullOrEmpty(FieldName);
				return ShowInFilterControl == DefaultBoolean.True;
			}
		}
		/// <summary>
		/// Writes index and order directly, bypassing the TreeList routing in the public setters,
		/// and then raises a single OnColumnChanged.
		/// </summary>
		public void Unsort() {
			SetSortIndex(-1);
			SetSortOrder(ColumnSortOrder.None);
			OnColumnChanged();
		}
		/// <summary>
		/// Does nothing when the column is not attached to a tree list.
		/// </summary>
		public void AutoFilterBy(string value) {
			if(TreeList != null)
				TreeList.AutoFilterByColumn(this, value);
		}
		/// <summary>
		/// Both parts are required. For example, SortIndex 0 with SortOrder None, or SortIndex -1
		/// with Ascending, is not sorted.
		/// </summary>
		internal bool IsSorted() {
			return SortIndex > -1 && SortOrder != ColumnSortOrder.None;
		}
		protected internal bool HasFilterButton() {
			return ColumnAdapter.HasHeaderFilter;
		}
		protected internal bool IsFiltered { get { return !string.IsNullOrEmpty(FilterExpression); } }
		protected internal IDataColumnAdapter ColumnAdapter { get; private set; }
		/// <summary>
		/// Raw state writes with no owner routing and no notification. The detached setters, Unsort
		/// and Assign use them.
		/// </summary>
		protected internal void SetSortIndex(int value) {
			SetIntProperty("SortIndex", -1, value);
		}
		protected internal void SetSortOrder(ColumnSortOrder value) {
			SetEnumProperty("SortOrder", ColumnSortOrder.None, value);
		}
		protected internal virtual string GetDisplayFormatString() {
			return DisplayFormat;
		}
		/// <summary>
		/// The base data column edits with a text box. Subclasses override this to supply another
		/// properties type.
		/// </summary>
		protected virtual EditPropertiesBase CreateEditProperties() {
			return new TextBoxProperties(this);
		}
		protected void ResetEditProperties() {
			this.propertiesEdit = null;
		}
		/// <summary>
		/// Reading PropertiesEdit here creates the editor properties if they do not exist yet, so
		/// they always take part in view-state tracking.
		/// </summary>
		protected override IStateManager[] GetStateManagedObjects() {
			return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(),
				PropertiesEdit, EditCellStyle, EditFormCaptionStyle, FilterCellStyle, EditFormSettings, SettingsHeaderFilter, BatchEditModifiedCellStyle);
		}
		/// <summary>
		/// After the base copy, the method returns early when the source is not a data column, so
		/// only base settings are copied.
		/// </summary>
		public override void Assign(CollectionItem source) {
			base.Assign(source);
			TreeListDataColumn src = source as TreeListDataColumn;
			if(src == null) return;
			this.FieldName = src.FieldName;
			// The sort settings are copied with the raw setters, so the copy does not go through
			// the tree list's sort update path.
			this.SetSortIndex(src.SortIndex);
			this.SetSortOrder(src.SortOrder);
			// The remaining scalar settings go through the public setters, so each changed value
			// can raise its own notification during the copy.
			this.AllowEllipsisInText = src.AllowEllipsisInText;
			this.AllowSort = src.AllowSort;
			this.SortMode = src.SortMode;
			this.FilterMode = src.FilterMode;
			this.ShowFilterRowMenu = src.ShowFilterRowMenu;
			this.ShowInFilterControl = src.ShowInFilterControl;
			this.ShowEditorInBatchEditMode = src.ShowEditorInBatchEditMode;
			this.AllowAutoFilter = src.AllowAutoFilter;
			this.AutoFilterCondition = src.AutoFilterCondition;
			this.AllowAutoFilterTextInputTimer = src.AllowAutoFilterTextInputTimer;
			this.AllowFilterBySearchPanel = src.AllowFilterBySearchPanel;
			this.AllowHeaderFilter = src.AllowHeaderFilter;
			this.DataCellTemplate = src.DataCellTemplate;
			this.ReadOnly = src.ReadOnly;
			this.ExportWidth = src.ExportWidth;
			this.UnboundType = src.UnboundType;
			this.UnboundExpression = src.UnboundExpression;
			// Nested objects are copied into this column's existing instances. The lazily created
			// PropertiesEdit therefore keeps this column's own editor type and only takes over the
			// source's values.
			PropertiesEdit.Assign(src.PropertiesEdit);
			EditCellStyle.Assign(src.EditCellStyle);
			FilterCellStyle.Assign(src.FilterCellStyle);
			EditFormCaptionStyle.Assign(src.EditFormCaptionStyle);
			EditFormSettings.Assign(src.EditFormSettings);
			SettingsHeaderFilter.Assign(src.SettingsHeaderFilter);
			EditCellTemplate = src.EditCellTemplate;
			FilterCellTemplate = src.FilterCellTemplate;
			BatchEditModifiedCellStyle.Assign(src.BatchEditModifiedCellStyle);
		}
		/// <summary>
		/// Uses the first non-empty value in this order: Caption; then FieldName passed through
		/// CommonUtils.SplitPascalCaseString; then Name; and finally the base caption.
		/// </summary>
		protected internal override string GetCaption() {
			if(!String.IsNullOrEmpty(Caption)) return Caption;
			else if(!string.IsNullOrEmpty(FieldName)) return CommonUtils.SplitPascalCaseString(FieldName);
			else if(!string.IsNullOrEmpty(Name)) return Name;
			return base.GetCaption();
		}
		#region IDataSourceViewSchemaAccessor Members
		/// <summary>
		/// The schema always comes from the owning tree list, and is null when the column is
		/// detached. Assigned values are ignored.
		/// </summary>
		object IDataSourceViewSchemaAccessor.DataSourceViewSchema {
			get {
				IDataSourceViewSchemaAccessor accessor = TreeList;
				return accessor != null ? accessor.DataSourceViewSchema : null;
			}
			set { }
		}
		#endregion
		#region IWebGridDataColumnBase Members
		protected internal Type GetColumnType() {
			// Detached columns report object. Display-text filter mode always reports string,
			// whatever the field's type.
			if(TreeList == null)
				return typeof(object);
			if(FilterMode == ColumnFilterMode.DisplayText)
				return typeof(string);
			// The field type comes from the tree list's data helper. When the column edits with
			// DateEditProperties but the helper reports object, DateTime is returned in its place.
			Type fieldType = TreeList.TreeDataHelper.GetFieldType(FieldName);
			if(PropertiesEdit is DateEditProperties && fieldType == typeof(object))
				return typeof(DateTime);
			return fieldType;
		}
		/// <summary>
		/// The interface members forward to the public properties, so setting them through the
		/// interface triggers the same equality checks, notifications and TreeList sort routing.
		/// </summary>
		string IWebGridDataColumnBase.FieldName {
			get { return FieldName; }
			set { FieldName = value; }
		}
		UnboundColumnType IWebGridDataColumnBase.UnboundType {
			get { return UnboundType; }
			set { UnboundType = value; }
		}
		string IWebGridDataColumnBase.UnboundExpression {
			get { return UnboundExpression; }
			set { UnboundExpression = value; }
		}
		int IWebGridDataColumnBase.SortIndex {
			get { return SortIndex; }
			set { SortIndex = value; }
		}
		ColumnSortOrder IWebGridDataColumnBase.SortOrder {
			get { return SortOrder; }
			set { SortOrder = value; }
		}
		bool IWebGridDataColumnBase.ReadOnly {
			get { return ReadOnly; }
			set { ReadOnly = value; }
		}
		EditPropertiesBase IWebGridDataColumnBase.PropertiesEdit {
			get { return PropertiesEdit; }
			// Editor properties cannot be replaced through this interface. They come only from
			// CreateEditProperties, and after ResetEditProperties they are rebuilt.
			set { throw new NotSupportedException(); }
		}
		IDataColumnAdapter IWebGridDataColumnBase.BaseAdapter {
			get { return ColumnAdapter; }
		}
		#endregion
		#region IWebGridColumn Members
		string IWebGridColumn.Name {
			get { return Name; }
			set { Name = value; }
		}
		string IWebGridColumn.Caption {
			get { return Caption; }
			set { Caption = value; }
		}
		int IWebGridColumn.VisibleIndex {
			get { return VisibleIndex; }
			set { VisibleIndex = value; }
		}
		bool IWebGridColumn.Visible {
			get { return Visible; }
			set { Visible = value; }
		}
		/// <summary>
		/// Tree-list columns have no export cell style for this interface, so reading it throws
		/// NotSupportedException.
		/// </summary>
		GridExportAppearanceBase IWebGridColumn.ExportCellStyle {
			get { throw new NotSupportedException(); }
		}
		#endregion
		#region IFilterColumn Members
		/// <summary>
		/// Filter metadata is read straight from ColumnAdapter, so the filter control sees the
		/// adapter's values, not the column's own properties.
		/// </summary>
		DevExpress.Data.Filtering.Helpers.FilterColumnClauseClass IFilterColumn.ClauseClass {
			get { return ((IFilterColumn)ColumnAdapter).ClauseClass; }
		}
		int IFilterColumn.Index {
			get { return ((IFilterColumn)ColumnAdapter).Index; }
		}
		EditPropertiesBase IFilterColumn.PropertiesEdit {
			get { return ((IFilterColumn)ColumnAdapter).PropertiesEdit; }
		}
		string IFilterablePropertyInfo.DisplayName {
			get { return ((IFilterablePropertyInfo)ColumnAdapter).DisplayName; }
		}
		string IFilterablePropertyInfo.PropertyName {
			get { return ((IFilterablePropertyInfo)ColumnAdapter).PropertyName; }
		}
		Type IFilterablePropertyInfo.PropertyType {
			get { return ((IFilterablePropertyInfo)ColumnAdapter).PropertyType; }
		}
		#endregion
		/// <summary>
		/// Design-time item editing works on the same lazily created editor properties that the
		/// column uses at run time.
		/// </summary>
		protected override PropertiesBase GetDesignTimeItemEditProperties() { return PropertiesEdit; }
		/// <summary>
		/// Reaches the owner through IWebColumnsOwner. Nothing happens when the column has no tree
		/// list.
		/// </summary>
		protected void OnColumnCollectionChanged() {
			IWebColumnsOwner owner = TreeList;
			if(owner != null) owner.OnColumnCollectionChanged();
		}
	}
}
