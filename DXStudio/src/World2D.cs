/*
 * Extends the world base with a 2D scene whose objects and controls are XML object elements
 * appended to the package root. The float scene-coordinate overloads truncate to an integer point
 * and forward to the point-based add methods. Those methods count the existing object elements and
 * return null once eight exist, unless the edition feature check allows more. Otherwise they make
 * the generated id unique, write an init child holding the position and any type-specific
 * defaults, select the new id and, only when commit is true, record the change. Lookups match
 * object definitions by id or by resolved source path, ignoring case.
 */
using System;
using System.Data;
using System.Xml;
using System.Xml.XPath;
using System.Drawing;
using DXStudio.Own3D;
using System.Windows.Forms;

using System.Collections.Generic;
using System.Xml.Serialization;



namespace DXStudio
{
    public class World2D : WorldBase
    {
        public Background background;
        public GridConfig2D gridconfig = new GridConfig2D();
        public int paperwidth = -1;
        public int paperheight = -1;

        public World2D()
        {

        }


        /// <summary>
        /// Both sides are lowercased before comparing, and the first match in list order wins. The
        /// result is null when nothing matches, and a null thisid throws at ToLower.
        /// </summary>
        public ObjectDef2D FindObjectDef(string thisid)
        {
            foreach (ObjectDef2D od in ObjectDefs)
            {
                if (od.Id.ToLower() == thisid.ToLower())
                {
                    return od;
                }
            }
            return null;
        }

        public List<ObjectDef2D> FindObjectDefsSrc(string thissrc)
        {
            List<ObjectDef2D> objectdefs = new List<ObjectDef2D>();
            // The argument is first resolved against this world's FullSrc, so a relative source
            // compares equal to a definition's full path. Every match is collected in list order,
            // and an empty list means none matched.
            thissrc = Utils.DXPathCombine(FullSrc, thissrc);
            foreach (ObjectDef2D od in ObjectDefs)
            {
                if (string.Equals(od.FullSrc, thissrc, StringComparison.InvariantCultureIgnoreCase))
                {
                    objectdefs.Add(od);
                }
            }
            return objectdefs;
        }

        public Vector2 GetSize(XmlNode thisxmlnode)
        {
            // Starts at (0,0), which is what is returned if the reader leaves the reference
            // untouched.
            Vector2 s = new Vector2(0, 0);
            XmlRW.GetVector2Property(thisxmlnode, "size", ref s);
            return s;
        }

        public Vector2 GetSize(XmlNode thisxmlnode, Vector2 defsize)
        {
            // The caller's default is returned unless the reader replaces it with the node's size
            // value.
            XmlRW.GetVector2Property(thisxmlnode, "size", ref defsize);
            return defsize;
        }

        public override XmlNode WorldAdd(string type)
        {
            // Defaults to the document origin (0,0), with the change committed.
            return WorldAdd(type, new System.Drawing.Point(0, 0), true);
        }

        public override XmlNode WorldAdd(string type, bool commit)
        {
            return WorldAdd(type, new System.Drawing.Point(0, 0), commit);
        }
        /// <summary>
        /// In 2D the scene point is the document position.
        /// </summary>
        public override XmlNode WorldAdd(string type, bool commit, float scenex, float sceney)
        {
            // The casts truncate toward zero: 10.9 becomes 10 and -0.5 becomes 0.
            return WorldAdd(type, new Point((int)scenex, (int)sceney), commit);
        }

        /// <summary>
        /// Same truncation as the object overload, forwarding to the point-based ControlAdd.
        /// </summary>
        public override XmlNode ControlAdd(string controldef, bool commit, float scenex, float sceney)
        {
            return ControlAdd(controldef, new Point((int)scenex, (int)sceney), commit);
        }

        public override XmlNode WorldAdd(string type, Point p, bool commit)
        {
            // auto generate id from type    
            string newid = type + "_1";
            // Becomes false once any existing object has a type other than camera or light.
            bool nocomponents = true;

            // get nav for this document
            XPathNavigator nav = pck.Root.CreateNavigator();

            // get iterator over each object
            XPathNodeIterator navIterator = nav.Select("descendant::object");

            // The descendant axis counts object elements at any depth below the root, nested ones
            // included, whatever their type.
            int numobjects = 0;
            // no more than 8 objects unless the edition allows more
            while (navIterator.MoveNext())
            {
                // GetAttribute returns an empty string when the attribute is absent, so an untyped
                // object counts as neither camera nor light.
                string thistype=navIterator.Current.GetAttribute("type", "").ToLower();
                if ((thistype != "camera") && (thistype != "light"))
                {
                    nocomponents = false;
                }
                numobjects += 1;
            }
            // The count is tested first, so the feature check only runs once 8 or more objects
            // exist. When the feature is unavailable the method returns null before touching the
            // document, so callers must handle a null result.
            if (((numobjects >=8)) && (DXStudioRootForm.Instance.FeatureAvailable("add more than 8 objects to the world", Edition.Standard)==false))
            {
                return null;
            }
            
            // assign new node to null so we return that
            // incase we don't add a node
            XmlNode newnode = null;



            // is the id we have unique?
            Utils.MakeNameUnique(pck, NameType.Object, ref newid);
            // add node
            newnode = pck.Root.OwnerDocument.CreateNode(XmlNodeType.Element, "object", "");
            // The type attribute keeps the caller's casing, while the default-setting branches
            // below compare a lowercased copy.
            XmlRW.SetAString(newnode, "id", newid);
            XmlRW.SetAString(newnode, "type", type);


            // The init element holds the starting property values, beginning with the position.
            XmlNode initnode = pck.Root.OwnerDocument.CreateNode(XmlNodeType.Element, "init", "");

            // set the position
            XmlRW.SetVector2Property(initnode, "position", p.X, p.Y);

            // Matching is case-insensitive, so "Text" and "TEXT" both get text defaults. Any type
            // not listed gets only a position.
            if (type.ToLower() == "text")
            {
                // try to find the font
                string f = GetDefaultFont(lastFontUsed);
                XmlRW.SetFontProperty(initnode, "font", f, TextAlignValue.Left, 0, 0, 1.0f);


                // set the default colour
                XmlRW.SetColourProperty(initnode, "colour", Color.LightGray);

                XmlRW.SetStringProperty(initnode, "text", "new text");
            }

            else if (type.ToLower() == "label")
            {
                // try to find the font
                string f = GetDefaultFont(lastFontUsed);
                XmlRW.SetFontProperty(initnode, "font", f, TextAlignValue.Left, 0, 0, 1.0f);

                // set the default colour
                XmlRW.SetColourProperty(initnode, "colour", Color.LightGray);

                XmlRW.SetStringProperty(initnode, "text", "new text");
            }

            else if (type.ToLower() == "list")
            {
                // try to find the font
                string f = GetDefaultFont(lastFontUsed);
                XmlRW.SetFontProperty(initnode, "font", f, TextAlignValue.Left, 0, 0, 1.0f);

                // set the default colour
                XmlRW.SetColourProperty(initnode, "colour", Color.LightGray);

                // The default text holds three entries separated by <br> markers.
                XmlRW.SetStringProperty(initnode, "text", "item1<br>item2<br>item3");

                // Lists also get a text bound width of 200 and a white border colour.
                XmlRW.SetPropFloat(initnode, "ui.textBoundWidth", 200);
                XmlRW.SetPropColour(initnode, "ui.textBorderCol", Color.White);
            }

            else if(type.ToLower()=="effectplane")
            {
                // set the default scale
                XmlRW.SetVector2Property(initnode, "scale", 256, 256);
            }

            // The init child is attached before the object joins the root, so the node is already
            // complete once it is in the document.
            newnode.AppendChild(initnode);

            // The new object becomes the last direct child of the root, whatever the depth of
            // existing objects.
            pck.Root.AppendChild(newnode);

            // change the selection
            Som.SelectionSet(newid);

            // note change
            if (commit)
            {
                // With commit false the node is still added and selected, but no change is
                // recorded here.
                ChangedDoc("Add Object");
            }

            return newnode;
        }

        /// <summary>
        /// Follows the same limit check, unique-id and append sequence as WorldAdd, but writes only
        /// a position into init.
        /// </summary>
        public override XmlNode ControlAdd(string controldef, Point p, bool commit)
        {
            // auto generate id from type    
            string newid = controldef + "_1";

            // get nav for this document
            XPathNavigator nav = pck.Root.CreateNavigator();

            // get iterator over each object
            XPathNodeIterator navIterator = nav.Select("descendant::object");

            int numobjects = 0;
            // Every object element counts toward the limit here too, cameras and lights included.
            while (navIterator.MoveNext())
            {
                numobjects += 1;
            }
            if (((numobjects >= 8)) && (DXStudioRootForm.Instance.FeatureAvailable("add more than 8 objects to the world", Edition.Standard) == false))
            {
                return null;
            }

            // assign new node to null so we return that
            // incase we don't add a node
            XmlNode newnode = null;



            // is the id we have unique?
            Utils.MakeNameUnique(pck, NameType.Object, ref newid);

            // find control def
            ControlDef thisctrldef = this.FindControlDef(controldef);

            // Takes the size from the named control definition, or 240 by 30 when no definition is
            // found.
            float w, h;
            if (thisctrldef != null)
            {
                w = (float)thisctrldef.Width;
                h = (float)thisctrldef.Height;
            }
            else
            {
                w = 240;
                h = 30;
            }
            // add node
            newnode = pck.Root.OwnerDocument.CreateNode(XmlNodeType.Element, "object", "");
            XmlRW.SetAString(newnode, "id", newid);
            // The type is fixed to "control", and the definition name is kept in its own
            // controldef attribute.
            XmlRW.SetAString(newnode, "type", "control");
            XmlRW.SetAString(newnode, "controldef", controldef);


            XmlNode initnode = pck.Root.OwnerDocument.CreateNode(XmlNodeType.Element, "init", "");

            // set the position
            XmlRW.SetVector2Property(initnode, "position", p.X , p.Y);

            newnode.AppendChild(initnode);

            pck.Root.AppendChild(newnode);

            // change the selection
            Som.SelectionSet(newid);

            // note change
            if (commit)
            {
                ChangedDoc("Add Control");
            }

            return newnode;
        }

        /// <summary>
        /// A missing id or type comes back as an empty string. Hidden and frozen are true only for
        /// the value "yes" in any letter case, and od is null when no definition id matches the
        /// type.
        /// </summary>
        public void GetObjectInfo(XmlNode thisxmlnode, out string thisid, out string thistype, out bool hidden, out bool frozen, out ObjectDef2D od)
        {
            XmlNode n;

            n = thisxmlnode.Attributes.GetNamedItem("id", "");
            if (n != null)
                thisid = n.Value;
            else
                thisid = string.Empty;
            n = thisxmlnode.Attributes.GetNamedItem("type", "");
            if (n != null)
                thistype = n.Value;
            else
                thistype = string.Empty;
            n = thisxmlnode.Attributes.GetNamedItem("hidden", "");
            if (n != null)
            {
                if (n.Value.ToLower() == "yes")
                {
                    hidden = true;
                }
                else
                {
                    hidden = false;
                }
            }
            else
            {
                hidden = false;
            }
            n = thisxmlnode.Attributes.GetNamedItem("frozen", "");
            if (n != null && n.Value.Equals("yes", StringComparison.CurrentCultureIgnoreCase))
                frozen = true;
            else
                frozen = false;

            // The definition is found by the object's type, through the case-insensitive id
            // search.
            od = FindObjectDef(thistype);
        }
    }
}
