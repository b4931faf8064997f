/*
 * Prints a BER message as it is parsed, one event at a time. startElement prints the
 * tag-and-length header bytes, padded to twelve columns, then C or P for constructed or primitive,
 * the tag and the length, and pushes the length. contents prints the value bytes twelve per line,
 * beside a character column. endElement pops the length and, for -9999, prints a two-byte EOC
 * line. byteOffset adds up the bytes shown, so the parser must call the handler in document order,
 * with startElement and endElement in nested pairs.
 */
using System;
using com.garlabex.asn1j.runtime;
using java.lang;
using java.io;
using java.util;
namespace com.garlabex.asn1j.runtime
{
	
	public class Asn1BerMessageDumpHandler:System.Object, Asn1TaggedEventHandler
	{
		internal const int BytesPerLine = 12;
		
		internal int byteOffset;
		internal PrintStream output;
		/// <summary>
		/// Holds the length of each open element, so endElement can tell which ones need an EOC
		/// line.
		/// </summary>
		internal LinkedList tagStack;
		
		public Asn1BerMessageDumpHandler(PrintStream ps):base()
		{
			tagStack = new LinkedList();
			output = ps;
			byteOffset = 0;
		}

		/// <summary>
		/// Pads the offset to four digits, e.g. 37 prints "0037 : "; offsets over 9999 print
		/// unpadded.
		/// </summary>
		private void  printLabel()
		{
			System.String numBuf = java.lang.Integer.toString(byteOffset);
			int fill = 4 - numBuf.Length;
			for (int i = 0; i < fill; i++)
				output.print('0');
			output.print(numBuf);
			output.print(" : ");
		}
		
		public virtual void  startElement(Asn1Tag tag, int len, byte[] contents)
		{
			printLabel();
			int i;
			for (i = 0; i < contents.Length; i++)
			{
				output.print(Asn1Util.toHexString((byte) contents[i]));
				output.print(' ');
			}
			
			// Pads header lines to the same column as full twelve-byte content lines.
			for (; i < Asn1BerMessageDumpHandler.BytesPerLine; i++)
			{
				output.print("   ");
			}
			output.print(": ");
			output.print(tag.isConstructed()? "C ":"P ");
			output.print(tag.ToString() + " ");
			output.println(System.Convert.ToString(len));
			
			byteOffset += contents.Length;
			tagStack.addLast(new java.lang.Integer(len));
		}
		
		public virtual void  contents(byte[] contents)
		{
			if (contents.Length == 0)
				return ;
			printLabel();
			StringBuffer line1 = new StringBuffer(100);
			StringBuffer line2 = new StringBuffer(100);
			bool firstLine = true;
			for (int i = 0; i < contents.Length; i++)
			{
				line1.append(Asn1Util.toHexString((byte) contents[i]));
				line1.append(' ');
				
				int bite = (int) contents[i];
				// Printable values show as the character; anything else shows as a dot.
				if (bite >= 32 && bite <= 127)
				{
					line2.append((char) bite);
				}
				else
				{
					line2.append('.');
				}
				
				if (((i + 1) % Asn1BerMessageDumpHandler.BytesPerLine) == 0)
				{
					// Continuation lines get blank space in place of the offset label so their
					// columns line up.
					if (firstLine == false)
					{
						output.print("     : ");
					}
					firstLine = false;
					output.println(line1 + ": " + line2);
					line1.setLength(0);
					line2.setLength(0);
				}
			}
			if (line1.length() > 0)
			{
				// 36 is twelve bytes at three characters each, so a short last line keeps the
				// character column aligned.
				for (int i = line1.length(); i < 36; i++)
				{
					line1.append(' ');
				}
				if (firstLine == false)
				{
					output.print("     : ");
				}
				output.println(line1 + ": " + line2);
			}
			byteOffset += contents.Length;
		}
		
		public virtual void  endElement(Asn1Tag tag)
		{
			java.lang.Integer val = (java.lang.Integer) tagStack.removeLast();
			if (val.intValue() == -9999)
			{
				printLabel();
				StringBuffer line1 = new StringBuffer(100);
				line1.append("00 00 ");
				for (int i = 0; i < 10; i++)
				{
					line1.append("   ");
				}
				output.print(line1);
				output.print(": ");
				output.println("EOC");
				byteOffset += 2;
			}
		}
		
	}
}
