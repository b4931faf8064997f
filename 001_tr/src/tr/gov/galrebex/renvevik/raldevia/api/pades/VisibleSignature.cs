/*
 * Groups the settings of a visible signature: a Position, a location string, an image URL and a
 * text. Each is held in its own field with a plain getter and setter.
 */
using java.lang;
using java.net;

namespace tr.gov.galrebex.renvevik.raldevia.api.pades
{
    public class VisibleSignature : Object
    {
        private Position position;
        private string location;
        private URL image;
        private string text;

        /// <summary>
        /// Every field starts null, and a getter returns null for anything never set.
        /// </summary>
        public VisibleSignature()
        {
        }

        public virtual Position getPosition()
        {
            return position;
        }
        /// <summary>
        /// Keeps the reference without a null check, so later changes to that Position's internal
        /// fields show through here.
        /// </summary>
        public virtual void setPosition(Position position)
        {
            this.position = position;
        }
        public virtual string getLocation()
        {
            return location;
        }
        public virtual void setLocation(string location)
        {
            this.location = location;
        }
        public virtual URL getImage()
        {
            return image;
        }
        public virtual void setImage(URL image)
        {
            this.image = image;
        }
        public virtual string getText()
        {
            return text;
        }
        public virtual void setText(string text)
        {
            this.text = text;
        }
    }
}
