/*
 * Command-line tool that finds a license text file, parses it into per-product records and writes
 * the chosen product's key as Java source in _Rtkey.java. main resolves the path from the first
 * argument, the OSLICDIR property, or a search of ".", "../bin" and the PATH entries. A "Product:
 * " line starts a new record, a "Key:" line gathers the hex lines that follow, and other lines
 * with a colon become header lines. writeRtkeyFile then emits the header lines as a comment and
 * the hex pairs as a byte array. Each failure prints a message and exits with status 1.
 */
using java.io;
using java.lang;

namespace com.garlabex.asn1j.runtime
{
	public class Asn1GenRtkey : java.lang.Object
	{
		private string productName;

		/// <summary>
		/// Concatenated hex digits read after a "Key:" line; stays null for a product block with no
		/// Key line.
		/// </summary>
		private string keyHex;

		/// <summary>
		/// Lines copied into the generated comment block, starting with the Product line itself.
		/// </summary>
		private java.util.ArrayList headerLines;

		private Asn1GenRtkey(string productName)
		{
			this.productName = productName;
			this.headerLines = new java.util.ArrayList();
		}

		private static void printUsage()
		{
			// Built only to get the class name for the usage text.
			Asn1GenRtkey usage = new Asn1GenRtkey("usage");
			java.io.PrintStream printStream = java.lang.System.@out;
			StringBuffer stringBuffer = new StringBuffer().append("Usage: ");
			string name = ((java.lang.Object)usage).getClass().getName();
			string message = stringBuffer.append(name).append(" [path_to_osyslic_file [product]]").toString();
			printStream.println(message);
		}

		private void writeRtkeyFile()
		{
			// Relative path, so the file is written to the current working directory, replacing
			// any existing file.
			FileWriter fileWriter = new FileWriter("_Rtkey.java");
			string lineSeparator = java.lang.System.getProperty("line.separator");
			string header = new StringBuffer().append(lineSeparator).append("package com.garlabex.asn1j.runtime;").append(lineSeparator).append(lineSeparator).toString();
			((Writer)fileWriter).write(header);
			((Writer)fileWriter).write(new StringBuffer().append("public class _Rtkey {").append(lineSeparator).append(lineSeparator).toString());
			((Writer)fileWriter).write(new StringBuffer().append("\t/*").append(lineSeparator).toString());
			java.util.Iterator iterator = this.headerLines.iterator();
			while (iterator.hasNext())
			{
				string headerLine = (string)iterator.next();
				((Writer)fileWriter).write(new StringBuffer().append("\t * ").append(headerLine).append(lineSeparator).toString());
			}
			((Writer)fileWriter).write(new StringBuffer().append("\t */").append(lineSeparator).append(lineSeparator).toString());
			((Writer)fileWriter).write(new StringBuffer().append("\tpublic static final byte _rtkey[] = {").append(lineSeparator).toString());
			int index = 0;
			// One pass per two hex digits, rounded up; for example, keyHex "0A1B2C" gives (6+1)>>1
			// = 3 passes, writing (byte)0x0A, (byte)0x1B and (byte)0x2C.
			while (index < (java.lang.String.instancehelper_length(this.keyHex) + 1 >> 1))
			{
				// Four bytes per row: the indent goes before entries 0, 4, 8 and so on, and a line
				// break after entries 3, 7, 11 and so on.
				if (index % 4 == 0)
				{
					((Writer)fileWriter).write("\t\t");
				}
				string byteText = new StringBuffer().append("(byte)0x").append(java.lang.String.instancehelper_substring(this.keyHex, 2 * index, 2 * index + 2)).append(", ").toString();
				((Writer)fileWriter).write(byteText);
				if (index % 4 == 3)
				{
					((Writer)fileWriter).write(lineSeparator);
				}
				index++;
			}
			// Ends a partial last row; with 6 bytes the index is 6 and 6 % 4 = 2, so one break is
			// added, while 8 bytes already ended with one.
			if (index % 4 != 0)
			{
				((Writer)fileWriter).write(lineSeparator);
			}
			((Writer)fileWriter).write(new StringBuffer().append("\t};").append(lineSeparator).append("}").append(lineSeparator).append(lineSeparator).toString());
			((OutputStreamWriter)fileWriter).close();
		}

		public static void main(string[] strarr)
		{
			string licensePath = null;
			// More than two arguments is a usage error, and zero arguments starts the search in
			// the else branch.
			if (strarr.Length > 2)
			{
				Asn1GenRtkey.printUsage();
				java.lang.System.exit(1);
			}
			if (strarr.Length > 0)
			{
				licensePath = strarr[0];
				java.io.File file = new java.io.File(licensePath);
				// A directory argument is taken as the folder holding osyslic.txt, and a separator
				// is added only when it is missing.
				if (file.isDirectory())
				{
					if (!java.lang.String.instancehelper_endsWith(licensePath, java.io.File.separator))
					{
						licensePath = new StringBuffer().append(licensePath).append(java.io.File.separator).toString();
					}
					licensePath = new StringBuffer().append(licensePath).append("osyslic.txt").toString();
				}
				file = new java.io.File(licensePath);
				if (!file.isFile())
				{
					java.lang.System.err.println(new StringBuffer().append(licensePath).append(" is not available.").toString());
					java.lang.System.exit(1);
				}
			}
			else
			{
				java.io.File file = null;
				// Read as a Java system property, not an environment variable; an empty value
				// falls through to the directory search.
				string licenseDir = java.lang.System.getProperty("OSLICDIR");
				if (licenseDir != null && java.lang.String.instancehelper_length(licenseDir) > 0)
				{
					file = new java.io.File(new StringBuffer().append(licenseDir).append(java.io.File.separator).append("osyslic.txt").toString());
					if (!file.isFile())
					{
						java.lang.System.err.println("OSLICDIR defined but does not contain a license file.");
						java.lang.System.exit(1);
					}
					licensePath = file.toString();
				}
				else
				{
					// Search order is the current directory, then ../bin, then each PATH entry in
					// order, and the first directory with an osyslic.txt file wins.
					java.util.ArrayList searchDirs = new java.util.ArrayList();
					searchDirs.add(".");
					searchDirs.add(new StringBuffer().append("..").append(java.io.File.separator).append("bin").toString());
					string path = java.lang.System.getProperty("PATH");
					if (path != null && java.lang.String.instancehelper_length(path) > 0)
					{
						int start = 0;
						// The trailing separator lets the loop emit the last entry too; for
						// example, "a:b" becomes "a:b:" and yields "a" and "b".
						path = new StringBuffer().append(path).append(java.io.File.pathSeparator).toString();
						int position = 0;
						while (position < java.lang.String.instancehelper_length(path))
						{
							if (java.lang.String.instancehelper_charAt(path, position) == java.lang.String.instancehelper_charAt(java.io.File.pathSeparator, 0))
							{
								searchDirs.add(java.lang.String.instancehelper_substring(path, start, position));
								start = position + 1;
							}
							position++;
						}
					}
					java.util.Iterator iterator = searchDirs.iterator();
					while (iterator.hasNext())
					{
						string dir = (string)iterator.next();
						file = new java.io.File(new StringBuffer().append(dir).append(java.io.File.separator).append("osyslic.txt").toString());
						if (file.isFile())
						{
							licensePath = file.toString();
							break;
						}
					}
					if (licensePath == null)
					{
						Asn1GenRtkey.printUsage();
						java.lang.System.exit(1);
					}
				}
			}
			// The optional second argument names the product, and a file with a single product
			// needs none.
			string selectedProduct = null;
			if (strarr.Length == 2)
			{
				selectedProduct = strarr[1];
			}
			java.io.BufferedReader bufferedReader = null;
			try
			{
				bufferedReader = new java.io.BufferedReader(new java.io.FileReader(licensePath));
			}
			catch (FileNotFoundException)
			{
				java.lang.System.err.println("Unable to read license file.");
				java.lang.System.exit(1);
			}
			java.util.HashMap products = new java.util.HashMap();
			Asn1GenRtkey current = null;
			try
			{
				while (bufferedReader.ready())
				{
					string line = bufferedReader.readLine();
					// Comment lines are dropped wherever they appear, including between header
					// lines.
					if (java.lang.String.instancehelper_startsWith(line, "#"))
					{
						continue;
					}
					if (java.lang.String.instancehelper_startsWith(line, "Product: "))
					{
						// The name is everything after the 9-char "Product: " prefix; a later
						// block with the same name replaces the earlier one in the map.
						string name = java.lang.String.instancehelper_substring(line, 9);
						if (current != null)
						{
							products.put(current.productName, current);
						}
						current = new Asn1GenRtkey(name);
						current.headerLines.add(line);
						continue;
					}
					// Matches only the exact text "Key:"; with trailing spaces the line has a
					// colon at index 3 and becomes a header line instead.
					if (java.lang.String.instancehelper_compareTo(line, "Key:") == 0)
					{
						if (current == null)
						{
							java.lang.System.err.println("Malformed license file.");
							java.lang.System.exit(1);
						}
						current.keyHex = "";
						// Key lines are joined verbatim until an empty line or end of input, so
						// any spaces inside them become part of keyHex.
						while (bufferedReader.ready())
						{
							string keyLine = bufferedReader.readLine();
							if (java.lang.String.instancehelper_length(keyLine) == 0)
							{
								break;
							}
							current.keyHex = new StringBuffer().append(current.keyHex).append(keyLine).toString();
						}
						continue;
					}
					// Keeps only lines with a colon after the first character; 58 is the char code
					// of ':'.
					if (java.lang.String.instancehelper_indexOf(line, 58) > 0)
					{
						current.headerLines.add(line);
					}
				}
				// Stores the final product, since no later Product line flushes it.
				if (current != null)
				{
					products.put(current.productName, current);
				}
			}
			catch (java.io.IOException)
			{
				java.lang.System.err.println("Unable to read license file.");
				java.lang.System.exit(1);
			}
			if (products.isEmpty())
			{
				java.lang.System.err.println("No license data found in this file.");
				java.lang.System.exit(1);
			}
			// HashMap key order is unspecified, so the possible names may be listed in any order.
			if (products.size() > 1 && selectedProduct == null)
			{
				java.lang.System.err.println("Please specify a product name at the command line.");
				java.lang.System.err.print("Possible values are: ");
				java.util.Iterator names = products.keySet().iterator();
				while (names.hasNext())
				{
					string name = (string)names.next();
					java.lang.System.err.print(new StringBuffer().append(name).append(" ").toString());
				}
				java.lang.System.err.println();
				java.lang.System.exit(1);
			}
			if (selectedProduct != null && !products.containsKey(selectedProduct))
			{
				java.lang.System.err.println(new StringBuffer().append("No license data found for '").append(selectedProduct).append("'.").toString());
				java.lang.System.exit(1);
			}
			if (selectedProduct == null)
			{
				// Reached only when the map holds exactly one product, so the first key is that
				// product.
				selectedProduct = (string)products.keySet().iterator().next();
			}
			Asn1GenRtkey product = (Asn1GenRtkey)products.get(selectedProduct);
			try
			{
				product.writeRtkeyFile();
			}
			catch (java.io.IOException)
			{
				java.lang.System.err.println("Unable to write license java file.");
				java.lang.System.exit(1);
			}
			java.lang.System.exit(0);
		}
	}
}
