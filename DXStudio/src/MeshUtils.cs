/*
 * Static helpers that compare and copy materials, match points within a tolerance, turn vertices
 * into vectors, and pull texture names out of effect-file text. The DXMaterial comparison is built
 * on the plain one. It first checks the inner Material, where colours must match exactly but
 * sharpness may differ slightly. It then compares each remaining setting field by field, and
 * finally the multi-texture list entry by entry, in order. Plain materials are cloned by copying
 * each field by hand, while a DXMaterial is cloned through Utils.Clone.
 */
using System;
using System.Collections;



using DXStudio.Own3D;


namespace DXStudio
{
	public static class MeshUtils
    {
        /// <summary>
        /// True when the difference is strictly under 0.0001. For example, 1.00005 and 1.0 match,
        /// but 1.0002 and 1.0 do not.
        /// </summary>
        public static bool CloseTo(float v1, float v2)
        {
            if (Math.Abs(v1 - v2) < 0.0001f)
                return true;
            return false;
        }

        /// <summary>
        /// Colours use Color equality, which also compares named-colour state, so Color.Red differs
        /// from FromArgb(255, 0, 0). Sharpness uses the CloseTo tolerance. Both arguments must be
        /// non-null because their fields are read directly.
        /// </summary>
        public static bool MaterialsEqual(Material m1, Material m2)
        {
            if (m1.Ambient == m2.Ambient &&
                m1.Diffuse == m2.Diffuse &&
                m1.Emissive == m2.Emissive &&
                m1.Specular == m2.Specular &&
                (CloseTo(m1.SpecularSharpness, m2.SpecularSharpness)))
                return true;
            return false;
        }

        /// <summary>
        /// Copies each field in turn; Color is a struct, so the copy shares no colour storage with
        /// src.
        /// </summary>
        public static Material MaterialClone(Material src)
        {
            Material m = new Material();
            m.Ambient = src.Ambient;
            m.Diffuse = src.Diffuse;
            m.Emissive = src.Emissive;
            m.Specular = src.Specular;
            m.SpecularSharpness = src.SpecularSharpness;
            return m;
        }


        /// <summary>
        /// Returns false at the first field that differs. Multi-textures must match both in count
        /// and in position, so the same entries in a different order count as unequal.
        /// </summary>
        public static bool XMaterialsEqual(DXMaterial m1, DXMaterial m2)
        {
            if (!MeshUtils.MaterialsEqual(m1.mat, m2.mat))
                return false;
            if (m1.texturesrc != m2.texturesrc)
                return false;
            if (m1.environmentopacity != m2.environmentopacity)
                return false;
            if (m1.environmentgradient != m2.environmentgradient)
                return false;
            if (m1.bumpsrc != m2.bumpsrc)
                return false;
            if (m1.specularsrc != m2.specularsrc)
                return false;
            if (m1.emissivesrc != m2.emissivesrc)
                return false;
            if (m1.opacitysrc != m2.opacitysrc)
                return false;
            if (m1.fxsrc != m2.fxsrc)
                return false;
            if (m1.ClampUV != m2.ClampUV)
                return false;
            if (m1.ReflectionType != m2.ReflectionType)
                return false;

            if (m1.lightmapsrc != m2.lightmapsrc)
                return false;
            if (m1.lightmapgenerate != m2.lightmapgenerate)
                return false;
            if (m1.lightmapuvchannel != m2.lightmapuvchannel)
                return false;


            if (m1.surfacedetailbillboardsize != m2.surfacedetailbillboardsize)
                return false;
            if (m1.surfacedetailbillboardsplit != m2.surfacedetailbillboardsplit)
                return false;
            if (m1.surfacedetailbillboardsway != m2.surfacedetailbillboardsway)
                return false;
            if (m1.surfacedetailbillboardtexturesrc != m2.surfacedetailbillboardtexturesrc)
                return false;
            if (m1.surfacedetailmapsrc != m2.surfacedetailmapsrc)
                return false;
            if (m1.surfacedetailxyzsrc != m2.surfacedetailxyzsrc)
                return false;
            if (m1.surfacedetailmeshes != m2.surfacedetailmeshes)
                return false;

            // The count check comes first so that indexing m2.MultiTextures inside the loop stays
            // in range.
            if (m1.MultiTextures.Count != m2.MultiTextures.Count)
                return false;
            for (int i = 0; i < m1.MultiTextures.Count; i++)
            {
                if (m1.MultiTextures[i].src != m2.MultiTextures[i].src)
                    return false;
                if (m1.MultiTextures[i].channel != m2.MultiTextures[i].channel)
                    return false;
                if (m1.MultiTextures[i].channelalpha != m2.MultiTextures[i].channelalpha)
                    return false;
                if (m1.MultiTextures[i].combine != m2.MultiTextures[i].combine)
                    return false;
                if (m1.MultiTextures[i].opacity != m2.MultiTextures[i].opacity)
                    return false;
            }
            if (m1.Opacity != m2.Opacity)
                return false;
            return true;
        }

        /// <summary>
        /// Delegates the copy to Utils.Clone and casts the result back to DXMaterial.
        /// </summary>
        public static DXMaterial XMaterialClone(DXMaterial src)
        {
            return (DXMaterial)Utils.Clone(src);
        }

        public static void AddShape(SceneEditBaseForm se, ObjectDef3D od, FrameInfo thisframe, Vector3 pos, bool mapping, DXMaterial mat, int nvert, int nface, Vector3[] vert, Vector3[] norm, int[] face, float[] tu, float[] tv)
        {
        }

        /// <summary>
        /// Checks each axis separately rather than the distance between points. With tolerance 0.1,
        /// the points (0,0,0) and (0.09,0.09,0.09) match even though they lie about 0.156 apart.
        /// </summary>
        public static bool SamePoint(Vector3 p1, Vector3 p2, float tolerance)
        {
            if (Math.Abs(p1.X - p2.X) < tolerance && Math.Abs(p1.Y - p2.Y) < tolerance && Math.Abs(p1.Z - p2.Z) < tolerance)
                return true;
            return false;
        }

        public static Vector3 Vec3(IOVert v)
        {
            return new Vector3(v.x, v.y, v.z);
        }

        /// <summary>
        /// Splits the text on '=' and, for each piece ending exactly in ResourceName, takes the
        /// next piece. It drops one leading double quote and cuts the piece at the next quote. For
        /// example, 'ResourceName="wood.dds";' yields wood.dds. Whitespace is not trimmed, so
        /// 'ResourceName = ...' is not matched.
        /// </summary>
        public static string[] GetFXFileTextures(string s, out string errors)
        {
            errors = string.Empty;
            ArrayList textures = new ArrayList();
            string[] items = s.Split('=');
            int i;
            string str;
            // Stops one piece before the end so that items[i + 1] always exists; the last piece
            // can never be a name.
            for (i = 0; i < items.Length - 1; i++)
            {
                if (items[i].EndsWith("ResourceName"))
                {
                    str = items[i + 1];
                    if (str[0] == '\"')
                        str = str.Substring(1);
                    if (str.IndexOf('\"') >= 0)
                        str = str.Substring(0, str.IndexOf('\"'));
                    textures.Add(str);
                }
            }

            // Copies the names into a typed array in the order they were found; duplicates are
            // kept.
            string[] arr = new string[textures.Count];
            for (i = 0; i < arr.Length; i++)
                arr[i] = (string)textures[i];

            return arr;
        }

	}
}
