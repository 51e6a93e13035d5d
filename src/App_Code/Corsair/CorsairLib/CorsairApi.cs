/*
 * Declares the native interface to the Corsair iCUE SDK library: limits, enums, marshalled struct
 * layouts, five extern entry points and a helper that puts the library into the Windows system
 * folder. Callers allocate an unmanaged buffer sized by a MAX constant times the marshalled entry
 * size. They pass it to CorsairGetDevices or CorsairGetLedPositions, which report the number of
 * entries written through the ref size argument. CorsairConnect takes a cdecl callback that
 * receives session state changes. CorsairSetLedColors takes a pointer to a packed CorsairLedColor
 * array. The system directory is on the default DLL search path, so copying the library there lets
 * the first extern call load it.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace App_Code.Corsair.CorsairLib
{
    /// <summary>
    /// Базовые определения интерфейса Corsair
    /// </summary>
    internal static class CorsairApi
    {
        #region consts
        /// <summary>
        /// CORSAIR_STRING_SIZE_M fixes the inline length of the id, serial and model strings in
        /// CorsairDeviceInfo. The device and LED count limits size the buffers that callers hand to
        /// the SDK.
        /// </summary>
        internal const int CORSAIR_STRING_SIZE_S = 64;
        internal const int CORSAIR_STRING_SIZE_M = 128;
        internal const int CORSAIR_LAYER_PRIORITY_MAX = 255;
        internal const int CORSAIR_DEVICE_COUNT_MAX = 64;
        internal const int CORSAIR_DEVICE_LEDCOUNT_MAX = 512;
        #endregion

        /// <summary>
        /// Every extern function below returns one of these codes; only zero means success.
        /// </summary>
        public enum CorsairError
        {
            Success = 0,
            NotConnected = 0x1,
            NoControl = 0x2,
            IncompatibleProtocol = 0x3,
            InvalidArguments = 0x4,
            InvalidOperation = 0x5,
            DeviceNotFound = 0x6,
            NotAllowed = 0x7
        };

        /// <summary>
        /// Three ints in default sequential layout. The fields are private, so managed code cannot
        /// read them; the struct mainly gives CorsairSessionDetails the right native size.
        /// </summary>
        public struct CorsairVersion
        {
            private int major;
            private int minor;
            private int patch;
        };

        /// <summary>
        /// Three versions laid out back to back, so the struct is nine ints wide.
        /// </summary>
        public struct CorsairSessionDetails
        {
            private CorsairVersion clientVersion;
            private CorsairVersion serverVersion;
            private CorsairVersion serverHostVersion;
        };

        /// <summary>
        /// Backed by int so it occupies 32 bits inside CorsairSessionStateChanged; values run from
        /// 0 (CSS_Invalid) to 6 (CSS_Connected).
        /// </summary>
        public enum CorsairSessionState : int
        {
            CSS_Invalid,
            CSS_Closed,
            CSS_Connecting,
            CSS_Timeout,
            CSS_ConnectionRefused,
            CSS_ConnectionLost,
            CSS_Connected
        };

        /// <summary>
        /// Payload the SDK passes by reference to the state-change callback: the new state followed
        /// by the version details.
        /// </summary>
        public struct CorsairSessionStateChanged
        {
            public CorsairSessionState state;
            public CorsairSessionDetails details;
        };

        /// <summary>
        /// Cdecl must match how the native side calls the handler. A caller has to keep the
        /// delegate instance referenced while the session can still call back, as CorsairKeyboard
        /// does with a field.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void CorsairSessionStateChangedHandler(IntPtr context, ref CorsairSessionStateChanged eventData);

        /// <summary>
        /// Values start at 0 and are stored in the high 16 bits of CorsairLedId. For example,
        /// Keyboard is 0 and Mouse is 4.
        /// </summary>
        public enum CorsairLedGroup : int
        {
            Keyboard,
            KeyboardGKeys,
            KeyboardEdge,
            KeyboardOem,
            Mouse,
            Mousemat,
            Headset,
            HeadsetStand,
            MemoryModule,
            Motherboard,
            GraphicsCard,
            DIY_Channel1,
            DIY_Channel2,
            DIY_Channel3,
            Touchbar,
            GameController
        };

        /// <summary>
        /// Тип устройства
        /// </summary>
        public enum CorsairDeviceType : uint
        {
            /// <summary>
            /// Single-bit flags, one per device type, combined as a mask in CorsairDeviceFilter.
            /// CDT_All sets all 32 bits, so it matches every type.
            /// </summary>
            CDT_Unknown = 0x0,
            CDT_Keyboard = 0x1,
            CDT_Mouse = 0x2,
            CDT_Mousemat = 0x4,
            CDT_Headset = 0x8,
            CDT_HeadsetStand = 0x10,
            CDT_FanLedController = 0x20,
            CDT_LedController = 0x40,
            CDT_MemoryModule = 0x80,
            CDT_Cooler = 0x100,
            CDT_Motherboard = 0x200,
            CDT_GraphicsCard = 0x400,
            CDT_Touchbar = 0x800,
            CDT_GameController = 0x1000,
            CDT_All = 0xFFFFFFFF
        };

        /// <summary>
        /// A class with sequential layout, so it is passed to native code as a pointer to a single
        /// uint mask.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal sealed class CorsairDeviceFilter
        {
            internal CorsairDeviceType deviceTypeMask;
            public CorsairDeviceFilter(CorsairDeviceType filter)
            {
                this.deviceTypeMask = filter;
            }
        };

        /// <summary>
        /// Layout is a uint, three inline 128-byte ANSI strings and two ints, 396 bytes per entry.
        /// Marshal.SizeOf yields that stride for walking a device buffer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public sealed class CorsairDeviceInfo
        {
            internal CorsairDeviceType type;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CORSAIR_STRING_SIZE_M)]
            internal String id;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CORSAIR_STRING_SIZE_M)]
            internal String serial;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CORSAIR_STRING_SIZE_M)]
            internal String model;
            internal Int32 ledCount;
            internal Int32 channelCount;
        };

        /// <summary>
        /// The uint id is followed by 4 padding bytes so the doubles sit on 8-byte boundaries,
        /// giving a 24-byte entry.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal sealed class CorsairLedPosition
        {
            internal uint id;
            internal double cx;
            internal double cy;
        };

        /// <summary>
        /// Packs a group into the high 16 bits and an index into the low 16 bits of one uint.
        /// Ordering by Id therefore sorts first by group, then by index.
        /// </summary>
        public readonly struct CorsairLedId : IComparable<CorsairLedId>, IEquatable<CorsairLedId>
        {
            public readonly uint Id;

            /// <summary>
            /// Example: Id 0x00010005 gives Group 1 (KeyboardGKeys) and Index 5.
            /// </summary>
            public CorsairLedGroup Group => (CorsairLedGroup)(Id >> 16);
            public uint Index => Id & 0xFFFF;

            public CorsairLedId(uint id)
            {
                Id = id;
            }

            /// <summary>
            /// The key's enum value becomes the index. For example, (Keyboard, Escape) gives Id 1.
            /// </summary>
            public CorsairLedId(CorsairLedGroup group, CorsairLedIdKeyboard id)
                : this(group, (int)id)
            {
            }

            /// <summary>
            /// The index is ORed in without masking, so it must lie in 0..0xFFFF. A larger or
            /// negative value would spill into the group bits.
            /// </summary>
            public CorsairLedId(CorsairLedGroup group, int index)
            {
                Id = ((uint)group << 16) | (uint)index;
            }

            /// <summary>
            /// Comparing the raw Id makes the group outrank the index. Any LED of group 1 sorts
            /// after every LED of group 0.
            /// </summary>
            public int CompareTo(CorsairLedId other)
            {
                return Id.CompareTo(other.Id);
            }

            public bool Equals(CorsairLedId other)
            {
                return Id == other.Id;
            }

            /// <summary>
            /// Boxed values of other types, and null, compare as unequal.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj is CorsairLedId && Equals((CorsairLedId)obj);
            }

            public override int GetHashCode()
            {
                return Id.GetHashCode();
            }

            public static bool operator ==(CorsairLedId left, CorsairLedId right)
            {
                return left.Id == right.Id;
            }

            public static bool operator !=(CorsairLedId left, CorsairLedId right)
            {
                return !(left == right);
            }

            public static bool operator <(CorsairLedId left, CorsairLedId right)
            {
                return left.Id < right.Id;
            }

            public static bool operator <=(CorsairLedId left, CorsairLedId right)
            {
                return left.Id <= right.Id;
            }

            public static bool operator >(CorsairLedId left, CorsairLedId right)
            {
                return left.Id > right.Id;
            }

            public static bool operator >=(CorsairLedId left, CorsairLedId right)
            {
                return left.Id >= right.Id;
            }
        }

        /// <summary>
        /// A uint id followed by four bytes makes an 8-byte blittable entry. An array of these can
        /// be pinned and handed to CorsairSetLedColors directly.
        /// </summary>
        internal struct CorsairLedColor
        {
            internal CorsairLedId ledId;
            internal byte r;
            internal byte g;
            internal byte b;
            internal byte a;

            public CorsairLedColor(CorsairLedId ledId, byte r, byte g, byte b, byte a)
            {
                this.ledId = ledId;
                this.r = r;
                this.g = g;
                this.b = b;
                this.a = a;
            }
        };

        /// <summary>
        /// Indexes within the Keyboard group. Invalid (0) marks no key, and real keys run from 1
        /// (Escape) to 129 (Fn).
        /// </summary>
        public enum CorsairLedIdKeyboard
        {
            Invalid = 0,
            Escape = 1,
            F1 = 2,
            F2 = 3,
            F3 = 4,
            F4 = 5,
            F5 = 6,
            F6 = 7,
            F7 = 8,
            F8 = 9,
            F9 = 10,
            F10 = 11,
            F11 = 12,
            F12 = 13,
            GraveAccentAndTilde = 14,
            One = 15,
            Two = 16,
            Three = 17,
            Four = 18,
            Five = 19,
            Six = 20,
            Seven = 21,
            Eight = 22,
            Nine = 23,
            Zero = 24,
            MinusAndUnderscore = 25,
            EqualsAndPlus = 26,
            Backspace = 27,
            Tab = 28,
            Q = 29,
            W = 30,
            E = 31,
            R = 32,
            T = 33,
            Y = 34,
            U = 35,
            I = 36,
            O = 37,
            P = 38,
            BracketLeft = 39,
            BracketRight = 40,
            CapsLock = 41,
            A = 42,
            S = 43,
            D = 44,
            F = 45,
            G = 46,
            H = 47,
            J = 48,
            K = 49,
            L = 50,
            SemicolonAndColon = 51,
            ApostropheAndDoubleQuote = 52,
            Backslash = 53,
            Enter = 54,
            LeftShift = 55,
            NonUsBackslash = 56,
            Z = 57,
            X = 58,
            C = 59,
            V = 60,
            B = 61,
            N = 62,
            M = 63,
            CommaAndLessThan = 64,
            PeriodAndBiggerThan = 65,
            SlashAndQuestionMark = 66,
            RightShift = 67,
            LeftCtrl = 68,
            LeftGui = 69,
            LeftAlt = 70,
            Space = 71,
            RightAlt = 72,
            RightGui = 73,
            Application = 74,
            RightCtrl = 75,
            LedProgramming = 76,
            Lang1 = 77,
            Lang2 = 78,
            International1 = 79,
            International2 = 80,
            International3 = 81,
            International4 = 82,
            International5 = 83,
            PrintScreen = 84,
            ScrollLock = 85,
            PauseBreak = 86,
            Insert = 87,
            Home = 88,
            PageUp = 89,
            Delete = 90,
            End = 91,
            PageDown = 92,
            UpArrow = 93,
            LeftArrow = 94,
            DownArrow = 95,
            RightArrow = 96,
            NonUsTilde = 97,
            Brightness = 98,
            WinLock = 99,
            Mute = 100,
            Stop = 101,
            ScanPreviousTrack = 102,
            PlayPause = 103,
            ScanNextTrack = 104,
            NumLock = 105,
            KeypadSlash = 106,
            KeypadAsterisk = 107,
            KeypadMinus = 108,
            Keypad7 = 109,
            Keypad8 = 110,
            Keypad9 = 111,
            KeypadPlus = 112,
            Keypad4 = 113,
            Keypad5 = 114,
            Keypad6 = 115,
            Keypad1 = 116,
            Keypad2 = 117,
            Keypad3 = 118,
            KeypadComma = 119,
            KeypadEnter = 120,
            Keypad0 = 121,
            KeypadPeriodAndDelete = 122,
            VolumeUp = 123,
            VolumeDown = 124,
            MR = 125,
            M1 = 126,
            M2 = 127,
            M3 = 128,
            Fn = 129
        }

        /// <summary>
        /// The SDK writes at most sizeMax CorsairDeviceInfo entries at devices, filtered by the
        /// type mask. It stores the actual count in size.
        /// </summary>
        [DllImport("iCUESDK.x64_2019.dll")]
        public static extern CorsairError CorsairGetDevices(
            CorsairDeviceFilter filter,
            int sizeMax,
            IntPtr devices,
            ref int size
        );

        /// <summary>
        /// Only starts the session. The resulting states arrive later through onStateChanged, which
        /// is called with the given context.
        /// </summary>
        [DllImport("iCUESDK.x64_2019.dll")]
        public static extern CorsairError CorsairConnect(
            CorsairSessionStateChangedHandler onStateChanged,
            IntPtr context
        );

        [DllImport("iCUESDK.x64_2019.dll")]
        public static extern CorsairError CorsairDisconnect();

        /// <summary>
        /// Same buffer-and-count contract as CorsairGetDevices, filling CorsairLedPosition entries
        /// for one device id.
        /// </summary>
        [DllImport("iCUESDK.x64_2019.dll")]
        public static extern CorsairError CorsairGetLedPositions(
            string deviceId,
            int sizeMax,
            IntPtr ledPositions,
            ref int size
        );

        /// <summary>
        /// Sends size consecutive CorsairLedColor entries starting at ledColors to the device.
        /// </summary>
        [DllImport("iCUESDK.x64_2019.dll")]
        public static extern CorsairError CorsairSetLedColors(
            string deviceId,
            int size,
            IntPtr ledColors
        );

        #region copy functions

        /// <summary>
        /// Returns at once if a file of that name already exists; an existing file is never
        /// replaced or compared.
        /// </summary>
        internal static void CopyDllToSystem32()
        {
            var name = "iCUESDK.x64_2019.dll";
            // Embedded resource names are the assembly's default namespace followed by the file
            // name.
            var manifestResource = "LayoutIndicator." + name;
            // SpecialFolder.System is the Windows system directory.
            var dll = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.System), name); ;
            if (File.Exists(dll))
            {
                return;
            }

            // If the resource is absent, stream is null and CopyTo throws inside the try. That
            // removes the just-created empty file.
            using (var stream = Assembly
                .GetExecutingAssembly()
                .GetManifestResourceStream(manifestResource))
            {
                try
                {
                    using (var fs = new FileStream(dll, FileMode.Create))
                    {
                        stream.CopyTo(fs);
                    }
                }
                catch
                {
                    // Deleting the partial file keeps the File.Exists check above from skipping
                    // the copy on the next call; the original exception is then rethrown.
                    File.Delete(dll);
                    throw;
                }
            }
        }

        #endregion
    }
}
