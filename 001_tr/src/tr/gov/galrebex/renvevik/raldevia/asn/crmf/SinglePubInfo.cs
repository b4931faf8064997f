using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.crmf
{
	/// <summary>
	/// SinglePubInfo ::= SEQUENCE { pubMethod INTEGER, pubLocation GeneralName OPTIONAL } (RFC 4211 6.3).
	/// </summary>
	[Serializable]
	public class SinglePubInfo : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public SinglePubInfo_pubMethod pubMethod;
		public tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName pubLocation;

		public SinglePubInfo()
		{
			init();
		}

		public SinglePubInfo(SinglePubInfo_pubMethod pubMethod_, tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName pubLocation_)
		{
			pubMethod = pubMethod_;
			pubLocation = pubLocation_;
		}

		public SinglePubInfo(SinglePubInfo_pubMethod pubMethod_)
		{
			pubMethod = pubMethod_;
		}

		public virtual void init()
		{
			pubMethod = null;
			pubLocation = null;
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int length = @explicit ? matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			IntHolder elemLen = new IntHolder();

			if (context.matchElemTag(0, 0, 2, elemLen, false))
			{
				pubMethod = new SinglePubInfo_pubMethod();
				pubMethod.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "pubMethod");
			}

			if (!context.expired() && IsTag(buffer.peekTag(), new short[][] { new short[] { 128, 0, 1 }, new short[] { 128, 0, 2 }, new short[] { 128, 32, 0 }, new short[] { 128, 32, 3 }, new short[] { 128, 32, 4 }, new short[] { 128, 32, 5 }, new short[] { 128, 0, 6 }, new short[] { 128, 0, 7 }, new short[] { 128, 0, 8 } }))
			{
				pubLocation = new tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName();
				pubLocation.decode(buffer, true, elemLen.value);
			}

			if (!context.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals(0, 0, 2) || tag.equals(128, 0, 1) || tag.equals(128, 0, 2) || tag.equals(128, 32, 0) || tag.equals(128, 32, 3) || tag.equals(128, 32, 4) || tag.equals(128, 32, 5) || tag.equals(128, 0, 6) || tag.equals(128, 0, 7) || tag.equals(128, 0, 8))
				{
					throw new Asn1SeqOrderException();
				}
			}
			if (@explicit && length == -9999)
			{
				matchTag(buffer, Asn1Tag.EOC);
			}
		}

		private static bool IsTag(Asn1Tag tag, short[][] tags)
		{
			foreach (short[] t in tags)
			{
				if (tag.equals(t[0], t[1], t[2]))
				{
					return true;
				}
			}
			return false;
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int length = 0;
			int elemLen;
			if (pubLocation != null)
			{
				elemLen = pubLocation.encode(buffer, true);
				length += elemLen;
			}
			if (pubMethod != null)
			{
				elemLen = pubMethod.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("pubMethod");
			}
			if (@explicit)
			{
				length += buffer.encodeTagAndLength(Asn1Tag.SEQUENCE, length);
			}
			return length;
		}

		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(_varName + " {");
			if (pubMethod != null)
			{
				pubMethod.print(_out, "pubMethod", _level + 1);
			}
			if (pubLocation != null)
			{
				pubLocation.print(_out, "pubLocation", _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		public override bool equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			SinglePubInfo other = obj as SinglePubInfo;
			if (other == null)
			{
				return false;
			}
			if (pubMethod == null ? other.pubMethod != null : !pubMethod.equals(other.pubMethod))
			{
				return false;
			}
			if (pubLocation == null ? other.pubLocation != null : !pubLocation.equals(other.pubLocation))
			{
				return false;
			}
			return true;
		}

		public override int hashCode()
		{
			int hash = 1;
			if (pubMethod != null)
			{
				hash = 31 * hash + pubMethod.hashCode();
			}
			if (pubLocation != null)
			{
				hash = 31 * hash + pubLocation.hashCode();
			}
			return hash;
		}

		static SinglePubInfo()
		{
			Asn1Type.setKey(CrmfKeyMaterial.KeyBytes);
		}

		[HideFromJava]
		protected SinglePubInfo(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
