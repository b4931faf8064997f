/*
 * Abstract message buffer that relays parse events to the named-event dispatcher held in the
 * inherited context. Character events are tagged with the buffer's current type code. The obsolete
 * start-element, end-element and handler-list methods forward to the dispatcher unchanged.
 * Subclasses must supply getInputStream.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.lang;
using j = java;
namespace com.garlabex.asn1j.runtime
{
	public abstract class Asn1MessageBuffer : Asn1MessageBufferBase
	{
		public abstract j.io.InputStream getInputStream();

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(new byte[] { 159, 150, 249, 57 })]
		public virtual void invokeCharacters(string str)
		{
			// mTypeCode is whatever setTypeCode last stored, and zero if it was never called, so
			// callers set it first for handlers to receive the right type code.
			this.context.eventDispatcher.characters(str, mTypeCode);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(3)]
		public Asn1MessageBuffer() : 
		base()
		{
		}

		[Obsolete]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(new byte[] { 159, 148, 243, 71 })]
		public virtual void addNamedEventHandler(Asn1NamedEventHandler aneh)
		{
			this.context.eventDispatcher.addNamedEventHandler(aneh);
		}

		[Obsolete]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(10)]
		public virtual int getEventHandlerListCount()
		{
			return this.context.eventDispatcher.getEventHandlerListCount();
		}

		[Obsolete]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(2)]
		public bool hasEventHandlers()
		{
			return this.context.eventDispatcher.hasEventHandlers();
		}

		[Obsolete]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(new byte[] { 159, 147, 148 })]
		public virtual void invokeEndElement(string str, int i)
		{
			this.context.eventDispatcher.endElement(str, i);
		}

		[Obsolete]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(new byte[] { 159, 146, 244, 71 })]
		public virtual void invokeStartElement(string str, int i)
		{
			this.context.eventDispatcher.startElement(str, i);
		}

		[LineNumberTableAttribute(new byte[] { 159, 151, 182 })]
		public virtual void setEventHandlerList(Asn1MessageBuffer amb)
		{
			// The other buffer's dispatcher object is shared, not copied, so handlers added later
			// through either buffer reach both; a null amb fails here.
			this.context.eventDispatcher = amb.context.eventDispatcher;
		}
	}
}
