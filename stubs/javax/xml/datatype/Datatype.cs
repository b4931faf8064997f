// Stand-in for javax.xml.datatype (XMLGregorianCalendar for xsd:dateTime values, DatatypeFactory) over System.DateTimeOffset
using System.Globalization;
using System.Runtime.Serialization;
using System.Xml;
using IKVM.Attributes;

namespace javax.xml.datatype
{
	[global::System.Serializable]
	public class DatatypeConfigurationException : java.lang.Exception
	{
		public DatatypeConfigurationException() { }
		public DatatypeConfigurationException(string message) : base(message) { }
		[HideFromJava] protected DatatypeConfigurationException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	public class DatatypeFactory : java.lang.Object
	{
		protected DatatypeFactory() { }

		[Throws(new string[] { "javax.xml.datatype.DatatypeConfigurationException" })]
		public static DatatypeFactory newInstance() { return new DatatypeFactory(); }

		/// <summary>An xsd:dateTime (or xsd:date) lexical value; a value without a zone keeps no zone.</summary>
		public virtual XMLGregorianCalendar newXMLGregorianCalendar(string lexicalRepresentation)
		{
			if (lexicalRepresentation == null) throw new java.lang.NullPointerException();
			string s = lexicalRepresentation.Trim();
			bool hasZone = s.EndsWith("Z") || (s.Length > 6 && (s[s.Length - 6] == '+' || s[s.Length - 6] == '-') && s[s.Length - 3] == ':');
			try
			{
				System.DateTimeOffset value = hasZone
					? XmlConvert.ToDateTimeOffset(s)
					: new System.DateTimeOffset(System.DateTime.SpecifyKind(XmlConvert.ToDateTime(s, XmlDateTimeSerializationMode.Unspecified), System.DateTimeKind.Unspecified), System.TimeSpan.Zero);
				return new XMLGregorianCalendar(value, hasZone);
			}
			catch (System.FormatException ex)
			{
				throw new java.lang.IllegalArgumentException(ex.Message);
			}
		}

		public virtual XMLGregorianCalendar newXMLGregorianCalendar(java.util.GregorianCalendar cal)
		{
			long millis = cal.getTimeInMillis();
			int offset = cal.getTimeZone().getOffset(millis);
			System.DateTimeOffset utc = System.DateTimeOffset.FromUnixTimeMilliseconds(millis);
			return new XMLGregorianCalendar(utc.ToOffset(System.TimeSpan.FromMilliseconds(offset)), true);
		}
	}

	/// <summary>An xsd:dateTime value with an optional zone offset.</summary>
	public class XMLGregorianCalendar : java.lang.Object, java.lang.Cloneable.__Interface
	{
		private readonly System.DateTimeOffset value;
		private readonly bool hasZone;

		internal XMLGregorianCalendar(System.DateTimeOffset value, bool hasZone)
		{
			this.value = value;
			this.hasZone = hasZone;
		}

		public virtual int getYear() { return this.value.Year; }
		public virtual int getMonth() { return this.value.Month; }
		public virtual int getDay() { return this.value.Day; }
		public virtual int getHour() { return this.value.Hour; }
		public virtual int getMinute() { return this.value.Minute; }
		public virtual int getSecond() { return this.value.Second; }
		public virtual int getMillisecond() { return this.value.Millisecond; }
		/// <summary>Zone offset in minutes, or DatatypeConstants.FIELD_UNDEFINED.</summary>
		public virtual int getTimezone() { return this.hasZone ? (int)this.value.Offset.TotalMinutes : int.MinValue; }

		/// <summary>The instant as a calendar in the value's zone (the default zone when the value has none).</summary>
		public virtual java.util.GregorianCalendar toGregorianCalendar()
		{
			java.util.TimeZone zone;
			long millis;
			if (this.hasZone)
			{
				int minutes = (int)this.value.Offset.TotalMinutes;
				zone = java.util.TimeZone.getTimeZone("GMT" + (minutes < 0 ? "-" : "+") + (System.Math.Abs(minutes) / 60).ToString("00") + ":" + (System.Math.Abs(minutes) % 60).ToString("00"));
				millis = this.value.ToUnixTimeMilliseconds();
			}
			else
			{
				zone = java.util.TimeZone.getDefault();
				long local = this.value.ToUnixTimeMilliseconds();
				millis = local - zone.getOffset(local);
			}
			java.util.GregorianCalendar cal = new java.util.GregorianCalendar(zone);
			cal.setTimeInMillis(millis);
			return cal;
		}

		public virtual string toXMLFormat()
		{
			string text = this.value.ToString(this.value.Millisecond == 0 ? "yyyy-MM-dd'T'HH:mm:ss" : "yyyy-MM-dd'T'HH:mm:ss.fff", CultureInfo.InvariantCulture);
			if (!this.hasZone) return text;
			if (this.value.Offset == System.TimeSpan.Zero) return text + "Z";
			return text + this.value.ToString("zzz", CultureInfo.InvariantCulture);
		}

		public override string toString() { return this.toXMLFormat(); }

		public override bool equals(object obj)
		{
			XMLGregorianCalendar other = obj as XMLGregorianCalendar;
			return other != null && other.hasZone == this.hasZone && other.value.Equals(this.value);
		}

		public override int hashCode() { return this.value.GetHashCode(); }

		public override object clone() { return new XMLGregorianCalendar(this.value, this.hasZone); }
	}
}
