/*
 * Keeps keyframed animations: an animation set holds per-target group animations, and each group
 * keeps one list mixing position, rotation, scale and script keys. The Set*Key methods update a
 * key of the same type at a matching time, or append a new one and re-sort. Time edits such as
 * insert, remove, scale, snap and duration change key times in place. SaveToNode writes the set as
 * XML attributes, packing the keys of targeted groups into comma-separated float strings.
 * CreateGroupAnimation is the get-or-create entry that keeps one group per target id when groups
 * are added through it.
 */
using System;
using System.Collections;
using System.Xml;
using DXStudio.Own3D;
using System.Collections.Generic;

namespace DXStudio
{
    /// <summary>
    /// One target's animation; keyframes holds XKeyframe objects of every type in a single
    /// ArrayList, re-sorted by XKeyframeComparer after each insertion through the Set methods.
    /// </summary>
    public class XGroupAnimation
    {
        public string targetid = string.Empty;
        public ArrayList keyframes = new ArrayList();
        public FrameInfo targetframe;

        /// <summary>
        /// Updates the first position key whose time SameTime treats as equal to time; if there is
        /// none, a new key is appended and the whole list re-sorted, so index order stays comparer
        /// order.
        /// </summary>
        public void SetPositionKey(float time, Vector3 pos)
        {
            bool found = false;
            for (int i = 0; i < keyframes.Count; i++)
            {
                XKeyframe key = keyframes[i] as XKeyframe;
                if (key.type == XKeyframeType.Position && XKeyframe.SameTime(key.time, time))
                {
                    key.pos = pos;
                    found = true;
                    break;
                }
            }
            if (!found)
            {
                XKeyframe key = new XKeyframe();
                key.time = time;
                key.type = XKeyframeType.Position;
                key.pos = pos;
                keyframes.Add(key);
                keyframes.Sort(new XKeyframeComparer());
            }
        }

        /// <summary>
        /// Same update-or-insert rule as SetPositionKey, matching only rotation keys; a position
        /// key at the same time is left alone, so one instant can carry keys of several types.
        /// </summary>
        public void SetRotationKey(float time, Quaternion rot)
        {
            bool found = false;
            for (int i = 0; i < keyframes.Count; i++)
            {
                XKeyframe key = keyframes[i] as XKeyframe;
                if (key.type == XKeyframeType.Rotation && XKeyframe.SameTime(key.time, time))
                {
                    key.rot = rot;
                    found = true;
                    break;
                }
            }
            if (!found)
            {
                XKeyframe key = new XKeyframe();
                key.time = time;
                key.type = XKeyframeType.Rotation;
                key.rot = rot;
                keyframes.Add(key);
                keyframes.Sort(new XKeyframeComparer());
            }
        }

        /// <summary>
        /// Same update-or-insert rule, matching only scale keys.
        /// </summary>
        public void SetScaleKey(float time, Vector3 scale)
        {
            bool found = false;
            for (int i = 0; i < keyframes.Count; i++)
            {
                XKeyframe key = keyframes[i] as XKeyframe;
                if (key.type == XKeyframeType.Scale && XKeyframe.SameTime(key.time, time))
                {
                    key.scale = scale;
                    found = true;
                    break;
                }
            }
            if (!found)
            {
                XKeyframe key = new XKeyframe();
                key.time = time;
                key.type = XKeyframeType.Scale;
                key.scale = scale;
                keyframes.Add(key);
                keyframes.Sort(new XKeyframeComparer());
            }
        }

        /// <summary>
        /// Same update-or-insert rule, matching only script keys and storing the script string.
        /// </summary>
        public void SetScriptKey(float time, string script)
        {
            bool found = false;
            for (int i = 0; i < keyframes.Count; i++)
            {
                XKeyframe key = keyframes[i] as XKeyframe;
                if (key.type == XKeyframeType.Script && XKeyframe.SameTime(key.time, time))
                {
                    key.script = script;
                    found = true;
                    break;
                }
            }
            if (!found)
            {
                XKeyframe key = new XKeyframe();
                key.time = time;
                key.type = XKeyframeType.Script;
                key.script = script;
                keyframes.Add(key);
                keyframes.Sort(new XKeyframeComparer());
            }
        }

        /// <summary>
        /// Removes every key of exactly this type at a time SameTime matches; keys of other types
        /// at that time stay.
        /// </summary>
        public void RemoveKeyAtTime(float time, XKeyframeType type)
        {
            ArrayList todelete = new ArrayList();
            // Matches are gathered first and removed afterwards, because removing from an
            // ArrayList inside its foreach invalidates the enumerator and throws.
            foreach (XKeyframe k in keyframes)
            {
                if (XKeyframe.SameTime(k.time, time) && k.type == type)
                {
                    todelete.Add(k);
                }
            }
            foreach (XKeyframe k in todelete)
            {
                keyframes.Remove(k);
            }
        }

        /// <summary>
        /// Filters with a bitwise AND on the type rather than with equality, unlike the removal
        /// methods; returns a new array in list order, empty when nothing matches.
        /// </summary>
        public XKeyframe[] GetKeys(XKeyframeType type)
        {
            List<XKeyframe> rt = new List<XKeyframe>();
            for (int i = 0; i < keyframes.Count; i++)
            {
                XKeyframe key = keyframes[i] as XKeyframe;
                if ((key.type & type) > 0)
                    rt.Add(key);
            }
            return rt.ToArray();
        }

        public void RemoveKeysOfType(XKeyframeType type)
        {
            ArrayList todelete = new ArrayList();
            foreach (XKeyframe k in keyframes)
            {
                if (k.type == type)
                {
                    todelete.Add(k);
                }
            }
            foreach (XKeyframe k in todelete)
            {
                keyframes.Remove(k);
            }
        }

        /// <summary>
        /// Replaces all keys of one type. Each passed key object is added by reference and its type
        /// is overwritten, so the caller's objects become part of this list; a null array only
        /// clears that type.
        /// </summary>
        public void SetKeys(XKeyframeType type, XKeyframe[] keys)
        {
            RemoveKeysOfType(type);

            if (keys == null) return;

            for (int i = 0; i < keys.Length; i++)
            {
                XKeyframe key = keys[i];
                key.type = type;
                keyframes.Add(key);
            }
            // One sort after all additions restores comparer order.
            keyframes.Sort(new XKeyframeComparer());
        }

        /// <summary>
        /// The index counts positions in the mixed list, not per type; an out-of-range index throws
        /// from ArrayList.RemoveAt.
        /// </summary>
        public void RemoveKeyframe(int index)
        {
            keyframes.RemoveAt(index);
        }

        public void RemoveAllKeyframes()
        {
            keyframes.Clear();
        }

        /// <summary>
        /// Shifts every key at or after time later by amount: keys 0, 1, 2 with InsertTime(1, 0.5)
        /// become 0, 1.5, 2.5. With a non-negative amount relative order is unchanged, so no
        /// re-sort is done.
        /// </summary>
        public void InsertTime(float time, float amount)
        {
            for (int i = 0; i < keyframes.Count; i++)
            {
                XKeyframe key = (XKeyframe)keyframes[i];
                if (key.time >= time)
                    key.time += amount;
            }
        }

        /// <summary>
        /// Cuts the span from time up to time + amount: keys inside it are deleted and later keys
        /// move back by amount. Keys 0, 1, 1.5, 3 with RemoveTime(1, 1) leave 0 and 2.
        /// </summary>
        public void RemoveTime(float time, float amount)
        {
            ArrayList todelete = new ArrayList();
            for (int i = 0; i < keyframes.Count; i++)
            {
                XKeyframe key = (XKeyframe)keyframes[i];
                if (key.time >= time + amount)
                    key.time -= amount;
                else if (key.time >= time)
                    todelete.Add(key);
            }
            foreach (XKeyframe k in todelete)
            {
                keyframes.Remove(k);
            }
        }
    }


    /// <summary>
    /// Pairs an id with a transform matrix that starts as identity.
    /// </summary>
    public class DXDefaultPoseTransform
    {
        public string id = string.Empty;
        public Matrix transform = Matrix.Identity;

        public DXDefaultPoseTransform()
        {
        }
    }

    /// <summary>
    /// A named animation tied to an animation controller; duration and snap start at 2 and 0.1 in
    /// the same units as key times.
    /// </summary>
    public class DXKeyframedAnimationSet
    {
        public string id = string.Empty;
        public float duration = 2f;
        public float snap = 0.1f;
        public bool autoplay = false;
        public bool loop = false;
        public DXAnimationController ac;
        public List<XGroupAnimation> groupanimations = new List<XGroupAnimation>();

        public DXKeyframedAnimationSet(DXAnimationController ac, string id)
        {
            this.ac = ac;
            this.id = id;
        }

        /// <summary>
        /// Returns the id as the display text.
        /// </summary>
        public override string ToString()
        {
            return this.id;
        }

        /// <summary>
        /// Writes id, duration, snap, autoplay and loop as attributes of animnode, then appends
        /// child elements for each group.
        /// </summary>
        public void SaveToNode(XmlNode animnode)
        {
            XmlRW.SetAString(animnode, "id", id);
            XmlRW.SetAFloat(animnode, "duration", duration);
            XmlRW.SetAFloat(animnode, "snap", snap);
            XmlRW.SetABool(animnode, "autoplay", autoplay);
            XmlRW.SetABool(animnode, "loop", loop);
            foreach (XGroupAnimation ga in groupanimations)
            {
                // A group with an empty target id is written as flat keyframe elements that carry
                // only the time and the script, for every key in the group whatever its type.
                if (ga.targetid.Length == 0)
                {
                    foreach (XKeyframe k in ga.keyframes)
                    {
                        XmlNode keynode = animnode.OwnerDocument.CreateElement("keyframe");
                        animnode.AppendChild(keynode);
                        XmlRW.SetAFloat(keynode, "time", k.time);
                        XmlRW.SaveScript(keynode, k.script);
                    }
                }
                else
                {
                    // A targeted group becomes a groupanim element with one groupkeys child per
                    // non-empty kind; only position, rotation and scale keys are written for it.
                    XmlNode groupanimnode = animnode.OwnerDocument.CreateElement("groupanim");
                    animnode.AppendChild(groupanimnode);
                    XmlRW.SetAString(groupanimnode, "groupid", ga.targetid);

                    XKeyframe[] positions = ga.GetKeys(XKeyframeType.Position);
                    XKeyframe[] rotations = ga.GetKeys(XKeyframeType.Rotation);
                    XKeyframe[] scales = ga.GetKeys(XKeyframeType.Scale);
                    if (positions != null && positions.Length > 0)
                    {
                        XmlNode groupkeysnode = animnode.OwnerDocument.CreateElement("groupkeys");
                        XmlRW.SetAString(groupkeysnode, "type", "translation");
                        groupanimnode.AppendChild(groupkeysnode);

                        // Four floats per key (time, X, Y, Z), so two keys give eight values
                        // joined by commas.
                        float[] f = new float[positions.Length * 4];
                        for (int i = 0; i < positions.Length; i++)
                        {
                            f[i * 4] = positions[i].time;
                            f[i * 4 + 1] = positions[i].pos.X;
                            f[i * 4 + 2] = positions[i].pos.Y;
                            f[i * 4 + 3] = positions[i].pos.Z;
                        }
                        XmlRW.SetAString(groupkeysnode, "value", ObjectDef3D.ArrayToString<float>(f, ','));
                    }

                    if (rotations != null && rotations.Length > 0)
                    {
                        XmlNode groupkeysnode = animnode.OwnerDocument.CreateElement("groupkeys");
                        XmlRW.SetAString(groupkeysnode, "type", "rotation");
                        groupanimnode.AppendChild(groupkeysnode);

                        // Five floats per key: the time, then the quaternion X, Y, Z and W.
                        float[] f = new float[rotations.Length * 5];
                        for (int i = 0; i < rotations.Length; i++)
                        {
                            f[i * 5] = rotations[i].time;
                            f[i * 5 + 1] = rotations[i].rot.X;
                            f[i * 5 + 2] = rotations[i].rot.Y;
                            f[i * 5 + 3] = rotations[i].rot.Z;
                            f[i * 5 + 4] = rotations[i].rot.W;
                        }
                        XmlRW.SetAString(groupkeysnode, "value", ObjectDef3D.ArrayToString<float>(f, ','));
                    }

                    if (scales != null && scales.Length > 0)
                    {
                        XmlNode groupkeysnode = animnode.OwnerDocument.CreateElement("groupkeys");
                        XmlRW.SetAString(groupkeysnode, "type", "scale");
                        groupanimnode.AppendChild(groupkeysnode);

                        // Laid out like translation: time, then the X, Y and Z scale.
                        float[] f = new float[scales.Length * 4];
                        for (int i = 0; i < scales.Length; i++)
                        {
                            f[i * 4] = scales[i].time;
                            f[i * 4 + 1] = scales[i].scale.X;
                            f[i * 4 + 2] = scales[i].scale.Y;
                            f[i * 4 + 3] = scales[i].scale.Z;
                        }
                        XmlRW.SetAString(groupkeysnode, "value", ObjectDef3D.ArrayToString<float>(f, ','));
                    }
                }

            }
        }

        /// <summary>
        /// Sets duration and deletes keys later than it in every group; a key exactly at the new
        /// duration is kept, and the remaining times are not rescaled.
        /// </summary>
        public void SetDuration(float newduration)
        {
            this.duration = newduration;
            foreach (XGroupAnimation ga in groupanimations)
            {
                ArrayList todelete = new ArrayList();
                for (int i = 0; i < ga.keyframes.Count; i++)
                {
                    XKeyframe key = (XKeyframe)ga.keyframes[i];
                    if (key.time > duration)
                        todelete.Add(key);
                }
                foreach (XKeyframe k in todelete)
                {
                    ga.keyframes.Remove(k);
                }
            }
        }

        /// <summary>
        /// Multiplies every key time by thisscale, so 0.5 becomes 1.0 with a scale of 2; duration
        /// is not changed and no keys are clipped.
        /// </summary>
        public void PerformScale(float thisscale)
        {
            foreach (XGroupAnimation ga in groupanimations)
            {
                for (int i = 0; i < ga.keyframes.Count; i++)
                {
                    XKeyframe key = (XKeyframe)ga.keyframes[i];
                    key.time *= thisscale;
                }
            }
        }

        /// <summary>
        /// Rounds each key time to the nearest multiple of the snap field by adding 0.5 and
        /// truncating. With snap 0.1, a time of 0.26 gives 2.6 + 0.5 = 3.1, truncated to 3, so 0.3.
        /// </summary>
        public void PerformSnap(float thissnap)
        {
            foreach (XGroupAnimation ga in groupanimations)
            {
                for (int i = 0; i < ga.keyframes.Count; i++)
                {
                    XKeyframe key = (XKeyframe)ga.keyframes[i];
                    key.time = (int)(0.5f + key.time / this.snap) * this.snap;
                }
            }
        }

        /// <summary>
        /// Linear search that returns the first group whose target id equals targetid under ordinal
        /// string comparison, or null.
        /// </summary>
        public XGroupAnimation GetGroupAnimation(string targetid)
        {
            foreach (XGroupAnimation ga in groupanimations)
                if (ga.targetid == targetid)
                    return ga;

            return null;
        }

        /// <summary>
        /// Returns the existing group for targetid if there is one; otherwise creates, registers
        /// and returns a new empty group.
        /// </summary>
        public XGroupAnimation CreateGroupAnimation(string targetid)
        {
            XGroupAnimation ga = GetGroupAnimation(targetid);
            if (ga != null)
                return ga;
            ga = new XGroupAnimation();
            ga.targetid = targetid;

            groupanimations.Add(ga);
            return ga;
        }

    }
}
