/*
 * Presents a java.util.List of DOM nodes through the org.w3c.dom NodeList interface, answering
 * item and getLength straight from that list on each call.
 */
#pragma warning disable 109
#pragma warning disable 1591
namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.core.xml
{
	using System.Runtime.CompilerServices;
	
	using global::java.util;
	using global::org.w3c.dom;
	
	
	public class NodeListImpl : global::java.lang.Object, global::org.w3c.dom.NodeList
	{
		[global::IKVM.Attributes.Signature("Ljava/util/List<Lorg/w3c/dom/Node;>;")]
		private global::java.util.List nodes;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Lorg/w3c/dom/Node;>;)V")]
		public NodeListImpl(global::java.util.List aList)
		{
			// Keeps a reference to the caller's list rather than a copy, so later changes to that
			// list show through item and getLength.
			this.nodes = aList;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::org.w3c.dom.Node item(int i)
		{
			// The index goes unchecked to the list's get.
			return (global::org.w3c.dom.Node) (object) this.nodes.get(i);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getLength()
		{
			return this.nodes.size();
		}
	}
}
