/*
 * Declares managed copies of a camera SDK's native types, constants and entry points so C# code
 * can call CDSDK.dll through platform invoke. cdAPI holds the imported functions. Each returns a
 * uint status that callers compare against the cdError codes, and many pass handles back through
 * ref uint parameters. cdType supplies the structs those calls fill, the callback delegates they
 * accept, and option and property values, while cdEvent supplies masks for splitting an event
 * value. Struct layouts and string sizes must match the native side byte for byte, because the
 * marshaller copies fields in declaration order.
 */
using System;
using System.Runtime.InteropServices;

namespace LorreNix.CanonSDK
{
    /// <summary>
    /// Summary description for cdError.
    /// </summary>
    public class cdError
    {
        /// <summary>
        /// Compare a cdAPI result with cdOK to detect success; the other constants name specific
        /// failure codes.
        /// </summary>
        public const uint cdOK = 0x0000;
        public const uint cdHANDLE_NOT_FOUND = 0x0C0000F2;
        public const uint cdPROTECTION_VIOLATION = 0x0C000009;
        public const uint cdINVALID_PARAMETER = 0x0060; //This API was fail by wrong parameter
        public const uint cdINVALID_HANDLE = 0x0061; //This API was frail because hCamera was opened
        public const uint cdINVALID_POINTER = 0x0062; //This API was fail by pointer NULL

    }

    /// <summary>
    /// Summary description for cdEvent.
    /// </summary>
    public class cdEvent
    {
        /// <summary>
        /// These masks split one event value into fields: for example, 0x00020005 &amp;
        /// cdEVENT_SEVERITY_MASK gives 0x00020000, which matches cdEVENT_SEVERITY_WARNING, and
        /// 0x00020005 &amp; cdEVENT_EVENTID_MASK gives 0x0005.
        /// </summary>
        public const uint cdEVENT_ISSPECIFIC_MASK = 0x08000000; //Check IsSecific Flag
        public const uint cdEVENT_RESERVED_MASK = 0x07F00000;
        public const uint cdEVENT_SEVERITY_MASK = 0x000F0000; //To check severity
        public const uint cdEVENT_EVENTID_MASK = 0x0000FFFF; //To check Event ID

        /// <summary>
        /// Compare an event against these severity values only after masking it with
        /// cdEVENT_SEVERITY_MASK, because the ID and flag bits in the raw value would make a direct
        /// equality test fail.
        /// </summary>
        public const uint cdEVENT_SEVERITY_NONE = 0x00000000; //some thing happen , but normal status (ex, auto shutdown)
        public const uint cdEVENT_SEVERITY_WARNING = 0x00020000; //Back Ground Print Error,Battery low...	
        public const uint cdEVENT_SEVERITY_SHUTDOWN = 0x00040000; //Force Camera ShutDown.

    }

    public class cdType
    {
        /// <summary>
        /// Native code calls back through this delegate, so the instance passed to
        /// CDRegisterEventCallbackFunction must stay referenced while the camera may raise events;
        /// otherwise the garbage collector can reclaim it while native code still holds the
        /// pointer.
        /// </summary>
        public delegate uint cdEventCallbackFunction(uint EventID, string pData, uint DataSize, uint Context);

        /// <summary>
        /// Without a StructLayout attribute, C# lays the fields out sequentially by default, and
        /// Name is marshalled as an inline 512-character buffer rather than as a pointer.
        /// </summary>
        public struct cdItemInfo
        {
            public uint Type; //enum cdITEM_TYPE
            public uint Attributes; //this API Reserve long size param	
            public uint TimeStamp; //this API Reserve long size param	
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
			public string Name;
            public uint Size; //this API Reserve long size param	
            public uint numThumbnail;
            public uint numPicture;
            public uint numMovie;
            public uint numSound;

        }

		/// <summary>
		/// cdPortDescriptionUnion overlays the three port description structs, so their sizes
		/// decide the union's size; this one holds a four-byte ModelID followed by a 76-character
		/// inline name.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct cdPortDescripRsrvd
		{
            public uint ModelID;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=76)]
            public string szLaunchedDeviceName;
		}

		/// <summary>
		/// CharSet.Unicode makes DeviceInternalName a buffer of 128 wide characters, unlike the
		/// ANSI default used by the sibling structs.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		public struct cdPortDescripSTI
		{
			public uint DataType;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=128)]
			public string DeviceInternalName;
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct cdPortDescripWIA
		{
			public uint DataType;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=512)]
			public string szLaunchedDeviceName;
		}

        /// <summary>
        /// Explicit layout puts every member at offset 0, so the members share the same bytes and
        /// writing one overwrites the others. The union does not record which member is valid; the
        /// enclosing cdSourceInfo carries PortType beside it.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        public struct cdPortDescriptionUnion
        {
			[FieldOffset(0)] public cdPortDescripSTI STI;
            [FieldOffset(0)] public cdPortDescripWIA WIA;
			[FieldOffset(0)] public cdPortDescripRsrvd rsrvd;
        }

		/// <summary>
		/// Like the event delegate, an instance passed to CDGetImageData must stay referenced for
		/// as long as native code may report progress through it.
		/// </summary>
		public delegate void cdProgressCallbackFunction(uint Progress,ushort cdProgressStatus, uint Context);

		/// <summary>
		/// CDEnumDeviceNext fills this struct and CDOpenSource takes it back by reference, so one
		/// instance can carry a device's description from enumeration to opening.
		/// </summary>
		public struct cdSourceInfo
		{
			public uint SourceType;
			public uint rsrvd;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
			public string Name;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
			public string NameInOS;
			public uint PortType;
			public cdType.cdPortDescriptionUnion u;
		}

		/// <summary>
		/// Passed by reference to CDGetImageData. lpszFileName is marshalled as a pointer to a
		/// null-terminated ANSI string, and cdMEMTYPE_FILE is the only memory-type constant defined
		/// in this file.
		/// </summary>
		public struct cdStgMedium
		{
			public uint Type;
			public cdStgMediumUnion u;
		}

		public struct cdStgMediumUnion
		{
			[MarshalAs(UnmanagedType.LPStr)]
			public string lpszFileName;
		}

        /// <summary>
        /// CDGetSDKVersion fills this struct and CDStartSDK takes it by reference; chVersion is a
        /// 32-character inline buffer that follows four ushort fields.
        /// </summary>
        public struct cdVersionInfo
        {
            public ushort Size;
            public ushort MajorVersion;
            public ushort MinorVersion;
            public ushort ReleaseVersion;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string chVersion;
        }

        /// <summary>
        /// The marshaller maps a bool in a struct to a four-byte Win32 BOOL by default, so the
        /// native layout needs a four-byte field at isRemoveable.
        /// </summary>
        public struct cdVolumeInfo
		{
			public ushort HWtype; //Number of Header SpecialArea's Sectors
			public bool isRemoveable;
			public ulong TotalSpace;
			public ulong FreeSpace;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
			public string Name;
		}

        /// <summary>
        /// Enumeration options are single bits, so they can be combined with |; for example,
        /// cdENUM_HAS_THUMBNAIL | cdENUM_MOVIE_TOO gives 0x00000003.
        /// </summary>
        public const uint cdENUM_HAS_THUMBNAIL = 0x00000001;
        public const uint cdENUM_MOVIE_TOO = 0x00000002;
        public const uint cdENUM_MOVIE_ONLY = 0x00000004;
        public const uint cdENUM_NAME_CHECK_OP_1 = 0x00000008; //Camera Name starts "IMG_"	
        public const uint cdENUM_ALL_ITEM = 0x00010000;

        /// <summary>
        /// Item types are small sequential values, not bits, so they are tested for equality
        /// against cdItemInfo.Type rather than masked.
        /// </summary>
        public const uint cdITEM_TYPE_SUB_FOLDER = 0x00000001;
        public const uint cdITEM_TYPE_IMAGE_ITEM = 0x00000002;
        public const uint cdITEM_TYPE_FILE = 0x00000003;

        public const uint cdDATA_TYPE_THUMBNAIL = 0x00000010;
        public const uint cdDATA_TYPE_MOVIE = 0x00000040;
        public const uint cdDATA_TYPE_SOUND = 0x00000030;
        public const uint cdDATA_TYPE_PREVIEW_JPEG = 0x60;

        public const uint cdMEMTYPE_FILE = 0;

        /// <summary>
        /// cdIMG_PROP_ROTATION_ANGLE differs from this base value only by bit 0x08000000:
        /// 0x00001800 | 0x08000000 = 0x08001800.
        /// </summary>
        public const uint cdBASE_IMG_PROP_ROTATION_ANGLE = 0x00001800; 
        public const uint cdIMG_PROP_ROTATION_ANGLE = 0x08001800; 
        public const uint cdIMG_PROP_LOSSLESS_ROTATION_ANGLE = 0x08008300;
    }
    /// <summary>
    /// Calls into the camera SDK's native library.
    /// </summary>
    public class cdAPI
    {
        /// <summary>
        /// Each import uses the default platform-invoke settings (Winapi calling convention, ANSI
        /// strings). Each enumeration family returns a uint handle through its Reset call's ref
        /// parameter, and the matching Next, count and Release calls take that handle by value.
        /// </summary>
        [DllImport("CDSDK.dll")] public static extern uint CDStartSDK(ref cdType.cdVersionInfo pVersion, uint Option);
        [DllImport("CDSDK.dll")] public static extern uint CDGetSDKVersion(ref cdType.cdVersionInfo pVersion);
        [DllImport("CDSDK.dll")] public static extern uint CDFinishSDK();
        [DllImport("CDSDK.dll")] public static extern uint CDEnumDeviceReset(uint Kind, ref uint hEnum);
        [DllImport("CDSDK.dll")] public static extern uint CDGetDeviceCount(uint hEnum, ref uint Count);
        [DllImport("CDSDK.dll")] public static extern uint CDEnumDeviceNext(uint hEnum, ref cdType.cdSourceInfo pSourceInfo);
        [DllImport("CDSDK.dll")] public static extern uint CDEnumDeviceRelease(uint hEnum);
        [DllImport("CDSDK.dll")] public static extern uint CDOpenSource(ref cdType.cdSourceInfo pSourceInfo, ref uint hSource);
        [DllImport("CDSDK.dll")] public static extern uint CDCloseSource(uint hSource);
        /// <summary>
        /// pFunc is marshalled as a native function pointer; hFunc receives a uint handle for the
        /// registration.
        /// </summary>
        [DllImport("CDSDK.dll")] public static extern uint CDRegisterEventCallbackFunction(uint hSource, cdType.cdEventCallbackFunction pFunc, uint Context, ref uint hFunc);
        [DllImport("CDSDK.dll")] public static extern uint CDLockUI(uint hSource);
        [DllImport("CDSDK.dll")] public static extern uint CDUnlockUI(uint hSource);
        [DllImport("CDSDK.dll")] public static extern uint CDEnumVolumeReset(uint hSource, ref uint hEnum);
        [DllImport("CDSDK.dll")] public static extern uint CDEnumVolumeNext(uint hEnum, ref uint hVolume);
        [DllImport("CDSDK.dll")] public static extern uint CDGetVolumeInfo(uint hVolume, ref cdType.cdVolumeInfo pInfo);
        [DllImport("CDSDK.dll")] public static extern uint CDEnumVolumeRelease(uint hEnum);
        [DllImport("CDSDK.dll")] public static extern uint CDEnumItemReset(uint hParent, uint Option, ref uint hEnum);
        [DllImport("CDSDK.dll")] public static extern uint CDEnumItemNext(uint hEnum, ref uint hItem);
        [DllImport("CDSDK.dll")] public static extern uint CDEnumItemRelease(uint hEnum);
        [DllImport("CDSDK.dll")] public static extern uint CDGetItemInfo(uint hItem, ref cdType.cdItemInfo pInfo);
        [DllImport("CDSDK.dll")] public static extern uint CDEnumImageItemReset(uint hDir, uint Depth, uint Option, ref uint hEnum);
        [DllImport("CDSDK.dll")] public static extern uint CDGetImageItemCount(uint hEnum, ref uint Count);
        [DllImport("CDSDK.dll")] public static extern uint CDEnumImageItemNext(uint hEnum, ref uint hItem);
        [DllImport("CDSDK.dll")] public static extern uint CDEnumImageItemRelease(uint hEnum);
        /// <summary>
        /// CDOpenImage and CDCloseImage take the same item handle. CDGetPicture, CDGetMovie and
        /// CDGetSound each return a stream handle through a ref parameter, and CDGetImageData reads
        /// from that handle.
        /// </summary>
        [DllImport("CDSDK.dll")] public static extern uint CDOpenImage(uint hItem);
        [DllImport("CDSDK.dll")] public static extern uint CDCloseImage(uint hItem);
        [DllImport("CDSDK.dll")] public static extern uint CDGetPicture(uint hItem, ref uint hStream);
        [DllImport("CDSDK.dll")] public static extern uint CDGetMovie(uint hItem, ref uint hStream);
        [DllImport("CDSDK.dll")] public static extern uint CDGetSound(uint hItem, ref uint hStream);
        [DllImport("CDSDK.dll")] public static extern uint CDGetImageData(uint hStream, ref cdType.cdStgMedium pStgMedium, cdType.cdProgressCallbackFunction pCallback, uint Context, uint Option);
        [DllImport("CDSDK.dll")] public static extern uint CDEnumImageItemPropertyReset(uint hItem, ref uint hEnum);
        [DllImport("CDSDK.dll")] public static extern uint CDGetImageItemProperty(uint hItem, uint PropID, ref uint Type, ref uint pData);
        [DllImport("CDSDK.dll")] public static extern uint CDEnumImageItemPropertyRelease(uint hEnum);
        [DllImport("CDSDK.dll")] public static extern uint CDDeleteImage(uint hDir, uint hItem);
    }
}
