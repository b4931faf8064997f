/*
 * Holds the context for a message: a named-event dispatcher, created with the context, and an
 * element tracker that exists only after enableElementTracking creates it and registers it with
 * that dispatcher. getCurrentElement reads from the tracker, so tracking must be enabled before it
 * is called.
 */
using IKVM.Attributes;
using java.io;
using java.lang;
using System;
using System.Runtime.CompilerServices;

namespace com.garlabex.asn1j.runtime
{
	public class Asn1Context : java.lang.Object
	{
		public Asn1NamedEventDispatcher eventDispatcher;

		private Asn1ElementTracker elementTracker;

		[LineNumberTable(new byte[]
		{
			159,
			151,
			232,
			56,
			235,
			70
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Asn1Context()
		{
			this.eventDispatcher = new Asn1NamedEventDispatcher();
			this.elementTracker = null;
		}

		[LineNumberTable(new byte[]
		{
			159,
			148,
			201,
			11,
			243,
			59
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void enableElementTracking()
		{
			// Repeated calls return here, so the tracker is never registered with the dispatcher
			// twice.
			if (this.elementTracker != null)
			{
				return;
			}
			this.elementTracker = new Asn1ElementTracker();
			this.eventDispatcher.addNamedEventHandler(this.elementTracker);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			147,
			232,
			61,
			144
		})]
		public virtual string getCurrentElement()
		{
			// With no tracker there is nothing to ask, so this throws a NullPointerException with
			// a message instead of returning null.
			if (this.elementTracker == null)
			{
				string message = "element tracking is not enabled";
				throw new NullPointerException(message);
			}
			return this.elementTracker.getCurrentElement();
		}
	}
}
