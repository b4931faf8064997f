// Stand-in for the ASN.1 runtime's Asn1Choice (missing core of com.garlabex.asn1j.runtime): base of CHOICE types.
using System.Runtime.Serialization;

namespace com.garlabex.asn1j.runtime
{
	[System.Serializable]
	public abstract class Asn1Choice : Asn1Type
	{
		// 1-based index of the chosen alternative; 0 while nothing is chosen.
		[System.NonSerialized]
		protected internal int choiceID;

		[System.NonSerialized]
		protected internal Asn1Type element;

		protected Asn1Choice()
		{
		}

		[IKVM.Attributes.HideFromJava]
		protected Asn1Choice(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		public virtual int getChoiceID()
		{
			return choiceID;
		}

		public virtual Asn1Type getElement()
		{
			return element;
		}

		public virtual void setElement(int id, Asn1Type value)
		{
			choiceID = id;
			element = value;
		}

		/// <summary>Name of the chosen alternative, used when printing.</summary>
		public virtual string getElemName()
		{
			return null;
		}

		public override bool equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			if (obj == null || obj.GetType() != GetType())
			{
				return false;
			}
			Asn1Choice other = (Asn1Choice)obj;
			if (choiceID != other.choiceID)
			{
				return false;
			}
			return element == null ? other.element == null : element.equals(other.element);
		}

		public override int hashCode()
		{
			return 31 * choiceID + (element == null ? 0 : element.hashCode());
		}

		public override string toString()
		{
			return element == null ? "" : getElemName() + ": " + element.toString();
		}

		public override void print(java.io.PrintStream @out, string varName, int level)
		{
			indent(@out, level);
			@out.println(varName + " {");
			if (element != null)
			{
				element.print(@out, getElemName(), level + 1);
			}
			indent(@out, level);
			@out.println("}");
		}
	}
}
