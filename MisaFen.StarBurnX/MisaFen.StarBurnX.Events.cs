/*
 * Joins the burners' managed events to the native object, as the runtime expects for COM events.
 * Each burner's ..._Event interface names a provider in its ComEventInterface attribute; the
 * runtime creates that provider with the native object as source. The provider finds the
 * connection point for the burner's events interface, advises one sink per added handler and
 * unadvises it when the handler is removed. The native side then calls the sink by DispId, and
 * the sink calls the handler it holds.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace MisaFen.StarBurnX
{
	/// <summary>
	/// Sink advised for one handler. It implements the events interface of every burner, since all
	/// three have the same callbacks and DispIds, and calls only the callback its handler is for.
	/// </summary>
	[ComVisible(true), ClassInterface(ClassInterfaceType.None)]
	public sealed class BurnerEventsSink : IImageBurnerEvents, ISuperVideoCdBurnerEvents, IVideoCdBurnerEvents
	{
		internal Delegate Handler;
		internal int Cookie;
		internal Action<int, int> Progress;
		internal Action<int> Buffer;
		internal Action TestWriteDisabled;

		public void OnProgress(int Percent, int TimeRemaining)
		{
			Progress?.Invoke(Percent, TimeRemaining);
		}

		public void OnBuffer(int Percent)
		{
			Buffer?.Invoke(Percent);
		}

		public void OnTestWriteDisabled()
		{
			TestWriteDisabled?.Invoke();
		}
	}

	/// <summary>
	/// Shared part of the providers: the connection point of one events interface on the source
	/// object, and the sinks advised to it.
	/// </summary>
	public abstract class BurnerEventsProvider
	{
		private readonly IConnectionPoint point;
		private readonly List<BurnerEventsSink> sinks = new List<BurnerEventsSink>();

		protected BurnerEventsProvider(object source, Guid events)
		{
			((IConnectionPointContainer)source).FindConnectionPoint(ref events, out point);
		}

		protected void Add(BurnerEventsSink sink)
		{
			lock (sinks)
			{
				point.Advise(sink, out sink.Cookie);
				sinks.Add(sink);
			}
		}

		/// <summary>
		/// Removing a handler that was never added finds no sink and does nothing.
		/// </summary>
		protected void Remove(Delegate handler)
		{
			lock (sinks)
			{
				int i = sinks.FindLastIndex(s => s.Handler == handler);
				if (i < 0)
					return;
				point.Unadvise(sinks[i].Cookie);
				sinks.RemoveAt(i);
			}
		}
	}

	/// <summary>
	/// Provider for IImageBurnerEvents, named by IImageBurnerEvents_Event.
	/// </summary>
	public sealed class IImageBurnerEvents_EventProvider : BurnerEventsProvider, IImageBurnerEvents_Event
	{
		public IImageBurnerEvents_EventProvider(object source) : base(source, typeof(IImageBurnerEvents).GUID)
		{
		}

		public event IImageBurnerEvents_OnProgressEventHandler OnProgress
		{
			add { Add(new BurnerEventsSink { Handler = value, Progress = value.Invoke }); }
			remove { Remove(value); }
		}

		public event IImageBurnerEvents_OnBufferEventHandler OnBuffer
		{
			add { Add(new BurnerEventsSink { Handler = value, Buffer = value.Invoke }); }
			remove { Remove(value); }
		}

		public event IImageBurnerEvents_OnTestWriteDisabledEventHandler OnTestWriteDisabled
		{
			add { Add(new BurnerEventsSink { Handler = value, TestWriteDisabled = value.Invoke }); }
			remove { Remove(value); }
		}
	}

	/// <summary>
	/// Provider for ISuperVideoCdBurnerEvents, named by ISuperVideoCdBurnerEvents_Event.
	/// </summary>
	public sealed class ISuperVideoCdBurnerEvents_EventProvider : BurnerEventsProvider, ISuperVideoCdBurnerEvents_Event
	{
		public ISuperVideoCdBurnerEvents_EventProvider(object source) : base(source, typeof(ISuperVideoCdBurnerEvents).GUID)
		{
		}

		public event ISuperVideoCdBurnerEvents_OnProgressEventHandler OnProgress
		{
			add { Add(new BurnerEventsSink { Handler = value, Progress = value.Invoke }); }
			remove { Remove(value); }
		}

		public event ISuperVideoCdBurnerEvents_OnBufferEventHandler OnBuffer
		{
			add { Add(new BurnerEventsSink { Handler = value, Buffer = value.Invoke }); }
			remove { Remove(value); }
		}

		public event ISuperVideoCdBurnerEvents_OnTestWriteDisabledEventHandler OnTestWriteDisabled
		{
			add { Add(new BurnerEventsSink { Handler = value, TestWriteDisabled = value.Invoke }); }
			remove { Remove(value); }
		}
	}

	/// <summary>
	/// Provider for IVideoCdBurnerEvents, named by IVideoCdBurnerEvents_Event.
	/// </summary>
	public sealed class IVideoCdBurnerEvents_EventProvider : BurnerEventsProvider, IVideoCdBurnerEvents_Event
	{
		public IVideoCdBurnerEvents_EventProvider(object source) : base(source, typeof(IVideoCdBurnerEvents).GUID)
		{
		}

		public event IVideoCdBurnerEvents_OnProgressEventHandler OnProgress
		{
			add { Add(new BurnerEventsSink { Handler = value, Progress = value.Invoke }); }
			remove { Remove(value); }
		}

		public event IVideoCdBurnerEvents_OnBufferEventHandler OnBuffer
		{
			add { Add(new BurnerEventsSink { Handler = value, Buffer = value.Invoke }); }
			remove { Remove(value); }
		}

		public event IVideoCdBurnerEvents_OnTestWriteDisabledEventHandler OnTestWriteDisabled
		{
			add { Add(new BurnerEventsSink { Handler = value, TestWriteDisabled = value.Invoke }); }
			remove { Remove(value); }
		}
	}
}
