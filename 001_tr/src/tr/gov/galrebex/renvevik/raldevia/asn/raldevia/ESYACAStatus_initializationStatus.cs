using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.raldevia
{
	/// <summary>
	/// ENUMERATED initializationStatus of ESYACAStatus: the same two values as the control reply's
	/// initializationStatus (notinitialized 0, initialized 1). The value names are not in the tree,
	/// so a value prints as its number.
	/// </summary>
	[Serializable]
	public class ESYACAStatus_initializationStatus : Asn1Enumerated
	{
		private const long serialVersionUID = 55L;

		public const int _NOTINITIALIZED = 0;

		public const int _INITIALIZED = 1;

		protected internal static ESYACAStatus_initializationStatus _notinitialized;

		protected internal static ESYACAStatus_initializationStatus _initialized;

		internal static ESYACAStatus_initializationStatus.Decoder DecoderInstance;

		static ESYACAStatus_initializationStatus()
		{
			Asn1Enumerated.Initialize();
			DecoderInstance = new ESYACAStatus_initializationStatus.Decoder();
			Asn1Type.setKey(ByteTable.Data);
		}

		protected internal ESYACAStatus_initializationStatus(int value_) : base(value_)
		{
		}

		public static ESYACAStatus_initializationStatus notinitialized()
		{
			if ((object)_notinitialized == null)
			{
				_notinitialized = new ESYACAStatus_initializationStatus(_NOTINITIALIZED);
			}
			return _notinitialized;
		}

		public static ESYACAStatus_initializationStatus initialized()
		{
			if ((object)_initialized == null)
			{
				_initialized = new ESYACAStatus_initializationStatus(_INITIALIZED);
			}
			return _initialized;
		}

		public static ESYACAStatus_initializationStatus valueOf(int _value)
		{
			switch (_value)
			{
			case _NOTINITIALIZED:
				return notinitialized();
			case _INITIALIZED:
				return initialized();
			default:
				throw new Asn1InvalidEnumException((long)_value);
			}
		}

		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			if (value != _NOTINITIALIZED && value != _INITIALIZED)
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
		protected ESYACAStatus_initializationStatus(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		public static ESYACAStatus_initializationStatus.Decoder DECODER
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
				return ESYACAStatus_initializationStatus.valueOf(buffer.decodeEnumValue(@explicit, implicitLength));
			}
		}
	}
}
