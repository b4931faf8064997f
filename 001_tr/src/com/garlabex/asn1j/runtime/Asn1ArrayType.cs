/*
 * Keeps an ordered list of ASN.1 values in the public element list, which is filled by the
 * constructors and add() and read back through size(), toArray() and print(). Equality and hashing
 * are based on the elements, so two arrays with equal contents in the same order compare equal and
 * hash alike. Java serialization of the list goes through writeObject and readObject, because the
 * field itself is marked non-serialized.
 */
using IKVM.Attributes;
using System;

namespace com.garlabex.asn1j.runtime
{
	[Serializable]
	public class Asn1ArrayType : Asn1Type
	{
		[HideFromJava]
		protected Asn1ArrayType(System.Runtime.Serialization.SerializationInfo a_0, System.Runtime.Serialization.StreamingContext a_1)
			: base(a_0, a_1)
		{
		}

		public Asn1ArrayType()
		{
			this.element = new java.util.ArrayList();
		}

		/// <summary>
		/// Copies the given values into a new list in array order; later changes to the source
		/// array do not affect this object.
		/// </summary>
		public Asn1ArrayType(Asn1Type[] atarr)
		{
			int num = 0;
			this.element = new java.util.ArrayList();
			for (int i = 0; i < atarr.Length; i++)
			{
				this.element.add(atarr[i]);
				if (num != 0)
				{
					break;
				}
			}
		}

		public virtual void add(Asn1Type at)
		{
			this.element.add(at);
		}

		/// <summary>
		/// Unlike the other members, this one tolerates a null list and reports 0 for it.
		/// </summary>
		public virtual int size()
		{
			if (this.element == null)
			{
				return 0;
			}
			return this.element.size();
		}

		public virtual Asn1Type[] toArray()
		{
			return (Asn1Type[])(object)this.element.toArray(new Asn1Type[this.element.size()]);
		}

		/// <summary>
		/// Fills the caller's array in place. If the array is longer than the list, the standard
		/// Java list behaviour writes null into the slot just after the last element.
		/// </summary>
		public virtual void toArray(Asn1Type[] atarr)
		{
			if (atarr.Length < this.element.size())
			{
				string message = "target array too small";
				throw new java.lang.IllegalArgumentException(message);
			}
			this.element.toArray(atarr);
		}

		/// <summary>
		/// Two arrays are equal only if they have the same length and each pair at the same index
		/// is equal by its own equals method.
		/// </summary>
		public override bool equals(object obj)
		{
			int num = 0;
			if (this == obj)
			{
				return true;
			}
			if (!(obj is Asn1ArrayType))
			{
				return false;
			}
			Asn1ArrayType asn1ArrayType = (Asn1ArrayType)obj;
			int num2 = this.element.size();
			if (num2 != asn1ArrayType.element.size())
			{
				return false;
			}
			for (int i = 0; i < num2; i++)
			{
				if (!java.lang.Object.instancehelper_equals(this.element.get(i), asn1ArrayType.element.get(i)))
				{
					return false;
				}
				if (num != 0)
				{
					break;
				}
			}
			return true;
		}

		/// <summary>
		/// Starts at 1 and adds each element's hash. For example, element hashes 3 and 5 give 1 + 3
		/// + 5 = 9. The sum ignores order, but that still matches equals, since equal arrays always
		/// produce the same sum.
		/// </summary>
		public override int hashCode()
		{
			int num = 0;
			int num2 = 1;
			int num3 = this.element.size();
			for (int i = 0; i < num3; i++)
			{
				num2 += java.lang.Object.instancehelper_hashCode(this.element.get(i));
				if (num != 0)
				{
					break;
				}
			}
			return num2;
		}

		/// <summary>
		/// Prints the name and an opening brace at the given depth, then each element one level
		/// deeper labelled element[0], element[1] and so on, then a closing brace at the original
		/// depth.
		/// </summary>
		public override void print(java.io.PrintStream ps, string str, int i)
		{
			int num = 0;
			this.indent(ps, i);
			ps.println(new java.lang.StringBuffer().append(str).append(" {").toString());
			if (this.element != null)
			{
				int num2 = 0;
				java.util.Iterator iterator = this.element.iterator();
				while (iterator.hasNext())
				{
					Asn1Type asn1Type = (Asn1Type)iterator.next();
					string str2 = new java.lang.StringBuffer().append("element[").append(num2).append("]")
						.toString();
					asn1Type.print(ps, str2, i + 1);
					num2++;
					if (num != 0)
					{
						break;
					}
				}
			}
			this.indent(ps, i);
			ps.println("}");
		}

		/// <summary>
		/// Writes the default fields, then a short 1, then the list. readObject must consume them
		/// in this same order.
		/// </summary>
		[Throws(new string[] { "java.io.IOException" })]
		private void writeObject(java.io.ObjectOutputStream aa)
		{
			aa.defaultWriteObject();
			aa.writeShort(1);
			aa.writeObject(this.element);
		}

		[Throws(new string[] { "java.io.IOException", "java.lang.ClassNotFoundException" })]
		private void readObject(java.io.ObjectInputStream aa)
		{
			aa.defaultReadObject();
			aa.readShort();
			this.element = (java.util.ArrayList)aa.readObject();
		}

		[NonSerialized]
		public java.util.ArrayList element;

		private const long serialVersionUID = 6889852132238282206L;
	}
}
