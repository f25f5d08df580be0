/*
 * Exposes the rich edit control's client-side event handlers as string properties, each holding
 * script text read and written through the inherited GetEventHandler and SetEventHandler under a
 * fixed event name. AddEventNames appends the same twenty names to the list the base class builds,
 * so the string key in each accessor and the matching entry in that list are the only link between
 * them. The ComponentModel attributes on each property shape how designers and serializers treat
 * it; none of them changes what the getter and setter store.
 */
namespace DevExpress.Web.ASPxRichEdit {
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Collections.Generic;

    /// <summary>
    /// Inherits from CallbackClientSideEventsBase, so the twenty events declared here come on top
    /// of whatever names the base contributes in its own AddEventNames; the class declares no
    /// fields and reaches handler text only through the inherited accessors.
    /// </summary>
    public class RichEditClientSideEvents : CallbackClientSideEventsBase
	{
        /// <summary>
        /// The localized description attribute takes a key string made of the class name followed
        /// by the property name; DefaultValue("") lets designers treat an empty string as the unset
        /// state and skip persisting it.
        /// </summary>
        [DevExpressWebASPxRichEditLocalizedDescription("RichEditClientSideEventsCustomCommandExecuted"),
        DefaultValue(""), NotifyParentProperty(true),
        Localizable(false), Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v18.1.Design, Version=18.1.6.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        public string CustomCommandExecuted {
            // The key passed here must be spelled exactly like the entry added in AddEventNames;
            // the getter returns the script text the matching setter stored under that key.
            get { return GetEventHandler("CustomCommandExecuted"); }
            // The value is handed to the base storage unchanged; no check is made here on the
            // script text, so any string, empty included, is accepted.
            set { SetEventHandler("CustomCommandExecuted", value); }
        }
        /// <summary>
        /// NotifyParentProperty(true) makes an edit to this property in a property grid also count
        /// as a change to the owning property, and the Editor attribute names its designer type as
        /// an assembly-qualified string, so the design assembly is loaded only when that editor is
        /// used.
        /// </summary>
        [DefaultValue(""), NotifyParentProperty(true),
        Localizable(false), Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v18.1.Design, Version=18.1.6.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        [DevExpressWebASPxRichEditLocalizedDescription("RichEditClientSideEventsBeginSynchronization")]
        public string BeginSynchronization
        {
            get { return GetEventHandler("BeginSynchronization"); }
            set { SetEventHandler("BeginSynchronization", value); }
        }
        /// <summary>
        /// Localizable(false) keeps the handler script out of localized resources, so one script
        /// text serves every culture.
        /// </summary>
        [DefaultValue(""), NotifyParentProperty(true),
        Localizable(false), Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v18.1.Design, Version=18.1.6.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        [DevExpressWebASPxRichEditLocalizedDescription("RichEditClientSideEventsEndSynchronization")]
        public string EndSynchronization
        {
            get { return GetEventHandler("EndSynchronization"); }
            set { SetEventHandler("EndSynchronization", value); }
        }
        [DefaultValue(""), NotifyParentProperty(true),
        Localizable(false), Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v18.1.Design, Version=18.1.6.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        [DevExpressWebASPxRichEditLocalizedDescription("RichEditClientSideEventsDocumentChanged")]
        public string DocumentChanged
        {
            // DocumentChanged is declared before DocumentLoaded here but added after it in
            // AddEventNames; each accessor looks its handler up by name, so declaration order and
            // list order are independent.
            get { return GetEventHandler("DocumentChanged"); }
            set { SetEventHandler("DocumentChanged", value); }
        }
        [DefaultValue(""), NotifyParentProperty(true),
        Localizable(false), Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v18.1.Design, Version=18.1.6.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        [DevExpressWebASPxRichEditLocalizedDescription("RichEditClientSideEventsDocumentLoaded")]
        public string DocumentLoaded
		{
			// The getter and setter keys must stay identical; a different string in one of them
			// would make a value written through this property unreadable through it.
			get { return GetEventHandler("DocumentLoaded"); }
			set { SetEventHandler("DocumentLoaded", value); }
		}
        [DefaultValue(""), NotifyParentProperty(true),
        Localizable(false), Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v18.1.Design, Version=18.1.6.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        [DevExpressWebASPxRichEditLocalizedDescription("RichEditClientSideEventsActiveSubDocumentChanged")]
        public string ActiveSubDocumentChanged
        {
            get { return GetEventHandler("ActiveSubDocumentChanged"); }
            set { SetEventHandler("ActiveSubDocumentChanged", value); }
        }
        [DefaultValue(""), NotifyParentProperty(true),
        Localizable(false), Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v18.1.Design, Version=18.1.6.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        [DevExpressWebASPxRichEditLocalizedDescription("RichEditClientSideEventsPointerDown")]
        public string PointerDown
		{
			// PointerDown and PointerUp, like KeyDown and KeyUp below, are separate keys; setting
			// one handler leaves its partner empty.
			get { return GetEventHandler("PointerDown"); }
			set { SetEventHandler("PointerDown", value); }
		}
        [DefaultValue(""), NotifyParentProperty(true),
        Localizable(false), Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v18.1.Design, Version=18.1.6.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        [DevExpressWebASPxRichEditLocalizedDescription("RichEditClientSideEventsPointerUp")]
        public string PointerUp
        {
            get { return GetEventHandler("PointerUp"); }
            set { SetEventHandler("PointerUp", value); }
        }
        [DefaultValue(""), NotifyParentProperty(true), 
        Localizable(false), Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v18.1.Design, Version=18.1.6.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        [DevExpressWebASPxRichEditLocalizedDescription("RichEditClientSideEventsKeyDown")]
        public string KeyDown
        {
            get { return GetEventHandler("KeyDown"); }
            set { SetEventHandler("KeyDown", value); }
        }
        [DefaultValue(""), NotifyParentProperty(true),
        Localizable(false), Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v18.1.Design, Version=18.1.6.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        [DevExpressWebASPxRichEditLocalizedDescription("RichEditClientSideEventsKeyUp")]
        public string KeyUp
        {
            get { return GetEventHandler("KeyUp"); }
            set { SetEventHandler("KeyUp", value); }
        }
        [DefaultValue(""), NotifyParentProperty(true),
        Localizable(false), Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v18.1.Design, Version=18.1.6.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        [DevExpressWebASPxRichEditLocalizedDescription("RichEditClientSideEventsContentInserted")]
        public string ContentInserted
        {
			get { return GetEventHandler("ContentInserted"); }
			set { SetEventHandler("ContentInserted", value); }
		}
        [DefaultValue(""), NotifyParentProperty(true),
        Localizable(false), Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v18.1.Design, Version=18.1.6.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        [DevExpressWebASPxRichEditLocalizedDescription("RichEditClientSideEventsContentRemoved")]
        public string ContentRemoved
		{
			get { return GetEventHandler("ContentRemoved"); }
			set { SetEventHandler("ContentRemoved", value); }
		}
        [DefaultValue(""), NotifyParentProperty(true),
        Localizable(false), Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v18.1.Design, Version=18.1.6.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        [DevExpressWebASPxRichEditLocalizedDescription("RichEditClientSideEventsCharacterPropertiesChanged")]
        public string CharacterPropertiesChanged
        {
            get { return GetEventHandler("CharacterPropertiesChanged"); }
            set { SetEventHandler("CharacterPropertiesChanged", value); }
        }
        [DefaultValue(""), NotifyParentProperty(true),
        Localizable(false), Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v18.1.Design, Version=18.1.6.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        [DevExpressWebASPxRichEditLocalizedDescription("RichEditClientSideEventsParagraphPropertiesChanged")]
        public string ParagraphPropertiesChanged
        {
            get { return GetEventHandler("ParagraphPropertiesChanged"); }
            set { SetEventHandler("ParagraphPropertiesChanged", value); }
        }
        [DefaultValue(""), NotifyParentProperty(true),
        Localizable(false), Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v18.1.Design, Version=18.1.6.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        [DevExpressWebASPxRichEditLocalizedDescription("RichEditClientSideEventsAutoCorrect")]
        public string AutoCorrect
		{
			// The AutoCorrect name appears once in the getter, once in the setter and once in
			// AddEventNames, and all three must change together if it is renamed.
			get { return GetEventHandler("AutoCorrect"); }
			set { SetEventHandler("AutoCorrect", value); }
		}
        [DefaultValue(""), NotifyParentProperty(true), 
        Localizable(false), Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v18.1.Design, Version=18.1.6.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        [DevExpressWebASPxRichEditLocalizedDescription("RichEditClientSideEventsPopupMenuShowing")]
        public string PopupMenuShowing
		{
			get { return GetEventHandler("PopupMenuShowing"); }
			set { SetEventHandler("PopupMenuShowing", value); }
		}
        [DefaultValue(""), NotifyParentProperty(true),
        Localizable(false), Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v18.1.Design, Version=18.1.6.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        [DevExpressWebASPxRichEditLocalizedDescription("RichEditClientSideEventsHyperlinkClick")]
        public string HyperlinkClick
		{
			get { return GetEventHandler("HyperlinkClick"); }
			set { SetEventHandler("HyperlinkClick", value); }
		}
        [DefaultValue(""), NotifyParentProperty(true),
        Localizable(false), Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v18.1.Design, Version=18.1.6.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        [DevExpressWebASPxRichEditLocalizedDescription("RichEditClientSideEventsSelectionChanged")]
        public string SelectionChanged
        {
            get { return GetEventHandler("SelectionChanged"); }
            set { SetEventHandler("SelectionChanged", value); }
        }
        [DefaultValue(""), NotifyParentProperty(true),
        Localizable(false), Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v18.1.Design, Version=18.1.6.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        [DevExpressWebASPxRichEditLocalizedDescription("RichEditClientSideEventsGotFocus")]
        public string GotFocus
        {
            get { return GetEventHandler("GotFocus"); }
            set { SetEventHandler("GotFocus", value); }
        }
        [DefaultValue(""), NotifyParentProperty(true),
        Localizable(false), Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v18.1.Design, Version=18.1.6.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        [DevExpressWebASPxRichEditLocalizedDescription("RichEditClientSideEventsLostFocus")]
        public string LostFocus
        {
            get { return GetEventHandler("LostFocus"); }
            set { SetEventHandler("LostFocus", value); }
        }
        /// <summary>
        /// Appends this class's twenty event names after the base call, so the base names come
        /// first; every key used by the accessors above appears here exactly once.
        /// </summary>
        protected override void AddEventNames(List<string> names)
        {
            // The base call runs first so names contributed by CallbackClientSideEventsBase stay
            // in the list; without it only the events declared here would be reported.
            base.AddEventNames(names);
            // A new event property needs its own Add here with the same string as its accessors,
            // otherwise it stores a value under a key this list never reports.
            names.Add("CustomCommandExecuted");
            names.Add("BeginSynchronization");
            names.Add("EndSynchronization");
            names.Add("DocumentLoaded");
            names.Add("DocumentChanged");
            names.Add("ActiveSubDocumentChanged");
            names.Add("PointerDown");
            names.Add("PointerUp");
            names.Add("PopupMenuShowing");
            names.Add("HyperlinkClick");
            names.Add("KeyDown");
            names.Add("KeyUp");
            names.Add("ContentInserted");
            names.Add("ContentRemoved");
            names.Add("CharacterPropertiesChanged");
            names.Add("ParagraphPropertiesChanged");
            names.Add("AutoCorrect");
            names.Add("SelectionChanged");
            names.Add("GotFocus");
            names.Add("LostFocus");
        }
    }
}
