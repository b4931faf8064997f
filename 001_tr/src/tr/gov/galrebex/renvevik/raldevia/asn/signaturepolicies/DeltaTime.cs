using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies
{
	/// <summary>
	/// DeltaTime ::= SEQUENCE { deltaSeconds, deltaMinutes, deltaHours, deltaDays INTEGER } (RFC 3125).
	/// </summary>
	[Serializable]
	public class DeltaTime : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public Asn1Integer deltaSeconds;
		public Asn1Integer deltaMinutes;
		public Asn1Integer deltaHours;
		public Asn1Integer deltaDays;

		public DeltaTime()
		{
			init();
		}

		public DeltaTime(Asn1Integer deltaSeconds_, Asn1Integer deltaMinutes_, Asn1Integer deltaHours_, Asn1Integer deltaDays_)
		{
			deltaSeconds = deltaSeconds_;
			deltaMinutes = deltaMinutes_;
			deltaHours = deltaHours_;
			deltaDays = deltaDays_;
		}

		public virtual void init()
		{
			deltaSeconds = null;
			deltaMinutes = null;
			deltaHours = null;
			deltaDays = null;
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
				deltaSeconds = new Asn1Integer();
				deltaSeconds.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "deltaSeconds");
			}

			if (context.matchElemTag(0, 0, 2, elemLen, false))
			{
				deltaMinutes = new Asn1Integer();
				deltaMinutes.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "deltaMinutes");
			}

			if (context.matchElemTag(0, 0, 2, elemLen, false))
			{
				deltaHours = new Asn1Integer();
				deltaHours.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "deltaHours");
			}

			if (context.matchElemTag(0, 0, 2, elemLen, false))
			{
				deltaDays = new Asn1Integer();
				deltaDays.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "deltaDays");
			}

			if (!context.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals(0, 0, 2) || tag.equals(0, 0, 2) || tag.equals(0, 0, 2) || tag.equals(0, 0, 2))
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
			if (deltaDays != null)
			{
				elemLen = deltaDays.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("deltaDays");
			}
			if (deltaHours != null)
			{
				elemLen = deltaHours.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("deltaHours");
			}
			if (deltaMinutes != null)
			{
				elemLen = deltaMinutes.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("deltaMinutes");
			}
			if (deltaSeconds != null)
			{
				elemLen = deltaSeconds.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("deltaSeconds");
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
			if (deltaSeconds != null)
			{
				deltaSeconds.print(_out, "deltaSeconds", _level + 1);
			}
			if (deltaMinutes != null)
			{
				deltaMinutes.print(_out, "deltaMinutes", _level + 1);
			}
			if (deltaHours != null)
			{
				deltaHours.print(_out, "deltaHours", _level + 1);
			}
			if (deltaDays != null)
			{
				deltaDays.print(_out, "deltaDays", _level + 1);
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
			DeltaTime other = obj as DeltaTime;
			if (other == null)
			{
				return false;
			}
			if (deltaSeconds == null ? other.deltaSeconds != null : !deltaSeconds.equals(other.deltaSeconds))
			{
				return false;
			}
			if (deltaMinutes == null ? other.deltaMinutes != null : !deltaMinutes.equals(other.deltaMinutes))
			{
				return false;
			}
			if (deltaHours == null ? other.deltaHours != null : !deltaHours.equals(other.deltaHours))
			{
				return false;
			}
			if (deltaDays == null ? other.deltaDays != null : !deltaDays.equals(other.deltaDays))
			{
				return false;
			}
			return true;
		}

		public override int hashCode()
		{
			int hash = 1;
			if (deltaSeconds != null)
			{
				hash = 31 * hash + deltaSeconds.hashCode();
			}
			if (deltaMinutes != null)
			{
				hash = 31 * hash + deltaMinutes.hashCode();
			}
			if (deltaHours != null)
			{
				hash = 31 * hash + deltaHours.hashCode();
			}
			if (deltaDays != null)
			{
				hash = 31 * hash + deltaDays.hashCode();
			}
			return hash;
		}

		static DeltaTime()
		{
			Asn1Type.setKey(SignaturePolicyConstants.EncodedData);
		}

		[HideFromJava]
		protected DeltaTime(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
