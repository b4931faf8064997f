/*
 * Serves as the base SAX handler for decoding XER. Subclasses drive mCurrState, mLevel and
 * mCurrElemID from their own element callbacks. The state values -1 to 3 mirror the states used by
 * the XER output stream. consumeStartElement lets a subclass reject an element by clearing
 * mConsumedStartElement, which marks the handler complete. Completion runs the endGroup hook once
 * per Init. Parser warnings, errors and fatal errors are all printed and rethrown as SAXException,
 * so any of them stops the parse.
 */
using IKVM.Attributes;
using java.lang;
using org.xml.sax.helpers;
using org.xml.sax;

namespace com{namespace garlabex{namespace asn1j{namespace runtime{
	public class Asn1XerSaxHandler : DefaultHandler
	{
		internal int UnknownStateValue;
		internal int InitStateValue;
		internal int StartStateValue;
		internal int DataStateValue;
		internal int EndStateValue;

		protected internal int mCurrState;
		protected internal int mCurrElemID;
		protected internal int mLevel;
		protected internal int mStartLevel;
		protected internal string mXMLElemName;
		protected internal bool mConsumedStartElement;
		/// <summary>
		/// Makes setComplete run endGroup once; Init clears it.
		/// </summary>
		private bool mCompleted;

		private static Asn1Utility utility;

		public static void InitializeStatics()
		{
		}

		[Throws(new string[]{"org.xml.sax.SAXException"})]
		public void setComplete()
		{
			// Completing while mLevel is still above the starting level means elements opened
			// since Init are unclosed, so this throws instead of finishing.
			if (mLevel > mStartLevel)
			{
				string str = new StringBuffer().append("mStartLevel(").append(mStartLevel).append(") < mLevel(").append(mLevel).append(")").toString();
				throw new IllegalStateException(str);
			}
			if (!mCompleted)
			{
				mCompleted = true;
				endGroup();
			}
		}

		[Throws(new string[]{"org.xml.sax.SAXException"})]
		public virtual void endGroup()
		{
		}

		/// <summary>
		/// These fields hold the state codes that the XER properties below return; mStartLevel
		/// starts at 0 until setLevel or Init is called.
		/// </summary>
		protected internal Asn1XerSaxHandler()
		{
			UnknownStateValue = -1;
			InitStateValue = 0;
			StartStateValue = 1;
			DataStateValue = 2;
			EndStateValue = 3;
			utility.lcheck(4);
		}

		public virtual void setLevel(int level)
		{
			// Both levels start equal, so setComplete succeeds only once mLevel is back at or
			// below this value.
			mLevel = level;
			mStartLevel = level;
		}

		/// <summary>
		/// Call before reusing the handler for a new value. mXMLElemName is not reset here.
		/// </summary>
		public virtual void Init(int level)
		{
			setLevel(level);
			mCurrState = 0;
			mCurrElemID = 0;
			mCompleted = false;
			utility.lcheck(4);
		}

		[Throws(new string[]{"org.xml.sax.SAXException"})]
		public bool consumeStartElement(string uri, string local, string qName, org.xml.sax.Attributes attributes)
		{
			// Set to true before dispatching, so a startElement override signals rejection by
			// setting it to false. Rejection then calls setComplete, which throws if the level has
			// not returned.
			mConsumedStartElement = true;
			startElement(uri, local, qName, attributes);
			if (!mConsumedStartElement)
			{
				setComplete();
			}
			return mConsumedStartElement;
		}

		public bool isComplete()
		{
			return mCompleted;
		}

		public bool isDecodingAsGroup()
		{
			// For example, Init(2) makes this true, while Init(0) makes it false.
			return mStartLevel > 0;
		}

		[Throws(new string[]{"org.xml.sax.SAXException"})]
		public override void warning(SAXParseException spe)
		{
			java.lang.System.@out.println(new StringBuffer().append("**Parser Warning**\n  Line:   ").append(spe.getLineNumber()).append("\n").append("  URI:    ").append(spe.getSystemId()).append("\n").append("  Message: ").append(spe.getMessage()).toString());
			string errMsg = "Warning encountered";
			// Throwing here makes even a parser warning abort decoding.
			throw new SAXException(errMsg);
		}

		[Throws(new string[]{"org.xml.sax.SAXException"})]
		public override void error(SAXParseException spe)
		{
			java.lang.System.@out.println(new StringBuffer().append("**Parser Error**\n  Line:   ").append(spe.getLineNumber()).append("\n").append("  URI:    ").append(spe.getSystemId()).append("\n").append("  Message: ").append(spe.getMessage()).toString());
			string errMsg = "Error encountered";
			throw new SAXException(errMsg);
		}

		[Throws(new string[]{"org.xml.sax.SAXException"})]
		public override void fatalError(SAXParseException spe)
		{
			java.lang.System.@out.println(new StringBuffer().append("**Parser Fatal Error**\n  Line:   ").append(spe.getLineNumber()).append("\n").append("  URI:    ").append(spe.getSystemId()).append("\n").append("  Message: ").append(spe.getMessage()).toString());
			string errMsg = "Fatal error encountered";
			throw new SAXException(errMsg);
		}

		public virtual bool matchXMLElemName(string elemName)
		{
			// A null expected name matches any element; otherwise the comparison is exact and
			// case-sensitive.
			return mXMLElemName == null || String.instancehelper_equals(elemName, (object) mXMLElemName);
		}

		public virtual void setXMLElemName(string elemName)
		{
			mXMLElemName = elemName;
		}

		public virtual int getState()
		{
			return mCurrState;
		}

		/// <summary>
		/// The getters return the state fields set in the constructor, which are -1, 0, 1, 2 and 3.
		/// </summary>
		protected internal int XERUNKNOWN
		{
			get
			{
				return UnknownStateValue;
			}
			private set
			{
				UnknownStateValue = value;
			}
		}

		protected internal int XERINIT
		{
			get
			{
				return InitStateValue;
			}
			private set
			{
				InitStateValue = value;
			}
		}

		protected internal int XERSTART
		{
			get
			{
				return StartStateValue;
			}
			private set
			{
				StartStateValue = value;
			}
		}

		protected internal int XERDATA
		{
			get
			{
				return DataStateValue;
			}
			private set
			{
				DataStateValue = value;
			}
		}

		protected internal int XEREND
		{
			get
			{
				return EndStateValue;
			}
			private set
			{
				EndStateValue = value;
			}
		}

		static Asn1XerSaxHandler()
		{
			utility = Asn1Utility.GetInstance();
		}
	}
}}}}
