/*
 * Pairs an integer index with a float weight through plain get/set properties; neither value is
 * range-checked or validated when assigned.
 */
using System;

namespace DXStudio
{
    public class BoneUsed
    {
        private int index;
        private float weight;

        public int Index
        {
            set { index = value; }
            get { return index; }
        }

        public float Weight
        {
            set { weight = value; }
            get { return weight; }
        }

        public BoneUsed()
        {
        }
    }
}
