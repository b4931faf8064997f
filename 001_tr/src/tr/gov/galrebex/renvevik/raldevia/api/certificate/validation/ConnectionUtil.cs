/*
 * Fetches the content behind a URL, either fully read into a byte array or as an open input
 * stream. Connection, read and malformed-address errors are logged and turned into a null result
 * instead of being thrown. The static constructor runs before any method and sets up the logger
 * and a table of four message texts. The fetch methods append those texts to the address when they
 * log, and urldenStreamOku also uses one as an address prefix.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using java.io;
using java.lang;
using java.net;
using org.slf4j;

namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation
{
	public class ConnectionUtil : Object
	{
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static org.slf4j.Logger log;
		
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] texts;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitConnection()
		{
		}
		
		/// <summary>
		/// Passes a null timeout, so the connection keeps its default connect and read timeouts.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static byte[] urldenVeriOku(string aURLAddress)
		{
			return ConnectionUtil.urldenVeriOku(aURLAddress, null);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static byte[] urldenVeriOku(string aURLAddress, string timeOut)
		{
			// Collects the whole response; nothing is returned until the stream reaches its end.
			ByteArrayOutputStream byteArrayOutputStream = new ByteArrayOutputStream();
			java.net.URL url;
			try
			{
				url = new java.net.URL(aURLAddress);
			}
			catch (java.net.MalformedURLException ex)
			{
				// An address that does not parse is logged at error level and yields null before
				// any connection is opened.
				ConnectionUtil.log.error(new StringBuilder().append(aURLAddress).append(ConnectionUtil.texts[2]).toString(), ex);
				return null;
			}
			try
			{
				java.net.URLConnection connection = url.openConnection();
				if (timeOut != null)
				{
					ConnectionUtil.log.debug(new StringBuilder().append(ConnectionUtil.texts[0]).append(timeOut).toString());
					// The one timeOut string sets both the connect and the read timeout. A
					// non-numeric value makes Integer.parseInt throw NumberFormatException, which
					// is not an IOException and so is not caught below.
					connection.setConnectTimeout(Integer.parseInt(timeOut));
					connection.setReadTimeout(Integer.parseInt(timeOut));
				}
				java.io.InputStream stream = connection.getInputStream();
				try
				{
					// Reads in 4096-byte chunks and writes only num bytes each pass, since a read
					// may fill part of the buffer; -1 marks end of stream.
					byte[] array = new byte[4096];
					int num;
					while ((num = stream.read(array)) != -1)
					{
						byteArrayOutputStream.write(array, 0, num);
					}
				}
				finally
				{
					// Closing in finally releases the stream even when a read throws.
					stream.close();
				}
			}
			catch (IOException ex2)
			{
				// Any IO failure, at open or mid-read, is logged at warn level and returns null,
				// dropping bytes already buffered.
				ConnectionUtil.log.warn(new StringBuilder().append(aURLAddress).append(ConnectionUtil.texts[1]).toString(), ex2);
				return null;
			}
			return byteArrayOutputStream.toByteArray();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static java.io.InputStream urldenStreamOku(string aURLAdresi)
		{
			try
			{
				java.net.URL url;
				try
				{
					url = new java.net.URL(aURLAdresi);
				}
				catch (java.net.MalformedURLException)
				{
					// An address that does not parse is retried once with texts[3] prepended. A
					// second failure reaches the outer catch, whose log then shows the prefixed
					// address.
					aURLAdresi = new StringBuilder().append(ConnectionUtil.texts[3]).append(aURLAdresi).toString();
					url = new java.net.URL(aURLAdresi);
				}
				URLConnection urlconnection = url.openConnection();
				java.io.InputStream stream = urlconnection.getInputStream();
				// The caller receives the open stream and must close it.
				return stream;
			}
			catch (System.Exception ex)
			{
				// Only exceptions that map to java.lang.Exception are logged and turned into null;
				// any other is rethrown unchanged.
				java.lang.Exception ex2 = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
				if (ex2 == null)
				{
					throw;
				}
				ConnectionUtil.log.warn(new StringBuilder().append(aURLAdresi).append(ConnectionUtil.texts[1]).toString(), ex2);
				return null;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ConnectionUtil()
		{
		}
		
		static ConnectionUtil()
		{
			// Index order matters: 0 is the timeout debug text, 1 the read-failure warning, 2 the
			// malformed-address error and 3 the address prefix.
			string[] array = new string[4];
			array[0] = ConnectionUtil.Decode("F\u0006ts\u0005}\u001Am6LaOjsQ2\u001Bv6");
			array[1] = ConnectionUtil.Decode("2\u000E}d@a\u0006wr@|OosW{OxzĔ|\u000EtwAģ");
			array[2] = ConnectionUtil.Decode("2\u000E}d@a\u0006wr@|OLDi2\0{|@a\u00069oD`\u000Em\u007FIs\u0002xrL");
			array[3] = ConnectionUtil.Decode("t\u0006us\u001F");
			ConnectionUtil.texts = array;
			ConnectionUtil.log = LoggerFactory.getLogger(ClassLiteral<ConnectionUtil>.Value);
		}
		
		/// <summary>
		/// XORs each character with one of five key values chosen by its position modulo 5, then
		/// interns the result; applying it twice gives back the input.
		/// </summary>
		private static string Decode(string text)
		{
			char[] array = String.instancehelper_toCharArray(text);
			for (int i = 0; i < array.Length; i++)
			{
				int num;
				switch (i % 5)
				{
				case 0:
					num = 18;
					break;
				case 1:
					num = 111;
					break;
				case 2:
					num = 25;
					break;
				case 3:
					num = 22;
					break;
				default:
					num = 37;
					break;
				}
				array[i] = (char)(array[i] ^ num);
			}
			return String.instancehelper_intern(String.newhelper(array));
		}
	}
}
