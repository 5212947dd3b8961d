// Stand-in for Microsoft Word's COM interop (Microsoft.Office.Interop.Word), the members SulWordApplication uses.
// Word is a host program, so a document here is the text of its file (a ".doc" template is a plain text file).
// - Paragraphs: a line of the file is a paragraph (Word's "\r" inside the document).
// - Bookmarks: a marker [[NAME]] in the text (e.g. [[TRANSACTIONS]]). Select() takes the marker out and puts the
//   insertion point where it was; markers never selected are left out when the text is written back.
// - Tables: a line is a table row and a tab ends a cell. MoveRight by cell goes past the row's next tab, or starts a
//   new cell (writes a tab) past its last one; InsertRowsBelow adds rows below with as many tabs as the current one,
//   and MoveRight then goes to the first cell of the new row.
// - Find.Execute reads the whole text (as with Wrap wdFindContinue): MatchCase, MatchWholeWord (for a text of word
//   characters only, as Word) and Replace (0 none, 1 one, 2 all).
// - Showing the application (Visible = true) or Quit writes each open document's text back to its file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Word
{
    public enum WdViewType { wdPrintView = 3 }

    public enum WdUnits { wdCell = 12, wdStory = 6 }

    public enum WdMovementType { wdMove = 0 }

    public delegate void ApplicationEvents4_QuitEventHandler();

    public class ApplicationClass
    {
        public ApplicationClass()
        {
            Documents = new Documents(this);
            ActiveWindow = new Window();
        }

        public event ApplicationEvents4_QuitEventHandler ApplicationEvents4_Event_Quit;

        /// <summary>
        /// Always "11.0" here, while Word gives the version of the copy installed.
        /// </summary>
        public string Version { get { return "11.0"; } }
        public Documents Documents { get; private set; }
        public Window ActiveWindow { get; private set; }
        public Document ActiveDocument { get; internal set; }
        public Selection Selection { get { return ActiveDocument.Selection; } }

        public bool Visible
        {
            // There is no getter, and false does nothing; Word reads the value back and hides its
            // window.
            set { if (value) Documents.SaveAll(); }
        }

        /// <summary>
        /// All three arguments are ignored and each open writable document is saved. Word saves
        /// only as SaveChanges says, so wdDoNotSaveChanges leaves the files unchanged there but not
        /// here.
        /// </summary>
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            Documents.SaveAll();
            if (ApplicationEvents4_Event_Quit != null) ApplicationEvents4_Event_Quit();
        }
    }

    public class Window
    {
        public View View { get; } = new View();
    }

    public class View
    {
        public WdViewType Type { get; set; }
    }

    public class Documents
    {
        private readonly ApplicationClass mApp;
        private readonly List<Document> mOpen = new List<Document>();

        internal Documents(ApplicationClass pApp)
        {
            mApp = pApp;
        }

        private Document open(object pFileName, object pReadOnly)
        {
            Document doc = new Document((string)pFileName, pReadOnly is bool && (bool)pReadOnly);
            mOpen.Add(doc);
            mApp.ActiveDocument = doc;
            return doc;
        }

        internal void SaveAll()
        {
            foreach (Document doc in mOpen) doc.Save();
        }

        /// <summary>
        /// Only FileName and ReadOnly are used here. Passwords, Format, Encoding, Visible and the
        /// other arguments are ignored, though Word honours them.
        /// </summary>
        public Document Open2000(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible)
        {
            return open(FileName, ReadOnly);
        }

        public Document Open2002(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible, ref object OpenAndRepair,
            ref object DocumentDirection, ref object NoEncodingDialog)
        {
            return open(FileName, ReadOnly);
        }

        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible, ref object OpenAndRepair,
            ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            return open(FileName, ReadOnly);
        }

        public Document OpenOld(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format)
        {
            return open(FileName, ReadOnly);
        }
    }

    public class Document
    {
        internal static readonly Regex Marker = new Regex(@"\[\[([A-Za-z][A-Za-z0-9_]*)\]\]");
        private readonly string mFileName;
        internal readonly StringBuilder Text;

        internal Document(string pFileName, bool pReadOnly)
        {
            mFileName = pFileName;
            ReadOnly = pReadOnly || new FileInfo(pFileName).IsReadOnly;
            Text = new StringBuilder(File.ReadAllText(pFileName).Replace("\r\n", "\r").Replace("\n", "\r"));
            Selection = new Selection(this);
        }

        public bool ReadOnly { get; private set; }
        public Bookmarks Bookmarks { get { return new Bookmarks(this); } }
        internal Selection Selection { get; private set; }

        internal void Save()
        {
            if (ReadOnly) return;
            File.WriteAllText(mFileName, Marker.Replace(Text.ToString(), "").Replace("\r", Environment.NewLine));
        }
    }

    /// <summary>The document's bookmarks as they are when the enumeration starts.</summary>
    public class Bookmarks : IEnumerable
    {
        private readonly Document mDoc;

        internal Bookmarks(Document pDoc)
        {
            mDoc = pDoc;
        }

        public IEnumerator GetEnumerator()
        {
            List<Bookmark> marks = new List<Bookmark>();
            foreach (Match m in Document.Marker.Matches(mDoc.Text.ToString()))
                marks.Add(new Bookmark(mDoc, m.Groups[1].Value));
            return marks.GetEnumerator();
        }
    }

    public class Bookmark
    {
        private readonly Document mDoc;

        internal Bookmark(Document pDoc, string pName)
        {
            mDoc = pDoc;
            Name = pName;
        }

        public string Name { get; private set; }

        public void Select()
        {
            string marker = "[[" + Name + "]]";
            int pos = mDoc.Text.ToString().IndexOf(marker, StringComparison.Ordinal);
            if (pos < 0) return;
            mDoc.Text.Remove(pos, marker.Length);
            mDoc.Selection.MoveTo(pos);
        }
    }

    /// <summary>An insertion point in the document.</summary>
    public class Selection
    {
        private readonly Document mDoc;
        private int mPos;
        private bool mRowSelected;

        internal Selection(Document pDoc)
        {
            mDoc = pDoc;
            Find = new Find(pDoc);
        }

        public Find Find { get; private set; }

        internal void MoveTo(int pPos)
        {
            mPos = pPos;
            mRowSelected = false;
        }

        private int lineEnd()
        {
            string text = mDoc.Text.ToString();
            int end = text.IndexOf('\r', mPos);
            return end < 0 ? text.Length : end;
        }

        public void InsertAfter(string Text)
        {
            mDoc.Text.Insert(mPos, Text);
            MoveTo(mPos + Text.Length);
        }

        /// <summary>
        /// Unit and Extend are ignored and the point always goes to the start of the document,
        /// which Word does only for wdStory.
        /// </summary>
        public void HomeKey(ref object Unit, ref object Extend)
        {
            MoveTo(0);
        }

        /// <summary>
        /// Unit is ignored, so every step follows the cell rules, and the return value is always
        /// the number of steps taken. Word returns how many units it actually moved.
        /// </summary>
        public int MoveRight(ref object Unit, ref object Count, ref object Extend)
        {
            int count = Count is int ? (int)Count : 1;
            for (int i = 0; i < count; i++)
            {
                if (mRowSelected)
                {
                    mRowSelected = false;
                    continue;
                }
                int end = lineEnd();
                int tab = mDoc.Text.ToString(mPos, end - mPos).IndexOf('\t');
                if (tab < 0)
                    InsertAfter("\t");
                else
                    MoveTo(mPos + tab + 1);
            }
            return count;
        }

        public void InsertRowsBelow(ref object NumRows)
        {
            string text = mDoc.Text.ToString();
            int start = mPos == 0 ? 0 : text.LastIndexOf('\r', mPos - 1) + 1;
            int end = lineEnd();
            string row = "\r" + new string('\t', text.Substring(start, end - start).Split('\t').Length - 1);
            int rows = NumRows is int ? (int)NumRows : 1;
            for (int i = 0; i < rows; i++)
                mDoc.Text.Insert(end, row);
            MoveTo(end + 1);
            mRowSelected = true;
        }
    }

    public class Find
    {
        private readonly Document mDoc;

        internal Find(Document pDoc)
        {
            mDoc = pDoc;
        }

        private static bool flag(object pValue)
        {
            return pValue is bool && (bool)pValue;
        }

        /// <summary>
        /// MatchWildcards, MatchSoundsLike, MatchAllWordForms, Forward and Format are ignored, so
        /// FindText is always literal. The insertion point also stays put here, whereas Word
        /// selects the text it finds.
        /// </summary>
        public bool Execute(ref object FindText, ref object MatchCase, ref object MatchWholeWord, ref object MatchWildcards,
            ref object MatchSoundsLike, ref object MatchAllWordForms, ref object Forward, ref object Wrap, ref object Format,
            ref object ReplaceWith, ref object Replace, ref object MatchKashida, ref object MatchDiacritics,
            ref object MatchAlefHamza, ref object MatchControl)
        {
            string find = (string)FindText;
            if (string.IsNullOrEmpty(find)) return false;
            string pattern = Regex.Escape(find);
            if (flag(MatchWholeWord) && Regex.IsMatch(find, @"^\w+$")) pattern = @"(?<!\w)" + pattern + @"(?!\w)";
            Regex regex = new Regex(pattern, flag(MatchCase) ? RegexOptions.None : RegexOptions.IgnoreCase);
            string text = mDoc.Text.ToString();
            if (!regex.IsMatch(text)) return false;
            int replace = Replace is int ? (int)Replace : 0;
            if (replace > 0)
            {
                string with = ReplaceWith == null || ReplaceWith is System.Reflection.Missing ? "" : ReplaceWith.ToString();
                text = regex.Replace(text, m => with, replace == 2 ? -1 : 1);
                mDoc.Text.Clear().Append(text);
            }
            return true;
        }
    }
}
