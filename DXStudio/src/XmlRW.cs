using System;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Drawing;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;

namespace DXStudio
{
  /// <summary>
  /// helpers for reading and writing values in Xml nodes
  /// </summary>
  public static class XmlRW
  {
    /// <summary>
    /// Lower-cases the text and treats any value starting with y, 1 or t as true, so "Yes", "1" and
    /// "TRUE" give true while "no", "0", "false" and "" give false. Calling it with null throws at
    /// ToLower. GetABool applies the same first-letter test directly to an attribute.
    /// </summary>
    static public bool BoolValue(string val)
    {
      string v = val.ToLower();
      if (v.StartsWith("y"))
        return (true);
      if (v.StartsWith("1"))
        return (true);
      if (v.StartsWith("t"))
        return (true);
      return (false);
    }

    /// <summary>
    /// Compares one named child element, not a prop element, under two property-group nodes. The
    /// result is true when neither group has the child, when the state attributes match as
    /// booleans, or when the value attributes match as strings. If only the second group has the
    /// child, the first has no attributes to test and the result is false.
    /// </summary>
    static public bool NodePropertiesEqual(XmlNode propgroupnode0, XmlNode propgroupnode1, string property)
    {
      if (propgroupnode0 == null || propgroupnode1 == null)
        return (false);
      // An empty property name counts as equal without looking at either node's content.
      if (string.IsNullOrEmpty(property))
        return (true);

      XmlNode node0 = propgroupnode0.SelectSingleNode("child::" + property);
      XmlNode node1 = propgroupnode1.SelectSingleNode("child::" + property);
      if (node0 == null && node1 == null)
        return (true);
      // Missing attributes on node1, or a missing node1, read as false or "", so a first node with
      // state="no" matches a second group that lacks the child.
      if (XmlRW.AExists(node0, "state"))
        if (XmlRW.GetABool(node0, "state") == XmlRW.GetABool(node1, "state"))
          return (true);
      // Reached when state is absent or differs, so a differing state can still give true here
      // when both value attributes are equal.
      if (XmlRW.AExists(node0, "value"))
        if (XmlRW.GetAString(node0, "value") == XmlRW.GetAString(node1, "value"))
          return (true);
      return (false);
    }

    /// <summary>
    /// Reads a boolean into state and leaves it unchanged when neither layout is found. The prop
    /// element with the mapped id wins over a child element named name; both keep the flag in a
    /// state attribute parsed by GetABool.
    /// </summary>
    static public void GetBooleanProperty(XmlNode node, string name, ref bool state)
    {
      if (node == null)
        return;
      XmlNode newnode;
      string newname = Utils.MapPropertyToNew(name);
      // The mapped name is spliced between double quotes in the XPath literal, so names must not
      // contain a double quote or the query will not parse.
      newnode = node.SelectSingleNode("child::prop[attribute::id=\"" + newname + "\"]");
      if (newnode == null)
        newnode = node.SelectSingleNode("child::" + name);
      if (newnode != null)
        state = XmlRW.GetABool(newnode, "state");
    }

    /// <summary>
    /// Writes a boolean in the prop layout and removes the named-element form, so the node ends
    /// with one prop for this id. An existing prop is reused and only its state attribute is
    /// rewritten; its type attribute is left as it was.
    /// </summary>
    static public void SetBooleanProperty(XmlNode node, string name, bool state)
    {
      if (node == null)
        return;
      // SelectSingleNode returns the first match only, so just one named child is removed per
      // call.
      XmlNode oldnode = node.SelectSingleNode("child::" + name);
      if (oldnode != null)
        node.RemoveChild(oldnode);

      string newname = Utils.MapPropertyToNew(name);
      XmlNode newnode = (node.SelectSingleNode("child::prop[attribute::id=\"" + newname + "\"]"));
      if (newnode == null)
      {
        // A new prop is appended after the node's existing children, carrying id, type="bool" and
        // then state.
        newnode = node.OwnerDocument.CreateElement("prop");
        XmlRW.SetAString(newnode, "id", newname);
        XmlRW.SetAString(newnode, "type", "bool");
        node.AppendChild(newnode);
      }
      XmlRW.SetABool(newnode, "state", state);
    }

    /// <summary>
    /// Reads a float from the value attribute, preferring the prop layout. When a node is found but
    /// its value attribute is missing or unparsable, GetAFloat gives 0 and that 0 replaces the
    /// caller's value.
    /// </summary>
    static public void GetFloatProperty(XmlNode node, string name, ref float thisvalue)
    {
      if (node == null)
        return;
      XmlNode newnode;
      string newname = Utils.MapPropertyToNew(name);
      newnode = node.SelectSingleNode("child::prop[attribute::id=\"" + newname + "\"]");
      bool isfov = false;
      if (newnode == null)
      {
        newnode = node.SelectSingleNode("child::" + name);
        // Only the named-element fov is converted: its value is multiplied by 180/π, so 0.7853982
        // becomes 45. An fov found as a prop is returned as stored.
        if (name == "fov")
          isfov = true;
      }
      if (newnode != null)
      {
        thisvalue = XmlRW.GetAFloat(newnode, "value");
        if (isfov)
          thisvalue = thisvalue / 3.1415927f * 180.0f;
      }
    }

    /// <summary>
    /// Float writer with the same replace-then-upsert steps as SetBooleanProperty, using
    /// type="float". SetAFloat formats in the invariant culture, so 1.5 is stored as "1.5" under
    /// every locale. No fov conversion is made on write.
    /// </summary>
    static public void SetFloatProperty(XmlNode node, string name, float thisvalue)
    {
      if (node == null)
        return;
      XmlNode oldnode = node.SelectSingleNode("child::" + name);
      if (oldnode != null)
        node.RemoveChild(oldnode);

      string newname = Utils.MapPropertyToNew(name);
      XmlNode newnode = (node.SelectSingleNode("child::prop[attribute::id=\"" + newname + "\"]"));
      if (newnode == null)
      {
        newnode = node.OwnerDocument.CreateElement("prop");
        XmlRW.SetAString(newnode, "id", newname);
        XmlRW.SetAString(newnode, "type", "float");
        node.AppendChild(newnode);
      }
      XmlRW.SetAFloat(newnode, "value", thisvalue);
    }

    /// <summary>
    /// Int reader with the same lookup order; a found node whose value attribute is missing or not
    /// an invariant-culture integer yields 0, e.g. value="2.5" gives 0.
    /// </summary>
    static public void GetIntProperty(XmlNode node, string name, ref int thisvalue)
    {
      if (node == null)
        return;
      XmlNode newnode;
      string newname = Utils.MapPropertyToNew(name);
      newnode = node.SelectSingleNode("child::prop[attribute::id=\"" + newname + "\"]");
      if (newnode == null)
        newnode = node.SelectSingleNode("child::" + name);
      if (newnode != null)
        thisvalue = XmlRW.GetAInt(newnode, "value");
    }

    /// <summary>
    /// Int writer: named child removed, prop with type="int" found or created, value written as an
    /// invariant-culture integer.
    /// </summary>
    static public void SetIntProperty(XmlNode node, string name, int thisvalue)
    {
      if (node == null)
        return;
      XmlNode oldnode = node.SelectSingleNode("child::" + name);
      if (oldnode != null)
        node.RemoveChild(oldnode);

      string newname = Utils.MapPropertyToNew(name);
      XmlNode newnode = (node.SelectSingleNode("child::prop[attribute::id=\"" + newname + "\"]"));
      if (newnode == null)
      {
        newnode = node.OwnerDocument.CreateElement("prop");
        XmlRW.SetAString(newnode, "id", newname);
        XmlRW.SetAString(newnode, "type", "int");
        node.AppendChild(newnode);
      }
      XmlRW.SetAInt(newnode, "value", thisvalue);
    }

    /// <summary>
    /// String reader; a found node without a value attribute yields "" rather than keeping the
    /// caller's string.
    /// </summary>
    static public void GetStringProperty(XmlNode node, string name, ref string thisvalue)
    {
      if (node == null)
        return;
      XmlNode newnode;
      string newname = Utils.MapPropertyToNew(name);
      newnode = node.SelectSingleNode("child::prop[attribute::id=\"" + newname + "\"]");
      if (newnode == null)
        newnode = node.SelectSingleNode("child::" + name);
      if (newnode != null)
        thisvalue = XmlRW.GetAString(newnode, "value");
    }

    /// <summary>
    /// String writer using type="string"; thisstring is stored verbatim in the value attribute.
    /// </summary>
    static public void SetStringProperty(XmlNode node, string name, string thisstring)
    {
      if (node == null)
        return;
      XmlNode oldnode = node.SelectSingleNode("child::" + name);
      if (oldnode != null)
        node.RemoveChild(oldnode);

      string newname = Utils.MapPropertyToNew(name);
      XmlNode newnode = (node.SelectSingleNode("child::prop[attribute::id=\"" + newname + "\"]"));
      if (newnode == null)
      {
        newnode = node.OwnerDocument.CreateElement("prop");
        XmlRW.SetAString(newnode, "id", newname);
        XmlRW.SetAString(newnode, "type", "string");
        node.AppendChild(newnode);
      }
      XmlRW.SetAString(newnode, "value", thisstring);
    }

    /// <summary>
    /// Reads only the src attribute of a named child element; no prop lookup is made. thisvalue
    /// stays unchanged when either the child or its src attribute is missing.
    /// </summary>
    static public void GetStringSrcProperty(XmlNode node, string name, ref string thisvalue)
    {
      if (node == null)
        return;
      XmlNode thisnode = node.SelectSingleNode("child::" + name);
      if (thisnode != null)
      {
        XmlNode valuenode = thisnode.Attributes.GetNamedItem("src");
        if (valuenode != null)
        {
          try
          {
            thisvalue = valuenode.Value;
          }
          catch (Exception)
          {

          }
        }
      }
    }

    /// <summary>
    /// Updates the named child in place rather than replacing it, so its other attributes survive.
    /// The element is created only when missing, then its src attribute is set.
    /// </summary>
    static public void SetStringSrcProperty(XmlNode node, string name, string thisstring)
    {
      if (node == null)
        return;
      XmlNode thisnode = node.SelectSingleNode("child::" + name);
      if (thisnode == null)
      {
        thisnode = node.OwnerDocument.CreateNode(XmlNodeType.Element, name, "");
        node.AppendChild(thisnode);
      }
      XmlNode valuenode = thisnode.Attributes.GetNamedItem("src");
      if (valuenode == null)
      {
        // A freshly created attribute is attached by the SetNamedItem call below; an existing one
        // is simply re-set, since SetNamedItem replaces by name.
        valuenode = node.OwnerDocument.CreateNode(XmlNodeType.Attribute, "src", "");
      }
      valuenode.Value = thisstring;
      thisnode.Attributes.SetNamedItem(valuenode);
    }

    /// <summary>
    /// Width and height are overridden separately and only when their attribute exists, so a node
    /// holding only width keeps the caller's height.
    /// </summary>
    static public void GetSizeProperty(XmlNode node, string name, ref float width, ref float height)
    {
      if (node == null)
        return;
      XmlNode newnode;
      string newname = Utils.MapPropertyToNew(name);
      newnode = node.SelectSingleNode("child::prop[attribute::id=\"" + newname + "\"]");
      if (newnode == null)
        newnode = node.SelectSingleNode("child::" + name);
      if (newnode != null)
      {
        if (XmlRW.AExists(newnode, "width"))
          width = XmlRW.GetAFloat(newnode, "width");
        if (XmlRW.AExists(newnode, "height"))
          height = XmlRW.GetAFloat(newnode, "height");
      }
    }

    /// <summary>
    /// Writes both dimensions on one prop; the prop gets type="float" even though it holds width
    /// and height attributes rather than value.
    /// </summary>
    static public void SetSizeProperty(XmlNode node, string name, float width, float height)
    {
      if (node == null)
        return;
      XmlNode oldnode = node.SelectSingleNode("child::" + name);
      if (oldnode != null)
        node.RemoveChild(oldnode);

      string newname = Utils.MapPropertyToNew(name);
      XmlNode newnode = (node.SelectSingleNode("child::prop[attribute::id=\"" + newname + "\"]"));
      if (newnode == null)
      {
        newnode = node.OwnerDocument.CreateElement("prop");
        XmlRW.SetAString(newnode, "id", newname);
        XmlRW.SetAString(newnode, "type", "float");
        node.AppendChild(newnode);
      }
      XmlRW.SetAFloat(newnode, "width", width);
      XmlRW.SetAFloat(newnode, "height", height);
    }
    

    /// <summary>
    /// Reads the value and datacolumn attributes of a named child; each output stays unchanged when
    /// its attribute is missing.
    /// </summary>
    static public void GetStringAndDataProperty(XmlNode node, string name, ref string thisvalue, ref string thisdatasource)
    {
      if (node == null)
        return;
      XmlNode thisnode = node.SelectSingleNode("child::" + name);      
      if (thisnode != null)
      {
        XmlNode valuenode = thisnode.Attributes.GetNamedItem("value");
        if (valuenode != null)
        {
          try
          {
            thisvalue = valuenode.Value;
          }
          catch (Exception)
          {

          }
        }
        XmlNode sourcenode = thisnode.Attributes.GetNamedItem("datacolumn");
        if (sourcenode != null)
        {
          try
          {
            thisdatasource = sourcenode.Value;
          }
          catch (Exception)
          {

          }
        }
      }
    }

    /// <summary>
    /// Creates the named child if needed and stores thisstring in its value attribute before
    /// handling the data-source attribute.
    /// </summary>
    static public void SetStringAndDataProperty(XmlNode node, string name, string thisstring, string thisdatasource)
    {
      if (node == null)
        return;
      XmlNode thisnode = node.SelectSingleNode("child::" + name);
      if (thisnode == null)
      {
        thisnode = node.OwnerDocument.CreateNode(XmlNodeType.Element, name, "");
        node.AppendChild(thisnode);
      }
      XmlNode valuenode = thisnode.Attributes.GetNamedItem("value");
      if (valuenode == null)
      {
        valuenode = node.OwnerDocument.CreateNode(XmlNodeType.Attribute, "value", "");
      }
      valuenode.Value = thisstring;
      thisnode.Attributes.SetNamedItem(valuenode);
      XmlNode sourcenode = thisnode.Attributes.GetNamedItem("datasource");
      if (sourcenode == null)
      {
        sourcenode = node.OwnerDocument.CreateNode(XmlNodeType.Attribute, "datacolumn", "");
      }
      sourcenode.Value = thisdatasource;
      thisnode.Attributes.SetNamedItem(sourcenode);
    }

    /// <summary>
    /// Vector reader; once a node is found all three components are overwritten, and a missing x, y
    /// or z becomes 0.
    /// </summary>
    static public void GetVectorProperty(XmlNode node, string name, ref Own3D.Vector3 thisvalue)
    {
      if (node == null)
        return;
      XmlNode newnode;
      string newname = Utils.MapPropertyToNew(name);
      newnode = node.SelectSingleNode("child::prop[attribute::id=\"" + newname + "\"]");
      if (newnode == null)
        newnode = node.SelectSingleNode("child::" + name);
      if (newnode != null)
      {
        thisvalue.X = XmlRW.GetAFloat(newnode, "x");
        thisvalue.Y = XmlRW.GetAFloat(newnode, "y");
        thisvalue.Z = XmlRW.GetAFloat(newnode, "z");
      }
    }

    /// <summary>
    /// Vector writer; name is reassigned to the mapped name, so the prop id follows the same
    /// mapping as the other setters.
    /// </summary>
    static public void SetVectorProperty(XmlNode node, string name, Own3D.Vector3 thisvalue)
    {
      if (node == null)
        return;
      XmlNode oldnode = node.SelectSingleNode("child::" + name);
      if (oldnode != null)
        node.RemoveChild(oldnode);

      name = Utils.MapPropertyToNew(name);
      XmlNode newnode = (node.SelectSingleNode("child::prop[attribute::id=\"" + name + "\"]"));
      if (newnode == null)
      {
        newnode = node.OwnerDocument.CreateElement("prop");
        XmlRW.SetAString(newnode, "id", name);
        XmlRW.SetAString(newnode, "type", "vector");
        node.AppendChild(newnode);
      }
      XmlRW.SetAFloat(newnode, "x", thisvalue.X);
      XmlRW.SetAFloat(newnode, "y", thisvalue.Y);
      XmlRW.SetAFloat(newnode, "z", thisvalue.Z);
    }

    /// <summary>
    /// Passes the X and Y fields of v by reference, so the two-float overload writes straight into
    /// the caller's vector.
    /// </summary>
    static public void GetVector2Property(XmlNode node, string name, ref Own3D.Vector2 v)
    {
      GetVector2Property(node, name, ref v.X, ref v.Y);
    }

    /// <summary>
    /// Same lookup order as the other readers; both x and y are overwritten, and a missing
    /// attribute reads as 0.
    /// </summary>
    static public void GetVector2Property(XmlNode node, string name, ref float x, ref float y)
    {
      if (node == null)
        return;
      XmlNode newnode;
      string newname = Utils.MapPropertyToNew(name);
      newnode = node.SelectSingleNode("child::prop[attribute::id=\"" + newname + "\"]");
      if (newnode == null)
        newnode = node.SelectSingleNode("child::" + name);
      if (newnode != null)
      {
        x = XmlRW.GetAFloat(newnode, "x");
        y = XmlRW.GetAFloat(newnode, "y");
      }
    }

    static public void SetVector2Property(XmlNode node, string name, Own3D.Vector2 v)
    {
      SetVector2Property(node, name, v.X, v.Y);
    }

    /// <summary>
    /// Writes type="vector" like the 3D writer but only x and y; reading this prop with
    /// GetVectorProperty would give z = 0.
    /// </summary>
    static public void SetVector2Property(XmlNode node, string name, float x, float y)
    {
      if (node == null)
        return;
      XmlNode oldnode = node.SelectSingleNode("child::" + name);
      if (oldnode != null)
        node.RemoveChild(oldnode);

      string newname = Utils.MapPropertyToNew(name);
      XmlNode newnode = (node.SelectSingleNode("child::prop[attribute::id=\"" + newname + "\"]"));
      if (newnode == null)
      {
        newnode = node.OwnerDocument.CreateElement("prop");
        XmlRW.SetAString(newnode, "id", newname);
        XmlRW.SetAString(newnode, "type", "vector");
        node.AppendChild(newnode);
      }
      XmlRW.SetAFloat(newnode, "x", x);
      XmlRW.SetAFloat(newnode, "y", y);
    }

    /// <summary>
    /// Quaternion reader; all four components are overwritten when a node is found, and a missing w
    /// reads as 0, not 1.
    /// </summary>
    static public void GetQuaternionProperty(XmlNode node, string name, ref Own3D.Quaternion q)
    {
      if (node == null)
        return;
      XmlNode newnode = node.SelectSingleNode("child::" + name);
      string newname = Utils.MapPropertyToNew(name);
      newnode = node.SelectSingleNode("child::prop[attribute::id=\"" + newname + "\"]");
      if (newnode == null)
        newnode = node.SelectSingleNode("child::" + name);
      if (newnode != null)
      {
        q.X = XmlRW.GetAFloat(newnode, "x");
        q.Y = XmlRW.GetAFloat(newnode, "y");
        q.Z = XmlRW.GetAFloat(newnode, "z");
        q.W = XmlRW.GetAFloat(newnode, "w");
      }
    }

    /// <summary>
    /// Quaternion writer with type="quaternion" and x, y, z, w attributes.
    /// </summary>
    static public void SetQuaternionProperty(XmlNode node, string name, Own3D.Quaternion q)
    {
      if (node == null)
        return;
      XmlNode oldnode = node.SelectSingleNode("child::" + name);
      if (oldnode != null)
        node.RemoveChild(oldnode);

      string newname = Utils.MapPropertyToNew(name);
      XmlNode newnode = (node.SelectSingleNode("child::prop[attribute::id=\"" + newname + "\"]"));
      if (newnode == null)
      {
        newnode = node.OwnerDocument.CreateElement("prop");
        XmlRW.SetAString(newnode, "id", newname);
        XmlRW.SetAString(newnode, "type", "quaternion");
        node.AppendChild(newnode);
      }
      XmlRW.SetAFloat(newnode, "x", q.X);
      XmlRW.SetAFloat(newnode, "y", q.Y);
      XmlRW.SetAFloat(newnode, "z", q.Z);
      XmlRW.SetAFloat(newnode, "w", q.W);
    }

    /// <summary>
    /// Reads a look-at target from a named child. targetid is kept when the attribute is missing,
    /// but flip is always overwritten once the child exists, becoming false when absent.
    /// </summary>
    static public void GetLookAtProperty(XmlNode node, string name, ref string targetid, ref bool flip)
    {
      if (node == null)
        return;
      XmlNode thisnode = node.SelectSingleNode("child::" + name);
      if (thisnode != null)
      {
        XmlNode valuenode = thisnode.Attributes.GetNamedItem("targetid");
        if (valuenode != null)
        {
          targetid = valuenode.Value;
        }
        flip = XmlRW.GetABool(thisnode, "flip");
      }
    }

    /// <summary>
    /// There is no null check here, so ninit must be non-null. The child and its targetid attribute
    /// are updated in place, and flip is written as yes/no.
    /// </summary>
    static public void SetLookAtProperty(XmlNode ninit, string name, string targetid, bool flip)
    {
      XmlNode thisnode = ninit.SelectSingleNode("child::" + name);
      if (thisnode == null)
      {
        thisnode = ninit.OwnerDocument.CreateNode(XmlNodeType.Element, name, "");
        ninit.AppendChild(thisnode);
      }
      XmlNode valuenode = thisnode.Attributes.GetNamedItem("targetid");
      if (valuenode == null)
      {
        valuenode = ninit.OwnerDocument.CreateNode(XmlNodeType.Attribute, "targetid", "");
      }
      valuenode.Value = targetid;
      thisnode.Attributes.SetNamedItem(valuenode);
      XmlRW.SetABool(thisnode, "flip", flip);
    }

    /// <summary>
    /// Reads only the soundid attribute of the named child; thisvalue is unchanged when the child
    /// or attribute is missing.
    /// </summary>
    static public void GetSoundProperty(XmlNode node, string name, ref string thisvalue)
    {
      if (node == null)
        return;
      XmlNode thisnode = node.SelectSingleNode("child::" + name);
      if (thisnode != null)
      {
        XmlNode valuenode = thisnode.Attributes.GetNamedItem("soundid");
        if (valuenode != null)
        {
          try
          {
            thisvalue = valuenode.Value;
          }
          catch (Exception)
          {

          }
        }
      }
    }

    /// <summary>
    /// Updates the soundid attribute of the named child in place, creating the child first if
    /// needed.
    /// </summary>
    static public void SetSoundProperty(XmlNode node, string name, string thisstring)
    {
      if (node == null)
        return;
      XmlNode thisnode = node.SelectSingleNode("child::" + name);
      if (thisnode == null)
      {
        thisnode = node.OwnerDocument.CreateNode(XmlNodeType.Element, name, "");
        node.AppendChild(thisnode);
      }
      XmlNode valuenode = thisnode.Attributes.GetNamedItem("soundid");
      if (valuenode == null)
      {
        valuenode = node.OwnerDocument.CreateNode(XmlNodeType.Attribute, "soundid", "");
      }
      valuenode.Value = thisstring;
      thisnode.Attributes.SetNamedItem(valuenode);
    }

    /// <summary>
    /// Unlike most readers here, this one resets every output to a default (empty type, Left, 0, 0,
    /// 1) whenever node is non-null, even when the font child is absent. Caller values are
    /// therefore never kept.
    /// </summary>
    static public void GetFontProperty(XmlNode node, string name, ref string type, ref TextAlignValue align, ref float height, ref float wrapwidth, ref float linespacing)
    {
      if (node == null)
        return;
      type = String.Empty;
      align = TextAlignValue.Left;
      height = 0.0f;
      wrapwidth = 0.0f;
      linespacing = 1.0f;
      XmlNode thisnode = node.SelectSingleNode("child::" + name);
      if (thisnode != null)
      {
        try
        {
          XmlNode valuenode = thisnode.Attributes.GetNamedItem("type");
          if (valuenode != null)
          {
            type = valuenode.Value;
          }
          // Alignment is matched case-insensitively; "centre" and "center" both give Centre, and
          // any other text leaves Left.
          valuenode = thisnode.Attributes.GetNamedItem("align");
          if (valuenode != null)
          {
            if (valuenode.Value.ToLower() == "left")
              align = TextAlignValue.Left;
            else if (valuenode.Value.ToLower() == "centre" || valuenode.Value.ToLower() == "center")
              align = TextAlignValue.Centre;
            else if (valuenode.Value.ToLower() == "right")
              align = TextAlignValue.Right;
          }
          // ParseFloat turns commas into points, so "12.5" and "12,5" both read as 12.5, and an
          // unparsable value gives 0.
          valuenode = thisnode.Attributes.GetNamedItem("height");
          if (valuenode != null)
          {
            height = XmlRW.ParseFloat(valuenode.Value);
          }
          valuenode = thisnode.Attributes.GetNamedItem("wrapwidth");
          if (valuenode != null)
          {
            wrapwidth = XmlRW.ParseFloat(valuenode.Value);
          }
          valuenode = thisnode.Attributes.GetNamedItem("linespacing");
          if (valuenode != null)
          {
            linespacing = XmlRW.ParseFloat(valuenode.Value);
          }
        }
        catch (Exception)
        {

        }
      }
    }

    /// <summary>
    /// Writes type, align, height and linespacing as attributes of the named child, which is
    /// updated in place. align is the lower-cased enum name, e.g. TextAlignValue.Centre becomes
    /// "centre", which GetFontProperty accepts.
    /// </summary>
    static public void SetFontProperty(XmlNode node, string name, string type, TextAlignValue align, float height, float wrapwidth, float linespacing)
    {
      if (node == null)
        return;
      XmlNode thisnode = node.SelectSingleNode("child::" + name);
      if (thisnode == null)
      {
        thisnode = node.OwnerDocument.CreateNode(XmlNodeType.Element, name, "");
        node.AppendChild(thisnode);
      }
      XmlNode valuenode = thisnode.Attributes.GetNamedItem("type");
      if (valuenode == null)
      {
        valuenode = node.OwnerDocument.CreateNode(XmlNodeType.Attribute, "type", "");
      }
      valuenode.Value = type;
      thisnode.Attributes.SetNamedItem(valuenode);
      valuenode = thisnode.Attributes.GetNamedItem("align");
      if (valuenode == null)
      {
        valuenode = node.OwnerDocument.CreateNode(XmlNodeType.Attribute, "align", "");
      }
      valuenode.Value = align.ToString().ToLower();
      thisnode.Attributes.SetNamedItem(valuenode);
      valuenode = thisnode.Attributes.GetNamedItem("height");
      if (valuenode == null)
      {
        valuenode = node.OwnerDocument.CreateNode(XmlNodeType.Attribute, "height", "");
      }
      // ToString uses the current culture and may write "12,5"; GetFontProperty still reads it as
      // 12.5 through ParseFloat.
      valuenode.Value = height.ToString();
      thisnode.Attributes.SetNamedItem(valuenode);
      // Any existing wrapwidth attribute is removed and the wrapwidth argument is not stored, so
      // GetFontProperty then returns 0 for it.
      valuenode = thisnode.Attributes.GetNamedItem("wrapwidth");
      if (valuenode != null)
      {
        XmlRW.ARemove(thisnode, "wrapwidth");
      }
      valuenode = thisnode.Attributes.GetNamedItem("linespacing");
      if (valuenode == null)
      {
        valuenode = node.OwnerDocument.CreateNode(XmlNodeType.Attribute, "linespacing", "");
      }
      valuenode.Value = linespacing.ToString();
      thisnode.Attributes.SetNamedItem(valuenode);
    }

    /// <summary>
    /// Returns true and sets thiscolour when either layout is found; on false thiscolour is
    /// untouched. The named-element layout stores 0–255 integers, while the prop layout stores 0–1
    /// floats.
    /// </summary>
    static public bool GetColourProperty(XmlNode node, string name, ref Color thiscolour)
    {
      if (node == null)
        return (false);

      XmlNode newnode;
      string newname = Utils.MapPropertyToNew(name);
      newnode = node.SelectSingleNode("child::prop[attribute::id=\"" + newname + "\"]");
      bool isold = false;
      if (newnode == null)
      {
        newnode = node.SelectSingleNode("child::" + name);
        isold = true;
      }
      // These 255 starting values only matter for alpha: r, g and b are assigned in both branches
      // whenever a node is found.
      byte r = 255;
      byte g = 255;
      byte b = 255;
      byte a = 255;
      if (newnode != null)
      {
        if (isold)
        {
          // Integers are cast to byte in an unchecked context, so 300 wraps to 44, and a missing
          // r, g or b gives 0.
          r = (byte)XmlRW.GetAInt(newnode, "r");
          g = (byte)XmlRW.GetAInt(newnode, "g");
          b = (byte)XmlRW.GetAInt(newnode, "b");
          if (XmlRW.AExists(newnode, "a"))
            a = (byte)XmlRW.GetAInt(newnode, "a");
        }
        else
        {
          // Floats are scaled and rounded: 0.5 gives 128.0, so 128; 1.0 gives 255.5, which
          // Math.Min clamps to 255 so full intensity does not wrap past the byte range.
          r = (byte)Math.Min(XmlRW.GetAFloat(newnode, "r") * 255.0f + 0.5f, 255.0f);
          g = (byte)Math.Min(XmlRW.GetAFloat(newnode, "g") * 255.0f + 0.5f, 255.0f);
          b = (byte)Math.Min(XmlRW.GetAFloat(newnode, "b") * 255.0f + 0.5f, 255.0f);
          if (XmlRW.AExists(newnode, "a"))
            a = (byte)Math.Min(XmlRW.GetAFloat(newnode, "a") * 255.0f + 0.5f, 255.0f);
        }
        // Alpha stays 255 when the node has no a attribute.
        thiscolour = Color.FromArgb((int)a, (int)r, (int)g, (int)b);
        return (true);
      }
      return (false);
    }

    /// <summary>
    /// Colour writer in the prop layout. Each channel is divided by 255, e.g. 128 becomes
    /// 0.5019608, and alpha is always written. GetColourProperty reads this back as 0.5019608 * 255
    /// + 0.5 = 128.5, so 128, which keeps byte values stable through a save and load.
    /// </summary>
    static public void SetColourProperty(XmlNode node, string name, Color thiscolour)
    {
      if (node == null)
        return;
      XmlNode oldnode = node.SelectSingleNode("child::" + name);
      if (oldnode != null)
        node.RemoveChild(oldnode);
      string newname = Utils.MapPropertyToNew(name);
      XmlNode newnode = (node.SelectSingleNode("child::prop[attribute::id=\"" + newname + "\"]"));
      if (newnode == null)
      {
        newnode = node.OwnerDocument.CreateElement("prop");
        XmlRW.SetAString(newnode, "id", newname);
        XmlRW.SetAString(newnode, "type", "color");
        node.AppendChild(newnode);
      }
      XmlRW.SetAFloat(newnode, "r", thiscolour.R / 255.0f);
      XmlRW.SetAFloat(newnode, "g", thiscolour.G / 255.0f);
      XmlRW.SetAFloat(newnode, "b", thiscolour.B / 255.0f);
      XmlRW.SetAFloat(newnode, "a", thiscolour.A / 255.0f);
    }

    /// <summary>
    /// Returns true only when a named child exists. In that case thismat is replaced by a new
    /// DXMaterial built by GetAMaterial, and the object passed in is discarded.
    /// </summary>
    static public bool GetMaterialProperty(XmlNode node, string name, ref DXMaterial thismat)
    {
      if (node == null)
        return (false);
      XmlNode thisnode = node.SelectSingleNode("child::" + name);
      if (thisnode != null)
      {
        XmlRW.GetAMaterial(thisnode, out thismat);
        return (true);
      }
      return (false);
    }

    /// <summary>
    /// Creates the named child if needed and writes the material into it; SetAMaterial updates the
    /// child's existing content rather than clearing it first.
    /// </summary>
    static public void SetMaterialProperty(XmlNode node, string name, DXMaterial thismat)
    {
      if (node == null)
        return;
      XmlNode thisnode = node.SelectSingleNode("child::" + name);
      if (thisnode == null)
      {
        thisnode = node.OwnerDocument.CreateNode(XmlNodeType.Element, name, "");
        node.AppendChild(thisnode);
      }
      XmlRW.SetAMaterial(thisnode, thismat);
    }

    /// <summary>
    /// Builds a new DXMaterial from a material node in three stages. Locals start with defaults
    /// (white ambient, diffuse and specular, black emissive, sharpness 16, empty sources). The
    /// property readers override them, then map children override them again, and finally
    /// everything is copied onto m. m is created first so the map loop can add multi textures and
    /// set the bump and lightmap fields directly.
    /// </summary>
    static public void GetAMaterial(XmlNode node, out DXMaterial m)
    {
      m = new DXMaterial();

      Color ambient = Color.FromArgb(255, 255, 255, 255);
      Color diffuse = Color.FromArgb(255, 255, 255, 255);
      Color specular = Color.White;
      Color emissive = Color.Black;
      float specularsharpness = 16.0f;
      float environmentopacity = 0.0f;
      float environmentgradient = 0.0f;
      string image = String.Empty;
      string opacity = String.Empty;
      string bump = String.Empty;
      string specularimage = String.Empty;
      string emissiveimage = String.Empty;
      string fximage = String.Empty;
      string reflectiontype = string.Empty;

      bool clampuv = false;
      string surfacedetailimage = String.Empty;
      string surfacedetailxyzsrc = String.Empty;
      string surfacedetailbillboardimage = String.Empty;
      float surfacedetailbillboardsize = 1.0f;
      float surfacedetailbillboardsway = 1.0f;
      int surfacedetailbillboardsplit = 1;
      string strsurfacedetailmeshes = String.Empty;

      string lightmapsrc = String.Empty;
      int lightmapgenerate = 0;
      int lightmapuvchannel = 0;

      // The colour and float getters leave a local unchanged when the property is absent, so the
      // defaults above survive.
      XmlRW.GetColourProperty(node, "ambient", ref ambient);
      XmlRW.GetColourProperty(node, "diffuse", ref diffuse);
      XmlRW.GetColourProperty(node, "specular", ref specular);
      XmlRW.GetColourProperty(node, "emissive", ref emissive);
      XmlRW.GetFloatProperty(node, "specularsharpness", ref specularsharpness);

      // texturemap is a named src element; a diffuse map child found in the loop below replaces
      // this value.
      XmlRW.GetStringSrcProperty(node, "texturemap", ref image);
      XmlRW.GetStringSrcProperty(node, "fx", ref fximage);
      XmlRW.GetStringSrcProperty(node, "surfacedetailxyz", ref surfacedetailxyzsrc);
      XmlRW.GetFloatProperty(node, "environmentopacity", ref environmentopacity);
      XmlRW.GetFloatProperty(node, "environmentgradient", ref environmentgradient);
      XmlRW.GetStringProperty(node, "reflectiontype", ref reflectiontype);
      XmlRW.GetBooleanProperty(node, "clampuv", ref clampuv);
      // When no reflection type is stored, it is derived from the opacity as read at this point,
      // before the environmentid check below: 0.3 gives "environment" and 0 gives "none".
      if (reflectiontype == string.Empty)
      {
        if (environmentopacity > 0.0f)
          reflectiontype = "environment";
        else
          reflectiontype = "none";
      }
      string strenvironmentid = "";
      // environmentid is an attribute of the material node itself, reached through the attribute
      // axis. If it is present but empty, opacity becomes 0; if it is absent, opacity is left as
      // read.
      if (XmlRW.FastGetNode(node, "attribute::environmentid") != null)
      {
        strenvironmentid = XmlRW.GetAString(node, "environmentid");
        if (strenvironmentid.Length == 0)
          environmentopacity = 0.0f;
      }
      XmlRW.GetIntProperty(node, "surfacedetailbillboardsplit", ref surfacedetailbillboardsplit);
      XmlRW.GetFloatProperty(node, "surfacedetailbillboardsize", ref surfacedetailbillboardsize);
      XmlRW.GetFloatProperty(node, "surfacedetailbillboardsway", ref surfacedetailbillboardsway);
      XmlRW.GetStringProperty(node, "surfacedetailmeshes", ref strsurfacedetailmeshes);

      // The lightmap src element and props are read first, so a map child of type light overrides
      // all three values.
      XmlRW.GetStringSrcProperty(node, "lightmap", ref lightmapsrc);
      XmlRW.GetIntProperty(node, "lightmapgenerate", ref lightmapgenerate);
      XmlRW.GetIntProperty(node, "lightmapuvchannel", ref lightmapuvchannel);

      XPathNavigator xp = node.CreateNavigator();
      XPathNodeIterator iter = xp.Select("child::map");
      bool mapisdiffuse = true;
      while (iter.MoveNext())
      {
        // The cast holds because a navigator created from an XmlNode exposes IHasXmlNode on each
        // of its positions.
        XmlNode map = ((IHasXmlNode)iter.Current).GetNode();
        string src = XmlRW.GetAString(map, "src");
        if (XmlRW.GetAString(map, "type") == "multi")
        {
          MultiTexture mt = new MultiTexture();
          mt.src = src;
          mt.channel = XmlRW.GetAInt(map, "mapcoordchannel");
          // By default the alpha channel is 1 minus the colour channel: channel 0 gives 1, channel
          // 1 gives 0, and channel 2 gives -1. An explicit mapcoordchannelalpha attribute
          // overrides this.
          mt.channelalpha = 1 - mt.channel;
          if (XmlRW.AExists(map, "mapcoordchannelalpha"))
            mt.channelalpha = XmlRW.GetAInt(map, "mapcoordchannelalpha");
          mt.SetCombineByPropertyString(XmlRW.GetAString(map, "combine"));
          mt.opacity = XmlRW.GetAFloat(map, "opacity");
          m.multiTextures.Add(mt);
        }
        else
        {
          // The first diffuse map becomes the main texture. Each later diffuse map becomes an
          // extra MultiTexture; opacity is not read for those.
          if (XmlRW.GetAString(map, "type") == "diffuse")
          {
            if (mapisdiffuse)
            {
              image = src;
              mapisdiffuse = false;
            }
            else
            {
              MultiTexture mt = new MultiTexture();
              mt.src = src;
              mt.channel = XmlRW.GetAInt(map, "mapcoordchannel");
              mt.channelalpha = 1 - mt.channel;
              if (XmlRW.AExists(map, "mapcoordchannelalpha"))
                mt.channelalpha = XmlRW.GetAInt(map, "mapcoordchannelalpha");
              mt.SetCombineByPropertyString(XmlRW.GetAString(map, "combine"));
              m.multiTextures.Add(mt);
            }
          }
          else if (XmlRW.GetAString(map, "type") == "opacity")
            opacity = src;
          else if (XmlRW.GetAString(map, "type") == "bump")
          {
            // bump and normal maps share bumpsrc, and the flag records which kind it is; a later
            // one of either kind overwrites an earlier one.
            bump = src;
            m.BumpTextureIsNormalMap = false;
          }
          else if (XmlRW.GetAString(map, "type") == "normal")
          {
            bump = src;
            m.BumpTextureIsNormalMap = true;
          }
          else if (XmlRW.GetAString(map, "type") == "specular")
            specularimage = src;
          else if (XmlRW.GetAString(map, "type") == "emissive")
            emissiveimage = src;
          else if (XmlRW.GetAString(map, "type") == "surfacedetaillookup")
            surfacedetailimage = src;
          else if (XmlRW.GetAString(map, "type") == "surfacedetailbillboardtexture")
            surfacedetailbillboardimage = src;
          else if (XmlRW.GetAString(map, "type") == "light")
          {
            // The lights string is read only from a light map child; it has no property-element
            // form here.
            lightmapsrc = src;
            lightmapgenerate = XmlRW.GetAInt(map, "generate");
            lightmapuvchannel = XmlRW.GetAInt(map, "mapcoordchannel");
            m.lightmaplights = XmlRW.GetAString(map, "lights");
          }
        }
      }

      // A missing id attribute gives "".
      m.id = XmlRW.GetAString(node, "id");
      if (XmlRW.AExists(node, "guid"))
      {
        // A malformed guid is swallowed, leaving m.Id as the constructor set it.
        try
        {
          m.Id = new Guid(XmlRW.GetAString(node, "guid")); ;
        }
        catch (Exception)
        {
        }
      }
      // The collected locals are copied in; m.multiTextures already holds the entries added by the
      // loop.
      m.texturesrc = image;
      m.opacitysrc = opacity;
      m.bumpsrc = bump;
      m.specularsrc = specularimage;
      m.emissivesrc = emissiveimage;
      m.fxsrc = fximage;
      m.environmentopacity = environmentopacity;
      m.environmentgradient = environmentgradient;
      m.ClampUV = clampuv;
      m.ReflectionType = reflectiontype;
      m.mat.Ambient = ambient;
      m.mat.Diffuse = diffuse;
      m.mat.Specular = specular;
      m.mat.Emissive = emissive;
      m.mat.SpecularSharpness = specularsharpness;

      m.lightmapsrc = lightmapsrc;
      m.lightmapgenerate = lightmapgenerate;
      m.lightmapuvchannel = lightmapuvchannel;

      m.surfacedetailmapsrc = surfacedetailimage;
      m.surfacedetailxyzsrc = surfacedetailxyzsrc;
      m.surfacedetailbillboardtexturesrc = surfacedetailbillboardimage;
      m.surfacedetailbillboardsplit = surfacedetailbillboardsplit;
      m.surfacedetailbillboardsize = surfacedetailbillboardsize;
      m.surfacedetailbillboardsway = surfacedetailbillboardsway;
      m.SurfaceDetailMeshesStr = strsurfacedetailmeshes;
    }

    /// <summary>
    /// Writes a material into node so that GetAMaterial reads it back. Scalar properties are
    /// updated in place, but every map child is deleted and rewritten in a fixed order: diffuse,
    /// the optional maps, light, then multi. GetAMaterial treats the first diffuse map as the main
    /// texture and reads extras typed multi, so this order keeps each texture's role after a
    /// reload.
    /// </summary>
    static public void SetAMaterial(XmlNode node, DXMaterial m)
    {
      XmlRW.SetColourProperty(node, "ambient", m.mat.Ambient);
      XmlRW.SetColourProperty(node, "diffuse", m.mat.Diffuse);
      XmlRW.SetColourProperty(node, "specular", m.mat.Specular);
      XmlRW.SetColourProperty(node, "emissive", m.mat.Emissive);
      XmlRW.SetFloatProperty(node, "specularsharpness", m.mat.SpecularSharpness);
      XmlRW.SetStringProperty(node, "reflectiontype", m.ReflectionType);
      XmlRW.SetBooleanProperty(node, "clampuv", m.ClampUV);

      // The texturemap element is dropped because the main texture is always written as a diffuse
      // map below.
      XmlNode oldnode = XmlRW.FastGetNode(node, "child::texturemap");
      if (oldnode != null)
        node.RemoveChild(oldnode);

      bool repeat = true;
      // FastGetNode is called again on each pass and one map is removed at a time until none is
      // left, so nothing is removed while an iterator is walking the children.
      while (repeat)
      {
        XmlNode currency = XmlRW.FastGetNode(node, "child::map");
        if (currency != null)
          node.RemoveChild(currency);
        else
          repeat = false;
      }
      // The diffuse map is written even when texturesrc is empty, which keeps it first among the
      // maps.
      XmlNode mapnode = node.OwnerDocument.CreateElement("map");
      XmlRW.SetAString(mapnode, "type", "diffuse");
      XmlRW.SetAString(mapnode, "src", m.texturesrc);
      node.AppendChild(mapnode);

      XmlNode opacitynode;
      // Source strings are tested by Length, so they must be non-null; an empty source writes no
      // map.
      if (m.opacitysrc.Length > 0)
      {
        opacitynode = node.OwnerDocument.CreateElement("map");
        XmlRW.SetAString(opacitynode, "type", "opacity");
        XmlRW.SetAString(opacitynode, "src", m.opacitysrc);
        node.AppendChild(opacitynode);
      }

      XmlNode bumpnode;
      if (m.bumpsrc.Length > 0)
      {
        bumpnode = node.OwnerDocument.CreateElement("map");
        if (m.BumpTextureIsNormalMap)
          XmlRW.SetAString(bumpnode, "type", "normal");
        else
          XmlRW.SetAString(bumpnode, "type", "bump");
        XmlRW.SetAString(bumpnode, "src", m.bumpsrc);
        node.AppendChild(bumpnode);
      }

      XmlNode specularimagenode;
      if (m.specularsrc.Length > 0)
      {
        specularimagenode = node.OwnerDocument.CreateElement("map");
        XmlRW.SetAString(specularimagenode, "type", "specular");
        XmlRW.SetAString(specularimagenode, "src", m.specularsrc);
        node.AppendChild(specularimagenode);
      }

      XmlNode emissiveimagenode;
      if (m.emissivesrc.Length > 0)
      {
        emissiveimagenode = node.OwnerDocument.CreateElement("map");
        XmlRW.SetAString(emissiveimagenode, "type", "emissive");
        XmlRW.SetAString(emissiveimagenode, "src", m.emissivesrc);
        node.AppendChild(emissiveimagenode);
      }

      XmlNode detailnode;
      if (m.surfacedetailmapsrc.Length > 0)
      {
        detailnode = node.OwnerDocument.CreateElement("map");
        XmlRW.SetAString(detailnode, "type", "surfacedetaillookup");
        XmlRW.SetAString(detailnode, "src", m.surfacedetailmapsrc);
        node.AppendChild(detailnode);
      }
      XmlNode detailbillboardnode;
      if (m.surfacedetailbillboardtexturesrc.Length > 0)
      {
        detailbillboardnode = node.OwnerDocument.CreateElement("map");
        XmlRW.SetAString(detailbillboardnode, "type", "surfacedetailbillboardtexture");
        XmlRW.SetAString(detailbillboardnode, "src", m.surfacedetailbillboardtexturesrc);
        node.AppendChild(detailbillboardnode);
      }
      XmlNode lightmapnode;
      // A light map is written when a file is given or generate is above 0. For example, generate
      // 1 with an empty source still writes the map, with src="".
      if (m.lightmapsrc.Length > 0 || m.lightmapgenerate > 0)
      {
        lightmapnode = node.OwnerDocument.CreateElement("map");
        XmlRW.SetAString(lightmapnode, "type", "light");
        XmlRW.SetAString(lightmapnode, "src", m.lightmapsrc);
        XmlRW.SetAInt(lightmapnode, "mapcoordchannel", m.lightmapuvchannel);
        XmlRW.SetAInt(lightmapnode, "generate", m.lightmapgenerate);
        XmlRW.SetAString(lightmapnode, "lights", m.lightmaplights);
        node.AppendChild(lightmapnode);
      }
      XmlNode detailxyznode;
      // Surface-detail settings are written only while either surface-detail source is set;
      // otherwise the child elements with those names are removed.
      if (m.surfacedetailxyzsrc.Length > 0 || m.surfacedetailmapsrc.Length > 0)
      {
        SetIntProperty(node, "surfacedetailbillboardsplit", m.surfacedetailbillboardsplit);
        SetFloatProperty(node, "surfacedetailbillboardsize", m.surfacedetailbillboardsize);
        SetFloatProperty(node, "surfacedetailbillboardsway", m.surfacedetailbillboardsway);
        SetStringProperty(node, "surfacedetailmeshes", m.SurfaceDetailMeshesStr);
        XmlRW.SetStringSrcProperty(node, "surfacedetailxyz", m.surfacedetailxyzsrc);
      }
      else
      {
        detailxyznode = XmlRW.FastGetNode(node, "child::surfacedetailbillboardsplit");
        if (detailxyznode != null)
          node.RemoveChild(detailxyznode);
        detailxyznode = XmlRW.FastGetNode(node, "child::surfacedetailbillboardsize");
        if (detailxyznode != null)
          node.RemoveChild(detailxyznode); 
        detailxyznode = XmlRW.FastGetNode(node, "child::surfacedetailbillboardsway");
        if (detailxyznode != null)
          node.RemoveChild(detailxyznode); 
        detailxyznode = XmlRW.FastGetNode(node, "child::surfacedetailmeshes");
        if (detailxyznode != null)
          node.RemoveChild(detailxyznode); 
        detailxyznode = XmlRW.FastGetNode(node, "child::surfacedetailxyz");
        if (detailxyznode != null)
          node.RemoveChild(detailxyznode);
      }

      XmlNode thisnode;
      // fx is stored as a src element when set and deleted when empty, so clearing it on the
      // material also clears the XML.
      if (m.fxsrc.Length > 0)
      {
        XmlRW.SetStringSrcProperty(node, "fx", m.fxsrc);
      }
      else
      {
        thisnode = XmlRW.FastGetNode(node, "child::fx");
        if (thisnode != null)
          node.RemoveChild(thisnode);
      }

      // Multi textures go after every other map. mapcoordchannelalpha is always written, so the
      // reader never falls back to 1 minus channel for them.
      foreach (MultiTexture mt in m.multiTextures)
      {
        XmlNode mnode = node.OwnerDocument.CreateElement("map");
        XmlRW.SetAString(mnode, "type", "multi");
        XmlRW.SetAString(mnode, "combine", mt.GetCombineAsPropertyString());
        XmlRW.SetAString(mnode, "src", mt.src);
        XmlRW.SetAFloat(mnode, "opacity", mt.opacity);
        XmlRW.SetAInt(mnode, "mapcoordchannel", mt.channel);
        XmlRW.SetAInt(mnode, "mapcoordchannelalpha", mt.channelalpha);
        node.AppendChild(mnode);
      }

      // Opacity is stored only when positive; otherwise the environmentopacity and environmentmap
      // elements are removed, and GetAMaterial then uses its default of 0.
      if (m.environmentopacity > 0.0f)
      {
        SetFloatProperty(node, "environmentopacity", m.environmentopacity);
      }
      else
      {
        thisnode = XmlRW.FastGetNode(node, "child::environmentmap");
        if (thisnode != null)
          node.RemoveChild(thisnode);
        thisnode = XmlRW.FastGetNode(node, "child::environmentopacity");
        if (thisnode != null)
          node.RemoveChild(thisnode);
      }

      XmlNode endnode;
      // The gradient follows the same rule: it is written only when positive and its element is
      // removed otherwise.
      if (m.environmentgradient > 0.0f)
      {
        SetFloatProperty(node, "environmentgradient", m.environmentgradient);
      }
      else
      {
        endnode = XmlRW.FastGetNode(node, "child::environmentgradient");
        if (endnode != null)
          node.RemoveChild(endnode);
      }

      // Guid.ToString gives the hyphenated form, which the Guid constructor in GetAMaterial parses
      // back.
      XmlRW.SetAString(node, "id", m.id);
      XmlRW.SetAString(node, "guid", m.Id.ToString());
    }

    /// <summary>
    /// Maps indexes 0 to 5 to the face labels +X, -X, +Y, -Y, +Z, -Z, and any other index to "".
    /// Both environment methods use these labels, so array slot i of cubemapfacesrc always pairs
    /// with the same face.
    /// </summary>
    static public string GetFaceName(int index)
    {
      string name = string.Empty;
      switch (index)
      {
        case 0: name = "+X"; break;
        case 1: name = "-X"; break;
        case 2: name = "+Y"; break;
        case 3: name = "-Y"; break;
        case 4: name = "+Z"; break;
        case 5: name = "-Z"; break;
      }
      return (name);
    }

    /// <summary>
    /// Builds an XEnvironment from a node. A non-empty cubemap src selects the DDS type. Any
    /// non-empty face image then switches the type to Faces, so faces win when both forms are
    /// present. With neither, maptype keeps the XEnvironment constructor's value.
    /// </summary>
    static public void GetEnvironmentProperty(XmlNode node, out XEnvironment e)
    {
      e = new XEnvironment();
      e.id = XmlRW.GetAString(node, "id");
      string src = string.Empty;
      XmlRW.GetStringSrcProperty(node, "cubemap", ref src);
      if (src.Length > 0)
      {
        e.maptype = XEnvironmentMapType.CubeMapDDS;
        e.cubemapddssrc = src;
      }
      for (int i = 0; i < 6; i++)
      {
        // Each face is found by its exact face attribute; a missing face element leaves that slot
        // of cubemapfacesrc unchanged.
        XmlNode thisnode = XmlRW.FastGetNode(node, "child::faceimage[attribute::face=\"" + XmlRW.GetFaceName(i) + "\"]");
        if (thisnode != null)
        {
          e.cubemapfacesrc[i] = XmlRW.GetAString(thisnode, "src");
          if (e.cubemapfacesrc[i].Length > 0)
            e.maptype = XEnvironmentMapType.CubeMapFaces;
        }
      }
    }

    /// <summary>
    /// Rewrites an environment node. It removes every cubemap and faceimage child, matching names
    /// case-insensitively, then writes only the form chosen by maptype, then the id.
    /// </summary>
    static public void SetEnvironmentProperty(XmlNode node, XEnvironment e)
    {
      // Matching children are gathered first and removed afterwards, so ChildNodes is not changed
      // while foreach is enumerating it.
      ArrayList tokill = new ArrayList();
      foreach (XmlNode thisnode in node.ChildNodes)
      {
        if (thisnode.Name.ToLower() == "cubemap")
          tokill.Add(thisnode);
        if (thisnode.Name.ToLower() == "faceimage")
          tokill.Add(thisnode);
      }
      foreach (XmlNode thisnode in tokill)
      {
        thisnode.ParentNode.RemoveChild(thisnode);
      }

      if (e.maptype == XEnvironmentMapType.CubeMapDDS)
      {
        // DDS with an empty source writes nothing, so a reload finds neither form.
        if (e.cubemapddssrc.Length > 0)
          XmlRW.SetStringSrcProperty(node, "cubemap", e.cubemapddssrc);
      }
      else if (e.maptype == XEnvironmentMapType.CubeMapFaces)
      {
        // All six faceimage elements are written even when some sources are empty; the reader
        // switches to Faces only if at least one is non-empty.
        for (int i = 0; i < 6; i++)
        {
          XmlNode thisnode = node.OwnerDocument.CreateNode(XmlNodeType.Element, "faceimage", "");
          node.AppendChild(thisnode);
          XmlRW.SetAString(thisnode, "face", XmlRW.GetFaceName(i));
          XmlRW.SetAString(thisnode, "src", e.cubemapfacesrc[i]);
        }
      }
      // SetAString replaces any existing id attribute rather than adding a second one.
      XmlRW.SetAString(node, "id", e.id);
    }

    /// <summary>
    /// Builds an XParticle from the node's attributes; a missing float reads as 0 and a missing
    /// gravity as false. Each colorkey inside the first colorkeys child adds one key, in document
    /// order.
    /// </summary>
    static public void GetParticleProperty(XmlNode node, out XParticle p)
    {
      p = new XParticle();
      p.id = XmlRW.GetAString(node, "id");
      p.fps = XmlRW.GetAFloat(node, "fps");
      p.scale = XmlRW.GetAFloat(node, "scale");
      p.opacity = XmlRW.GetAFloat(node, "opacity");
      p.life = XmlRW.GetAFloat(node, "life");
      p.fadeoutperiod = XmlRW.GetAFloat(node, "fadeoutperiod");
      p.gravity = XmlRW.GetABool(node, "gravity");
      p.windfactor = XmlRW.GetAFloat(node, "windfactor");
      XmlNode cknode = XmlRW.FastGetNode(node, "child::colorkeys");
      if (cknode != null)
      {
        XPathNavigator xp = cknode.CreateNavigator();
        XPathNodeIterator iter = xp.Select("child::colorkey");
        while (iter.MoveNext())
        {
          XmlNode thisnode = ((IHasXmlNode)iter.Current).GetNode();
          Color col = Color.White;
          float tp = 0.0f;
          // A key defaults to white at time 0. Both values go through the prop-or-named-element
          // getters, so either layout loads.
          XmlRW.GetColourProperty(thisnode, "basecol", ref col);
          XmlRW.GetFloatProperty(thisnode, "timeprop", ref tp);
          ParticleColorKey k = new ParticleColorKey();
          k.col = col;
          k.timeprop = tp;
          p.colorkeys.Add(k);
        }
      }
    }

    /// <summary>
    /// Writes the particle's scalar values as attributes, then rebuilds the colorkeys element from
    /// p.colorkeys.
    /// </summary>
    static public void SetParticleProperty(XmlNode node, XParticle p)
    {
      XmlRW.SetAString(node, "id", p.id);
      XmlRW.SetAFloat(node, "fps", p.fps);
      XmlRW.SetAFloat(node, "scale", p.scale);
      XmlRW.SetAFloat(node, "opacity", p.opacity);
      XmlRW.SetAFloat(node, "life", p.life);
      XmlRW.SetAFloat(node, "fadeoutperiod", p.fadeoutperiod);
      XmlRW.SetABool(node, "gravity", p.gravity);
      XmlRW.SetAFloat(node, "windfactor", p.windfactor);
      XmlNode cknode = XmlRW.FastGetNode(node, "child::colorkeys");
      if (cknode == null)
      {
        cknode = node.OwnerDocument.CreateElement("colorkeys");
        node.AppendChild(cknode);
      }
      // RemoveAll clears both the children and the attributes of colorkeys. Old keys are dropped,
      // and the document order then follows the list order.
      cknode.RemoveAll();
      foreach (ParticleColorKey k in p.colorkeys)
      {
        XmlNode thisnode = node.OwnerDocument.CreateElement("colorkey");
        cknode.AppendChild(thisnode);
        XmlRW.SetFloatProperty(thisnode, "timeprop", k.timeprop);
        XmlRW.SetColourProperty(thisnode, "basecol", k.col);
      }
    }

    /// <summary>
    /// Appends a new dataseries element on every call and never reuses one, so two calls with the
    /// same index give two elements with the same id. The id is one-based: index 0 gives "ds1".
    /// Colours become props col1, col2 and so on, in list order.
    /// </summary>
    static public void SetDataSeriesProperty(XmlNode node, int index, string columnid, List<Color> colours)
    {
      if (node == null)
        return;

      XmlNode thisnode = node.OwnerDocument.CreateNode(XmlNodeType.Element, "dataseries", "");

      XmlNode newnode;
      newnode = node.OwnerDocument.CreateNode(XmlNodeType.Attribute, "id", "");
      newnode.Value = "ds" + (index + 1).ToString();
      thisnode.Attributes.SetNamedItem(newnode);
      newnode = node.OwnerDocument.CreateNode(XmlNodeType.Attribute, "columnid", "");
      newnode.Value = columnid;
      thisnode.Attributes.SetNamedItem(newnode);

      int i = 0;
      foreach (Color c in colours)
      {
        XmlRW.SetColourProperty(thisnode, "col" + (i + 1).ToString(), c);
        i++;
      }

      // The element is attached only after its id, columnid and colour props are in place.
      node.AppendChild(thisnode);
    }

    /// <summary>
    /// A non-empty script replaces the script element's content with a single CDATA section, with
    /// CRLF turned into LF. An empty script removes the element, so HasScript then returns false.
    /// </summary>
    static public void SaveScript(XmlNode thisnode, string script)
    {
      if (script != String.Empty)
      {
        XmlNode textnode = thisnode.SelectSingleNode("child::script");
        if (textnode == null)
        {
          textnode = thisnode.OwnerDocument.CreateNode(XmlNodeType.Element, "script", "");
          thisnode.AppendChild(textnode);
        }
        // RemoveAll clears any earlier text, CDATA or attributes, so the new CDATA is the
        // FirstChild that LoadScript and HasScript read.
        textnode.RemoveAll();
        XmlNode cdatanode;
        cdatanode = thisnode.OwnerDocument.CreateNode(XmlNodeType.CDATA, "", "");
        cdatanode.InnerText = XmlRW.ScriptFormatSave(script);
        textnode.AppendChild(cdatanode);
      }
      else
      {
        XmlNode textnode = thisnode.SelectSingleNode("child::script");
        if (textnode != null)
          thisnode.RemoveChild(textnode);
      }
    }

    /// <summary>
    /// Returns true only when a script element exists and its first child has non-empty text; an
    /// empty CDATA counts as no script.
    /// </summary>
    static public bool HasScript(XmlNode node)
    {
      if (node == null)
        return false;
      XmlNode textnode = node.SelectSingleNode("child::script");
      if (textnode == null)
        return (false);
      if (textnode.FirstChild == null)
        return (false);
      if (textnode.FirstChild.InnerText.Length == 0)
        return (false);
      return (true);
    }

    /// <summary>
    /// script is left unchanged when there is no script element or the element has no children.
    /// </summary>
    static public void LoadScript(XmlNode thisnode, ref string script)
    {
      if (thisnode == null)
        return;
      XmlNode textnode = thisnode.SelectSingleNode("child::script");
      if (textnode != null)
      {
        if (textnode.FirstChild != null)
          script = XmlRW.ScriptFormatLoad(textnode.FirstChild.InnerText);
      }
    }

    /// <summary>
    /// Turns each LF into CRLF. Paired with ScriptFormatSave, "a\r\nb" is saved as "a\nb" and loads
    /// back as "a\r\nb". Text that already contains CRLF would gain an extra CR.
    /// </summary>
    static public string ScriptFormatLoad(string s)
    {
      return (s.Replace("\n", "\r\n"));
    }

    /// <summary>
    /// Turns each CRLF into LF, the line ending that XML parsing leaves in text anyway.
    /// </summary>
    static public string ScriptFormatSave(string s)
    {
      return (s.Replace("\r\n", "\n"));
    }

    /// <summary>
    /// Light reader in three layers. All outputs are reset to defaults whenever node is non-null. A
    /// named element then overwrites them, and each prop element found overrides its own value, so
    /// props win when both layouts are present.
    /// </summary>
    static public void GetLightProperty(XmlNode node, string name, ref LightTypeEnum type, ref float range, ref float attenuation0, ref float attenuation1, ref float attenuation2, ref float theta, ref float phi, ref float falloff, ref bool includelighting, ref bool includeshadows, ref bool includeprt)
    {
      if (node == null)
        return;
      type = LightTypeEnum.None;
      range = 350.0f;
      attenuation0 = 1.0f;
      attenuation1 = 0.01f;
      attenuation2 = 0.0f;
      theta = 0.5f;
      phi = 0.8f;
      falloff = 1.0f;
      includelighting = true;
      includeshadows = true;
      includeprt = true;

      XmlNode thisnode;
      string str = "none";
      // Once the named element exists, every value is taken from it, so a missing attribute gives
      // 0 instead of the default; with no range attribute, range becomes 0. The exclude flags are
      // inverted, and a missing one means included.
      thisnode = node.SelectSingleNode("child::" + name);
      if (thisnode != null)
      {
        str = XmlRW.GetAString(thisnode, "type");
        range = XmlRW.GetAFloat(thisnode, "range");
        attenuation0 = XmlRW.GetAFloat(thisnode, "attenuation0");
        attenuation1 = XmlRW.GetAFloat(thisnode, "attenuation1");
        attenuation2 = XmlRW.GetAFloat(thisnode, "attenuation2");
        theta = XmlRW.GetAFloat(thisnode, "theta");
        phi = XmlRW.GetAFloat(thisnode, "phi");
        falloff = XmlRW.GetAFloat(thisnode, "falloff");
        includelighting = !XmlRW.GetABool(thisnode, "excludelighting");
        includeshadows = !XmlRW.GetABool(thisnode, "excludeshadows");
        includeprt = !XmlRW.GetABool(thisnode, "excludeprt");
      }
      // Prop ids here are literal light.* strings, not passed through MapPropertyToNew. includeprt
      // has no prop, so it comes only from the named element.
      thisnode = node.SelectSingleNode("child::prop[attribute::id=\"light.type\"]");
      if (thisnode != null)
        str = XmlRW.GetAString(thisnode, "value");
      thisnode = node.SelectSingleNode("child::prop[attribute::id=\"light.range\"]");
      if (thisnode != null)
        range = XmlRW.GetAFloat(thisnode, "value");
      thisnode = node.SelectSingleNode("child::prop[attribute::id=\"light.attenuation0\"]");
      if (thisnode != null)
        attenuation0 = XmlRW.GetAFloat(thisnode, "value");
      thisnode = node.SelectSingleNode("child::prop[attribute::id=\"light.attenuation1\"]");
      if (thisnode != null)
        attenuation1 = XmlRW.GetAFloat(thisnode, "value");
      thisnode = node.SelectSingleNode("child::prop[attribute::id=\"light.attenuation2\"]");
      if (thisnode != null)
        attenuation2 = XmlRW.GetAFloat(thisnode, "value");
      thisnode = node.SelectSingleNode("child::prop[attribute::id=\"light.theta\"]");
      if (thisnode != null)
        theta = XmlRW.GetAFloat(thisnode, "value");
      thisnode = node.SelectSingleNode("child::prop[attribute::id=\"light.phi\"]");
      if (thisnode != null)
        phi = XmlRW.GetAFloat(thisnode, "value");
      thisnode = node.SelectSingleNode("child::prop[attribute::id=\"light.falloff\"]");
      if (thisnode != null)
        falloff = XmlRW.GetAFloat(thisnode, "value");
      thisnode = node.SelectSingleNode("child::prop[attribute::id=\"light.useLighting\"]");
      if (thisnode != null)
        includelighting = XmlRW.GetABool(thisnode, "state");
      thisnode = node.SelectSingleNode("child::prop[attribute::id=\"light.useShadows\"]");
      if (thisnode != null)
        includeshadows = XmlRW.GetABool(thisnode, "state");

      // Matching is case-sensitive; "none" or any unknown text leaves LightTypeEnum.None.
      if (str == "point")
        type = LightTypeEnum.Point;
      else if (str == "spot")
        type = LightTypeEnum.Spot;
      else if (str == "directional")
        type = LightTypeEnum.Directional;
    }

    /// <summary>
    /// Removes the named light element and writes each setting as a prop through the SetProp*
    /// helpers, which update existing props in place. The type is stored as the lower-case word
    /// that GetLightProperty maps back.
    /// </summary>
    static public void SetLightProperty(XmlNode node, string name, LightTypeEnum type, float range, float attenuation0, float attenuation1, float attenuation2, float theta, float phi, float falloff, bool includelighting, bool includeshadows, bool includeprt)
    {
      if (node == null)
        return;
      XmlNode oldnode = node.SelectSingleNode("child::" + name);
      if (oldnode != null)
        node.RemoveChild(oldnode);
      string str = "none";
      if (type == LightTypeEnum.Point)
        str = "point";
      else if (type == LightTypeEnum.Spot)
        str = "spot";
      else if (type == LightTypeEnum.Directional)
        str = "directional";

      XmlRW.SetPropString(node, "light.type", str);
      XmlRW.SetPropFloat(node, "light.range", range);
      XmlRW.SetPropFloat(node, "light.attenuation0", attenuation0);
      XmlRW.SetPropFloat(node, "light.attenuation1", attenuation1);
      XmlRW.SetPropFloat(node, "light.attenuation2", attenuation2);
      XmlRW.SetPropFloat(node, "light.theta", theta);
      XmlRW.SetPropFloat(node, "light.phi", phi);
      XmlRW.SetPropFloat(node, "light.falloff", falloff);
      XmlRW.SetPropBool(node, "light.useLighting", includelighting);
      XmlRW.SetPropBool(node, "light.useShadows", includeshadows);
    }

    /// <summary>
    /// Finds or creates a prop with this exact id. No name mapping, no removal of named elements
    /// and no null check on node are done. The type attribute is set only on creation, so an
    /// existing prop keeps whatever type it had.
    /// </summary>
    static public void SetPropString(XmlNode node, string propid, string val)
    {
      XmlNode newnode = (node.SelectSingleNode("child::prop[attribute::id=\"" + propid + "\"]"));
      if (newnode == null)
      {
        newnode = node.OwnerDocument.CreateElement("prop");
        XmlRW.SetAString(newnode, "id", propid);
        XmlRW.SetAString(newnode, "type", "string");
        node.AppendChild(newnode);
      }
      XmlRW.SetAString(newnode, "value", val);
    }

    /// <summary>
    /// Same find-or-create as SetPropString, with type="bool" and the flag stored in a state
    /// attribute as yes/no.
    /// </summary>
    static public void SetPropBool(XmlNode node, string propid, bool val)
    {
      XmlNode newnode = (node.SelectSingleNode("child::prop[attribute::id=\"" + propid + "\"]"));
      if (newnode == null)
      {
        newnode = node.OwnerDocument.CreateElement("prop");
        XmlRW.SetAString(newnode, "id", propid);
        XmlRW.SetAString(newnode, "type", "bool");
        node.AppendChild(newnode);
      }
      XmlRW.SetABool(newnode, "state", val);
    }

    /// <summary>
    /// Same find-or-create with type="int"; the value is written as an invariant-culture integer.
    /// </summary>
    static public void SetPropInt(XmlNode node, string propid, int val)
    {
      XmlNode newnode = (node.SelectSingleNode("child::prop[attribute::id=\"" + propid + "\"]"));
      if (newnode == null)
      {
        newnode = node.OwnerDocument.CreateElement("prop");
        XmlRW.SetAString(newnode, "id", propid);
        XmlRW.SetAString(newnode, "type", "int");
        node.AppendChild(newnode);
      }
      XmlRW.SetAInt(newnode, "value", val);
    }

    /// <summary>
    /// Same find-or-create with type="float"; the value is written in the invariant culture, so
    /// 0.25 is stored as "0.25".
    /// </summary>
    static public void SetPropFloat(XmlNode node, string propid, float val)
    {
      XmlNode newnode = (node.SelectSingleNode("child::prop[attribute::id=\"" + propid + "\"]"));
      if (newnode == null)
      {
        newnode = node.OwnerDocument.CreateElement("prop");
        XmlRW.SetAString(newnode, "id", propid);
        XmlRW.SetAString(newnode, "type", "float");
        node.AppendChild(newnode);
      }
      XmlRW.SetAFloat(newnode, "value", val);
    }

    /// <summary>
    /// Same find-or-create with type="vector", writing x, y and z.
    /// </summary>
    static public void SetPropVector(XmlNode node, string propid, Own3D.Vector3 val)
    {
      XmlNode newnode = (node.SelectSingleNode("child::prop[attribute::id=\"" + propid + "\"]"));
      if (newnode == null)
      {
        newnode = node.OwnerDocument.CreateElement("prop");
        XmlRW.SetAString(newnode, "id", propid);
        XmlRW.SetAString(newnode, "type", "vector");
        node.AppendChild(newnode);
      }
      XmlRW.SetAFloat(newnode, "x", val.X);
      XmlRW.SetAFloat(newnode, "y", val.Y);
      XmlRW.SetAFloat(newnode, "z", val.Z);
    }

    /// <summary>
    /// Same find-or-create with type="quaternion", writing x, y, z and w.
    /// </summary>
    static public void SetPropQuaternion(XmlNode node, string propid, Own3D.Quaternion val)
    {
      XmlNode newnode = (node.SelectSingleNode("child::prop[attribute::id=\"" + propid + "\"]"));
      if (newnode == null)
      {
        newnode = node.OwnerDocument.CreateElement("prop");
        XmlRW.SetAString(newnode, "id", propid);
        XmlRW.SetAString(newnode, "type", "quaternion");
        node.AppendChild(newnode);
      }
      XmlRW.SetAFloat(newnode, "x", val.X);
      XmlRW.SetAFloat(newnode, "y", val.Y);
      XmlRW.SetAFloat(newnode, "z", val.Z);
      XmlRW.SetAFloat(newnode, "w", val.W);
    }

    /// <summary>
    /// Stores channels as 0–1 floats, each divided by 255, in the same format SetColourProperty
    /// writes and GetColourProperty reads.
    /// </summary>
    static public void SetPropColour(XmlNode node, string propid, Color c)
    {
      XmlNode newnode = (node.SelectSingleNode("child::prop[attribute::id=\"" + propid + "\"]"));
      if (newnode == null)
      {
        newnode = node.OwnerDocument.CreateElement("prop");
        XmlRW.SetAString(newnode, "id", propid);
        XmlRW.SetAString(newnode, "type", "color");
        node.AppendChild(newnode);
      }
      XmlRW.SetAFloat(newnode, "r", c.R / 255.0f);
      XmlRW.SetAFloat(newnode, "g", c.G / 255.0f);
      XmlRW.SetAFloat(newnode, "b", c.B / 255.0f);
      XmlRW.SetAFloat(newnode, "a", c.A / 255.0f);
    }

    /// <summary>
    /// The default is returned only when the prop is missing; a prop without a value attribute
    /// returns "".
    /// </summary>
    static public string GetPropString(XmlNode node, string propid, string defaultval)
    {
      XmlNode newnode = (node.SelectSingleNode("child::prop[attribute::id=\"" + propid + "\"]"));
      if (newnode == null)
      {
        return (defaultval);
      }
      return (XmlRW.GetAString(newnode, "value"));
    }

    /// <summary>
    /// A present prop returns its state attribute through GetABool, so a missing state gives false,
    /// not the default.
    /// </summary>
    static public bool GetPropBool(XmlNode node, string propid, bool defaultval)
    {
      XmlNode newnode = (node.SelectSingleNode("child::prop[attribute::id=\"" + propid + "\"]"));
      if (newnode == null)
      {
        return (defaultval);
      }
      return (XmlRW.GetABool(newnode, "state"));
    }

    /// <summary>
    /// A present prop with value="2.5" or no value returns 0, since ParseInt uses the invariant
    /// culture and falls back to 0.
    /// </summary>
    static public int GetPropInt(XmlNode node, string propid, int defaultval)
    {
      XmlNode newnode = (node.SelectSingleNode("child::prop[attribute::id=\"" + propid + "\"]"));
      if (newnode == null)
      {
        return (defaultval);
      }
      return (XmlRW.GetAInt(newnode, "value"));
    }

    /// <summary>
    /// A present prop returns its value through GetAFloat; commas are read as points, and an
    /// unparsable value gives 0.
    /// </summary>
    static public float GetPropFloat(XmlNode node, string propid, float defaultval)
    {
      XmlNode newnode = (node.SelectSingleNode("child::prop[attribute::id=\"" + propid + "\"]"));
      if (newnode == null)
      {
        return (defaultval);
      }
      return (XmlRW.GetAFloat(newnode, "value"));
    }

    /// <summary>
    /// Once the prop exists, any missing component becomes 0 rather than being taken from the
    /// default.
    /// </summary>
    static public Own3D.Vector3 GetPropVector(XmlNode node, string propid, Own3D.Vector3 defaultval)
    {
      XmlNode newnode = (node.SelectSingleNode("child::prop[attribute::id=\"" + propid + "\"]"));
      if (newnode == null)
      {
        return (defaultval);
      }
      Own3D.Vector3 v = new Own3D.Vector3(XmlRW.GetAFloat(newnode, "x"), XmlRW.GetAFloat(newnode, "y"), XmlRW.GetAFloat(newnode, "z"));
      return (v);
    }

    /// <summary>
    /// Once the prop exists, any missing component becomes 0; a prop without w therefore yields w =
    /// 0.
    /// </summary>
    static public Own3D.Quaternion GetPropQuaternion(XmlNode node, string propid, Own3D.Quaternion defaultval)
    {
      XmlNode newnode = (node.SelectSingleNode("child::prop[attribute::id=\"" + propid + "\"]"));
      if (newnode == null)
      {
        return (defaultval);
      }
      Own3D.Quaternion q = new Own3D.Quaternion(XmlRW.GetAFloat(newnode, "x"), XmlRW.GetAFloat(newnode, "y"), XmlRW.GetAFloat(newnode, "z"), XmlRW.GetAFloat(newnode, "w"));
      return (q);
    }

    /// <summary>
    /// Channels are rounded to the nearest byte, so a = 0.5 becomes 128 and 1.0 becomes 255.5,
    /// truncated to 255.
    /// </summary>
    static public Color GetPropColour(XmlNode node, string propid, Color defaultval)
    {
      XmlNode newnode = (node.SelectSingleNode("child::prop[attribute::id=\"" + propid + "\"]"));     
      if (newnode == null)
      {
        return (defaultval);
      }
      return (Color.FromArgb((int)(XmlRW.GetAFloat(newnode, "a") * 255.0f + 0.5f), (int)(XmlRW.GetAFloat(newnode, "r") * 255.0f + 0.5f), (int)(XmlRW.GetAFloat(newnode, "g") * 255.0f + 0.5f), (int)(XmlRW.GetAFloat(newnode, "b") * 255.0f + 0.5f)));
    }

    /// <summary>
    /// Reads an emitter from the named child only; each output is overridden only when its
    /// attribute exists, so the caller's defaults fill the gaps.
    /// </summary>
    static public void GetEmitterProperty(XmlNode node, string name, ref bool active, ref string particledefid, ref float freq, ref float speed, ref float directionspread)
    {
      if (node == null)
        return;

      XmlNode thisnode;
      thisnode = node.SelectSingleNode("child::" + name);
      if (thisnode == null)
        return;
      if (XmlRW.AExists(thisnode, "active"))
        active = XmlRW.GetABool(thisnode, "active");
      if (XmlRW.AExists(thisnode, "particledefid"))
        particledefid = XmlRW.GetAString(thisnode, "particledefid");
      if (XmlRW.AExists(thisnode, "frequency"))
        freq = XmlRW.GetAFloat(thisnode, "frequency");
      if (XmlRW.AExists(thisnode, "speed"))
        speed = XmlRW.GetAFloat(thisnode, "speed");
      if (XmlRW.AExists(thisnode, "directionspread"))
        directionspread = XmlRW.GetAFloat(thisnode, "directionspread");
    }

    /// <summary>
    /// Creates the named child if needed and always writes all five attributes, replacing any
    /// earlier ones.
    /// </summary>
    static public void SetEmitterProperty(XmlNode node, string name, bool active, string particledefid, float freq, float speed, float directionspread)
    {
      if (node == null)
        return;

      XmlNode thisnode;
      thisnode = node.SelectSingleNode("child::" + name);
      if (thisnode == null)
      {
        thisnode = node.OwnerDocument.CreateNode(XmlNodeType.Element, name, "");
        node.AppendChild(thisnode);
      }
      XmlRW.SetABool(thisnode, "active", active);
      XmlRW.SetAString(thisnode, "particledefid", particledefid);
      XmlRW.SetAFloat(thisnode, "frequency", freq);
      XmlRW.SetAFloat(thisnode, "speed", speed);
      XmlRW.SetAFloat(thisnode, "directionspread", directionspread);
    }

    #region Attribute Functions
    /// <summary>
    /// Add or change an element's attribute
    /// </summary>
    static public void SetAttribute(XmlNode node, string attname, string attvalue)
    {
      XmlNode att = node.Attributes.GetNamedItem(attname);                   // look for attribute first
      if (att == null)
      {                               // doesn't exist
        att = node.OwnerDocument.CreateNode(XmlNodeType.Attribute, attname, "");   // create new one
      }
      att.Value = attvalue;                                                  // set the value
      node.Attributes.SetNamedItem(att);                                     // attaching the attribute to node will add it when it doesn't exist
    }

    /// <summary>
    /// Return an element's attribute value
    /// </summary>
    static public bool GetAttribute(XmlNode node, string attname, out string attvalue)
    {
      // Looks the attribute up by local name with an empty namespace URI. The bool result lets
      // callers tell a missing attribute from an empty one, since attvalue is "" in both cases.
      XmlNode att = node.Attributes.GetNamedItem(attname, "");
      if (att != null)
      {
        attvalue = att.Value;                                              // pass the attribute value back out
        return (true);
      }
      attvalue = string.Empty;
      return (false);
    }

    /// <summary>
    /// get an attribute as an integer
    /// </summary>
    static public void GetAttributeInt(XmlNode node, string attname, ref int val)
    {
      // int.Parse uses the current culture, and a failure is swallowed, so "12px" or a missing
      // attribute leaves val as the caller set it.
      try
      {
        string attvalue;
        if (XmlRW.GetAttribute(node, attname, out attvalue))
          val = int.Parse(attvalue);
      }
      catch (System.Exception e)
      {
      }
    }

    /// <summary>
    /// get an attribute as a float
    /// </summary>
    static public void GetAttributeFloat(XmlNode node, string attname, ref float val)
    {
      // ParseFloat already returns 0 on bad input, so an unparsable attribute sets val to 0,
      // unlike the int version, which keeps val.
      try
      {
        string attvalue;
        if (XmlRW.GetAttribute(node, attname, out attvalue))
          val = XmlRW.ParseFloat(attvalue);
      }
      catch (System.Exception e)
      {
      }
    }

    /// <summary>
    /// get an attribute as a string
    /// </summary>
    static public void GetAttributeString(XmlNode node, string attname, ref string val)
    {
      // Copies the attribute text into val only when the attribute exists; an empty attribute
      // still overwrites val with "".
      try
      {
        string attvalue;
        if (XmlRW.GetAttribute(node, attname, out attvalue))
          val = attvalue;
      }
      catch (System.Exception e)
      {
      }
    }

    /// <summary>
    /// set an attribute as a string
    /// </summary>
    static public void SetAttributeString(XmlNode node, string attname, string val)
    {
      // Wraps SetAttribute so that any exception, such as one from a node with no attribute
      // collection, is swallowed.
      try
      {
        XmlRW.SetAttribute(node, attname, val);
      }
      catch (System.Exception e)
      {
      }
    }

    /// <summary>
    /// get an attribute as a bool
    /// </summary>
    static public void GetAttributeBool(XmlNode node, string attname, ref bool val)
    {
      // BoolValue accepts any text starting with y, 1 or t as true; a missing attribute keeps val.
      try
      {
        string attvalue;
        if (XmlRW.GetAttribute(node, attname, out attvalue))
          val = XmlRW.BoolValue(attvalue);
      }
      catch (System.Exception e)
      {
      }
    }

    /// <summary>
    /// set an attribute as a bool
    /// </summary>
    static public void SetAttributeBool(XmlNode node, string attname, bool val)
    {
      // Booleans are written as yes/no, which BoolValue, GetABool and ParseBool all read back
      // correctly.
      try
      {
        string attvalue;
        if (val)
          attvalue = "yes";
        else
          attvalue = "no";
        XmlRW.SetAttribute(node, attname, attvalue);
      }
      catch (System.Exception e)
      {
      }
    }
    #endregion

    /// <summary>
    /// Reads document size settings from attributes of node itself. The outputs are set to
    /// 1024×768, not scaled, not auto-aspect and "middlecenter" before the null check, so every out
    /// value is assigned even when node is null.
    /// </summary>
    static public void GetDocumentSize(XmlNode node, out Size size, out bool scale, out string align, out bool autoaspect)
    {
      size = new Size(1024, 768);
      scale = false;
      autoaspect = false;
      align = "middlecenter";
      if (node == null)
        return;

      XmlNode thisnode = node;

      if (thisnode == null)
        return;

      // Size properties cannot be passed by ref, so width and height are copied into locals and
      // written back after parsing.
      int width = size.Width;
      int height = size.Height;
      XmlRW.GetAttributeInt(thisnode, "width", ref width);
      XmlRW.GetAttributeInt(thisnode, "height", ref height);
      XmlRW.GetAttributeBool(thisnode, "scale", ref scale);
      XmlRW.GetAttributeString(thisnode, "align", ref align);
      XmlRW.GetAttributeBool(thisnode, "autoaspect", ref autoaspect);

      size.Width = width;
      size.Height = height;
    }

    /// <summary>
    /// Writes the settings as attributes of node, with width and height as plain integers and the
    /// booleans as yes/no.
    /// </summary>
    static public void SetDocumentSize(XmlNode node, Size size, bool scale, string align, bool autoaspect)
    {
      if (node == null)
        return;

      XmlNode thisnode = node;

      if (thisnode == null)
        return;

      XmlRW.SetAttribute(thisnode, "width", size.Width.ToString());
      XmlRW.SetAttribute(thisnode, "height", size.Height.ToString());

      XmlRW.SetAttributeBool(thisnode, "scale", scale);
      XmlRW.SetAttribute(thisnode, "align", align);
      XmlRW.SetAttributeBool(thisnode, "autoaspect", autoaspect);
    }

    /// <summary>
    /// Reads the background child. type and src are always overwritten, with "" when missing. A
    /// non-empty environmentid replaces src, so thissrc holds either a file source or an
    /// environment id.
    /// </summary>
    static public void GetDocumentBackground(XmlNode node, ref string thistype, ref Color thiscol, ref string thissrc)
    {
      if (node == null)
        return;

      XmlNode background = XmlRW.FastGetNode(node, "child::background");
      if (background != null)
      {
        thistype = XmlRW.GetAString(background, "type");
        thissrc = XmlRW.GetAString(background, "src");
        if (XmlRW.GetAString(background, "environmentid") != String.Empty)
          thissrc = XmlRW.GetAString(background, "environmentid");
        // The 255 starting values are overwritten, so a missing r, g or b becomes 0. Values are
        // cast to byte and alpha is fixed at 255.
        byte r = 255;
        byte g = 255;
        byte b = 255;
        r = (byte)XmlRW.GetAInt(background, "r");
        g = (byte)XmlRW.GetAInt(background, "g");
        b = (byte)XmlRW.GetAInt(background, "b");
        thiscol = Color.FromArgb(r, g, b);
      }
    }

    /// <summary>
    /// znear and zfar are overridden only when the display child has the matching attribute.
    /// </summary>
    static public void GetDocumentDisplay(XmlNode node, ref float znear, ref float zfar)
    {
      if (node == null)
        return;

      XmlNode display = XmlRW.FastGetNode(node, "child::display");
      if (display != null)
      {
        if (XmlRW.AExists(display, "znear"))
          znear = XmlRW.GetAFloat(display, "znear");
        if (XmlRW.AExists(display, "zfar"))
          zfar = XmlRW.GetAFloat(display, "zfar");
      }
    }

    /// <summary>
    /// Finds the datadef with a matching id. Its first child is taken as the schema, the first
    /// userdata child as the default data and the text inside the first description as the
    /// description. SetDataDef appends the schema first, which keeps this first-child rule in step.
    /// Outputs stay unchanged when the datadef is missing or empty.
    /// </summary>
    static public void GetDataDef(XmlNode node, string id, ref string schema, ref string defaultdata, ref string description)
    {
      if (node == null)
        return;

      XmlNode datadefnode;
      datadefnode = XmlRW.FastGetNode(node, "child::datadef[attribute::id=\"" + id + "\"]");
      if (datadefnode == null)
        return;
      XmlNode datanode = datadefnode.FirstChild;
      if (datanode == null)
        return;
      // OuterXml keeps the schema element's own tag and attributes, so the string can be passed
      // straight back to SetDataDef.
      schema = datanode.OuterXml;

      XPathNavigator xp = datadefnode.CreateNavigator();
      XPathNodeIterator iter = xp.Select("child::userdata");
      if (iter.MoveNext())
      {
        XmlNode datanode2 = ((IHasXmlNode)iter.Current).GetNode();
        defaultdata = datanode2.OuterXml;
      }

      iter = xp.Select("child::description");
      if (iter.MoveNext())
      {
        XmlNode descriptionnode = ((IHasXmlNode)iter.Current).GetNode();
        description = descriptionnode.FirstChild.InnerText;
      }

    }

    /// <summary>
    /// Reads a data map's id, type and datatable attributes, each left unchanged when missing. The
    /// value is the inner markup of the first datavalue element anywhere below node, found through
    /// the descendant axis.
    /// </summary>
    static public void GetDataMap(XmlNode node, ref string thisid, ref string thistype, ref string thisvalue, ref string datatable)
    {
      XmlNode thisnode;
      thisnode = node.Attributes.GetNamedItem("id");
      if (thisnode != null)
        thisid = thisnode.Value;
      thisnode = node.Attributes.GetNamedItem("type", "");
      if (thisnode != null)
        thistype = thisnode.Value;
      thisnode = node.Attributes.GetNamedItem("datatable", "");
      if (thisnode != null)
        datatable = thisnode.Value;

      XPathNavigator xp = node.CreateNavigator();
      XPathNodeIterator iter = xp.Select("descendant::datavalue");
      if (iter.MoveNext())
      {
        XmlNode datanode = ((IHasXmlNode)iter.Current).GetNode();
        thisvalue = datanode.InnerXml;
      }
    }

    /// <summary>
    /// Creates or updates the datamap with this id. A type of "none", in any case, removes the
    /// datamap instead and returns. Otherwise the attributes are set in place, the datavalue
    /// content is replaced and the columnmap children are rebuilt from columnmaps, in list order.
    /// </summary>
    static public void SetDataMap(XmlNode node, string thisid, string thistype, string thisvalue, string datatable, ArrayList columnmaps)
    {
      if (node == null)
        return;

      XmlNode datanode;

      datanode = node.SelectSingleNode("child::datamap[attribute::id=\"" + thisid + "\"]");
      if (thistype.ToLower() == "none")
      {
        if (datanode != null)
          node.RemoveChild(datanode);
        return;
      }
      if (datanode == null)
      {
        datanode = node.OwnerDocument.CreateNode(XmlNodeType.Element, "datamap", "");
        node.AppendChild(datanode);
      }

      XmlNode thisnode;
      thisnode = datanode.Attributes.GetNamedItem("id");
      if (thisnode == null)
      {
        thisnode = node.OwnerDocument.CreateNode(XmlNodeType.Attribute, "id", "");
      }
      thisnode.Value = thisid;
      datanode.Attributes.SetNamedItem(thisnode);
      thisnode = datanode.Attributes.GetNamedItem("type");
      if (thisnode == null)
      {
        thisnode = node.OwnerDocument.CreateNode(XmlNodeType.Attribute, "type", "");
      }
      thisnode.Value = thistype;
      datanode.Attributes.SetNamedItem(thisnode);
      thisnode = datanode.Attributes.GetNamedItem("datatable");
      if (thisnode == null)
      {
        thisnode = node.OwnerDocument.CreateNode(XmlNodeType.Attribute, "datatable", "");
      }
      thisnode.Value = datatable;
      datanode.Attributes.SetNamedItem(thisnode);

      XPathNavigator xp = datanode.CreateNavigator();
      XPathNodeIterator iter = xp.Select("descendant::datavalue");
      XmlNode datavaluenode = null;
      if (iter.MoveNext())
      {
        datavaluenode = ((IHasXmlNode)iter.Current).GetNode();
      }
      if (datavaluenode == null)
      {
        datavaluenode = node.OwnerDocument.CreateNode(XmlNodeType.Element, "datavalue", "");
        datanode.AppendChild(datavaluenode);
      }
      // InnerXml parses thisvalue as markup, so it must be a well-formed fragment; text such as
      // "a<b" throws XmlException.
      datavaluenode.InnerXml = thisvalue;
      ArrayList tokill = new ArrayList();
      // The column maps are collected before any removal, so the XPath iterator is not walking
      // nodes that are being taken out of the tree.
      iter = xp.Select("child::columnmap");

      while (iter.MoveNext())
      {
        XmlNode mynode = ((IHasXmlNode)iter.Current).GetNode();
        tokill.Add(mynode);
      }
      foreach (XmlNode mynode in tokill)
      {
        datanode.RemoveChild(mynode);
      }

      XmlNode elnode;
      XmlNode atnode;

      // Each entry must be a ColumnMap, or the foreach cast throws InvalidCastException. Each
      // entry becomes a columnmap element with scenecolumnid and datacolumnid attributes.
      foreach(ColumnMap m in columnmaps)
      {

      elnode = datanode.OwnerDocument.CreateNode(XmlNodeType.Element, "columnmap", "");

      atnode = datanode.OwnerDocument.CreateNode(XmlNodeType.Attribute, "scenecolumnid", "");
      atnode.Value = m.scenecolumn;
      elnode.Attributes.SetNamedItem(atnode);

      atnode = datanode.OwnerDocument.CreateNode(XmlNodeType.Attribute, "datacolumnid", "");
      atnode.Value = m.datacolumn;
      elnode.Attributes.SetNamedItem(atnode);

      datanode.AppendChild(elnode);

      }
    }

    /// <summary>
    /// Gets install options - screensaver flag at the moment
    /// </summary>
    static public void GetInstallOptions(XmlNode node, out bool screensaver)
    {
      // screensaver is set to false before the null checks, so it is false whenever the install
      // element or its attribute is missing.
      screensaver = false;
      if (node == null)
        return;

      XmlNode thisnode = node.SelectSingleNode("child::install");
      if (thisnode == null)
        return;

      XmlNode att = thisnode.Attributes.GetNamedItem("screensaver");
      if (att != null)
      {
        screensaver = XmlRW.BoolValue(att.Value);
      }
    }

    /// <summary>
    /// Sets install options - screensaver flag at the moment
    /// </summary>
    static public void SetInstallOptions(XmlNode node, bool screensaver)
    {
      // Creates the install element if needed and sets its screensaver attribute to yes or no in
      // place.
      if (node == null)
        return;

      XmlNode thisnode = node.SelectSingleNode("child::install");
      if (thisnode == null)
      {
        thisnode = node.OwnerDocument.CreateNode(XmlNodeType.Element, "install", "");
        node.AppendChild(thisnode);
      }

      XmlNode att = thisnode.Attributes.GetNamedItem("screensaver");
      if (att == null)
      {
        att = node.OwnerDocument.CreateNode(XmlNodeType.Attribute, "screensaver", "");
      }
      if (screensaver)
        att.Value = "yes";
      else
        att.Value = "no";
      thisnode.Attributes.SetNamedItem(att);
    }

    /// <summary>
    /// Returns true when s parses as XML. On XmlException it returns false with the parser's
    /// message in error. With XmlResolver set to null, no external DTDs or entities are fetched
    /// during the check.
    /// </summary>
    static public bool ValidXML(string s, out string error)
    {
      error = string.Empty;
      try
      {
        XmlDocument doc = new XmlDocument();
        doc.XmlResolver = null;
        doc.LoadXml(s);
      }
      catch (XmlException e)
      {
        error = e.Message;
        return (false);
      }
      return (true);
    }

    /// <summary>
    /// Turns every comma into a point, so "1,5" becomes "1.5".
    /// </summary>
    static public string MakeDecimal(string s)
    {
      s = s.Replace(",", ".");
      return (s);
    }

    /// <summary>
    /// float.ToString follows the current culture, so 1.5 may format as "1,5"; the replacement
    /// gives "1.5" either way.
    /// </summary>
    static public string MakeDecimal(float f)
    {
      string s = f.ToString();
      s = s.Replace(",", ".");
      return (s);
    }

    /// <summary>
    /// Same as the float version for doubles: culture-formatted text with commas turned into
    /// points.
    /// </summary>
    static public string MakeDecimal(double d)
    {
      string s = d.ToString();
      s = s.Replace(",", ".");
      return (s);
    }


    // parses string into a float, translating comma to point for .net friendliness
    static public float ParseFloat(string s)
    {
      // Commas become points and parsing uses the invariant culture, so "3,25" gives 3.25.
      // "1,234.5" becomes "1.234.5", fails and gives 0. s must be non-null, since Replace runs
      // outside the try.
      float f = 0.0f;
      s = s.Replace(",", ".");
      try
      {
        f = float.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
      }
      catch (Exception)
      {
      }
      return (f);
    }

    static public double ParseDouble(string s)
    {
      double d = (double)0.0f;
      s = s.Replace(",", ".");
      try
      {
        d = double.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
      }
      catch (Exception)
      {
      }
      return (d);
    }

    /// <summary>
    /// Parses invariant-culture integers; "1.5", "" or null all give 0 because the exception is
    /// caught.
    /// </summary>
    static public int ParseInt(string s)
    {
      int f = 0;
      try
      {
        f = int.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
      }
      catch (Exception)
      {
      }
      return (f);
    }

    /// <summary>
    /// Out-of-range or signed input such as "-1" throws inside the try and returns 0.
    /// </summary>
    static internal uint ParseUInt(string s)
    {
      uint f = 0;
      try
      {
        f = uint.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
      }
      catch (Exception)
      {
      }
      return (f);
    }

    /// <summary>
    /// Text starting with y or n is decided by that letter. Anything else goes to bool.Parse, which
    /// accepts only "true" or "false" in any case; everything else, including null, gives false.
    /// Unlike BoolValue and GetABool, "1" and "t" give false here.
    /// </summary>
    static public bool ParseBool(string s)
    {
      bool b = false;
      try
      {
        if (s.ToLower().StartsWith("y"))
          b = true;
        else if (s.ToLower().StartsWith("n"))
          b = false;
        else
          b = bool.Parse(s);
      }
      catch (Exception)
      {
      }
      return (b);
    }

    /// <summary>
    /// Rebuilds a datadef. The existing one is looked up only when thisid is non-empty; otherwise a
    /// new element is always appended. Its content is cleared and refilled with newid, the imported
    /// schema, optional user data and an optional description. A null or empty schema writes
    /// nothing, and thisdefaultdata and thisdescription must be non-null.
    /// </summary>
    static public void SetDataDef(XmlNode node, string thisid, string newid, string thisschema, string thisdefaultdata, string thisdescription)
    {
      if (node == null)
        return;
      if (thisschema == null || thisschema.Length == 0)
        return;
      XmlNode thisnode = null;
      if (thisid.Length > 0)
        thisnode = XmlRW.FastGetNode(node, "child::datadef[attribute::id=\"" + thisid + "\"]");

      if (thisnode == null)
      {
        thisnode = node.OwnerDocument.CreateNode(XmlNodeType.Element, "datadef", "");
        node.AppendChild(thisnode);
      }

      // RemoveAll drops the attributes as well as the children, so the id lookup below always
      // finds none and creates a fresh attribute.
      thisnode.RemoveAll();

      XmlNode idnode;
      idnode = thisnode.Attributes.GetNamedItem("id");
      if (idnode == null)
      {
        idnode = node.OwnerDocument.CreateNode(XmlNodeType.Attribute, "id", "");
      }
      idnode.Value = newid;
      thisnode.Attributes.SetNamedItem(idnode);


      // import the schema node into this data def
      XmlDocument doc = new XmlDocument();
      doc.XmlResolver = null;
      // The schema is parsed in a separate document and copied in with ImportNode, since nodes
      // cannot be appended across documents. Only the first child is imported, so the schema's
      // root element must come first, with no leading declaration. Parse errors propagate after
      // the datadef has already been emptied.
      doc.LoadXml(thisschema);
      thisnode.AppendChild(node.OwnerDocument.ImportNode(doc.FirstChild, true));

      // and now the userdata node
      if (thisdefaultdata.Length > 0)
      {
        XmlDocument doc2 = new XmlDocument();
        doc2.XmlResolver = null;
        doc2.LoadXml(thisdefaultdata);
        thisnode.AppendChild(node.OwnerDocument.ImportNode(doc2.FirstChild, true));
      
      }
      // and now the description node
      if (thisdescription.Length > 0)
      {
        // The description is kept in a CDATA section so its text stays literal; GetDataDef reads
        // it back through FirstChild.InnerText.
        XmlNode descriptionnode = node.OwnerDocument.CreateNode(XmlNodeType.Element, "description", "");
        XmlNode descriptiondata = node.OwnerDocument.CreateNode(XmlNodeType.CDATA, "", "");
        descriptiondata.InnerText = thisdescription;
        descriptionnode.AppendChild(descriptiondata);
        thisnode.AppendChild(descriptionnode);
      }
    }

    /// <summary>
    /// All outputs are set to "" before the null check. config is the outer markup of the node's
    /// first child, matching the single config element that SetEffect imports.
    /// </summary>
    static public void GetEffect(XmlNode node, out string type, out string config, out string version, out string series)
    {
      type = String.Empty;
      config = String.Empty;
      version = String.Empty;
      series = String.Empty;
      if (node == null)
        return;

      type = XmlRW.GetAString(node, "type");
      version = XmlRW.GetAString(node, "version");
      series = XmlRW.GetAString(node, "series");
      if (node.FirstChild != null)
        config = node.FirstChild.OuterXml;
    }

    /// <summary>
    /// Appends a new effect element on every call and leaves any existing effect elements
    /// untouched. An empty or unparsable config is skipped silently, so the effect is still added,
    /// just without a config child.
    /// </summary>
    static public void SetEffect(XmlNode node, string type, string config, string friendlyversion, string series)
    {
      if (node == null)
        return;

      XmlNode effectnode = node.OwnerDocument.CreateNode(XmlNodeType.Element, "effect", "");
      XmlRW.SetAString(effectnode, "type", type);
      XmlRW.SetAString(effectnode, "version", friendlyversion);
      XmlRW.SetAString(effectnode, "series", series);

      XmlDocument doc = new XmlDocument();
      doc.XmlResolver = null;
      if (config.Length > 0)
      {
        try
        {
          doc.LoadXml(config);
          XmlNode configdata = doc.FirstChild;
          configdata = node.OwnerDocument.ImportNode(configdata, true);
          effectnode.AppendChild(configdata);
        }
        catch (Exception)
        {
        }
      }
      node.AppendChild(effectnode);
    }

    /// <summary>
    /// Stores the scale as a prop with the literal id "scale" and type="vector", without going
    /// through MapPropertyToNew.
    /// </summary>
    static public void SetScale(XmlNode node, float x, float y, float z)
    {
      XmlRW.SetPropVector(node, "scale", new Own3D.Vector3(x, y, z));
    }

    /// <summary>
    /// Returns "" for a null node, a node without an attribute collection such as a text node, or a
    /// missing attribute. Callers that must tell missing from empty use AExists.
    /// </summary>
    static public string GetAString(XmlNode node, string attname)
    {
      if (node == null)
        return ("");
      if (node.Attributes == null)
        return ("");

      XmlNode v;
      v = node.Attributes.GetNamedItem(attname);
      if (v != null)
      {
        return (v.Value);
      }
      return ("");
    }
    /// <summary>
    /// Returns the concatenated text of the node and all its descendants, or "" for a null node.
    /// </summary>
    static public string GetContentString(XmlNode node)
    {
      if (node == null)
        return ("");
      if (node.InnerText == null)
        return ("");
      return(node.InnerText);
    }
    /// <summary>
    /// Returns 0 for a null node, a missing attribute or unparsable text, since ParseFloat falls
    /// back to 0; "0,5" reads as 0.5.
    /// </summary>
    static public float GetAFloat(XmlNode node, string attname)
    {
      if (node == null)
        return (0.0f);

      XmlNode v;
      v = node.Attributes.GetNamedItem(attname);
      if (v != null)
      {
        float f = 0.0f;
        try
        {
          f = XmlRW.ParseFloat(v.Value);
        }
        catch (Exception)
        {
        }
        return (f);
      }
      return (0.0f);
    }
    /// <summary>
    /// Double version of GetAFloat, with the same comma handling and the same fallback to 0.
    /// </summary>
    static public double GetADouble(XmlNode node, string attname)
    {
      if (node == null)
        return (0.0);

      XmlNode v;
      v = node.Attributes.GetNamedItem(attname);
      if (v != null)
      {
        double d = 0.0;
        try
        {
          d = XmlRW.ParseDouble(v.Value);
        }
        catch (Exception)
        {
        }
        return (d);
      }
      return (0.0);
    }
    /// <summary>
    /// Parses invariant-culture integers only, so "7" gives 7 while "7.0" or "7px" gives 0.
    /// </summary>
    static public int GetAInt(XmlNode node, string attname)
    {
      if (node == null)
        return (0);

      XmlNode v;
      v = node.Attributes.GetNamedItem(attname);
      if (v != null)
      {
        int f = 0;
        try
        {
          f = XmlRW.ParseInt(v.Value);
        }
        catch (Exception)
        {
        }
        return (f);
      }
      return (0);
    }

    /// <summary>
    /// Only the first character of the lower-cased value counts: "yes", "true" and "1" give true,
    /// while "no", "", "2" and "on" give false.
    /// </summary>
    static public bool GetABool(XmlNode node, string attname)
    {
      if (node == null)
        return (false);

      XmlNode v;
      v = node.Attributes.GetNamedItem(attname);
      if (v != null)
      {
        bool b = false;
        string lows = v.Value.ToLower();
        if (lows.Length > 0 && (lows[0] == 'y' || lows[0] == 't' || lows[0] == '1'))
          b = true;
        return (b);
      }
      return (false);
    }

    /// <summary>
    /// A new attribute is created on every call; SetNamedItem replaces any attribute of the same
    /// name, so repeated calls never duplicate it.
    /// </summary>
    static public void SetAString(XmlNode node, string attname, string thisval)
    {
      if (node == null)
        return;

      XmlNode att;
      att = node.OwnerDocument.CreateAttribute(attname);
      att.Value = thisval;
      node.Attributes.SetNamedItem(att);
    }

    static public void SetAFloat(XmlNode node, string attname, float thisval)
    {
      if (node == null)
        return;

      XmlNode att;
      att = node.OwnerDocument.CreateAttribute(attname);
      // The invariant culture keeps a point as the decimal separator, so 1.5 is stored as "1.5" in
      // every locale and reads back through ParseFloat.
      att.Value = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}", thisval);
      node.Attributes.SetNamedItem(att);
    }

    static public void SetADouble(XmlNode node, string attname, double thisval)
    {
      if (node == null)
        return;

      XmlNode att;
      att = node.OwnerDocument.CreateAttribute(attname);
      // Same invariant formatting as SetAFloat, applied to a double.
      att.Value = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}", thisval);
      node.Attributes.SetNamedItem(att);
    }

    static public void SetAInt(XmlNode node, string attname, int thisval)
    {
      if (node == null)
        return;

      XmlNode att;
      att = node.OwnerDocument.CreateAttribute(attname);
      // Integers are formatted in the invariant culture, so negative numbers use a plain minus
      // sign.
      att.Value = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}", thisval);
      node.Attributes.SetNamedItem(att);
    }

    static public void SetABool(XmlNode node, string attname, bool thisval)
    {
      if (node == null)
        return;

      XmlNode att;
      att = node.OwnerDocument.CreateAttribute(attname);
      // yes/no is accepted by every boolean reader in this class.
      att.Value = thisval ? "yes" : "no";
      node.Attributes.SetNamedItem(att);
    }

    /// <summary>
    /// Returns the first child whose name matches case-insensitively, or null. Unlike the XPath
    /// lookups used elsewhere, "Script" here also finds a script element.
    /// </summary>
    static public XmlNode GetChild(XmlNode node, string childname)
    {
      if (node == null)
        return (null);

      for (int i = 0; i < node.ChildNodes.Count; i++)
      {
        if (node.ChildNodes[i].Name.ToLower() == childname.ToLower())
        {
          return (node.ChildNodes[i]);
        }
      }
      return (null);
    }
    /// <summary>
    /// Unlike the three-argument GetAttribute, this overload returns the attribute node itself and
    /// matches names case-insensitively. It has no check for a missing attribute collection.
    /// </summary>
    static public XmlNode GetAttribute(XmlNode node, string attname)
    {
      if (node == null)
        return (null);
      for (int i = 0; i < node.Attributes.Count; i++)
      {
        if (node.Attributes[i].Name.ToLower() == attname.ToLower())
        {
          return (node.Attributes[i]);
        }
      }
      return (null);
    }
    /// <summary>
    /// Sorts the children in ascending order of a float attribute, with a missing attribute
    /// counting as 0, then merges equal keys. Each pass moves the first child that is smaller than
    /// its predecessor one place earlier and restarts. Equal keys never swap, so their order is
    /// kept. Keys 3, 1, 2 become 1, 3, 2, then 1, 2, 3.
    /// </summary>
    static public void SortChildren(XmlNode node, string attname)
    {
      if (node == null)
        return;
      float last = 0.0f;
      bool repeat = true;
      while (repeat)
      {
        repeat = false;
        for (int ichild = 0; ichild < node.ChildNodes.Count; ichild++)
        {
          XmlNode thisnode = node.ChildNodes[ichild];
          float thisval = XmlRW.GetAFloat(thisnode, attname);
          // The first child only seeds last; the comparison starts from the second child.
          if (ichild > 0)
          {
            XmlNode lastnode = node.ChildNodes[ichild - 1];
            if (thisval < last)
            {
              node.RemoveChild(thisnode);
              node.InsertBefore(thisnode, lastnode);
              repeat = true;
              break;
            }
          }
          last = thisval;
        }
      }
      XmlRW.MergeChildren(node, attname);
    }
    /// <summary>
    /// Merges neighbouring children that share a key into the earlier one and deletes the later
    /// one. For each moved child, the earlier node's children with the same name (any case) are
    /// removed first, so the later values win. Key 1 holding a and b x=1, followed by key 1 holding
    /// b x=2 and c, becomes one node holding a, b x=2 and c.
    /// </summary>
    static public void MergeChildren(XmlNode node, string attname)
    {
      if (node == null)
        return;
      float last = 0.0f;
      bool repeat = true;
      while (repeat)
      {
        repeat = false;
        for (int ichild = 0; ichild < node.ChildNodes.Count; ichild++)
        {
          XmlNode thisnode = node.ChildNodes[ichild];
          float thisval = XmlRW.GetAFloat(thisnode, attname);
          if (ichild > 0)
          {
            XmlNode lastnode = node.ChildNodes[ichild - 1];
            if (thisval == last)
            {
              // move the kids from this node into last
              ArrayList dokill = new ArrayList();
              // The children are copied to a list first, because moving them changes
              // thisnode.ChildNodes while foreach walks it.
              foreach (XmlNode n in thisnode.ChildNodes)
              {
                dokill.Add(n);
              }
              foreach (XmlNode n in dokill)
              {
                thisnode.RemoveChild(n);
                ArrayList dokill2 = new ArrayList();
                foreach (XmlNode n2 in lastnode.ChildNodes)
                {
                  if (n2.Name.ToLower() == n.Name.ToLower())
                    dokill2.Add(n2);
                }
                foreach (XmlNode n2 in dokill2)
                {
                  lastnode.RemoveChild(n2);
                }
                lastnode.AppendChild(n);
              }
              node.RemoveChild(thisnode);
              repeat = true;
              // After any merge the scan restarts, since the child list has shrunk and the indexes
              // no longer match.
              break;
            }
          }
          last = thisval;
        }
      }
    }

    /// <summary>
    /// Puts a backslash before every single quote, so it's becomes it\'s; other characters,
    /// including existing backslashes, pass through unchanged.
    /// </summary>
    static public string Protect(string s)
    {
      string ns = s.Replace("'", "\\'");
      return (ns);
    }

    /// <summary>
    /// Writes all 16 elements row by row, M11 to M44, joined by sep; each value is formatted in the
    /// current culture.
    /// </summary>
    static public string ConvertMatrixToString(Own3D.Matrix m, char sep)
    {
      string s = string.Empty
        + m.M11.ToString() + sep + m.M12.ToString() + sep + m.M13.ToString() + sep + m.M14.ToString() + sep
        + m.M21.ToString() + sep + m.M22.ToString() + sep + m.M23.ToString() + sep + m.M24.ToString() + sep
        + m.M31.ToString() + sep + m.M32.ToString() + sep + m.M33.ToString() + sep + m.M34.ToString() + sep
        + m.M41.ToString() + sep + m.M42.ToString() + sep + m.M43.ToString() + sep + m.M44.ToString();
      return (s);
    }

    /// <summary>
    /// Parses 16 values. With opengl set they are read column by column, the first four filling
    /// M11, M21, M31 and M41, so "1 2 … 16" gives M21 = 2 and M12 = 5. With fewer than 16 parts the
    /// index exception is caught: fields parsed so far keep their values and the rest stay as in a
    /// new Matrix.
    /// </summary>
    static public Own3D.Matrix ConvertStringToMatrix(string s, char sep, bool opengl)
    {
      Own3D.Matrix m = new Own3D.Matrix();
      try
      {
        string[] ss = s.Split(sep);
        if (opengl)
        {
          m.M11 = XmlRW.ParseFloat(ss[0]);
          m.M21 = XmlRW.ParseFloat(ss[1]);
          m.M31 = XmlRW.ParseFloat(ss[2]);
          m.M41 = XmlRW.ParseFloat(ss[3]);
          m.M12 = XmlRW.ParseFloat(ss[4]);
          m.M22 = XmlRW.ParseFloat(ss[5]);
          m.M32 = XmlRW.ParseFloat(ss[6]);
          m.M42 = XmlRW.ParseFloat(ss[7]);
          m.M13 = XmlRW.ParseFloat(ss[8]);
          m.M23 = XmlRW.ParseFloat(ss[9]);
          m.M33 = XmlRW.ParseFloat(ss[10]);
          m.M43 = XmlRW.ParseFloat(ss[11]);
          m.M14 = XmlRW.ParseFloat(ss[12]);
          m.M24 = XmlRW.ParseFloat(ss[13]);
          m.M34 = XmlRW.ParseFloat(ss[14]);
          m.M44 = XmlRW.ParseFloat(ss[15]);
        }
        else
        {
          m.M11 = XmlRW.ParseFloat(ss[0]);
          m.M12 = XmlRW.ParseFloat(ss[1]);
          m.M13 = XmlRW.ParseFloat(ss[2]);
          m.M14 = XmlRW.ParseFloat(ss[3]);
          m.M21 = XmlRW.ParseFloat(ss[4]);
          m.M22 = XmlRW.ParseFloat(ss[5]);
          m.M23 = XmlRW.ParseFloat(ss[6]);
          m.M24 = XmlRW.ParseFloat(ss[7]);
          m.M31 = XmlRW.ParseFloat(ss[8]);
          m.M32 = XmlRW.ParseFloat(ss[9]);
          m.M33 = XmlRW.ParseFloat(ss[10]);
          m.M34 = XmlRW.ParseFloat(ss[11]);
          m.M41 = XmlRW.ParseFloat(ss[12]);
          m.M42 = XmlRW.ParseFloat(ss[13]);
          m.M43 = XmlRW.ParseFloat(ss[14]);
          m.M44 = XmlRW.ParseFloat(ss[15]);
        }
      }
      catch (Exception e)
      {
      }
      return (m);
    }

    /// <summary>
    /// Returns the first node matched by xpath relative to root, or null. It works for any axis,
    /// including attributes, as GetAMaterial does with attribute::environmentid.
    /// </summary>
    static public XmlNode FastGetNode(XmlNode root, string xpath)
    {
      if (root == null)
        return null;

      XPathNavigator xp = root.CreateNavigator();
      XPathNodeIterator iter = xp.Select(xpath);
      if (iter.MoveNext())
      {
        return ((IHasXmlNode)iter.Current).GetNode();
      }
      return (null);
    }

    /// <summary>
    /// Returns whether a child with this exact name exists and passes the first match out, or null.
    /// </summary>
    static public bool GetSingleChild(XmlNode root, string childname, out XmlNode node)
    {
      node = XmlRW.FastGetNode(root, "child::" + childname);
      if (node != null)
        return (true);
      return (false);
    }

    /// <summary>
    /// Reparses s and saves it indented through an XmlTextWriter into a memory stream in UTF-8; the
    /// bytes are turned into a string by Utils.GetStringFromBytes. Malformed input throws
    /// XmlException from LoadXml.
    /// </summary>
    static public string FormatXMLString(string s)
    {
      XmlDocument d = new XmlDocument();
      d.XmlResolver = null;
      d.LoadXml(s);
      System.IO.MemoryStream ms = new System.IO.MemoryStream();
      XmlTextWriter xtw = new System.Xml.XmlTextWriter(ms, System.Text.Encoding.UTF8);
      xtw.Formatting = Formatting.Indented;
      d.Save(xtw);
      byte[] xml = ms.ToArray();
      string returnstring = Utils.GetStringFromBytes(xml);
      xtw.Close();
      ms.Close();
      return (returnstring);
    }

    /// <summary>
    /// Checks for a child by exact name, dropping the node that GetSingleChild finds.
    /// </summary>
    static public bool HasChild(XmlNode root, string childname)
    {
      XmlNode node;
      return (XmlRW.GetSingleChild(root, childname, out node));
    }

    /// <summary>
    /// Returns true when the attribute exists, even with an empty value, and false for a null node
    /// or a node without an attribute collection.
    /// </summary>
    static public bool AExists(XmlNode node, string attname)
    {
      if (node == null)
        return (false);
      if (node.Attributes == null)
        return (false);
      XmlNode v;
      v = node.Attributes.GetNamedItem(attname);
      if (v != null)
      {
        return (true);
      }
      return (false);
    }
    /// <summary>
    /// Removes the attribute when present and reports whether it was there; null nodes and nodes
    /// without attributes return false.
    /// </summary>
    static public bool ARemove(XmlNode node, string attname)
    {
      if (node == null)
        return (false);
      if (node.Attributes == null)
        return (false);
      XmlNode v;
      v = node.Attributes.GetNamedItem(attname);
      if (v != null)
      {
        node.Attributes.RemoveNamedItem(attname);
        return (true);
      }
      return (false);
    }
  }
}
