/*
 * Holds a pair of object identifiers, abstract_ and transfer, and converts them to and from BER
 * and PER. The BER decoder can read an outer tag, then requires abstract_ and then transfer, each
 * under its own element tag, and checks each field's consumed bytes against its declared length.
 * The two BER encoders write the same fields: the buffer encoder emits transfer first and adds
 * each tag and length once its content size is known, while the stream encoder writes abstract_
 * first with indefinite outer length. The PER codec has no tags and relies on a fixed field order.
 * Every codec path reports start and end element events for each field to the context's event
 * dispatcher, and init clears both fields before decoding.
 */
using System;
using System.Runtime.Serialization;

namespace com.garlabex.asn1j.runtime
{

	[Serializable]
	public class Asn1EmbeddedPDV_identification_syntaxes : Asn1Type
	{

		private const long serialVersionUID = 55L;

		/// <summary>
		/// Outer tag, checked on BER decode and written on BER encode only when the boolean flag is
		/// true; TAG returns this same shared instance.
		/// </summary>
		internal static Asn1Tag SequenceTag = new Asn1Tag(128, 32, 0);

		/// <summary>
		/// Required by every encoder; null after init or the no-argument constructor until it is
		/// assigned or decoded.
		/// </summary>
		public Asn1ObjectIdentifier abstract_;

		/// <summary>
		/// Required in the same way as abstract_.
		/// </summary>
		public Asn1ObjectIdentifier transfer;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static global::com.garlabex.asn1j.runtime.Asn1Tag TAG
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return SequenceTag;
			}
		}

		/// <summary>
		/// Decodes from a BER buffer; when b is false, the caller has already consumed the outer
		/// tag and passes its length in i.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 123, 104, 50, 230, 13, 232, 102, 231, 110, 245, 159, 149, 232, 109, 246, 160, 68, 235, 159, 191, 244, 82, 241, 101, 246, 159, 164, 235, 160, 83, 249, 94, 235, 159, 160, 35, 241, 87, 245, 160, 64, 104, 246, 159, 148, 235, 160, 116, 244, 159, 135, 241, 160, 96, 246, 85, 235, 159, 151, 249, 160, 98, 235, 38, 227, 38, 241, 99, 232, 86, 232, 17, 255, 1, 31, 171, 235, 48, 236, 81 })]
		public override void decode(Asn1BerDecodeBuffer abdb, bool b, int i)
		{

			int num = (b ? 1 : 0);
			// With b true, matchTag reads the outer tag and its result replaces i as the length
			// handed to the decode context.
			int num2 = (num != 0) ? Asn1Type.matchTag(abdb, SequenceTag) : i;
			// Clears both fields first, so an exception thrown partway leaves nulls rather than
			// values from an earlier decode.
			init();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(abdb, num2);
			IntHolder intHolder = new IntHolder();
			// Looks for the element tag 128,0,0 and, on a match, stores that element's length in
			// intHolder for the field decoder and the length check.
			if (asn1BerDecodeContext.matchElemTag(128, 0, 0, intHolder, true))
			{

				int byteCount = abdb.getByteCount();
				abdb.getContext().eventDispatcher.startElement("abstract_", -1);
				abstract_ = new Asn1ObjectIdentifier();
				abstract_.decode(abdb, false, intHolder.value);
				abdb.invokeCharacters(abstract_.ToString());
				abdb.getContext().eventDispatcher.endElement("abstract_", -1);
				// Bytes actually consumed by the field; if the declared length was 7 and the
				// decoder read 6, this throws, but a declared value of -9999 skips the check.
				int num3 = abdb.getByteCount() - byteCount;
				if (num3 != intHolder.value && intHolder.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			else
			{

				// abstract_ has no default, so its absence fails the whole decode.
				throw new Asn1MissingRequiredException(abdb, "abstract_");
			}
			if (asn1BerDecodeContext.matchElemTag(128, 0, 1, intHolder, true))
			{

				int byteCount2 = abdb.getByteCount();
				abdb.getContext().eventDispatcher.startElement("transfer", -1);
				transfer = new Asn1ObjectIdentifier();
				transfer.decode(abdb, false, intHolder.value);
				abdb.invokeCharacters(transfer.ToString());
				abdb.getContext().eventDispatcher.endElement("transfer", -1);
				int num4 = abdb.getByteCount() - byteCount2;
				if (num4 != intHolder.value && intHolder.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			else
			{

				throw new Asn1MissingRequiredException(abdb, "transfer");
			}
			// If the context still has data, a further abstract_ or transfer tag means a repeated
			// or out-of-order field; other tags are left unread.
			if (!asn1BerDecodeContext.expired())
			{

				Asn1Tag asn1Tag = abdb.peekTag();
				if (asn1Tag.equals(128, 0, 0) || asn1Tag.equals(128, 0, 1))
				{

					throw new Asn1SeqOrderException();
				}
			}
			// Only when this call read the outer tag itself and got -9999 does it consume one more
			// tag, matched against Asn1Tag.azk.
			if (num != 0 && num2 == -9999)
			{
				Asn1Type.matchTag(abdb, Asn1Tag.azk);
			}
		}

		/// <summary>
		/// Returns the total byte count; transfer is emitted before abstract_, and each field's tag
		/// and length are added after its content. If transfer's content is 5 bytes and its tag and
		/// length take 2, num3 is 7.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 132, 72, 226, 69, 232, 26, 246, 160, 100, 238, 159, 157, 241, 102, 228, 79, 249, 20, 240, 160, 91, 232, 38, 246, 1, 238, 160, 71, 241, 98, 228, 159, 137, 249, 112, 240, 43, 227, 55, 239, 114 })]
		public override int encode(Asn1BerEncodeBuffer abeb, bool b)
		{

			int num = (b ? 1 : 0);
			int num2 = 0;
			if (transfer != null)
			{

				abeb.getContext().eventDispatcher.startElement("transfer", -1);
				int num3 = transfer.encode(abeb, false);
				num3 += abeb.encodeTagAndLength(128, 0, 1, num3);
				num2 += num3;
				abeb.getContext().eventDispatcher.endElement("transfer", -1);
			}
			else
			{

				throw new Asn1MissingRequiredException("transfer");
			}
			if (abstract_ != null)
			{

				abeb.getContext().eventDispatcher.startElement("abstract_", -1);
				int num4 = abstract_.encode(abeb, false);
				num4 += abeb.encodeTagAndLength(128, 0, 0, num4);
				num2 += num4;
				abeb.getContext().eventDispatcher.endElement("abstract_", -1);
			}
			else
			{

				throw new Asn1MissingRequiredException("abstract_");
			}
			if (num != 0)
			{
				// The outer tag's length covers both fields, so it can only be added after both
				// sizes are summed.
				num2 += abeb.encodeTagAndLength(SequenceTag, num2);
			}
			return num2;
		}

		/// <summary>
		/// Writes to a stream in abstract_-then-transfer order; with b true it opens the outer tag
		/// with indefinite length and closes it with an end-of-contents marker.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 142, 98, 227, 104, 235, 124, 246, 85, 237, 70, 237, 48, 246, 21, 246, 5, 237, 160, 101, 237, 44, 246, 30, 227, 91, 232, 47 })]
		public override void encode(Asn1BerOutputStream abos, bool b)
		{

			int num = (b ? 1 : 0);
			if (num != 0)
			{

				abos.encodeTagAndIndefLen(SequenceTag);
			}
			abos.getContext().eventDispatcher.startElement("abstract_", -1);
			// Each field tag goes out before the identifier, which is encoded with its own tag
			// suppressed.
			abos.encodeTag(128, 0, 0);
			abstract_.encode(abos, false);
			abos.getContext().eventDispatcher.endElement("abstract_", -1);
			abos.getContext().eventDispatcher.startElement("transfer", -1);
			abos.encodeTag(128, 0, 1);
			transfer.encode(abos, false);
			abos.getContext().eventDispatcher.endElement("transfer", -1);
			if (num != 0)
			{
				abos.encodeEOC();
			}
		}

		/// <summary>
		/// PER carries no tags or lengths here, so the fields must be read in the exact order
		/// encode(Asn1PerEncodeBuffer) writes them.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 73, 230, 21, 246, 77, 235, 20, 236, 79, 241, 60, 246, 19, 246, 103, 235, 99, 236, 69, 241, 8, 248, 160, 75 })]
		public override void decode(Asn1PerDecodeBuffer apdb)
		{

			init();
			apdb.getContext().eventDispatcher.startElement("abstract_", -1);
			abstract_ = new Asn1ObjectIdentifier();
			abstract_.decode(apdb);
			apdb.invokeCharacters(abstract_.ToString());
			apdb.getContext().eventDispatcher.endElement("abstract_", -1);
			apdb.getContext().eventDispatcher.startElement("transfer", -1);
			transfer = new Asn1ObjectIdentifier();
			transfer.decode(apdb);
			apdb.invokeCharacters(transfer.ToString());
			apdb.getContext().eventDispatcher.endElement("transfer", -1);
		}

		/// <summary>
		/// Writes abstract_ then transfer; if transfer is null, abstract_ has already been written
		/// when the exception is thrown.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 136, 70, 232, 160, 82, 246, 78, 236, 159, 191, 249, 104, 240, 73, 232, 43, 246, 159, 185, 236, 160, 106, 249, 159, 173, 240, 73 })]
		public override void encode(Asn1PerEncodeBuffer apeb)
		{
			if (abstract_ != null)
			{

				apeb.getContext().eventDispatcher.startElement("abstract_", -1);
				abstract_.encode(apeb);
				apeb.getContext().eventDispatcher.endElement("abstract_", -1);
			}
			else
			{

				throw new Asn1MissingRequiredException("abstract_");
			}
			if (transfer != null)
			{

				apeb.getContext().eventDispatcher.startElement("transfer", -1);
				transfer.encode(apeb);
				apeb.getContext().eventDispatcher.endElement("transfer", -1);
			}
			else
			{

				throw new Asn1MissingRequiredException("transfer");
			}
		}

		/// <summary>
		/// Used by the decoders and the no-argument constructor; after it, every encoder throws
		/// Asn1MissingRequiredException until both fields are set.
		/// </summary>
		public virtual void init()
		{

			abstract_ = null;
			transfer = null;
		}

		/// <summary>
		/// Stores the given identifier references without checking them for null.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 179, 232, 160, 90, 231, 39, 231, 32 })]
		public Asn1EmbeddedPDV_identification_syntaxes(Asn1ObjectIdentifier asn1ObjectIdentifier, Asn1ObjectIdentifier asn1ObjectIdentifier1)
		{

			abstract_ = asn1ObjectIdentifier;
			transfer = asn1ObjectIdentifier1;
		}

		/// <summary>
		/// Builds each identifier from its own integer array.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 28, 232, 19, 236, 96, 236, 20 })]
		public Asn1EmbeddedPDV_identification_syntaxes(int[] is1, int[] is2)
		{

			abstract_ = new Asn1ObjectIdentifier(is1);
			transfer = new Asn1ObjectIdentifier(is2);
		}

		/// <summary>
		/// Compares field by field; a null field matches only a null field, so two instances with
		/// both fields null are equal.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 53, 230, 159, 167, 234, 160, 96, 231, 13, 232, 79, 234, 10, 243, 160, 72, 226, 70, 232, 159, 185, 234, 40, 243, 97, 226, 86 })]
		public override bool equals(object obj)
		{

			if (this == obj)
			{

				return true;
			}
			if (!(obj is Asn1EmbeddedPDV_identification_syntaxes))
			{

				return false;
			}
			Asn1EmbeddedPDV_identification_syntaxes asn1EmbeddedPDV_identification_syntaxes = (Asn1EmbeddedPDV_identification_syntaxes)obj;
			if (abstract_ == null)
			{
				if (asn1EmbeddedPDV_identification_syntaxes.abstract_ != null)
				{

					return false;
				}
			}
			else if (!abstract_.equals(asn1EmbeddedPDV_identification_syntaxes.abstract_))
			{

				return false;
			}
			if (transfer == null)
			{
				if (asn1EmbeddedPDV_identification_syntaxes.transfer != null)
				{

					return false;
				}
			}
			else if (!transfer.equals(asn1EmbeddedPDV_identification_syntaxes.transfer))
			{

				return false;
			}
			return true;
		}

		/// <summary>
		/// Starts at 1 and skips null fields; with both null the result is 1, and a lone identifier
		/// with hash h gives 31 + h whichever field holds it.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 160, 226, 121, 249, 40, 249, 112 })]
		public override int hashCode()
		{

			int num = 1;
			if (abstract_ != null)
			{
				num = 31 * num + abstract_.hashCode();
			}
			if (transfer != null)
			{
				num = 31 * num + transfer.hashCode();
			}
			return num;
		}

		/// <summary>
		/// Prints a brace block at indent level i with each non-null field one level deeper; null
		/// fields are omitted.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 29, 232, 51, 255, 1, 85, 252, 48, 252, 15, 232, 70, 173 })]
		public override void print(global::java.io.PrintStream printstream, string s, int i)
		{

			indent(printstream, i);
			printstream.println(new java.lang.StringBuffer().append(s).append(" {").toString());
			if (abstract_ != null)
			{

				abstract_.print(printstream, "abstract_", i + 1);
			}
			if (transfer != null)
			{

				transfer.print(printstream, "transfer", i + 1);
			}
			indent(printstream, i);
			printstream.println("}");
		}

		/// <summary>
		/// Passes serialized data to the base type only; no field is restored here.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava]
		protected Asn1EmbeddedPDV_identification_syntaxes(SerializationInfo serializationInfo, StreamingContext streamingContext) : base(serializationInfo, streamingContext)
		{
		}

		/// <summary>
		/// Leaves both fields null through init.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 190, 232, 102, 40 })]
		public Asn1EmbeddedPDV_identification_syntaxes()
		{

			init();
		}
	}
}
