/*
 * Declares the managed COM interop types for a native disc-burning component. It has dual dispatch
 * interfaces for the image burner, the video CD and super video CD burners, and the component
 * object itself. Each burner also has a dispatch-only event interface with matching managed
 * delegates. There are collection interfaces for sessions and tracks, coclass wrappers that
 * forward every call to the native object, and enums of the component's numeric codes. A caller
 * creates a wrapper class, calls its methods, and receives progress through the event interface
 * named in that class's ComSourceInterfaces attribute. Calls reach native code only by GUID and
 * DispId, so those values must not change.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections;

namespace MisaFen.StarBurnX
{
	/// <summary>
	/// Dual interface of the image burner; each DispId routes the call through IDispatch, so
	/// renumbering one would invoke a different native member, and FNonExtensible tells late-bound
	/// callers no members are added at run time.
	/// </summary>
	[Guid("87027BAD-8E8F-4409-914F-DBE0BEAB1DAD"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
	public interface IImageBurner
	{
		/// <summary>
		/// Passing true asks for a test burn rather than a real write; the event interface has a
		/// separate callback, OnTestWriteDisabled, tied to that mode.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		void Burn([In] bool TestBurn);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		void Cancel();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		void Verify();
	}

	/// <summary>
	/// Dispatch-only event interface: the native side fires each callback through Invoke by DispId,
	/// so the DispIds here, not the declaration order, must match what it raises.
	/// </summary>
	[Guid("A17148AF-9A6A-43D9-BFDE-BDB646D52AD7"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IImageBurnerEvents
	{
		/// <summary>
		/// PreserveSig keeps the declared signature, so no HRESULT is turned into an exception
		/// around this callback.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
		void OnProgress([In] int Percent, [In] int TimeRemaining);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
		void OnBuffer([In] int Percent);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
		void OnTestWriteDisabled();
	}

	/// <summary>
	/// Managed handler types with the same parameters as the image burner's callbacks, for
	/// subscribing to events on ImageBurnerClass; ComVisible(false) keeps them out of what COM
	/// sees.
	/// </summary>
	[ComVisible(false)]
	public delegate void IImageBurnerEvents_OnBufferEventHandler([In] int Percent);

	[ComVisible(false)]
	public delegate void IImageBurnerEvents_OnProgressEventHandler([In] int Percent, [In] int TimeRemaining);

	[ComVisible(false)]
	public delegate void IImageBurnerEvents_OnTestWriteDisabledEventHandler();

	/// <summary>
	/// Managed events of IImageBurnerEvents, with the handler types declared above; the runtime routes
	/// += and -= to the provider named in ComEventInterface, created with the native object.
	/// </summary>
	[ComVisible(false), ComEventInterface(typeof(IImageBurnerEvents), typeof(IImageBurnerEvents_EventProvider))]
	public interface IImageBurnerEvents_Event
	{
		event IImageBurnerEvents_OnProgressEventHandler OnProgress;

		event IImageBurnerEvents_OnBufferEventHandler OnBuffer;

		event IImageBurnerEvents_OnTestWriteDisabledEventHandler OnTestWriteDisabled;
	}

	/// <summary>
	/// Session collection exposed only through enumeration; deriving from IEnumerable lets foreach
	/// walk it.
	/// </summary>
	[Guid("9CAACAB0-6D9B-476C-88CE-5359DEC7CFBD"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface ISessions : IEnumerable
	{
		/// <summary>
		/// DispId -4 is the standard COM new-enum member; the custom marshaler wraps the returned
		/// IEnumVARIANT as an IEnumerator, and new hides the inherited IEnumerable.GetEnumerator so
		/// calls go to this COM member.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
	}

	/// <summary>
	/// Top-level component interface; Initialize hands the license string to native code as a BSTR.
	/// </summary>
	[Guid("9A7FED2D-C4DB-4A40-B1EA-4B8301CA3242"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface IStarBurnX
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void Initialize([MarshalAs(UnmanagedType.BStr), In] string license);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void Uninitialize();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		void Refresh();
	}

	/// <summary>
	/// Cancel is DispId 4 and Burn is DispId 7 here, while the image burner uses 4 for Cancel and 3
	/// for Burn; each interface numbers its own members, so DispIds must not be copied between
	/// them.
	/// </summary>
	[Guid("713E6E1D-CA5A-4F39-AE45-9E38B6230523"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface ISuperVideoCdBurner
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		void Cancel();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		void Burn([In] bool TestBurn);
	}

	/// <summary>
	/// Same three callbacks and DispIds as the image burner's events but a distinct GUID, so a sink
	/// registered for one burner's events is a different COM interface from the other's.
	/// </summary>
	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("F34845C6-EBC3-4231-A225-D01874E28E97")]
	public interface ISuperVideoCdBurnerEvents
	{
		[DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void OnProgress([In] int Percent, [In] int TimeRemaining);

		[DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void OnBuffer([In] int Percent);

		[DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void OnTestWriteDisabled();
	}

	/// <summary>
	/// Handler types matching the super video CD burner's callbacks, hidden from COM like the image
	/// burner's.
	/// </summary>
	[ComVisible(false)]
	public delegate void ISuperVideoCdBurnerEvents_OnBufferEventHandler([In] int Percent);

	[ComVisible(false)]
	public delegate void ISuperVideoCdBurnerEvents_OnProgressEventHandler([In] int Percent, [In] int TimeRemaining);

	[ComVisible(false)]
	public delegate void ISuperVideoCdBurnerEvents_OnTestWriteDisabledEventHandler();

	/// <summary>
	/// Managed events of ISuperVideoCdBurnerEvents, with the handler types declared above; the runtime routes
	/// += and -= to the provider named in ComEventInterface, created with the native object.
	/// </summary>
	[ComVisible(false), ComEventInterface(typeof(ISuperVideoCdBurnerEvents), typeof(ISuperVideoCdBurnerEvents_EventProvider))]
	public interface ISuperVideoCdBurnerEvents_Event
	{
		event ISuperVideoCdBurnerEvents_OnProgressEventHandler OnProgress;

		event ISuperVideoCdBurnerEvents_OnBufferEventHandler OnBuffer;

		event ISuperVideoCdBurnerEvents_OnTestWriteDisabledEventHandler OnTestWriteDisabled;
	}

	/// <summary>
	/// Track collection shaped like ISessions: only enumeration is declared, through the same
	/// DispId -4 marshaling.
	/// </summary>
	[Guid("9D2BEF4C-D90B-4172-90AF-A7A31890434F"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface ITracks : IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[DispId(-4)]
		new IEnumerator GetEnumerator();
	}

	/// <summary>
	/// Uses the same DispIds as the super video CD burner, 4 for Cancel and 7 for Burn, but has its
	/// own GUID and is marked non-extensible.
	/// </summary>
	[Guid("C96DD911-8CB1-49F2-A1E6-4721EEEB293E"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
	public interface IVideoCdBurner
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		void Cancel();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		void Burn([In] bool TestBurn);
	}

	/// <summary>
	/// Event interface for the video CD burner, with the same three DispIds as the other burners'
	/// event interfaces.
	/// </summary>
	[Guid("B3ED55C2-4DE3-4B5C-8AFE-AC4761BB14FA"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IVideoCdBurnerEvents
	{
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
		void OnProgress([In] int Percent, [In] int TimeRemaining);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
		void OnBuffer([In] int Percent);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
		void OnTestWriteDisabled();
	}

	/// <summary>
	/// Handler types matching the video CD burner's callbacks.
	/// </summary>
	[ComVisible(false)]
	public delegate void IVideoCdBurnerEvents_OnBufferEventHandler([In] int Percent);

	[ComVisible(false)]
	public delegate void IVideoCdBurnerEvents_OnProgressEventHandler([In] int Percent, [In] int TimeRemaining);

	[ComVisible(false)]
	public delegate void IVideoCdBurnerEvents_OnTestWriteDisabledEventHandler();

	/// <summary>
	/// Managed events of IVideoCdBurnerEvents, with the handler types declared above; the runtime routes
	/// += and -= to the provider named in ComEventInterface, created with the native object.
	/// </summary>
	[ComVisible(false), ComEventInterface(typeof(IVideoCdBurnerEvents), typeof(IVideoCdBurnerEvents_EventProvider))]
	public interface IVideoCdBurnerEvents_Event
	{
		event IVideoCdBurnerEvents_OnProgressEventHandler OnProgress;

		event IVideoCdBurnerEvents_OnBufferEventHandler OnBuffer;

		event IVideoCdBurnerEvents_OnTestWriteDisabledEventHandler OnTestWriteDisabled;
	}

	/// <summary>
	/// Coclass interface with the GUID of IImageBurner; new ImageBurner() creates ImageBurnerClass.
	/// </summary>
	[Guid("87027BAD-8E8F-4409-914F-DBE0BEAB1DAD"), ComImport, CoClass(typeof(ImageBurnerClass))]
	public interface ImageBurner : IImageBurner, IImageBurnerEvents_Event
	{
	}

	/// <summary>
	/// FCanCreate lets the class be created with new, which makes the runtime create the native
	/// object from the class GUID. ComSourceInterfaces names the event interface by full name,
	/// ending the list with a double null, so the runtime can connect the OnProgress, OnBuffer and
	/// OnTestWriteDisabled events. ClassInterfaceType.None generates no extra class interface.
	/// </summary>
	[Guid("28DF9B49-991B-431C-ACA5-0FF4FADFF15F"), ComImport, ComSourceInterfaces("MisaFen.StarBurnX.IImageBurnerEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
	public class ImageBurnerClass : IImageBurner, ImageBurner, IImageBurnerEvents_Event
	{
		/// <summary>
		/// Extern with InternalCall has no managed body: the runtime dispatches the call to the COM
		/// object using DispId 3, the same as IImageBurner.Burn.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern void Burn([In] bool TestBurn);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern void Cancel();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		public virtual extern void Verify();

		public virtual extern event IImageBurnerEvents_OnProgressEventHandler OnProgress;

		public virtual extern event IImageBurnerEvents_OnBufferEventHandler OnBuffer;

		public virtual extern event IImageBurnerEvents_OnTestWriteDisabledEventHandler OnTestWriteDisabled;
	}

	/// <summary>
	/// Values encode the setting directly. VBR entries equal the quality in the name, e.g. Q25 is
	/// 25. CBR entries equal bits per second, e.g. 128K is 128000 and 320K is 320000. Zero means
	/// uncompressed.
	/// </summary>
	public enum STARBURN_AUDIO_COMPRESSION
	{
		STARBURN_AUDIO_UNCOMPRESSED,
		STARBURN_AUDIO_COMPRESSION_WMA_LOSSLESS_VBR_Q100 = 1,
		STARBURN_AUDIO_COMPRESSION_WMA_VBR_Q10 = 10,
		STARBURN_AUDIO_COMPRESSION_WMA_VBR_Q25 = 25,
		STARBURN_AUDIO_COMPRESSION_WMA_VBR_Q50 = 50,
		STARBURN_AUDIO_COMPRESSION_WMA_VBR_Q75 = 75,
		STARBURN_AUDIO_COMPRESSION_WMA_VBR_Q90 = 90,
		STARBURN_AUDIO_COMPRESSION_WMA_VBR_Q98 = 98,
		STARBURN_AUDIO_COMPRESSION_WMA_CBR_32K = 32000,
		STARBURN_AUDIO_COMPRESSION_WMA_CBR_48K = 48000,
		STARBURN_AUDIO_COMPRESSION_WMA_CBR_64K = 64000,
		STARBURN_AUDIO_COMPRESSION_WMA_CBR_80K = 80000,
		STARBURN_AUDIO_COMPRESSION_WMA_CBR_96K = 96000,
		STARBURN_AUDIO_COMPRESSION_WMA_CBR_128K = 128000,
		STARBURN_AUDIO_COMPRESSION_WMA_CBR_160K = 160000,
		STARBURN_AUDIO_COMPRESSION_WMA_CBR_192K = 192000,
		STARBURN_AUDIO_COMPRESSION_WMA_CBR_256K = 256000,
		STARBURN_AUDIO_COMPRESSION_WMA_CBR_320K = 320000
	}

	/// <summary>
	/// Values are 0, 2 and 4; a cast from 1 or 3 yields an unnamed value.
	/// </summary>
	public enum STARBURN_BOOT_IMAGE_TYPE
	{
		STARBURN_BOOT_IMAGE_CDROM,
		STARBURN_BOOT_IMAGE_FLOPPY = 2,
		STARBURN_BOOT_IMAGE_HDD = 4
	}

	public enum STARBURN_DISC_STATUS
	{
		STARBURN_DISC_STATUS_EMPTY,
		STARBURN_DISC_STATUS_INCOMPLETE,
		STARBURN_DISC_STATUS_COMPLETE
	}

	/// <summary>
	/// Single types are distinct bits, and the last four entries are masks built from them, so test
	/// membership with (type &amp; mask) != 0 rather than with equality.
	/// </summary>
	public enum STARBURN_DISC_TYPE
	{
		/// <summary>
		/// NONE is 0 and UNKNOWN is 1; neither shares a bit with any mask below, so a masked test
		/// on either gives false.
		/// </summary>
		STARBURN_DISC_TYPE_NONE,
		STARBURN_DISC_TYPE_UNKNOWN,
		STARBURN_DISC_TYPE_CD_ROM = 2,
		STARBURN_DISC_TYPE_CD_ROM_DD = 0x800,
		STARBURN_DISC_TYPE_DVD_ROM = 0x10,
		STARBURN_DISC_TYPE_DVD_RAM = 0x20,
		STARBURN_DISC_TYPE_CD_R_DD = 0x1000,
		STARBURN_DISC_TYPE_CD_R = 4,
		STARBURN_DISC_TYPE_DVD_R = 0x40,
		STARBURN_DISC_TYPE_DVD_PLUS_R = 0x200,
		STARBURN_DISC_TYPE_DVD_PLUS_R_DL = 0x8000,
		STARBURN_DISC_TYPE_CD_RW = 8,
		STARBURN_DISC_TYPE_CD_RW_DD = 0x2000,
		STARBURN_DISC_TYPE_DVD_RW_RO = 0x80,
		STARBURN_DISC_TYPE_DVD_RW_SR = 0x100,
		/// <summary>
		/// 0x180 is 0x80 | 0x100, so it matches either DVD-RW entry above.
		/// </summary>
		STARBURN_DISC_TYPE_DVD_RW = 0x180,
		STARBURN_DISC_TYPE_DVD_PLUS_RW = 0x400,
		/// <summary>
		/// CD is 0x2|0x4|0x8|0x800|0x1000|0x2000 = 0x380e, every CD type above; DVD 0x87f0 likewise
		/// covers every DVD type, 0x10 through 0x400 plus 0x8000.
		/// </summary>
		STARBURN_DISC_TYPE_CD = 0x380e,
		STARBURN_DISC_TYPE_DVD = 0x87f0,
		/// <summary>
		/// RECORDABLE 0xb7cc combines every R and RW type but leaves out the ROM types and DVD_RAM
		/// (0x20); ERASABLE 0x2588 keeps only CD_RW, CD_RW_DD, both DVD_RW entries and DVD_PLUS_RW.
		/// </summary>
		STARBURN_DISC_TYPE_RECORDABLE = 0xb7cc,
		STARBURN_DISC_TYPE_ERASABLE = 0x2588
	}

	public enum STARBURN_DRIVE_STATE
	{
		STARBURN_DRIVE_STATE_READY,
		STARBURN_DRIVE_STATE_TRAY_OPENED,
		STARBURN_DRIVE_STATE_REMOVED
	}

	/// <summary>
	/// Choices for a file name that already exists: skip the new file, replace the old one, or
	/// rename the new one (0, 1, 2).
	/// </summary>
	public enum STARBURN_NAME_COLLISION_SOLUTION
	{
		STARBURN_NAME_COLLISION_SKIP_NEW,
		STARBURN_NAME_COLLISION_REPLACE_OLD,
		STARBURN_NAME_COLLISION_RENAME_NEW
	}

	/// <summary>
	/// Zero is success; errors run without gaps from 0x275 (629) to 0x2a0 (672), then jump to
	/// 0x500 and 0x501. Any other number still casts to this enum, so check with Enum.IsDefined
	/// before trusting a name.
	/// </summary>
	public enum STARBURN_RESULT_CODES
	{
		STARBURN_OPERATION_SUCCEEDED = 0,
		STARBURN_ERR_SDK_ERROR = 0x275,
		STARBURN_ERR_INVALID_ARG_TYPE = 0x276,
		STARBURN_ERR_INCORRECT_VALUE_RANGE = 0x277,
		STARBURN_ERR_OUT_OF_MEMORY = 0x278,
		STARBURN_ERR_INDEX_OUT_OF_RANGE = 0x279,
		STARBURN_ERR_OBJECT_IS_BUSY = 0x27a,
		STARBURN_ERR_DEVICE_NOT_SPECIFIED = 0x27b,
		STARBURN_ERR_DEVICE_NOT_READY = 0x27c,
		STARBURN_ERR_DEVICE_DISCONNECTED = 0x27d,
		STARBURN_ERR_DEVICE_READ_ONLY = 0x27e,
		STARBURN_ERR_DEVICE_FEATURE_NOT_SUPPORTED = 0x27f,
		STARBURN_ERR_WRITEMODE_NOT_SUPPORTED = 0x280,
		STARBURN_ERR_DISC_READ_ONLY = 0x281,
		STARBURN_ERR_DISC_NOT_ERASED = 0x282,
		STARBURN_ERR_NO_DISC_OR_DISC_UNKNOWN = 0x283,
		STARBURN_ERR_UNKNOWN_DISC_FILE_SYSTEM = 0x284,
		STARBURN_ERR_UNSUPPORTED_DISC_FILE_SYSTEM = 0x285,
		STARBURN_ERR_DISC_TYPE_INCORRECT = 0x286,
		STARBURN_ERR_DISC_FINALIZED = 0x287,
		STARBURN_ERR_DISC_NO_FREE_SPACE = 0x288,
		STARBURN_ERR_DISC_READ_ERROR = 0x289,
		STARBURN_ERR_INCORRECT_IMAGE_STATE = 0x28a,
		STARBURN_ERR_INCORRECT_TRACK_NUMBER = 0x28b,
		STARBURN_ERR_INCORRECT_TRACK_TYPE = 0x28c,
		STARBURN_ERR_INCORRECT_SPEED_VALUE = 0x28d,
		STARBURN_ERR_WRONG_LBA_ADDRESS = 0x28e,
		STARBURN_ERR_FILE_NAME_DUPLICATION = 0x28f,
		STARBURN_ERR_FILE_NOT_FOUND = 0x290,
		STARBURN_ERR_FILE_NOT_SPECIFIED = 0x291,
		STARBURN_ERR_FILE_NAME_INVALID = 0x292,
		STARBURN_ERR_FILE_WRONG_SIZE = 0x293,
		STARBURN_ERR_FILE_WRONG_STATE = 0x294,
		STARBURN_ERR_FILE_WRONG_TYPE = 0x295,
		STARBURN_ERR_FS_FILE_SHARING_VIOLATION = 0x296,
		STARBURN_ERR_FS_FILE_CREATION = 0x297,
		STARBURN_ERR_FS_FILE_WRITE = 0x298,
		STARBURN_ERR_UNSUPPORTED_MEDIA_FILE = 0x299,
		STARBURN_ERR_INCORRECT_AUDIOSTREAM_SIZE = 0x29a,
		STARBURN_ERR_INCORRECT_FILE_SIZE = 0x29b,
		STARBURN_ERR_TRACK_NOT_ADDED = 0x29c,
		STARBURN_ERR_DVD_TREE_WRONG_STRUCTURE = 0x29d,
		STARBURN_ERR_DVD_TREE_FAILED = 0x29e,
		STARBURN_ERR_NO_DATA = 0x29f,
		STARBURN_ERR_VERIFY_DISC_FAILED = 0x2a0,
		STARBURN_ERR_INVALID_LICENSE = 0x500,
		STARBURN_ERR_COMPONENT_NOT_INITIALIZED = 0x501
	}

	/// <summary>
	/// Auto is 0 and each explicit mode is its own bit: 1, 2, 4, 8.
	/// </summary>
	public enum STARBURN_WRITE_MODE
	{
		STARBURN_WRITE_MODE_AUTO,
		STARBURN_WRITE_MODE_TAO = 1,
		STARBURN_WRITE_MODE_SAO = 2,
		STARBURN_WRITE_MODE_DAO_16 = 4,
		STARBURN_WRITE_MODE_DAO_96 = 8
	}

	/// <summary>
	/// Coclass interface with the GUID of ISessions; new Sessions() creates SessionsClass.
	/// </summary>
	[Guid("9CAACAB0-6D9B-476C-88CE-5359DEC7CFBD"), ComImport, CoClass(typeof(SessionsClass))]
	public interface Sessions : ISessions
	{
	}

	/// <summary>
	/// Not marked FCanCreate, unlike the burner classes and StarBurnXClass; it enumerates through
	/// the same custom-marshaled DispId -4 member as ISessions.
	/// </summary>
	[Guid("4EE12AA6-A781-490F-96DA-783969C58A1A"), ComImport, ClassInterface(ClassInterfaceType.None)]
	public class SessionsClass : ISessions, Sessions, IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[DispId(-4)]
		public virtual extern IEnumerator GetEnumerator();
	}

	/// <summary>
	/// Coclass interface with the GUID of IStarBurnX; new StarBurnX() creates StarBurnXClass.
	/// </summary>
	[Guid("9A7FED2D-C4DB-4A40-B1EA-4B8301CA3242"), ComImport, CoClass(typeof(StarBurnXClass))]
	public interface StarBurnX : IStarBurnX
	{
	}

	/// <summary>
	/// Creatable wrapper for the component object; its three extern methods forward by DispIds 1 to
	/// 3 as in IStarBurnX.
	/// </summary>
	[Guid("B756C224-A1EA-44F8-95C1-9F726040C800"), ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
	public class StarBurnXClass : IStarBurnX, StarBurnX
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern void Initialize([MarshalAs(UnmanagedType.BStr), In] string license);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		public virtual extern void Uninitialize();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern void Refresh();
	}

	/// <summary>
	/// Coclass interface with the GUID of ISuperVideoCdBurner; new SuperVideoCdBurner() creates SuperVideoCdBurnerClass.
	/// </summary>
	[Guid("713E6E1D-CA5A-4F39-AE45-9E38B6230523"), ComImport, CoClass(typeof(SuperVideoCdBurnerClass))]
	public interface SuperVideoCdBurner : ISuperVideoCdBurner, ISuperVideoCdBurnerEvents_Event
	{
	}

	/// <summary>
	/// Creatable wrapper whose events come from ISuperVideoCdBurnerEvents; Cancel and Burn forward
	/// by DispIds 4 and 7.
	/// </summary>
	[Guid("5C7AED05-A231-4EF8-92B9-1172BE5BE54A"), ComSourceInterfaces("MisaFen.StarBurnX.ISuperVideoCdBurnerEvents\0\0"), ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
	public class SuperVideoCdBurnerClass : ISuperVideoCdBurner, SuperVideoCdBurner, ISuperVideoCdBurnerEvents_Event
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern void Cancel();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		public virtual extern void Burn([In] bool TestBurn);

		public virtual extern event ISuperVideoCdBurnerEvents_OnProgressEventHandler OnProgress;

		public virtual extern event ISuperVideoCdBurnerEvents_OnBufferEventHandler OnBuffer;

		public virtual extern event ISuperVideoCdBurnerEvents_OnTestWriteDisabledEventHandler OnTestWriteDisabled;
	}

	/// <summary>
	/// Coclass interface with the GUID of ITracks; new Tracks() creates TracksClass.
	/// </summary>
	[Guid("9D2BEF4C-D90B-4172-90AF-A7A31890434F"), ComImport, CoClass(typeof(TracksClass))]
	public interface Tracks : ITracks
	{
	}

	/// <summary>
	/// Like SessionsClass, not marked creatable, and it enumerates through DispId -4.
	/// </summary>
	[Guid("AE860CE7-C15E-4B9C-BA5B-2EB38369E4AF"), ComImport, ClassInterface(ClassInterfaceType.None)]
	public class TracksClass : ITracks, Tracks, IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[DispId(-4)]
		public virtual extern IEnumerator GetEnumerator();
	}

	/// <summary>
	/// Coclass interface with the GUID of IVideoCdBurner; new VideoCDBurner() creates VideoCDBurnerClass.
	/// </summary>
	[Guid("C96DD911-8CB1-49F2-A1E6-4721EEEB293E"), ComImport, CoClass(typeof(VideoCDBurnerClass))]
	public interface VideoCDBurner : IVideoCdBurner, IVideoCdBurnerEvents_Event
	{
	}

	/// <summary>
	/// The class name spells CD in capitals while its interfaces use Cd; it still forwards Cancel
	/// and Burn by DispIds 4 and 7 and raises events from IVideoCdBurnerEvents.
	/// </summary>
	[Guid("4019D36C-8251-4C2E-A287-CFAF19C2B548"), ComImport, ComSourceInterfaces("MisaFen.StarBurnX.IVideoCdBurnerEvents\0\0"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class VideoCDBurnerClass : IVideoCdBurner, VideoCDBurner, IVideoCdBurnerEvents_Event
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern void Cancel();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		public virtual extern void Burn([In] bool TestBurn);

		public virtual extern event IVideoCdBurnerEvents_OnProgressEventHandler OnProgress;

		public virtual extern event IVideoCdBurnerEvents_OnBufferEventHandler OnBuffer;

		public virtual extern event IVideoCdBurnerEvents_OnTestWriteDisabledEventHandler OnTestWriteDisabled;
	}
}
