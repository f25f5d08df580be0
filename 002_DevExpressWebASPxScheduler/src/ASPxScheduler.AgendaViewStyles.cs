/*
 * Holds the appearance settings of the scheduler's agenda view. It adds an empty-cell style and a
 * scroll-area height, and it builds five nested style groups: two date-header groups, two today
 * date-header groups and an appointment-row group. It also hides a set of inherited styles. The
 * empty-cell style is registered by name in PopulateStyleInfoList and is looked up with GetStyle.
 * The nested groups are created lazily through virtual factory methods, each given the owning
 * scheduler. CopyFrom copies the base styles first and then every agenda-specific setting, which
 * creates any nested group that does not exist yet.
 */
using System.Collections.Generic;
using DevExpress.Web.AppearanceObjects;
using DevExpress.Web.Internal;
using DevExpress.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using DevExpress.XtraScheduler.Internal;
using DevExpress.Web.ASPxScheduler.Rendering;
namespace DevExpress.Web.ASPxScheduler {
	#region AgendaViewStyles
	public class AgendaViewStyles : ASPxSchedulerStylesBase {
		public AgendaViewStyles(ASPxScheduler scheduler)
			: base(scheduler) {
		}
		/// <summary>
		/// Key that ties three places together: the entry registered in PopulateStyleInfoList, the
		/// EmptyCell lookup and GetDefaultEmptyCellStyle. Changing it in one place alone breaks the
		/// cast in EmptyCell.
		/// </summary>
		public const string EmptyCellStyleName = "EmptyCell";
		/// <summary>
		/// These fields back the lazily created style-group properties below. They stay null until
		/// the matching getter is first read.
		/// </summary>
		protected AgendaVerticalDateHeaderStyles verticalHeaderStyles;
		protected AgendaHorizontalDateHeaderStyles horizontalHeaderStyles;
		protected AgendaTodayVerticalDateHeaderStyles todayVerticalHeaderStyles;
		protected AgendaTodayHorizontalDateHeaderStyles todayHorizontalHeaderStyles;
		protected AgendaAppointmentStyles appointmentStyles;
		/// <summary>
		/// Casts the base Owner to ASPxScheduler, so the owner must be a scheduler. The result is
		/// passed to every Create* factory.
		/// </summary>
		protected ASPxScheduler Scheduler { get { return (ASPxScheduler)Owner; } }
		/// <summary>
		/// Kept in view state with Unit.Empty as the fallback. DefaultValue("") matches Unit.Empty,
		/// so the designer does not persist an unset height.
		/// </summary>
		[DevExpressWebASPxSchedulerLocalizedDescription("AgendaViewStylesScrollAreaHeight"), DefaultValue(typeof(Unit), ""), AutoFormatEnable, NotifyParentProperty(true)]
		public Unit ScrollAreaHeight {
			get { return ViewStateUtils.GetUnitProperty(ReadOnlyViewState, "ScrollAreaHeight", Unit.Empty); }
			set { ViewStateUtils.SetUnitProperty(ViewState, "ScrollAreaHeight", Unit.Empty, value); }
		}
		/// <summary>
		/// The cast holds because the factory registered under EmptyCellStyleName in
		/// PopulateStyleInfoList returns an AgendaEmptyCellStyle.
		/// </summary>
		[DevExpressWebASPxSchedulerLocalizedDescription("AgendaViewStylesEmptyCell"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true)]
		public AgendaEmptyCellStyle EmptyCell { get { return (AgendaEmptyCellStyle)GetStyle(EmptyCellStyleName); } }
		[DevExpressWebASPxSchedulerLocalizedDescription("AgendaViewStylesVerticalDateHeader"), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true)]
		public AgendaVerticalDateHeaderStyles VerticalDateHeader {
			get {
				// The group is built on first access through an overridable factory, and the same
				// instance is returned afterwards. The other style-group getters follow the same
				// pattern.
				if (verticalHeaderStyles == null)
					verticalHeaderStyles = CreateVerticalDateHeaderStyles(Scheduler);
				return verticalHeaderStyles;
			}
		}
		[DevExpressWebASPxSchedulerLocalizedDescription("AgendaViewStylesHorizontalDateHeader"), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true)]
		public AgendaHorizontalDateHeaderStyles HorizontalDateHeader {
			get {
				if (horizontalHeaderStyles == null)
					horizontalHeaderStyles = CreateHorizontalDateHeaderStyles(Scheduler);
				return horizontalHeaderStyles;
			}
		}
		[DevExpressWebASPxSchedulerLocalizedDescription("AgendaViewStylesTodayVerticalDateHeader"), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true)]
		public AgendaTodayVerticalDateHeaderStyles TodayVerticalDateHeader {
			get {
				if (todayVerticalHeaderStyles == null)
					todayVerticalHeaderStyles = CreateTodayVerticalDateHeaderStyles(Scheduler);
				return todayVerticalHeaderStyles;
			}
		}
		[DevExpressWebASPxSchedulerLocalizedDescription("AgendaViewStylesTodayHorizontalDateHeader"), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true)]
		public AgendaTodayHorizontalDateHeaderStyles TodayHorizontalDateHeader {
			get {
				if (todayHorizontalHeaderStyles == null)
					todayHorizontalHeaderStyles = CreateTodayHorizontalDateHeaderStyles(Scheduler);
				return todayHorizontalHeaderStyles;
			}
		}
		[DevExpressWebASPxSchedulerLocalizedDescription("AgendaViewStylesAppointmentRow"), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true)]
		public AgendaAppointmentStyles AppointmentRow {
			get {
				if (appointmentStyles == null)
					appointmentStyles = CreateAppointmentStyles(Scheduler);
				return appointmentStyles;
			}
		}
		/// <summary>
		/// These re-declarations only return the base value unchanged. Their attributes keep them
		/// out of the property grid, IntelliSense and designer serialization, and AutoFormatDisable
		/// excludes them from auto-formatting.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never), AutoFormatDisable]
		new public HeaderStyle DateHeader { get { return base.DateHeader; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never), AutoFormatDisable]
		new public HeaderStyle AlternateDateHeader { get { return base.AlternateDateHeader; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never), AutoFormatDisable]
		new public HeaderStyle DayHeader { get { return base.DayHeader; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never), AutoFormatDisable]
		new public HorizontalResourceHeaderStyle HorizontalResourceHeader { get { return base.HorizontalResourceHeader; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never), AutoFormatDisable]
		new public VerticalResourceHeaderStyle VerticalResourceHeader { get { return base.VerticalResourceHeader; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never), AutoFormatDisable]
		new public AppointmentStyle Appointment { get { return base.Appointment; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never), AutoFormatDisable]
		new public AppointmentInnerBordersStyle AppointmentInnerBorders { get { return base.AppointmentInnerBorders; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never), AutoFormatDisable]
		new public MoreButtonStyle MoreButton { get { return base.MoreButton; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never), AutoFormatDisable]
		new public RightTopCornerStyle RightTopCorner { get { return base.RightTopCorner; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never), AutoFormatDisable]
		new public LeftTopCornerStyle LeftTopCorner { get { return base.LeftTopCorner; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never), AutoFormatDisable]
		new public GroupSeparatorStyle GroupSeparatorHorizontal { get { return base.GroupSeparatorHorizontal; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never), AutoFormatDisable]
		new public GroupSeparatorStyle GroupSeparatorVertical { get { return base.GroupSeparatorVertical; } }
		/// <summary>
		/// Copies the base styles first and then the agenda-specific styles. If source is a styles
		/// object of another kind, only the base part is copied and the agenda settings here keep
		/// their current values.
		/// </summary>
		public override void CopyFrom(StylesBase source) {
			base.CopyFrom(source);
			AgendaViewStyles agendaViewStyles = source as AgendaViewStyles;
			if (agendaViewStyles != null) {
				// Reading each getter on both objects creates any nested group that is still null.
				// After the copy, both this object and the source have all of their groups built.
				EmptyCell.CopyFrom(agendaViewStyles.EmptyCell);
				AppointmentRow.CopyFrom(agendaViewStyles.AppointmentRow);
				VerticalDateHeader.CopyFrom(agendaViewStyles.VerticalDateHeader);
				HorizontalDateHeader.CopyFrom(agendaViewStyles.HorizontalDateHeader);
				TodayVerticalDateHeader.CopyFrom(agendaViewStyles.TodayVerticalDateHeader);
				TodayHorizontalDateHeader.CopyFrom(agendaViewStyles.TodayHorizontalDateHeader);
				// Goes through the setter, so the value is written into this object's view state
				// rather than shared with the source.
				this.ScrollAreaHeight = agendaViewStyles.ScrollAreaHeight;
			}
		}
		/// <summary>
		/// Overriding this or one of the sibling factories lets a subclass supply a derived group
		/// type. The lazy getter then caches whatever the override returns.
		/// </summary>
		protected virtual AgendaVerticalDateHeaderStyles CreateVerticalDateHeaderStyles(ASPxScheduler scheduler) {
			return new AgendaVerticalDateHeaderStyles(scheduler);
		}
		protected virtual AgendaHorizontalDateHeaderStyles CreateHorizontalDateHeaderStyles(ASPxScheduler scheduler) {
			return new AgendaHorizontalDateHeaderStyles(scheduler);
		}
		protected virtual AgendaTodayVerticalDateHeaderStyles CreateTodayVerticalDateHeaderStyles(ASPxScheduler scheduler) {
			return new AgendaTodayVerticalDateHeaderStyles(scheduler);
		}
		protected virtual AgendaTodayHorizontalDateHeaderStyles CreateTodayHorizontalDateHeaderStyles(ASPxScheduler scheduler) {
			return new AgendaTodayHorizontalDateHeaderStyles(scheduler);
		}
		protected virtual AgendaAppointmentStyles CreateAppointmentStyles(ASPxScheduler scheduler) {
			return new AgendaAppointmentStyles(scheduler);
		}
		/// <summary>
		/// Base entries are added first, and the empty-cell entry is appended after them. Each
		/// StyleInfo pairs a name with a factory delegate, which GetStyle and CreateStyleByName
		/// rely on for that name.
		/// </summary>
		protected override void PopulateStyleInfoList(List<StyleInfo> list) {
			base.PopulateStyleInfoList(list);
			list.AddRange(new StyleInfo[] { 
			new StyleInfo(EmptyCellStyleName, delegate() { return new AgendaEmptyCellStyle(); }) });
		}
		/// <summary>
		/// Returns a newly constructed AgendaEmptyCellStyle that is filled from
		/// CreateStyleByName(EmptyCellStyleName). Each call yields a separate object, distinct from
		/// the one EmptyCell returns.
		/// </summary>
		protected internal virtual AgendaEmptyCellStyle GetDefaultEmptyCellStyle() {
			AgendaEmptyCellStyle style = new AgendaEmptyCellStyle();
			style.CopyFrom(CreateStyleByName(EmptyCellStyleName));
			return style;
		}
	}
	#endregion
}
