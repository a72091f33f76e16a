// Stand-in for the KListControl of MichyPrima.ManilaDotNetSDK (the phone UI library, which
// can't be had here): a list that lays its items out top to bottom, paints them and passes
// taps to them, and scrolls when dragged.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MichyPrima.ManilaDotNetSDK
{
    public class KListControl : Control
    {
        /// <summary>
        /// A row of the list. The list sets Parent and Bounds; X and Y of the mouse calls are
        /// relative to the row.
        /// </summary>
        public interface IKListItem
        {
            KListControl Parent { get; set; }
            Rectangle Bounds { get; set; }
            int Height { get; set; }
            int YIndex { get; set; }
            void Render(Graphics g, Rectangle bounds, bool param1);
            void OnMouseDown(int X, int Y, ref bool DoScroll);
            void OnMouseUp(int X, int Y, bool IsSamePoint);
        }

        // A press and release closer than this count as a tap.
        private const int TapDistance = 6;

        private readonly List<IKListItem> items = new List<IKListItem>();
        private List<IKListItem> ordered = new List<IKListItem>();
        private int updating;
        private int offset;
        private int totalHeight;

        private Point pressPoint;
        private int pressOffset;
        private bool pressed;
        private bool scrollAllowed;
        private bool scrolled;

        public KListControl()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public int MaxVelocity { get; set; }

        public int Count
        {
            get { return items.Count; }
        }

        public IKListItem this[int index]
        {
            get { return items[index]; }
        }

        public void AddItem(IKListItem item)
        {
            item.Parent = this;
            items.Add(item);
            LayoutItems();
        }

        public void Clear()
        {
            items.Clear();
            offset = 0;
            LayoutItems();
        }

        public void BeginUpdate()
        {
            updating++;
        }

        public void EndUpdate()
        {
            if (updating > 0)
                updating--;
            LayoutItems();
        }

        public void Invalidate(IKListItem item)
        {
            Rectangle r = item.Bounds;
            r.Offset(0, -offset);
            Invalidate(r);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutItems();
        }

        private void LayoutItems()
        {
            if (updating > 0)
                return;
            ordered = items.OrderBy(i => i.YIndex).ToList();
            int y = 0;
            foreach (IKListItem item in ordered)
            {
                item.Bounds = new Rectangle(0, y, ClientSize.Width, item.Height);
                y += item.Height;
            }
            totalHeight = y;
            ScrollTo(offset);
            Invalidate();
        }

        private void ScrollTo(int value)
        {
            offset = Math.Max(0, Math.Min(value, totalHeight - ClientSize.Height));
        }

        private IKListItem ItemAt(int y)
        {
            foreach (IKListItem item in ordered)
            {
                if (y + offset >= item.Bounds.Top && y + offset < item.Bounds.Bottom)
                    return item;
            }
            return null;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            foreach (IKListItem item in ordered)
            {
                Rectangle r = item.Bounds;
                r.Offset(0, -offset);
                if (r.IntersectsWith(e.ClipRectangle))
                    item.Render(e.Graphics, r, false);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            pressed = true;
            scrolled = false;
            scrollAllowed = true;
            pressPoint = e.Location;
            pressOffset = offset;
            IKListItem item = ItemAt(e.Y);
            if (item != null)
                item.OnMouseDown(e.X, e.Y + offset - item.Bounds.Top, ref scrollAllowed);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!pressed || !scrollAllowed)
                return;
            if (scrolled || Math.Abs(e.Y - pressPoint.Y) > TapDistance)
            {
                scrolled = true;
                ScrollTo(pressOffset - (e.Y - pressPoint.Y));
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!pressed)
                return;
            pressed = false;
            bool samePoint = !scrolled && Math.Abs(e.X - pressPoint.X) <= TapDistance
                && Math.Abs(e.Y - pressPoint.Y) <= TapDistance;
            IKListItem item = ItemAt(e.Y);
            if (item != null)
                item.OnMouseUp(e.X, e.Y + offset - item.Bounds.Top, samePoint);
        }
    }
}
