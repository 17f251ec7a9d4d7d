/*
 * Builds the table of tweenable properties for a sequence editor and answers queries about them by
 * name. The constructor checks whether the editor's scene form is the 2D one and picks the
 * property set accordingly: 3D gets a quaternion "rot", while 2D gets a scalar "rot" plus an
 * "origin" vector. FindProperty, Allowed and GetDefaultTween all match names case-insensitively
 * against this list. Each of them has its own fallback for names that are not found.
 */
using System;
using System.Collections;

using DXStudio.Own3D;

namespace DXStudio
{
    public class TweenCaps
    {
        #region Required fields

        public EditSequencesForm ek;
        /// <summary>
        /// Holds TweenProperty objects only; every lookup casts each element, so adding any other
        /// type would make them throw.
        /// </summary>
        public ArrayList properties = new ArrayList();

        #endregion

        /// <summary>
        /// Fallback returned by FindProperty for unknown names, a zero vector that replaces the
        /// value; every unknown name gets this same instance, so changing it affects them all.
        /// </summary>
        TweenProperty customvector = new TweenProperty("custom", TweenPropertyTypeSet.JumpLinearSteppedQuad, TweenPropertyValue.Vector, new Vector3(0.0f, 0.0f, 0.0f), PropertyCombine.Replace);


        #region C'tor

        public TweenCaps(EditSequencesForm thisek)
        {
            // Required Settings
            this.ek = thisek;
            bool twoD;

            // Exact type comparison, so a subclass of SceneEdit2DForm would be treated as 3D; ek
            // and ek.se must be non-null here.
            if (this.ek.se.GetType() == typeof(SceneEdit2DForm))
            {
                twoD = true;
            }
            else
            {
                twoD = false;
            }

            TweenProperty newprop = new TweenProperty("pos", TweenPropertyTypeSet.JumpLinearSteppedQuad, TweenPropertyValue.Vector, new Vector3(0.0f, 0.0f, 0.0f), PropertyCombine.Add);

            properties.Add(newprop);
            
            newprop = new TweenProperty("scale", TweenPropertyTypeSet.JumpLinearSteppedQuad, TweenPropertyValue.Vector, new Vector3(1.0f, 1.0f, 1.0f), PropertyCombine.Multiply);
            properties.Add(newprop);
            if (!twoD)
            {
                newprop = new TweenProperty("rot", TweenPropertyTypeSet.JumpLinearSteppedQuad, TweenPropertyValue.Quaternion, new Quaternion(0.0f, 0.0f, 0.0f, 1.0f), PropertyCombine.Multiply);
                properties.Add(newprop);
            }
            else
            {
                newprop = new TweenProperty("rot", TweenPropertyTypeSet.JumpLinearSteppedQuad, TweenPropertyValue.Scalar, 0.0f, PropertyCombine.Add);
                properties.Add(newprop);
                newprop = new TweenProperty("origin", TweenPropertyTypeSet.JumpLinearSteppedQuad, TweenPropertyValue.Vector, new Vector3(0.0f, 0.0f, 0.0f), PropertyCombine.Replace);
                properties.Add(newprop);
            }
            newprop = new TweenProperty("opacity", TweenPropertyTypeSet.JumpLinearSteppedQuad, TweenPropertyValue.Scalar, 1.0f, PropertyCombine.Multiply);
            properties.Add(newprop);
            // Built with the Jump-only set, so Jump is both its only allowed tween and its
            // default.
            newprop = new TweenProperty("visible", TweenPropertyTypeSet.Jump, TweenPropertyValue.Boolean, true, PropertyCombine.Replace);
            properties.Add(newprop);
            newprop = new TweenProperty("fov", TweenPropertyTypeSet.JumpLinearSteppedQuad, TweenPropertyValue.Scalar, 45.0f, PropertyCombine.Replace);
            properties.Add(newprop);

            
        }
        #endregion

        #region Searching




        /// <summary>
        /// Case-insensitive via ToLower on both sides, and the first match wins; a null propertyid
        /// throws NullReferenceException.
        /// </summary>
        public TweenProperty FindProperty(string propertyid)
        {
            for (int i = 0; i < this.properties.Count; i++)
            {
                if (((TweenProperty)this.properties[i]).name.ToLower() == propertyid.ToLower())
                {
                    return (TweenProperty)this.properties[i];
                }
            }

            return customvector;
        }

        /// <summary>
        /// True if the named property lists the tween; otherwise only Jump passes, even for unknown
        /// names, although FindProperty gives those the customvector, which also lists Linear,
        /// Stepped and Quad. E.g. ("visible", Linear) is false and ("foo", Jump) is true.
        /// </summary>
        public bool Allowed(string propertyid, Tween thistween)
        {
            for (int i = 0; i < this.properties.Count; i++)
            {
                if (((TweenProperty)this.properties[i]).name.ToLower() == propertyid.ToLower() && ((TweenProperty)this.properties[i]).types.Contains(thistween))
                {
                    return true;
                }
            }
            if (thistween == Tween.Jump)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Known properties give Linear except "visible", which gives Jump; unknown names also get
        /// Jump, unlike the customvector's Linear default.
        /// </summary>
        public Tween GetDefaultTween(string propertyid)
        {
            for (int i = 0; i < this.properties.Count; i++)
            {
                if (((TweenProperty)this.properties[i]).name.ToLower() == propertyid.ToLower())
                {
                    return ((TweenProperty)this.properties[i]).defaulttween;
                }
            }

            return Tween.Jump;
        }

        #endregion
    }
}
