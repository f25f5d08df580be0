/*
 * Tree-list search panel settings built on the grid's. ColumnNames and SearchInPreview are
 * redeclared with tree-list attributes, giving designer defaults of "*" and true. Reads and writes
 * still go to the base properties.
 */
using DevExpress.Utils;
using System.ComponentModel;
using System.Web.UI;
using DevExpress.Web.ASPxTreeList.Rendering;
using DevExpress.Web.ASPxTreeList.Internal;

namespace DevExpress.Web.ASPxTreeList {
	public class TreeListSettingsSearchPanel : ASPxGridSearchPanelSettings {
		public TreeListSettingsSearchPanel(IPropertiesOwner treeList)
			: base(treeList) {
		}
		[DefaultValue("*"),
		LocalizableAttribute(false),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListSettingsSearchPanelColumnNames")]
		public new string ColumnNames {
			get { return base.ColumnNames; }
			set { base.ColumnNames = value; }
		}
		[DefaultValue(true),
		NotifyParentProperty(true),
		DevExpressWebASPxTreeListLocalizedDescription("TreeListSettingsSearchPanelSearchInPreview")]
		public new bool SearchInPreview {
			get { return base.SearchInPreview; }
			set { base.SearchInPreview = value; }
		}
	}
}
