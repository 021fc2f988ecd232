/*
 * Run the interop layer against the StandIn classes and check what the native side would see. Each
 * burner test adds three handlers, then reaches the burner's connection point through
 * IConnectionPointContainer and calls the advised sinks by reflection, as the native object would.
 * It checks that each handler is reached once and that removing the handlers unadvises every sink.
 * Other tests check the result codes carried by refusals and which masks each disc type falls in.
 * The handlers record into calls, so assertions compare recorded strings.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using MisaFen.StarBurnX;
using MisaFen.StarBurnX.Stubs;
using Xunit;
using static MisaFen.StarBurnX.STARBURN_DISC_TYPE;
using static MisaFen.StarBurnX.STARBURN_RESULT_CODES;

public class InteropTests
{
	/// <summary>
	/// xUnit creates a new instance of the class for each test, so this list starts empty in every
	/// test.
	/// </summary>
	private readonly List<string> calls = new List<string>();

	private void Progress(int percent, int timeRemaining) => calls.Add($"progress {percent} {timeRemaining}");

	private void Buffer(int percent) => calls.Add($"buffer {percent}");

	private void TestWriteDisabled() => calls.Add("test write disabled");

	/// <summary>
	/// Assert.Throws needs exactly COMException; the HResult is cast back to a result code, since
	/// Refusal.Of throws the code as the HResult.
	/// </summary>
	private static STARBURN_RESULT_CODES Refusal(Action action) => (STARBURN_RESULT_CODES)Assert.Throws<COMException>(action).HResult;

	[Fact]
	public void InitializeRefusesTheLicence()
	{
		StarBurnX component = new StarBurnXStandIn();
		Assert.Equal(STARBURN_ERR_INVALID_LICENSE, Refusal(() => component.Initialize("licence")));
	}

	[Fact]
	public void ImageBurnerEventsReachHandlersUntilRemoved()
	{
		ImageBurner burner = new ImageBurnerStandIn();
		burner.OnProgress += Progress;
		burner.OnBuffer += Buffer;
		burner.OnTestWriteDisabled += TestWriteDisabled;
		AssertEventsReachHandlersUntilRemoved<IImageBurnerEvents>(burner, () =>
		{
			burner.OnProgress -= Progress;
			burner.OnBuffer -= Buffer;
			burner.OnTestWriteDisabled -= TestWriteDisabled;
			// A second removal finds no sink with that handler, so Remove returns before Unadvise;
			// otherwise the unknown cookie would throw CONNECT_E_NOCONNECTION.
			burner.OnTestWriteDisabled -= TestWriteDisabled;
		});
		// Adding and removing handlers leaves Burn unchanged; it still refuses.
		Assert.Equal(STARBURN_ERR_COMPONENT_NOT_INITIALIZED, Refusal(() => burner.Burn(true)));
	}

	[Fact]
	public void VideoCdBurnerEventsReachHandlersUntilRemoved()
	{
		VideoCDBurner burner = new VideoCDBurnerStandIn();
		burner.OnProgress += Progress;
		burner.OnBuffer += Buffer;
		burner.OnTestWriteDisabled += TestWriteDisabled;
		AssertEventsReachHandlersUntilRemoved<IVideoCdBurnerEvents>(burner, () =>
		{
			burner.OnProgress -= Progress;
			burner.OnBuffer -= Buffer;
			burner.OnTestWriteDisabled -= TestWriteDisabled;
			burner.OnTestWriteDisabled -= TestWriteDisabled;
		});
		Assert.Equal(STARBURN_ERR_COMPONENT_NOT_INITIALIZED, Refusal(() => burner.Burn(true)));
	}

	[Fact]
	public void SuperVideoCdBurnerEventsReachHandlersUntilRemoved()
	{
		SuperVideoCdBurner burner = new SuperVideoCdBurnerStandIn();
		burner.OnProgress += Progress;
		burner.OnBuffer += Buffer;
		burner.OnTestWriteDisabled += TestWriteDisabled;
		AssertEventsReachHandlersUntilRemoved<ISuperVideoCdBurnerEvents>(burner, () =>
		{
			burner.OnProgress -= Progress;
			burner.OnBuffer -= Buffer;
			burner.OnTestWriteDisabled -= TestWriteDisabled;
			burner.OnTestWriteDisabled -= TestWriteDisabled;
		});
		Assert.Equal(STARBURN_ERR_COMPONENT_NOT_INITIALIZED, Refusal(() => burner.Burn(true)));
	}

	/// <summary>
	/// Plays the native side: it calls every callback of TEvents on each sink advised to the
	/// burner's connection point, before and after the handlers are removed; removing a handler
	/// twice must leave the second removal without effect.
	/// </summary>
	private void AssertEventsReachHandlersUntilRemoved<TEvents>(object burner, Action removeHandlers)
	{
		Guid events = typeof(TEvents).GUID;
		((IConnectionPointContainer)burner).FindConnectionPoint(ref events, out IConnectionPoint point);
		// This is the dictionary the connection point itself edits, so after removeHandlers it
		// shows the unadvised state.
		SortedDictionary<int, object> sinks = ((StandInConnectionPoint)point).Sinks;
		// One sink per +=, so three handlers give three sinks, whatever events they are for.
		Assert.Equal(3, sinks.Count);
		RaiseAll<TEvents>(sinks.Values);
		// Each sink gets all three callbacks but forwards only the one its handler set, so three
		// sinks yield three entries. Cookies rise with each Advise and SortedDictionary iterates
		// by cookie, so the order is the order of the += lines.
		Assert.Equal(new[] { "progress 50 10", "buffer 80", "test write disabled" }, calls);

		calls.Clear();
		removeHandlers();
		// Empty sinks means RaiseAll below makes no calls, so an empty calls list shows nothing
		// still reaches a handler.
		Assert.Empty(sinks);
		RaiseAll<TEvents>(sinks.Values);
		Assert.Empty(calls);
	}

	private static void RaiseAll<TEvents>(IEnumerable<object> sinks)
	{
		foreach (object sink in sinks)
		{
			// The method is looked up on the events interface and invoked on the sink, which works
			// because BurnerEventsSink implements all three events interfaces; a null argument
			// array suits the parameterless callback.
			typeof(TEvents).GetMethod("OnProgress").Invoke(sink, new object[] { 50, 10 });
			typeof(TEvents).GetMethod("OnBuffer").Invoke(sink, new object[] { 80 });
			typeof(TEvents).GetMethod("OnTestWriteDisabled").Invoke(sink, null);
		}
	}

	[Fact]
	public void EnumeratingSessionsAndTracksAnswersNotInitialized()
	{
		Sessions sessions = new SessionsStandIn();
		Tracks tracks = new TracksStandIn();
		Assert.Equal(STARBURN_ERR_COMPONENT_NOT_INITIALIZED, Refusal(() => { foreach (object session in sessions) { } }));
		Assert.Equal(STARBURN_ERR_COMPONENT_NOT_INITIALIZED, Refusal(() => { foreach (object track in tracks) { } }));
	}

	[Theory]
	[InlineData(STARBURN_DISC_TYPE_NONE, false, false, false, false)]
	[InlineData(STARBURN_DISC_TYPE_UNKNOWN, false, false, false, false)]
	[InlineData(STARBURN_DISC_TYPE_CD_ROM, true, false, false, false)]
	[InlineData(STARBURN_DISC_TYPE_CD_ROM_DD, true, false, false, false)]
	[InlineData(STARBURN_DISC_TYPE_CD_R, true, false, true, false)]
	[InlineData(STARBURN_DISC_TYPE_CD_R_DD, true, false, true, false)]
	[InlineData(STARBURN_DISC_TYPE_CD_RW, true, false, true, true)]
	[InlineData(STARBURN_DISC_TYPE_CD_RW_DD, true, false, true, true)]
	[InlineData(STARBURN_DISC_TYPE_DVD_ROM, false, true, false, false)]
	[InlineData(STARBURN_DISC_TYPE_DVD_RAM, false, true, false, false)]
	[InlineData(STARBURN_DISC_TYPE_DVD_R, false, true, true, false)]
	[InlineData(STARBURN_DISC_TYPE_DVD_PLUS_R, false, true, true, false)]
	[InlineData(STARBURN_DISC_TYPE_DVD_PLUS_R_DL, false, true, true, false)]
	[InlineData(STARBURN_DISC_TYPE_DVD_RW_RO, false, true, true, true)]
	[InlineData(STARBURN_DISC_TYPE_DVD_RW_SR, false, true, true, true)]
	[InlineData(STARBURN_DISC_TYPE_DVD_RW, false, true, true, true)]
	[InlineData(STARBURN_DISC_TYPE_DVD_PLUS_RW, false, true, true, true)]
	public void DiscTypeFallsInTheMasksItsKindGives(STARBURN_DISC_TYPE type, bool cd, bool dvd, bool recordable, bool erasable)
	{
		// A bitwise AND with each mask gives nonzero when the type shares any bit with it. For
		// STARBURN_DISC_TYPE_NONE and STARBURN_DISC_TYPE_UNKNOWN the rows expect no overlap with
		// any of the four masks.
		Assert.Equal(cd, (type & STARBURN_DISC_TYPE_CD) != 0);
		Assert.Equal(dvd, (type & STARBURN_DISC_TYPE_DVD) != 0);
		Assert.Equal(recordable, (type & STARBURN_DISC_TYPE_RECORDABLE) != 0);
		Assert.Equal(erasable, (type & STARBURN_DISC_TYPE_ERASABLE) != 0);
	}
}
