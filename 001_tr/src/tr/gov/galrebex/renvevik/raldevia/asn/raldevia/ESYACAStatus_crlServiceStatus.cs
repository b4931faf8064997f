using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.raldevia
{
	/// <summary>
	/// ENUMERATED crlServiceStatus of ESYACAStatus: a service status like its sibling
	/// certificationServiceStatus (notstarted 0, started 1, stopped 2). The value names are not in
	/// the tree, so a value prints as its number.
	/// </summary>
	[Serializable]
	public class ESYACAStatus_crlServiceStatus : Asn1Enumerated
	{
		private const long serialVersionUID = 55L;

		public const int _NOTSTARTED = 0;

		public const int _STARTED = 1;

		public const int _STOPPED = 2;

		protected internal static ESYACAStatus_crlServiceStatus _notstarted;

		protected internal static ESYACAStatus_crlServiceStatus _started;

		protected internal static ESYACAStatus_crlServiceStatus _stopped;

		internal static ESYACAStatus_crlServiceStatus.Decoder DecoderInstance;

		static ESYACAStatus_crlServiceStatus()
		{
			Asn1Enumerated.Initialize();
			DecoderInstance = new ESYACAStatus_crlServiceStatus.Decoder();
			Asn1Type.setKey(ByteTable.Data);
		}

		protected internal ESYACAStatus_crlServiceStatus(int value_) : base(value_)
		{
		}

		public static ESYACAStatus_crlServiceStatus notstarted()
		{
			if ((object)_notstarted == null)
			{
				_notstarted = new ESYACAStatus_crlServiceStatus(_NOTSTARTED);
			}
			return _notstarted;
		}

		public static ESYACAStatus_crlServiceStatus started()
		{
			if ((object)_started == null)
			{
				_started = new ESYACAStatus_crlServiceStatus(_STARTED);
			}
			return _started;
		}

		public static ESYACAStatus_crlServiceStatus stopped()
		{
			if ((object)_stopped == null)
			{
				_stopped = new ESYACAStatus_crlServiceStatus(_STOPPED);
			}
			return _stopped;
		}

		public static ESYACAStatus_crlServiceStatus valueOf(int _value)
		{
			switch (_value)
			{
			case _NOTSTARTED:
				return notstarted();
			case _STARTED:
				return started();
			case _STOPPED:
				return stopped();
			default:
				throw new Asn1InvalidEnumException((long)_value);
			}
		}

		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			if (value != _NOTSTARTED && value != _STARTED && value != _STOPPED)
			{
				throw new Asn1InvalidEnumException((long)value);
			}
			return base.encode(buffer, @explicit);
		}

		public override string toString()
		{
			return java.lang.Integer.toString(value);
		}

		[IKVM.Attributes.HideFromJava]
		protected ESYACAStatus_crlServiceStatus(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		public static ESYACAStatus_crlServiceStatus.Decoder DECODER
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return DecoderInstance;
			}
		}

		public class Decoder : java.lang.Object, Asn1BerDecoder
		{
			public Decoder()
			{
			}

			public virtual Asn1Type decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
			{
				return ESYACAStatus_crlServiceStatus.valueOf(buffer.decodeEnumValue(@explicit, implicitLength));
			}
		}
	}
}
