/*
 * Example: drives the interop layer against the stand-in of the native component. It tries the
 * licence given as its argument, burns on each burner with event handlers added, enumerates
 * sessions and tracks, and prints the result code's name for each refusal.
 */
using System;
using System.Runtime.InteropServices;
using MisaFen.StarBurnX;
using MisaFen.StarBurnX.Stubs;

internal static class Program
{
	private static void Main(string[] args)
	{
		StarBurnX component = new StarBurnXStandIn();
		// The first argument is the licence, or an empty string when none is given;
		// StarBurnXStandIn refuses every licence, so Try prints STARBURN_ERR_INVALID_LICENSE
		// either way.
		Try("Initialize", () => component.Initialize(args.Length > 0 ? args[0] : ""));

		ImageBurner image = new ImageBurnerStandIn();
		// Each += makes the burner's provider advise one BurnerEventsSink to its connection point;
		// the matching -= after the burn finds that sink by handler and unadvises it.
		image.OnProgress += Progress;
		image.OnBuffer += Buffer;
		image.OnTestWriteDisabled += TestWriteDisabled;
		Burn("Image burner", image.Burn);
		image.OnProgress -= Progress;
		image.OnBuffer -= Buffer;
		image.OnTestWriteDisabled -= TestWriteDisabled;

		VideoCDBurner videoCd = new VideoCDBurnerStandIn();
		videoCd.OnProgress += Progress;
		videoCd.OnBuffer += Buffer;
		videoCd.OnTestWriteDisabled += TestWriteDisabled;
		Burn("Video CD burner", videoCd.Burn);
		videoCd.OnProgress -= Progress;
		videoCd.OnBuffer -= Buffer;
		videoCd.OnTestWriteDisabled -= TestWriteDisabled;

		SuperVideoCdBurner superVideoCd = new SuperVideoCdBurnerStandIn();
		superVideoCd.OnProgress += Progress;
		superVideoCd.OnBuffer += Buffer;
		superVideoCd.OnTestWriteDisabled += TestWriteDisabled;
		Burn("Super video CD burner", superVideoCd.Burn);
		superVideoCd.OnProgress -= Progress;
		superVideoCd.OnBuffer -= Buffer;
		superVideoCd.OnTestWriteDisabled -= TestWriteDisabled;

		Sessions sessions = new SessionsStandIn();
		// The foreach calls GetEnumerator inside the lambda, so its refusal is thrown within Try
		// and printed.
		Try("Sessions", () => { foreach (object session in sessions) Console.WriteLine("Session " + session); });
		Tracks tracks = new TracksStandIn();
		Try("Tracks", () => { foreach (object track in tracks) Console.WriteLine("Track " + track); });
	}

	/// <summary>
	/// The test burn (true) and the real burn (false) each get their own Try, so a refused test
	/// burn does not stop the second call.
	/// </summary>
	private static void Burn(string burner, Action<bool> burn)
	{
		Try(burner + " test burn", () => burn(true));
		Try(burner + " burn", () => burn(false));
	}

	/// <summary>
	/// "done" is printed only when the action returns; only COMException is caught, so any other
	/// exception leaves Main.
	/// </summary>
	private static void Try(string job, Action action)
	{
		try
		{
			action();
			Console.WriteLine(job + ": done");
		}
		catch (COMException e)
		{
			STARBURN_RESULT_CODES code = (STARBURN_RESULT_CODES)e.HResult;
			// The cast succeeds for any HResult, so Enum.IsDefined chooses the output: a thrown
			// result code prints its name, while an undefined value such as -2147220992 prints
			// "unknown result code 0x80040200".
			Console.WriteLine(job + ": " + (Enum.IsDefined(code) ? code.ToString() : "unknown result code 0x" + e.HResult.ToString("x")));
		}
	}

	private static void Progress(int percent, int timeRemaining)
	{
		Console.WriteLine("Progress " + percent + "%, " + timeRemaining + " s remaining");
	}

	private static void Buffer(int percent)
	{
		Console.WriteLine("Buffer " + percent + "%");
	}

	private static void TestWriteDisabled()
	{
		Console.WriteLine("Test write disabled");
	}
}
