/*
 * Tree-list version of the grid customization window popup settings; the constructor only passes
 * the owner on.
 */
using DevExpress.Web.ASPxTreeList.Rendering;
namespace DevExpress.Web.ASPxTreeList {
	public class TreeListCustomizationWindowPopupSettings : GridCustomizationWindowPopupSettings {
		public TreeListCustomizationWindowPopupSettings(IPropertiesOwner treeList)
			: base(treeList) {
		}
	}
}
