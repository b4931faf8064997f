/*
 * Requests time stamps from an HTTP time-stamp server and asks the same server for remaining
 * credit. timestamp checks the settings, builds and encodes a request from the given digest, opens
 * a connection and writes the request in sendRequest, and reads the reply in readResponse.
 * verifyResponse then checks the status and that the token echoes the request's digest, hash
 * algorithm and nonce. These steps must run in that order because they pass the open connection
 * through the currentConnection field, not as arguments. Header names, values and log messages
 * come from static strings filled once in the static constructor.
 */
using System;
using System.Text;

using System.IO;
using IKVM.Attributes;
using IKVM.Runtime;
using tr.gov.galrebex.renvevik.raldevia.api.asn.pkixtsp;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.util;
using tr.gov.galrebex.renvevik.raldevia.asn.pkixtsp;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;
using ikvm.@internal;
using ikvm.lang;
namespace tr.gov.galrebex.renvevik.raldevia.api.infra.tsclient
{
	public class TSClient : java.lang.Object
	{
		private static readonly string ContentTypeKey;

		private static readonly string ContentTypeValue;

		private static readonly string ReplyContentType;

		private static readonly string CustomerIdKey;

		private static readonly string TimeKey;

		private static readonly string SecondHeaderKey;

		private static readonly string SecondHeaderValue;

		private static readonly string IdentityKey;

		private static readonly org.slf4j.Logger Log;

		/// <summary>
		/// Static, so one value is shared by every TSClient. timestamp(byte[]) reads it, and while
		/// it is still null that call fails in checkSettings.
		/// </summary>
		private static TSSettings defaultSettings;

		private java.net.HttpURLConnection connection;

		/// <summary>
		/// After each open, both connection fields point at the same connection. writeRequest,
		/// readResponse and the credit query read currentConnection, so each new request replaces
		/// the connection that earlier steps used.
		/// </summary>
		private java.net.HttpURLConnection currentConnection;

		private static readonly string[] Messages;

		public TSClient() : base()
		{
			currentConnection = null;
		}

		/// <summary>
		/// Throws RALDEVIAException at whichever stage fails first. A response is returned only
		/// after status, digest, algorithm and nonce all match.
		/// </summary>
		public virtual ETimeStampResponse timestamp(byte[] aDamgalanacakOzet, TSSettings tsSettings)
		{
			checkSettings(tsSettings);
			TimeStampRequestBuilder request = new TimeStampRequestBuilder(aDamgalanacakOzet, tsSettings);
			byte[] encoded = request.encode();
			sendRequest(tsSettings, request.getIdentity(), encoded);
			ETimeStampResponse response = readResponse();
			verifyResponse(request.getRequest(), response);
			return response;
		}

		private void checkSettings(TSSettings settings)
		{
			// A null settings object, a null host URL or an empty host URL is rejected before any
			// network work.
			if (settings == null || settings.getHostUrl() == null || settings.getHostUrl().Equals(""))
			{
				throw new RALDEVIAException(Messages[4]);
			}
			// Identity mode needs a customer ID of zero or more and a non-null password; for
			// example, an ID of -1 fails here.
			if (settings.isUseIdentity() && (settings.getCustomerID() < 0 || settings.getCustomerPassword() == null))
			{
				throw new RALDEVIAException(Messages[4]);
			}
		}

		private void sendRequest(TSSettings settings, string identity, byte[] encoded)
		{
			try
			{
				// Any failure while building the URL or connecting is logged and rewrapped with
				// the original cause. A write failure instead comes back as false from
				// writeRequest and gets its own message.
				java.net.URL url = new java.net.URL(settings.getHostUrl());
				connection = (java.net.HttpURLConnection)url.openConnection();
				currentConnection = connection;
				currentConnection.setRequestProperty(ContentTypeKey, ContentTypeValue);
				currentConnection.setRequestProperty(SecondHeaderKey, SecondHeaderValue);
				currentConnection.setConnectTimeout(settings.getConnectionTimeOut());
				currentConnection.setRequestMethod(Messages[0]);
				// The identity header is added only in identity mode; otherwise the identity built
				// by the request builder is not sent.
				if (settings.isUseIdentity())
				{
					currentConnection.setRequestProperty(IdentityKey, identity);
				}
				// Output must be enabled before connect so that writeRequest can open the output
				// stream.
				currentConnection.setDoOutput(true);
				currentConnection.setUseCaches(false);
				currentConnection.connect();
			}
			catch (System.Exception exception)
			{
				Log.error(Messages[1], exception);
				throw new RALDEVIAException(Messages[3], exception);
			}
			if (!writeRequest(encoded))
			{
				throw new RALDEVIAException(Messages[2]);
			}
		}

		private ETimeStampResponse readResponse()
		{
			java.io.InputStream input;
			try
			{
				input = currentConnection.getInputStream();
			}
			catch (java.io.IOException exception)
			{
				string message = Messages[9];
				Log.error(message, exception);
				throw new RALDEVIAException(message);
			}
			// The comparison ignores case, so a reply header that differs only in letter case
			// passes, while a missing content type fails.
			if (!string.Equals(currentConnection.getContentType(), ReplyContentType, StringComparison.OrdinalIgnoreCase))
			{
				string message = Messages[10] + currentConnection.getContentType();
				Log.error(message);
				throw new RALDEVIAException(message);
			}
			// The stream is passed on unread and is not closed here.
			return new ETimeStampResponse(input);
		}

		private void verifyResponse(TimeStampReq request, ETimeStampResponse response)
		{
			// The status is checked first, so a rejected reply fails before any parsing of its
			// content.
			checkStatus(response);
			if (response.getContentInfo() == null)
			{
				Log.error(Messages[15]);
				throw new RALDEVIAException(Messages[14]);
			}
			TSCms cms;
			try
			{
				cms = new TSCms(response);
			}
			catch (System.Exception exception)
			{
				Log.error(Messages[15], exception);
				throw new RALDEVIAException(Messages[14]);
			}
			ETSTInfo info = cms.getTSTInfo();
			// These three checks tie the token to this request. A reply for another digest, hash
			// algorithm or nonce is refused even if it is well formed.
			if (!java.util.Arrays.equals(request.messageImprint.hashedMessage.value, info.getHashedMessage()))
			{
				throw new RALDEVIAException(Messages[11]);
			}
			if (!java.util.Arrays.equals(request.messageImprint.hashAlgorithm.algorithm.value, info.getHashAlgorithm().getAlgorithm().value))
			{
				throw new RALDEVIAException(Messages[12]);
			}
			if (!request.nonce.value.equals(info.getNonce()))
			{
				throw new RALDEVIAException(Messages[13]);
			}
		}

		/// <summary>
		/// Returns false rather than throwing, so sendRequest chooses the exception. The stream is
		/// closed only when the write succeeds.
		/// </summary>
		private bool writeRequest(byte[] encoded)
		{
			bool written = true;
			try
			{
				java.io.DataOutputStream output = new java.io.DataOutputStream(currentConnection.getOutputStream());
				output.write(encoded);
				output.flush();
				output.close();
			}
			catch (java.io.IOException exception)
			{
				Log.error(Messages[16], exception);
				written = false;
			}
			return written;
		}

		private void checkStatus(ETimeStampResponse response)
		{
			long status = response.getStatus();
			Log.info(Messages[6] + status);
			// Only statuses 0 and 1 pass. For example, status 2 throws with the status number and
			// the server's status string in the message.
			if (status != 0L && status != 1L)
			{
				string message = Messages[7] + status + Messages[8] + Messages[5] + response.getStatusString();
				throw new RALDEVIAException(message);
			}
		}

		public virtual void setDefaultSettings(TSSettings aAyar)
		{
			defaultSettings = aAyar;
		}

		/// <summary>
		/// Uses the static default, so it depends on setDefaultSettings having been called on some
		/// instance.
		/// </summary>
		public virtual ETimeStampResponse timestamp(byte[] aDamgalanacakOzet)
		{
			return timestamp(aDamgalanacakOzet, defaultSettings);
		}

		public virtual long requestRemainingCredit(TSSettings tsSettings)
		{
			checkSettings(tsSettings);
			// The same millisecond value goes into the digest and into the time header.
			long time = java.lang.System.currentTimeMillis();
			if (!tsSettings.isUseIdentity())
			{
				throw new RALDEVIAException(Messages[18]);
			}
			string identity;
			try
			{
				// For customer ID 42 and time 5000 the text is "425000". Its ASCII bytes are
				// hashed with SHA-1 and passed to createIdentity.
				string text = java.lang.Long.toString(tsSettings.getCustomerID());
				text = text + java.lang.Long.toString(time);
				byte[] digest = DigestUtil.digest(DigestAlg.SHA1, Encoding.ASCII.GetBytes(text));
				identity = new TimeStampRequestBuilder().createIdentity(tsSettings, digest);
			}
			catch (System.Exception exception)
			{
				Log.error(Messages[17], exception);
				throw new RALDEVIAException(Messages[17], exception);
			}
			try
			{
				java.net.URL url = new java.net.URL(tsSettings.getHostUrl());
				connection = (java.net.HttpURLConnection)url.openConnection();
				currentConnection = connection;
				currentConnection.setRequestProperty(ContentTypeKey, ContentTypeValue);
				currentConnection.setRequestProperty(SecondHeaderKey, SecondHeaderValue);
				currentConnection.setConnectTimeout(tsSettings.getConnectionTimeOut());
				currentConnection.setRequestMethod(Messages[0]);
				currentConnection.setRequestProperty(IdentityKey, identity);
				currentConnection.setRequestProperty(CustomerIdKey, java.lang.Long.toString(tsSettings.getCustomerID()));
				currentConnection.setRequestProperty(TimeKey, java.lang.Long.toString(time));
				currentConnection.setDoOutput(true);
				currentConnection.setUseCaches(false);
				currentConnection.connect();
				// Flushing and closing the output without writing sends an empty body, so the
				// identity, customer ID and time travel only as headers.
				currentConnection.getOutputStream().flush();
				currentConnection.getOutputStream().close();
				java.io.InputStream input;
				try
				{
					input = currentConnection.getInputStream();
				}
				catch (java.io.IOException exception)
				{
					string message = Messages[9];
					Log.error(message, exception);
					throw new RALDEVIAException(message);
				}
				if (!string.Equals(currentConnection.getContentType(), ReplyContentType, StringComparison.OrdinalIgnoreCase))
				{
					string message = Messages[10] + currentConnection.getContentType();
					Log.error(message);
					throw new RALDEVIAException(message);
				}
				java.io.BufferedInputStream buffered = new java.io.BufferedInputStream(input);
				java.io.ByteArrayOutputStream content = new java.io.ByteArrayOutputStream();
				// The body is read in 256-byte chunks until read returns -1, so a reply of any
				// length is collected whole.
				byte[] chunk = new byte[256];
				int count;
				while ((count = buffered.read(chunk)) != -1)
				{
					content.write(chunk, 0, count);
				}
				// The whole body must be an ASCII integer; for example, a body of "150" gives 150.
				// Anything else makes parseLong throw.
				long credit = java.lang.Long.parseLong(Encoding.ASCII.GetString(content.toByteArray()));
				buffered.close();
				return credit;
			}
			catch (System.Exception exception)
			{
				// This catch also receives the exceptions thrown at the input and content-type
				// checks above. Callers therefore see those rewrapped with the general connection
				// message, with the cause attached.
				Log.error(Messages[1], exception);
				throw new RALDEVIAException(Messages[3], exception);
			}
		}

		/// <summary>
		/// XORs each character with one of five fixed masks, chosen by its position modulo 5, and
		/// interns the result. Because XOR undoes itself, applying it twice returns the input.
		/// </summary>
		private static string Reveal(string text)
		{
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int mask;
				switch (index % 5)
				{
					case 0:
						mask = 86;
						break;
					case 1:
						mask = 125;
						break;
					case 2:
						mask = 32;
						break;
					case 3:
						mask = 74;
						break;
					default:
						mask = 126;
						break;
				}
				chars[index] = (char)(chars[index] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Runs once before the class is first used, filling every static string before any method
		/// reads them; defaultSettings starts null.
		/// </summary>
		static TSClient()
		{
			ContentTypeKey = "";
			ContentTypeValue = "";
			CustomerIdKey = "";
			SecondHeaderValue = "";
			TimeKey = Reveal("5\u000FE.\u0017\"\"R/\u000F\t\tI'\u001B");
			IdentityKey = Reveal("?\u0019E$\n?\tY");
			ReplyContentType = "";
			SecondHeaderKey = "";
			Messages = new string[]
			{
				Reveal("\u00118t"),
				Reveal("%\u0018R<\u001B$\u001C\0(\u001Fŉ\u0011A$ŏ:ŌR!\u001B8]H+\n7]O&\u000Bĉ\tUp"),
				"",
				"",
				"",
				Reveal("\u0005\tA>\u000B%]s>\u000C?\u0013Gp^"),
				"",
				Reveal("\u00066ij-\"\u001CT?\rl]"),
				Reveal("z]"),
				"",
				Reveal("\u0015\u0018V+\u001C?\u0013\0)\u00118\tE$\n{\tY:\u001Bq\u0014\0(\u001B=\u0011E$\u001B8]D/\u0019?\u0011\u000E\t\u00118\tE$\nv)Y:\u001Bl"),
				"",
				"",
				"",
				"",
				"",
				"",
				"",
				""
			};
			Log = org.slf4j.LoggerFactory.getLogger(ClassLiteral<TSClient>.Value);
			defaultSettings = null;
		}
	}
}
