/*
 * Stand-in for the native disc-burning component, which is a device and host program and is not
 * rebuilt here. The component object refuses every licence, as no key exists for it, so it is
 * never initialized: its other members and the session and track collections answer
 * STARBURN_ERR_COMPONENT_NOT_INITIALIZED, the way the native object fails a call, as a
 * COMException carrying the result code.
 */
using System.Collections;
using System.Runtime.InteropServices;

namespace MisaFen.StarBurnX.Stubs
{
	internal static class Refusal
	{
		internal static COMException Of(STARBURN_RESULT_CODES code)
		{
			return new COMException(code.ToString(), (int)code);
		}
	}

	public sealed class StarBurnXStandIn : StarBurnX
	{
		/// <summary>
		/// Every licence is refused, an empty one too.
		/// </summary>
		public void Initialize(string license)
		{
			throw Refusal.Of(STARBURN_RESULT_CODES.STARBURN_ERR_INVALID_LICENSE);
		}

		public void Uninitialize()
		{
			throw Refusal.Of(STARBURN_RESULT_CODES.STARBURN_ERR_COMPONENT_NOT_INITIALIZED);
		}

		public void Refresh()
		{
			throw Refusal.Of(STARBURN_RESULT_CODES.STARBURN_ERR_COMPONENT_NOT_INITIALIZED);
		}
	}

	public sealed class SessionsStandIn : Sessions
	{
		public IEnumerator GetEnumerator()
		{
			throw Refusal.Of(STARBURN_RESULT_CODES.STARBURN_ERR_COMPONENT_NOT_INITIALIZED);
		}
	}

	public sealed class TracksStandIn : Tracks
	{
		public IEnumerator GetEnumerator()
		{
			throw Refusal.Of(STARBURN_RESULT_CODES.STARBURN_ERR_COMPONENT_NOT_INITIALIZED);
		}
	}
}
