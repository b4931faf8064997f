/*
 * Holds a page number and a rectangle given as x, y, width and height. The constructor sets all
 * five values, and virtual getters read them back.
 */
using java.lang;

namespace tr.gov.galrebex.renvevik.raldevia.api.pades
{
    public class Position : Object
    {
        /// <summary>
        /// The fields are internal, so code in the same assembly can read or change them directly
        /// without going through the getters.
        /// </summary>
        internal float X;
        internal float Y;
        internal float Width;
        internal float Height;
        internal int Page;

        /// <summary>
        /// Takes the page first, then x, y, width and height. No checks are made, so zero or
        /// negative sizes are stored as given.
        /// </summary>
        public Position(int page, float x, float y, float width, float height)
        {
            this.Page = page;
            this.X = x;
            this.Y = y;
            this.Width = width;
            this.Height = height;
        }

        public virtual int getPage()
        {
            return Page;
        }

        public virtual float getX()
        {
            return X;
        }

        public virtual float getY()
        {
            return Y;
        }

        public virtual float getWidth()
        {
            return Width;
        }

        public virtual float getHeight()
        {
            return Height;
        }
    }
}
