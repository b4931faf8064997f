/*
 * Lets a URI be passed where a java.io.Serializable is expected, and lets .NET serialization
 * round-trip it through the Java-style helpers: GetObjectData writes with
 * Serialization.writeObject and the protected constructor reads back with
 * Serialization.readObject. The file also declares MalformedURIException, an IOException subtype
 * for badly formed URIs.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.@internal;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util
{
	public partial class URI : java.lang.Object, java.io.Serializable.__Interface, System.Runtime.Serialization.ISerializable
	{
		[HideFromJava]
		public static implicit operator java.io.Serializable(URI m)
		{
			java.io.Serializable result;
			// The struct's only assignment is this reference to the URI, which is what the
			// conversion hands back.
			result.__n419d09ce27d40ccf8a2fb2a7 = m;
			return result;
		}

		[HideFromJava]
		[System.Security.SecurityCritical]
		protected virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo m, System.Runtime.Serialization.StreamingContext n)
		{
			// Whatever form is written here must match what the constructor reads with
			// Serialization.readObject.
			Serialization.writeObject(this, m);
		}

		void System.Runtime.Serialization.ISerializable.GetObjectData(System.Runtime.Serialization.SerializationInfo p0, System.Runtime.Serialization.StreamingContext p1)
		{
			// The explicit interface member forwards to the virtual method, so a subclass override
			// is also used by .NET serializers.
			GetObjectData(p0, p1);
		}

		[HideFromJava]
		protected URI(System.Runtime.Serialization.SerializationInfo m, System.Runtime.Serialization.StreamingContext n)
		{
			Serialization.readObject(this, m);
		}

		[Serializable]
		public class MalformedURIException : java.io.IOException
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public MalformedURIException(string p_msg)
				: base(p_msg)
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public MalformedURIException()
			{
			}

			/// <summary>
			/// Needed so .NET deserialization can rebuild the exception from its stored data.
			/// </summary>
			[HideFromJava]
			protected MalformedURIException(System.Runtime.Serialization.SerializationInfo m, System.Runtime.Serialization.StreamingContext n)
				: base(m, n)
			{
			}
		}
	}
}
