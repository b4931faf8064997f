/*
 * Holds two values of independent types that can be read, replaced and compared as one unit. Each
 * value has two equivalent getters. The equals, hashCode and toString methods all read the same
 * two fields, so two pairs with equal contents act as equal keys.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.common.util.bag
{


	[Serializable]
	[Signature("<T1:Ljava/lang/Object;T2:Ljava/lang/Object;>Ljava/lang/Object;Ljava/io/Serializable;")]
	[Implements(new string[] { "java.io.Serializable" })]
	public class Pair : java.lang.Object, java.io.Serializable.__Interface
	{
		[Signature("TT1;")]
		private object mObject1;
		[Signature("TT2;")]
		private object mObject2;

		[Signature("()TT2;")]
		public virtual object getObject2()
		{
			return this.mObject2;
		}

		[Signature("()TT1;")]
		public virtual object getObject1()
		{
			return this.mObject1;
		}

		[Signature("(TT1;TT2;)V"), MethodImpl(MethodImplOptions.NoInlining)]
		public Pair(object aObj1, object aObj2)
		{
			this.mObject1 = aObj1;
			this.mObject2 = aObj2;
		}

		[Signature("()TT1;")]
		public virtual object first()
		{
			return this.mObject1;
		}

		[Signature("()TT2;")]
		public virtual object second()
		{
			return this.mObject2;
		}

		// Leaves both values null until the setters are called.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Pair()
		{
		}

		[Signature("(TT1;)V")]
		public virtual void setObject1(object aObj1)
		{
			this.mObject1 = aObj1;
		}

		[Signature("(TT2;)V")]
		public virtual void setObject2(object aObj2)
		{
			this.mObject2 = aObj2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(object o)
		{
			// A reference to the same instance returns true before any fields are compared.
			if ((object) this == o)
			{
				return true;
			}

			// The runtime types must match exactly, so a subclass instance never equals a plain
			// Pair, even when both hold the same values.
			if (o == null || GetType() != o.GetType())
			{
				return false;
			}

			Pair other = (Pair) o;

			// Two null values count as equal, but a null on only one side makes the pairs differ.
			if (this.mObject1 != null ? !java.lang.Object.instancehelper_equals(this.mObject1, other.mObject1) : other.mObject1 != null)
			{
				return false;
			}

			if (this.mObject2 != null ? !java.lang.Object.instancehelper_equals(this.mObject2, other.mObject2) : other.mObject2 != null)
			{
				return false;
			}

			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			// Combines the two hashes as 31 * h1 + h2 and counts a null as 0. For example, hashes
			// 1 and 2 give 33.
			int result = this.mObject1 == null ? 0 : java.lang.Object.instancehelper_hashCode(this.mObject1);
			result = 31 * result + (this.mObject2 == null ? 0 : java.lang.Object.instancehelper_hashCode(this.mObject2));
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			// Formats the pair as [first,second], so a pair of a and b prints as [a,b].
			return new java.lang.StringBuilder().append("[").append(this.mObject1).append(",").append(this.mObject2).append("]").toString();
		}
	}
}
