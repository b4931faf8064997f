/*
 * Prints a PER-encoded message as an annotated bit dump, using the bit fields recorded by the
 * message buffer's trace handler. For each field it prints a heading with the caller's prefix and
 * the field name. It then prints rows of up to four octets, showing each bit as '0' or '1', bits
 * outside the field as '-', and padding up to the next field as 'x', followed by each completed
 * octet's hex and printable character. Octets are read one at a time from a forward-only input
 * stream, so fields are expected in ascending offset order.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

using InputStream = java.io.InputStream;
using PrintStream = java.io.PrintStream;

namespace com.garlabex.asn1j.runtime
{
    public class Asn1PerBitFieldPrinter : object
    {
        /// <summary>
        /// Each 78-character row holds four 9-character bit groups at columns 0 to 34, then two hex
        /// digits per octet starting at this column, then one ASCII cell per octet starting at
        /// column 52.
        /// </summary>
        private const int HexColumn = 40;

        private const int AsciiColumn = 52;

        protected internal int mBitMask;

        /// <summary>
        /// Index of the octet now held in mCurrOctet; the constructor reads octet 0 eagerly.
        /// </summary>
        protected internal int mByteIndex;

        protected internal int mCurrOctet;

        protected internal global::java.lang.StringBuffer mFormatBuffer;

        /// <summary>
        /// Row cursors: the bit within the current group, the hex column offset (two per octet),
        /// and the group number, which also indexes the ASCII cell.
        /// </summary>
        protected internal int mFmtBitCharIdx;

        protected internal int mFmtHexCharIdx;

        protected internal int mFmtAscCharIdx;

        protected internal InputStream mEncodedMessage;

        protected internal Asn1PerMessageBuffer mPerMessageBuffer;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void initFormatBuffer()
        {
            int num = 0;
            mFormatBuffer.setLength(78);
            while (num < 78)
            {
                mFormatBuffer.setCharAt(num, ' ');
                num++;
            }
            mFmtBitCharIdx = 0;
            mFmtHexCharIdx = 0;
            mFmtAscCharIdx = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[]
			{
				"java.io.IOException"
			})]
        private void printPerBits(PrintStream printStream, string str, Asn1PerBitField field, int i)
        {
            int num = field.getBitOffset();
            int bitCount = field.getBitCount();
            printStream.println(new global::java.lang.StringBuffer().append(str).append(".").append(field.getName()).toString());
            // Dashes out the row cells already used by earlier fields. For example, group 1, bit 5
            // gives position 14, so columns 0-7 and 9-13 become '-' and column 8 stays a
            // separator.
            int num2 = mFmtAscCharIdx * 9 + mFmtBitCharIdx;
            int i2 = 0;
            int num3 = 0;
            while (i2 < num2)
            {
                if (num3 == 8)
                {
                    mFormatBuffer.setCharAt(i2, ' ');
                    num3 = 0;
                }
                else
                {
                    mFormatBuffer.setCharAt(i2, '-');
                    num3++;
                }
                i2++;
            }
            i2 = 0;
            while (i2 < mFmtHexCharIdx)
            {
                mFormatBuffer.setCharAt(i2 + 40, '-');
                i2++;
            }
            i2 = 0;
            while (i2 < mFmtAscCharIdx)
            {
                mFormatBuffer.setCharAt(i2 + 52, '-');
                i2++;
            }
            // Locates the field's first bit, counting MSB first: offset 13 is in octet 1 with mask
            // 1 << (7 - 5) = 4. Earlier octets are read and skipped until mByteIndex reaches that
            // octet.
            int num4 = num / 8;
            int num10 = 1 << (7 - num % 8);
            while (mByteIndex < num4)
            {
                mCurrOctet = mEncodedMessage.read();
                mByteIndex++;
            }
            i2 = 0;
            while (i2 < bitCount)
            {
                int item = (mCurrOctet & num10) != 0 ? 1 : 0;
                this.printBit(printStream, item);
                // After the lowest bit, the next octet is read and the mask restarts at 0x80.
                if ((num10 >>= 1) == 0)
                {
                    mCurrOctet = mEncodedMessage.read();
                    mByteIndex++;
                    num10 = 128;
                }
                num++;
                i2++;
            }
            // Fills the gap up to the next field's offset with 'x'; for the last field i is 0, so
            // nothing is added.
            while (num < i)
            {
                printBit(printStream, -1);
                num++;
            }
            // If the row was just printed and reset, nothing is pending; otherwise the rest of the
            // row is dashed and the partial row is printed.
            if (mFmtBitCharIdx <= 0 && mFmtAscCharIdx <= 0)
            {
                return;
            }
            num3 = mFmtBitCharIdx;
            i2 = mFmtAscCharIdx;
            while (i2 < 4)
            {
                while (num3 < 8)
                {
                    mFormatBuffer.setCharAt(i2 * 9 + num3, '-');
                    num3++;
                }
                mFormatBuffer.setCharAt(i2 + 52, '-');
                num3 = 0;
                i2++;
            }
            i2 = mFmtHexCharIdx;
            while (i2 < 8)
            {
                mFormatBuffer.setCharAt(i2 + 40, '-');
                i2++;
            }
            printStream.println(mFormatBuffer.ToString());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void printBit(PrintStream printStream, int i)
        {
            // Writes the bit at position group * 9 + bit: a positive value prints '1', a negative
            // one 'x', and zero '0'.
            int num = mFmtAscCharIdx * 9 + mFmtBitCharIdx;
            if (i > 0)
            {
                mFormatBuffer.setCharAt(num, '1');
            }
            else if (i < 0)
            {
                mFormatBuffer.setCharAt(num, 'x');
            }
            else
            {
                mFormatBuffer.setCharAt(num, '0');
            }
            // The eighth bit of a group completes the octet, so its hex and ASCII cells are
            // filled, with bytes outside 32 to 126 shown as '.'.
            if (mFmtBitCharIdx >= 7)
            {
                mFormatBuffer.replace(mFmtHexCharIdx + 40, mFmtHexCharIdx + 40 + 2, Asn1Util.toHexString((byte)mCurrOctet));
                int item = ((mCurrOctet < 32 || mCurrOctet > 126) ? 46 : mCurrOctet);
                mFormatBuffer.setCharAt(mFmtAscCharIdx + 52, (char)item);
                // A fourth completed group fills the row, which is printed and cleared.
                if (mFmtAscCharIdx >= 3)
                {
                    printStream.println(mFormatBuffer.ToString());
                    this.initFormatBuffer();
                }
                else
                {
                    mFmtBitCharIdx = 0;
                    mFmtHexCharIdx += 2;
                    mFmtAscCharIdx++;
                }
            }
            else
            {
                mFmtBitCharIdx++;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[]
			{
				"java.io.IOException"
			})]
        public Asn1PerBitFieldPrinter(Asn1PerMessageBuffer apmb, InputStream encodedMessage)
        {
            this.mFormatBuffer = new global::java.lang.StringBuffer();
            this.mPerMessageBuffer = apmb;
            this.mEncodedMessage = encodedMessage;
            this.mCurrOctet = this.mEncodedMessage.read();
            this.mByteIndex = 0;
            this.initFormatBuffer();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[]
			{
				"java.io.IOException"
			})]
        public virtual void print(PrintStream ps, string str)
        {
            Asn1PerBitFieldList bitFieldList = this.mPerMessageBuffer.getTraceHandler().getBitFieldList();
            global::java.util.Iterator iterator = bitFieldList.iterator();
            // Each field is printed with the offset of the field after it as its padding limit, so
            // one lookahead element is kept.
            object obj = ((!iterator.hasNext()) ? null : iterator.next());
            while (obj != null)
            {
                object obj2 = ((!iterator.hasNext()) ? null : iterator.next());
                int i = ((obj2 != null) ? ((Asn1PerBitField)obj2).getBitOffset() : 0);
                this.printPerBits(ps, str, (Asn1PerBitField)obj, i);
                ps.println("");
                obj = obj2;
            }
        }
    }
}
