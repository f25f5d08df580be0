/*
 * Holds the appearance settings of the scheduler's timeline view. It registers five named styles
 * (selection bar, cell body, two date headers and a bottom-left corner) through
 * PopulateStyleInfoList and exposes each one through a GetStyle cast. A scroll-area height is kept
 * in view state. Several inherited header styles are hidden, and the time-marker line is exposed
 * from the base. CopyFrom copies the base styles first and then the timeline-specific ones. The
 * GetDefault* methods build fresh style objects from the styles that CreateStyleByName returns for
 * fixed names.
 */
using System.Collections.Generic;
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using DevExpress.Web.AppearanceObjects;
using DevExpress.Web.Internal;
using DevExpress.Web;
using DevExpress.Utils.Internal;
using DevExpress.Web.ASPxScheduler.Internal;
using DevExpress.XtraScheduler.Internal;
using DevExpress.Web.ASPxScheduler.Rendering;
namespace DevExpress.Web.ASPxScheduler {
	#region TimelineViewStyles
	public class TimelineViewStyles : ASPxSchedulerStylesBase {
		public TimelineViewStyles(ASPxScheduler scheduler)
			: base(scheduler) {
		}
		/// <summary>
		/// Each constant is the lookup key used both by PopulateStyleInfoList and by the matching
		/// typed property. Keep each pair in sync, or the casts below fail.
		/// </summary>
		public const string SelectionBarStyleName = "SelectionBar";
		public const string TimelineCellBodyStyleName = "TimelineCellBody";
		public const string TimelineDateHeaderStyleName = "TimelineDateHeader";
		public const string AlternateTimelineDateHeaderStyleName = "AlternateTimelineDateHeader";
		public const string BottomLeftCornerStyleName = "BottomLeftCorner";
		[NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), PersistenceMode(PersistenceMode.InnerProperty), AutoFormatEnable, DevExpressWebASPxSchedulerLocalizedDescription("TimelineViewStylesBottomLeftCorner")]
		public BottomLeftCornerStyle BottomLeftCorner { get { return (BottomLeftCornerStyle)GetStyle(BottomLeftCornerStyleName); } }
		/// <summary>
		/// Reads fall back to Unit.Empty. The empty-string DefaultValue keeps an unset height out
		/// of the designer markup.
		/// </summary>
		[DevExpressWebASPxSchedulerLocalizedDescription("TimelineViewStylesScrollAreaHeight"), DefaultValue(typeof(Unit), ""), AutoFormatEnable, NotifyParentProperty(true)]
		public Unit ScrollAreaHeight {
			get { return ViewStateUtils.GetUnitProperty(ReadOnlyViewState, "ScrollAreaHeight", Unit.Empty); }
			set { ViewStateUtils.SetUnitProperty(ViewState, "ScrollAreaHeight", Unit.Empty, value); }
		}
		/// <summary>
		/// The casts match the factories registered for these names: SelectionBarStyle,
		/// CellBodyStyle, HeaderStyle for both date headers, and BottomLeftCornerStyle.
		/// </summary>
		[NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), PersistenceMode(PersistenceMode.InnerProperty), DevExpressWebASPxSchedulerLocalizedDescription("TimelineViewStylesSelectionBar")]
		public SelectionBarStyle SelectionBar { get { return (SelectionBarStyle)GetStyle(SelectionBarStyleName); } }
		[NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), PersistenceMode(PersistenceMode.InnerProperty), DevExpressWebASPxSchedulerLocalizedDescription("TimelineViewStylesTimelineCellBody")]
		public CellBodyStyle TimelineCellBody { get { return (CellBodyStyle)GetStyle(TimelineCellBodyStyleName); } }
		[NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), PersistenceMode(PersistenceMode.InnerProperty), DevExpressWebASPxSchedulerLocalizedDescription("TimelineViewStylesTimelineDateHeader")]
		public HeaderStyle TimelineDateHeader { get { return (HeaderStyle)GetStyle(TimelineDateHeaderStyleName); } }
		[NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), PersistenceMode(PersistenceMode.InnerProperty), DevExpressWebASPxSchedulerLocalizedDescription("TimelineViewStylesAlternateTimelineDateHeader")]
		public HeaderStyle AlternateTimelineDateHeader { get { return (HeaderStyle)GetStyle(AlternateTimelineDateHeaderStyleName); } }
		/// <summary>
		/// DayHeader and HorizontalResourceHeader are hidden from browsing and from designer
		/// serialization. They only return the base values.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		new public HeaderStyle DayHeader { get { return base.DayHeader; } }
		/// <summary>
		/// DateHeader and AlternateDateHeader are also hidden from the property grid and
		/// IntelliSense. Because they use Content visibility, their contents are still serialized.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		new public HeaderStyle DateHeader { get { return base.DateHeader; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		new public HeaderStyle AlternateDateHeader { get { return base.AlternateDateHeader; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		new public HorizontalResourceHeaderStyle HorizontalResourceHeader { get { return base.HorizontalResourceHeader; } }
		/// <summary>
		/// Exposes the base class's InnerTimeMarkerLine under a public name.
		/// </summary>
		[DevExpressWebASPxSchedulerLocalizedDescription("TimelineViewStylesTimeMarkerLine")]
		public AppearanceStyle TimeMarkerLine { get { return InnerTimeMarkerLine; } }
		/// <summary>
		/// Base entries are added first. The two date-header names each have their own factory, so
		/// each name maps to a separate HeaderStyle.
		/// </summary>
		protected override void PopulateStyleInfoList(List<StyleInfo> list) {
			base.PopulateStyleInfoList(list);
			list.AddRange(new StyleInfo[] {
			new StyleInfo(SelectionBarStyleName, delegate() { return new SelectionBarStyle(); }),
			new StyleInfo(TimelineCellBodyStyleName, delegate() { return new CellBodyStyle(); }),
			new StyleInfo(TimelineDateHeaderStyleName, delegate() { return new HeaderStyle(); }),
			new StyleInfo(AlternateTimelineDateHeaderStyleName, delegate() { return new HeaderStyle(); }),
			new StyleInfo(BottomLeftCornerStyleName, delegate() { return new BottomLeftCornerStyle(); })
			});
		}
		public override void CopyFrom(StylesBase source) {
			base.CopyFrom(source);
			TimelineViewStyles timelineViewStyles = source as TimelineViewStyles;
			// When source is not a TimelineViewStyles, only the base styles are copied.
			if (timelineViewStyles != null) {
				// SelectionBar is copied here together with the other timeline styles.
				SelectionBar.CopyFrom(timelineViewStyles.SelectionBar);
				TimelineCellBody.CopyFrom(timelineViewStyles.TimelineCellBody);
				TimelineDateHeader.CopyFrom(timelineViewStyles.TimelineDateHeader);
				AlternateTimelineDateHeader.CopyFrom(timelineViewStyles.AlternateTimelineDateHeader);
				BottomLeftCorner.CopyFrom(timelineViewStyles.BottomLeftCorner);
				// Assigned through the setter, so the height lands in this object's view state.
				this.ScrollAreaHeight = timelineViewStyles.ScrollAreaHeight;
			}
		}
		#region GetDefaultStyles
		/// <summary>
		/// Overrides the base default. It fills a fresh AppearanceStyle from the style that
		/// CreateStyleByName returns for the vertical time-marker name.
		/// </summary>
		protected internal override AppearanceStyle GetDefaultTimeMarkerLineStyle() {
			AppearanceStyle style = new AppearanceStyle();
			style.CopyFrom(CreateStyleByName("TimeMarkerLineVStyle"));
			return style;
		}
		/// <summary>
		/// Each GetDefault* method builds a new object of the property's type and copies into it
		/// the style that CreateStyleByName returns for a fixed name. The caller gets an
		/// independent instance on every call.
		/// </summary>
		protected internal virtual SelectionBarStyle GetDefaultSelectionBarStyle() {
			SelectionBarStyle style = new SelectionBarStyle();
			style.CopyFrom(CreateStyleByName("SelectionBarStyle"));
			return style;
		}
		protected internal virtual CellBodyStyle GetDefaultTimelineCellBodyStyle() {
			CellBodyStyle style = new CellBodyStyle();
			style.CopyFrom(CreateStyleByName("TimelineCellBodyStyle"));
			return style;
		}
		protected internal virtual HeaderStyle GetDefaultTimelineDateHeaderStyle() {
			HeaderStyle style = new HeaderStyle();
			style.CopyFrom(CreateStyleByName("TimelineDateHeaderStyle"));
			return style;
		}
		protected internal virtual BottomLeftCornerStyle GetDefaultBottomLeftCornerStyle() {
			BottomLeftCornerStyle style = new BottomLeftCornerStyle();
			style.CopyFrom(CreateStyleByName("BottomLeftCornerStyle"));
			return style;
		}
		protected internal virtual HeaderStyle GetDefaultAlternateTimelineDateHeader() {
			HeaderStyle style = new HeaderStyle();
			style.CopyFrom(CreateStyleByName("AlternateTimelineDateHeaderStyle"));
			return style;
		}
		#endregion
	}
	#endregion
}
