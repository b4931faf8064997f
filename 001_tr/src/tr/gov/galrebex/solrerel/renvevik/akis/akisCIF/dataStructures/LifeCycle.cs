/*
 * Defines seven card life-cycle states, each with a name, an ordinal and an int code, and finds a
 * state from its code. The static constructor creates all instances and fills allValues in
 * declaration order, which getLifeCycle then searches.
 */
using System;

namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures
{
	[Serializable]
	public sealed class LifeCycle : java.lang.Enum
	{
		internal static LifeCycle ActivationCycle;

		internal static LifeCycle ProductionCycle;

		internal static LifeCycle InitializationCycle;

		internal static LifeCycle PersonalizationCycle;

		internal static LifeCycle OperationCycle;

		internal static LifeCycle ManagementCycle;

		internal static LifeCycle DeathCycle;

		protected internal int mValue;

		private static LifeCycle[] allValues;

		public static LifeCycle ACTIVATION
		{
			get { return ActivationCycle; }
		}

		public static LifeCycle PRODUCTION
		{
			get { return ProductionCycle; }
		}

		public static LifeCycle INITIALIZATION
		{
			get { return InitializationCycle; }
		}

		public static LifeCycle PERSONALIZATION
		{
			get { return PersonalizationCycle; }
		}

		public static LifeCycle OPERATION
		{
			get { return OperationCycle; }
		}

		public static LifeCycle MANAGEMENT
		{
			get { return ManagementCycle; }
		}

		public static LifeCycle DEATH
		{
			get { return DeathCycle; }
		}

		/// <summary>
		/// Compares the int code exactly, so getLifeCycle(-91) returns OPERATION, while
		/// getLifeCycle(165) or any code not listed returns null. Callers must pass codes in the
		/// same signed form as stored.
		/// </summary>
		public static LifeCycle getLifeCycle(int evre)
		{
			foreach (LifeCycle lifeCycle in values())
			{
				if (lifeCycle.getValue() == evre)
				{
					return lifeCycle;
				}
			}
			return null;
		}

		/// <summary>
		/// The clone keeps the shared array fixed whatever the caller does with the result.
		/// </summary>
		public static LifeCycle[] values()
		{
			return (LifeCycle[])allValues.Clone();
		}

		public int getValue()
		{
			return mValue;
		}

		private LifeCycle(string name, int ordinal, int mValue)
			: base(name, ordinal)
		{
			this.mValue = mValue;
			GC.KeepAlive(this);
		}

		public static LifeCycle valueOf(string name)
		{
			return (LifeCycle)java.lang.Enum.valueOf(ikvm.@internal.ClassLiteral<LifeCycle>.Value, name);
		}

		static LifeCycle()
		{
			// ACTIVATION's code is 0, and the codes then go 80, 85, 90, -91, -96, -86, so they
			// neither follow the ordinals nor sort in order.
			ActivationCycle = new LifeCycle("ACTIVATION", 0, 0);
			ProductionCycle = new LifeCycle("PRODUCTION", 1, 80);
			InitializationCycle = new LifeCycle("INITIALIZATION", 2, 85);
			PersonalizationCycle = new LifeCycle("PERSONALIZATION", 3, 90);
			OperationCycle = new LifeCycle("OPERATION", 4, -91);
			ManagementCycle = new LifeCycle("MANAGEMENT", 5, -96);
			DeathCycle = new LifeCycle("DEATH", 6, -86);
			allValues = new LifeCycle[]
			{
				ActivationCycle,
				ProductionCycle,
				InitializationCycle,
				PersonalizationCycle,
				OperationCycle,
				ManagementCycle,
				DeathCycle
			};
		}
	}
}
