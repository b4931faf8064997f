/*
 * Reads, writes and prints a BER sequence holding an optional role authority (GeneralNames under
 * context tag [0]) and a required role name (GeneralName under tag [1]). decode clears both fields
 * with init, reads [0] if present, then demands [1], and rejects a leftover [0] or [1] as
 * misordered. encode writes roleName, then roleAuthority, then the optional outer azl tag. The
 * static constructor fills the label array A through Decode, which print and the missing-field
 * errors use.
 */
#pragma warning disable 1591

namespace tr.gov.galrebex.renvevik.raldevia.asn.attrcert
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.Serialization;
	using IKVM.Attributes;

	using com.garlabex.asn1j.runtime;
	using java.io;

	[Serializable]
	public class RoleSyntax : Asn1Type
	{
		private const long serialVersionUID = 55L;
		/// <summary>
		/// Optional: null means absent, and encode then writes no [0] element.
		/// </summary>
		public tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralNames roleAuthority;
		/// <summary>
		/// Required: encode throws Asn1MissingRequiredException when this is null, and decode
		/// throws when tag [1] is missing.
		/// </summary>
		public tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName roleName;
		/// <summary>
		/// A[0] labels roleName, A[1] labels roleAuthority, and A[2] is appended to the variable
		/// name on print's first line.
		/// </summary>
		private static readonly string[] A;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RoleSyntax()
		{
			init();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RoleSyntax(tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralNames roleAuthority_, tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName roleName_)
		{
			roleAuthority = roleAuthority_;
			roleName = roleName_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RoleSyntax(tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName roleName_)
		{
			// roleAuthority stays null here, so encoding this object emits only the [1] element.
			roleName = roleName_;
		}

		public virtual void init()
		{
			roleAuthority = null;
			roleName = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int length;
			// With explicit set, matchTag consumes the outer azl tag and yields its content
			// length; otherwise the caller has already read the tag and passes the length in.
			if (@explicit)
			{
				length = Asn1Type.matchTag(buffer, Asn1Tag.azl);
			}
			else
			{
				length = implicitLength;
			}
			// Clears values from any earlier decode so that an absent [0] reads back as null.
			init();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, length);
			IntHolder intHolder = new IntHolder();
			// Tag [0] is optional, so a non-matching next tag is simply left for the [1] check.
			if (asn1BerDecodeContext.matchElemTag((short)128, (short)32, 0, intHolder, true))
			{
				int byteCount = buffer.getByteCount();
				roleAuthority = new tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralNames();
				roleAuthority.decode(buffer, @explicit: false, intHolder.value);
				int consumed = buffer.getByteCount() - byteCount;
				// Bytes actually consumed must equal the tag's length; a mismatch throws unless
				// that length is -9999.
				if (consumed != intHolder.value && intHolder.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			if (asn1BerDecodeContext.matchElemTag((short)128, (short)32, 1, intHolder, true))
			{
				int byteCount2 = buffer.getByteCount();
				roleName = new tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName();
				roleName.decode(buffer, @explicit: false, intHolder.value);
				int consumed2 = buffer.getByteCount() - byteCount2;
				if (consumed2 != intHolder.value && intHolder.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, A[0]);
			}
			// Leftover content starting with [0] or [1], for example a second [1], is an order
			// error; other trailing tags pass unchecked.
			if (!asn1BerDecodeContext.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals((short)128, (short)32, 0) || tag.equals((short)128, (short)32, 1))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int totalLength = 0;
			if (roleName != null)
			{
				int elemLength = roleName.encode(buffer, @explicit: false);
				elemLength += buffer.encodeTagAndLength((short)128, (short)32, 1, elemLength);
				totalLength += elemLength;
			}
			else
			{
				throw new Asn1MissingRequiredException(A[0]);
			}
			if (roleAuthority != null)
			{
				int elemLength2 = roleAuthority.encode(buffer, @explicit: false);
				elemLength2 += buffer.encodeTagAndLength((short)128, (short)32, 0, elemLength2);
				totalLength += elemLength2;
			}
			// The outer tag wraps the finished content, so its header bytes are added after
			// totalLength is known.
			if (@explicit)
			{
				totalLength += buffer.encodeTagAndLength(Asn1Tag.azl, totalLength);
			}
			return totalLength;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(_varName + A[2]);
			if (roleAuthority != null)
			{
				roleAuthority.print(_out, A[1], _level + 1);
			}
			if (roleName != null)
			{
				roleName.print(_out, A[0], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		private static string Decode(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				// The key cycles with the position modulo 5: index 7 gives 7 % 5 = 2, so that
				// character is XORed with 115.
				switch (i % 5)
				{
					case 0:
						key = 97;
						break;
					case 1:
						key = 104;
						break;
					case 2:
						key = 115;
						break;
					case 3:
						key = 16;
						break;
					default:
						key = 101;
						break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			// Interning makes each label share the pooled string instance.
			return string.Intern(new string(chars));
		}

		static RoleSyntax()
		{
			string[] array = new string[3];
			array[0] = Decode("\aa\u0013");
			array[1] = Decode("");
			array[2] = Decode("A\u0013");
			A = array;
			// Runs once at class initialisation, after A has been filled.
			Asn1Type.setKey(AttrCertByteData.PayloadBytes);
		}

		[HideFromJava]
		protected RoleSyntax(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
