/*
 * Caches certificate bytes by serial number, bounded by a count and evicted in insertion order.
 * SerialQueue records serials oldest first while CertMap holds the bytes; addCert keeps the two in
 * step, and getCert reads only the map. getInstance lazily builds one shared instance under the
 * class lock.
 */
using System;
using System.Collections.Generic;

using java.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.wrapper 
{
	public class EMSSPHanderCertCache : java.lang.Object 
	{
		internal int MaxElementCount;
		[IKVM.Attributes.Signature("Ljava/util/Queue<Ljava/lang/String;>;")]
		internal java.util.Queue SerialQueue;
		[IKVM.Attributes.Signature("Ljava/util/HashMap<Ljava/lang/String;[B>;")]
		internal java.util.HashMap CertMap;
		/// <summary>
		/// Set lazily by getInstance and stays null until its first call.
		/// </summary>
		internal static EMSSPHanderCertCache Instance;
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EMSSPHanderCertCache() 
		{
			this.MaxElementCount = 10;
			this.SerialQueue = new java.util.LinkedList();
			this.CertMap = new java.util.HashMap();
		}
		
		public virtual void setMaxElementCount(int maxElementCount) 
		{
			this.MaxElementCount = maxElementCount;
		}
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synchronized)]
		public static EMSSPHanderCertCache getInstance() 
		{
			java.lang.Class classLock;
			classLock = ikvm.@internal.ClassLiteral<EMSSPHanderCertCache>.Value;
			// Locking on the class literal matches the static synchronized modifier, so concurrent
			// first calls see a single created instance.
			lock (classLock) 
			{
				if (Instance == null) 
				{
					Instance = new EMSSPHanderCertCache();
				}
				return Instance;
			}
		}
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void clear() 
		{
			((java.util.Collection)this.SerialQueue).clear();
			this.CertMap.clear();
		}
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual byte[] getCert(string serialNumber) 
		{
			byte[] cert = null;
			// A serial that is not in the map yields null.
			if (this.CertMap.containsKey((object)serialNumber)) 
			{
				cert = (byte[])this.CertMap.get((object)serialNumber);
			}
			return cert;
		}
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void addCert(string serialNumber, byte[] certValue) 
		{
			// Eviction runs only when the queue already holds more than the limit, so with the
			// default of 10 the queue grows to 11 entries, and each later add drops the oldest
			// first.
			if (((java.util.Collection)this.SerialQueue).size() > this.MaxElementCount) 
			{
				string oldestSerial = (string)this.SerialQueue.poll();
				if (oldestSerial != null) 
				{
					this.CertMap.remove((object)oldestSerial);
				}
			}
			this.CertMap.put((object)serialNumber, (object)certValue);
			// A serial added twice is queued twice, so evicting its older queue entry also removes
			// its map entry.
			this.SerialQueue.add((object)serialNumber);
		}
	}
}
