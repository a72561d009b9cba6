// Stand-in for Navico's managed SimNet wrapper (Navico.SimNet), which is the SimNet stack maker's
// and can't be had. Only what Torrimex's SimNetMulticastEvents uses: it takes the stack's callbacks
// from DllSimNetTest.dll and raises its events with the message's bytes copied out.
using System;
using System.Runtime.InteropServices;

namespace Navico.SimNet
{
	public delegate void AddressChangedCallback(byte simnetAddress);

	/// <summary>
	/// An NMEA 2000 message as the wrapper hands it on.
	/// </summary>
	public struct NmeaMessage
	{
		public uint PGN;
		public ushort size;
		public byte[] data;
		public byte priority;
		public byte DestAddr;
		public byte SourceAddr;
	}

	public class NmeaMessageEventArgs : EventArgs
	{
		public NmeaMessageEventArgs(NmeaMessage message)
		{
			Message = message;
		}

		public NmeaMessage Message { get; private set; }
	}

	public static class SimnetMulticastEvents
	{
		private const string Stack = "DllSimNetTest.dll";

		[StructLayout(LayoutKind.Sequential)]
		private struct NativeMessage
		{
			public uint PGN;
			public ushort size;
			public IntPtr pData;
			public byte priority;
			public byte DestAddr;
			public byte SourceAddr;
		}

		private delegate void NativeMessageCallback(ref NativeMessage message);

		[DllImport(Stack)] private static extern void SetFrameReceivedCallback(NativeMessageCallback callback);
		[DllImport(Stack)] private static extern void SetFrameSentCallback(NativeMessageCallback callback);
		[DllImport(Stack)] private static extern void SetSingleFrameReceivedCallback(NativeMessageCallback callback);
		[DllImport(Stack)] private static extern void SetFastPacketReceivedCallback(NativeMessageCallback callback);
		[DllImport(Stack)] private static extern void SetFastPacketSentCallback(NativeMessageCallback callback);
		[DllImport(Stack)] private static extern void SetMultiPacketReceivedCallback(NativeMessageCallback callback);
		[DllImport(Stack)] private static extern void SetMultiPacketSentCallback(NativeMessageCallback callback);
		[DllImport(Stack)] private static extern void SetAddressChangedCallback(AddressChangedCallback callback);

		/// <summary>
		/// One event fed by one of the stack's callbacks: registered with the first handler, cleared after the last.
		/// </summary>
		private class Relay
		{
			private readonly Action<NativeMessageCallback> _Register;
			private readonly NativeMessageCallback _Callback;
			private EventHandler<NmeaMessageEventArgs> _Handlers;

			public Relay(Action<NativeMessageCallback> register)
			{
				_Register = register;
				_Callback = Raise;
			}

			private void Raise(ref NativeMessage native)
			{
				NmeaMessage message = new NmeaMessage();
				message.PGN = native.PGN;
				message.size = native.size;
				message.data = new byte[native.size];
				Marshal.Copy(native.pData, message.data, 0, native.size);
				message.priority = native.priority;
				message.DestAddr = native.DestAddr;
				message.SourceAddr = native.SourceAddr;
				EventHandler<NmeaMessageEventArgs> handlers = _Handlers;
				if (handlers != null)
				{
					handlers(null, new NmeaMessageEventArgs(message));
				}
			}

			public void Add(EventHandler<NmeaMessageEventArgs> handler)
			{
				if (_Handlers == null)
				{
					_Register(_Callback);
				}
				_Handlers += handler;
			}

			public void Remove(EventHandler<NmeaMessageEventArgs> handler)
			{
				_Handlers -= handler;
				if (_Handlers == null)
				{
					_Register(null);
				}
			}
		}

		private static readonly Relay _FrameReceived = new Relay(SetFrameReceivedCallback);
		private static readonly Relay _FrameSent = new Relay(SetFrameSentCallback);
		private static readonly Relay _SinglePacketReceived = new Relay(SetSingleFrameReceivedCallback);
		private static readonly Relay _FastPacketReceived = new Relay(SetFastPacketReceivedCallback);
		private static readonly Relay _FastPacketSent = new Relay(SetFastPacketSentCallback);
		private static readonly Relay _MultiplePacketReceived = new Relay(SetMultiPacketReceivedCallback);
		private static readonly Relay _MultiplePacketSent = new Relay(SetMultiPacketSentCallback);

		public static event EventHandler<NmeaMessageEventArgs> FrameReceived { add { _FrameReceived.Add(value); } remove { _FrameReceived.Remove(value); } }
		public static event EventHandler<NmeaMessageEventArgs> FrameSent { add { _FrameSent.Add(value); } remove { _FrameSent.Remove(value); } }
		public static event EventHandler<NmeaMessageEventArgs> SinglePacketReceived { add { _SinglePacketReceived.Add(value); } remove { _SinglePacketReceived.Remove(value); } }
		public static event EventHandler<NmeaMessageEventArgs> FastPacketReceived { add { _FastPacketReceived.Add(value); } remove { _FastPacketReceived.Remove(value); } }
		public static event EventHandler<NmeaMessageEventArgs> FastPacketSent { add { _FastPacketSent.Add(value); } remove { _FastPacketSent.Remove(value); } }
		public static event EventHandler<NmeaMessageEventArgs> MultiplePacketReceived { add { _MultiplePacketReceived.Add(value); } remove { _MultiplePacketReceived.Remove(value); } }
		public static event EventHandler<NmeaMessageEventArgs> MultiplePacketSent { add { _MultiplePacketSent.Add(value); } remove { _MultiplePacketSent.Remove(value); } }

		private static AddressChangedCallback _AddressChanged;
		private static readonly AddressChangedCallback _AddressChangedCallback = RaiseAddressChanged;

		private static void RaiseAddressChanged(byte simnetAddress)
		{
			AddressChangedCallback handlers = _AddressChanged;
			if (handlers != null)
			{
				handlers(simnetAddress);
			}
		}

		public static event AddressChangedCallback AddressChanged
		{
			add
			{
				if (_AddressChanged == null)
				{
					SetAddressChangedCallback(_AddressChangedCallback);
				}
				_AddressChanged += value;
			}
			remove
			{
				_AddressChanged -= value;
				if (_AddressChanged == null)
				{
					SetAddressChangedCallback(null);
				}
			}
		}
	}
}
