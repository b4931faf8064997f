using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	/// <summary>
	/// PrincipalName ::= SEQUENCE { name-type [0] Int32, name-string [1] SEQUENCE OF KerberosString } (RFC 4120 5.2.2, for KRB5PrincipalName of RFC 4556).
	/// </summary>
	[Serializable]
	public class PrincipalName : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public Asn1Integer name_type;
		public _SeqOfKerberosString name_string;

		public PrincipalName()
		{
			init();
		}

		public PrincipalName(Asn1Integer name_type_, _SeqOfKerberosString name_string_)
		{
			name_type = name_type_;
			name_string = name_string_;
		}

		public virtual void init()
		{
			name_type = null;
			name_string = null;
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int length = @explicit ? matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			IntHolder elemLen = new IntHolder();

			if (context.matchElemTag(128, 32, 0, elemLen, true))
			{
				int start = buffer.getByteCount();
				name_type = new Asn1Integer();
				name_type.decode(buffer, true, elemLen.value);
				if (elemLen.value == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
				else if (buffer.getByteCount() - start != elemLen.value)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "name_type");
			}

			if (context.matchElemTag(128, 32, 1, elemLen, true))
			{
				int start = buffer.getByteCount();
				name_string = new _SeqOfKerberosString();
				name_string.decode(buffer, true, elemLen.value);
				if (elemLen.value == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
				else if (buffer.getByteCount() - start != elemLen.value)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "name_string");
			}

			if (!context.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals(128, 32, 0) || tag.equals(128, 32, 1))
				{
					throw new Asn1SeqOrderException();
				}
			}
			if (@explicit && length == -9999)
			{
				matchTag(buffer, Asn1Tag.EOC);
			}
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int length = 0;
			int elemLen;
			if (name_string != null)
			{
				elemLen = name_string.encode(buffer, true);
				elemLen += buffer.encodeTagAndLength(128, 32, 1, elemLen);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("name_string");
			}
			if (name_type != null)
			{
				elemLen = name_type.encode(buffer, true);
				elemLen += buffer.encodeTagAndLength(128, 32, 0, elemLen);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("name_type");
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
			if (name_type != null)
			{
				name_type.print(_out, "name_type", _level + 1);
			}
			if (name_string != null)
			{
				name_string.print(_out, "name_string", _level + 1);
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
			PrincipalName other = obj as PrincipalName;
			if (other == null)
			{
				return false;
			}
			if (name_type == null ? other.name_type != null : !name_type.equals(other.name_type))
			{
				return false;
			}
			if (name_string == null ? other.name_string != null : !name_string.equals(other.name_string))
			{
				return false;
			}
			return true;
		}

		public override int hashCode()
		{
			int hash = 1;
			if (name_type != null)
			{
				hash = 31 * hash + name_type.hashCode();
			}
			if (name_string != null)
			{
				hash = 31 * hash + name_string.hashCode();
			}
			return hash;
		}

		static PrincipalName()
		{
			Asn1Type.setKey(EncodingKeys2.KeyHolder);
		}

		[HideFromJava]
		protected PrincipalName(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
