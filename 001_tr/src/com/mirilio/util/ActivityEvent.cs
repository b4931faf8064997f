/*
 * Defines a fixed set of twelve activity states in the shape of a Java enum, each a single
 * instance carrying its name and an ordinal from 0 to 11. The static constructor builds every
 * instance once and records them in allValues in ordinal order. values() and valueOf then serve
 * lookups by position and by name, while the upper-case properties return the same shared
 * instances. The nested __Enum lists the same names in the same order, so its integer value for a
 * name matches that constant's ordinal; for example, CARD_INSERTED is 3 in both.
 */
using System;

namespace com.mirilio.util
{
	[Serializable]
	public sealed class ActivityEvent : java.lang.Enum
	{
		internal static ActivityEvent WaitingReaderConnectValue;

		internal static ActivityEvent ReaderConnectedValue;

		internal static ActivityEvent WaitingCardInsertValue;

		internal static ActivityEvent CardInsertedValue;

		internal static ActivityEvent WaitingCardRemoveValue;

		internal static ActivityEvent CardRemovedValue;

		internal static ActivityEvent WaitingTargetValue;

		internal static ActivityEvent EmulatingTargetValue;

		internal static ActivityEvent RunCommandsBeforeValue;

		internal static ActivityEvent RunCommandsAfterValue;

		internal static ActivityEvent RunCommandsErrorValue;

		internal static ActivityEvent ApplicationEventValue;

		/// <summary>
		/// Kept in ordinal order and never handed out directly, so callers cannot reorder or
		/// replace the shared instances.
		/// </summary>
		private static ActivityEvent[] allValues;

		/// <summary>
		/// Runs once, before the first use of any static member, so every field below is set before
		/// any getter can return it.
		/// </summary>
		static ActivityEvent()
		{
			ActivityEvent.WaitingReaderConnectValue = new ActivityEvent("WAITING_READER_CONNECT", 0);
			ActivityEvent.ReaderConnectedValue = new ActivityEvent("READER_CONNECTED", 1);
			ActivityEvent.WaitingCardInsertValue = new ActivityEvent("WAITING_CARD_INSERT", 2);
			ActivityEvent.CardInsertedValue = new ActivityEvent("CARD_INSERTED", 3);
			ActivityEvent.WaitingCardRemoveValue = new ActivityEvent("WAITING_CARD_REMOVE", 4);
			ActivityEvent.CardRemovedValue = new ActivityEvent("CARD_REMOVED", 5);
			ActivityEvent.WaitingTargetValue = new ActivityEvent("WAITING_TARGET", 6);
			ActivityEvent.EmulatingTargetValue = new ActivityEvent("EMULATING_TARGET", 7);
			ActivityEvent.RunCommandsBeforeValue = new ActivityEvent("RUN_COMMANDS_BEFORE", 8);
			ActivityEvent.RunCommandsAfterValue = new ActivityEvent("RUN_COMMANDS_AFTER", 9);
			ActivityEvent.RunCommandsErrorValue = new ActivityEvent("RUN_COMMANDS_ERROR", 10);
			ActivityEvent.ApplicationEventValue = new ActivityEvent("APPLICATION_EVENT", 11);
			ActivityEvent.allValues = new ActivityEvent[]
			{
				ActivityEvent.WaitingReaderConnectValue,
				ActivityEvent.ReaderConnectedValue,
				ActivityEvent.WaitingCardInsertValue,
				ActivityEvent.CardInsertedValue,
				ActivityEvent.WaitingCardRemoveValue,
				ActivityEvent.CardRemovedValue,
				ActivityEvent.WaitingTargetValue,
				ActivityEvent.EmulatingTargetValue,
				ActivityEvent.RunCommandsBeforeValue,
				ActivityEvent.RunCommandsAfterValue,
				ActivityEvent.RunCommandsErrorValue,
				ActivityEvent.ApplicationEventValue
			};
		}

		/// <summary>
		/// Has no body, but calling it still runs the static constructor if it has not run yet,
		/// which builds all twelve constants.
		/// </summary>
		public static void Initialize()
		{
		}

		/// <summary>
		/// Private, so the twelve instances made in the static constructor are the only ones that
		/// exist.
		/// </summary>
		private ActivityEvent(string name, int ordinal) : base(name, ordinal)
		{
			GC.KeepAlive(this);
		}

		public static ActivityEvent[] values()
		{
			ActivityEvent[] source = ActivityEvent.allValues;
			// Clones the array so a caller writing into the result leaves allValues untouched; the
			// elements are still the shared instances.
			return (ActivityEvent[])((Array)source).Clone();
		}

		public static ActivityEvent valueOf(string str)
		{
			// Looks up by exact constant name, such as "CARD_INSERTED", and returns the same
			// instance the matching property gives.
			return (ActivityEvent)(object)java.lang.Enum.valueOf(ikvm.@internal.ClassLiteral<ActivityEvent>.Value, str);
		}

		/// <summary>
		/// These properties return the static fields under the upper-case constant names; none of
		/// them creates an instance.
		/// </summary>
		public static ActivityEvent WAITING_READER_CONNECT
		{
			get { return WaitingReaderConnectValue; }
		}

		public static ActivityEvent READER_CONNECTED
		{
			get { return ReaderConnectedValue; }
		}

		public static ActivityEvent WAITING_CARD_INSERT
		{
			get { return WaitingCardInsertValue; }
		}

		public static ActivityEvent CARD_INSERTED
		{
			get { return CardInsertedValue; }
		}

		public static ActivityEvent WAITING_CARD_REMOVE
		{
			get { return WaitingCardRemoveValue; }
		}

		public static ActivityEvent CARD_REMOVED
		{
			get { return CardRemovedValue; }
		}

		public static ActivityEvent WAITING_TARGET
		{
			get { return WaitingTargetValue; }
		}

		public static ActivityEvent EMULATING_TARGET
		{
			get { return EmulatingTargetValue; }
		}

		public static ActivityEvent RUN_COMMANDS_BEFORE
		{
			get { return RunCommandsBeforeValue; }
		}

		public static ActivityEvent RUN_COMMANDS_AFTER
		{
			get { return RunCommandsAfterValue; }
		}

		public static ActivityEvent RUN_COMMANDS_ERROR
		{
			get { return RunCommandsErrorValue; }
		}

		public static ActivityEvent APPLICATION_EVENT
		{
			get { return ApplicationEventValue; }
		}

		[Serializable]
		public enum __Enum
		{
			WAITING_READER_CONNECT,
			READER_CONNECTED,
			WAITING_CARD_INSERT,
			CARD_INSERTED,
			WAITING_CARD_REMOVE,
			CARD_REMOVED,
			WAITING_TARGET,
			EMULATING_TARGET,
			RUN_COMMANDS_BEFORE,
			RUN_COMMANDS_AFTER,
			RUN_COMMANDS_ERROR,
			APPLICATION_EVENT
		}
	}
}
