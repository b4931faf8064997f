/*
 * Extends the general timestamp settings with an optional canonicalization method for XML
 * signatures. The element constructor reads a child element's text through the base getChildText,
 * using names from a static table, and resolves it with C14nMethod.resolve. The other constructors
 * pass host, user, password and digest algorithm to the base and leave the method null. The digest
 * method is derived from the base digest algorithm.
 */
using System;
using org.w3c.dom;

#pragma warning disable 1591

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.config
{
	[Obsolete]
	public class TimestampConfig : tr.gov.galrebex.renvevik.raldevia.api.signature.config.TimestampConfig
	{
		public TimestampConfig(Element aElement) : base(aElement)
		{
			this.c14nMethod = null;
			string childText = base.getChildText(TimestampConfig.ElementNames[1], TimestampConfig.ElementNames[0]);
			// With no such child text, c14nMethod stays null.
			if (childText == null)
			{
				return;
			}
			this.c14nMethod = C14nMethod.resolve(childText);
		}

		/// <summary>
		/// Only the four base settings are passed on, so the canonicalization method starts unset.
		/// </summary>
		public TimestampConfig(tr.gov.galrebex.renvevik.raldevia.api.signature.config.TimestampConfig tc) : base(tc.getHost(), tc.getUserId(), tc.getPassword(), tc.getDigestAlg())
		{
			this.c14nMethod = null;
		}

		public TimestampConfig(string aHost, string aUserId, string aPassword, tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg aDigestAlg) : base(aHost, aUserId, aPassword, aDigestAlg)
		{
			this.c14nMethod = null;
		}

		public virtual DigestMethod getDigestMethod()
		{
			return DigestMethod.resolveFromName(base.getDigestAlg());
		}

		public virtual C14nMethod getC14nMethod()
		{
			return this.c14nMethod;
		}

		public virtual void setC14nMethod(C14nMethod aC14nMethod)
		{
			this.c14nMethod = aC14nMethod;
		}

		/// <summary>
		/// Runs before any instance, so ElementNames is filled before the element constructor reads
		/// it.
		/// </summary>
		static TimestampConfig()
		{
			string[] names = new string[2];
			names[0] = TimestampConfig.DecodeName("\u001CdQ1");
			names[1] = TimestampConfig.DecodeName("");
			TimestampConfig.ElementNames = names;
		}

		private static string DecodeName(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				// Each char is XORed with a mask chosen by its position modulo 5, so positions 0
				// and 5 share the mask 127.
				switch (i % 5)
				{
				case 0:
					mask = 127;
					break;
				case 1:
					mask = 85;
					break;
				case 2:
					mask = 101;
					break;
				case 3:
					mask = 95;
					break;
				default:
					mask = 122;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			// Interning makes equal results share one string instance.
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Null means no canonicalization method has been set.
		/// </summary>
		private C14nMethod c14nMethod;

		private static string[] ElementNames;
	}
}
