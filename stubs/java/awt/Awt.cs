// Stand-in for the few java.awt types the product names (Component, Container, Dimension); there is no UI here.
namespace java.awt
{
	public class Component : java.lang.Object
	{
		private Dimension preferredSize;
		private bool opaque = true;
		public virtual void setPreferredSize(Dimension d) { preferredSize = d; }
		public virtual Dimension getPreferredSize() { return preferredSize; }
		public virtual void setOpaque(bool b) { opaque = b; }
		public virtual bool isOpaque() { return opaque; }
	}

	public class Container : Component
	{
	}

	public class Dimension : java.lang.Object
	{
		public int width;
		public int height;
		public Dimension() { }
		public Dimension(int width, int height) { this.width = width; this.height = height; }
		public virtual double getWidth() { return width; }
		public virtual double getHeight() { return height; }
		public override bool equals(object o) { return o is Dimension d && d.width == width && d.height == height; }
		public override int hashCode() { return width * 31 + height; }
		public override string toString() { return GetType().FullName + "[width=" + width + ",height=" + height + "]"; }
	}
}
