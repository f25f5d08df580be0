/*
 * Holds the tree list's visible texts: command captions, confirmation and error messages, toolbar
 * item captions and customization window texts. Most properties store their value through the base
 * class's string storage, using a key equal to the property name. Command and message texts pass a
 * localizer string as their default. Toolbar and customization-window texts default to empty, and
 * the GetToolbar* methods swap an empty value for the localizer's text when a caption is needed.
 * LoadingPanelText is not stored here; it forwards to the owning tree list's loading-panel
 * settings. Assign lets the base class copy its part first, then copies the texts it lists from
 * another instance of this class.
 */
using System;
using DevExpress.Data;
using System.ComponentModel;
using System.Web.UI;
using DevExpress.Utils;
using System.Web.UI.WebControls;
using DevExpress.Web.Internal;
using DevExpress.Web.ASPxTreeList.Rendering;
using DevExpress.Web.ASPxTreeList.Localization;

namespace DevExpress.Web.ASPxTreeList {
	/// <summary>
	/// The filter button captions are inherited from the grid text settings. Tree-list command
	/// button types are mapped onto grid types before their captions are looked up.
	/// </summary>
	public class TreeListSettingsText : ASPxGridTextSettingsBase {
		public TreeListSettingsText(ASPxTreeList treeList)
			: base(treeList) {
		}
		/// <summary>
		/// Casts the base class's Owner. An owner that is not an ASPxTreeList makes the cast throw
		/// InvalidCastException.
		/// </summary>
		[DevExpressWebASPxTreeListLocalizedDescription("TreeListSettingsTextTreeList"),]
		public ASPxTreeList TreeList { get { return (ASPxTreeList)Owner; } }
		/// <summary>
		/// The DefaultValue attribute holds a fixed English string that designers and serializers
		/// compare against. The default the getter passes on is fetched from the localizer each
		/// time it is read.
		/// </summary>
		[DefaultValue("Confirm Delete?"),
		LocalizableAttribute(true),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListSettingsTextConfirmDelete")]
		public string ConfirmDelete {
			// Both accessors pass the same key and the same localized default. Changing the key or
			// the string id in only one of them would make reads and writes disagree.
			get { return GetStringProperty("ConfirmDelete", ASPxTreeListLocalizer.GetString(ASPxTreeListStringId.ConfirmDelete)); }
			set { SetStringProperty("ConfirmDelete", ASPxTreeListLocalizer.GetString(ASPxTreeListStringId.ConfirmDelete), value); }
		}
		[DefaultValue("Are you sure you want to perform the action? All unsaved grid data will be lost."),
		LocalizableAttribute(true),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListSettingsTextConfirmOnLosingBatchChanges")]
		public string ConfirmOnLosingBatchChanges {
			// Same pattern as ConfirmDelete. Key and localizer id match the property name.
			get { return GetStringProperty("ConfirmOnLosingBatchChanges", ASPxTreeListLocalizer.GetString(ASPxTreeListStringId.ConfirmOnLosingBatchChanges)); }
			set { SetStringProperty("ConfirmOnLosingBatchChanges", ASPxTreeListLocalizer.GetString(ASPxTreeListStringId.ConfirmOnLosingBatchChanges), value); }
		}
		[DefaultValue("Edit"),
		LocalizableAttribute(true),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListSettingsTextCommandEdit")]
		public string CommandEdit {
			// The command captions from here to CommandCancel all follow the ConfirmDelete
			// pattern, each with its own key and string id.
			get { return GetStringProperty("CommandEdit", ASPxTreeListLocalizer.GetString(ASPxTreeListStringId.CommandEdit)); }
			set { SetStringProperty("CommandEdit", ASPxTreeListLocalizer.GetString(ASPxTreeListStringId.CommandEdit), value); }
		}
		[DefaultValue("New"),
		LocalizableAttribute(true),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListSettingsTextCommandNew")]
		public string CommandNew {
			get { return GetStringProperty("CommandNew", ASPxTreeListLocalizer.GetString(ASPxTreeListStringId.CommandNew)); }
			set { SetStringProperty("CommandNew", ASPxTreeListLocalizer.GetString(ASPxTreeListStringId.CommandNew), value); }
		}
		[DefaultValue("Delete"),
		LocalizableAttribute(true),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListSettingsTextCommandDelete")]
		public string CommandDelete {
			get { return GetStringProperty("CommandDelete", ASPxTreeListLocalizer.GetString(ASPxTreeListStringId.CommandDelete)); }
			set { SetStringProperty("CommandDelete", ASPxTreeListLocalizer.GetString(ASPxTreeListStringId.CommandDelete), value); }
		}
		[DefaultValue("Recover"),
		LocalizableAttribute(true),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListSettingsTextCommandRecover")]
		public string CommandRecover {
			get { return GetStringProperty("CommandRecover", ASPxTreeListLocalizer.GetString(ASPxTreeListStringId.CommandRecover)); }
			set { SetStringProperty("CommandRecover", ASPxTreeListLocalizer.GetString(ASPxTreeListStringId.CommandRecover), value); }
		}
		[DefaultValue("Update"),
		LocalizableAttribute(true),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListSettingsTextCommandUpdate")]
		public string CommandUpdate {
			get { return GetStringProperty("CommandUpdate", ASPxTreeListLocalizer.GetString(ASPxTreeListStringId.CommandUpdate)); }
			set { SetStringProperty("CommandUpdate", ASPxTreeListLocalizer.GetString(ASPxTreeListStringId.CommandUpdate), value); }
		}
		[DefaultValue("Cancel"),
		LocalizableAttribute(true),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListSettingsTextCommandCancel")]
		public string CommandCancel {
			get { return GetStringProperty("CommandCancel", ASPxTreeListLocalizer.GetString(ASPxTreeListStringId.CommandCancel)); }
			set { SetStringProperty("CommandCancel", ASPxTreeListLocalizer.GetString(ASPxTreeListStringId.CommandCancel), value); }
		}
		[DefaultValue(""),
		LocalizableAttribute(true),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListSettingsTextCommandClearFilter")]
		public new string CommandClearFilter {
			// Redeclared only to give the designer a default of "" and a tree-list description.
			// Both accessors go straight to the base property, so no separate key is stored here.
			get { return base.CommandClearFilter; }
			set { base.CommandClearFilter = value; }
		}
		[DefaultValue(""),
		LocalizableAttribute(true),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListSettingsTextCommandApplyFilter")]
		public new string CommandApplyFilter {
			// Like CommandClearFilter, this is a pass-through to the base property with tree-list
			// attributes.
			get { return base.CommandApplyFilter; }
			set { base.CommandApplyFilter = value; }
		}
		[DefaultValue("The node has descendant nodes."),
		LocalizableAttribute(true),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListSettingsTextRecursiveDeleteError")]
		public string RecursiveDeleteError {
			// This is a message text rather than a button caption, but it uses the same
			// key-plus-localized-default storage as the command texts.
			get { return GetStringProperty("RecursiveDeleteError", ASPxTreeListLocalizer.GetString(ASPxTreeListStringId.RecursiveDeleteError)); }
			set { SetStringProperty("RecursiveDeleteError", ASPxTreeListLocalizer.GetString(ASPxTreeListStringId.RecursiveDeleteError), value); }
		}
		[DefaultValue(""),
		LocalizableAttribute(true),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListSettingsTextToolbarFullExpand")]
		public string ToolbarFullExpand {
			// Toolbar captions default to an empty string rather than a localized one. An unset
			// caption therefore reads as "", and GetToolbarFullExpand supplies the localized text
			// when one is needed.
			get { return GetStringProperty("ToolbarFullExpand", string.Empty); }
			set { SetStringProperty("ToolbarFullExpand", string.Empty, value); }
		}
		[DefaultValue(""),
		LocalizableAttribute(true),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListSettingsTextToolbarFullCollapse")]
		public string ToolbarFullCollapse {
			// Same empty-default pattern. Callers wanting the displayed caption should use
			// GetToolbarFullCollapse, not this property.
			get { return GetStringProperty("ToolbarFullCollapse", string.Empty); }
			set { SetStringProperty("ToolbarFullCollapse", string.Empty, value); }
		}
		[DefaultValue(""),
		LocalizableAttribute(true),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListSettingsTextToolbarClearSorting")]
		public string ToolbarClearSorting {
			get { return GetStringProperty("ToolbarClearSorting", string.Empty); }
			set { SetStringProperty("ToolbarClearSorting", string.Empty, value); }
		}
		[DefaultValue(""),
		LocalizableAttribute(true),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListSettingsTextToolbarShowFooter")]
		public string ToolbarShowFooter {
			get { return GetStringProperty("ToolbarShowFooter", string.Empty); }
			set { SetStringProperty("ToolbarShowFooter", string.Empty, value); }
		}
		[DefaultValue(""),
		LocalizableAttribute(true),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListSettingsTextToolbarShowFilterRow")]
		public string ToolbarShowFilterRow {
			get { return GetStringProperty("ToolbarShowFilterRow", string.Empty); }
			set { SetStringProperty("ToolbarShowFilterRow", string.Empty, value); }
		}
		[DefaultValue(""),
		LocalizableAttribute(true),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListSettingsTextToolbarShowFilterRowMenu")]
		public string ToolbarShowFilterRowMenu {
			get { return GetStringProperty("ToolbarShowFilterRowMenu", string.Empty); }
			set { SetStringProperty("ToolbarShowFilterRowMenu", string.Empty, value); }
		}
		[DefaultValue(""),
		LocalizableAttribute(true),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListSettingsTextToolbarClearFilter")]
		public string ToolbarClearFilter {
			get { return GetStringProperty("ToolbarClearFilter", string.Empty); }
			set { SetStringProperty("ToolbarClearFilter", string.Empty, value); }
		}
		[DefaultValue(""),
		LocalizableAttribute(true),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListSettingsTextToolbarShowCustomizationWindow")]
		public string ToolbarShowCustomizationWindow {
			// The stored text for the toolbar item that opens the customization window. Its
			// fallback comes from GetToolbarShowCustomizationWindow.
			get { return GetStringProperty("ToolbarShowCustomizationWindow", string.Empty); }
			set { SetStringProperty("ToolbarShowCustomizationWindow", string.Empty, value); }
		}
		[DefaultValue(""),
		LocalizableAttribute(true),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListSettingsTextToolbarExpandNode")]
		public string ToolbarExpandNode {
			get { return GetStringProperty("ToolbarExpandNode", string.Empty); }
			set { SetStringProperty("ToolbarExpandNode", string.Empty, value); }
		}
		[DefaultValue(""),
		LocalizableAttribute(true),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListSettingsTextToolbarCollapseNode")]
		public string ToolbarCollapseNode {
			get { return GetStringProperty("ToolbarCollapseNode", string.Empty); }
			set { SetStringProperty("ToolbarCollapseNode", string.Empty, value); }
		}
		[DefaultValue(""),
		LocalizableAttribute(true),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListSettingsTextToolbarRefresh")]
		public string ToolbarRefresh {
			get { return GetStringProperty("ToolbarRefresh", string.Empty); }
			set { SetStringProperty("ToolbarRefresh", string.Empty, value); }
		}
		[DefaultValue(""),
		LocalizableAttribute(true),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListSettingsTextToolbarNewRoot")]
		public string ToolbarNewRoot {
			// Empty by default; GetToolbarNewRoot turns "" into the localized Toolbar_NewRoot
			// text.
			get { return GetStringProperty("ToolbarNewRoot", string.Empty); }
			set { SetStringProperty("ToolbarNewRoot", string.Empty, value); }
		}
		[DefaultValue(""),
		LocalizableAttribute(true),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListSettingsTextToolbarNew")]
		public string ToolbarNew {
			get { return GetStringProperty("ToolbarNew", string.Empty); }
			set { SetStringProperty("ToolbarNew", string.Empty, value); }
		}
		[DefaultValue(""),
		LocalizableAttribute(true),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListSettingsTextToolbarEdit")]
		public string ToolbarEdit {
			get { return GetStringProperty("ToolbarEdit", string.Empty); }
			set { SetStringProperty("ToolbarEdit", string.Empty, value); }
		}
		[DefaultValue(""),
		LocalizableAttribute(true),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListSettingsTextToolbarDelete")]
		public string ToolbarDelete {
			get { return GetStringProperty("ToolbarDelete", string.Empty); }
			set { SetStringProperty("ToolbarDelete", string.Empty, value); }
		}
		[DefaultValue(""),
		LocalizableAttribute(true),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListSettingsTextToolbarUpdate")]
		public string ToolbarUpdate {
			get { return GetStringProperty("ToolbarUpdate", string.Empty); }
			set { SetStringProperty("ToolbarUpdate", string.Empty, value); }
		}
		[DefaultValue(""),
		LocalizableAttribute(true),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListSettingsTextToolbarCancel")]
		public string ToolbarCancel {
			get { return GetStringProperty("ToolbarCancel", string.Empty); }
			set { SetStringProperty("ToolbarCancel", string.Empty, value); }
		}
		[DefaultValue(""),
		LocalizableAttribute(true),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListSettingsTextToolbarExportTo")]
		public string ToolbarExportTo {
			// The property is named ToolbarExportTo, but its resolving method is GetToolbarExport.
			get { return GetStringProperty("ToolbarExportTo", string.Empty); }
			set { SetStringProperty("ToolbarExportTo", string.Empty, value); }
		}
		/// <summary>
		/// Not marked localizable, and this class provides no localized fallback for it. An unset
		/// caption reads as an empty string.
		/// </summary>
		[DefaultValue(""),
		LocalizableAttribute(false),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListSettingsTextCustomizationWindowCaption")]
		public string CustomizationWindowCaption {
			get { return GetStringProperty("CustomizationWindowCaption", string.Empty); }
			set { SetStringProperty("CustomizationWindowCaption", string.Empty, value); }
		}
		[DefaultValue(""),
		LocalizableAttribute(false),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListSettingsTextCustomizationWindowFooterText")]
		public string CustomizationWindowFooterText {
			// Same storage and empty default as CustomizationWindowCaption.
			get { return GetStringProperty("CustomizationWindowFooterText", string.Empty); }
			set { SetStringProperty("CustomizationWindowFooterText", string.Empty, value); }
		}
		/// <summary>
		/// No value is kept under a key of this class. The text lives on
		/// TreeList.SettingsLoadingPanel, so changing either side changes both.
		/// </summary>
		[DefaultValue("Loading&hellip;"),
		LocalizableAttribute(false),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListSettingsTextLoadingPanelText")]
		public string LoadingPanelText {
			// Without an owning tree list, the getter returns null instead of the attribute's
			// default.
			get { return TreeList != null ? TreeList.SettingsLoadingPanel.Text : null; }
			set {
				// Without an owning tree list, the assigned value is dropped silently.
				if(TreeList != null)
					TreeList.SettingsLoadingPanel.Text = value;
			}
		}
		/// <summary>
		/// Resolves the caption actually shown. A non-empty stored value wins; otherwise the
		/// localizer string is returned. For example, if ToolbarFullExpand was never set it reads
		/// "", so the localized Toolbar_FullExpand text comes back; if it was set to "Open all",
		/// that string is returned.
		/// </summary>
		protected internal string GetToolbarFullExpand() {
			// IsNullOrEmpty also covers null, so a caller can clear the override by assigning
			// either null or "" and fall back to the localized text.
			if(!string.IsNullOrEmpty(ToolbarFullExpand)) return ToolbarFullExpand;
			return ASPxTreeListLocalizer.GetString(ASPxTreeListStringId.Toolbar_FullExpand);
		}
		/// <summary>
		/// Each GetToolbar* method below repeats this override-or-localizer rule for its own
		/// property and Toolbar_* string id.
		/// </summary>
		protected internal string GetToolbarFullCollapse() {
			if(!string.IsNullOrEmpty(ToolbarFullCollapse)) return ToolbarFullCollapse;
			return ASPxTreeListLocalizer.GetString(ASPxTreeListStringId.Toolbar_FullCollapse);
		}
		protected internal string GetToolbarClearSorting() {
			if(!string.IsNullOrEmpty(ToolbarClearSorting)) return ToolbarClearSorting;
			return ASPxTreeListLocalizer.GetString(ASPxTreeListStringId.Toolbar_ClearSorting);
		}
		protected internal string GetToolbarShowFooter() {
			if(!string.IsNullOrEmpty(ToolbarShowFooter)) return ToolbarShowFooter;
			return ASPxTreeListLocalizer.GetString(ASPxTreeListStringId.Toolbar_ShowFooter);
		}
		protected internal string GetToolbarShowFilterRow() {
			if(!string.IsNullOrEmpty(ToolbarShowFilterRow)) return ToolbarShowFilterRow;
			return ASPxTreeListLocalizer.GetString(ASPxTreeListStringId.Toolbar_ShowFilterRow);
		}
		protected internal string GetToolbarShowFilterRowMenu() {
			if(!string.IsNullOrEmpty(ToolbarShowFilterRowMenu)) return ToolbarShowFilterRowMenu;
			return ASPxTreeListLocalizer.GetString(ASPxTreeListStringId.Toolbar_ShowFilterRowMenu);
		}
		protected internal string GetToolbarClearFilter() {
			if(!string.IsNullOrEmpty(ToolbarClearFilter)) return ToolbarClearFilter;
			return ASPxTreeListLocalizer.GetString(ASPxTreeListStringId.Toolbar_ClearFilter);
		}
		protected internal string GetToolbarShowCustomizationWindow() {
			if(!string.IsNullOrEmpty(ToolbarShowCustomizationWindow)) return ToolbarShowCustomizationWindow;
			return ASPxTreeListLocalizer.GetString(ASPxTreeListStringId.Toolbar_ShowCustomizationWindow);
		}
		protected internal string GetToolbarExpandNode() {
			if(!string.IsNullOrEmpty(ToolbarExpandNode)) return ToolbarExpandNode;
			return ASPxTreeListLocalizer.GetString(ASPxTreeListStringId.Toolbar_ExpandNode);
		}
		protected internal string GetToolbarCollapseNode() {
			if(!string.IsNullOrEmpty(ToolbarCollapseNode)) return ToolbarCollapseNode;
			return ASPxTreeListLocalizer.GetString(ASPxTreeListStringId.Toolbar_CollapseNode);
		}
		/// <summary>
		/// For example, ToolbarRefresh set to "Reload" returns "Reload". Setting it back to ""
		/// makes the method return the localized Toolbar_Refresh text again.
		/// </summary>
		protected internal string GetToolbarRefresh() {
			if(!string.IsNullOrEmpty(ToolbarRefresh)) return ToolbarRefresh;
			return ASPxTreeListLocalizer.GetString(ASPxTreeListStringId.Toolbar_Refresh);
		}
		protected internal string GetToolbarNewRoot() {
			if(!string.IsNullOrEmpty(ToolbarNewRoot)) return ToolbarNewRoot;
			return ASPxTreeListLocalizer.GetString(ASPxTreeListStringId.Toolbar_NewRoot);
		}
		protected internal string GetToolbarNew() {
			if(!string.IsNullOrEmpty(ToolbarNew)) return ToolbarNew;
			return ASPxTreeListLocalizer.GetString(ASPxTreeListStringId.Toolbar_New);
		}
		protected internal string GetToolbarEdit() {
			if(!string.IsNullOrEmpty(ToolbarEdit)) return ToolbarEdit;
			return ASPxTreeListLocalizer.GetString(ASPxTreeListStringId.Toolbar_Edit);
		}
		protected internal string GetToolbarDelete() {
			if(!string.IsNullOrEmpty(ToolbarDelete)) return ToolbarDelete;
			return ASPxTreeListLocalizer.GetString(ASPxTreeListStringId.Toolbar_Delete);
		}
		protected internal string GetToolbarUpdate() {
			if(!string.IsNullOrEmpty(ToolbarUpdate)) return ToolbarUpdate;
			return ASPxTreeListLocalizer.GetString(ASPxTreeListStringId.Toolbar_Update);
		}
		protected internal string GetToolbarCancel() {
			if(!string.IsNullOrEmpty(ToolbarCancel)) return ToolbarCancel;
			return ASPxTreeListLocalizer.GetString(ASPxTreeListStringId.Toolbar_Cancel);
		}
		/// <summary>
		/// Reads ToolbarExportTo and falls back to the Toolbar_ExportTo string, even though the
		/// method name drops the "To".
		/// </summary>
		protected internal string GetToolbarExport() {
			if(!string.IsNullOrEmpty(ToolbarExportTo)) return ToolbarExportTo;
			return ASPxTreeListLocalizer.GetString(ASPxTreeListStringId.Toolbar_ExportTo);
		}		
		/// <summary>
		/// Maps the tree-list button type onto the grid's enum, then uses the base overload that
		/// takes a grid type and a flag, passing false. Only the four filter-related types survive
		/// the mapping; any other type throws from ConvertCommandColumnButtonType before a caption
		/// is looked up.
		/// </summary>
		protected internal virtual string GetCommandButtonText(TreeListCommandColumnButtonType buttonType) {
			return GetCommandButtonText(ConvertCommandColumnButtonType(buttonType), false);
		}
		/// <summary>
		/// Covers four cases only: apply and clear for the search panel filter, and apply and clear
		/// for the filter. Each maps to the grid member with the same name.
		/// </summary>
		protected internal GridCommandButtonType ConvertCommandColumnButtonType(TreeListCommandColumnButtonType buttonType) {
			switch(buttonType) {
				case TreeListCommandColumnButtonType.ApplySearchPanelFilter: 
					return GridCommandButtonType.ApplySearchPanelFilter;
				case TreeListCommandColumnButtonType.ClearSearchPanelFilter:
					return GridCommandButtonType.ClearSearchPanelFilter;
				case TreeListCommandColumnButtonType.ApplyFilter:
					return GridCommandButtonType.ApplyFilter;
				case TreeListCommandColumnButtonType.ClearFilter: 
					return GridCommandButtonType.ClearFilter;
				// Every other value, such as a button type added to the tree-list enum later, ends
				// up here and throws ArgumentException without a message.
				default:
					throw new ArgumentException();
			}
		}
		/// <summary>
		/// Copies text settings from another settings object. The base class handles whatever
		/// belongs to it first, then this class copies its own texts when the source is also
		/// TreeListSettingsText.
		/// </summary>
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			// The `as` cast yields null for any other PropertiesBase subtype. In that case only
			// the base class's part is copied.
			TreeListSettingsText settings = source as TreeListSettingsText;
			if(settings != null) {
				// Each line reads the source through its getter and writes through this object's
				// setter. The values therefore go through the same key-and-default handling as any
				// normal assignment.
				CommandCancel = settings.CommandCancel;
				CommandDelete = settings.CommandDelete;
				CommandEdit = settings.CommandEdit;
				CommandNew = settings.CommandNew;
				CommandUpdate = settings.CommandUpdate;
				ConfirmDelete = settings.ConfirmDelete;
				CommandRecover = settings.CommandRecover;
				RecursiveDeleteError = settings.RecursiveDeleteError;

				// The toolbar block copies the raw stored captions, which may be empty, not the
				// values resolved by the GetToolbar* methods. An empty caption in the source stays
				// empty here and still falls back to the localizer at render time.
				ToolbarFullExpand =  settings.ToolbarFullExpand;
				ToolbarFullCollapse = settings.ToolbarFullCollapse;
				ToolbarClearSorting = settings.ToolbarClearSorting;
				ToolbarShowCustomizationWindow = settings.ToolbarShowCustomizationWindow;
				ToolbarExpandNode = settings.ToolbarExpandNode;
				ToolbarCollapseNode = settings.ToolbarCollapseNode;
				ToolbarRefresh = settings.ToolbarRefresh;
				ToolbarNewRoot = settings.ToolbarNewRoot;
				ToolbarNew = settings.ToolbarNew;
				ToolbarEdit = settings.ToolbarEdit;
				ToolbarDelete = settings.ToolbarDelete;
				ToolbarShowFooter = settings.ToolbarShowFooter;
				ToolbarShowFilterRow = settings.ToolbarShowFilterRow;
				ToolbarShowFilterRowMenu = settings.ToolbarShowFilterRowMenu;
				ToolbarClearFilter = settings.ToolbarClearFilter;
				ToolbarUpdate = settings.ToolbarUpdate;
				ToolbarCancel = settings.ToolbarCancel;
				ToolbarExportTo = settings.ToolbarExportTo;
				// The customization window texts and the batch-changes confirmation close the
				// list. LoadingPanelText, CommandClearFilter and CommandApplyFilter are not
				// assigned in this method.
				CustomizationWindowCaption = settings.CustomizationWindowCaption;
				CustomizationWindowFooterText = settings.CustomizationWindowFooterText;
				ConfirmOnLosingBatchChanges = settings.ConfirmOnLosingBatchChanges;
			}
		}
	}
}
