/*
 * Represents one node of a 3D object's frame hierarchy, linked through first-child, sibling and
 * parent references, with transforms, bounds, mesh flags and a shared ObjectDef3D. Clone copies a
 * frame with its whole child subtree and, optionally, the siblings that follow it, either keeping
 * the ids or generating new ones. Name prefixes set the physics, shadow and LOD flags through
 * UpdateTypeFromName, which has to run again after Name changes. ToString and FromString exchange
 * the attached XML node's content as a string.
 */
using System;
using System.Xml;
using DXStudio.Own3D;

namespace DXStudio
{
    public class FrameInfo
    {
        public string Name;
        public Matrix TransformationMatrix;
        public Matrix CombinedTransform = Matrix.Identity;
        public bool visible = true;

        public ObjectDef3D od;

        public Guid Id;

        /// <summary>
        /// Formats Id in the default GUID form: 32 hex digits in hyphen-separated groups.
        /// </summary>
        public string GuidString
        {
            get
            {
                return Id.ToString();
            }
        }

        public bool HasMeshContainer;

        public bool HasSkin;

        public FrameInfo MyFrameFirstChild;

        public FrameInfo MyFrameSibling;

        public FrameInfo MyFrameParent;

        public Vector3 objectMin;

        public Vector3 objectMax;

        public bool expanded;

        bool isPhysics;
        public bool IsPhysics
        {
            get { return isPhysics; }
        }

        bool isShadow;
        public bool IsShadow
        {
            get { return isShadow; }
        }

        bool isLOD;
        public bool IsLOD
        {
            get { return isLOD; }
        }

        bool isFirstLOD;
        public bool IsFirstLOD
        {
            get { return isFirstLOD; }
            set { isFirstLOD = value; }
        }

        /// <summary>
        /// The cloned top frame has no parent. Passing includesiblings as false copies one frame
        /// and its children without the frames that follow it.
        /// </summary>
        public static FrameInfo Clone(FrameInfo copy, bool generatenewids)
        {
            return Clone(copy, null, generatenewids, true);
        }

        public static FrameInfo Clone(FrameInfo copy, bool generatenewids, bool includesiblings)
        {
            return Clone(copy, null, generatenewids, includesiblings);
        }

        /// <summary>
        /// Children are always cloned together with their siblings, so the whole subtree is copied.
        /// Each child's parent is the new clone, while cloned siblings share the parent passed in.
        /// The od reference is copied, not duplicated.
        /// </summary>
        static FrameInfo Clone(FrameInfo copy, FrameInfo parent, bool generatenewids, bool includesiblings)
        {
            FrameInfo clone = new FrameInfo();
            if (copy == null)
                return null;

            clone.TransformationMatrix = copy.TransformationMatrix;
            clone.CombinedTransform = copy.CombinedTransform;
            clone.MyFrameParent = parent;
            clone.objectMin = copy.objectMin;
            clone.objectMax = copy.objectMax;
            clone.Name = copy.Name;
            clone.MyFrameFirstChild = null;
            clone.od = copy.od;
            clone.expanded = copy.expanded;
            clone.visible = copy.visible;
            // IsFirstLOD is copied directly because UpdateTypeFromName does not derive it.
            clone.IsFirstLOD = copy.IsFirstLOD;

            clone.UpdateTypeFromName();
            if (generatenewids)
                clone.Id = Guid.NewGuid();
            else
                clone.Id = copy.Id;
                
            clone.HasMeshContainer = copy.HasMeshContainer;
            clone.HasSkin = copy.HasSkin;
            if (copy.MyFrameFirstChild != null)
                clone.MyFrameFirstChild = Clone(copy.MyFrameFirstChild, clone, generatenewids, true);
            if (includesiblings)
            {
                if (copy.MyFrameSibling != null)
                    clone.MyFrameSibling = Clone(copy.MyFrameSibling, parent, generatenewids, true);
            }
            return clone;
        }

        /// <summary>
        /// Walks both the first-child and sibling links, so calling it on a frame also updates
        /// every later sibling and their subtrees.
        /// </summary>
        public void SetObjectDefRecursive(ObjectDef3D od)
        {
            this.od = od;

            if(MyFrameFirstChild != null)
                MyFrameFirstChild.SetObjectDefRecursive(od);

            if (MyFrameSibling != null)
                MyFrameSibling.SetObjectDefRecursive(od);
        }

        /// <summary>
        /// Flags are cleared first so that a rename drops stale ones. The prefix tests are
        /// case-sensitive: DXLOD_1 sets only isLOD, while dxlod_1 sets nothing.
        /// </summary>
        public void UpdateTypeFromName()
        {
            isPhysics = false;
            isShadow = false;
            isLOD = false;
            if (!string.IsNullOrEmpty(Name))
            {
                if (Name.StartsWith("DXPHYSICS")) isPhysics = true;
                if (Name.StartsWith("DXSHADOW")) isShadow = true;
                if (Name.StartsWith("DXLOD")) isLOD = true;
            }
        }

        public override string ToString()
        {
            return node.OuterXml;
        }
        /// <summary>
        /// If s fails to parse, an element node has its content cleared. For an element, the parsed
        /// root's children and attributes replace the node's own while the node keeps its name; for
        /// example, &lt;f a='1'&gt;&lt;m/&gt;&lt;/f&gt; gives the node child &lt;m/&gt; and
        /// attribute a=1. Attributes are imported because they belong to another document.
        /// </summary>
        public void FromString(string s)
        {
            XmlDocument xmldoc = new XmlDocument();
            try
            {
                xmldoc.LoadXml(s);
            }
            catch { }
            XmlElement root = xmldoc.DocumentElement;
            node.InnerXml = (root != null && !(node is XmlDocument)) ? root.InnerXml : xmldoc.InnerXml;
            if (root != null && node.Attributes != null)
            {
                node.Attributes.RemoveAll();
                foreach (XmlAttribute a in root.Attributes)
                    node.Attributes.Append((XmlAttribute)node.OwnerDocument.ImportNode(a, true));
            }
        }
        public XmlNode node;
    }
}
