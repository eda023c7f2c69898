/*
 * Sends a RayTracingInput as JSON to a native Cdecl renderer and deserializes the ANSI string it
 * returns into a RayTracingResult. The instance methods reuse JSON serialized once in the
 * constructor and keep the last reply text, while the static methods serialize on each call. The
 * async variants run the same blocking native call on a thread-pool thread through Task.Run.
 */
using Newtonsoft.Json;
using MivaLor.ArrowAndHeart.Entity;
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace MivaLor.ArrowAndHeart
{
	public sealed class DiamondRayTracing
	{
		#region Native interop
		/// <summary>
		/// Each call site here copies the string out, then passes the pointer returned by
		/// RenderHeartsArrows back to FreeString.
		/// </summary>
		[DllImport("GarleDor\\diamond_cut_inspector.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
		private static extern IntPtr RenderHeartsArrows(string input);

		[DllImport("GarleDor\\diamond_cut_inspector.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern void FreeString(IntPtr str);
		#endregion

		private RayTracingInput _input;
		private RayTracingResult _result;
		/// <summary>
		/// Set only in the constructor, so later changes to the input object's properties do not
		/// reach Render or RenderAsync.
		/// </summary>
		private string inputJsonStr;//输入参数JSON
		private string resultJsonStr;//输出结果JSON

		/// <summary>
		/// 构造函数
		/// </summary>
		public DiamondRayTracing(RayTracingInput input)
		{
			_input = input;
			inputJsonStr = JsonConvert.SerializeObject(input);
		}

		#region 方法

		/// <summary>
		/// C#主线程调用（异步）
		/// </summary>
		public async Task<RayTracingResult> RenderAsync()
		{
			return await Task.Run(() =>
			{
				IntPtr ptr = RenderHeartsArrows(inputJsonStr);
				try
				{
					// PtrToStringAnsi copies the text into a managed string before finally frees
					// the native buffer, and a zero pointer yields null here.
					resultJsonStr = Marshal.PtrToStringAnsi(ptr);
					return JsonConvert.DeserializeObject<RayTracingResult>(resultJsonStr);
				}
				finally
				{
					if (ptr != IntPtr.Zero) FreeString(ptr);
				}
			});
		}
		/// <summary>
		/// C#主线程调用
		/// </summary>
		public RayTracingResult Render()
		{
			IntPtr ptr = RenderHeartsArrows(inputJsonStr);
			try
			{
				resultJsonStr = Marshal.PtrToStringAnsi(ptr);
				return JsonConvert.DeserializeObject<RayTracingResult>(resultJsonStr);
			}
			finally
			{
				if (ptr != IntPtr.Zero) FreeString(ptr);
			}
		}
		#endregion

		#region 静态方法
		/// <summary>
		/// C#主线程调用（异步）
		/// </summary>
		public static async Task<RayTracingResult> RenderStaticAsync(RayTracingInput input)
		{
			// Serialized on the caller's thread before Task.Run, so the JSON reflects the input as
			// it was at call time.
			string json = JsonConvert.SerializeObject(input);
			return await Task.Run(() =>
			{
				IntPtr ptr = RenderHeartsArrows(json);
				try
				{
					string resultJsonStr = Marshal.PtrToStringAnsi(ptr);
					return JsonConvert.DeserializeObject<RayTracingResult>(resultJsonStr);
				}
				finally
				{
					if (ptr != IntPtr.Zero) FreeString(ptr);
				}
			});
		}




		/// <summary>
		/// C#主线程调用
		/// </summary>
		public static RayTracingResult RenderStatic(RayTracingInput input )
		{
			string json = JsonConvert.SerializeObject(input);
			IntPtr ptr = RenderHeartsArrows(json);
			try
			{
				string resultJsonStr = Marshal.PtrToStringAnsi(ptr);
				return JsonConvert.DeserializeObject<RayTracingResult>(resultJsonStr);
			}
			finally
			{
				if (ptr != IntPtr.Zero) FreeString(ptr);
			}
		}
		#endregion
	}
}
