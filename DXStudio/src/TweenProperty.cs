/*
 * Describes one tweenable property: its name, the tween kinds it accepts, its default tween, its
 * value kind, a default value and how values combine. Each of the four constructors stores a
 * default of one type and then calls Init. Init expands the TweenPropertyTypeSet into the concrete
 * list of allowed tweens and picks the default tween.
 */
using System.Collections;

using DXStudio.Own3D;

namespace DXStudio
{
    public class TweenProperty
    {
        #region Fields

        public string name = string.Empty;
        /// <summary>
        /// Filled by Init with Tween values in the order Jump, Linear, Stepped, Quad, as far as the
        /// chosen set reaches; TweenCaps.Allowed checks membership with Contains.
        /// </summary>
        public ArrayList types = new ArrayList();

        public Tween defaulttween;

        public TweenPropertyValue val;

        /// <summary>
        /// Only the field matching the constructor overload is assigned; the others stay at false,
        /// 0, the zero vector or the identity quaternion.
        /// </summary>
        public bool defaultvalbool;
        public float defaultvalfloat;
        public Vector3 defaultvalvector3 = new Vector3(0.0f, 0.0f, 0.0f);
        /// <summary>
        /// (0, 0, 0, 1) is the identity rotation.
        /// </summary>
        public Quaternion defaultvalquaternion = new Quaternion(0.0f, 0.0f, 0.0f, 1.0f);

        public PropertyCombine pc;

        #endregion

        #region C'tor

        public TweenProperty(string thisname, TweenPropertyTypeSet tts, TweenPropertyValue tv, bool defaultval, PropertyCombine thispc)
        {
            this.defaultvalbool = defaultval;
            Init(thisname, tts, tv, thispc);
        }

        public TweenProperty(string thisname, TweenPropertyTypeSet tts, TweenPropertyValue tv, float defaultval, PropertyCombine thispc)
        {
            this.defaultvalfloat = defaultval;
            Init(thisname, tts, tv, thispc);
        }

        public TweenProperty(string thisname, TweenPropertyTypeSet tts, TweenPropertyValue tv, Vector3 defaultval, PropertyCombine thispc)
        {
            this.defaultvalvector3 = defaultval;
            Init(thisname, tts, tv, thispc);
        }

        public TweenProperty(string thisname, TweenPropertyTypeSet tts, TweenPropertyValue tv, Quaternion defaultval, PropertyCombine thispc)
        {
            this.defaultvalquaternion = defaultval;
            Init(thisname, tts, tv, thispc);
        }

        /// <summary>
        /// Public and callable again, in which case types keeps its old entries and gains
        /// duplicates rather than being cleared; an unrecognised set leaves types empty and
        /// defaulttween at the enum's zero value.
        /// </summary>
        public void Init(string thisname, TweenPropertyTypeSet tts, TweenPropertyValue tv, PropertyCombine thispc)
        {
            this.name = thisname;
            this.val = tv;
            this.pc = thispc;
            switch (tts)
            {
                case TweenPropertyTypeSet.Jump:
                    this.types.Add(Tween.Jump);
                    this.defaulttween = Tween.Jump;
                    break;
                // Every set except the Jump-only one defaults to Linear.
                case TweenPropertyTypeSet.JumpLinear:
                    this.types.Add(Tween.Jump);
                    this.types.Add(Tween.Linear);
                    this.defaulttween = Tween.Linear;
                    break;
                case TweenPropertyTypeSet.JumpLinearStepped:
                    this.types.Add(Tween.Jump);
                    this.types.Add(Tween.Linear);
                    this.types.Add(Tween.Stepped);
                    this.defaulttween = Tween.Linear;
                    break;
                case TweenPropertyTypeSet.JumpLinearSteppedQuad:
                    this.types.Add(Tween.Jump);
                    this.types.Add(Tween.Linear);
                    this.types.Add(Tween.Stepped);
                    this.types.Add(Tween.Quad);
                    this.defaulttween = Tween.Linear;
                    break;
            }
        }
        #endregion

        #region ToString

        public override string ToString()
        {
            return this.name;
        }

        #endregion
    }
}
