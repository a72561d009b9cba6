using System;

namespace Torrimex.Navsuite.SimNetInterface
{
	/// <summary>
	/// Static facade that re-exposes the Navico.SimNet multicast events and the bus-state callback
	/// as events using this library's own NmeaMessage type. Each event subscribes upstream only
	/// while it has at least one subscriber of its own.
	/// </summary>
	public class SimNetMulticastEvents
	{
		#region Public Delegates
		public delegate void NmeaMessageCallback(NmeaMessage nmeaMessage);
		#endregion

		#region private Delegates
		/// <summary>
		/// Each wrapper is created once and kept in a static field, so the same delegate instance
		/// is attached and detached upstream. The add/remove accessors ensure it is attached at
		/// most once per event.
		/// </summary>
		private static EventHandler<Navico.SimNet.NmeaMessageEventArgs> wrapperFrameReceived = new EventHandler<Navico.SimNet.NmeaMessageEventArgs>(MiddleMan_FrameReceived);
		private static EventHandler<Navico.SimNet.NmeaMessageEventArgs> wrapperFrameSent = new EventHandler<Navico.SimNet.NmeaMessageEventArgs>(MiddleMan_FrameSent);
		private static EventHandler<Navico.SimNet.NmeaMessageEventArgs> wrapperFastPacketReceived = new EventHandler<Navico.SimNet.NmeaMessageEventArgs>(MiddleMan_FastPacketReceived);
		private static EventHandler<Navico.SimNet.NmeaMessageEventArgs> wrapperFastPacketSent = new EventHandler<Navico.SimNet.NmeaMessageEventArgs>(MiddleMan_FastPacketSent);
		private static EventHandler<Navico.SimNet.NmeaMessageEventArgs> wrapperMultiPacketReceived = new EventHandler<Navico.SimNet.NmeaMessageEventArgs>(MiddleMan_MultiPacketReceived);
		private static EventHandler<Navico.SimNet.NmeaMessageEventArgs> wrapperMultiPacketSent = new EventHandler<Navico.SimNet.NmeaMessageEventArgs>(MiddleMan_MultiPacketSent);
		private static Navico.SimNet.AddressChangedCallback wrapperAddressChanged = new Navico.SimNet.AddressChangedCallback(MiddleMan_AddressChanged);
		private static EventHandler<Navico.SimNet.NmeaMessageEventArgs> wrapperSingleFrameReceived = new EventHandler<Navico.SimNet.NmeaMessageEventArgs>(MiddleMan_SingleFrameReceived);
		#endregion

		#region private Events
		/// <summary>
		/// These backing delegates hold the local subscribers. A null value means no subscribers,
		/// and the accessors use that to decide when to attach or detach the upstream wrapper.
		/// </summary>
		private static NmeaMessageCallback	_FrameReceived;
		private static NmeaMessageCallback	_FrameSent;
		private static NmeaMessageCallback	_FastPacketReceived;
		private static NmeaMessageCallback	_FastPacketSent;
		private static NmeaMessageCallback	_MultiPacketReceived;
		private static NmeaMessageCallback	_MultiPacketSent;
		private static AddressChangedCallback _AddressChanged;
		/// <summary>
		/// BusOn and BusOff share one bus-state callback, so registration depends on both of these
		/// fields together.
		/// </summary>
		private static EventHandler _busOn;
		private static EventHandler _busOff;
		private static NmeaMessageCallback	_SingleFrameReceived;
		#endregion

		#region Public Events
		/// <summary>
		/// Event Handler for Can Bus state change to ON
		/// </summary>
		public static event EventHandler BusOn
		{
			add
			{
				// The callback is registered only when neither BusOn nor BusOff has a subscriber
				// yet. After that, handlers are just added to the list.
				if ((_busOn == null) && (_busOff == null))
				{
					_busOn += value;
					// The delegate is kept in a static field so it stays reachable for as long as
					// it is registered through SetBusStateChangedCallback.
					SimNetDllImport.BusStateChangedCallback = new BusStateChangedCallback(BusChangedHandler);
					SimNetDllImport.SetBusStateChangedCallback(SimNetDllImport.BusStateChangedCallback);
				}
				else
				{
					_busOn += value;
				}
			}
			remove
			{
				_busOn -= value;
				// The callback is unregistered only after the last handler of both BusOn and
				// BusOff is gone. Removing a handler that was never added still reaches this check
				// and passes null again when both lists are empty.
				if ((_busOn == null) && (_busOff == null))
				{
					SimNetDllImport.BusStateChangedCallback = null;
					SimNetDllImport.SetBusStateChangedCallback(SimNetDllImport.BusStateChangedCallback);
				}
			}
		}

		/// <summary>
		/// Event Handler for Can Bus state change to OFF
		/// </summary>
		public static event EventHandler BusOff
		{
			add
			{
				// This uses the same shared condition as BusOn, so the first subscriber to either
				// event installs the one callback.
				if ((_busOn == null) && (_busOff == null))
				{
					_busOff += value;
					SimNetDllImport.BusStateChangedCallback = new BusStateChangedCallback(BusChangedHandler);
					SimNetDllImport.SetBusStateChangedCallback(SimNetDllImport.BusStateChangedCallback);
				}
				else
				{
					_busOff += value;
				}
			}
			remove
			{
				_busOff -= value;
				// This uses the same shared condition as BusOn, so the callback stays registered
				// while BusOn still has subscribers.
				if ((_busOn == null) && (_busOff == null))
				{
					SimNetDllImport.BusStateChangedCallback = null;
					SimNetDllImport.SetBusStateChangedCallback(SimNetDllImport.BusStateChangedCallback);
				}
			}
		}

		/// <summary>
		/// Event Handler for Frame Received
		/// </summary>
		public static event NmeaMessageCallback FrameReceived
		{
			add
			{
				// The upstream event is attached only for the first subscriber. Later subscribers
				// join the local list without touching Navico.SimNet.
				if (_FrameReceived == null)
				{
					_FrameReceived += value;
					Navico.SimNet.SimnetMulticastEvents.FrameReceived += wrapperFrameReceived;
				}
				else
				{
					_FrameReceived += value;
				}
			}
			remove
			{
				_FrameReceived -= value;
				// The upstream event is detached once the local list becomes empty, so no further
				// MiddleMan calls happen for this event.
				if (_FrameReceived == null)
				{
					Navico.SimNet.SimnetMulticastEvents.FrameReceived -= wrapperFrameReceived;
				}
			}
		}

		/// <summary>
		/// Event Handler for Frame Send
		/// </summary>
		public static event NmeaMessageCallback FrameSent
		{
			add
			{
				if (_FrameSent == null)
				{
					_FrameSent += value;
					Navico.SimNet.SimnetMulticastEvents.FrameSent += wrapperFrameSent;
				}
				else
				{
					_FrameSent += value;
				}
			}
			remove
			{
				_FrameSent -= value;
				if (_FrameSent == null)
				{
					Navico.SimNet.SimnetMulticastEvents.FrameSent -= wrapperFrameSent;
				}
			}
		}

		/// <summary>
		/// Event Handler for Sinpgle Frame Received
		/// </summary>
		public static event NmeaMessageCallback SingleFrameReceived
		{
			add
			{
				// This follows the same first-subscriber attach rule, but it hooks the upstream
				// SinglePacketReceived event.
				if (_SingleFrameReceived == null)
				{
					_SingleFrameReceived += value;
					Navico.SimNet.SimnetMulticastEvents.SinglePacketReceived += wrapperSingleFrameReceived;
				}
				else
				{
					_SingleFrameReceived += value;
				}
			}
			remove
			{
				_SingleFrameReceived -= value;
				if (_SingleFrameReceived == null)
				{
					Navico.SimNet.SimnetMulticastEvents.SinglePacketReceived -= wrapperSingleFrameReceived;
				}
			}
		}
		/// <summary>
		/// Event Handler for Fast Packet Received
		/// </summary>
		public static event NmeaMessageCallback FastPacketReceived
		{
			add
			{
				if (_FastPacketReceived == null)
				{
					_FastPacketReceived += value;
					Navico.SimNet.SimnetMulticastEvents.FastPacketReceived += wrapperFastPacketReceived;
				}
				else
				{
					_FastPacketReceived += value;
				}
			}
			remove
			{
				_FastPacketReceived -= value;
				if (_FastPacketReceived == null)
				{
					Navico.SimNet.SimnetMulticastEvents.FastPacketReceived -= wrapperFastPacketReceived;
				}
			}
		}

		/// <summary>
		/// Event Handler for Fast Packte Send
		/// </summary>
		public static event NmeaMessageCallback FastPacketSent
		{
			add
			{
				if (_FastPacketSent == null)
				{
					_FastPacketSent += value;
					Navico.SimNet.SimnetMulticastEvents.FastPacketSent += wrapperFastPacketSent;
				}
				else
				{
					_FastPacketSent += value;
				}
			}
			remove
			{
				_FastPacketSent -= value;
				if (_FastPacketSent == null)
				{
					Navico.SimNet.SimnetMulticastEvents.FastPacketSent -= wrapperFastPacketSent;
				}
			}
		}

		/// <summary>
		/// Event Handler for MulitPacketReceived
		/// </summary>
		public static event NmeaMessageCallback MultiPacketReceived
		{
			add
			{
				if (_MultiPacketReceived == null)
				{
					_MultiPacketReceived += value;
					// This attaches to the upstream MultiplePacketReceived event, whose name
					// differs from the one exposed here.
					Navico.SimNet.SimnetMulticastEvents.MultiplePacketReceived += wrapperMultiPacketReceived;
				}
				else
				{
					_MultiPacketReceived += value;
				}
			}
			remove
			{
				_MultiPacketReceived -= value;
				if (_MultiPacketReceived == null)
				{
					Navico.SimNet.SimnetMulticastEvents.MultiplePacketReceived -= wrapperMultiPacketReceived;
				}
			}
		}

		/// <summary>
		/// Event Handler for Multi Packet Sent
		/// </summary>
		public static event NmeaMessageCallback MultiPacketSent
		{
			add
			{
				if (_MultiPacketSent == null)
				{
					_MultiPacketSent += value;
					// This attaches to the upstream MultiplePacketSent event, whose name differs
					// from the one exposed here.
					Navico.SimNet.SimnetMulticastEvents.MultiplePacketSent += wrapperMultiPacketSent;
				}
				else
				{
					_MultiPacketSent += value;
				}
			}
			remove
			{
				_MultiPacketSent -= value;
				if (_MultiPacketSent == null)
				{
					Navico.SimNet.SimnetMulticastEvents.MultiplePacketSent -= wrapperMultiPacketSent;
				}
			}
		}

		/// <summary>
		/// Event Handler for Address Changed
		/// </summary>
		public static event AddressChangedCallback AddressChanged
		{
			add
			{
				// This follows the same first-subscriber rule. The wrapper here is an
				// AddressChangedCallback, not an EventHandler.
				if (_AddressChanged == null)
				{
					_AddressChanged += value;
					Navico.SimNet.SimnetMulticastEvents.AddressChanged += wrapperAddressChanged;
				}
				else
				{
					_AddressChanged += value;
				}
			}
			remove
			{
				_AddressChanged -= value;
				if (_AddressChanged == null)
				{
					Navico.SimNet.SimnetMulticastEvents.AddressChanged -= wrapperAddressChanged;
				}
			}
		}

		#endregion
		#region Event Handlers called by Navico Managed wrapper
		/// <summary>
		/// When the managed wrapper notifies a frame received, translate arguments
		/// then notify udnerlying event subscribers
		/// Function Name    : MiddleMan_FrameReceived  
		/// </summary>
		private static void MiddleMan_FrameReceived(object sender, Navico.SimNet.NmeaMessageEventArgs eventInfo)
		{
			// This check skips building a message when nobody is subscribed. The ?.Invoke below
			// reads the field again, which covers a subscriber that was removed in between.
			if (_FrameReceived != null)
			{
				// The fields are copied one by one into the local NmeaMessage, so subscribers
				// receive this library's type instead of the Navico one. The sender argument is
				// not passed on.
				NmeaMessage nmeaMessage = new NmeaMessage();
				nmeaMessage.data = eventInfo.Message.data;
				nmeaMessage.DestAddr = eventInfo.Message.DestAddr;
				nmeaMessage.PGN = eventInfo.Message.PGN;
				nmeaMessage.priority = eventInfo.Message.priority;
				nmeaMessage.size = eventInfo.Message.size;
				nmeaMessage.SourceAddr = eventInfo.Message.SourceAddr;
				_FrameReceived?.Invoke(nmeaMessage);
			}
		}
		/// <summary>
		/// When the managed wrapper notifies a frame sent, translate arguments
		/// then notify udnerlying event subscribers
		/// Function Name    : MiddleMan_FrameSent  
		/// </summary>
		private static void MiddleMan_FrameSent(object sender, Navico.SimNet.NmeaMessageEventArgs eventInfo)
		{
			if (_FrameSent != null)
			{
				NmeaMessage nmeaMessage = new NmeaMessage();
				nmeaMessage.data = eventInfo.Message.data;
				nmeaMessage.DestAddr = eventInfo.Message.DestAddr;
				nmeaMessage.PGN = eventInfo.Message.PGN;
				nmeaMessage.priority = eventInfo.Message.priority;
				nmeaMessage.size = eventInfo.Message.size;
				nmeaMessage.SourceAddr = eventInfo.Message.SourceAddr;
				_FrameSent?.Invoke(nmeaMessage);
			}
		}

		/// <summary>
		/// When the managed wrapper notifies a fast packet received, translate arguments
		/// then notify underlying event subscribers
		/// Function Name    : MiddleMan_FastPacketReceived  
		/// </summary>
		private static void MiddleMan_FastPacketReceived(object sender, Navico.SimNet.NmeaMessageEventArgs eventInfo)
		{
			if (_FastPacketReceived != null)
			{
				NmeaMessage nmeaMessage = new NmeaMessage();
				nmeaMessage.data = eventInfo.Message.data;
				nmeaMessage.DestAddr = eventInfo.Message.DestAddr;
				nmeaMessage.PGN = eventInfo.Message.PGN;
				nmeaMessage.priority = eventInfo.Message.priority;
				nmeaMessage.size = eventInfo.Message.size;
				nmeaMessage.SourceAddr = eventInfo.Message.SourceAddr;
				_FastPacketReceived?.Invoke(nmeaMessage);
			}
		}
		/// <summary>
		/// When the managed wrapper notifies a Fast Packet Sent, translate arguments
		/// then notify udnerlying event subscribers
		/// Function Name    : MiddleMan_FastPacketSent  
		/// </summary>
		private static void MiddleMan_FastPacketSent(object sender, Navico.SimNet.NmeaMessageEventArgs eventInfo)
		{
			if (_FastPacketSent != null)
			{
				NmeaMessage nmeaMessage = new NmeaMessage();
				nmeaMessage.data = eventInfo.Message.data;
				nmeaMessage.DestAddr = eventInfo.Message.DestAddr;
				nmeaMessage.PGN = eventInfo.Message.PGN;
				nmeaMessage.priority = eventInfo.Message.priority;
				nmeaMessage.size = eventInfo.Message.size;
				nmeaMessage.SourceAddr = eventInfo.Message.SourceAddr;
				_FastPacketSent?.Invoke(nmeaMessage);
			}
		}
		/// <summary>
		/// When the managed wrapper notifies a Multi packet received, translate arguments
		/// then notify udnerlying event subscribers
		/// Function Name    : MiddleMan_MultiPacketReceived  
		/// </summary>
		private static void MiddleMan_MultiPacketReceived(object sender, Navico.SimNet.NmeaMessageEventArgs eventInfo)
		{
			if (_MultiPacketReceived != null)
			{
				NmeaMessage nmeaMessage = new NmeaMessage();
				nmeaMessage.data = eventInfo.Message.data;
				nmeaMessage.DestAddr = eventInfo.Message.DestAddr;
				nmeaMessage.PGN = eventInfo.Message.PGN;
				nmeaMessage.priority = eventInfo.Message.priority;
				nmeaMessage.size = eventInfo.Message.size;
				nmeaMessage.SourceAddr = eventInfo.Message.SourceAddr;
				_MultiPacketReceived?.Invoke(nmeaMessage);
			}
		}

		/// <summary>
		/// When the managed wrapper notifies a Multi packet sent, translate arguments
		/// then notify udnerlying event subscribers
		/// Function Name    : MiddleMan_MultiPacketSent  
		/// </summary>
		private static void MiddleMan_MultiPacketSent(object sender, Navico.SimNet.NmeaMessageEventArgs eventInfo)
		{
			if (_MultiPacketSent != null)
			{
				NmeaMessage nmeaMessage = new NmeaMessage();
				nmeaMessage.data = eventInfo.Message.data;
				nmeaMessage.DestAddr = eventInfo.Message.DestAddr;
				nmeaMessage.PGN = eventInfo.Message.PGN;
				nmeaMessage.priority = eventInfo.Message.priority;
				nmeaMessage.size = eventInfo.Message.size;
				nmeaMessage.SourceAddr = eventInfo.Message.SourceAddr;
				_MultiPacketSent?.Invoke(nmeaMessage);
			}
		}
		/// <summary>
		/// Managed wrapper notifies Address Changed event
		/// then notify udnerlying event subscribers
		/// Function Name    : MiddleMan_AddressChanged  
		/// </summary>
		private static void MiddleMan_AddressChanged(byte address)
		{
			// The address byte is forwarded unchanged, so no translation is needed.
			_AddressChanged?.Invoke(address);
		}

		/// <summary>
		/// When the managed wrapper notifies a Single frame received, translate arguments
		/// then notify udnerlying event subscribers
		/// Function Name    : MiddleMan_SingleFrameReceived  
		/// </summary>
		private static void MiddleMan_SingleFrameReceived(object sender, Navico.SimNet.NmeaMessageEventArgs eventInfo)
		{
			if (_SingleFrameReceived != null)
			{
				NmeaMessage nmeaMessage = new NmeaMessage();
				nmeaMessage.data = eventInfo.Message.data;
				nmeaMessage.DestAddr = eventInfo.Message.DestAddr;
				nmeaMessage.PGN = eventInfo.Message.PGN;
				nmeaMessage.priority = eventInfo.Message.priority;
				nmeaMessage.size = eventInfo.Message.size;
				nmeaMessage.SourceAddr = eventInfo.Message.SourceAddr;
				_SingleFrameReceived?.Invoke(nmeaMessage);
			}
		}

		/// <summary>
		/// Raises BusOff when the bus state is 0, otherwise BusOn
		/// Function Name    : BusChangedHandler  
		/// </summary>
		private static void BusChangedHandler(byte busState)
		{
			// Only 0 raises BusOff. Every non-zero state raises BusOn, and both events are raised
			// with a null sender.
			if (busState == 0)
			{
				_busOff?.Invoke(null, EventArgs.Empty);
			}
			else
			{
				_busOn?.Invoke(null, EventArgs.Empty);
			}
		}
		#endregion
	}
}
