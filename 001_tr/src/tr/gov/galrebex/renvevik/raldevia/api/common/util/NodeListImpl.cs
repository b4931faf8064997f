/*
 * Wraps a Java list of DOM nodes behind the W3C NodeList interface, so code that expects a
 * NodeList can read a list built elsewhere. item and getLength read the wrapped list directly, so
 * later changes to that list show through both of them.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.common.util
{
	using global::System;
	using global::System.Globalization;
	using global::java.lang;
	using global::java.util;
	using global::org.w3c.dom;

	public class NodeListImpl : global::java.lang.Object, global::org.w3c.dom.NodeList
	{
		[global::IKVM.Attributes.Signature("Ljava/util/List<Lorg/w3c/dom/Node;>;")]
		private global::java.util.List list;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Lorg/w3c/dom/Node;>;)V")]
		public NodeListImpl(global::java.util.List aList)
		{
			// The list is kept by reference, not copied, and a null list makes both methods throw.
			list = aList;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::org.w3c.dom.Node item(int i)
		{
			// The index goes straight to list.get, so that method's range rules apply to every
			// lookup.
			return (global::org.w3c.dom.Node)list.get(i);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual int getLength()
		{
			// The length is read fresh on each call and follows the current size of the list.
			return list.size();
		}
	}
}
