/*
 * Holds a BER-coded SEQUENCE OF GeneralSubtree as a plain array and converts it to and from bytes
 * through the runtime's buffers. decode either reads the outer tag or takes a length from the
 * caller, then decodes elements one after another until that length is used up. encode writes the
 * elements and then the header, and returns the byte count. Both reject a sequence with no
 * elements. The key string is set once in the static constructor and is passed into the
 * size-violation exception.
 */
using System;
namespace tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies
{
	[Serializable]
	public class GeneralSubtrees : global::com.garlabex.asn1j.runtime.Asn1Type
	{
		private const long serialVersionUID = 55L;
		/// <summary>
		/// Elements that were decoded or supplied by the caller. The parameterless constructor
		/// leaves this null, so it must be assigned before encode or getLength is called.
		/// </summary>
		public GeneralSubtree[] elements;
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static string key;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void EnsureInitialized()
		{
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public GeneralSubtrees() : base()
		{
			elements = null;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public GeneralSubtrees(int numRecords) : base()
		{
			elements = new global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.GeneralSubtree[numRecords];
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public GeneralSubtrees(global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.GeneralSubtree[] elements_) : base()
		{
			elements = elements_;
		}
		
		public override int getLength()
		{
			return elements.Length;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException"})]
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			bool expOpt = @explicit;
			int seq_len;
			// With explicit tagging, the universal SEQUENCE tag is matched here and its length is
			// read. An implicit caller has already consumed the tag and passes the length in
			// instead.
			if (expOpt)
			{
				seq_len = global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.UNI_SEQ);
			}
			else
			{
				seq_len = implicitLength;
			}
			java.util.LinkedList bervec = new java.util.LinkedList();
			// The context limits decoding to seq_len bytes from the current position, so the loop
			// stops at the end of this sequence rather than at the end of the buffer.
			global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext subCtxt = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, seq_len);
			int lenmark = 0;
			while (!subCtxt.expired())
			{
				global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.GeneralSubtree element = new global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.GeneralSubtree();
				// Each element reads its own explicit tag and length. lenmark stays 0 throughout.
				element.decode(buffer, true, lenmark);
				bervec.add((object)element);
			}
			{
				this.elements = new global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.GeneralSubtree[bervec.size()];
				bervec.toArray((object[])this.elements);
				// An empty sequence fails here after decoding. For example, seq_len 0 means the
				// loop never runs, so the count is 0 and the exception is thrown.
				if (this.elements.Length < 1)
				{
					string localClassString = GeneralSubtrees.key;
					long actSize = this.elements.Length;
					throw new global::com.garlabex.asn1j.runtime.Asn1ConsVioException(localClassString, actSize);
				}
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception"})]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			bool expOpt = @explicit;
			int lenbytes = 0;
			{
				if (this.elements.Length < 1)
				{
					string localClassString = GeneralSubtrees.key;
					long actSize = this.elements.Length;
					throw new global::com.garlabex.asn1j.runtime.Asn1ConsVioException(localClassString, actSize);
				}
			}
			// Elements are encoded from the last index down to 0 and their sizes are summed. For
			// example, three 10-byte elements give lenbytes 30.
			for (int i = this.elements.Length - 1; i >= 0; i += -1)
			{
				int x = this.elements[i].encode(buffer, true);
				lenbytes += x;
			}
			if (expOpt)
			{
				// The header is written after the contents because it needs their total. For 30
				// content bytes, a one-byte SEQUENCE tag and a one-byte short-form length add 2,
				// so the method returns 32.
				lenbytes += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.UNI_SEQ, lenbytes);
			}
			return lenbytes;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			if (this.elements != null)
			{
				for (int i = 0; i < this.elements.Length; i++)
				{
					// Builds names such as items[0] and items[1] from the given variable name, so
					// each element's printout is labelled by its index.
					string ele_varName = new java.lang.StringBuilder ().append (_varName).append ("[").append (i).append ("]").toString();
					this.elements [i].print (_out, ele_varName, _level);
				}
			}
		}
		
		/// <summary>
		/// Runs once before first use. It sets the label used for size errors and registers a key
		/// from SignaturePolicyConstants with the runtime.
		/// </summary>
		static GeneralSubtrees()
		{
			key = "";
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.SignaturePolicyConstants.EncodedData);
		}
		
		[global::IKVM.Attributes.HideFromJava()]
		protected GeneralSubtrees(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
