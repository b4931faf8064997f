/*
 * Broadcasts smart card state changes to registered listeners. The static constructor creates the
 * listener list and starts one background thread running CardStatePoller, so polling begins when
 * the class is first initialised. addEventListener and removeEventListener only change the list.
 * The poller blocks until a terminal changes, then handles the removal, absent, insertion and
 * present groups in that order, calling every listener for every terminal in each group.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using javax.smartcardio;
using java.lang;
using java.util;

namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions
{
	public class CardEventGenerator : java.lang.Object
	{
		[Signature("Ljava/util/List<Ltr/gov/galrebex/solrerel/renvevik/akis/akisCIF/functions/SmartCardEventListener;>;")]
		private static List listeners;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitializeStatics()
		{
		}

		[Modifiers(Modifiers.Synthetic | Modifiers.Static | Modifiers.Final)]
		internal static List GetListeners()
		{
			return listeners;
		}

		[LineNumberTable(new byte[] { 159, 170, 136 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private CardEventGenerator()
		{
		}

		[LineNumberTable(new byte[] { 28, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void addEventListener(SmartCardEventListener listener)
		{
			// Duplicates are kept: a listener added twice receives each event twice, and one
			// removal drops only one occurrence.
			listeners.add(listener);
		}

		[LineNumberTable(new byte[] { 35, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void removeEventListener(SmartCardEventListener listener)
		{
			listeners.remove(listener);
		}

		[LineNumberTable(new byte[] { 159, 168, 234, 71, 246, 103 })]
		static CardEventGenerator()
		{
			// With a copy-on-write list, each poller iterator walks a snapshot, so adding or
			// removing a listener from another thread, or from inside a callback, does not disturb
			// a notification in progress.
			listeners = new java.util.concurrent.CopyOnWriteArrayList();
			// The thread is started here once and is not stored.
			new Thread(new CardStatePoller()).start();
		}

		[SpecialName]
		[EnclosingMethod(null, null, null)]
		internal sealed class CardStatePoller : java.lang.Object, Runnable
		{
			[LineNumberTable(33)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal CardStatePoller()
			{
			}

			[LineNumberTable(new byte[]
			{
				159, 178, 107, 162, 102, 108, 123, 127, 4, 172,
				108, 123, 127, 4, 172, 108, 123, 127, 4, 172,
				108, 123, 127, 4, 245, 70, 229, 61, 129, 162
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void run()
			{
				CardTerminals terminals = TerminalFactory.getDefault().terminals();
				while (true)
				{
					try
					{
						// After the wait, CARD_REMOVAL and CARD_INSERTION list only the terminals
						// that changed since the previous wait, while CARD_ABSENT and CARD_PRESENT
						// list their current state. Example: reader A gets a card while reader B
						// already holds one, giving cardInserted(A), then cardPresent for both A
						// and B.
						terminals.waitForChange();
						List list = terminals.list(CardTerminals.State.CARD_REMOVAL);
						Iterator iterator = list.iterator();
						while (iterator.hasNext())
						{
							CardTerminal cardTerminal = (CardTerminal)iterator.next();
							Iterator iterator2 = CardEventGenerator.GetListeners().iterator();
							while (iterator2.hasNext())
							{
								SmartCardEventListener smartCardEventListener = (SmartCardEventListener)iterator2.next();
								smartCardEventListener.cardRemoved(cardTerminal);
							}
						}
						list = terminals.list(CardTerminals.State.CARD_ABSENT);
						Iterator iterator3 = list.iterator();
						while (iterator3.hasNext())
						{
							CardTerminal cardTerminal2 = (CardTerminal)iterator3.next();
							Iterator iterator4 = CardEventGenerator.GetListeners().iterator();
							while (iterator4.hasNext())
							{
								SmartCardEventListener smartCardEventListener2 = (SmartCardEventListener)iterator4.next();
								smartCardEventListener2.cardAbsent(cardTerminal2);
							}
						}
						list = terminals.list(CardTerminals.State.CARD_INSERTION);
						Iterator iterator5 = list.iterator();
						while (iterator5.hasNext())
						{
							CardTerminal cardTerminal3 = (CardTerminal)iterator5.next();
							Iterator iterator6 = CardEventGenerator.GetListeners().iterator();
							while (iterator6.hasNext())
							{
								SmartCardEventListener smartCardEventListener3 = (SmartCardEventListener)iterator6.next();
								smartCardEventListener3.cardInserted(cardTerminal3);
							}
						}
						list = terminals.list(CardTerminals.State.CARD_PRESENT);
						Iterator iterator7 = list.iterator();
						while (iterator7.hasNext())
						{
							CardTerminal cardTerminal4 = (CardTerminal)iterator7.next();
							Iterator iterator8 = CardEventGenerator.GetListeners().iterator();
							while (iterator8.hasNext())
							{
								SmartCardEventListener smartCardEventListener4 = (SmartCardEventListener)iterator8.next();
								smartCardEventListener4.cardPresent(cardTerminal4);
							}
						}
					}
					catch (CardException)
					{
						// A CardException from waiting or listing ends the loop and the thread,
						// and this class does not restart polling. Exceptions thrown by listeners
						// are not caught here either.
						break;
					}
				}
			}
		}
	}
}
