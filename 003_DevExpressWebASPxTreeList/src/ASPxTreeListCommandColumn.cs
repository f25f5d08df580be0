/*
 * Defines a tree-list column that carries a fixed set of built-in command buttons plus a
 * collection of user-defined custom buttons, all exposed as nested properties persisted inside the
 * column's markup. The column constructor creates each built-in button with itself as owner, and
 * every shown setter compares the old and new values first, so change notifications fire only on a
 * real change. A custom button reaches its column through the collection's Column reference,
 * either from the item's private Changed or from the collection's OnChanged override. Assign
 * methods copy state member by member from another instance of the same type, and
 * GetStateManagedObjects adds the child objects to the base list so their state is tracked with
 * their owner's.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using DevExpress.Data;
using DevExpress.Utils.Design;
using DevExpress.Web.ASPxTreeList.Internal;
using DevExpress.Web;
using DevExpress.Web.Internal;
namespace DevExpress.Web.ASPxTreeList {
    public class TreeListCommandColumn: TreeListColumn {
        /// <summary>
        /// Set once in the constructor and exposed only through getter-only properties. Edit, new
        /// and delete use the base button type, whose Visible defaults to false; the other five use
        /// subclasses whose Visible defaults to true.
        /// </summary>
        TreeListCommandColumnButton editButton, newButton, deleteButton, updateButton, cancelButton, applyFilterButton, clearFilterButton, recoverButton;
        TreeListCommandColumnCustomButtonCollection customButtons;
        public TreeListCommandColumn()
            : this(string.Empty) {
        }
        /// <summary>
        /// The buttons are built before Caption is assigned and before the custom collection
        /// exists. An empty caption is allowed, because GetCaption substitutes "#" for it.
        /// </summary>
        public TreeListCommandColumn(string caption) {
            // Edit, New and Delete share the base class and differ only in the type argument. The
            // later subclasses supply their own type through their constructors.
            this.editButton = new TreeListCommandColumnButton(this, TreeListCommandColumnButtonType.Edit);
            this.newButton = new TreeListCommandColumnButton(this, TreeListCommandColumnButtonType.New);
            this.deleteButton = new TreeListCommandColumnButton(this, TreeListCommandColumnButtonType.Delete);
            this.updateButton = new TreeListCommandColumnUpdateButton(this);
            this.cancelButton = new TreeListCommandColumnCancelButton(this);
            this.applyFilterButton = new TreeListCommandColumnApplyFilterButton(this);
            this.clearFilterButton = new TreeListCommandColumnClearFilterButton(this);
            this.recoverButton = new TreeListCommandColumnRecoverButton(this);
            Caption = caption;
            // Created last, with a back reference to this column, so that list changes and item
            // edits can call OnColumnChanged on it.
            customButtons = new TreeListCommandColumnCustomButtonCollection(this);
        }

        [
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        Category("Buttons"),
        AutoFormatDisable(),
        PersistenceMode(PersistenceMode.InnerProperty),
        NotifyParentProperty(true),
        DevExpressWebASPxTreeListLocalizedDescription("TreeListCommandColumnEditButton")
        ]
        public TreeListCommandColumnButton EditButton { get { return editButton; } }
        [
        Category("Buttons"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        AutoFormatDisable(),
        PersistenceMode(PersistenceMode.InnerProperty),
        DevExpressWebASPxTreeListLocalizedDescription("TreeListCommandColumnNewButton"),
        NotifyParentProperty(true),
        ]
        public TreeListCommandColumnButton NewButton { get { return newButton; } }
        [
        Category("Buttons"),
        PersistenceMode(PersistenceMode.InnerProperty),
        AutoFormatDisable(),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        DevExpressWebASPxTreeListLocalizedDescription("TreeListCommandColumnDeleteButton"),
        NotifyParentProperty(true),
        ]
        public TreeListCommandColumnButton DeleteButton { get { return deleteButton; } }
        [
        Category("Buttons"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        AutoFormatDisable(),
        PersistenceMode(PersistenceMode.InnerProperty),
        DevExpressWebASPxTreeListLocalizedDescription("TreeListCommandColumnUpdateButton"),
        NotifyParentProperty(true),
        ]
        public TreeListCommandColumnButton UpdateButton { get { return updateButton; } }
        [
        Category("Buttons"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        AutoFormatDisable(),
        PersistenceMode(PersistenceMode.InnerProperty),
        DevExpressWebASPxTreeListLocalizedDescription("TreeListCommandColumnCancelButton"),
        NotifyParentProperty(true),
        ]
        public TreeListCommandColumnButton CancelButton { get { return cancelButton; } }
        [
        Category("Buttons"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        AutoFormatDisable(),
        PersistenceMode(PersistenceMode.InnerProperty),
        DevExpressWebASPxTreeListLocalizedDescription("TreeListCommandColumnApplyFilterButton"),
        NotifyParentProperty(true),
        ]
        public TreeListCommandColumnButton ApplyFilterButton { get { return applyFilterButton; } }
        [
        Category("Buttons"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        AutoFormatDisable(),
        PersistenceMode(PersistenceMode.InnerProperty),
        DevExpressWebASPxTreeListLocalizedDescription("TreeListCommandColumnClearFilterButton"),
        NotifyParentProperty(true),
        ]
        public TreeListCommandColumnButton ClearFilterButton { get { return clearFilterButton; } }
        [
        Category("Buttons"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        AutoFormatDisable(),
        PersistenceMode(PersistenceMode.InnerProperty),
        DevExpressWebASPxTreeListLocalizedDescription("TreeListCommandColumnRecoverButton"),
        NotifyParentProperty(true),
        ]
        public TreeListCommandColumnButton RecoverButton { get { return recoverButton; } }

        [
        Category("Buttons"),
        AutoFormatDisable(),
        DevExpressWebASPxTreeListLocalizedDescription("TreeListCommandColumnButtonType"),
        NotifyParentProperty(true),
        DefaultValue(ButtonType.Link),
        ]
        public ButtonType ButtonType {
            // The getter and setter both pass Link as the default, and it must match the
            // DefaultValue attribute. When they agree, the designer omits the property from markup
            // whenever it still holds Link.
            get { return (ButtonType)GetEnumProperty("ButtonType", ButtonType.Link); }
            set {
                // The comparison keeps OnColumnChanged from firing on a no-op. For example,
                // setting Link on a fresh column changes nothing and raises nothing.
                if(ButtonType != value) {
                    SetEnumProperty("ButtonType", ButtonType.Link, value);
                    OnColumnChanged();
                }
            }
        }
        [
        Category("Buttons"),
        AutoFormatDisable(),
        DefaultValue(false),
        NotifyParentProperty(true),
        DevExpressWebASPxTreeListLocalizedDescription("TreeListCommandColumnShowNewButtonInHeader")
        ]
        public bool ShowNewButtonInHeader {
            // Defaults to false. The getter, setter and DefaultValue attribute must all keep that
            // same default.
            get { return GetBoolProperty("ShowNewButtonInHeader", false); }
            set {
                if(ShowNewButtonInHeader != value) {
                    SetBoolProperty("ShowNewButtonInHeader", false, value);
                    OnColumnChanged();
                }
            }
        }
        /// <summary>
        /// Getter-only, and marked with Content serialization, so markup and the designer fill the
        /// existing collection rather than replacing it.
        /// </summary>
        [
        Category("Buttons"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        AutoFormatDisable(),
        PersistenceMode(PersistenceMode.InnerProperty),
        TypeConverter(typeof(UniversalCollectionTypeConverter)),
        MergableProperty(false),
        DevExpressWebASPxTreeListLocalizedDescription("TreeListCommandColumnCustomButtons"),
        NotifyParentProperty(true),
        ]
        public TreeListCommandColumnCustomButtonCollection CustomButtons { get { return customButtons; } }
        /// <summary>
        /// The base properties are copied first. Built-in buttons are copied pair by pair, edit
        /// from edit and delete from delete, and then the flags and custom buttons follow. The two
        /// flag setters go through their comparisons, so OnColumnChanged fires only where the
        /// source differs.
        /// </summary>
        public override void Assign(CollectionItem source) {
            base.Assign(source);
            TreeListCommandColumn src = source as TreeListCommandColumn;
            // A source of any other column type gets only the base properties copied, and the
            // buttons keep their current state.
            if(src == null) return;
            EditButton.Assign(src.EditButton);
            NewButton.Assign(src.NewButton);
            DeleteButton.Assign(src.DeleteButton);
            UpdateButton.Assign(src.UpdateButton);
            CancelButton.Assign(src.CancelButton);
            ApplyFilterButton.Assign(src.ApplyFilterButton);
            ClearFilterButton.Assign(src.ClearFilterButton);
            RecoverButton.Assign(src.RecoverButton);
            ShowNewButtonInHeader = src.ShowNewButtonInHeader;
            ButtonType = src.ButtonType;
            CustomButtons.Assign(src.CustomButtons);
        }
        /// <summary>
        /// Every built-in button and the custom collection are appended to the base list so their
        /// state is saved and restored with the column. An object left out of this array would lose
        /// its state, even though Assign still copies it.
        /// </summary>
        protected override IStateManager[] GetStateManagedObjects() {
            return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), 
                new IStateManager[] { EditButton, NewButton, DeleteButton, UpdateButton, 
                    CancelButton, ApplyFilterButton, ClearFilterButton, CustomButtons, RecoverButton});
        }
        /// <summary>
        /// For example, a Caption of "Actions" is returned as is, while a null or empty Caption
        /// yields "#".
        /// </summary>
        protected internal override string GetCaption() {
            if(!string.IsNullOrEmpty(Caption))
                return Caption;
            return "#";
        }
    }
    /// <summary>
    /// The Type of a built-in button is fixed at construction, and Image and Styles are nested
    /// objects created once per button. Text and Visible changes are reported through Changed on
    /// the owning column.
    /// </summary>
    public class TreeListCommandColumnButton: PropertiesBase {
        TreeListCommandColumnButtonType type;
        ImageProperties image;
        ButtonControlStyles styles;
        /// <summary>
        /// Passing column to the base makes it the Owner, which the Column property reads back. The
        /// column's TreeList is read here, while the button is still being built inside the column
        /// constructor.
        /// </summary>
        public TreeListCommandColumnButton(TreeListCommandColumn column, TreeListCommandColumnButtonType type)
            : base(column) {
            this.type = type;
            this.image = new ImageProperties();
            this.styles = new ButtonControlStyles(column.TreeList);
        }
        /// <summary>
        /// Hidden from the designer and never serialized, since the value comes only from the
        /// constructor and has no setter.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TreeListCommandColumnButtonType Type { get { return type; } }
        [
        Category("Appearance"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        PersistenceMode(PersistenceMode.InnerProperty),
        NotifyParentProperty(true),
        DevExpressWebASPxTreeListLocalizedDescription("TreeListCommandColumnButtonImage")
        ]
        public ImageProperties Image { get { return image; } }
        [
        Category("Appearance"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        PersistenceMode(PersistenceMode.InnerProperty),
        DevExpressWebASPxTreeListLocalizedDescription("TreeListCommandColumnButtonStyles"),
        NotifyParentProperty(true),
        ]
        public ButtonControlStyles Styles { get { return styles; } }
        [
        Category("Appearance"),
        DefaultValue(""), Localizable(true),
        DevExpressWebASPxTreeListLocalizedDescription("TreeListCommandColumnButtonText"),
        NotifyParentProperty(true),
        ]
        public string Text {
            // An empty string is the default. It must match both the setter's default and the
            // DefaultValue attribute.
            get { return GetStringProperty("Text", string.Empty); }
            set {
                if(Text != value) {
                    SetStringProperty("Text", string.Empty, value);
                    Changed();
                }
            }
        }
        [
        Category("Appearance"),
        DefaultValue(false),
        DevExpressWebASPxTreeListLocalizedDescription("TreeListCommandColumnButtonVisible"),
        NotifyParentProperty(true),
        ]
        public virtual bool Visible {
            // Virtual so subclasses can switch the default to true. Each override repeats the same
            // pattern with its own default in both the getter and the setter.
            get { return GetBoolProperty("Visible", false); }
            set {
                if(Visible != value) {
                    SetBoolProperty("Visible", false, value);
                    Changed();
                }
            }
        }
        /// <summary>
        /// Returns null when the Owner is not a command column.
        /// </summary>
        protected TreeListCommandColumn Column { get { return Owner as TreeListCommandColumn; } }
        /// <summary>
        /// Type is not copied. Assigning the edit button from the delete button therefore leaves it
        /// an Edit button, with the delete button's image, styles, visibility and text.
        /// </summary>
        public override void Assign(PropertiesBase source) {
            base.Assign(source);
            TreeListCommandColumnButton src = source as TreeListCommandColumnButton;
            if(src == null) return;
            Image.Assign(src.Image);
            // Styles are copied with CopyFrom, while Image uses Assign.
            Styles.CopyFrom(src.Styles);
            // This runs through the virtual Visible, so a subclass's default of true governs the
            // comparison in its own setter.
            this.Visible = src.Visible;
            this.Text = src.Text;
        }
        /// <summary>
        /// Only Image and Styles are added here. Text and Visible go through the base class's own
        /// property accessors.
        /// </summary>
        protected override IStateManager[] GetStateManagedObjects() {
            return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), new IStateManager[] { Image, Styles });
        }
        /// <summary>
        /// Returns empty text whatever the button's type, text or visibility.
        /// </summary>
        public override string ToString() {
            return string.Empty;
        }
    }
    /// <summary>
    /// Identical to the base button except that Visible defaults to true. The cancel, recover,
    /// apply-filter and clear-filter buttons below follow the same pattern with their own type.
    /// </summary>
    public class TreeListCommandColumnUpdateButton: TreeListCommandColumnButton {
        public TreeListCommandColumnUpdateButton(TreeListCommandColumn column)
            : base(column, TreeListCommandColumnButtonType.Update) {
        }
        [
        Category("Appearance"),
        DefaultValue(true),
        DevExpressWebASPxTreeListLocalizedDescription("TreeListCommandColumnUpdateButtonVisible"),
        NotifyParentProperty(true),
        ]
        public override bool Visible {
            // A fresh update button reports true with nothing stored. Setting it to false records
            // the value and calls Changed once, and setting false again does nothing.
            get { return GetBoolProperty("Visible", true); }
            set {
                if(Visible != value) {
                    SetBoolProperty("Visible", true, value);
                    Changed();
                }
            }
        }
    }
    /// <summary>
    /// Same as the update button, apart from the Cancel type and its own description key.
    /// </summary>
    public class TreeListCommandColumnCancelButton: TreeListCommandColumnButton {
        public TreeListCommandColumnCancelButton(TreeListCommandColumn column)
            : base(column, TreeListCommandColumnButtonType.Cancel) {
        }
        [
        Category("Appearance"),
        DefaultValue(true),
        DevExpressWebASPxTreeListLocalizedDescription("TreeListCommandColumnCancelButtonVisible"),
        NotifyParentProperty(true),
        ]
        public override bool Visible {
            get { return GetBoolProperty("Visible", true); }
            set {
                if(Visible != value) {
                    SetBoolProperty("Visible", true, value);
                    Changed();
                }
            }
        }
    }
    /// <summary>
    /// Same as the update button, apart from the Recover type.
    /// </summary>
    public class TreeListCommandColumnRecoverButton : TreeListCommandColumnButton {
        public TreeListCommandColumnRecoverButton(TreeListCommandColumn column)
            : base(column, TreeListCommandColumnButtonType.Recover) {
        }
        [
        Category("Appearance"),
        DefaultValue(true),
        DevExpressWebASPxTreeListLocalizedDescription("TreeListCommandColumnRecoverButtonVisible"),
        NotifyParentProperty(true),
        ]
        public override bool Visible {
            get { return GetBoolProperty("Visible", true); }
            set {
                if (Visible != value) {
                    SetBoolProperty("Visible", true, value);
                    Changed();
                }
            }
        }
    }
    /// <summary>
    /// Same as the update button, apart from the ApplyFilter type.
    /// </summary>
    public class TreeListCommandColumnApplyFilterButton: TreeListCommandColumnButton {
        public TreeListCommandColumnApplyFilterButton(TreeListCommandColumn column)
            : base(column, TreeListCommandColumnButtonType.ApplyFilter) {
        }
        [
        Category("Appearance"),
        DefaultValue(true),
        DevExpressWebASPxTreeListLocalizedDescription("TreeListCommandColumnApplyFilterButtonVisible"),
        NotifyParentProperty(true),
        ]
        public override bool Visible {
            get { return GetBoolProperty("Visible", true); }
            set {
                if(Visible != value) {
                    SetBoolProperty("Visible", true, value);
                    Changed();
                }
            }
        }
    }
    /// <summary>
    /// Same as the update button, apart from the ClearFilter type.
    /// </summary>
    public class TreeListCommandColumnClearFilterButton: TreeListCommandColumnButton {
        public TreeListCommandColumnClearFilterButton(TreeListCommandColumn column)
            : base(column, TreeListCommandColumnButtonType.ClearFilter) {
        }
        [
        Category("Appearance"),
        DefaultValue(true),
        DevExpressWebASPxTreeListLocalizedDescription("TreeListCommandColumnClearFilterButtonVisible"),
        NotifyParentProperty(true),
        ]
        public override bool Visible {
            get { return GetBoolProperty("Visible", true); }
            set {
                if(Visible != value) {
                    SetBoolProperty("Visible", true, value);
                    Changed();
                }
            }
        }
    }
    /// <summary>
    /// A collection item rather than a column-owned properties object. It reaches its column only
    /// through the collection it is added to.
    /// </summary>
    public class TreeListCommandColumnCustomButton: CollectionItem {
        ImageProperties image;
        ButtonControlStyles styles;
        public TreeListCommandColumnCustomButton() {
            // Unlike the built-in buttons, the image is given this item as its argument. The
            // styles get null instead of a tree list, because no column is known at construction.
            this.image = new ImageProperties(this);
            this.styles = new ButtonControlStyles(null);
        }
        [
        Category("Appearance"),
        DefaultValue(TreeListCustomButtonVisibility.BrowsableNode),
        DevExpressWebASPxTreeListLocalizedDescription("TreeListCommandColumnCustomButtonVisibility"),
        NotifyParentProperty(true),
        ]
        public TreeListCustomButtonVisibility Visibility {
            // BrowsableNode is the default, so an untouched custom button appears only on rows
            // that are not being edited.
            get { return (TreeListCustomButtonVisibility)GetEnumProperty("Visibility", TreeListCustomButtonVisibility.BrowsableNode); }
            set {
                if(Visibility != value) {
                    SetEnumProperty("Visibility", TreeListCustomButtonVisibility.BrowsableNode, value);
                    Changed();
                }
            }
        }
        [
        Category("Appearance"),
        DefaultValue(""), Localizable(true),
        DevExpressWebASPxTreeListLocalizedDescription("TreeListCommandColumnCustomButtonText"),
        NotifyParentProperty(true),
        ]
        public string Text {
            get { return GetStringProperty("Text", string.Empty); }
            set {
                if(Text != value) {
                    SetStringProperty("Text", string.Empty, value);
                    Changed();
                }
            }
        }
        [
        Category("Appearance"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        DevExpressWebASPxTreeListLocalizedDescription("TreeListCommandColumnCustomButtonImage"),
        PersistenceMode(PersistenceMode.InnerProperty),
        NotifyParentProperty(true),
        ]
        public ImageProperties Image { get { return image; } }
        [
        Category("Appearance"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        PersistenceMode(PersistenceMode.InnerProperty),
        DevExpressWebASPxTreeListLocalizedDescription("TreeListCommandColumnCustomButtonStyles"),
        NotifyParentProperty(true),
        ]
        public ButtonControlStyles Styles { get { return styles; } }
        /// <summary>
        /// This maps Visibility and the row's edit state to a yes or no. For example, with the
        /// default BrowsableNode and isEditRow true, the result is false, so the button is hidden
        /// on the edit row.
        /// </summary>
        protected internal bool IsVisible(bool isEditRow) {
            switch(Visibility) {
                case TreeListCustomButtonVisibility.Hidden:
                    return false;
                case TreeListCustomButtonVisibility.EditableNode:
                    return isEditRow;
                case TreeListCustomButtonVisibility.BrowsableNode:
                    return !isEditRow;
                // Any Visibility value not listed above shows the button on both kinds of row.
                default:
                    return true;
            }
        }
        [
        Category("Behavior"),
        DefaultValue(""),
        DevExpressWebASPxTreeListLocalizedDescription("TreeListCommandColumnCustomButtonID"),
        Localizable(false),
        NotifyParentProperty(true),
        ]
        public string ID {
            // Defaults to empty. GetID and GetText fall back to Text or ID when either one is
            // empty.
            get { return GetStringProperty("ID", string.Empty); }
            set {
                if(ID != value) {
                    SetStringProperty("ID", string.Empty, value);
                    Changed();
                }
            }
        }
        protected override IStateManager[] GetStateManagedObjects() {
            return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), new IStateManager[] { Image, Styles});
        }
        /// <summary>
        /// The base properties are copied first. The three setters compare values first, so Changed
        /// fires only for values that differ from the source.
        /// </summary>
        public override void Assign(CollectionItem source) {
            base.Assign(source);
            TreeListCommandColumnCustomButton src = source as TreeListCommandColumnCustomButton;
            if(src == null) return;
            Visibility = src.Visibility;
            Text = src.Text;
            ID = src.ID;
            Image.Assign(src.Image);
            Styles.CopyFrom(src.Styles);
        }
        /// <summary>
        /// Notifies the column only while the item sits in a custom button collection. A button
        /// that is not in such a collection changes without notifying anyone.
        /// </summary>
        void Changed() {
            TreeListCommandColumnCustomButtonCollection collection = Collection as TreeListCommandColumnCustomButtonCollection;
            if(collection != null) 
                collection.Column.OnColumnChanged();
        }
        /// <summary>
        /// For example, if ID is empty and Text is "Copy", the result is "Copy". If both are empty,
        /// the result is empty.
        /// </summary>
        protected internal string GetID() {
            if(!string.IsNullOrEmpty(ID))
                return ID;
            return Text;
        }
        /// <summary>
        /// The mirror of GetID. If Text is empty and ID is "Copy", the displayed text is "Copy".
        /// </summary>
        protected internal string GetText() {
            if(!string.IsNullOrEmpty(Text))
                return Text;
            return ID;
        }
    }
    /// <summary>
    /// Holds custom buttons for one column and keeps a reference to it. Adding, removing or
    /// reordering items therefore marks the column changed, just as item edits do.
    /// </summary>
    public class TreeListCommandColumnCustomButtonCollection : Collection<TreeListCommandColumnCustomButton> {
        TreeListCommandColumn column;
        public TreeListCommandColumnCustomButtonCollection(TreeListCommandColumn column) {
            this.column = column;
        }
        [DevExpressWebASPxTreeListLocalizedDescription("TreeListCommandColumnCustomButtonCollectionColumn")]
        public TreeListCommandColumn Column { get { return column; } }
        /// <summary>
        /// Returns empty text whatever the items are.
        /// </summary>
        public override string ToString() {
            return string.Empty;
        }
        /// <summary>
        /// The base handling runs before the column is told of the change.
        /// </summary>
        protected override void OnChanged() {
            base.OnChanged();
            Column.OnColumnChanged();
        }
    }
}
