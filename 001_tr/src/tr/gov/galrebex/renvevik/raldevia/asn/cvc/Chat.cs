using com.garlabex.asn1j.runtime;
using java.io;
using System;
using System.Runtime.Serialization;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cvc
{
    /// <summary>
    /// Certificate holder authorisation template of a card-verifiable certificate: [APPLICATION 76]
    /// SEQUENCE { oid OBJECT IDENTIFIER, discretionaryData [APPLICATION 19] OCTET STRING }. As in
    /// EcPublicKey, the object identifier is kept as its raw content octets.
    /// </summary>
    [Serializable]
    public class Chat : Asn1Type
    {
        private const long serialVersionUID = 55L;

        internal static Asn1Tag DefaultTag;

        public Asn1OctetString oid;

        public Asn1OctetString discretionaryData;

        static Chat()
        {
            // Application class (64), constructed (32), tag number 76.
            DefaultTag = new Asn1Tag(64, 32, 76);
            Asn1Type.setKey(EncodedKeyData.KeyBlob);
        }

        public static Asn1Tag TAG
        {
            get
            {
                return Chat.DefaultTag;
            }
        }

        public Chat() : base()
        {
            this.ClearFields();
        }

        public Chat(Asn1OctetString oid_, Asn1OctetString discretionaryData_) : base()
        {
            this.oid = oid_;
            this.discretionaryData = discretionaryData_;
        }

        public Chat(byte[] oid_, byte[] discretionaryData_) : base()
        {
            this.oid = new Asn1OctetString(oid_);
            this.discretionaryData = new Asn1OctetString(discretionaryData_);
        }

        public virtual void ClearFields()
        {
            this.oid = null;
            this.discretionaryData = null;
        }

        public override void decode(Asn1BerDecodeBuffer buffer, bool explicitTag, int implicitLength)
        {
            int length = explicitTag ? Asn1Type.matchTag(buffer, DefaultTag) : implicitLength;
            this.ClearFields();
            Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
            IntHolder elemLength = new IntHolder();

            if (!context.matchElemTag(0, 0, 6, elemLength, true))
            {
                throw new Asn1MissingRequiredException(buffer, "oid");
            }
            this.oid = new Asn1OctetString();
            DecodeElement(buffer, this.oid, elemLength.value);

            if (!context.matchElemTag(64, 0, 19, elemLength, true))
            {
                throw new Asn1MissingRequiredException(buffer, "discretionaryData");
            }
            this.discretionaryData = new Asn1OctetString();
            DecodeElement(buffer, this.discretionaryData, elemLength.value);

            if (!context.expired())
            {
                Asn1Tag tag = buffer.peekTag();
                if (tag.equals(0, 0, 6) || tag.equals(64, 0, 19))
                {
                    throw new Asn1SeqOrderException();
                }
            }

            if (explicitTag && length == -9999)
            {
                Asn1Type.matchTag(buffer, Asn1Tag.azk);
            }
        }

        private static void DecodeElement(Asn1BerDecodeBuffer buffer, Asn1OctetString element, int elemLength)
        {
            int start = buffer.getByteCount();
            element.decode(buffer, false, elemLength);
            int consumed = buffer.getByteCount() - start;
            if (consumed != elemLength && elemLength != -9999)
            {
                throw new Asn1InvalidLengthException();
            }
        }

        public override int encode(Asn1BerEncodeBuffer buffer, bool explicitTag)
        {
            int totalLength = 0;
            int len;
            if (this.discretionaryData == null)
            {
                throw new Asn1MissingRequiredException("discretionaryData");
            }
            len = this.discretionaryData.encode(buffer, false);
            len += buffer.encodeTagAndLength(64, 0, 19, len);
            totalLength += len;

            if (this.oid == null)
            {
                throw new Asn1MissingRequiredException("oid");
            }
            len = this.oid.encode(buffer, false);
            len += buffer.encodeTagAndLength(0, 0, 6, len);
            totalLength += len;

            if (explicitTag)
            {
                totalLength += buffer.encodeTagAndLength(DefaultTag, totalLength);
            }
            return totalLength;
        }

        public override void print(PrintStream _out, string _varName, int _level)
        {
            this.indent(_out, _level);
            _out.println(_varName + " {");
            if (this.oid != null)
            {
                this.oid.print(_out, "oid", _level + 1);
            }
            if (this.discretionaryData != null)
            {
                this.discretionaryData.print(_out, "discretionaryData", _level + 1);
            }
            this.indent(_out, _level);
            _out.println("}");
        }

        [IKVM.Attributes.HideFromJava]
        protected Chat(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
