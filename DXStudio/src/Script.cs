/*
 * Holds one script's text for a source edit window, and provides the text tools the editor uses
 * around it. Validate strips the cursor marker (\x1b) and sends the script to
 * DXStudioRootForm.Instance.JSValidate. It then doubles backslashes and wraps each reported error
 * span in RTF wavy-underline codes through ShowError, records each error through Error, and
 * finally colours tokens with JSSyntaxHighlightWithType. The static helpers do three jobs: match
 * tokens around the cursor marker, replace text by whole word or by argument pattern, and classify
 * editor source paths by their query parts (object=, sequence=, objectdef=, animation=, time=) and
 * pull ids out of them.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using System.Collections.Generic;

namespace DXStudio
{
    public sealed class Script
    {
        /// <summary>
        /// Returns true if src begins with match
        /// returns any preceding key in the "key" string
        /// returns remainder of src in the "remainder" string
        /// </summary>
        /// <param name="src"></param>
        /// <param name="match"></param>
        /// <param name="key"></param>
        /// <param name="remainder"></param>
        /// <returns></returns>
        public static bool StartsWith(string src, string match, ref string key, out string remainder)
        {
            // strip leading whitespaces, and the cursor marker
            string tempstr = src.TrimStart(" \t\r\n\x1b".ToCharArray());
            // pos counts the leading whitespace and markers trimmed from src, so that cut points
            // found in tempstr can be mapped back onto src. Example: src "  i\x1bf x", match "if".
            // tempstr is "i\x1bf x" and pos is 2. The marker at index 1 lies inside the match, so
            // pos becomes 3. key is then "  if" and remainder is " x".
            int len = match.Length;
            int pos = src.Length - tempstr.Length;
            int cursor = -1;
            if (tempstr.IndexOf("\x1b")>=0)
            {
                cursor = tempstr.IndexOf("\x1b");
                tempstr = tempstr.Replace("\x1b", "");
            }
            // Only the first marker in tempstr is located; Replace removes all of them.
            if (cursor >= 0)
            {
                // A marker at index len or beyond lies after the match, so it stays in the
                // remainder and does not shift the cut.
                if (cursor < len) pos++;    // +1 for the cursor position
            }

            if (tempstr.Length >= len && tempstr.Substring(0, len) == match)
            {
                // key keeps the leading whitespace, so callers can rebuild the text they consumed.
                key = src.Substring(0, pos + len);     // symbol+whitespace
                key = key.Replace("\x1b", "");                // Strip the cursor from whitespace
                remainder = src.Substring(pos + len);

                return true;
            }

            // On failure key is left untouched because it is a ref parameter, and the whole of src
            // is handed back as the remainder.
            remainder = src;
            return false;
        }

        /// <summary>
        /// Returns true if src starts with match and *only* ends with match
        /// </summary>
        /// <param name="src"></param>
        /// <param name="match"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static bool StartsWithAndEnds(string src, string match, ref string key)
        {
            // StartsWith sets key even when this method returns false, because the failure comes
            // from a non-empty remainder.
            string remainder = string.Empty;
            if (StartsWith(src, match, ref key, out remainder))
            {
                // If this is a part string, remove the null string (and cursor)
                remainder = remainder.Replace("\x1b", "");
                // Succeeds only when nothing but cursor markers followed the match.
                if (remainder.Length == 0)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true if the character at the given position forms part of a valid
        /// word, such as alphanumeric strings and '_'
        /// </summary>
        /// <param name="s"></param>
        /// <param name="pos"></param>
        /// <returns></returns>
        public static bool IsString(string s, int pos)
        {
            // pos must index an existing character, or Char.IsLetterOrDigit throws.
            // WholeWordReplace checks bounds before each call.
            if (Char.IsLetterOrDigit(s, pos) || s[pos] == '_')
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Performs a whole word replacement, replacing only metions of
        /// search, and not sub-strings of the found key
        /// </summary>
        /// <param name="s"></param>
        /// <param name="search"></param>
        /// <param name="replace"></param>
        public static void WholeWordReplace(ref string s, string search, string replace)
        {
            // A hit is replaced only when the character before it and the character after it are
            // both absent or non-word. Example: s "a ab a", search "a", replace "x". Index 0 is
            // replaced. Index 2 is followed by 'b', so it is skipped. Index 5 is at the end, so it
            // is replaced. The result is "x ab x".
            int pos = 0;
            while (pos < s.Length)
            {
                pos = s.IndexOf(search, pos);
                if (pos >= 0)
                {
                    // valid becomes true when either neighbour is a letter, digit or underscore;
                    // that hit is then left as it is.
                    bool valid = false;
                    if (pos > 0)
                    {
                        if (IsString(s, pos - 1))
                            valid = true;
                    }
                    // Checks that a character exists after the hit before testing it.
                    if (pos + search.Length <= s.Length - 1)
                    {
                        if (IsString(s, pos + search.Length))
                            valid = true;
                    }
                    if (!valid)
                    {
                        s = s.Substring(0, pos) + replace + s.Substring(pos + search.Length);
                        // Scanning resumes after the inserted text, so a replacement that contains
                        // search is not matched again.
                        pos += replace.Length;
                    }
                    else
                        pos += search.Length;
                }
                else
                    pos = s.Length;
            }
        }

        #region RTF_Definitions

        /// <summary>
        /// Define Keywords, Non-Keywords, errors
        /// </summary>
        public const string rtf_keyword_begin = "\\cf2 ";
        public const string rtf_keyword_end = "\\cf1 ";
        public const string rtf_comment_begin = "\\cf3 ";
        public const string rtf_comment_end = "\\cf1 ";
        public const string rtf_event_begin = "\\cf5 ";
        public const string rtf_event_end = "\\cf1 ";
        public const string rtf_error_begin = "\\cf4\\ulwave ";  
        public const string rtf_error_end = "\\cf1\\ulwave0 ";

        #endregion

        /// <summary>
        /// Searches S for the keyword, and replaces with RTF control codes in a highlight colour
        /// </summary>
        /// <param name="s"></param>
        /// <param name="keyword"></param>
        public static void ReplaceKeyword(ref string s, string keyword)
        {
            // The match is exact and case-sensitive against the whole token. Once wrapped, the
            // token no longer equals any keyword, so repeated calls colour it at most once.
            if (s == keyword)
                s = rtf_keyword_begin + keyword + rtf_keyword_end;
        }

        /// <summary>
        /// Same as ReplaceKeyword, but uses the event colour.
        /// </summary>
        public static void ReplaceEventKeyword(ref string s, string keyword)
        {
            if (s == keyword)
                s = rtf_event_begin + keyword + rtf_event_end;
        }

        private const string stringplaceholder = "@@$STRINGPLACEHOLDER$@@";

        /// <summary>
        /// Supplies the highlighting regex and the director whose package XML the layer and scene
        /// lookups read.
        /// </summary>
        public SourceEditWindowForm sourceedit = null;
        /// <summary>
        /// Holds ScriptVar entries. GetVar and DelVar cast every element to ScriptVar, so nothing
        /// else may be added.
        /// </summary>
        public ArrayList scriptvars = new ArrayList();
        /// <summary>
        /// Filled by ListLayers or ListScenes, each of which clears it first; membersel records the
        /// selection passed to them.
        /// </summary>
        public ArrayList members = new ArrayList();
        public string membersel = string.Empty;
        public string originalscript = string.Empty;
        public string script = string.Empty;
        /// <summary>
        /// Cleared at the start of each Validate and appended to by Error.
        /// </summary>
        public List<ScriptError> scripterrors = new List<ScriptError>();
        public string objectid = string.Empty;
        /// <summary>
        /// script starts as a copy of the text given, and originalscript keeps that text as it was
        /// passed in.
        /// </summary>
        public Script(SourceEditWindowForm thissourceedit, string thisscript)
        {
            sourceedit = thissourceedit;
            originalscript = thisscript;
            script = thisscript;
        }


        /// <summary>
        /// Used to break the script program into 3 components: the leading string, middle string, and the rest of the string for further processing
        /// </summary>
        /// <param name="src"></param>
        /// <param name="openstr"></param>
        /// <param name="closestr"></param>
        /// <param name="lead"></param>
        /// <param name="substring"></param>
        /// <param name="trail"></param>
        /// <param name="remainder"></param>
        /// <returns></returns>
        public bool Segment(string src, string openstr, string closestr, out string lead, out string substring, out string trail, out string remainder)
        {
            // Finds the first openstr and the closestr that brings the nesting count back to zero.
            // Example: "f(a(b))c" with "(" and ")" gives lead "f(", substring "a(b)", trail ")"
            // and remainder "c". lead ends one character after openpos, so it includes only the
            // first character of a longer openstr.
            int len = src.Length;
            int openlen = openstr.Length;
            int closelen = closestr.Length;
            int openpos = -1;
            int bracketcount = 0;
            for (int i = 0; i < len; i++)
            {
                if (i <= len - openlen && src.Substring(i, openlen) == openstr)
                {
                    bracketcount++;
                    if (openpos == -1)
                        openpos = i;
                    // When both delimiters are the same, such as a quote, openstr is blanked after
                    // the first hit. From then on the open test can no longer match, so the next
                    // occurrence closes the segment.
                    if (openstr == closestr)
                        openstr = string.Empty;
                }
                else
                if (i <= len - closelen && src.Substring(i, closelen) == closestr)
                {
                    bracketcount--;
                    if (bracketcount == 0)
                    {
                        lead = src.Substring(0, openpos + 1);
                        substring = src.Substring(openpos + 1, i - openpos - 1);
                        trail = src.Substring(i, closelen);
                        remainder = src.Substring(i + closelen);
                        return true;
                    }
                }
            }

            // ignore bracketcount errors
            if (bracketcount!=0)
            {
                int realclose = len;
                closelen = 0;
                lead = src.Substring(0, openpos + 1);
                substring = src.Substring(openpos + 1, realclose - openpos - 1);
                trail = src.Substring(realclose, closelen);
                remainder = src.Substring(realclose + closelen);
                return true;
            }

            // With neither delimiter found, false is returned and src is passed back whole as the
            // remainder.
            substring = string.Empty;
            remainder = src;
            lead = string.Empty;
            trail = string.Empty;
            return false;
        }

        /// <summary>
        /// Name and value pair stored in scriptvars.
        /// </summary>
        private sealed class ScriptVar
        {
            public string name = string.Empty;
            public string val = string.Empty;
        }

        /// <summary>
        /// Execute the scripted event
        /// </summary>
        /// <param name="thisevent"></param>
        /// <returns></returns>
        public bool Execute(string thisevent)
        {
            // Both branches return true, so the result does not depend on the lookup; FindEvent is
            // the one that reports existence.
            string thisval;
            if (GetVar(thisevent, out thisval))
            {
                return true;	// event exists
            }
            return true;
        }

        /// <summary>
        /// Simply reports whether this event exists or not
        /// </summary>
        /// <param name="thisevent"></param>
        /// <returns></returns>
        public bool FindEvent(string thisevent)
        {
            // GetVar cuts the name at the first '(', so "onInit()" looks up "onInit".
            string thisval;
            if (GetVar(thisevent, out thisval))
            {
                return true;	// event exists
            }
            return false;
        }

        /// <summary>
        /// In RTF a single backslash starts a control word, so literal backslashes must be doubled.
        /// </summary>
        public string Rtf(string s)	// Replace backslahes (\) with double backslashes for conversion to RTF
        {
            s = s.Replace(@"\", @"\\");
            return s;
        }

        /// <summary>
        /// Find Sound
        /// </summary>
        /// <param name="sceneid"></param>
        /// <param name="soundid"></param>
        /// <returns></returns>
        private bool FindSound(string sceneid, string soundid)
        {
            return false;
        }

        /// <summary>
        /// Find index of a string in a specific substring find - search is not case sensitive, but will ignore matches
        /// in quotations.
        /// Used to find first occurrences of "==" that aren't in quotations
        /// </summary>
        /// <returns></returns>
        private int IndexOfNonQuoted(string src, string s)
        {
            // Both strings are lowercased, and every character between double quotes is rewritten
            // as '"' so the length is kept and indexes still map onto src. Example: src
            // x="a==b"==y and s "==". The quoted part becomes all quote marks, so the result is 8,
            // not 4.
            src = src.ToLower();
            s = s.ToLower();
            bool instr = false;
            char c;
            string tempsrc = string.Empty;
            for (int i = 0; i < src.Length; i++)
            {
                c = src[i];
                if (c=='"')
                    instr=!instr;
                if (instr)
                    c='"';      // replace all characters within a string with a single quotation mark
                tempsrc += c;
            }
            return tempsrc.IndexOf(s);
        }

#region Script Interpreter

        /// Script Scope Stuff
        public class TypeInfo
        {
            /// <summary>
            /// The id of the object that has this type.
            /// </summary>
            public string id;       // reference to the object which has this type
            public string type;     // object interface type
        }

        public class Scope
        {
            /// <summary>
            /// new Scope() leaves typeinfos null, so the list must be created before use.
            /// </summary>
            public List<TypeInfo> typeinfos;
        }

        /// <summary>
        /// Replaces each occurrence of search, where @@1@@ marks an argument that is kept, by replace
        /// </summary>
        /// <param name="s"></param>
        /// <param name="search"></param>
        /// <param name="replace"></param>
        public static void AdvancedReplace(ref string s, string search, string replace)
        {
            // search is split at the five-character "@@1@@" marker into leading and trailing text,
            // and replace is split the same way. Example: search "alert(@@1@@)" and replace
            // "print(@@1@@)" turn "alert(x)" into "print(x)". If replace has no marker, both
            // replacement parts stay empty, so only the argument text remains.
            int argstart = search.IndexOf("@@1@@");
            string leading = string.Empty;
            string trailing = string.Empty;
            string replaceleading = string.Empty;
            string replacetrailing = string.Empty;
            if (argstart >= 0)
            {
                leading = search.Substring(0, argstart);
                trailing = search.Substring(argstart+5);

                int replacestart = replace.IndexOf("@@1@@");
                if (replacestart >= 0)
                {
                    replaceleading = replace.Substring(0, replacestart);
                    replacetrailing = replace.Substring(replacestart + 5);
                }
            }
            int pos = 0;
            while (pos < s.Length)
            {
                int leadpos = s.IndexOf(leading, pos);
                if (leadpos >= 0)
                {
                    int trailpos = s.IndexOf(trailing, leadpos + leading.Length);
                    // A newline between the leading text and the next trailing text blocks the
                    // replacement, which keeps the argument on a single line.
                    int newlinepos = s.IndexOf("\n", leadpos + leading.Length);
                    
                    // ignore the replace if the first ( follows a \n after the keyword found
                    if (trailpos >= 0 && (newlinepos < 0 || newlinepos >= trailpos))
                    {
                        s = s.Substring(0, leadpos) + replaceleading + s.Substring(leadpos + leading.Length, trailpos - (leadpos + leading.Length)) + replacetrailing + s.Substring(trailpos + trailing.Length);
                    }
                    // The scan resumes at the trailing position found before the replacement, or
                    // moves on by one character when no trailing text was found.
                    if (trailpos >= 0)
                        pos = trailpos;
                    else
                        pos++;
                }
                else
                    pos = s.Length;
            }

        }

        /// <summary>
        /// Returns an empty string, not s, when no pattern is configured.
        /// </summary>
        public string JSSyntaxHighlightWithType(string s)
        {
            // Bail out if we don't have a regular expression to work with
            if (sourceedit.sedit.JSRegEx.Length == 0)
                return string.Empty;

            // breakup the script into unmatching and matching chunks
            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(sourceedit.sedit.JSRegEx);
            // Each regex match is one token. The text between matches is copied through unchanged.
            System.Text.RegularExpressions.MatchCollection mc = r.Matches(s);

            // create new script with keywords replaced
            System.Text.StringBuilder newscript = new System.Text.StringBuilder(s.Length);
            int prevIndex = 0;

            // create a stack to keep track of different scopes
            int scopecount = 0; 
            // One scope is pushed per '{' and popped per '}'. The pop is skipped on an empty
            // stack, but scopecount still decrements.
            Stack<Scope> scopes = new Stack<Scope>();
            scopes.Push(new Scope());
            foreach (System.Text.RegularExpressions.Match m in mc)
            {
                // "=" and "." tokens fall through unchanged.
                string txt = m.Value;
                if (txt == "{")
                {
                    // push new scope onto the Stack
                    scopes.Push(new Scope());
                    scopecount++;
                }
                else if (txt == "}")
                {
                    // pop current scope from the stack
                    if (scopes.Count > 0)
                        scopes.Pop();
                    scopecount--;
                }
                else if(txt == "=" || txt == ".")
                {
                }
                else
                {
                    // If we find a comment, highlight it, and don't do any other highlighting
                    if (txt.StartsWith("//"))
                    {
                        // A comment token is coloured as a whole, and no keyword test runs inside
                        // it.
                        txt = rtf_comment_begin + txt + rtf_comment_end;
                    }
                    else if (txt.StartsWith("/*"))
                    {
                        txt = rtf_comment_begin + txt + rtf_comment_end;
                    }
                    else
                    {
                        int kw;
                        // A token already wrapped starts with a backslash, so later keywords in
                        // the list no longer equal it.
                        for (kw = 0; kw < Utils.javascriptkeywords.Length; kw++)
                        {
                            ReplaceKeyword(ref txt, Utils.javascriptkeywords[kw]);
                        }

                        // Call Back Highlighting
                        if (txt[0] == 'o')
                        {
                            // Reached only for tokens starting with 'o'. A token already coloured
                            // as a keyword starts with a backslash, so it skips these checks and
                            // is never coloured twice.
                            ReplaceEventKeyword(ref txt, "onInit");
                            ReplaceEventKeyword(ref txt, "onUpdate");
                            ReplaceEventKeyword(ref txt, "onRender");
                            ReplaceEventKeyword(ref txt, "onShow");
                            ReplaceEventKeyword(ref txt, "onClick");
                            ReplaceEventKeyword(ref txt, "onMouseDown");
                            ReplaceEventKeyword(ref txt, "onMouseMove");
                            ReplaceEventKeyword(ref txt, "onMouseUp");
                            ReplaceEventKeyword(ref txt, "onMouseWheel");
                            ReplaceEventKeyword(ref txt, "onHoverBegin");
                            ReplaceEventKeyword(ref txt, "onHoverEnd");
                            ReplaceEventKeyword(ref txt, "onKeyChange");
                            ReplaceEventKeyword(ref txt, "onNetworkChange");
                            ReplaceEventKeyword(ref txt, "onNetworkString");
                            ReplaceEventKeyword(ref txt, "onNetworkData");
                            ReplaceEventKeyword(ref txt, "onTimer");
                            ReplaceEventKeyword(ref txt, "onPhysicsContact");
                            ReplaceEventKeyword(ref txt, "onPhysicsSeparate");
                            ReplaceEventKeyword(ref txt, "onCollision");
                            ReplaceEventKeyword(ref txt, "onCollisionBegin");
                            ReplaceEventKeyword(ref txt, "onCollisionEnd");
                            ReplaceEventKeyword(ref txt, "onPathBlocked");
                            ReplaceEventKeyword(ref txt, "onPathComplete");
                            ReplaceEventKeyword(ref txt, "onInputBegin");
                            ReplaceEventKeyword(ref txt, "onInputEnd");
                            ReplaceEventKeyword(ref txt, "onEffectObjectEnter");
                            ReplaceEventKeyword(ref txt, "onEffectObjectLeave");
                            ReplaceEventKeyword(ref txt, "onExitRequest");
                            ReplaceEventKeyword(ref txt, "onControlNotify");
                            ReplaceEventKeyword(ref txt, "onModuleNotify");
                            ReplaceEventKeyword(ref txt, "onVariableSet");
                            ReplaceEventKeyword(ref txt, "onBackgroundLoadComplete");
                            ReplaceEventKeyword(ref txt, "onCopyData");
                            ReplaceEventKeyword(ref txt, "onInitAfterChild");
                            ReplaceEventKeyword(ref txt, "onDrag");
                            ReplaceEventKeyword(ref txt, "onBrowserLoad");
                            ReplaceEventKeyword(ref txt, "onFirstUpdate");
                            ReplaceEventKeyword(ref txt, "onBrowserCallback");
                        }
                    }
                }
                // An inequality means some wrapping happened. Both branches also copy the gap
                // since the previous match.
                if (txt != m.Value)
                {
                    // replacement was made, apply replacement string
                    newscript.Append(s.Substring(prevIndex, m.Index - prevIndex) + txt);
                }
                else
                {
                    // no replacement made, append target as-is
                    newscript.Append(s.Substring(prevIndex, m.Index - prevIndex + m.Length));
                }
                // Points just past this match, so the next gap starts here.
                prevIndex = m.Index + m.Length;
            }
            // Copies the text after the last match; with no matches, all of s is copied.
            newscript.Append(s.Substring(prevIndex, s.Length - prevIndex));            

            return newscript.ToString();
        }

        /// <summary>
        /// Collects the id attribute of every layer element under the package root, in document
        /// order. An element without an id adds an empty string. Always returns true.
        /// </summary>
        private bool ListLayers(string cursel)
        {
            XmlNode document = sourceedit.director.pck.Root;
            XPathNavigator nav = document.CreateNavigator();
            members.Clear();
            XPathNodeIterator iter = nav.Select("descendant::layer");
            while (iter.MoveNext())
            {
                string thisid = iter.Current.GetAttribute("id", "");
                members.Add(thisid);
            }
            membersel = cursel;
            return true;
        }

        /// <summary>
        /// Compares ids case-insensitively, and stops at the first match.
        /// </summary>
        private bool FindLayer(string val)
        {
            XmlNode document = sourceedit.director.pck.Root;
            XPathNavigator nav = document.CreateNavigator();
            XPathNodeIterator iter = nav.Select("descendant::layer");
            while (iter.MoveNext())
            {
                string thisid = iter.Current.GetAttribute("id", "");
                if (thisid.ToLower() == val.ToLower())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same as ListLayers, but for scene elements.
        /// </summary>
        private bool ListScenes(string cursel)
        {
            XmlNode document = sourceedit.director.pck.Root;
            XPathNavigator nav = document.CreateNavigator();
            members.Clear();
            XPathNodeIterator iter = nav.Select("descendant::scene");
            while (iter.MoveNext())
            {
                string thisid = iter.Current.GetAttribute("id", "");
                members.Add(thisid);
            }
            membersel = cursel;
            return true;
        }

        private bool GetObjectVar(string objectid, string var, out string result)
        {
            result = var;
            return false;
        }

        private bool SetObjectVar(string objectid, string var, string newval)
        {
            return true;
        }

        /// <summary>
        /// True only while a director exists and src is exactly "#".
        /// </summary>
        public static bool IsDocumentScript(string src)
        {
            // JavaScript?
            if (DXStudioRootForm.Instance.director != null && src=="#")
                return true;

            return false;
        }

        /// <summary>
        /// With no director, "#" is the scene script. Otherwise src must equal the FullSrc of a
        /// loaded pack that has a World.
        /// </summary>
        public static bool IsSceneScript(string src)
        {
            // JavaScript?
            if (DXStudioRootForm.Instance.director == null)
            {
                if (src=="#")
                    return true;
            }
            else
            {
                foreach (MemoryPack mp in DXStudioRootForm.Instance.AllPacks)
                {
                    if (mp.World != null && mp.FullSrc == src)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// "objectdef=" does not contain "object=", so object-definition paths are not counted.
        /// Example: "x.dxscene?object=box" is true, and "x.dxscene?object=box?sequence=s" is false.
        /// </summary>
        public static bool IsObjectScript(string src)
        {
            if (src.IndexOf("object=") >= 0 && src.IndexOf("sequence=") < 0)		// objects are: document, scene, object
                return true;
            return false;
        }

        /// <summary>
        /// Excludes animation keyframe paths and XML views of an object definition.
        /// </summary>
        public static bool IsObjectDefScript(string src)
        {
            if (src.IndexOf("objectdef=") >= 0 && src.IndexOf("animation=") < 0 && src.IndexOf("?xml")<0)   // objects are: document, scene, object
                return true;
            return false;
        }

        /// <summary>
        /// An object path that also names a sequence.
        /// </summary>
        public static bool IsSeqKeyframeScript(string src)
        {
            if (src.IndexOf("object=") >= 0 && src.IndexOf("sequence=") >= 0)	// objects are: document, scene, object
                return true;
            return false;
        }

        /// <summary>
        /// An object-definition path that also names an animation.
        /// </summary>
        public static bool IsAnimKeyframeScript(string src)
        {
            if (src.IndexOf("objectdef=") >= 0 && src.IndexOf("animation=") >= 0)   // objects are: document, scene, object
                return true;
            return false;
        }

        public static bool IsDocumentXML(string src)
        {
            // The equality alone already decides the result: only "#?xml" qualifies.
            if (src.EndsWith("?xml") && src == "#?xml")
                return true;
            return false;
        }

        public static bool IsSceneXML(string src)
        {
            // Object-definition XML views are rejected first. With a director, the part before the
            // first '?' must name a loaded pack.
            if (src.EndsWith("?xml"))  // both start with #
            {
                if (src.IndexOf("?objectdef=") >= 0)
                    return false;
                if (DXStudioRootForm.Instance.director != null)
                {
                    if (GetWorld(src) != null)
                        return true;
                }
                else
                {
                    if (src == "#?xml")
                        return true;
                }
            }
            return false;
        }

        public static bool IsMeshXML(string src)
        {
            // XML view of an object definition.
            if (src.EndsWith("?xml") && src.IndexOf("objectdef=")>=0)
                return true;
            return false;
        }

        public static bool IsFX(string src)
        {
            // The suffix test is case-sensitive.
            if (src.EndsWith(".fx"))
                return true;
            return false;
        }

        public static WorldBase GetWorld(string src)
        {
            // Drops everything from the first '?' before comparing. The first matching pack's
            // World is returned, and it may itself be null.
            if (src.IndexOf("?")>=0) src = src.Substring(0,src.IndexOf("?"));
            foreach(MemoryPack pck in DXStudioRootForm.Instance.AllPacks)
            {
                if (pck.FullSrc==src) return pck.World;
            }
            return null;
        }

        public static string GetObjectId(string src)
        {
            // Takes the text after the first "object=" up to the next '?'. Example:
            // "a?object=box?time=2" gives "box". Returns an empty string when the key is absent.
            if (src.IndexOf("object=") >= 0)
            {
                string result = src.Substring(src.IndexOf("object=") + ("object=").Length);
                if (result.IndexOf("?")>=0) result = result.Substring(0,result.IndexOf("?"));
                return result;
            }
            return string.Empty;
        }

        public static string GetSequenceId(string src)
        {
            // Same extraction for "sequence=".
            if (src.IndexOf("sequence=") >= 0)
            {
                string result = src.Substring(src.IndexOf("sequence=") + ("sequence=").Length);
                if (result.IndexOf("?")>=0) result = result.Substring(0,result.IndexOf("?"));
                return result;
            }
            return string.Empty;
        }

        public static string GetAnimationId(string src)
        {
            // Same extraction for "animation=".
            if (src.IndexOf("animation=") >= 0)
            {
                string result = src.Substring(src.IndexOf("animation=") + ("animation=").Length);
                if (result.IndexOf("?")>=0) result = result.Substring(0,result.IndexOf("?"));
                return result;
            }
            return string.Empty;
        }

        public static float GetTime(string src)
        {
            // Returns 0 when the key is absent. A value that XmlRW.ParseFloat rejects is not
            // caught here.
            if (src.IndexOf("time=") >= 0)
            {
                string result = src.Substring(src.IndexOf("time=") + ("time=").Length);
                if (result.IndexOf("?") >= 0) result = result.Substring(0, result.IndexOf("?"));
                return XmlRW.ParseFloat(result);
            }
            return 0;
        }
                                        
        public static string GetObjectDefId(string src)
        {
            // Same extraction for "objectdef=".
            if (src.IndexOf("objectdef=") >= 0)
            {
                string result = src.Substring(src.IndexOf("objectdef=") + ("objectdef=").Length);
                if (result.IndexOf("?")>=0) result = result.Substring(0,result.IndexOf("?"));
                return result;
            }
            return string.Empty;
        }

        public static string GetSceneSrc(string src)
        {
            // Returns src unchanged when it has no '?'.
            if (src.IndexOf("?") >= 0) src = src.Substring(0, src.IndexOf("?"));
            return src;
        }

        public string ShowError(string s, int line, int start, int length)
        {
            try
            {
                int pos=0;
                for (int i=0; i<line; i++)
                {
                    pos = s.IndexOf("\n", pos)+1;
                    if (pos >= s.Length)
                        break;
                }
                // Newline characters at the line start are skipped, so \r\n endings and empty
                // lines do not throw the column off.
                while (pos < s.Length && (s[pos] == '\r' || s[pos] == '\n'))
                    pos++;
                start+=pos;
                // A span that reaches the last character or beyond leaves s unmarked.
                if (start + length >= s.Length) return s;
                s = s.Substring(0, start) + rtf_error_begin + s.Substring(start, length) + rtf_error_end + s.Substring(start+length);
            }
            catch
            { }

            // If anything in the try throws, s is still the untouched input, since it is
            // reassigned only in the last step.
            return s;
        }

        private float GetFloat(string val)
        {
            // Gives 0 when parsing throws.
            float ret = 0;
            try
            {
                ret = XmlRW.ParseFloat(val);
            }
            catch
            {
            }
            return ret;
        }

        /// <summary>
        /// Checks the string for a cursor, and if found strips it and returns true
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private bool FindCursor(ref string str)
        {
            // Removes every marker, not just the first.
            if (str.IndexOf("\x1b")>=0)
            {
                str = str.Replace("\x1b", "");
                return true;
            }
            return false;
        }

        /// <summary>
        /// Get rid of extranous strings in case a sneaky cursor got through
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private string StrTidy(string str)
        {
            // Spaces are kept; only the marker, line breaks and tabs are removed.
            str = str.Replace("\x1b", "");
            str = str.Replace("\n", "");
            str = str.Replace("\r", "");
            str = str.Replace("\t", "");
            return str;
        }

        private bool GetVar(string name, out string result)
        {
            result = string.Empty;
            // The name is cut at the first '('. The match is exact and case-sensitive, and the
            // first entry found wins.
            int brktpos = name.IndexOf("(");
            if (brktpos >= 0)
            {
                name = name.Substring(0, brktpos);
            }
            bool retval = false;
            foreach (ScriptVar thisvar in scriptvars)
            {
                if (thisvar.name == name)
                {
                    result = thisvar.val;
                    retval = true;
                    break;
                }
            }
            return retval;
        }

        private bool DelVar(string name)
        {
            ScriptVar foundvar = null;
            foreach (ScriptVar thisvar in scriptvars)
            {
                if (thisvar.name == name)
                {
                    foundvar = thisvar;
                    break;
                }
            }
            // The entry is removed after the loop, because changing an ArrayList while enumerating
            // it makes the enumerator throw. Only the first entry with that name is removed.
            if (foundvar != null)
            {
                scriptvars.Remove(foundvar);
                return true;
            }
            return false;
        }
#endregion

#region JavaScript

        public bool Validate(out string scriptcol)
        {
            // Errors from a previous run are dropped, so the list reflects only this validation.
            scripterrors.Clear();

            // Clear out any cursor marker which could have been pasted into the content
            script = script.Replace("\x1b", "");
            
            // Perform Validation, and return error list in form: line,pos,length,description\nline,pos,length,description\n...
            string errlist = DXStudioRootForm.Instance.JSValidate(script);

            // Backslashes are doubled before any RTF codes are inserted, so the control words
            // added by ShowError and the highlighter keep their single backslashes.
            scriptcol = script;
            scriptcol = scriptcol.Replace("\\", "\\\\");

            if (errlist.Length > 0)
            {
                bool found = false;
                // Carriage returns are dropped so that CRLF output splits into clean lines.
                errlist = errlist.Replace("\r", "");
                string[] errlines = errlist.Split('\n');
                foreach (string errline in errlines)
                {
                    string okline = errline.Trim();
                    if (okline.Length > 0)
                    {
                        if (okline.StartsWith("INFO:"))
                        {
                            string info = okline.Substring(5);
                            string[] infos = info.Split(';');
                        }
                        else
                        {
                            // Each error line is "line,pos,length description", split at the first
                            // space. Lines without a space are ignored.
                            int firstspacepos = okline.IndexOf(" ");
                            if (firstspacepos>=0)
                            {
                                string errdesc = okline.Substring(firstspacepos+1);
                                string errpos = okline.Substring(0, firstspacepos);
                                string[] errposarr = errpos.Split(',');
                                int linenum = 0;
                                int posnum = 0;
                                int length = 1;

                                try
                                {
                                    linenum = int.Parse(errposarr[0]);
                                    posnum = int.Parse(errposarr[1]);
                                    length = int.Parse(errposarr[2]);
                                }
                                catch { }

                                scriptcol = ShowError(scriptcol, linenum, posnum, length);
                                // The reported line and position are one-based; the parsed values
                                // are zero-based.
                                Error(errdesc + " at line " + (linenum+1) + ", position " + (posnum+1));

                                found = true;
                            }
                        }
                    }
                }
                // Returns false only when at least one error line was parsed. Only INFO lines, or
                // no lines at all, lead to true. The text is highlighted in both cases.
                if (found)
                {
                    scriptcol = JSSyntaxHighlightWithType(scriptcol);
                    return false;
                }
            }

            scriptcol = JSSyntaxHighlightWithType(scriptcol);

            return true;
        }

        /// <summary>
        /// Add an error here, to be reported on Compile
        /// </summary>
        /// <param name="desc"></param>
        public void Error(string desc)
        {
            // Each error's index is the count before it is added, so indexes run from 0 in the
            // order reported.
            ScriptError thiserr = new ScriptError(scripterrors.Count, desc);
            scripterrors.Add(thiserr);
        }
#endregion
    }
}
