/*
 * Holds an ASN.1 role value made of an optional list of authority names and a required role name,
 * and converts it to and from BER. decode reads context tags [0] and then [1] from a buffer and
 * checks that each field uses the length its tag announced. encode writes roleName before
 * roleAuthority and adds an outer constructed tag when asked. equals and hashCode treat a null
 * field as a value, and print writes a nested dump using labels built once in the static
 * constructor.
 */
using global::System;
using global::com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[global::System.Serializable]
	public class RoleSyntax : Asn1Type
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// Optional: when null, the [0] element was absent on decode and is skipped on encode.
		/// </summary>
		public GeneralNames roleAuthority;

		/// <summary>
		/// Required: decode and encode throw Asn1MissingRequiredException while it is null.
		/// </summary>
		public GeneralName roleName;

		/// <summary>
		/// Index [0] labels roleName in errors and print, [1] labels roleAuthority, and [2] is
		/// appended to the variable name on print's opening line.
		/// </summary>
		private static string[] fieldNames;

		public static void InitializeStatics()
		{
		}

		public RoleSyntax()
		{
			this.init();
		}

		/// <summary>
		/// Leaves roleAuthority at its default null, so the value encodes without the [0] element.
		/// </summary>
		public RoleSyntax(GeneralName roleName_)
		{
			this.roleName = roleName_;
		}

		public virtual void init()
		{
			this.roleAuthority = null;
			this.roleName = null;
		}

		public RoleSyntax(GeneralNames roleAuthority_, GeneralName roleName_)
		{
			this.roleAuthority = roleAuthority_;
			this.roleName = roleName_;
		}

		public override bool equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			if (!(obj is RoleSyntax))
			{
				return false;
			}
			RoleSyntax roleSyntax = (RoleSyntax)obj;
			if (this.roleAuthority != null)
			{
				if (!this.roleAuthority.equals(roleSyntax.roleAuthority))
				{
					return false;
				}
			}
			else if (roleSyntax.roleAuthority != null)
			{
				return false;
			}
			if (this.roleName != null)
			{
				if (!this.roleName.equals(roleSyntax.roleName))
				{
					return false;
				}
			}
			else if (roleSyntax.roleName != null)
			{
				return false;
			}
			return true;
		}

		public override int hashCode()
		{
			int num = 1;
			if (this.roleAuthority != null)
			{
				// Example: an authority hash of 5 and a name hash of 7 give 31*1+5=36, then
				// 31*36+7=1123; a null field is skipped rather than mixed in as zero.
				num = 31 * num + this.roleAuthority.hashCode();
			}
			if (this.roleName != null)
			{
				num = 31 * num + this.roleName.hashCode();
			}
			return num;
		}

		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// When explicit is set, the outer constructed tag is matched here and its length
			// bounds the context; otherwise the caller's implicitLength is used.
			int implicitLength2 = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.C_CONS) : implicitLength;
			// Clears both fields so a reused instance keeps nothing from an earlier decode.
			this.init();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, implicitLength2);
			IntHolder intHolder = new IntHolder();
			// Matches the context-specific constructed tag [0]; if it is absent, roleAuthority
			// stays null.
			if (asn1BerDecodeContext.matchElemTag(128, 32, 0, intHolder, true))
			{
				int byteCount = buffer.getByteCount();
				this.roleAuthority = new GeneralNames();
				this.roleAuthority.decode(buffer, false, intHolder.value);
				int num3 = buffer.getByteCount() - byteCount;
				// Example: a tag announcing 10 bytes whose contents consume 8 fails here, unless
				// the holder carries -9999.
				if (num3 != intHolder.value && intHolder.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			bool hasRoleName = asn1BerDecodeContext.matchElemTag(128, 32, 1, intHolder, true);
			if (hasRoleName)
			{
				int byteCount2 = buffer.getByteCount();
				this.roleName = new GeneralName();
				this.roleName.decode(buffer, false, intHolder.value);
				int num4 = buffer.getByteCount() - byteCount2;
				if (num4 != intHolder.value && intHolder.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			if (!hasRoleName || AlgorithmIdentifier.IsEnabled)
			{
				throw new Asn1MissingRequiredException(buffer, fieldNames[0]);
			}
			// If bytes remain that start with [0] or [1], a field came repeated or out of order,
			// such as [1] followed by [0].
			if (!asn1BerDecodeContext.expired())
			{
				Asn1Tag asn1Tag = buffer.peekTag();
				if (asn1Tag.equals(128, 32, 0) || asn1Tag.equals(128, 32, 1))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}

		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int num2 = 0;
			int num3;
			// Each field's count includes its content plus its own tag and length bytes, and num2
			// sums these counts.
			if (this.roleName != null)
			{
				num3 = this.roleName.encode(buffer, false);
				num3 += buffer.encodeTagAndLength(128, 32, 1, num3);
				num2 += num3;
			}
			if (this.roleName == null || AlgorithmIdentifier.IsEnabled)
			{
				throw new Asn1MissingRequiredException(fieldNames[0]);
			}
			if (this.roleAuthority != null)
			{
				num3 = this.roleAuthority.encode(buffer, false);
				num3 += buffer.encodeTagAndLength(128, 32, 0, num3);
				num2 += num3;
			}
			if (@explicit)
			{
				num2 += buffer.encodeTagAndLength(Asn1Tag.C_CONS, num2);
			}
			return num2;
		}

		public override void print(global::java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(new global::java.lang.StringBuilder().append(_varName).append(fieldNames[2]).toString());
			if (this.roleAuthority != null)
			{
				this.roleAuthority.print(_out, fieldNames[1], _level + 1);
			}
			if (this.roleName != null)
			{
				this.roleName.print(_out, fieldNames[0], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		/// <summary>
		/// XORs each character with a mask chosen by its index mod 5, so index 6 uses the case 1
		/// mask; the result is interned.
		/// </summary>
		private static string DecodeName(string value)
		{
			char[] chars = value.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 3;
					break;
				case 1:
					mask = 75;
					break;
				case 2:
					mask = 79;
					break;
				case 3:
					mask = 102;
					break;
				default:
					mask = 30;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Runs before any instance member is used, so fieldNames is filled before decode, encode
		/// or print index it.
		/// </summary>
		static RoleSyntax()
		{
			fieldNames = new string[3]
			{
				DecodeName("q$#\u0003Pb&*"),
				DecodeName("q$#\u0003_v?'\tlj?6"),
				DecodeName("#0")
			};
			Asn1Type.setKey(EncodingKeys2.KeyHolder);
		}

		protected RoleSyntax(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
	}
}
