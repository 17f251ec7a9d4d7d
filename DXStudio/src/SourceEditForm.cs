/*
 * Runs a multi-document code editor form in which each MDI child is a SourceEditWindowForm holding
 * a rich text box, and menu commands, timers and the autocomplete popup all act on whichever child
 * is active, reached through ActiveSEW and textSource. Calls to ChangedSource pass the label
 * Typing to the active window and restart two timers: timerUpdate refreshes menus and re-sends the
 * text for highlighting, and timerValidate runs GoValidate. The shared systemchanging flag is
 * raised around the form's own edits so that these reactions do not fire for them. Autocomplete
 * splits the script into tokens with a pattern read from res/jsregex.dat and resolves member
 * chains against a Reference table reached over ODBC. SourceEdit_Load must run before most
 * members, since it creates the popup and opens that connection, and closing only hides the form
 * so the same instance is shown again later.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using System.Drawing;
using DXStudio.Instruments.CodePad;
using System.IO;
using System.Data.Odbc;
using System.Xml.XPath;

namespace DXStudio
{
    public partial class SourceEditForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Caret index at which the popup was last opened; UpdateStatusBar hides the popup once the
        /// caret moves before this index, or once a dot appears after it.
        /// </summary>
        public int insertpoint;
        /// <summary>
        /// Set true only for the length of GoValidate's UpdateMenus and SetSource calls; while it
        /// is false and the active source is not JavaScript, UpdateMenus clears the error button.
        /// </summary>
        public bool ValidationEnabled;
        public int fontsize = 10;
        public string fontfamily = "Courier New";
        /// <summary>
        /// True only while RemoveAllWindows is closing the child windows, and reset to false once
        /// every one has been closed.
        /// </summary>
        public bool parentclosing;
        /// <summary>
        /// The single open find or replace dialog; Find and Replace close the previous one before
        /// creating a new one.
        /// </summary>
        public FindReplaceForm editfind;
        /// <summary>
        /// Raised around programmatic changes to the text box or menus so that ChangedSource and
        /// the scroll handlers ignore them; each setter must lower it again, or later typing would
        /// no longer be recorded.
        /// </summary>
        public bool systemchanging;
        /// <summary>
        /// Dock layout captured in SourceEdit_Load right after designer setup; ResetLayout
        /// reapplies it.
        /// </summary>
        string defaultlayout = string.Empty;
        /// <summary>
        /// Persisted under the registry value LineNumbers as 1 or 0 by ToggleLineNumbers and read
        /// back in SourceEdit_Load.
        /// </summary>
        bool linenumbers;
        bool syntaxhighlighting = true;
        /// <summary>
        /// Connection used by every autocomplete query; opened in SourceEdit_Load and replaced by
        /// EnsureDB whenever it is found not open.
        /// </summary>
        OdbcConnection refdb;
        /// <summary>
        /// Cached tokenizer pattern; an empty value means it has not been loaded yet, so JSRegEx
        /// retries the file read on each call until it succeeds.
        /// </summary>
        string _jsregex = string.Empty;
        string findallstartscript = string.Empty;

        /// <summary>
        /// The setter only changes the field and the menu check mark, with systemchanging raised
        /// while it does; the registry value is written separately by
        /// checkSyntaxHighlighting_Click, and timerUpdate_Tick re-sends source only while this is
        /// true.
        /// </summary>
        public bool SyntaxHighlighting
        {
            get { return syntaxhighlighting; }
            set
            {
                systemchanging = true;

                syntaxhighlighting = value;
                checkSyntaxHighlighting.Checked = syntaxhighlighting;

                systemchanging = false;
            }
        }
        /// <summary>
        /// Autocomplete popup created and owned in SourceEdit_Load; PopupContext, GoValidate and
        /// timerUpdate_Tick read its Visible without a null check, so they rely on Load having run.
        /// </summary>
        private SourceEditPopupForm sep;
        /// <summary>
        /// Character offset reached so far while printing; BeginPrint resets it to 0 and each
        /// PrintPage call advances it.
        /// </summary>
        int checkPrint;

        /// <summary>
        /// Given this form and a registry path in the constructor, before InitializeComponent runs.
        /// </summary>
        DXStudio.Gadgets.PersistWindowState m_windowState;

        static readonly char[] CodeSeparators = new char[] { ' ', '\t', ';', '\r', '\n', '{', '}', '(', ')', '+', '-', '/', '*', '=', ',' };

        /// <summary>
        /// Type identifiers compared in GetCollectionStrings and UpdatePointers with the id that
        /// GetValidItems derives from the PropertyType or MethodReturnType columns of the Reference
        /// table.
        /// </summary>
        static Guid gScene = new Guid("867871b4-6c45-4485-8e28-4d0b27e3bac9");
        static Guid gObject = new Guid("70ef0ecb-b70d-49a7-8b00-409017ecdeb9");
        static Guid gSound = new Guid("cdb70c23-f4f2-4f94-aee8-abc463604353");
        static Guid gMesh = new Guid("69f57672-299f-4bb8-b437-ab7c800e4c07");
        static Guid gBitmap = new Guid("6ab62b7f-507b-4c98-ae23-19df06bc1b63");
        static Guid gMaterial = new Guid("07479769-57c7-4600-9a40-962b5b0606b2");
        static Guid gBackground = new Guid("dc7e057f-ef0b-4cba-9ca3-90b688140f32");
        static Guid gScript = new Guid("9a17943e-6431-4a1e-a168-c76cd9f8d682");
        static Guid gControl = new Guid("31648d53-3404-4433-8e16-62dbc73c32ae");
        static Guid gModule = new Guid("4a1f443e-5a0f-44ea-aabc-e69374a1b5e4");
        
        static Guid gLayer = new Guid("d30dc42e-62ca-40cd-b850-75235845e5c3");
        static Guid gEffect = new Guid("63c50f0f-af61-4b86-b36b-ade468bab326");

        /// <summary>
        /// Identifiers of collection property rows; GetValidItems stores the Reference row Id of
        /// the collection property it last crossed, and GetCollectionStrings compares that value
        /// with these.
        /// </summary>
        static Guid gCPropSystemScript = new Guid("b6c271ed-f44c-4f45-be2c-fe3a7a894873");
        static Guid gCPropSceneScript = new Guid("661e36a4-efb9-4bf9-95f8-84f0be6df6c7");
        static Guid gCPropObjectScript = new Guid("9cef129a-460b-45fc-b0df-f8ef58b622c8");
        static Guid gCPropKeys = new Guid("2d6bbc81-68b8-4d3e-8987-15fbaedf5b3c");
        static Guid gData = new Guid("f2bee64c-94a9-4681-b727-d9d682ea75e5");
        static Guid gDataSource = new Guid("3950e26b-db0d-4672-8046-b47632d849f2");
        static Guid gCPropSceneEffects = new Guid("870fec9a-a699-4e21-afcc-4033e4e31f6b");
        static Guid gCPropObjectEffects = new Guid("97b84591-947b-45b9-ba9b-86ac007542fd");
        static Guid gCPropTextures = new Guid("56d27bfb-6533-498c-845a-28d650d9429e");
        static Guid gCPropObjectSubgroups = new Guid("be571ec7-dddb-4592-aa72-05b08e6cc533");
        static Guid gCPropMaterialFX = new Guid("dbb93844-cc0d-49a0-9838-379da34972f2");

        /// <summary>
        /// GetValidItems pushes one Scope for each "{" token and pops one for each "}", starting
        /// from a single outer scope.
        /// </summary>
        public class Scope
        {
            public List<TypeInfo> typeinfos;
        }

        public class TypeInfo
        {
            public string id;
            public string type;
        }

        public DirectorForm director { get { return DXStudioRootForm.Instance.director; } }
        /// <summary>
        /// Resolves the world from the active window's source path, so it throws a
        /// NullReferenceException when no child window is active.
        /// </summary>
        public WorldBase World { get { return Script.GetWorld(this.ActiveSEW.fullsrc); } }

        /// <summary>
        /// These read the enabled state that UpdateMenus keeps in step with the active window's
        /// undo buffer, selection and clipboard.
        /// </summary>
        public bool IsUndoEnabled { get { return Undo.Enabled; } }
        public bool IsRedoEnabled { get { return Redo.Enabled; } }
        public bool IsMenuCutEnabled { get { return MenuCut.Enabled; } }
        public bool IsMenuCopyEnabled { get { return MenuCopy.Enabled; } }
        public bool IsMenuPasteEnabled { get { return MenuPaste.Enabled; } }
        /// <summary>
        /// Casts the active MDI child and is null when none is active; the cast assumes every child
        /// is a SourceEditWindowForm.
        /// </summary>
        public SourceEditWindowForm ActiveSEW { get { return (SourceEditWindowForm)ActiveMdiChild; } }

        /// <summary>
        /// The token RESFOLDER is replaced in SourceEdit_Load by the install's res folder, so this
        /// string only holds a usable path after Load has run.
        /// </summary>
        private string refdbconn = "Driver=SQLite3;Database=" + Path.Combine("RESFOLDER", "reference.mdb");

        public SourceEditForm()
        {
            m_windowState = new DXStudio.Gadgets.PersistWindowState();
            m_windowState.Parent = this;
            m_windowState.RegistryPath = @"Software\Zenrerix\DX Studio\Editor\SourceEdit";
            InitializeComponent();
        }

        /// <summary>
        /// Repeats the two linking steps that SourceEdit_Load performs, so the script browser and
        /// tools control can be refreshed from outside the form.
        /// </summary>
        public void Link()
        {
            scriptBrowser1.RefreshScripts();
            set.Link(this);
        }

        /// <summary>
        /// Reads res/jsregex.dat under the install path on first use; if the read fails it shows a
        /// message and returns the still-empty cache, so the next call tries the file again.
        /// </summary>
        public string JSRegEx
        {
            get
            {
                if (_jsregex.Length == 0)
                {
                    string jspath = Path.Combine(Path.Combine(DXStudioRootForm.Instance.installpath, "res"), "jsregex.dat");
                    try
                    {
                        StreamReader sr = File.OpenText(jspath);
                        _jsregex = sr.ReadToEnd();
                        sr.Close();
                    }
                    catch
                    {
                        Utils.ShowMessageBox("Please make sure this file exists and has not been deleted: " + jspath);
                    }
                }
                return _jsregex;
            }
        }

        /// <summary>
        /// Only XML windows are refreshed; windows of every other source type keep their current
        /// text.
        /// </summary>
        public void ChangedAll()
        {
            foreach (SourceEditWindowForm sew in MdiChildren)
                if (sew.sourcetype == SourceType.XML)
                    sew.RefreshText();
        }

        /// <summary>
        /// Collects the children into a list first and then closes each one, with parentclosing
        /// true for the whole loop.
        /// </summary>
        public void RemoveAllWindows()
        {
            List<SourceEditWindowForm> adds = new List<SourceEditWindowForm>();
            parentclosing = true;
            foreach (SourceEditWindowForm sew in MdiChildren)
                adds.Add(sew);
            foreach (SourceEditWindowForm sew in adds)
                sew.Close();
            parentclosing = false;
        }

        /// <summary>
        /// Commits each window whose Changed flag is set without validating it first, unlike
        /// CommitAll, which skips any window that fails ValidateCode.
        /// </summary>
        public void SaveAllWindows()
        {
            foreach (SourceEditWindowForm sew in MdiChildren)
                if (sew.Changed)
                    sew.Commit();
        }

        /// <summary>
        /// ORs the Changed flag of every child, so the result is false when no window is open.
        /// </summary>
        public bool HasChanged
        {
            get
            {
                bool hc = false;
                foreach (SourceEditWindowForm sew in MdiChildren)
                    hc |= sew.Changed;
                return hc;
            }
        }

        /// <summary>
        /// Closes each window whose source resolves to the given scene's world; it returns true in
        /// every case.
        /// </summary>
        public bool TryCloseScene(SceneEditBaseForm thisscene)
        {
            foreach (SourceEditWindowForm sew in MdiChildren)
                if (Script.GetWorld(sew.fullsrc) == thisscene.SceneWorld)
                    sew.Close();
            return true;
        }

        public void RefreshScriptBrowser()
        {
            if (scriptBrowser1 != null)
                scriptBrowser1.RefreshScripts();
        }

        /// <summary>
        /// Start and Stop leave the interval as set; TriggerRefresh is the member that restarts a
        /// countdown from zero.
        /// </summary>
        public void StartUpdateTimer()
        {
            timerUpdate.Start();
        }

        public void StopUpdateTimer()
        {
            timerUpdate.Stop();
        }

        public void StartValidateTimer()
        {
            timerValidate.Start();
        }

        public void StopValidateTimer()
        {
            timerValidate.Stop();
        }

        /// <summary>
        /// Only the first error's text is shown, and buttonItemError_Click later parses "at line"
        /// and "position" out of that text; an empty list hides the button. The parent bar is
        /// refreshed so the status bar lays out the change.
        /// </summary>
        public void SetValidationErrors(List<ScriptError> errors)
        {
            if (errors.Count > 0)
            {
                buttonItemError.Text = errors[0].ToString();
                buttonItemError.Visible = true;
            }
            else
                buttonItemError.Visible = false;

            buttonItemError.Parent.Refresh();
        }

        public void HidePopup()
        {
            if (sep != null && sep.Visible)
                sep.Hide();
        }

        /// <summary>
        /// Builds a source path from the world path and "?name=value" segments, with the key time
        /// formatted by XmlRW.MakeDecimal, and opens or brings forward the matching window.
        /// </summary>
        public void LinkSeqKeyframe(WorldBase w, string thisid, string thiskeysequenceid, float thiskeytime)
        {
            AddWindow(w.FullSrc + "?object=" + thisid + "?sequence=" + thiskeysequenceid + "?time=" + XmlRW.MakeDecimal(thiskeytime));
        }

        public void LinkAnimKeyframe(WorldBase w, string thisdefid, string thisanimid, float thiskeytime)
        {
            AddWindow(w.FullSrc + "?objectdef=" + thisdefid + "?animation=" + thisanimid + "?time=" + XmlRW.MakeDecimal(thiskeytime));
        }

        /// <summary>
        /// The "?xml" suffix selects the scene's XML rather than its script.
        /// </summary>
        public void LinkSceneXML(WorldBase w)
        {
            AddWindow(w.FullSrc + "?xml");
        }

        /// <summary>
        /// Checks the active window's current text box text rather than its committed source. No
        /// window or a plain-text type counts as valid. XML errors are shown in a message box,
        /// while JavaScript is run through Script.Validate with the window's object id and the user
        /// is pointed to the error window.
        /// </summary>
        public bool ValidateCode()
        {
            if (ActiveSEW == null)
                return true;

            if (ActiveSEW.sourcetype == SourceType.XML)
            {
                string message;
                if (XmlRW.ValidXML(textSource.Text, out message))
                    return true;

                Utils.ShowMessageBox(message, "XML Invalid", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (ActiveSEW.sourcetype == SourceType.JavaScript)
            {
                string msg;
                Script script = new Script(ActiveSEW, textSource.Text);
                script.objectid = Script.GetObjectId(ActiveSEW.fullsrc);
                if (script.Validate(out msg))
                    return true;

                Utils.ShowMessageBox("Please see error window for more information.", "Script Has Errors", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        public int CursorPos { get { return textSource == null ? 0 : textSource.SelectionStart; } }

        /// <summary>
        /// charstart and charcount are character offsets into the text box text; the window for
        /// fullsrc is opened or brought forward first if it is not already the active one.
        /// </summary>
        public bool ShowSelection(string fullsrc, int charstart, int charcount)
        {
            if (ActiveSEW == null || ActiveSEW.fullsrc != fullsrc)
                if (AddWindow(fullsrc) == null)
                    return false;

            // check again for active source...
            if (textSource == null)
                return false;

            textSource.SelectionStart = charstart;
            textSource.SelectionLength = charcount;
            return true;
        }

        /// <summary>
        /// Splices newtext over the given range and records it under the label Replace. For
        /// example, text "abcdef" with charstart 2, charcount 3 and newtext "X" becomes "ab" + "X"
        /// + "f", giving "abXf". A range past the end of the text makes Substring throw.
        /// </summary>
        public bool ReplaceText(string fullsrc, int charstart, int charcount, string newtext)
        {
            if (ActiveSEW == null || ActiveSEW.fullsrc != fullsrc)
                if (AddWindow(fullsrc) == null)
                    return false;

            // check again for active source...
            if (textSource == null)
                return false;

            string newsource = textSource.Text.Substring(0, charstart) + newtext + textSource.Text.Substring(charstart + charcount);
            ActiveSEW.SetSource(newsource);
            ActiveSEW.ChangedDoc("Replace");
            return true;
        }

        public void LinkDocumentScript()
        {
            AddWindow(DXStudioRootForm.Instance.rooteditorinfo.FullSrc);
        }

        public void LinkSceneScript(WorldBase w)
        {
            AddWindow(w.FullSrc);
        }

        public void LinkSceneFX(string fullsrc)
        {
            AddWindow(fullsrc);
        }

        public void LinkJS(string fullsrc)
        {
            AddWindow(fullsrc);
        }

        public void LinkDirectorXML()
        {
            AddWindow("#?xml");
        }

        /// <summary>
        /// Replaces only a match that starts exactly at the caret, so the find dialog must have
        /// selected the match first; matching is made case-insensitive by lowering both strings.
        /// matchword and searchup are not consulted, and Found is returned whenever a window is
        /// active. For example, with text "Foo bar", caret 0, find "foo" and matchcase false, the
        /// index is 0, so "Foo" is replaced.
        /// </summary>
        public FindResult Replace(string find, string replace, bool matchcase, bool matchword, bool searchup)
        {
            if (ActiveSEW == null)
                return FindResult.NotFound;

            string source = textSource.Text;
            if (!matchcase)
            {
                source = source.ToLower();
                find = find.ToLower();
            }

            int start = textSource.SelectionStart;

            int index = 0;

            index = source.IndexOf(find, start);
            if (index == start)
            {
                string newsource = textSource.Text.Substring(0, index) + replace + textSource.Text.Substring(index + find.Length);
                ActiveSEW.SetSource(newsource);
                SelectionSet(index, replace.Length);
                ActiveSEW.ChangedDoc("Replace");
            }

            return FindResult.Found;
        }

        /// <summary>
        /// Stop followed by Start restarts each countdown, so repeated calls while typing push the
        /// ticks back to 250 ms and 3000 ms after the last call.
        /// </summary>
        public void TriggerRefresh()
        {
            timerUpdate.Enabled = true;
            timerUpdate.Stop();
            timerUpdate.Start();

            timerValidate.Enabled = true;
            timerValidate.Stop();
            timerValidate.Start();
        }

        /// <summary>
        /// Ignored while systemchanging is raised; otherwise it records the change, lets the popup
        /// react without forcing it, and restarts both timers.
        /// </summary>
        public void ChangedSource()
        {
            if (!systemchanging && ActiveSEW != null)
            {
                ActiveSEW.ChangedDoc("Typing");
                PopupContext(false);
                TriggerRefresh();
            }
        }

        /// <summary>
        /// The flag stops the text box's own change events from being recorded as typing, and the
        /// change is then recorded once under the label Cut; Copy and Paste follow the same
        /// pattern.
        /// </summary>
        public void Cut()
        {
            if (ActiveSEW == null) return;

            systemchanging = true;
            textSource.Cut();
            systemchanging = false;

            ActiveSEW.ChangedDoc("Cut");
        }

        public void Copy()
        {
            if (ActiveSEW == null) return;

            systemchanging = true;
            textSource.Copy();
            systemchanging = false;

            ActiveSEW.ChangedDoc("Copy");
        }

        public void Paste()
        {
            if (ActiveSEW == null) return;

            systemchanging = true;
            textSource.Paste();
            systemchanging = false;

            ActiveSEW.ChangedDoc("Paste");
        }

        /// <summary>
        /// Sets the undo and redo captions from the active window's buffer, enables cut and copy
        /// only while a selection exists, and enables paste only when the clipboard holds Unicode
        /// text. Clipboard.GetDataObject can throw when the clipboard is busy, and in that case
        /// paste is simply disabled.
        /// </summary>
        public void UpdateMenus()
        {
            if (ActiveSEW == null) return;

            if (ActiveSEW.UndoBuffer.UndoAvailable)
            {
                Undo.Text = "Undo " + ActiveSEW.UndoBuffer.UndoText;
                Undo.Enabled = true;
            }
            else
            {
                Undo.Text = "Undo";
                Undo.Enabled = false;
            }

            if (ActiveSEW.UndoBuffer.RedoAvailable)
            {
                Redo.Text = "Redo " + ActiveSEW.UndoBuffer.RedoText;
                Redo.Enabled = true;
            }
            else
            {
                Redo.Text = "Redo";
                Redo.Enabled = false;
            }

            if (textSource.SelectionLength == 0)
            {
                MenuCut.Enabled = false;
                MenuCopy.Enabled = false;
            }
            else
            {
                MenuCut.Enabled = true;
                MenuCopy.Enabled = true;
            }

            IDataObject idataObject = null;

            try
            {
                idataObject = Clipboard.GetDataObject();
            }
            catch
            {
            }

            if (idataObject != null && idataObject.GetDataPresent(DataFormats.UnicodeText))
                MenuPaste.Enabled = true;
            else
                MenuPaste.Enabled = false;

            // Outside a GoValidate pass, non-JavaScript sources have their error indicator cleared
            // here.
            if (!ValidationEnabled && ActiveSEW.sourcetype != SourceType.JavaScript)
                SetValidationErrors(new List<ScriptError>());
            
            UpdateStatusBar();
        }

        /// <summary>
        /// Appends a function with an empty body when its signature is not yet in the text, then
        /// validates and places the caret 4 characters past the end of the signature. A name
        /// without a closing parenthesis gets "()" added, so "onInit" becomes "function onInit()".
        /// For non-JavaScript sources the signature stays empty, IndexOf returns 0, nothing is
        /// appended and the caret goes to index 4.
        /// </summary>
        public void AddEventHandler(string name)
        {
            if (ActiveSEW == null)
                return;

            string signature = string.Empty;

            if (!name.EndsWith(")"))
                name += "()";

            if (ActiveSEW.sourcetype == SourceType.JavaScript)
                signature = "function " + name;

            string function = "\r\n{\r\n\t\r\n}\r\n\r\n";

            if (textSource.Text.IndexOf(signature) < 0)
                textSource.Text += signature + function;
            int index = textSource.Text.IndexOf(signature);

            GoValidate();
            textSource.Focus();

            if (index >= 0)
                ActiveSEW.SetSel(index + signature.Length + 4, 0);
        }

        /// <summary>
        /// Inserts the collection name plus a dot at the caret and forces the popup to list the
        /// collection's members. For example, "objects" at caret 10 leaves the caret at 18. Names
        /// that begin with "[" are ignored. The change is recorded only after systemchanging has
        /// been lowered.
        /// </summary>
        public void AddCollection(string col)
        {
            if (col.StartsWith("["))
                return;

            systemchanging = true;
            int pos = textSource.SelectionStart;
            string txt = textSource.Text;
            string newsrc = txt.Substring(0, pos) + col + "." + txt.Substring(pos);
            ActiveSEW.SetSource(newsrc);
            SelectionSet(pos + col.Length + 1, 0);
            textSource.Focus();
            PopupContext(true);

            systemchanging = false;
            ActiveSEW.ChangedDoc("Insert Collection Text");
            TriggerRefresh();
        }

        public void LinkObjectDefXML(WorldBase w, string id)
        {
            AddWindow(w.FullSrc + "?objectdef=" + id + "?xml");
        }

        /// <summary>
        /// Looks for top-level object elements of this type that already carry a script, and asks
        /// for confirmation if any exist; only a Yes answer proceeds. It then closes the editors of
        /// objects of that type and opens the type's default script.
        /// </summary>
        public void LinkObjectDef(WorldBase w, string id)
        {
            XPathNavigator navig = w.pck.Root.CreateNavigator();
            XPathNodeIterator iter = navig.Select("child::object[attribute::type=\"" + id + "\"]");
            bool existingscript = false;
            while (iter.MoveNext() && !existingscript)
            {
                XmlNode thisnode = ((IHasXmlNode)iter.Current).GetNode();
                if (XmlRW.HasScript(thisnode))
                    existingscript = true;
            }

            bool actiontaken = true;
            if (existingscript)
            {
                string question = "Default script will override any scripts you have on objects of type '" + id + "'. If you continue you will lose those existing scripts. Are you sure?";
                if (Utils.ShowMessageBox(question, "Default Script", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                    actiontaken = false;
            }
            if (actiontaken)
            {
                CloseEditorWindows(id);
                AddWindow(w.FullSrc + "?objectdef=" + id);
            }
        }

        /// <summary>
        /// Objects whose type has a default script are edited through that type via LinkObjectDef,
        /// which may ask for confirmation; all other objects get their own script window.
        /// </summary>
        public void LinkObject(WorldBase w, string id)
        {
            XmlNode objnode = w.FindObjectNode(id);
            string defid = string.Empty;
            XmlRW.GetAttributeString(objnode, "type", ref defid);
            ObjectDefBase objdef = w.FindObjectDefinition(defid);
            if (!(objdef != null && objdef.DefaultScriptExists))
                AddWindow(w.FullSrc + "?object=" + id);
            else
                LinkObjectDef(w, objdef.Id);
        }

        /// <summary>
        /// F1 opens the help page but still falls through to the rest of the handling. While the
        /// popup is visible, navigation keys move its selection and are consumed, while Space,
        /// Return and Tab accept the selection. Space is then passed on so that the space is typed,
        /// whereas the other keys are swallowed by zeroing the message. Escape hides the popup, and
        /// the keys that fail the letter, digit and shift test shown also hide it. Ctrl+Space
        /// forces the popup open.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {

            if (keyData == Keys.F1)
            {
                DXStudioRootForm.Instance.ShowWiki("25c65d08-8e01-4162-8763-b0deb53d3803");
            }
            if (sep != null && sep.Visible)
            {
                if (keyData == Keys.Up) { sep.MoveUp(); return true; }
                if (keyData == Keys.Down) { sep.MoveDown(); return true; }
                if (keyData == Keys.PageUp) { sep.PageUp(); return true; }
                if (keyData == Keys.PageDown) { sep.PageDown(); return true; }
                if ((keyData == Keys.Space) || (keyData == Keys.Return) || (keyData == Keys.Return) || ((keyData == Keys.Tab) && sep.Visible))
                {
                    sep.UseSel();
                    if (keyData != Keys.Space)
                    {
                        msg.Msg = 0;
                        return true;
                    }
                    return base.ProcessCmdKey(ref msg, keyData);
                }
                if (keyData == Keys.Escape) { sep.Hide(); return true; }
                if (!(char.IsLetterOrDigit((char)(int)keyData) || (keyData & Keys.ShiftKey) != 0))
                    sep.Hide();
            }

            if (keyData == (Keys.Space | Keys.Control))
            {
                PopupContext(true);
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Prefills the search text with the current selection, if any, and shows the dialog owned
        /// by the root form; Replace does the same with replace mode on.
        /// </summary>
        private void Find()
        {
            if (textSource != null)
            {
                if (editfind != null) editfind.Close();

                editfind = new FindReplaceForm(this, false);
                if (textSource.SelectionLength > 0)
                    editfind.FindText = textSource.Text.Substring(textSource.SelectionStart, textSource.SelectionLength);
                editfind.Show(DXStudioRootForm.Instance);
            }
        }

        private void Replace()
        {
            if (textSource != null)
            {
                if (editfind != null) editfind.Close();

                editfind = new FindReplaceForm(this, true);
                if (textSource.SelectionLength > 0)
                    editfind.FindText = textSource.Text.Substring(textSource.SelectionStart, textSource.SelectionLength);
                editfind.Show(DXStudioRootForm.Instance);
            }
        }

        /// <summary>
        /// Null when no child is active; many callers use it without a check, so they require an
        /// active window.
        /// </summary>
        private DXStudio.Gadgets.MyRichTextBox textSource
        {
            get
            {
                if (ActiveMdiChild == null)
                    return null;
                return ((SourceEditWindowForm)ActiveMdiChild).TextSource;
            }
        }

        /// <summary>
        /// Shows and restores this form, then builds a new window for fullsrc. When an equivalent
        /// window is already open, ShowWindow brings that one forward and never shows the new one,
        /// yet the new one is still returned. The ChangedBreakpoints call here reaches only windows
        /// that are already children.
        /// </summary>
        private SourceEditWindowForm AddWindow(string fullsrc)
        {
            if (!Visible)
                Show();
            if (WindowState == FormWindowState.Minimized)
                WindowState = FormWindowState.Normal;

            SourceEditWindowForm m = new SourceEditWindowForm();
            m.WindowState = FormWindowState.Maximized;
            m.Link(this, fullsrc);
            m.ShowLineNumbers(linenumbers);
            ChangedBreakpoints();
            ShowWindow(m);
            return m;
        }

        /// <summary>
        /// A child that SameAs reports equal is brought to front and sew is dropped. Otherwise sew
        /// is loaded, attached maximized as a child and shown, after which breakpoint markers, type
        /// menus and validation are updated for it.
        /// </summary>
        private void ShowWindow(SourceEditWindowForm sew)
        {
            foreach (SourceEditWindowForm m in MdiChildren)
            {
                if (m.SameAs(sew))
                {
                    SuspendLayout();
                    m.BringToFront();
                    ResumeLayout();
                    return;
                }
            }

            sew.RefreshText();

            sew.MdiParent = this;
            sew.WindowState = FormWindowState.Maximized;

            sew.Show();

            ChangedBreakpoints();
            ChangeSourceType(sew.sourcetype);
            GoValidate();
        }

        /// <summary>
        /// Only the success message is shown here, since ValidateCode has already reported any
        /// failure itself.
        /// </summary>
        private void DoValidate()
        {
            if (ValidateCode())
                Utils.ShowMessageBox("The script passes validation tests.", "Validation Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Wrapping the selection change in systemchanging keeps it from being treated as typing.
        /// </summary>
        private void SelectionSet(int start, int length)
        {
            systemchanging = true;
            textSource.SelectionStart = start;
            textSource.SelectionLength = length;
            systemchanging = false;
        }

        /// <summary>
        /// Runs only when the popup option is checked, the caret is past index 0 and nothing is
        /// selected. Matching items open the popup at the caret and record insertpoint. With no
        /// items, a visible popup is narrowed to the partial word, or hidden when there is none.
        /// </summary>
        private void PopupContext(bool force)
        {
            if (UseContextSensitivePopup.Checked && textSource.SelectionStart > 0 && textSource.SelectionLength == 0)
            {
                string script = textSource.Text;
                int pos = textSource.SelectionStart;
                string postfix;

                string[] items = GetValidItems(script, pos, force, out postfix);

                bool bItemMatch = false;
                if (items != null && items.Length > 0)
                {
                    insertpoint = pos;

                    ShowEditPopup(items, pos);

                    bItemMatch = true;
                }

                if (sep.Visible && !bItemMatch)
                {
                    if (postfix.Length > 0)
                    {
                        sep.SetCurrentWord(postfix);
                    }
                    else
                        sep.Hide();
                }
            }
        }

        /// <summary>
        /// Places the popup 15 pixels below the caret character's screen position and hands focus
        /// back to the text box so that typing continues there.
        /// </summary>
        private void ShowEditPopup(string[] items, int pos)
        {
            Point p = textSource.PointToScreen(textSource.GetPositionFromCharIndex(pos));
            sep.Location = new Point(p.X, p.Y + 15);
            sep.SetItems(items);
            sep.Show();
            textSource.Focus();
        }

        private string[] FindItemMatch(string[] items, string postfix)
        {
            return Array.FindAll(items, delegate(string match) { return match.ToLower().StartsWith(postfix); });
        }

        private void UpdateStatusBar()
        {
            if (ActiveSEW == null)
                return;

            int index = textSource.SelectionStart + textSource.SelectionLength;
            string str = textSource.Text.Substring(0, index);

            int line = 0;
            if (str.IndexOf('\n') >= 0)
                line = str.Split('\n').Length;
            else
                line = 1;

            lblStatus.Text = "Line " + line.ToString();

            if (sep != null && sep.Visible)
            {
                int col = textSource.SelectionStart;
                if (col < insertpoint)
                {
                    sep.Hide();
                    return;
                }

                if (col > insertpoint && str.LastIndexOf(".") > insertpoint)
                    sep.Hide();
            }
        }

        /// <summary>
        /// Passes the 1-based current line and the last line to the dialog; the caret moves only
        /// when the dialog returns OK.
        /// </summary>
        private void DoGoToLine()
        {
            EditGotoLineForm gl = new EditGotoLineForm();
            gl.gotoline = textSource.GetLineFromCharIndex(textSource.SelectionStart) + 1;
            gl.maxline = textSource.GetLineFromCharIndex(textSource.Text.Length) + 1;
            System.Windows.Forms.DialogResult result = gl.ShowDialog(this);
            // Under Mono no control has the focus once the dialog has closed.
            textSource.Focus();
            if (result != System.Windows.Forms.DialogResult.OK) return;

            GotoLine(gl.gotoline);
        }

        /// <summary>
        /// Moves the caret to the index that the active window reports for the line, leaving the
        /// selection length as it was.
        /// </summary>
        private void GotoLine(int gotoline)
        {
            if (ActiveSEW == null) return;

            int pos = ActiveSEW.GetCharIndexFromLine(gotoline);
            textSource.SelectionStart = pos;
        }

        /// <summary>
        /// Stops the validate timer first so that a pending tick cannot run the check again. It
        /// does nothing when auto-validate is off, the popup is open or no window is active, and it
        /// postpones the check while Shift is held. Otherwise SetSource is called with the current
        /// text while ValidationEnabled is true, and the flag is cleared afterwards.
        /// </summary>
        private void GoValidate()
        {
            timerValidate.Stop();

            if (!AutoValidateScript.Checked || sep.Visible || ActiveSEW == null)
                return;

            if ((ModifierKeys & Keys.Shift) != 0)
            {
                TriggerRefresh();
                return;
            }

            timerUpdate.Stop();
            ValidationEnabled = true;
            UpdateMenus();
            ActiveSEW.SetSource(textSource.Text);
            ValidationEnabled = false;
        }

        /// <summary>
        /// Making the root form this form's owner keeps it above the root form; clearing the owner
        /// releases it.
        /// </summary>
        private void SetTopMost(bool state)
        {
            if (state)
                Owner = DXStudioRootForm.Instance;
            else
                Owner = null;
        }

        /// <summary>
        /// Only the active window is committed before the preview starts, and nothing happens at
        /// all if its text fails validation.
        /// </summary>
        private void DoPreview(bool debug)
        {
            if (!ValidateCode()) return;
            if (ActiveSEW != null)
                ActiveSEW.Commit();

            DXStudioRootForm.Instance.DoPreview(debug);
        }

        /// <summary>
        /// Stores the type on the active window and updates the check marks. The XML and JavaScript
        /// menu items rule each other out: choosing one disables the other, while plain text
        /// enables both. The text is re-sent through SetSource after systemchanging is lowered, so
        /// it is re-rendered under the new type.
        /// </summary>
        private void ChangeSourceType(SourceType newtype)
        {
            if (ActiveSEW == null) return;
            systemchanging = true;

            SourceType st = ActiveSEW.sourcetype = newtype;
            PlainText.Checked = (st == SourceType.Text);
            XML.Checked = (st == SourceType.XML);
            JavaScript.Checked = (st == SourceType.JavaScript);
            XML.Enabled = st != SourceType.JavaScript;
            JavaScript.Enabled = st != SourceType.XML;
            set.SetSourceType(st);
            systemchanging = false;
            string source = textSource.Text;
            ActiveSEW.SetSource(source);
            textSource.Focus();
        }

        private void DoSelectAll()
        {
            SelectionSet(0, textSource.Text.Length);
        }

        /// <summary>
        /// Filters by type, unlike the loops that cast every child directly, and returns a new list
        /// so callers can close windows while they iterate over it.
        /// </summary>
        public List<SourceEditWindowForm> Editors
        {
            get
            {
                List<SourceEditWindowForm> editors = new List<SourceEditWindowForm>();
                foreach (Form f in MdiChildren)
                    if (f is SourceEditWindowForm)
                        editors.Add((SourceEditWindowForm)f);
                return editors;
            }
        }

        /// <summary>
        /// After the preferences dialog returns, every open window reapplies its font.
        /// </summary>
        private void ShowPreferences()
        {
            DXStudioRootForm.Instance.ShowPreferences();
            foreach (Form f in MdiChildren)
                ((SourceEditWindowForm)f).SetupFont();
        }

        /// <summary>
        /// Applies the new setting to every window and stores it as 1 or 0; CreateSubKey creates
        /// the key if it is missing, and the key is disposed even when writing fails.
        /// </summary>
        private void ToggleLineNumbers()
        {
            linenumbers = !linenumbers;
            LineNumbers.Checked = linenumbers;
            foreach (Form f in MdiChildren)
                ((SourceEditWindowForm)f).ShowLineNumbers(linenumbers);

            RegistryKey rootkey = Registry.CurrentUser.CreateSubKey(@"Software\Zenrerix\DX Studio\Editor\SourceEdit");
            try
            {
                if (rootkey != null)
                    rootkey.SetValue("LineNumbers", (linenumbers ? 1 : 0));
            }
            finally
            {
                if (rootkey != null)
                    ((IDisposable)rootkey).Dispose();
            }
        }

        /// <summary>
        /// Reapplies the layout captured in SourceEdit_Load.
        /// </summary>
        private void ResetLayout()
        {
            Utils.ApplyLayout(dotNetBarManager1, defaultlayout, defaultlayout);
        }

        private void SaveWindowLayout()
        {
        }

        /// <summary>
        /// Returns -1 for null or empty input, and otherwise clamps the start into the range 0 to
        /// length minus 1. For example, body "abcabc", find "c" and startPos 10 clamp to 5, and a
        /// forward search returns 5.
        /// </summary>
        private int Scan(string body, string find, int startPos, bool searchUp)
        {
            int pos = -1;
            if ((body != null) && (body.Length > 0) &&
                (find != null) && (find.Length > 0))
            {
                startPos = Math.Max(0, Math.Min(body.Length - 1, startPos));
                pos = (searchUp) ? body.LastIndexOf(find, startPos) : body.IndexOf(find, startPos);
            }
            return pos;
        }

        /// <summary>
        /// For each editor, finds the top-level object element whose id is the window's object id
        /// and closes the editor when that object's type equals objectTypeId, ignoring case.
        /// Windows whose world or XML root is missing are left open.
        /// </summary>
        private void CloseEditorWindows(string objectTypeId)
        {
            List<SourceEditWindowForm> editors = Editors;
            foreach (SourceEditWindowForm sew in editors)
            {
                if (sew != null)
                {
                    string xpath = "child::object[attribute::id=\"" + Script.GetObjectId(sew.fullsrc) + "\"]";
                    WorldBase world = Script.GetWorld(sew.fullsrc);
                    if (world != null && world.pck != null && world.pck.Root != null)
                    {
                        XmlNode node = XmlRW.FastGetNode(world.pck.Root, xpath);
                        if (node != null)
                        {
                            string defid = string.Empty;
                            XmlRW.GetAttributeString(node, "type", ref defid);
                            if (defid.Equals(objectTypeId, StringComparison.CurrentCultureIgnoreCase))
                                sew.Close();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ValidateCode reads the active window, so each editor is brought forward through
        /// ShowWindow before it is checked; editors that fail are skipped after ValidateCode's
        /// message. The window that was active beforehand is shown and brought to front at the end.
        /// </summary>
        private void CommitAll()
        {
            Form src = ActiveMdiChild;

            List<SourceEditWindowForm> editors = Editors;
            foreach (SourceEditWindowForm sew in editors)
            {
                ShowWindow(sew);
                if (ValidateCode())
                    sew.Commit();
            }

            if (src != null) {
                src.Show();
                src.BringToFront();
            }
        }

        /// <summary>
        /// Applies a shared color table when the global renderer is the Office 2007 one. The
        /// default layout is recorded before any saved settings are read. Missing registry values
        /// keep the defaults, and syntax highlighting goes through its property so the menu check
        /// stays in step. The popup and the reference connection are created last.
        /// </summary>
        private void SourceEdit_Load(object sender, EventArgs e)
        {
            DevComponents.DotNetBar.Rendering.Office2007Renderer renderer = (DevComponents.DotNetBar.Rendering.GlobalManager.Renderer as DevComponents.DotNetBar.Rendering.Office2007Renderer);
            if (renderer != null)
            {
                DevComponents.DotNetBar.Rendering.Office2007ColorTable colorTable = new DevComponents.DotNetBar.Rendering.Office2007ColorTable(DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Black);
                renderer.ColorTable = colorTable;
                // We want to make all forms look alike
                DevComponents.DotNetBar.RibbonPredefinedColorSchemes.ApplyOffice2007ColorTable(this);
            }

            scriptBrowser1.RefreshScripts();
            set.Link(this);

            tabStrip1.MdiForm = this;

            defaultlayout = dotNetBarManager1.LayoutDefinition;	// all set top this point - record default settings.

            linenumbers = false;
            syntaxhighlighting = true;

            try
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Zenrerix\DX Studio\Editor\SourceEdit"))
                {
                    if (key != null)
                    {
                        if (key.GetValue("LineNumbers") != null)
                            linenumbers = ((int)key.GetValue("LineNumbers") > 0);
                        if (key.GetValue("SyntaxHighlighting") != null)
                            SyntaxHighlighting = ((int)key.GetValue("SyntaxHighlighting") > 0);
                    }
                }
            }
            catch { }

            // The loaded setting only updates the menu check here; windows receive it through
            // AddWindow.
            LineNumbers.Checked = linenumbers;

            ChangedBreakpoints();

            sep = new SourceEditPopupForm();
            sep.Owner = this;

            // After the first Load no RESFOLDER token is left, so running this again leaves the
            // string unchanged.
            refdbconn = refdbconn.Replace("RESFOLDER", Path.Combine(DXStudioRootForm.Instance.installpath, "res"));
            refdb = new OdbcConnection(refdbconn);
            try
            {
                refdb.Open();
            }
            catch
            {
                Utils.ShowMessageBox("Unable to connect to autocomplete database: " + refdbconn);
            }
        }

        /// <summary>
        /// The close is cancelled and the form is hidden instead, after every child window has been
        /// closed, so the same instance is shown again by AddWindow later.
        /// </summary>
        private void SourceEdit_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SaveWindowLayout();
            if (editfind != null) editfind.Close();

            e.Cancel = true;

            RemoveAllWindows();

            if (sep != null && sep.Visible) sep.Hide();

            Hide();
            DXStudioRootForm.Instance.MayLoseFocus();
        }

        /// <summary>
        /// Syncs the type menus and tools control to the newly active window; UpdateMenus returns
        /// early when no window is active.
        /// </summary>
        private void SourceEdit_MdiChildActivate(object sender, EventArgs e)
        {
            if (ActiveSEW != null)
                ChangeSourceType(ActiveSEW.sourcetype);
            UpdateMenus();
        }

        private void SourceEdit_Closed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Keeps the visible popup positioned relative to this form when the form moves.
        /// </summary>
        private void SourceEdit_LocationChanged(object sender, EventArgs e)
        {
            if (sep == null)
                return;
            if (sep.Visible)
                sep.MovedOwner();
        }

        private void SourceEdit_Deactivate(object sender, EventArgs e)
        {
            if (sep == null)
                return;
        }

        /// <summary>
        /// A resize hides the popup rather than moving it.
        /// </summary>
        private void SourceEdit_Resize(object sender, EventArgs e)
        {
            if (sep == null)
                return;
            if (sep.Visible)
                sep.Hide();
        }

        /// <summary>
        /// When the form is hidden, no window is active or the popup is open, the timer keeps
        /// running and retries on the next tick. Holding Shift restarts both timers. Otherwise the
        /// timer stops, menus are refreshed and the text is re-sent for highlighting.
        /// </summary>
        private void timerUpdate_Tick(object sender, EventArgs e)
        {
            if (!Visible)
                return;
            if (ActiveSEW == null)
                return;
            if (sep.Visible)
                return;

            timerUpdate.Stop();
            if ((ModifierKeys & Keys.Shift) == 0)
            {
                UpdateMenus();
                if (SyntaxHighlighting)
                    ActiveSEW.SetSource(textSource.Text);
            }
            else
                TriggerRefresh();
        }

        private void timerValidate_Tick(object sender, EventArgs e)
        {
            GoValidate();
        }

        /// <summary>
        /// Attaches the existing tools control and script browser to dock containers named "Tools"
        /// and "Script Browser" when the manager asks for their control; containers with other
        /// names are left unchanged.
        /// </summary>
        private void dotNetBarManager1_ContainerLoadControl(object sender, EventArgs e)
        {
            if (sender.GetType() == typeof(DevComponents.DotNetBar.DockContainerItem))
            {
                DevComponents.DotNetBar.DockContainerItem item = (DevComponents.DotNetBar.DockContainerItem)sender;
                if (item.Name == "Tools")
                {
                    item.Control = set;
                    item.Displayed = true;
                }
                else if (item.Name == "Script Browser")
                {
                    item.Control = scriptBrowser1;
                    item.Displayed = true;
                }
            }
        }

        /// <summary>
        /// Dispatches on the item's Name; items wired to their own Click handlers, such as Commit
        /// or Print, are not listed here. Undo and Redo call ActiveSEW without a null check. The
        /// toggles only flip their check marks, apart from AlwaysOnTop, which also changes the
        /// owner.
        /// </summary>
        private void dotNetBarManager1_ItemClick(object sender, EventArgs e)
        {
            DevComponents.DotNetBar.BaseItem item = (DevComponents.DotNetBar.BaseItem)sender;
            switch (item.Name)
            {
                case "Undo": ActiveSEW.Undo(); break;
                case "Redo": ActiveSEW.Redo(); break;
                case "MenuCut": Cut(); break;
                case "MenuCopy": Copy(); break;
                case "MenuPaste": Paste(); break;
                case "SelectAll": DoSelectAll(); break;
                case "ScriptFind": Find(); break;
                case "ScriptReplace": Replace(); break;
                case "GoToLine": DoGoToLine(); break;
                case "PlainText": ChangeSourceType(SourceType.Text); break;
                case "XML": ChangeSourceType(SourceType.XML); break;
                case "JavaScript": ChangeSourceType(SourceType.JavaScript); break;
                case "ValidateScript": DoValidate(); break;
                case "AutoValidateScript": AutoValidateScript.Checked = !AutoValidateScript.Checked; break;
                case "UseContextSensitivePopup": UseContextSensitivePopup.Checked = !UseContextSensitivePopup.Checked; break;
                case "Preferences": ShowPreferences(); break;
                case "Preview": DoPreview(false); break;
                case "AlwaysOnTop":
                    bool ontop = !AlwaysOnTop.Checked;
                    AlwaysOnTop.Checked = ontop;
                    SetTopMost(ontop);
                    break;
                case "DefaultLayout": ResetLayout(); break;
                case "LineNumbers": ToggleLineNumbers(); break;
            }
        }

        /// <summary>
        /// The popup is anchored to the caret's screen position, so scrolling hides it unless the
        /// scroll came from the form's own change.
        /// </summary>
        private void textSource_VScroll(object sender, EventArgs e)
        {
            if (sep == null || systemchanging)
                return;
            if (sep.Visible)
                sep.Hide();
        }

        private void textSource_ScrollBarMoved(object sender, EventArgs e)
        {
            if (sep == null || systemchanging)
                return;
            if (sep.Visible)
                sep.Hide();
            // A manual scroll also cancels the pending validation.
            timerValidate.Stop();
        }

        /// <summary>
        /// Moves the form to the origin at 640 by 480, then assigns the manager's layout and
        /// definition to themselves so it re-applies them with its layout suspended; any exception
        /// is ignored.
        /// </summary>
        public void ResetWindowLayout()
        {
            Location = new Point(0, 0);
            Size = new Size(640, 480);
            try
            {
                dotNetBarManager1.SuspendLayout = true;
                dotNetBarManager1.LayoutDefinition = dotNetBarManager1.LayoutDefinition;
                dotNetBarManager1.Definition = dotNetBarManager1.Definition;
                dotNetBarManager1.SuspendLayout = false;
            }
            catch { }
        }

        /// <summary>
        /// Flips the setting through the property and stores it as 1 or 0, creating the key if
        /// needed.
        /// </summary>
        private void checkSyntaxHighlighting_Click(object sender, EventArgs e)
        {
            SyntaxHighlighting = !SyntaxHighlighting;
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Zenrerix\DX Studio\Editor\SourceEdit"))
            {
                if (key != null)
                    key.SetValue("SyntaxHighlighting", (SyntaxHighlighting ? 1 : 0));
            }
        }

        private void SourceEditForm_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible)
                HidePopup();
        }

        /// <summary>
        /// While debugging, adds a temporary breakpoint with an empty location and continues;
        /// otherwise it starts a debug preview.
        /// </summary>
        private void buttonItemDebug_Click(object sender, EventArgs e)
        {
            if (DXStudioRootForm.Instance.IsDebugging)
            {
                DXStudioRootForm.Instance.BreakpointAddTemp(string.Empty);
                DXStudioRootForm.Instance.DebugContinue();
            }
            else
            {
                DXStudioRootForm.Instance.DoPreview(true);
            }
        }

        /// <summary>
        /// The key has the form "location,line" with a 1-based line. It is added to the director's
        /// list when absent and removed when present, after which every window's markers are
        /// rebuilt. Non-JavaScript windows produce an empty key, so nothing happens for them.
        /// </summary>
        private void buttonItemBreakpointToggle_Click(object sender, EventArgs e)
        {
            if (this.director == null)
                return;
            string thisbreakpoint = GetLocationAndLine();
            if (thisbreakpoint.Length > 0)
            {
                if (!this.director.breakpoints.Contains(thisbreakpoint))
                    this.director.BreakpointAdd(thisbreakpoint);
                else
                    this.director.BreakpointRemove(thisbreakpoint);
                ChangedBreakpoints();
            }
        }

        public void ChangedBreakpoints()
        {
            if (this.director == null)
                return;
            foreach (SourceEditWindowForm sew in MdiChildren)
            {
                sew.TextSource.BreakLines.Clear();
                string breakpointheader = sew.GetLocation() + ",";
                foreach (string thisbreakpoint in this.director.breakpoints)
                    if (thisbreakpoint.StartsWith(breakpointheader))
                    {
                        int thislinenumb = 0;
                        try
                        {
                            thislinenumb = int.Parse(thisbreakpoint.Substring(thisbreakpoint.IndexOf(',') + 1));
                            sew.TextSource.BreakLines.Add(thislinenumb);
                        }
                        catch
                        {
                        }
                    }
                sew.TextSource.CurrentBreakLine = -1;
                if (DXStudioRootForm.Instance.DebugBrokenLoc.Length > 0 && DXStudioRootForm.Instance.DebugBrokenLoc.StartsWith(breakpointheader))
                {
                    int thislinenumb = -1;
                    try
                    {
                        thislinenumb = int.Parse(DXStudioRootForm.Instance.DebugBrokenLoc.Substring(DXStudioRootForm.Instance.DebugBrokenLoc.LastIndexOf(',') + 1));
                    }
                    catch
                    {
                    }
                    if (thislinenumb >= 0)
                        sew.TextSource.CurrentBreakLine = thislinenumb;
                }
                sew.TextSource.Refresh();
            }
        }

        /// <summary>
        /// Returns "location,line" with a 1-based line, so a caret on the third line gives "loc,3";
        /// it returns empty when no window is active, the window is not JavaScript, or its location
        /// is empty.
        /// </summary>
        private string GetLocationAndLine()
        {
            if (this.ActiveSEW == null)
                return string.Empty;
            if (this.ActiveSEW.sourcetype != SourceType.JavaScript)
                return string.Empty;
            string thislocation = ActiveSEW.GetLocation();
            if (thislocation.Length > 0)
            {
                thislocation += ",";
                int thislinenumb = this.textSource.GetLineFromCharIndex(this.textSource.SelectionStart) + 1;
                thislocation += thislinenumb.ToString();
            }
            return thislocation;
        }

        public void ShowBroken()
        {
            if (this.director == null)
                return;
            string debugloc = DXStudioRootForm.Instance.DebugBrokenLoc;
            // need to show root file - due to having xml file open - might not contain script window
            string rootfile;
            if (debugloc.Length > 0)
            {
                rootfile = debugloc;
                if (rootfile.IndexOf(',') >= 0)
                    rootfile = rootfile.Substring(0, rootfile.IndexOf(','));
                AddWindow(rootfile);
            }
            if (debugloc.IndexOf(".resources.") >= 0)
                debugloc = debugloc.Substring(debugloc.IndexOf(".resources.") + ".resources.".Length);

            foreach (Form f in MdiChildren)
            {
                bool shownbreakinwindow = false;
                SourceEditWindowForm sew = (SourceEditWindowForm)f;
                string thiswindowlocation = sew.GetLocation();
                if (thiswindowlocation.Length > 0 && debugloc.StartsWith(thiswindowlocation + ","))
                {
                    sew.Activate();
                    int thislinenumb = -1;
                    try
                    {
                        thislinenumb = int.Parse(debugloc.Substring(debugloc.LastIndexOf(',') + 1));
                    }
                    catch
                    {
                    }
                    if (thislinenumb >= 0)
                    {
                        sew.TextSource.CurrentBreakLine = thislinenumb;
                        GotoLine(thislinenumb);
                        shownbreakinwindow = true;
                    }
                }
                if (!shownbreakinwindow)
                    sew.TextSource.CurrentBreakLine = -1;
            }
            if (debugloc.Length > 0)
            {
                if (!Visible)
                    Show();
                if (!Focused)
                    Focus();
            }
        }

        private void buttonItemStepOver_Click(object sender, EventArgs e)
        {
            if (this.ActiveSEW.TextSource.CurrentBreakLine >= 0)
            {
                string breakpoint = this.ActiveSEW.GetLocation() + "," + (this.ActiveSEW.TextSource.CurrentBreakLine + 1).ToString();
                DXStudioRootForm.Instance.BreakpointAddTemp(breakpoint);
                DXStudioRootForm.Instance.DebugContinue();
            }
        }

        private void ScriptReference_Click(object sender, EventArgs e)
        {
            DXStudioRootForm.Instance.ShowWiki("25c65d08-8e01-4162-8763-b0deb53d3803");
        }

        /// <summary>
        /// Only turns line numbers on; if they are already on it leaves them alone.
        /// </summary>
        public void ShowLineNumbers()
        {
            if (!linenumbers)
                ToggleLineNumbers();
        }

        private void buttonItemError_Click(object sender, EventArgs e)
        {
            string text = buttonItemError.Text;
            int gotoline = 0;
            int gotopos = 0;

            if (text.IndexOf("at line ") >= 0)
            {
                string num = text.Substring(text.IndexOf("at line ") + "at line ".Length);
                if (num.IndexOf(" ") >= 0)
                    num = num.Substring(0, num.IndexOf(" "));
                if (num.IndexOf(",") >= 0)
                    num = num.Substring(0, num.IndexOf(","));
                gotoline = XmlRW.ParseInt(num);

                if (text.IndexOf("position ") >= 0)
                {
                    num = text.Substring(text.IndexOf("position ") + "position ".Length);
                    if (num.IndexOf(" ") >= 0)
                        num = num.Substring(0, num.IndexOf(" "));
                    if (num.IndexOf(",") >= 0)
                        num = num.Substring(0, num.IndexOf(","));
                    gotopos = XmlRW.ParseInt(num) - 1;
                }
            }

            int pos = ActiveSEW.GetCharIndexFromLine(gotoline);
            textSource.SelectionStart = pos + gotopos;
            textSource.SelectionLength = 0;
            textSource.Focus();
        }


        /// <summary>
        /// Splits the whole script into tokens and stops at the first token that ends at or after
        /// the caret. If that token is a dot, or force is set, it becomes postfix and the member
        /// chain before it is resolved against the Reference table. Otherwise the token is returned
        /// as the partial word together with an empty list.
        /// </summary>
        public string[] GetValidItems(string script, int cursorpos, bool force, out string partialword)
        {
            partialword = string.Empty;
            List<string> itemlist = new List<string>();
            List<Guid> refids = new List<Guid>();

            Regex r = new Regex(JSRegEx);
            MatchCollection mc = r.Matches(script);

            int braces = 0;

            Stack<Scope> scopes = new Stack<Scope>();
            scopes.Push(new Scope());

            int postfix = -1;

            int i;
            for (i = 0; i < mc.Count; i++)
            {
                Match m = mc[i];
                string s = m.Value;
                if (s == "{")
                {
                    scopes.Push(new Scope());
                    braces++;
                }

                if (s == "}")
                {
                    if (scopes.Count > 0)
                        scopes.Pop();
                    braces--;
                }

                // For example, in "scene." with the caret at 6 the tokens are "scene" and ".", and
                // the dot ends at 6, so postfix becomes 1.
                if (postfix == -1 && (m.Index + m.Length >= cursorpos))
                {
                    if (s == "." || force)
                        postfix = i;
                    else
                        partialword = s;
                    break;
                }
            }

            // Reached when no token reaches the caret, or the token is a word and force is false.
            if (postfix < 0)
                return itemlist.ToArray();


            // Walks back from postfix over identifiers, dots and balanced bracket groups. For
            // tokens a . b ( x ) . with postfix at the last dot, the ")" raises the count, "x" is
            // skipped, "(" lowers it, and "b", "." and "a" are passed until prefix hits 0, giving
            // "a.b(x)". Any other token stops the walk and is excluded by prefix++.
            int prefix = postfix;
            int squishedparen = 0;

            while (prefix > 0 && true)
            {
                string p = mc[prefix].Value;
                char ch = p[0];

                if (ch == ')')
                {
                    squishedparen++;
                    prefix--;
                    continue;
                }

                if (ch == '(')
                {
                    if (squishedparen > 0)
                    {
                        squishedparen--;
                        prefix--;
                        continue;
                    }
                    prefix++;
                    break;
                }

                if (ch == ']')
                {
                    squishedparen++;
                    prefix--;
                    continue;
                }

                if (ch == '[')
                {
                    if (squishedparen > 0)
                    {
                        squishedparen--;
                        prefix--;
                        continue;
                    }
                    prefix++;
                    break;
                }

                if (squishedparen > 0)
                {
                    prefix--;
                    continue;
                }

                if (Char.IsLetter(ch) || ch == '_' || ch == '.')
                {
                    prefix--;
                    continue;
                }

                prefix++;
                break;
            }

            string searchstr = string.Empty;
            for (int n = prefix; n < postfix; n++)
                searchstr += mc[n].Value;

            WorldBase thisworld = Script.GetWorld(ActiveSEW.fullsrc);
            XmlNode objectnode = null;
            string defid = string.Empty;
            string effectid = string.Empty;
            string materialid = string.Empty;


            // An object script's own object node gives UpdatePointers and GetCollectionStrings
            // their starting context.
            if (Script.GetObjectId(ActiveSEW.fullsrc) != null && Script.GetObjectId(ActiveSEW.fullsrc).Length > 0)
                objectnode = thisworld.FindObjectNode(Script.GetObjectId(ActiveSEW.fullsrc));

            // Without a connection, a one-element array whose entry is null is returned and the
            // database is not read.
            if (!EnsureDB())
                return new string[1];

            // An empty chain lists the top-level rows with a null ParentId, and only when forced;
            // unforced, the list stays empty.
            if (searchstr.Length == 0)
            {
                if (force)
                {
                    try
                    {
                        OdbcCommand cmd = new OdbcCommand("SELECT Id FROM Reference WHERE ParentId IS NULL", refdb);
                        OdbcDataReader reader = cmd.ExecuteReader();
                        while (reader.Read())
                        {
                            refids.Add(new Guid((string)reader["Id"]));
                        }
                        reader.Close();
                    }
                    catch (OdbcException)
                    {
                        // Err
                        // We cannot find the tables! So let's just skip this ;)
                    }
                }
            }
            else
            {
                bool bAddItem = false;
                // Splits the chain on dots, so "a.b(x)" becomes "a" and "b(x)"; each part is
                // resolved against the type reached by the part before it.
                string[] strs = searchstr.Split('.');
                List<string> strc = new List<string>(strs);

                bool wascollection = false;
                bool iscollection = false;
                Guid id = Guid.Empty;
                Guid thiscollection = Guid.Empty;
                // Bounds to 100 the number of times the loop restarts after an assignment has been
                // substituted.
                int indexLimit = 100;
                for (int n = 0; n < strc.Count; n++)
                {
                    string name = strc[n];
                    string write = string.Empty;
                    // Strips call arguments and keeps any index suffix in write, so objects["box"]
                    // gives the name "objects" and the write "["box"]".
                    if (name.IndexOf('(') >= 0)
                        name = name.Substring(0, name.IndexOf('('));
                    if (name.IndexOf('[') >= 0)
                    {
                        write = name.Substring(name.IndexOf('['));
                        name = name.Substring(0, name.IndexOf('['));
                    }
                    iscollection = false;
                    // The part after a collection property is a key, not a member, so it goes to
                    // UpdatePointers and is never looked up. The chain continues as a collection
                    // only if an effect id has been set.
                    if (wascollection)
                    {
                        wascollection = false;
                        UpdatePointers(id, name, ref thisworld, ref defid, ref objectnode, ref effectid, ref materialid);
                        if (effectid.Length > 0)
                        {
                            thiscollection = id;
                            wascollection = true;
                        }
                        continue;
                    }

                    // ODBC uses positional "?" markers, so the parameter names are ignored and the
                    // order of the Add calls must match the order of the markers.
                    try
                    {
                        OdbcCommand cmd;
                        if (n > 0)
                        {
                            cmd = new OdbcCommand("SELECT * FROM Reference WHERE Name=? AND ParentId=?", refdb);
                        }
                        else
                        {
                            cmd = new OdbcCommand("SELECT * FROM Reference WHERE Name=? AND ParentId IS NULL", refdb);
                        }
                        cmd.Parameters.Add(new OdbcParameter("@name", name));
                        if (n > 0)
                        {
                            cmd.Parameters.Add(new OdbcParameter("@parentid", id.ToString()));
                        }
                        OdbcDataReader reader = cmd.ExecuteReader();
                        if (reader.Read())
                        {
                            id = new Guid((string)reader["Id"]);
                            string type = (string)reader["Type"];

                            // A property moves id to its value type and, if it is a collection,
                            // records the property row's own Id for GetCollectionStrings.
                            if (type == "PROPERTY")
                            {
                                if ((bool)reader["PropertyIsCollection"] == true)
                                {
                                    wascollection = true;
                                    thiscollection = id;
                                }
                                id = new Guid((string)reader["PropertyType"]);
                            }

                            // A method moves id to its return type, and an array return sets
                            // iscollection so that only length and [n] are offered.
                            if (type == "METHOD")
                            {
                                id = new Guid((string)reader["MethodReturnType"]);
                                if ((bool)reader["MethodReturnArray"] == true)
                                    iscollection = true;
                            }
                        }
                        else
                        {
                            // An unknown first name is looked up as a variable: the search goes
                            // back for "name =" and takes the chain after the "=". In "var p =
                            // scene.objects; p." the part "p" becomes "scene" and "objects" and
                            // resolution restarts. Any "new" token is dropped.
                            if (n == 0)
                            {
                                for (int i2 = prefix; i2 >= 1; i2--)
                                {
                                    if (mc[i2].Value == "=" && mc[i2 - 1].Value == name)
                                    {
                                        int squishedparen2 = 0;
                                        int i2prefix = i2 + 1;
                                        while (i2prefix < prefix)
                                        {
                                            string p = mc[i2prefix].Value;
                                            char ch = p[0];

                                            if (ch == '(')
                                            {
                                                squishedparen2++;
                                                i2prefix++;
                                                continue;
                                            }

                                            if (ch == ')')
                                            {
                                                squishedparen2--;
                                                i2prefix++;
                                                continue;
                                            }

                                            if (ch == '[')
                                            {
                                                squishedparen2++;
                                                i2prefix++;
                                                continue;
                                            }

                                            if (ch == ']')
                                            {
                                                squishedparen2--;
                                                i2prefix++;
                                                continue;
                                            }

                                            if (squishedparen2 > 0)
                                            {
                                                i2prefix++;
                                                continue;
                                            }

                                            if (char.IsLetter(ch) || ch == '_' || ch == '.')
                                            {
                                                i2prefix++;
                                                continue;
                                            }

                                            i2prefix--;
                                            break;
                                        }

                                        string src2 = string.Empty;
                                        for (int n2 = i2 + 1; n2 <= i2prefix; n2++)
                                        {
                                            if (mc[n2].Value != "new")
                                                src2 += mc[n2].Value;
                                        }

                                        if (src2.Length == 0)
                                            break;

                                        string[] strs2 = src2.Split('.');
                                        // Stops when the assignment starts with the variable
                                        // itself, as in "a = a.b", so the variable is not replaced
                                        // by itself.
                                        if (strc[n] == strs2[0])
                                            break;

                                        // Replaces part 0 with the assigned chain's parts and
                                        // moves the index suffix onto the last part; the restart
                                        // further down resolves the new list from its start.
                                        strc.RemoveAt(n);
                                        for (int j = 0; j < strs2.Length; j++)
                                            strc.Insert(j, strs2[j]);

                                        if (strc.Count > 0)
                                            strc[strc.Count - 1] += write;
                                        bAddItem = true;
                                        iscollection = false;
                                        break;
                                    }
                                }
                            }
                        }
                        reader.Close();
                    }
                    catch (OdbcException)
                    {
                        // Err
                        // We cannot find the tables! So let's just skip this ;)
                    }

                    if (bAddItem)
                    {
                        bAddItem = false;
                        // Setting n to -1 lets the loop increment bring it back to 0.
                        if (indexLimit-- > 0)
                            n = -1;
                    }
                }

                // A chain ending on a collection lists live entry names from the world or director
                // instead of reference members.
                if (wascollection)
                {
                    itemlist.AddRange(GetCollectionStrings(thiscollection, id, thisworld, defid, objectnode, effectid, materialid));
                    return itemlist.ToArray();
                }

                // An array result without a closing bracket in its last part offers only length
                // and [n]; an indexed one falls through to the members of the element type.
                if (iscollection)
                {
                    if (strc.Count <= 0 || strc[strc.Count - 1].IndexOf(']') < 0)
                        return new string[] { "length//Length of the array (int).", "[n]//Elements in the array." };
                }

                try
                {
                    OdbcCommand cmd2 = new OdbcCommand("SELECT Id FROM Reference WHERE ParentId=?", refdb);
                    cmd2.Parameters.Add(new OdbcParameter("@parentid", id.ToString()));
                    OdbcDataReader reader = cmd2.ExecuteReader();
                    while (reader.Read())
                    {
                        refids.Add(new Guid((string)reader["Id"]));
                    }
                    reader.Close();
                }
                catch (OdbcException)
                {
                    // Err
                    // We cannot find the tables! So let's just skip this ;)
                }
            }

            // Builds each entry as Name//Description///Id, with the parameter list in parentheses
            // for methods, so a method "move" with parameters x and y becomes "move(x,
            // y)//...///id". Each id costs one query, plus one more for a method's parameters.
            foreach (Guid gid in refids)
            {
                try
                {
                    OdbcCommand cmd = new OdbcCommand("SELECT * FROM Reference WHERE Id=?", refdb);
                    cmd.Parameters.Add(new OdbcParameter("@id", gid.ToString()));
                    OdbcDataReader reader = cmd.ExecuteReader();
                    if (reader.Read())
                    {
                        string name = (string)reader["Name"];
                        string type = (string)reader["Type"];

                        string comment = "//" + (string)reader["Description"] + "///" + (new Guid((string)reader["Id"])).ToString().Trim('{').Trim('}');
                        // The first reader is closed before the parameter query, because an
                        // OdbcConnection does not run a second command while a reader is open on
                        // it. The Close further down then closes whichever reader is current.
                        reader.Close();

                        if (type == "METHOD")
                        {
                            cmd = new OdbcCommand("SELECT Name FROM ReferenceParams WHERE MethodReferenceId=? ORDER BY ParamIndex", refdb);
                            cmd.Parameters.Add(new OdbcParameter("@id", gid.ToString()));
                            reader = cmd.ExecuteReader();
                            bool first = true;
                            name += "(";
                            while (reader.Read())
                            {
                                if (!first)
                                    name += ", ";
                                first = false;
                                name += (string)reader["Name"];
                            }
                            name += ")";
                        }

                        name += comment;
                        itemlist.Add(name);
                    }
                    // Closes whichever reader is current: the parameter reader for methods, or the
                    // already closed first reader otherwise.
                    reader.Close();
                }
                catch (OdbcException)
                {
                    // Err
                    // We cannot find the tables! So let's just skip this ;)
                }
            }

            return itemlist.ToArray();
        }
        /// <summary>
        /// The object node's type overrides defid. The first matching branch decides, and
        /// collection property ids are tested before element types in the order shown, so a
        /// material FX collection is matched before gMaterial. When nothing matches, an empty array
        /// is returned.
        /// </summary>
        string[] GetCollectionStrings(Guid collectionpropertyid, Guid id, WorldBase w, string defid, XmlNode objnode, string effectid, string materialid)
        {
            if (objnode != null)
                defid = XmlRW.GetAString(objnode, "type");

            List<string> strings = new List<string>();

            if (collectionpropertyid == gCPropObjectEffects)
                strings.AddRange(ScriptAutoComplete.GetItemsObjectEffects(director, objnode));
            else if (collectionpropertyid == gCPropObjectSubgroups)
                strings.AddRange(ScriptAutoComplete.GetItemsObjectSubgroups(w, objnode));
            else if (collectionpropertyid == gCPropSceneEffects)
                strings.AddRange(ScriptAutoComplete.GetItemsSceneEffects(director, w));
            else if (collectionpropertyid == gCPropTextures)
                strings.AddRange(ScriptAutoComplete.GetItemsTextures(w));
            else if (collectionpropertyid == gCPropMaterialFX)
                strings.AddRange(ScriptAutoComplete.GetItemsFX(w, defid, materialid));
            else if (id == gMaterial)
                strings.AddRange(ScriptAutoComplete.GetItemsMaterials(w, defid));
            else if (id == gBackground)
                strings.AddRange(ScriptAutoComplete.GetItemsBackgrounds(w));
            else if (id == gControl)
                strings.AddRange(ScriptAutoComplete.GetItemsObjectControl(director, w, objnode));
            else if (id == gModule)
                strings.AddRange(ScriptAutoComplete.GetItemsObjectModule(director, w, objnode));
            else if (collectionpropertyid == gCPropObjectScript)
                strings.AddRange(ScriptAutoComplete.GetItemsObjectScript(director, objnode));
            else if (collectionpropertyid == gCPropSceneScript)
                strings.AddRange(ScriptAutoComplete.GetItemsSceneScript(w));
            else if (collectionpropertyid == gCPropSystemScript)
                strings.AddRange(ScriptAutoComplete.GetItemsSystemScript(director));
            else if (collectionpropertyid == gCPropKeys)
                strings.AddRange(ScriptAutoComplete.GetItemsKeys());
            else if (id == gScene)
                strings.AddRange(ScriptAutoComplete.GetItemsScenes(director));
            else if (id == gObject)
                strings.AddRange(ScriptAutoComplete.GetItemsObjects(director, w));
            else if (id == gSound)
                strings.AddRange(ScriptAutoComplete.GetItemsSounds(w));
            else if (id == gMesh)
                strings.AddRange(ScriptAutoComplete.GetItemsMeshes(w));
            else if (id == gBitmap)
                strings.AddRange(ScriptAutoComplete.GetItemsMeshes(w));
            else if (id == gLayer)
                strings.AddRange(ScriptAutoComplete.GetItemsLayers(director));
            else if (id == gData)
                strings.AddRange(ScriptAutoComplete.GetItemsData(director));
            else if (id == gDataSource)
                strings.AddRange(ScriptAutoComplete.GetItemsDataSources(director));
            else if (id == gEffect)
                strings.AddRange(ScriptAutoComplete.GetItemsEffect(effectid));

            return strings.ToArray();
        }
        /// <summary>
        /// A value with parentheses is reduced to the text between the first "(" and the first ")"
        /// with quotes trimmed, so get("box") gives box. The element type then decides what
        /// changes: gScene switches the world and clears the object and def, gObject looks up a
        /// descendant object by id, and gMesh, gEffect and gMaterial set their respective ids; any
        /// other type changes nothing.
        /// </summary>
        void UpdatePointers(Guid id, string value, ref WorldBase w, ref string defid, ref XmlNode objnode, ref string effectid, ref string materialid)
        {
            if (value.Contains("(") && value.Contains(")"))
            {
                try
                {
                    int startpos = value.IndexOf("(") + 1;
                    int endpos = value.IndexOf(")");
                    value = value.Substring(startpos, endpos - startpos);
                    value = value.Trim('"');
                }
                catch
                {
                }
            }

            if (id == gScene)
            {
                w = director.FindWorld(value);
                objnode = null;
                defid = string.Empty;
                return;
            }

            if (id == gObject)
            {
                if (w != null)
                {
                    try
                    {
                        objnode = XmlRW.FastGetNode(w.pck.Root, "descendant::object[attribute::id=\"" + value + "\"]");
                    }
                    catch { }
                }
            }

            if (id == gMesh)
            {
                defid = value;
                return;
            }

            if (id == gEffect)
            {
                effectid = value;
                return;
            }

            if (id == gMaterial)
            {
                materialid = value;
                return;
            }
        }
        /// <summary>
        /// Replaces a connection that is not open with a new one and returns false if that fails to
        /// open; refdb must already exist, so this relies on SourceEdit_Load.
        /// </summary>
        public bool EnsureDB()
        {
            if (this.refdb.State != System.Data.ConnectionState.Open)
            {
                refdb = new OdbcConnection(refdbconn);

                try
                {
                    refdb.Open();
                }
                catch
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// A document still named "Untitled" goes through Save As, and any other name saves
        /// directly.
        /// </summary>
        private void FileSave_Click(object sender, EventArgs e)
        {
            if (DXStudioRootForm.Instance.currentfilename != "Untitled") DXStudioRootForm.Instance.SaveFile();
            else DXStudioRootForm.Instance.SaveFileAs();
        }

        /// <summary>
        /// Commits only when the active window's text passes validation.
        /// </summary>
        private void buttonItemCommit_Click(object sender, EventArgs e)
        {
            if (ValidateCode() && ActiveSEW != null)
                ActiveSEW.Commit();
        }

        private void buttonItemCommitAll_Click(object sender, EventArgs e)
        {
            CommitAll();
        }

        /// <summary>
        /// Goes through SourceEdit_Closing, which cancels the close and hides the form.
        /// </summary>
        private void MenuClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Exceptions from the page setup, preview and print dialogs are ignored, so a failure just
        /// leaves nothing shown.
        /// </summary>
        private void buttonItemPageSetup_Click(object sender, EventArgs e)
        {
            try
            {
                pageSetupDialog1.ShowDialog(this);
            }
            catch { }
        }

        private void buttonItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                printPreviewDialog1.ShowDialog(this);
            }
            catch { }
        }

        private void buttonItemPrint_Click(object sender, EventArgs e)
        {
            try
            {
                if (printDialog1.ShowDialog(this) == DialogResult.OK)
                {
                    printDocument1.Print();
                }
            }
            catch { }
        }
        /// <summary>
        /// Resetting the offset lets each print or preview run start again from the top of the
        /// text.
        /// </summary>
        private void printDocument1_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            checkPrint = 0;
        }

        /// <summary>
        /// Print returns the offset at which the page stopped, and more pages are requested while
        /// that is below the text length. For example, with 5000 characters and a first page ending
        /// at 2100, a second page starts from 2100. With no active window nothing is printed.
        /// </summary>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            if (ActiveSEW == null)
                return;
            checkPrint = ActiveSEW.TextSource.Print(checkPrint, ActiveSEW.TextSource.TextLength, e);
            if (checkPrint < ActiveSEW.TextSource.TextLength)
            {
                e.HasMorePages = true;
            }
            else
                e.HasMorePages = false;
        }

        /// <summary>
        /// Works on a snapshot of the editors, updating each matching window's source path and
        /// title in place.
        /// </summary>
        public void NotifyRename(string oldfullsrc, string newfullsrc)
        {
            List<SourceEditWindowForm> editors = Editors;
            foreach (SourceEditWindowForm sew in editors)
            {
                // Windows whose fullsrc is the old name, ignoring case, or starts with it and a "?"
                // or a "\", keep their suffix. For a rename from S1 to S2, "S1?xml" becomes
                // "S2?xml" and "S10" stays.
                if (sew.fullsrc.IndexOf(oldfullsrc, StringComparison.InvariantCultureIgnoreCase) == 0
                    && (sew.fullsrc.Length == oldfullsrc.Length || sew.fullsrc[oldfullsrc.Length] == '?' || sew.fullsrc[oldfullsrc.Length] == '\\'))
                {
                    sew.fullsrc = newfullsrc + sew.fullsrc.Substring(oldfullsrc.Length);
                    sew.UpdateTitle();
                }
            }
        }
    }
}
