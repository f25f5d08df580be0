/*
 * Server-side commands that apply client-sent edits to the document model: two build numbering
 * list definitions from parameter hashtables and add them to the model's list collections, and two
 * apply a character style or a numbering list over a position-and-length range. The first pair
 * read their input from ServerParameters and gate only on document capability options, while the
 * range-based pair receive an IntervalCommandState and also require the range to be editable. Each
 * command identifies itself through its Type override.
 */
namespace DevExpress.Web.ASPxRichEdit.Internal {
    using System;
    using System.Collections;
    using DevExpress.Web.ASPxRichEdit.Export;
    using DevExpress.XtraRichEdit.Model;
    using System.Linq;
    using DevExpress.Office.Model;

    /// <summary>
    /// IsValidOperation allows the command when any one of bulleted, multilevel or simple numbering
    /// is enabled; IsEnabled and CanModifyModel always return true, so that option check is the
    /// only gate defined here.
    /// </summary>
    public class AddAbstractNumberingListCommand : WebRichEditUpdateModelCommandBase
    {
        public AddAbstractNumberingListCommand(CommandManager commandManager, Hashtable parameters)
            : base(commandManager, parameters)
        {
        }
        public override CommandType Type
        {
            get { return CommandType.AddAbstractNumberingList; }
        }
        protected override bool IsEnabled()
        {
            return true;
        }
        protected override void PerformModifyModel()
        {
            AbstractNumberingList numberingList = new AbstractNumberingList(DocumentModel);
            numberingList.SetId(JSONImportHelper.HtValue<int>(ServerParameters, JSONAddAbstractNumberingListCommandPropery.InnerId));
            numberingList.Deleted = JSONImportHelper.HtBool(ServerParameters, JSONAddAbstractNumberingListCommandPropery.Deleted);
            // Levels arrives as an ArrayList whose entries are each cast to Hashtable; an entry of
            // another type makes the cast throw before the list reaches the model.
            ArrayList listLevelsHashtable = JSONImportHelper.HtValue<ArrayList>(ServerParameters, JSONAddAbstractNumberingListCommandPropery.Levels);
            // The array index becomes the level number, so entry 0 is set as level 0, entry 1 as
            // level 1 and so on; the client must send levels in order.
            for (int i = 0; i < listLevelsHashtable.Count; i++)
            {
                Hashtable listLevel = (Hashtable)listLevelsHashtable[i];
                ListLevel level = new ListLevel(DocumentModel);
                Hashtable paragraphPropertiesHashTable = JSONImportHelper.HtValue<Hashtable>(listLevel, JSONAddAbstractNumberingListCommandPropery.ParagraphProperties);
                Hashtable listLevelPropertiesHashTable = JSONImportHelper.HtValue<Hashtable>(listLevel, JSONAddAbstractNumberingListCommandPropery.ListLevelProperties);
                Hashtable characterPropertiesHashtable = JSONImportHelper.HtValue<Hashtable>(listLevel, JSONAddAbstractNumberingListCommandPropery.CharacterProperties);
                // Each level's three sub-hashtables go to the exporter helpers, which write
                // character, list-level and paragraph properties into the new level; the work
                // session's font cache is passed for character formatting.
                CharacterFormattingExporter.ApplyHashtableToCharacterProperties(level.CharacterProperties, characterPropertiesHashtable, WorkSession.FontInfoCache, DocumentModel);
                ListLevelPropertiesExporter.FromHashtable(listLevelPropertiesHashTable, level.ListLevelProperties);
                ParagraphFormattingExporter.ApplyHashtableToParagraphProperties(level.ParagraphProperties, paragraphPropertiesHashTable);
                numberingList.SetLevel(i, level);
            }
            // The list joins the model only after all levels are built, so an exception in any
            // level leaves AbstractNumberingLists untouched.
            DocumentModel.AbstractNumberingLists.Add(numberingList);
        }
        protected override bool IsValidOperation()
        {
            return (Manager.Client.DocumentCapabilitiesOptions.Numbering.BulletedAllowed
                || Manager.Client.DocumentCapabilitiesOptions.Numbering.MultiLevelAllowed
                || Manager.Client.DocumentCapabilitiesOptions.Numbering.SimpleAllowed);
        }
        protected override bool CanModifyModel()
        {
            return true;
        }
    }

    public class AddNumberingListCommand : WebRichEditUpdateModelCommandBase
    {
        public AddNumberingListCommand(CommandManager commandManager, Hashtable parameters)
            : base(commandManager, parameters)
        {
        }
        public override CommandType Type
        {
            get { return CommandType.AddNumberingList; }
        }
        protected override bool CanModifyModel()
        {
            return true;
        }
        protected override bool IsEnabled()
        {
            return true;
        }
        protected override void PerformModifyModel()
        {
            // The abstract list index from the parameters ties this list to an abstract list
            // already in the model; the levels below either override that definition or are
            // reference levels bound to this list.
            NumberingList numberingList = new NumberingList(DocumentModel, new AbstractNumberingListIndex(JSONImportHelper.HtValue<int>(ServerParameters, JSONAddAbstractNumberingListCommandPropery.AbstractNumberingListIndex)));
            numberingList.SetId(JSONImportHelper.HtValue<int>(ServerParameters, JSONAddAbstractNumberingListCommandPropery.InnerId));
            ArrayList listLevelsHashtable = JSONImportHelper.HtValue<ArrayList>(ServerParameters, JSONAddAbstractNumberingListCommandPropery.Levels);
            for (int i = 0; i < listLevelsHashtable.Count; i++)
            {
                Hashtable listLevel = (Hashtable)listLevelsHashtable[i];
                // A level hashtable carrying the InnerId key becomes a full override level with
                // its own formatting, one without it a reference level holding only start-number
                // settings; levels [{id, ...}, {overrideStart, newStart}] give an override at
                // level 0 and a reference at level 1.
                string idString = JSONImportHelper.StringKey(JSONAddAbstractNumberingListCommandPropery.InnerId);
                if (listLevel[idString] != null)
                {
                    OverrideListLevel level = new OverrideListLevel(DocumentModel);
                    Hashtable paragraphPropertiesHashTable = JSONImportHelper.HtValue<Hashtable>(listLevel, JSONAddAbstractNumberingListCommandPropery.ParagraphProperties);
                    Hashtable listLevelPropertiesHashTable = JSONImportHelper.HtValue<Hashtable>(listLevel, JSONAddAbstractNumberingListCommandPropery.ListLevelProperties);
                    Hashtable characterPropertiesHashtable = JSONImportHelper.HtValue<Hashtable>(listLevel, JSONAddAbstractNumberingListCommandPropery.CharacterProperties);
                    CharacterFormattingExporter.ApplyHashtableToCharacterProperties(level.CharacterProperties, characterPropertiesHashtable, WorkSession.FontInfoCache, DocumentModel);
                    ListLevelPropertiesExporter.FromHashtable(listLevelPropertiesHashTable, level.ListLevelProperties);
                    ParagraphFormattingExporter.ApplyHashtableToParagraphProperties(level.ParagraphProperties, paragraphPropertiesHashTable);
                    numberingList.SetLevel(i, level);
                }
                else
                {
                    NumberingListReferenceLevel level = new NumberingListReferenceLevel(numberingList, i);
                    // The reference level is built from this list and level index i, so it can
                    // only be created after numberingList exists.
                    level.SetOverrideStart(JSONImportHelper.HtBool(listLevel, JSONAddAbstractNumberingListCommandPropery.OverrideStart));
                    level.NewStart = JSONImportHelper.HtValue<int>(listLevel, JSONAddAbstractNumberingListCommandPropery.NewStart);
                    numberingList.SetLevel(i, level);
                }
            }
            DocumentModel.NumberingLists.Add(numberingList);
        }
    }

    public class ApplyCharacterStyleCommand : WebRichEditStateBasedCommand<IntervalCommandState>
    {
        public ApplyCharacterStyleCommand(CommandManager commandManager, Hashtable parameters)
            : base(commandManager, parameters)
        {
        }
        public override CommandType Type
        {
            get { return CommandType.ApplyCharacterStyle; }
        }
        protected override bool IsEnabled()
        {
            return true;
        }
        protected override void PerformModifyModelCore(IntervalCommandState stateObject)
        {
            // A zero or negative length leaves the model unchanged, so a collapsed selection
            // applies no character style.
            if (stateObject.Length > 0)
            {
                int index;
                int paragraphIndex;
                string styleName = (string)stateObject.Value;
                // The name is looked up among the document's own character styles first; a
                // negative index means it is absent and the preset styles are searched next.
                index = DocumentModel.CharacterStyles.GetStyleIndexByName(styleName);
                if (index < 0)
                {
                    CharacterStyle style = RichEditPresetStylesHelper.PresetCharacterStyles.FirstOrDefault((s) => s.StyleName == styleName);
                    if (style != null)
                    {
                        // Copy adds the preset style to this document and returns its index there,
                        // which replaces the negative lookup result.
                        index = style.Copy(DocumentModel);
                        if (style.HasLinkedStyle)
                        {
                            // A linked preset also brings its paragraph style into the model, and
                            // the two copies are linked so both forms of the style stay paired in
                            // this document.
                            paragraphIndex = style.LinkedStyle.Copy(DocumentModel);
                            DocumentModel.StyleLinkManager.CreateLink(DocumentModel.ParagraphStyles[paragraphIndex], DocumentModel.CharacterStyles[index]);
                        }
                    }
                }
                PieceTable.ApplyCharacterStyle(stateObject.Position, stateObject.Length, index, false);
            }
        }
        protected override bool IsValidOperation()
        {
            return Manager.Client.DocumentCapabilitiesOptions.CharacterStyleAllowed;
        }

        protected override bool CanModifyModel(IntervalCommandState stateObject)
        {
            // The style is applied only when the piece table reports the whole range as editable.
            return PieceTable.CanEditRange(stateObject.Position, stateObject.Length);
        }
    }

    public class ApplyNumberingListCommand : WebRichEditStateBasedCommand<IntervalCommandState>
    {
        public ApplyNumberingListCommand(CommandManager commandManager, Hashtable parameters)
            : base(commandManager, parameters)
        {
        }
        public override CommandType Type
        {
            get { return CommandType.ApplyNumberingList; }
        }
        protected override bool IsEnabled()
        {
            return true;
        }
        protected override void PerformModifyModelCore(IntervalCommandState stateObject)
        {
            // The state value is a two-item array: item 0 is the numbering list index and item 1
            // the level index, both converted with Convert.ToInt32 rather than cast.
            ArrayList numbersList = (ArrayList)stateObject.Value;
            NumberingListIndex numberingListIndex = new NumberingListIndex(Convert.ToInt32(numbersList[0]));
            int ListLevelIndex = Convert.ToInt32(numbersList[1]);
            ParagraphIndex paragraphIndex = PieceTable.FindParagraphIndex(stateObject.Position);
            // Paragraphs are walked from the one holding Position until one ends at or past
            // Position + Length. Position 10, Length 5 gives 15; a paragraph at 0 of length 12
            // ends at 12, so the loop goes on, and the next at 12 of length 8 ends at 20 and is
            // the last changed. With Length 0 only the paragraph at Position is processed.
            DocumentLogPosition epiPos = stateObject.Position + stateObject.Length;
            while (true)
            {
                Paragraph par = PieceTable.Paragraphs[paragraphIndex];
                // Existing numbering is removed first, so a paragraph moved to another list never
                // keeps its old one.
                if (par.IsInList())
                {
                    PieceTable.RemoveNumberingFromParagraph(par);
                }
                // The two sentinel indexes mean no list; the paragraphs are then left with their
                // numbering removed, so the same command also clears numbering.
                if (numberingListIndex != NumberingListIndex.ListIndexNotSetted && numberingListIndex != NumberingListIndex.NoNumberingList)
                {
                    PieceTable.AddNumberingListToParagraph(par, numberingListIndex, ListLevelIndex);
                }
                if ((par.LogPosition + par.Length) >= epiPos)
                    break;
                paragraphIndex++;
            }
        }
        protected override bool IsValidOperation()
        {
            return (Manager.Client.DocumentCapabilitiesOptions.Numbering.BulletedAllowed
                || Manager.Client.DocumentCapabilitiesOptions.Numbering.MultiLevelAllowed
                || Manager.Client.DocumentCapabilitiesOptions.Numbering.SimpleAllowed);
        }
        protected override bool CanModifyModel(IntervalCommandState stateObject)
        {
            return PieceTable.CanEditRange(stateObject.Position, stateObject.Length);
        }
    }
}
