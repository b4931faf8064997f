/*
 * Wraps an AttributeTypeAndValue and exposes its type identifier and the bytes of its value by
 * casting the object passed to the constructor.
 */
using System;
using System.Runtime.CompilerServices;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;
namespace tr.gov.galrebex.renvevik.raldevia.api.asn.x509
{
	[Implements(new string[]
	{
		"java.io.Serializable"
	})]
	[Serializable]
	public class EAttributeTypeAndValue : BaseASNWrapper
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void WarmUp()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			70,
			147,
			110
		})]
		public EAttributeTypeAndValue(AttributeTypeAndValue aObject) : base(aObject)
		{
		}

		[LineNumberTable(new byte[]
		{
			28,
			250,
			109,
			122
		})]
		public virtual Asn1ObjectIdentifier getType()
		{
			// Returns the stored identifier field directly, with no wrapper around it.
			return ((AttributeTypeAndValue)this.mObject).type;
		}

		[LineNumberTable(new byte[]
		{
			28,
			255,
			109,
			122
		})]
		public virtual byte[] getValue()
		{
			// Reaches through the value field to the byte array in its own value member, so
			// callers get bytes rather than the ASN.1 value object.
			return ((AttributeTypeAndValue)this.mObject).value.value;
		}
	}
}
