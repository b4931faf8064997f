/*
 * A mutable key-value pair that implements Java's Map.Entry, created either from a key and a value
 * or by copying the key and value references out of another entry. Equality and hashing follow the
 * Map.Entry contract: equals accepts any Map.Entry and compares key and value with a null-safe
 * test, and hashCode XORs the two hash codes.
 */
using System;

namespace tr.gov.galrebex.renvevik.raldevia.api.infra.crl.crlincache
{
	[global::IKVM.Attributes.NonNestedOuterClass("tr.gov.galrebex.renvevik.raldevia.api.infra.crl.crlincache.CertificateList")]
	[global::IKVM.Attributes.InnerClass("tr.gov.galrebex.renvevik.raldevia.api.infra.crl.crlincache.CertificateList$SimpleEntry", global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static)]
	[global::IKVM.Attributes.Signature("<K:Ljava/lang/Object;V:Ljava/lang/Object;>Ljava/lang/Object;Ljava/util/Map$Entry<TK;TV;>;")]

	public class SimpleEntry : global::java.lang.Object, global::java.util.Map.Entry
	{
		[global::IKVM.Attributes.Signature("TK;")]

		internal object Key;

		[global::IKVM.Attributes.Signature("TV;")]

		internal object Value;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

		[global::IKVM.Attributes.Signature("(TK;TV;)V")]

		public SimpleEntry(object key, object value)
		{
			this.Key = key;
			this.Value = value;
		}

		/// <summary>
		/// Copies only the references returned by getKey and getValue, so the new entry shares
		/// those objects with e; a null e throws.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/Map$Entry<TK;TV;>;)V")]

		public SimpleEntry(global::java.util.Map.Entry e)
		{

			{
				this.Key = e.getKey();
				this.Value = e.getValue();

			}

		}

		[global::IKVM.Attributes.Signature("()TK;")]

		public virtual object getKey()
		{
			return this.Key;
		}

		[global::IKVM.Attributes.Signature("()TV;")]

		public virtual object getValue()
		{
			return this.Value;
		}

		/// <summary>
		/// Returns the value that was replaced, or null if none was set.
		/// </summary>
		[global::IKVM.Attributes.Signature("(TV;)TV;")]

		public virtual object setValue(object value)
		{

			object value2;
			value2 = this.Value;
			this.Value = value;
			return value2;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

		public override bool equals(object o)
		{

			// Any Map.Entry implementation can compare equal, not only SimpleEntry, as long as its
			// key and value match.
			if (o is global::java.util.Map.Entry)
			{

				global::java.util.Map.Entry entry;
				entry = (global::java.util.Map.Entry)o;
				return ValueEquals(this.Key, entry.getKey()) && ValueEquals(this.Value, entry.getValue());

			}
			return false;

		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

		public override int hashCode()
		{
			// A null key or value contributes 0; with key hash 5 and value hash 3 the result is 5
			// ^ 3 = 6, and equal key and value hashes give 0.
			return ((this.Key != null) ? global::java.lang.Object.instancehelper_hashCode(this.Key) : 0) ^ ((this.Value != null) ? global::java.lang.Object.instancehelper_hashCode(this.Value) : 0);
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

		public override string toString()
		{

			// Produces key=value text, where a null key or value is appended as the text null.
			return new global::java.lang.StringBuilder().append(this.Key).append("=").append(this.Value).toString();

		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool ValueEquals(object first, object second)
		{
			// Two nulls count as equal; otherwise the first object's own equals decides, and a
			// null first with a non-null second gives false.
			return (first != null) ? global::java.lang.Object.instancehelper_equals(first, second) : (second == null);
		}

	}
}
