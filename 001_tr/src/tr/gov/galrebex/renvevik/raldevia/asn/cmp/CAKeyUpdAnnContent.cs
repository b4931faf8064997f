/*
 * Holds three CMPCertificate values and converts them to and from BER through the asn1j runtime.
 * decode reads the outer tag and length when explicit, resets the fields with init, then reads the
 * three certificates in a fixed order, checking each with NextIsCertificate. encode writes them in
 * reverse and adds the outer tag and length only when explicit. The static constructor fills
 * ElementNames, which error messages and print use, and sets the runtime key.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.cmp
{
	using com.garlabex.asn1j.runtime;

	[System.Serializable]
	public class CAKeyUpdAnnContent : com.garlabex.asn1j.runtime.Asn1Type
	{
		private const long serialVersionUID = 55L;

		private const short UniversalClass = 0;
		private const short ApplicationClass = 64;
		private const short ConstructedForm = 32;
		private const int SequenceTagId = 16;

		public CMPCertificate oldWithNew;
		public CMPCertificate newWithOld;
		public CMPCertificate newWithNew;

		private static string[] ElementNames;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void TriggerStaticInit()
		{
		}

		/// <summary>
		/// Both the default constructor and decode call this. A decode that throws part-way
		/// therefore keeps only the certificates read before the failure.
		/// </summary>
		public virtual void init()
		{
			oldWithNew = null;
			newWithOld = null;
			newWithNew = null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CAKeyUpdAnnContent()
		{
			init();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CAKeyUpdAnnContent(CMPCertificate oldWithNew_, CMPCertificate newWithOld_, CMPCertificate newWithNew_)
		{
			oldWithNew = oldWithNew_;
			newWithOld = newWithOld_;
			newWithNew = newWithNew_;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// When explicit is set, the outer tag is matched and its length is read from the
			// buffer. Otherwise the caller supplies the content length.
			int thisMessageLen = @explicit
				? Asn1Type.matchTag(buffer, Asn1Tag.azl)
				: implicitLength;

			init();

			// The context bounds reads to thisMessageLen bytes, which lets NextIsCertificate
			// detect the end of this structure.
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, thisMessageLen);
			IntHolder lenHolder = new IntHolder();

			// All three certificates are required and must appear in this order. A missing or
			// differently tagged element throws with that element's name.
			if (!NextIsCertificate(buffer, context))
			{
				throw new Asn1MissingRequiredException(buffer, ElementNames[0]);
			}
			oldWithNew = new CMPCertificate();
			oldWithNew.decode(buffer, true, lenHolder.value);

			if (!NextIsCertificate(buffer, context))
			{
				throw new Asn1MissingRequiredException(buffer, ElementNames[2]);
			}
			newWithOld = new CMPCertificate();
			newWithOld.decode(buffer, true, lenHolder.value);

			if (!NextIsCertificate(buffer, context))
			{
				throw new Asn1MissingRequiredException(buffer, ElementNames[1]);
			}
			newWithNew = new CMPCertificate();
			newWithNew.decode(buffer, true, lenHolder.value);
		}

		/// <summary>
		/// Returns false once the context has consumed its length. Otherwise it peeks at the next
		/// tag without consuming it and accepts a constructed universal tag 16 (SEQUENCE), or a
		/// constructed application-class tag 33 or 34.
		/// </summary>
		private static bool NextIsCertificate(Asn1BerDecodeBuffer buffer, Asn1BerDecodeContext context)
		{
			if (context.expired())
			{
				return false;
			}
			Asn1Tag tag = buffer.peekTag();
			return tag.equals(UniversalClass, ConstructedForm, SequenceTagId)
				|| tag.equals(ApplicationClass, ConstructedForm, 33)
				|| tag.equals(ApplicationClass, ConstructedForm, 34);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// Fields are written in the reverse of the order decode reads them. Each call's byte
			// count is summed so the outer tag and length can cover the whole content.
			int encodedLength = 0;

			if (newWithNew == null)
			{
				throw new Asn1MissingRequiredException(ElementNames[1]);
			}
			encodedLength += newWithNew.encode(buffer, true);

			if (newWithOld == null)
			{
				throw new Asn1MissingRequiredException(ElementNames[2]);
			}
			encodedLength += newWithOld.encode(buffer, true);

			if (oldWithNew == null)
			{
				throw new Asn1MissingRequiredException(ElementNames[0]);
			}
			encodedLength += oldWithNew.encode(buffer, true);

			if (@explicit)
			{
				encodedLength += buffer.encodeTagAndLength(Asn1Tag.azl, encodedLength);
			}
			return encodedLength;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			// Prints the name followed by ElementNames[3], then each non-null certificate one
			// level deeper, then a closing brace at the original level. Null fields are skipped
			// silently.
			_out.println(new java.lang.StringBuilder().append(_varName).append(ElementNames[3]).toString());
			if (oldWithNew != null)
			{
				oldWithNew.print(_out, ElementNames[0], _level + 1);
			}
			if (newWithOld != null)
			{
				newWithOld.print(_out, ElementNames[2], _level + 1);
			}
			if (newWithNew != null)
			{
				newWithNew.print(_out, ElementNames[1], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		static CAKeyUpdAnnContent()
		{
			// The indices match the lookups elsewhere: 0 for oldWithNew, 1 for newWithNew, 2 for
			// newWithOld, and 3 for the text print adds after the variable name.
			string[] names = new string[4];
			names[0] = Reveal("!W\u0015^e:S?l{");
			names[1] = Reveal(" ^\u0006^e:S?l{");
			names[2] = Reveal(" ^\u0006^e:S>eh");
			names[3] = Reveal("n@");
			ElementNames = names;
			Asn1Type.setKey(CmpKeyHolder.Key2);
		}

		/// <summary>
		/// XORs each character with MaskAt of its position and interns the result, so equal names
		/// share one string instance.
		/// </summary>
		private static string Reveal(string hidden)
		{
			char[] chars = hidden.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				chars[index] = (char)(chars[index] ^ MaskAt(index));
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// The mask repeats every five positions; for example, index 7 gives 7 % 5 = 2 and so 113.
		/// </summary>
		private static int MaskAt(int index)
		{
			switch (index % 5)
			{
				case 0:
					return 78;
				case 1:
					return 59;
				case 2:
					return 113;
				case 3:
					return 9;
				default:
					return 12;
			}
		}

		/// <summary>
		/// Serialization constructor that passes everything to the base class.
		/// </summary>
		[IKVM.Attributes.HideFromJava]
		protected CAKeyUpdAnnContent(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
