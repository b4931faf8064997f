/*
 * Implements a block-level request/response exchange over an abstract Transmit hook that
 * subclasses supply. Transceive and SetIfs both go through SendBlock, which sends one frame,
 * inspects the reply, and recursively resends or sends follow-up frames until a retry budget runs
 * out. The send and receive sequence counters, the two-slot sentBlocks history and lastControl are
 * shared state that persists across calls. Until SetIfs succeeds, maxBlockSize keeps its
 * constructor default of 254.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.mirilio.smartcard.Protocol
{
	public abstract class T1Protocol : java.lang.Object
	{
		private int sourceAddress;

		private int destinationAddress;

		private int lastControl;

		private int sendSequence;

		private int receiveSequence;

		/// <summary>
		/// Largest payload SendData accepts in one frame; it starts at 254 and is replaced by the
		/// value SetIfs reads back.
		/// </summary>
		private int maxBlockSize;

		/// <summary>
		/// Indexed by sequence parity, so the last frame sent with each parity can be sent again
		/// when a reply refers to it.
		/// </summary>
		private Frame[] sentBlocks;

		protected internal abstract Frame Transmit(Frame frame);

		[MethodImpl(MethodImplOptions.Synchronized)]
		private byte[] SendData(int source, int destination, byte[] data)
		{
			int remaining = data.Length;
			Frame response = null;
			// Runs at most once: remaining is zeroed after the first block, so the whole payload
			// must fit in one frame.
			while (remaining > 0)
			{
				if (remaining > this.maxBlockSize)
				{
					throw new ProtocolException("block too long - chaining is not supported!");
				}
				byte[] block = new byte[remaining];
				Array.Copy(data, data.Length - remaining, block, 0, remaining);
				remaining = 0;
				// Sequence parity goes into bit 6: sendSequence 4 gives 0 and sendSequence 5 gives
				// 64.
				int control = 255 & ((this.sendSequence % 2) << 6);
				Frame frame = new Frame(source, destination, control, block);
				this.sentBlocks[this.sendSequence % 2] = frame;
				response = this.SendBlock(8, frame);
				// The counter moves on only when b() of the frame just sent is 0.
				if (frame.b() == 0)
				{
					this.IncrementSendSequence();
				}
			}
			return response.e();
		}

		private Frame SendBlock(int retries, Frame block)
		{
			Frame response = null;
			// Every recursive call below passes retries - 1, so a chain started with 8 throws once
			// eight nested sends have not settled.
			if (retries == 0)
			{
				throw new RetryException("to many retries - transfer aborted");
			}
			try
			{
				// A ReaderException is passed on to the caller.
				try
				{
					response = this.Transmit(block);
					if (response == null)
					{
						throw new NoResponseException();
					}
					int type = response.b();
					if (type == 0)
					{
						// Counts each reply whose b() is 0; this counter is passed to
						// FrameFactory.a when building follow-up and recovery frames.
						this.receiveSequence++;
						if (!response.c())
						{
							return response;
						}
						block = FrameFactory.a(sourceAddress, destinationAddress, this.receiveSequence, 0);
						block = this.SendBlock(retries - 1, block);
						response.a(block.e());
						return response;
					}
					if (type == 128)
					{
						// Resends from the slot chosen by the parity of the reply's i(); for
						// example, i() of 3 reuses sentBlocks[1].
						response = this.SendBlock(retries - 1, this.sentBlocks[response.i() % 2]);
					}
					else if (type == 192)
					{
						if (response.f() == 3)
						{
							// The sbyte cast sign-extends, so a first byte of 0xF0 is stored as
							// -16.
							this.lastControl = (sbyte)response.e()[0];
							block = FrameFactory.a(block.g(), block.h(), 35, response.e());
							return this.SendBlock(retries - 1, block);
						}
						if (block.b() == 192 && block.f() == 0 && response.f() == 32)
						{
							return response;
						}
					}
				}
				catch (ReaderException)
				{
					throw;
				}
			}
			catch (NoResponseException)
			{
				// A null reply from Transmit during this attempt lands here; the new frame
				// advances the send sequence and takes the next history slot before it is retried.
				block = FrameFactory.a(sourceAddress, destinationAddress, this.receiveSequence, 1);
				this.IncrementSendSequence();
				this.sentBlocks[this.sendSequence % 2] = block;
				response = this.SendBlock(retries - 1, block);
			}
			// Replies that match none of the cases above are returned unchanged.
			return response;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		private byte[] SendData(int destination, byte[] data)
		{
			return this.SendData(this.sourceAddress, destination, data);
		}

		private static void Log(string tag, string message)
		{
			java.lang.System.@out.print(tag + " " + message);
			java.lang.System.@out.println();
		}

		private void IncrementSendSequence()
		{
			this.sendSequence++;
		}

		protected internal T1Protocol()
		{
			this.sourceAddress = (this.destinationAddress = (this.lastControl = (this.sendSequence = (this.receiveSequence = 0))));
			this.maxBlockSize = 254;
			this.sentBlocks = new Frame[2];
			this.sourceAddress = 0;
			this.destinationAddress = 0;
			this.lastControl = 0;
		}

		protected internal int GetLastControl()
		{
			return this.lastControl;
		}

		protected internal void SetLastControl(int control)
		{
			this.lastControl = control;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		protected internal byte[] Transceive(byte[] data)
		{
			return this.SendData(this.destinationAddress, data);
		}

		protected internal void SetIfs(byte size)
		{
			// Casting through sbyte and back to byte keeps the bit pattern, so 0xFE is still sent
			// as 0xFE.
			int value = (sbyte)size;
			FrameFactory.a(this.sourceAddress, this.destinationAddress, 0, (byte[])null);
			Frame request = FrameFactory.a(this.sourceAddress, this.destinationAddress, 1, new byte[] { (byte)value });
			// Makes three attempts of five retries each; exceptions are logged and swallowed, and
			// any other reply just moves on to the next attempt.
			for (int attempt = 0; attempt < 3; attempt++)
			{
				try
				{
					Frame response = this.SendBlock(5, request);
					if (response.b() == 192 && response.f() == 33)
					{
						if (response.d() == 1)
						{
							// Rebuilds the unsigned value from the signed byte: 0xFE reads as -2,
							// -2 & 127 is 126, and the set high bit adds 128, giving 254.
							int ifs = (sbyte)response.e()[0];
							this.maxBlockSize = ifs & 127;
							if ((ifs & 128) == 128)
							{
								this.maxBlockSize += 128;
							}
							Log("initProtocol", "IFS set to " + this.maxBlockSize + " + bytes length");
							return;
						}
						Log("initProtocol", "IFS response error");
					}
				}
				catch (Exception)
				{
					Log("initProtocol", "Reader initialization failed.");
				}
			}
			throw new RetryException("no correct answer on resync request - protocol init failed!");
		}
	}
}
