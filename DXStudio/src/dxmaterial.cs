/*
 * Describes a surface material: colours and sharpness held in an inner Material, texture and
 * effect source paths, environment, lightmap and surface detail settings. Most property setters
 * compare with the current value and raise Changed only when it differs; the source-path setters
 * ignore case in that comparison. Opacity is a 0 to 100 view of the diffuse colour's alpha. One
 * shared default material is built when the type is initialised. The nested surface detail list
 * round-trips through a comma-separated string of colour=mesh:flags entries.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DXStudio
{
    [Serializable]
    public class DXMaterial
    {
        #region Members
        /// <summary>
        /// Initialised here, then reassigned by both constructors.
        /// </summary>
        Guid guid = Guid.NewGuid();
        public string id = string.Empty;
        public string texturesrc = string.Empty;
        public string bumpsrc = string.Empty;
        public string opacitysrc = string.Empty;
        public string specularsrc = string.Empty;
        public string emissivesrc = string.Empty;
        public string fxsrc = string.Empty;
        /// <summary>
        /// Backing store for the colour and sharpness properties; the diffuse alpha also carries
        /// Opacity.
        /// </summary>
        public Material mat = new Material();
        public int index;

        public float environmentopacity;
        public float environmentgradient;
        public int references;
        public List<MultiTexture> multiTextures = new List<MultiTexture>();

        public int lightmapgenerate;
        public int lightmapuvchannel;

        public string lightmapsrc = string.Empty;
        public string lightmaplights = string.Empty;
        string reflectiontype = string.Empty;

        public string surfacedetailmapsrc = string.Empty;
        public string surfacedetailxyzsrc = string.Empty;
        public string surfacedetailbillboardtexturesrc = string.Empty;

        /// <summary>
        /// The billboard split, sway and size all start at 1.
        /// </summary>
        public int surfacedetailbillboardsplit = 1;
        public float surfacedetailbillboardsway = 1f;
        public float surfacedetailbillboardsize = 1f;

        public List<SurfaceDetailMesh> surfacedetailmeshes = new List<SurfaceDetailMesh>();



        /// <summary>
        /// Built by the two-argument constructor, so it is named "Default" with sharpness 15. It is
        /// one instance shared by every caller, so any change to it is seen everywhere.
        /// </summary>
        private static readonly DXMaterial defaultMaterial = GenerateDefaultMaterial();

        bool bumptextureisnormalmap = false;
        bool clampuv = false;
        #endregion

        #region Public constructors

        /// <summary>
        /// Writes the inner material directly, so no Changed event fires, and sets sharpness 16
        /// where the other constructor sets 15.
        /// </summary>
        public DXMaterial()
        {
            this.guid = Guid.NewGuid();
            this.id = "mat_0";

            mat.Ambient = Color.White;
            mat.Diffuse = Color.White;
            mat.Specular = Color.White;
            mat.Emissive = Color.Black;
            mat.SpecularSharpness = 16;
        }

        /// <summary>
        /// Goes through the property setters, but Changed has no subscribers during construction,
        /// so no handler runs.
        /// </summary>
        public DXMaterial(Guid guid, string id)
        {
            this.guid = guid;
            this.id = id;

            AmbientColor = Color.White;
            DiffuseColor = Color.White;
            SpecularColor = Color.White;
            EmissiveColor = Color.Black;
            SpecularSharpness = 15.0f;

            this.multiTextures = new List<MultiTexture>();
        }

        public override string ToString()
        {
            return id;
        }
        #endregion

        #region Public static methods
        public static DXMaterial DefaultMaterial
        {
            get { return defaultMaterial; }
        }
        private static DXMaterial GenerateDefaultMaterial()
        {
            return new DXMaterial(Guid.NewGuid(), "Default");
        }
        #endregion


        #region Public properties
        public Guid Id
        {
            get { return guid; }
            set { guid = value; }
        }
        public string Name
        {
            get { return id; }
            set { id = value; }
        }
        public bool BumpTextureIsNormalMap
        {
            get { return bumptextureisnormalmap; }
            set { bumptextureisnormalmap = value; }
        }
        public Color AmbientColor
        {

            // Alpha is forced to 255, so the reported ambient colour is opaque whatever alpha is
            // stored. The same holds for specular and emissive, while diffuse keeps its alpha
            // because Opacity lives there.
            get { return Color.FromArgb(255, mat.Ambient); }
            set
            {
                if (value != mat.Ambient)
                {
                    mat.Ambient = value;
                    OnChanged(EventArgs.Empty);
                }
            }
        }
        public Color DiffuseColor
        {

            get { return mat.Diffuse; }
            set
            {
                if (value != mat.Diffuse)
                {
                    mat.Diffuse = value;
                    OnChanged(EventArgs.Empty);
                }
            }
        }
        public Color SpecularColor
        {
            get { return Color.FromArgb(255,mat.Specular); }
            set
            {
                if (value != mat.Specular)
                {
                    mat.Specular = value;
                    OnChanged(EventArgs.Empty);
                }
            }
        }
        public Color EmissiveColor
        {
            get { return Color.FromArgb(255,mat.Emissive); }
            set
            {
                if (value != mat.Emissive)
                {
                    mat.Emissive = value;
                    OnChanged(EventArgs.Empty);
                }
            }
        }
        public float SpecularSharpness
        {
            get { return mat.SpecularSharpness; }
            set
            {
                if (value != mat.SpecularSharpness)
                {
                    mat.SpecularSharpness = value;
                    OnChanged(EventArgs.Empty);
                }
            }
        }
        public string DiffuseSrc
        {
            // A null backing field reads as an empty string.
            get { return texturesrc != null ? texturesrc : string.Empty; }
            set
            {
                // Equals is called on value, so assigning null throws. A case-only change such as
                // "Stone.png" to "stone.png" is ignored and raises no event.
                if (!value.Equals(texturesrc, StringComparison.OrdinalIgnoreCase))
                {
                    texturesrc = value;
                    OnChanged(EventArgs.Empty);
                }
            }
        }
        public string BumpSrc
        {
            get { return bumpsrc != null ? bumpsrc : string.Empty; }
            set
            {
                if (!value.Equals(bumpsrc, StringComparison.OrdinalIgnoreCase))
                {
                    bumpsrc = value;
                    OnChanged(EventArgs.Empty);
                }
            }
        }
        public string OpacitySrc
        {
            get { return opacitysrc != null ? opacitysrc : string.Empty; }
            set
            {
                if (!value.Equals(opacitysrc, StringComparison.OrdinalIgnoreCase))
                {
                    opacitysrc = value;
                    OnChanged(EventArgs.Empty);
                }
            }
        }
        public string SpecularSrc
        {
            get { return specularsrc != null ? specularsrc : string.Empty; }
            set
            {
                if (!value.Equals(specularsrc, StringComparison.OrdinalIgnoreCase))
                {
                    specularsrc = value;
                    OnChanged(EventArgs.Empty);
                }
            }
        }
        public string EmissiveSrc
        {
            get { return emissivesrc != null ? emissivesrc : string.Empty; }
            set
            {
                if (!value.Equals(emissivesrc, StringComparison.OrdinalIgnoreCase))
                {
                    emissivesrc = value;
                    OnChanged(EventArgs.Empty);
                }
            }
        }
        public string FxFile
        {
            get { return fxsrc != null ? fxsrc : string.Empty; }
            set
            {
                if (!value.Equals(fxsrc, StringComparison.OrdinalIgnoreCase))
                {
                    fxsrc = value;
                    OnChanged(EventArgs.Empty);
                }
            }
        }

        public float Opacity
        {
            // Maps alpha 0..255 to 0..100; alpha 128 reads as about 50.2.
            get { return (float)(mat.Diffuse.A / 255f) * 100; }
            set
            {
                if (value != (float)(mat.Diffuse.A / 255.0f) * 100)
                {
                    // The value is clamped to 0..100, scaled to 255 and truncated: 50 gives alpha
                    // 127, which reads back as about 49.8, and 150 stores 255. Colour channels are
                    // kept.
                    mat.Diffuse = Color.FromArgb((int)(255 * Math.Min(100f, Math.Max(0f, value)) / 100f), mat.Diffuse);
                    OnChanged(EventArgs.Empty);
                }
            }
        }
        public float EnvironmentOpacity
        {
            get { return environmentopacity; }
            set
            {
                if (value != environmentopacity)
                {
                    environmentopacity = value;
                    OnChanged(EventArgs.Empty);
                }
            }
        }
        public float EnvironmentGradient
        {
            get { return environmentgradient; }
            set
            {
                if (value != environmentgradient)
                {
                    environmentgradient = value;
                    OnChanged(EventArgs.Empty);
                }
            }
        }
        public List<MultiTexture> MultiTextures
        {
            get { return multiTextures; }
            set
            {
                // Replaces the list without comparing, so Changed fires on every assignment, even
                // of the same list.
                multiTextures = value;
                OnChanged(EventArgs.Empty);
            }
        }
        public string ReflectionType
        {
            get { return reflectiontype; }
            set { reflectiontype = value; }
        }
        public bool ClampUV
        {
            get { return clampuv; }
            set { clampuv = value; }
        }
        /// <summary>
        /// Raised by the comparing setters after the new value is stored; not by Id, Name,
        /// ReflectionType, ClampUV or BumpTextureIsNormalMap.
        /// </summary>
        public event EventHandler Changed;
        private void OnChanged(EventArgs e)
        {
            // Runs only when at least one handler is subscribed.
            if (Changed != null) Changed(this, e);
        }
        #endregion

        #region Surface detail mesh list serialisation

        [Serializable]
        public class SurfaceDetailMesh
        {
            public int ColorValue;
            public string MeshId;
            public bool AlignToNormal;
            public bool Physics;
            public bool Sway;
        };

        public string SurfaceDetailMeshesStr
        {
            get
            {
                string str = string.Empty;
                foreach(SurfaceDetailMesh surfacedetailmesh in surfacedetailmeshes)
                {
                    if(str.Length>0) str += ',';
                    // Bit 0 is AlignToNormal, bit 1 Sway and bit 2 Physics. For example, align and
                    // physics give 1|4 = 5, so colour 255 with mesh "rock" becomes "255=rock:5".
                    int flags = ((surfacedetailmesh.AlignToNormal?1:0)<<0)|
                                ((surfacedetailmesh.Sway?1:0)<<1)|
                                ((surfacedetailmesh.Physics?1:0)<<2);
                    str += surfacedetailmesh.ColorValue+"="+surfacedetailmesh.MeshId+":"+flags;
                }
                return str;
            }
            set
            {
                // The list is cleared first, so an empty string leaves it empty and a null value
                // throws at Length.
                surfacedetailmeshes.Clear();
                if(value.Length>0)
                {
                    string[] strs=value.Split(',');
                    foreach(string str in strs)
                    {
                        SurfaceDetailMesh surfacedetailmesh=new SurfaceDetailMesh();
                        try
                        {
                            // Only the text between the first and second '=' becomes args[1]. An
                            // entry with no '=', or a colour that is not an integer, throws and is
                            // skipped by the outer catch.
                            string[] args=str.Split('=');
                            if(args.Length>0)
                            {
                                surfacedetailmesh.ColorValue=int.Parse(args[0]);
                                surfacedetailmesh.MeshId=args[1];
                                // Without ':' the whole text after '=' is the mesh id and every
                                // flag stays false. "rock:5" gives mesh "rock" with flags 5.
                                if(surfacedetailmesh.MeshId.IndexOf(':')>=0)
                                {
                                    surfacedetailmesh.MeshId = surfacedetailmesh.MeshId.Substring(0, surfacedetailmesh.MeshId.IndexOf(":"));
                                    int flags = 0;
                                    try
                                    {
                                        // Reads the text after the first ':' in the raw field. If
                                        // it is not an integer the flags stay 0, but the entry is
                                        // still added.
                                        flags = int.Parse(args[1].Substring(args[1].IndexOf(":") + 1));
                                    }
                                    catch
                                    {
                                    }
                                    surfacedetailmesh.AlignToNormal = (flags & 0x01) > 0;
                                    surfacedetailmesh.Sway = (flags & 0x02) > 0;
                                    surfacedetailmesh.Physics = (flags & 0x04) > 0;
                                }
                                // Entries are added in string order, each one only after its
                                // colour and mesh id parsed.
                                surfacedetailmeshes.Add(surfacedetailmesh);
                            }
                        }
                        catch
                        {
                            
                        }
                    }
                }
            }
        }

        #endregion

    }
}
