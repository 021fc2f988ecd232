/*
 * Stand-in for the native burners of the disc-burning component, which is a device and host
 * program and is not rebuilt here. No component can be initialized, so Burn, Cancel and Verify
 * answer STARBURN_ERR_COMPONENT_NOT_INITIALIZED. For events each burner does what the native
 * object does: it is a connection point container with one connection point for its own events
 * interface, recording the sinks advised to it, and its event accessors go to the provider that
 * the project names in the ComEventInterface attribute of the burner's ..._Event interface,
 * created with the burner as source, as the runtime does for a COM object.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace MisaFen.StarBurnX.Stubs
{
	/// <summary>
	/// Connection point of one events interface; Sinks holds the advised sinks by cookie, which is
	/// what the native side calls when it raises an event.
	/// </summary>
	public sealed class StandInConnectionPoint : IConnectionPoint
	{
		internal const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
		private const int CONNECT_E_CANNOTCONNECT = unchecked((int)0x80040202);

		private readonly IConnectionPointContainer container;
		private readonly Type events;
		private int lastCookie;

		public readonly SortedDictionary<int, object> Sinks = new SortedDictionary<int, object>();

		internal StandInConnectionPoint(IConnectionPointContainer container, Type events)
		{
			this.container = container;
			this.events = events;
		}

		public void Advise(object pUnkSink, out int pdwCookie)
		{
			if (!events.IsInstanceOfType(pUnkSink))
				throw new COMException("The sink does not implement " + events.Name + ".", CONNECT_E_CANNOTCONNECT);
			pdwCookie = ++lastCookie;
			Sinks.Add(pdwCookie, pUnkSink);
		}

		public void Unadvise(int dwCookie)
		{
			if (!Sinks.Remove(dwCookie))
				throw new COMException("No sink is advised with this cookie.", CONNECT_E_NOCONNECTION);
		}

		public void GetConnectionInterface(out Guid pIID)
		{
			pIID = events.GUID;
		}

		public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
		{
			ppCPC = container;
		}

		public void EnumConnections(out IEnumConnections ppEnum)
		{
			throw new NotImplementedException();
		}
	}

	/// <summary>
	/// Shared part of the burners: TEvent is the burner's ..._Event interface, whose
	/// ComEventInterface attribute names the events interface and the provider.
	/// </summary>
	public abstract class BurnerStandIn<TEvent> : IConnectionPointContainer
	{
		private static readonly ComEventInterfaceAttribute source = typeof(TEvent).GetCustomAttribute<ComEventInterfaceAttribute>();

		private readonly StandInConnectionPoint point;
		private TEvent provider;

		protected BurnerStandIn()
		{
			point = new StandInConnectionPoint(this, source.SourceInterface);
		}

		protected TEvent Events
		{
			get
			{
				if (provider == null)
					provider = (TEvent)Activator.CreateInstance(source.EventProvider, this);
				return provider;
			}
		}

		public void Burn(bool TestBurn)
		{
			throw Refusal.Of(STARBURN_RESULT_CODES.STARBURN_ERR_COMPONENT_NOT_INITIALIZED);
		}

		public void Cancel()
		{
			throw Refusal.Of(STARBURN_RESULT_CODES.STARBURN_ERR_COMPONENT_NOT_INITIALIZED);
		}

		public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
		{
			if (riid != source.SourceInterface.GUID)
				throw new COMException("No connection point for this interface.", StandInConnectionPoint.CONNECT_E_NOCONNECTION);
			ppCP = point;
		}

		public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
		{
			throw new NotImplementedException();
		}
	}

	public sealed class ImageBurnerStandIn : BurnerStandIn<IImageBurnerEvents_Event>, ImageBurner
	{
		public void Verify()
		{
			throw Refusal.Of(STARBURN_RESULT_CODES.STARBURN_ERR_COMPONENT_NOT_INITIALIZED);
		}

		public event IImageBurnerEvents_OnProgressEventHandler OnProgress
		{
			add { Events.OnProgress += value; }
			remove { Events.OnProgress -= value; }
		}

		public event IImageBurnerEvents_OnBufferEventHandler OnBuffer
		{
			add { Events.OnBuffer += value; }
			remove { Events.OnBuffer -= value; }
		}

		public event IImageBurnerEvents_OnTestWriteDisabledEventHandler OnTestWriteDisabled
		{
			add { Events.OnTestWriteDisabled += value; }
			remove { Events.OnTestWriteDisabled -= value; }
		}
	}

	public sealed class SuperVideoCdBurnerStandIn : BurnerStandIn<ISuperVideoCdBurnerEvents_Event>, SuperVideoCdBurner
	{
		public event ISuperVideoCdBurnerEvents_OnProgressEventHandler OnProgress
		{
			add { Events.OnProgress += value; }
			remove { Events.OnProgress -= value; }
		}

		public event ISuperVideoCdBurnerEvents_OnBufferEventHandler OnBuffer
		{
			add { Events.OnBuffer += value; }
			remove { Events.OnBuffer -= value; }
		}

		public event ISuperVideoCdBurnerEvents_OnTestWriteDisabledEventHandler OnTestWriteDisabled
		{
			add { Events.OnTestWriteDisabled += value; }
			remove { Events.OnTestWriteDisabled -= value; }
		}
	}

	public sealed class VideoCDBurnerStandIn : BurnerStandIn<IVideoCdBurnerEvents_Event>, VideoCDBurner
	{
		public event IVideoCdBurnerEvents_OnProgressEventHandler OnProgress
		{
			add { Events.OnProgress += value; }
			remove { Events.OnProgress -= value; }
		}

		public event IVideoCdBurnerEvents_OnBufferEventHandler OnBuffer
		{
			add { Events.OnBuffer += value; }
			remove { Events.OnBuffer -= value; }
		}

		public event IVideoCdBurnerEvents_OnTestWriteDisabledEventHandler OnTestWriteDisabled
		{
			add { Events.OnTestWriteDisabled += value; }
			remove { Events.OnTestWriteDisabled -= value; }
		}
	}
}
