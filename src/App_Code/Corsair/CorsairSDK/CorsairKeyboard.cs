/*
 * Drives a single Corsair keyboard for the layout indicator. It opens an SDK session and records
 * the session state from the native callback. It looks up the first keyboard's id and LED
 * positions once and caches them, then paints every LED with one color. Connect starts the session
 * and waits for CSS_Connected, while TryConnectAsync only polls that state. SetLayoutColor checks
 * the setting, the connection and IndicatorState, then calls SetColor. SetColor pulls
 * ledPositions, which loads the id first. The state field is written by the SDK callback and by
 * Disconnect, and read by the polling loops.
 */
using System;
using System.Threading.Tasks;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Drawing;
using App_Code.Corsair.CorsairLib;
using LayoutIndicator.App_Code.Forms;
using LayoutIndicator.Helpers;
using LayoutIndicator.Properties;
using System.Windows.Forms;
using static App_Code.Corsair.CorsairLib.CorsairApi;

namespace App_Code.Corsair.CorsairSDK
{
    class CorsairKeyboard
    {
        /// <summary>
        /// Remembers which layout index was last painted, so SetLayoutColor skips repeat requests
        /// for the same layout.
        /// </summary>
        public readonly IndicatorState State = new IndicatorState();

        /// <summary>
        /// Stays null until the id getter first runs; the getter reloads on an empty string as well
        /// as on null.
        /// </summary>
        string cachedId = null;
        private CorsairLedPosition[] cachedLedPositions = null;
        /// <summary>
        /// Starts as Closed. StateChangedHandler overwrites it from the SDK's side, and Disconnect
        /// sets it to Closed after a successful disconnect.
        /// </summary>
        private CorsairSessionState state = CorsairSessionState.CSS_Closed;
        /// <summary>
        /// Kept in a field so the same delegate stays reachable while the SDK holds it as a
        /// callback.
        /// </summary>
        private CorsairSessionStateChangedHandler stateChangedHandler;
        public bool isNeedFirstLightOn = false;
        /// <summary>
        /// Set while a Connect attempt is running. The inner success, failure and faulted paths
        /// clear it again.
        /// </summary>
        public bool isConnectDo = false;

        public CorsairKeyboard()
        {
            // Created once, so every CorsairConnect call receives this same instance.
            stateChangedHandler = StateChangedHandler;
        }

        /// <summary>
        /// Reads only the cached state; it makes no SDK call.
        /// </summary>
        public bool isConnected()
        {
            log($"isConnected. state = {state}");
            if (state == CorsairSessionState.CSS_Connected)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The first read calls loadLedPosition, which reads id and may in turn call
        /// loadKeyboardId. Any failure there surfaces from this getter.
        /// </summary>
        private CorsairLedPosition[] ledPositions
        {
            get
            {
                if (cachedLedPositions == null)
                {
                    loadLedPosition();
                }

                return cachedLedPositions;
            }
        }

        public string id
        {
            get
            {
                if (string.IsNullOrEmpty(cachedId))
                {
                    loadKeyboardId();
                }

                return cachedId;
            }
        }

        /// <summary>
        /// Allocates room for 512 entries (24 bytes each, 12288 bytes). The SDK's return code is
        /// not checked, so if size stays 0 the cache becomes an empty array.
        /// </summary>
        private void loadLedPosition()
        {
            int size = 0;
            var ledPositionSize = Marshal.SizeOf<CorsairLedPosition>();
            var mem = Marshal.AllocHGlobal(ledPositionSize * CorsairApi.CORSAIR_DEVICE_LEDCOUNT_MAX);
            var imem = mem;
            try
            {
                CorsairApi.CorsairGetLedPositions(id, CorsairApi.CORSAIR_DEVICE_LEDCOUNT_MAX, mem, ref size);
                // The cache is assigned before the loop, so each ledPositions read inside the loop
                // returns this array instead of reloading.
                cachedLedPositions = new CorsairLedPosition[size];
                for (int i = 0; i < size; i++)
                {
                    ledPositions[i] = Marshal.PtrToStructure<CorsairLedPosition>(imem);
                    imem = IntPtr.Add(imem, ledPositionSize);
                }
            }
            finally
            {
                // Freed in finally. The entries copied out by PtrToStructure are managed objects
                // and do not depend on this buffer.
                Marshal.FreeHGlobal(mem);
            }
        }

        /// <summary>
        /// Static and replaceable; by default it sends lines to MainForm.Log tagged with this class
        /// name.
        /// </summary>
        public static Action<string> log = text => MainForm.Log(text, "CorsairKeyboard");

        public void loadKeyboardId()
        {
            log("loadKeyboardId");
            int size = 0;
            var infoSize = Marshal.SizeOf<CorsairDeviceInfo>();
            // Room for 64 device entries of 396 bytes each.
            var mem = Marshal.AllocHGlobal(infoSize * CorsairApi.CORSAIR_DEVICE_COUNT_MAX);
            var imem = mem;
            CorsairDeviceInfo[] result;
            try
            {
                var deviceFilter = new CorsairDeviceFilter(CorsairDeviceType.CDT_Keyboard);
                CorsairApi.CorsairGetDevices(deviceFilter, CorsairApi.CORSAIR_DEVICE_COUNT_MAX, mem, ref size);
                result = new CorsairDeviceInfo[size];
                // Zero keyboards throws here. The catch below turns this and any other failure
                // into "No devices found", leaving cachedId unchanged.
                if (size == 0)
                {
                    log("size: 0; Клавиатура не найдена");
                    throw new Exception();
                }
                for (int i = 0; i < size; i++)
                {
                    result[i] = Marshal.PtrToStructure<CorsairDeviceInfo>(imem);
                    imem = IntPtr.Add(imem, infoSize);
                }
            }
            catch (Exception e)
            {
                throw new Exception("No devices found");
            }
            finally
            {
                Marshal.FreeHGlobal(mem);
            }

            // Runs only after the buffer is freed and keeps the first keyboard reported; any other
            // keyboards are ignored.
            cachedId = result[0].id;
        }

        /// <summary>
        /// Invoked by the SDK, possibly on a thread of its own; it only records the new state.
        /// </summary>
        private void StateChangedHandler(IntPtr context, ref CorsairSessionStateChanged eventData)
        {
            state = eventData.state;
        }

        /// <summary>
        /// Never calls CorsairConnect. It watches state every 500 ms through the scheduler, where
        /// returning true stops the repetition.
        /// </summary>
        public Task<bool> TryConnectAsync()
        {
            var tcs = new TaskCompletionSource<bool>();

            uint tryCount = 0;

            MainForm.scheduler.ScheduleRepeating(() =>
            {
                if (state == CorsairSessionState.CSS_Connected)
                {
                    log("connect true");
                    tcs.SetResult(true);
                    return true;
                }

                // tryCount is compared before incrementing. Unconnected ticks see 0 through 7, so
                // the eighth one completes the task with false.
                if (tryCount++ == 7)
                {
                    log("connect false");
                    tcs.SetResult(false);
                    return true;
                }

                return false;
            }, 500);

            return tcs.Task;
        }

        /// <summary>
        /// If already connected, success runs synchronously on the caller's thread. Otherwise both
        /// callbacks run on a thread-pool thread.
        /// </summary>
        public void Connect(Action success = null, Action fail = null)
        {
            log($"Connect. state = {state}");
            if (state == CorsairSessionState.CSS_Connected)
            {
                success?.Invoke();
                this.isConnectDo = false; 
                return;
            }

            try
            {
                this.isConnectDo = true;
                Task.Run(() =>
                {
                    var connectResult = CorsairApi.CorsairConnect(stateChangedHandler, IntPtr.Zero);
                    log($"connectResult: {connectResult}");
                    if (connectResult != CorsairError.Success)
                    {
                        fail?.Invoke();
                        this.isConnectDo = false;
                        return;
                    }

                    uint tryCount = 0;
                    // State is checked before each 500 ms delay. After the eighth delay tryCount
                    // has reached 7, so the attempt fails after about 4 seconds unless the
                    // callback reports Connected.
                    while (state != CorsairSessionState.CSS_Connected)
                    {
                        Task.Delay(500).Wait();
                        if (tryCount++ >= 7)
                        {
                            log("connect false");
                            fail?.Invoke();
                            this.isConnectDo = false;
                            return;
                        }
                    }
                    log("connect true");
                    this.isConnectDo = false;
                    success?.Invoke();
                }).ContinueWith(task =>
                {
                    // Runs only when the task body throws, for example from a success or fail
                    // callback; it also clears isConnectDo.
                    MessageBox.Show("Error on connect to Corsair keyboard.");
                    log("Ошибка при соединении с клавиатурой: " + task.Exception.InnerException.Message + "; " + task.Exception.InnerException.StackTrace);
                    fail?.Invoke();
                    this.isConnectDo = false;
                }, TaskContinuationOptions.OnlyOnFaulted);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error on connect to Corsair keyboard.");
                log("Ошибка при соединении с клавиатурой: " + ex.Message + "; " + ex.StackTrace);
                fail?.Invoke();
            }
        }

        public bool Connect_old()
        {
            return false;
        }

        /// <summary>
        /// Without an active session it returns false and makes no SDK call. On success it sets
        /// Closed itself rather than waiting for the callback.
        /// </summary>
        public bool Disconnect()
        {
            try
            {
                log($"Disconnect. state = {state}");
                if (state != CorsairSessionState.CSS_Connected)
                {
                    return false;
                }

                var result = CorsairApi.CorsairDisconnect();
                log($"disconnectResult. {result}");
                if (result == CorsairError.Success)
                {
                    state = CorsairSessionState.CSS_Closed;
                }

                log($"state = {state}");

                return result == CorsairError.Success;
            }
            catch (Exception ex)
            {
                log("Ошибка разрыве соединения с клавиатурой: " + ex.Message + "; " + ex.StackTrace);
                return false;
            }
        }

        public unsafe bool SetColor(Color color)
        {
            log($"SetColor. {color}");
            try
            {
                // Reading ledPositions may load both the id and the positions. Any exception from
                // that is caught below and turned into false.
                var size = ledPositions.Length;

                var ledColor = default(CorsairApi.CorsairLedColor);
                var ledColorSize = Unsafe.SizeOf<CorsairApi.CorsairLedColor>();
                // At least one entry is allocated, so buffer[0] exists for WriteUnaligned even
                // when the keyboard reports no LEDs.
                var buffer = new byte[ledColorSize * Math.Max(size, 1)];
                Unsafe.WriteUnaligned(ref buffer[0], ledColor);
                fixed (byte* ptr = buffer)
                {
                    var bufferLedColors = (CorsairApi.CorsairLedColor*)ptr;
                    var ledColors = new CorsairApi.CorsairLedColor[size];
                    for (int i = 0; i < size; i++)
                    {
                        ledColors[i] = bufferLedColors[i];
                    }

                    // Each LED takes its id from the matching position entry and receives the same
                    // RGBA values.
                    for (int i = 0; i < ledColors.Length; i++)
                    {
                        var ledId = new CorsairApi.CorsairLedId(ledPositions[i].id);
                        ledColors[i] = new CorsairApi.CorsairLedColor(ledId, color.R, color.G, color.B, color.A);
                    }

                    // Pins the managed array so the SDK reads the blittable entries in place.
                    fixed (CorsairApi.CorsairLedColor* colors = ledColors)
                    {
                        return CorsairApi.CorsairSetLedColors(this.id, ledColors.Length, (IntPtr)colors) == CorsairError.Success;
                    }
                }
            }
            catch (Exception e)
            {
                log("Ошибка при установке цвета клавиатуры: " + e.Message + "; " + e.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// The guards run in order: setting, connection, then duplicate layout. The index is
        /// recorded before SetColor runs, whatever its result.
        /// </summary>
        public bool SetLayoutColor(uint layoutIndex, Color color)
        {
            if (!Settings.Default.isCorsairSupport) return false;
            if (!this.isConnected()) return false;
            if (State.IsLayoutShowed(layoutIndex)) return false;

            State.ShowedLayoutIndex = (int)layoutIndex;

            return this.SetColor(color);
        }
    }
}
