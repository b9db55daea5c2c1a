using System;

namespace BELLERIA.GUI.Win.Common.FormLayout
{
    /// <summary>
    /// Changes of a frame's bounds asked for by one step of a handle drag: the values are
    /// differences in pixels, not new bounds.
    /// </summary>
    public class LayoutResizeEventArgs : EventArgs
    {
        private int top_;
        private int left_;
        private int width_;
        private int height_;

        public int Top { get { return top_; } }
        public int Left { get { return left_; } }
        public int Width { get { return width_; } }
        public int Height { get { return height_; } }

        public LayoutResizeEventArgs(int top, int left, int width, int height)
        {
            top_ = top;
            left_ = left;
            width_ = width;
            height_ = height;
        }
    }
}
