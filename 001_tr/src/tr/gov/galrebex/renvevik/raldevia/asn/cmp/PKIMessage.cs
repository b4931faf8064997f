/*
 * Models a message as an ASN.1 SEQUENCE with two required parts, header and body, and two optional
 * parts, protection and extraCerts. It uses BER encoding and decoding. decode reads the parts in
 * order and rejects missing required parts and out-of-order trailing elements. encode writes the
 * parts in reverse order and returns the byte count. print writes an indented tree of whichever
 * parts are set. A static table of strings, built once by the static constructor, supplies the
 * field labels used in exceptions and in print output.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.cmp
{
	#pragma warning disable 1591
	
	[global::System.Serializable]
	public class PKIMessage : global::com.garlabex.asn1j.runtime.Asn1Type
	{
		/// <summary>
		/// Serialization version number, kept for the Java-style runtime that the class derives
		/// from.
		/// </summary>
		private const long serialVersionUID = 55L;
		public tr.gov.galrebex.renvevik.raldevia.asn.cmp.PKIHeader header;
		public tr.gov.galrebex.renvevik.raldevia.asn.cmp.PKIBody body;
		public global::com.garlabex.asn1j.runtime.Asn1BitString protection;
		public tr.gov.galrebex.renvevik.raldevia.asn.cmp.PKIMessage_extraCerts extraCerts;
		
		/// <summary>
		/// Filled by the static constructor. A[2] labels the header, A[0] the body, A[4] the
		/// protection and A[1] the extraCerts; A[3] is appended to the variable name in print.
		/// </summary>
		private static string[] A;
		
		/// <summary>
		/// decode calls this before reading, so a reused instance never keeps optional fields from
		/// an earlier decode.
		/// </summary>
		public virtual void  init()
		{
			header = null;
			body = null;
			protection = null;
			extraCerts = null;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PKIMessage()
		{
			init();
		}
		
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PKIMessage(tr.gov.galrebex.renvevik.raldevia.asn.cmp.PKIHeader header_, tr.gov.galrebex.renvevik.raldevia.asn.cmp.PKIBody body_, global::com.garlabex.asn1j.runtime.Asn1BitString protection_, tr.gov.galrebex.renvevik.raldevia.asn.cmp.PKIMessage_extraCerts extraCerts_)
		{
			header = header_;
			body = body_;
			protection = protection_;
			extraCerts = extraCerts_;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PKIMessage(tr.gov.galrebex.renvevik.raldevia.asn.cmp.PKIHeader header_, tr.gov.galrebex.renvevik.raldevia.asn.cmp.PKIBody body_)
		{
			header = header_;
			body = body_;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void  decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// If explicit, the outer universal SEQUENCE tag is consumed and its length used;
			// otherwise the caller has already read the tag and supplies the length.
			int length = @explicit
				? global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.SEQ)
				: implicitLength;
			init();
			global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, length);
			global::com.garlabex.asn1j.runtime.IntHolder lenHolder = new global::com.garlabex.asn1j.runtime.IntHolder();
			
			// The header must come first as a universal constructed tag 16 (SEQUENCE); anything
			// else means the required header is missing.
			if (context.matchElemTag((short) (0), (short) (32), 16, lenHolder, false))
			{
				header = new tr.gov.galrebex.renvevik.raldevia.asn.cmp.PKIHeader();
				header.decode(buffer, true, lenHolder.value);
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, A[2]);
			}
			
			if (context.expired())
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, A[0]);
			}
			// The body carries no tag of its own in this sequence. A constructed context tag from
			// [0] to [27] marks its start, and the loop stops at the first match.
			global::com.garlabex.asn1j.runtime.Asn1Tag tag = buffer.peekTag();
			bool isBody = false;
			for (int id = 0; id <= 27 && !isBody; id++)
			{
				isBody = tag.equals((short) (128), (short) (32), id);
			}
			if (!isBody)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, A[0]);
			}
			body = new tr.gov.galrebex.renvevik.raldevia.asn.cmp.PKIBody();
			body.decode(buffer, true, lenHolder.value);
			
			// Both optional parts are tried in turn; when a tag does not match, the field stays
			// null from init.
			if (context.matchElemTag((short) (128), (short) (32), 0, lenHolder, true))
			{
				protection = new global::com.garlabex.asn1j.runtime.Asn1BitString();
				protection.decode(buffer, true, lenHolder.value);
			}
			
			if (context.matchElemTag((short) (128), (short) (32), 1, lenHolder, false))
			{
				extraCerts = new tr.gov.galrebex.renvevik.raldevia.asn.cmp.PKIMessage_extraCerts();
				extraCerts.decode(buffer, true, lenHolder.value);
			}
			
			// If bytes remain and the next tag is one of this sequence's own element tags, that
			// element is out of order or repeated, so an order exception is raised rather than
			// ignoring it.
			if (!context.expired())
			{
				tag = buffer.peekTag();
				if (tag.equals((short) (0), (short) (32), 16)
					|| tag.equals((short) (128), (short) (32), 0)
					|| tag.equals((short) (128), (short) (32), 1))
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1SeqOrderException();
				}
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// The BER encode buffer fills from the end, so the parts are written last to first.
			// Example: extraCerts 10 bytes, protection value 5 plus a 2-byte [0] tag and length,
			// body 20 and header 30 give 67. An explicit SEQUENCE header adds 2 more, for 69 in
			// total.
			int totalLength = 0;
			if (this.extraCerts != null)
			{
				totalLength += this.extraCerts.encode(buffer, true);
			}
			if (this.protection != null)
			{
				int valueLength;
				valueLength = this.protection.encode(buffer, true);
				valueLength += buffer.encodeTagAndLength((short) (128), (short) (32), 0, valueLength);
				totalLength += valueLength;
			}
			// The required parts are checked only when reached, so the optional parts may already
			// be in the buffer when this throws.
			if (this.body == null)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(A[0]);
			}
			totalLength += this.body.encode(buffer, true);
			if (this.header == null)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(A[2]);
			}
			totalLength += this.header.encode(buffer, true);
			if (@explicit)
			{
				totalLength += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.SEQ, totalLength);
			}
			return totalLength;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void  print(global::java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(_varName + A[3]);
			if (this.header != null)
			{
				header.print(_out, A[2], _level + 1);
			}
			if (this.body != null)
			{
				body.print(_out, A[0], _level + 1);
			}
			if (this.protection != null)
			{
				protection.print(_out, A[4], _level + 1);
			}
			if (this.extraCerts != null)
			{
				extraCerts.print(_out, A[1], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}
		
		/// <summary>
		/// XORs each character with one of five fixed keys picked by its position mod 5 (index 7
		/// uses key 87), then interns the result.
		/// </summary>
		private static string DecodeString(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 60;
					break;
				case 1:
					key = 96;
					break;
				case 2:
					key = 87;
					break;
				case 3:
					key = 117;
					break;
				default:
					key = 118;
					break;
				}
				chars[i] = (char) (chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}
		
		/// <summary>
		/// Runs once, before the class is first used. It builds the label table, then passes a key
		/// from CmpKeyHolder to the runtime's setKey.
		/// </summary>
		static PKIMessage()
		{
			string[] strings = new string[5];
			strings[0] = DecodeString("^\u000f3\f");
			strings[1] = DecodeString("^\u000f3\f\u000f\u0017");
			strings[2] = DecodeString("^\t\n,\u0015\u001f\u000f\u0017");
			strings[3] = DecodeString("\u001c\u001b");
			strings[4] = DecodeString("\u0013\t<\f=");
			A = strings;
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(tr.gov.galrebex.renvevik.raldevia.asn.cmp.CmpKeyHolder.Key2);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.HideFromJava]
		protected PKIMessage(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
