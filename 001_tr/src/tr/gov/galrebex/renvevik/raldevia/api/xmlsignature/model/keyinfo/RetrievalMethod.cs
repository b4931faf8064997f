/*
 * Models a KeyInfo child that points at key material by reference. The constructor reads two
 * attributes and an optional transforms child from the DOM element. Later, resolve fetches the
 * target through Resolver, applies any transforms, and returns either this object holding raw
 * bytes or another KeyInfo element. The static constructor decodes every name and message once.
 */
using org.w3c.dom;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.resolver;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util;
using Document = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document.Document;
using KeyInfoElement = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.KeyInfoElement;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo
{
	public class RetrievalMethod : BaseElement, KeyInfoElement
	{

        internal static string RawX509Type;
        private static string[] texts;
        private string uri;
        private string type;
        private Transforms transforms;
        /// <summary>
        /// Stays null until resolve runs with the raw X.509 type; getRawX509 returns it unchanged.
        /// </summary>
        private byte[] rawX509;

		public static string TYPE_RAWX509
		{
			get
			{
				return RawX509Type;
			}

		}

        public RetrievalMethod(Element aElement, Context aContext)
            : base(aElement, aContext)
        {
            uri = getAttribute(aElement, texts[0]);
            type = getAttribute(aElement, texts[1]);
            // Only the first element reached from the first child is checked, so transforms stays
            // null unless that element has the expected local name.
            Element first = XmlUtil.getNextElement(aElement.getFirstChild());
            if (first != null && java.lang.String.instancehelper_equals(texts[2], first.getLocalName()))
            {
                transforms = new Transforms(first, mContext);
            }
        }

		public virtual byte[] getRawX509()
		{
			return rawX509;
		}

		/// <summary>
		/// Any exception from resolving or transforming is wrapped with the uri as message
		/// argument, and a null document fails with the same message.
		/// </summary>
		public virtual KeyInfoElement resolve()
		{
			Document document;
			try
			{
				document = Resolver.resolve(uri, mContext);
				if (transforms != null)
					document = transforms.apply(document);
			}
			catch (java.lang.Exception exception)
			{
				string message = texts[4];
				object[] args = new object[]
				{
					uri
				};
				throw new XMLSignatureException(exception, message, args);
			}
			if (document == null)
			{
				string message = texts[4];
				object[] args = new object[]
				{
					uri
				};
				throw new XMLSignatureException(message, args);
			}
			// For the raw X.509 type the bytes are kept on this object, which is then returned as
			// the resolved element.
			if (java.lang.String.instancehelper_equals(RawX509Type, type))
			{
				rawX509 = document.getBytes();
				return this;
			}
			// A node set is passed on by casting its first node to Element and resolving that
			// through KeyInfo.
			if (document.getType() == DataType.NodeSetType)
			{
				Element element = (Element)document.getNodeList().item(0);
				return KeyInfo.resolve(element, mContext);
			}
			// Any other document type is rejected, with the document itself as message argument.
			string message2 = texts[5];
			object[] args2 = new object[]
			{
				document
			};
			throw new XMLSignatureException(message2, args2);
		}

        public virtual string getURI()
        {
            return uri;
        }

        public virtual string getType()
        {
            return type;
        }

        public virtual Transforms getTransforms()
        {
            return transforms;
        }

        public override string getLocalName()
        {
            return texts[3];
        }

        /// <summary>
        /// Runs before the first use of the class, so texts is filled before any constructor
        /// indexes it.
        /// </summary>
        static RetrievalMethod()
        {
            RawX509Type = Decode("C82ci\u0004c1d$\u0005;u=<Y+i!c\u001B|i#j\u00044+\u007F7X%!0!J;\u001E&c\u0012\u000F#a'B*/p2_)");
            texts = new string[]
            {
                Decode("~\u001E\u000F"),
                Decode("\u007F56v"),
                Decode("\u007F>'} M#4~ "),
                Decode("y)2a:N:'\u007F\u001EN8.|7"),
                Decode("H#4v}H-(g\u0001N?)\u007F%N\u001E#g!B)0r?f)2{<O"),
                Decode("H#4v}B\"0r?B(\u0014v'Y%#e2G\u0001#g;D(")
            };
        }

        /// <summary>
        /// XORs each character with a mask chosen by index mod 5 and interns the result; for
        /// example, index 7 gives 7 % 5 = 2 and mask 70. Applying it twice returns the input.
        /// </summary>
        private static string Decode(string text)
        {
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                int mask;
                switch (i % 5)
                {
                    case 0:
                        mask = 43;
                        break;
                    case 1:
                        mask = 76;
                        break;
                    case 2:
                        mask = 70;
                        break;
                    case 3:
                        mask = 19;
                        break;
                    default:
                        mask = 83;
                        break;
                }
                chars[i] = (char)(chars[i] ^ mask);
            }
            return string.Intern(new string(chars));
        }

    }
}
