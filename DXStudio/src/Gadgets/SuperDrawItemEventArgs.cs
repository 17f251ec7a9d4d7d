/*
 * Carries the graphics surface, bounds, item, index and state that a handler needs to draw one
 * item.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DXStudio.Gadgets
{
    public class SuperDrawItemEventArgs : EventArgs
    {
        public Graphics Graphics;
        public Rectangle Bounds;
        public object Item;
        public int Index;
        public DrawItemState State;
    }
}
