/*
 * Holds a serializable material as public fields: four System.Drawing colours and a specular
 * sharpness value.
 */
using System;

using System.Drawing;

namespace DXStudio
{

    [Serializable()]
    public class Material
    {
        public Color Ambient;
        public Color Diffuse;
        public Color Specular;
        public Color Emissive;
        public float SpecularSharpness;

    }
}
