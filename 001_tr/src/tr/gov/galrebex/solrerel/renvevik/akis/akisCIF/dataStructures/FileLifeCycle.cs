/*
 * Defines a fixed set of six file life-cycle states, each pairing a name and ordinal with a
 * separate byte code, and maps a byte code back to its state. The static constructor builds every
 * instance and the allValues array before any accessor can run, so the properties, values() and
 * getLifeCycle always see filled fields.
 */
using System;

namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures
{
	[Serializable]
	public sealed class FileLifeCycle : java.lang.Enum
	{
		internal static FileLifeCycle NoInformationCycle;

		internal static FileLifeCycle CreationCycle;

		internal static FileLifeCycle InitializationCycle;

		internal static FileLifeCycle OperationActiveCycle;

		internal static FileLifeCycle OperationDeactiveCycle;

		internal static FileLifeCycle TerminationCycle;

		protected internal byte mValue;

		private static FileLifeCycle[] allValues;

		public static FileLifeCycle NO_INFORMATION
		{
			get { return NoInformationCycle; }
		}

		public static FileLifeCycle CREATION
		{
			get { return CreationCycle; }
		}

		public static FileLifeCycle INITIALIZATION
		{
			get { return InitializationCycle; }
		}

		public static FileLifeCycle OPERATION_ACTIVE
		{
			get { return OperationActiveCycle; }
		}

		public static FileLifeCycle OPERATION_DEACTIVE
		{
			get { return OperationDeactiveCycle; }
		}

		public static FileLifeCycle TERMINATION
		{
			get { return TerminationCycle; }
		}

		/// <summary>
		/// Returns a copy, so a caller that changes the array cannot reorder or replace the shared
		/// allValues.
		/// </summary>
		public static FileLifeCycle[] values()
		{
			return (FileLifeCycle[])allValues.Clone();
		}

		public byte getValue()
		{
			return mValue;
		}

		private FileLifeCycle(string name, int ordinal, byte mValue)
			: base(name, ordinal)
		{
			this.mValue = mValue;
			GC.KeepAlive(this);
		}

		public static FileLifeCycle valueOf(string name)
		{
			return (FileLifeCycle)java.lang.Enum.valueOf(ikvm.@internal.ClassLiteral<FileLifeCycle>.Value, name);
		}

		/// <summary>
		/// Scans a fresh copy in declaration order and returns the first state whose byte code
		/// equals evre. getLifeCycle(5) gives OPERATION_ACTIVE, while getLifeCycle(2) gives null
		/// because no state holds code 2.
		/// </summary>
		public static FileLifeCycle getLifeCycle(byte evre)
		{
			foreach (FileLifeCycle fileLifeCycle in values())
			{
				if (fileLifeCycle.getValue() == evre)
				{
					return fileLifeCycle;
				}
			}
			return null;
		}

		static FileLifeCycle()
		{
			// From INITIALIZATION on, codes differ from ordinals (ordinal 2 has code 3), so
			// ordinal() must not stand in for getValue().
			NoInformationCycle = new FileLifeCycle("NO_INFORMATION", 0, 0);
			CreationCycle = new FileLifeCycle("CREATION", 1, 1);
			InitializationCycle = new FileLifeCycle("INITIALIZATION", 2, 3);
			OperationActiveCycle = new FileLifeCycle("OPERATION_ACTIVE", 3, 5);
			OperationDeactiveCycle = new FileLifeCycle("OPERATION_DEACTIVE", 4, 4);
			TerminationCycle = new FileLifeCycle("TERMINATION", 5, 9);
			allValues = new FileLifeCycle[]
			{
				NoInformationCycle,
				CreationCycle,
				InitializationCycle,
				OperationActiveCycle,
				OperationDeactiveCycle,
				TerminationCycle
			};
		}
	}
}
