/*
 * Holds the three optional RSAES-OAEP parameters (hash, mask generation and p source), each an
 * AlgorithmIdentifier carried under the context-specific constructed tags [0], [1] and [2] inside
 * an outer Asn1Tag.azl element. decode clears the fields with init, then takes each tagged element
 * that is present, in tag order, within the bounds of the enclosing length. encode writes the same
 * elements in reverse order and returns the total byte count. print lists only the fields that are
 * set, using labels built once in the static constructor.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
namespace tr.gov.galrebex.renvevik.raldevia.asn.algorithms
{
	
	using Asn1SeqOrderException = com.garlabex.asn1j.runtime.Asn1SeqOrderException;
	using Asn1Tag = com.garlabex.asn1j.runtime.Asn1Tag;
	using Asn1Type = com.garlabex.asn1j.runtime.Asn1Type;
	using Asn1BerDecodeBuffer = com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer;
	using Asn1BerDecodeContext = com.garlabex.asn1j.runtime.Asn1BerDecodeContext;
	using Asn1BerEncodeBuffer = com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer;
	using IntHolder = com.garlabex.asn1j.runtime.IntHolder;
	using AlgorithmIdentifier = tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier;
	
	[Serializable]
	public class RSAES_OAEP_params:Asn1Type
	{
		private static readonly int[] LabelKeys = { 111, 62, 97, 97, 63 };
		
		private static System.String[] fieldLabels;
		
		private const long serialVersionUID = 55L;
		
		public AlgorithmIdentifier hashAlgorithm = null;
		public AlgorithmIdentifier maskGenAlgorithm = null;
		public AlgorithmIdentifier pSourceAlgorithm = null;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void StaticInit()
		{
		}
		
		/// <summary>
		/// Sets all three fields to null, so an element that is not present reads as null; both the
		/// default constructor and decode rely on this.
		/// </summary>
		public virtual void  init()
		{
			hashAlgorithm = null;
			maskGenAlgorithm = null;
			pSourceAlgorithm = null;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RSAES_OAEP_params()
		{
			init();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RSAES_OAEP_params(AlgorithmIdentifier hashAlgorithm_, AlgorithmIdentifier maskGenAlgorithm_, AlgorithmIdentifier pSourceAlgorithm_)
		{
			hashAlgorithm = hashAlgorithm_;
			maskGenAlgorithm = maskGenAlgorithm_;
			pSourceAlgorithm = pSourceAlgorithm_;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void  decode(Asn1BerDecodeBuffer buffer, bool explicit_, int implicitLength)
		{
			int flag = explicit_?1:0;
			int total_Len;
			// With explicit_ set, the outer tag is matched and its length read from the buffer;
			// otherwise the caller supplies the content length.
			if (flag != 0)
			{
				total_Len = Asn1Type.matchTag(buffer, Asn1Tag.azl);
			}
			else
			{
				total_Len = implicitLength;
			}
			int end = total_Len;
			// Clears any values from an earlier use so that absent optional elements do not keep
			// stale data.
			init();
			Asn1BerDecodeContext temp_context = new Asn1BerDecodeContext(buffer, end);
			IntHolder implicitLength1_ = new IntHolder();
			// Tag class 128 is context-specific and form 32 is constructed in BER. On a match, the
			// element's length goes into implicitLength1_ and the AlgorithmIdentifier is decoded
			// with explicit set, so it reads its own tag.
			if (temp_context.matchElemTag(unchecked((short) 128), unchecked((short) 32), 0, implicitLength1_, true))
			{
				this.hashAlgorithm = new AlgorithmIdentifier();
				this.hashAlgorithm.decode(buffer, true, implicitLength1_.value);
			}
			if (temp_context.matchElemTag(unchecked((short) 128), unchecked((short) 32), 1, implicitLength1_, true))
			{
				this.maskGenAlgorithm = new AlgorithmIdentifier();
				this.maskGenAlgorithm.decode(buffer, true, implicitLength1_.value);
			}
			if (temp_context.matchElemTag(unchecked((short) 128), unchecked((short) 32), 2, implicitLength1_, true))
			{
				this.pSourceAlgorithm = new AlgorithmIdentifier();
				this.pSourceAlgorithm.decode(buffer, true, implicitLength1_.value);
			}
			// With elements left, a tag among [0] to [2] means a field came out of order. For
			// example, with [1] followed by [0]: the [0] check fails, [1] is decoded, the [2]
			// check fails, and the peeked [0] then throws. Other trailing tags do not raise an
			// error here.
			if (!temp_context.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals(unchecked((short) 128), unchecked((short) 32), 0) ||
					tag.equals(unchecked((short) 128), unchecked((short) 32), 1) ||
					tag.equals(unchecked((short) 128), unchecked((short) 32), 2))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int encode(Asn1BerEncodeBuffer buffer, bool explicit_)
		{
			int flag = explicit_?1:0;
			int total_Len = 0;
			int len;
			// The last field is written first and the content comes before its tag and length,
			// because the length must be known before the header is written. On a back-to-front
			// buffer the output therefore reads [0], [1], [2].
			if (this.pSourceAlgorithm != null)
			{
				len = this.pSourceAlgorithm.encode(buffer, true);
				len += buffer.encodeTagAndLength(unchecked((short) 128), unchecked((short) 32), 2, len);
				total_Len += len;
			}
			if (this.maskGenAlgorithm != null)
			{
				len = this.maskGenAlgorithm.encode(buffer, true);
				len += buffer.encodeTagAndLength(unchecked((short) 128), unchecked((short) 32), 1, len);
				total_Len += len;
			}
			if (this.hashAlgorithm != null)
			{
				len = this.hashAlgorithm.encode(buffer, true);
				len += buffer.encodeTagAndLength(unchecked((short) 128), unchecked((short) 32), 0, len);
				total_Len += len;
			}
			if (flag != 0)
			{
				// The outer tag and length cover the sum of all component lengths and are added
				// only when encoding explicitly.
				total_Len += buffer.encodeTagAndLength(Asn1Tag.azl, total_Len);
			}
			return total_Len;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public  override void  print(java.io.PrintStream out_Renamed, System.String varName, int level)
		{
			indent(out_Renamed, level);
			// Only fields that are set are printed, one level deeper, and the closing brace comes
			// back at the original level.
			out_Renamed.println(new System.Text.StringBuilder().Append(varName).Append(fieldLabels[0]).ToString());
			if (this.hashAlgorithm != null)
			{
				this.hashAlgorithm.print(out_Renamed, fieldLabels[2], level + 1);
			}
			if (this.maskGenAlgorithm != null)
			{
				this.maskGenAlgorithm.print(out_Renamed, fieldLabels[1], level + 1);
			}
			if (this.pSourceAlgorithm != null)
			{
				this.pSourceAlgorithm.print(out_Renamed, fieldLabels[3], level + 1);
			}
			indent(out_Renamed, level);
			out_Renamed.println(new System.String('}', 1));
		}
		
		private static string RevealLabel(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				chars[i] = (char) (chars[i] ^ LabelKeys[i % LabelKeys.Length]);
			}
			return string.Intern(new string(chars));
		}
		
		static RSAES_OAEP_params()
		{
			// The four labels are prepared once, before any call to print uses them.
			System.String[] labels = new System.String[4];
			labels[0] = RevealLabel("OE");
			labels[1] = RevealLabel("㯄醆련緈");
			labels[2] = RevealLabel("\uf7f9촻镽\ue77f륁骃톅ト块뉉驋ᇍ");
			labels[3] = RevealLabel("");
			fieldLabels = labels;
			Asn1Type.setKey(tr.gov.galrebex.renvevik.raldevia.asn.algorithms.AlgorithmKeys.a);
		}
		[HideFromJava]
		protected RSAES_OAEP_params(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
