/*
 * Holds the to-be-signed body of an OCSP request as four fields and converts it to and from ASN.1
 * BER. Decoding reads the optional explicitly tagged version [0] and requestor name [1], the
 * required request list and the optional extensions [2] in that order, and rejects any of these
 * tags that turns up again afterwards. Encoding writes the same fields back to front and omits a
 * version of 0. Printing uses the label strings that the static constructor builds into A with
 * Reveal.
 */
using System;
using java.io;
using com.garlabex.asn1j.runtime;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.asn.ocsp
{
    [Serializable]
    public class TBSRequest : Asn1Type
    {
        private const long serialVersionUID = 55L;

        /// <summary>
        /// Field order matches the element order that decode reads. Only requestList must be
        /// present to encode.
        /// </summary>
        public Version version;
        public GeneralName requestorName;
        public _SeqOfRequest requestList;
        public Extensions requestExtensions;

        private static string[] A;

        /// <summary>
        /// Runs once, before the first instance is made or any static member is used, so A is
        /// filled before print or any exception message reads it.
        /// </summary>
        static TBSRequest()
        {
            A = new string[5];
            A[0] = Reveal("\u00071*,t\u001E:");
            A[1] = Reveal("");
            A[2] = Reveal("Q/");
            A[3] = Reveal("");
            A[4] = Reveal("\u00031)*x\u0002 7-S\u00109=");
            Asn1Type.setKey(OcspKeyData.KeyBytes);
        }

        /// <summary>
        /// XORs each character with a mask chosen by its position mod 5 (113, 84, 88, 95, 29) and
        /// interns the result. For example, index 7 gives 7 % 5 = 2 and mask 88. Since XOR undoes
        /// itself, applying Reveal twice gives back the input.
        /// </summary>
        private static string Reveal(string hidden)
        {
            char[] chars = hidden.ToCharArray();
            for (int index = 0; index < chars.Length; index++)
            {
                int mask;
                switch (index % 5)
                {
                    case 0:
                        mask = 113;
                        break;
                    case 1:
                        mask = 84;
                        break;
                    case 2:
                        mask = 88;
                        break;
                    case 3:
                        mask = 95;
                        break;
                    default:
                        mask = 29;
                        break;
                }
                chars[index] = (char)(chars[index] ^ mask);
            }
            return string.Intern(new string(chars));
        }

        /// <summary>
        /// Stores the arguments as given without checks. A null requestList is only caught later,
        /// when encode runs.
        /// </summary>
        public TBSRequest(Version version_, GeneralName requestorName_, _SeqOfRequest requestList_, Extensions requestExtensions_)
        {
            this.version = version_;
            this.requestorName = requestorName_;
            this.requestList = requestList_;
            this.requestExtensions = requestExtensions_;
        }

        /// <summary>
        /// Starts from the state init sets: version 0 and all other fields null.
        /// </summary>
        public TBSRequest()
        {
            this.init();
        }

        /// <summary>
        /// Resets every field. decode calls this first so a reused instance keeps no optional field
        /// from an earlier value.
        /// </summary>
        public virtual void init()
        {
            this.version = new Version(0L);
            this.requestorName = null;
            this.requestList = null;
            this.requestExtensions = null;
        }

        /// <summary>
        /// Leaves requestorName and requestExtensions at their default of null.
        /// </summary>
        public TBSRequest(_SeqOfRequest requestList_)
        {
            this.version = new Version(0L);
            this.requestList = requestList_;
        }

        /// <summary>
        /// Wraps the plain number in a new Version; otherwise the same as the constructor that
        /// takes a Version.
        /// </summary>
        public TBSRequest(long version_, GeneralName requestorName_, _SeqOfRequest requestList_, Extensions requestExtensions_)
        {
            this.version = new Version(version_);
            this.requestorName = requestorName_;
            this.requestList = requestList_;
            this.requestExtensions = requestExtensions_;
        }

        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            // Passing the flag through an int and back leaves it unchanged.
            bool explicitBool = (@explicit ? 1 : 0) != 0;

            int implicit0;
            // With explicit tagging, the outer SEQUENCE tag is read here to get the content
            // length. Otherwise the caller has already read it and passes the length in.
            if (explicitBool)
            {
                implicit0 = Asn1Type.matchTag(buffer, Asn1Tag.SEQ);
            }
            else
            {
                implicit0 = implicitLength;
            }
            this.init();
            // The context bounds matching to the content length, so later tag checks cannot run
            // past this SEQUENCE.
            Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, implicit0);
            IntHolder implicitLengthHolder = new IntHolder();

            // Context-specific constructed tag [0]. The final true means the element is optional,
            // so a miss leaves version at 0.
            if (context.matchElemTag((short)0x80, (short)0x20, 0, implicitLengthHolder, true))
            {
                int startPos = buffer.getByteCount();
                this.version = new Version();
                this.version.decode(buffer, true, implicitLengthHolder.value);
                // Bytes the inner value actually took up. They must equal the length in the [0]
                // header, unless that length is indefinite.
                int codeLen = buffer.getByteCount() - startPos;

                try
                {
                    if (codeLen != implicitLengthHolder.value
                        && implicitLengthHolder.value != Asn1Type.INDEFINITE_LENGTH)
                    {
                        throw new Asn1InvalidLengthException();
                    }
                }
                catch (Asn1Exception ex)
                {
                    throw ex;
                }
            }

            // Same pattern as version, but with tag [1] for the optional requestor name.
            if (context.matchElemTag((short)0x80, (short)0x20, 1, implicitLengthHolder, true))
            {
                int startPos = buffer.getByteCount();
                this.requestorName = new GeneralName();
                this.requestorName.decode(buffer, true, implicitLengthHolder.value);
                int codeLen = buffer.getByteCount() - startPos;

                try
                {
                    if (codeLen != implicitLengthHolder.value
                        && implicitLengthHolder.value != Asn1Type.INDEFINITE_LENGTH)
                    {
                        throw new Asn1InvalidLengthException();
                    }
                }
                catch (Asn1Exception ex)
                {
                    throw ex;
                }
            }

            try
            {
                // Universal constructed tag 16 (SEQUENCE), not optional. If it is absent, decoding
                // fails with a missing-required error.
                if (context.matchElemTag((short)0, (short)0x20, 16, implicitLengthHolder, false))
                {
                    this.requestList = new _SeqOfRequest();
                    this.requestList.decode(buffer, true, implicitLengthHolder.value);
                }
                else
                {
                    throw new Asn1MissingRequiredException(buffer, A[3]);
                }
            }
            catch (Asn1Exception ex)
            {
                throw ex;
            }

            // Optional extensions under tag [2], with the same length check as the other wrapped
            // fields.
            if (context.matchElemTag((short)0x80, (short)0x20, 2, implicitLengthHolder, true))
            {
                int startPos = buffer.getByteCount();
                this.requestExtensions = new Extensions();
                this.requestExtensions.decode(buffer, true, implicitLengthHolder.value);
                int codeLen = buffer.getByteCount() - startPos;

                try
                {
                    if (codeLen != implicitLengthHolder.value
                        && implicitLengthHolder.value != Asn1Type.INDEFINITE_LENGTH)
                    {
                        throw new Asn1InvalidLengthException();
                    }
                }
                catch (Asn1Exception ex)
                {
                    throw ex;
                }
            }

            // If content is left and its next tag belongs to one of the four fields, that field is
            // out of order or repeated, so decoding fails.
            if (!context.expired())
            {
                Asn1Tag tag = buffer.peekTag();
                try
                {
                    if (tag.equals((short)0x80, (short)0x20, 0)
                        || tag.equals((short)0x80, (short)0x20, 1)
                        || tag.equals((short)0, (short)0x20, 16)
                        || tag.equals((short)0x80, (short)0x20, 2))
                    {
                        throw new Asn1SeqOrderException();
                    }
                }
                catch (Asn1Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Returns the total number of bytes written. The output is built back to front: each value
        /// is encoded before its own tag and length, and the last field is written first.
        /// </summary>
        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            bool explicitBool = (@explicit ? 1 : 0) != 0;
            int dataLength = 0;

            if (this.requestExtensions != null)
            {
                int dataLengthCopy = this.requestExtensions.encode(buffer, true);
                // Adds the [2] header around the extensions. For example, with 10 content bytes
                // and a short-form length, the header is 2 bytes, so 12 in total.
                dataLengthCopy += buffer.encodeTagAndLength((short)0x80, (short)0x20, 2, dataLengthCopy);
                dataLength += dataLengthCopy;
            }

            // The request list carries its own SEQUENCE tag, so no extra wrapper is added. A null
            // list stops encoding with a missing-required error.
            if (this.requestList != null)
            {
                int dataLengthCopy = this.requestList.encode(buffer, true);
                dataLength += dataLengthCopy;
            }
            else
            {
                try
                {
                    throw new Asn1MissingRequiredException(A[3]);
                }
                catch (Asn1Exception ex)
                {
                    throw ex;
                }
            }

            if (this.requestorName != null)
            {
                int dataLengthCopy = this.requestorName.encode(buffer, true);
                dataLengthCopy += buffer.encodeTagAndLength((short)0x80, (short)0x20, 1, dataLengthCopy);
                dataLength += dataLengthCopy;
            }

            try
            {
                // A version of 0 is left out entirely, which is the same value decode assumes when
                // [0] is absent. Only a non-zero version gets its [0] wrapper.
                if (this.version != null && !this.version.equals(0L))
                {
                    int dataLengthCopy = this.version.encode(buffer, true);
                    dataLengthCopy += buffer.encodeTagAndLength((short)0x80, (short)0x20, 0, dataLengthCopy);
                    dataLength += dataLengthCopy;
                }
            }
            catch (Asn1Exception ex)
            {
                throw ex;
            }

            // Worked example: a 40-byte list plus the 12-byte extensions gives 52 bytes. With
            // explicit set, the SEQUENCE header adds 2 more, so 54 is returned.
            if (explicitBool)
            {
                dataLength += buffer.encodeTagAndLength(Asn1Tag.SEQ, dataLength);
            }

            return dataLength;
        }

        /// <summary>
        /// Prints the variable name with the A[2] suffix. Each non-null field follows one level
        /// deeper, under its label from A.
        /// </summary>
        public override void print(PrintStream _out, string _varName, int _level)
        {
            try
            {
                this.indent(_out, _level);
                _out.println(_varName + A[2]);
                if (this.version != null)
                {
                    this.version.print(_out, A[0], _level + 1);
                }
            }
            catch (Asn1InvalidLengthException ex)
            {
                throw ex;
            }

            try
            {
                if (this.requestorName != null)
                {
                    this.requestorName.print(_out, A[4], _level + 1);
                }
            }
            catch (Asn1InvalidLengthException ex)
            {
                throw ex;
            }

            try
            {
                if (this.requestList != null)
                {
                    this.requestList.print(_out, A[3], _level + 1);
                }
            }
            catch (Asn1InvalidLengthException ex)
            {
                throw ex;
            }

            try
            {
                if (this.requestExtensions != null)
                {
                    this.requestExtensions.print(_out, A[1], _level + 1);
                }
            }
            catch (Asn1InvalidLengthException ex)
            {
                throw ex;
            }

            // Closes the block at the same indent as the opening line.
            this.indent(_out, _level);
            _out.println("}");
        }
    }
}
