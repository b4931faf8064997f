/*
 * Fans named parse events out to a list of Asn1NamedEventHandler objects, calling each one in the
 * order it was added. Because the dispatcher is itself a handler, one dispatcher can be registered
 * inside another. Handlers can only be added, not removed, and a handler added twice is called
 * twice for each event.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.lang;
using java.util;
namespace com.garlabex.asn1j.runtime
{
	public class Asn1NamedEventDispatcher : Object, Asn1NamedEventHandler
	{
		/// <summary>
		/// Created empty in the constructor and only ever appended to; its order is the order in
		/// which handlers receive each event.
		/// </summary>
		private ArrayList handlers;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(new byte[] { 159, 148, 237, 77 })]
		public virtual void addNamedEventHandler(Asn1NamedEventHandler aneh)
		{
			this.handlers.add(aneh);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(3)]
		public virtual int getEventHandlerListCount()
		{
			return this.handlers.size();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(8)]
		public bool hasEventHandlers()
		{
			return this.handlers.size() > 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(new byte[]
		{ 
			159, 139, 168, 238, 50, 236, 84, 232, 52, 245,
			69
		})]
		public virtual void characters(string str, short s)
		{
			// This check only avoids creating an iterator, since the loop below would do nothing
			// on an empty list anyway.
			if (this.handlers.isEmpty())
			{
				return;
			}
			Iterator iterator = this.handlers.iterator();
			while (iterator.hasNext())
			{
				((Asn1NamedEventHandler)iterator.next()).characters(str, s);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(new byte[]
		{ 
			159, 139, 102, 238, 69, 236, 48, 168, 245, 75
		})]
		public virtual void endElement(string str, int i)
		{
			if (this.handlers.isEmpty())
			{
				return;
			}
			Iterator iterator = this.handlers.iterator();
			while (iterator.hasNext())
			{
				((Asn1NamedEventHandler)iterator.next()).endElement(str, i);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(new byte[]
		{ 
			159, 140, 166, 238, 70, 236, 57, 232, 58, 181
		})]
		public virtual void startElement(string str, int i)
		{
			if (this.handlers.isEmpty())
			{
				return;
			}
			Iterator iterator = this.handlers.iterator();
			while (iterator.hasNext())
			{
				((Asn1NamedEventHandler)iterator.next()).startElement(str, i);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(new byte[] { 159, 154, 232, 72 })]
		public Asn1NamedEventDispatcher() : 
		base()
		{
			// Each dispatcher starts with its own list; Asn1MessageBuffer.setEventHandlerList
			// shares a whole dispatcher rather than copying this list.
			this.handlers = new ArrayList();
		}
	}
}
