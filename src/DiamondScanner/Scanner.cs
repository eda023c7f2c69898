/*
 * Runs one diamond-cut detection at a time through a native library. The bound Diamond, or
 * caller-supplied JSON, goes in as a string; DetectDiamond runs on a thread-pool thread; and the
 * returned native string is copied, freed and deserialized into a DiaResult. _detectionStatus
 * moves from NotStart to Detecting to Complete, then gets overwritten with Cancel or Fail when the
 * run ends by cancellation or error. Cancel flags the token and calls the native CancelDetection,
 * and the output of the interrupted call is then discarded. Errors inside a run come back as a
 * DiaResult whose Status holds an ErrorKeys value, not as exceptions.
 */
using Newtonsoft.Json;
using MivaLor.DiamondScanner.Entity;
using MivaLor.DiamondScanner.Entity.Child;
using MivaLor.DiamondScanner.Enum;
using MivaLor.Common;
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Serialization;

namespace MivaLor.DiamondScanner
{
    /// <summary>
    /// 钻石扫描类
    /// </summary>
    public sealed class Scanner
    {
        /// <summary>
        /// Replaced at the start of every run, so Cancel and Dispose act on the run that created it
        /// most recently.
        /// </summary>
        private CancellationTokenSource? _cts;
        /// <summary>
        /// Raw text of the latest native reply, exposed through Result. It is set before
        /// deserialization, so it keeps the reply even when parsing fails or the run is cancelled.
        /// </summary>
        private string? _result;
        private DetectionStatus _detectionStatus = DetectionStatus.NotStart;
        private bool _disposed = false;
        private int _status;
        /// <summary>
        /// Used only for deserializing. Default naming means reply keys must match DiaResult
        /// property names, missing value-type members become their defaults, and JSON nulls are
        /// skipped.
        /// </summary>
        private JsonSerializerSettings settings = new JsonSerializerSettings
        {
            ContractResolver = new Common.DefaultValueContractResolver(),
            NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore
        };
        /// <summary>
        /// Receives the request marshalled as an ANSI char* and returns a library-owned native
        /// string that must be handed back through FreeString.
        /// </summary>
        [DllImport("SparkCore\\diamond_cut_inspector.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr DetectDiamond(string input);

        /// <summary>
        /// Called only from Cancel, and only while a run is Detecting.
        /// </summary>
        [DllImport("SparkCore\\diamond_cut_inspector.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CancelDetection();

        /// <summary>
        /// Releases a pointer from DetectDiamond. It is called once per non-zero pointer, in the
        /// finally block, after the text has been copied.
        /// </summary>
        [DllImport("SparkCore\\diamond_cut_inspector.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void FreeString(IntPtr str);
        public Diamond Diamond { get; }
        public DiaResult DiaResult { get; private set; }


        public DetectionStatus Status => _detectionStatus;
        public string Result => _result;

        // <summary>
        /// 初始化一个新的 Scanner 实例，绑定一个 Diamond。
        /// </summary>
        /// <param name="diamond">要检测的钻石对象，不能为空</param>
        public Scanner(Diamond diamond)
        {
            // The Diamond is held by reference, so changes made to it before DetectAsync alter
            // what gets serialized.
            Diamond = diamond ?? throw new ArgumentNullException(nameof(diamond));
        }


        /// <summary>
        /// 异步执行钻石检测
        /// </summary>
        public async Task<DiaResult> DetectAsync()
        {
            // The busy check covers only Detecting. After Complete, Cancel or Fail, a new run may
            // start on the same instance, replacing _cts and DiaResult.
            if (_detectionStatus == DetectionStatus.Detecting)
                throw new InvalidOperationException(ErrorKeys.DETECTING);

            _cts = new CancellationTokenSource();
            _detectionStatus = DetectionStatus.Detecting;

            // For example, ImageFileBasePath goes out under the key image_file_base_path, and null
            // members are left out of the request.
            string inputJson = JsonHelper.ToSnakeCaseJson(Diamond);

            try
            {
                // Because _cts.Token is passed here, a cancel before the delegate starts skips it
                // entirely. That surfaces as a TaskCanceledException, which the
                // OperationCanceledException branch handles.
                return await Task.Run(() =>
                {
                    IntPtr ptr = IntPtr.Zero;
                    try
                    {
                        ptr = DetectDiamond(inputJson);
                        // The text is copied into managed memory before FreeString runs in
                        // finally. A zero pointer yields null and takes the empty-result branch.
                        _result = Marshal.PtrToStringAnsi(ptr);
                        // Checked after the native call returns, so a reply produced after Cancel
                        // is thrown away instead of deserialized.
                        if (_cts.IsCancellationRequested) throw new OperationCanceledException();
                        if (_result == null || string.IsNullOrWhiteSpace(_result))
                        {
                            // Here ErrorMsg is the key, a colon, then whatever whitespace came
                            // back, or nothing when the reply was null.
                            DiaResult = new DiaResult() { ErrorMsg = ErrorKeys.DETECTING_RESULT_ISNULL + ":" + _result, Status = ErrorKeys.DETECTING_RESULT_ISNULL };
                            return DiaResult;
                        }
                        return DiaResult = JsonConvert.DeserializeObject<DiaResult>(_result, settings)!;
                    }
                    finally
                    {
                        if (ptr != IntPtr.Zero)
                            FreeString(ptr);
                        // Sets Complete on every path, including errors. The catch blocks run
                        // afterwards and overwrite it with Cancel or Fail, so Complete survives
                        // only a normal return.
                        _detectionStatus = DetectionStatus.Complete;
                    }
                }, _cts.Token);
            }
            catch (OperationCanceledException)
            {
                _detectionStatus = DetectionStatus.Cancel;
                DiaResult = new DiaResult()
                {
                    ErrorMsg = ErrorKeys.USER_CANCLE,
                    Status = ErrorKeys.USER_CANCLE
                };
                return DiaResult;
            }
            catch (Exception ex)
            {
                // Any other exception, such as malformed JSON in the reply, ends the run as Fail.
                // Its message is appended after a full-width colon, not the ASCII colon used for
                // the empty-result case.
                _detectionStatus = DetectionStatus.Fail;
                DiaResult = new DiaResult()
                {
                    ErrorMsg = ErrorKeys.DETECTING_EXCEPTION + "：" + ex.Message,
                    Status = ErrorKeys.DETECTING_EXCEPTION
                };
                return DiaResult;
            }
        }
      
        /// <summary>
        /// Same flow as DetectAsync, except that the caller's JSON reaches DetectDiamond unchanged:
        /// there is no snake_case conversion, and the bound Diamond is ignored.
        /// </summary>
        public async Task<DiaResult> DetectAsyncByJsonStr(string inputJson)
        {
            if (_detectionStatus == DetectionStatus.Detecting)
                throw new InvalidOperationException(ErrorKeys.DETECTING);

            _cts = new CancellationTokenSource();
            _detectionStatus = DetectionStatus.Detecting;

            try
            {
                return await Task.Run(() =>
                {
                    IntPtr ptr = IntPtr.Zero;
                    try
                    {
                        ptr = DetectDiamond(inputJson);
                        _result = Marshal.PtrToStringAnsi(ptr);
                        if (_cts.IsCancellationRequested) throw new OperationCanceledException();
                        if (_result == null || string.IsNullOrWhiteSpace(_result))
                        {
                            DiaResult = new DiaResult() { ErrorMsg = ErrorKeys.DETECTING_RESULT_ISNULL + ":" + _result, Status = ErrorKeys.DETECTING_RESULT_ISNULL };
                            return DiaResult;
                        }
                        return DiaResult = JsonConvert.DeserializeObject<DiaResult>(_result, settings)!;
                    }
                    finally
                    {
                        if (ptr != IntPtr.Zero)
                            FreeString(ptr);
                        _detectionStatus = DetectionStatus.Complete;
                    }
                }, _cts.Token);
            }
            catch (OperationCanceledException)
            {
                _detectionStatus = DetectionStatus.Cancel;
                DiaResult = new DiaResult()
                {
                    ErrorMsg = ErrorKeys.USER_CANCLE,
                    Status = ErrorKeys.USER_CANCLE
                };
                return DiaResult;
            }
            catch (Exception ex)
            {
                _detectionStatus = DetectionStatus.Fail;
                DiaResult = new DiaResult()
                {
                    ErrorMsg = ErrorKeys.DETECTING_EXCEPTION + "：" + ex.Message,
                    Status = ErrorKeys.DETECTING_EXCEPTION
                };
                return DiaResult;
            }
        }
        /// <summary>
        /// 取消检测任务（中断）
        /// </summary>
        public void Cancel()
        {
            // Outside a run there is nothing to interrupt, so the call does nothing.
            if (_detectionStatus != DetectionStatus.Detecting)
                return;

            // Stops repeated calls from sending CancelDetection to the library more than once per
            // run.
            if (_cts.IsCancellationRequested)
                return;

            // The token is flagged first, so that when DetectDiamond returns after the native
            // cancel, the worker sees the request and discards the reply.
            _cts.Cancel();
            CancelDetection();
        }
        public void Dispose()
        {
            if (_disposed) return;

            // Stops an active run before its token source is disposed. Any later call returns at
            // the flag check.
            Cancel();
            _cts?.Dispose();
            _disposed = true;

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs Dispose if the caller never did; a completed Dispose suppresses this finalizer.
        /// </summary>
        ~Scanner()
        {
            Dispose();
        }
    }
}
