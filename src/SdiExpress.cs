/*
 * Types exchanged with native capture code: a frame record passed by reference to a stdcall
 * callback, and enums for errors, formats, queueing, DMA status and modes.
 */
namespace Velbevik.SdiExpress
{
		using System;
		using System.Runtime.InteropServices;

		/// <summary>
		/// Field order sets the sequential marshaling layout; FieldID occupies one byte.
		/// </summary>
		public struct FrameInfo
		{
				public UInt32 number;
				public UInt32 timestamp;
				public IntPtr lpRawBuffer;
				public UInt32 bufferSize;
				public DmaStatus dma_status;
				public FieldID FieldID;
		}
		public enum FieldID : byte
		{
				Odd = 0,
				Even = 1
		}
		/// <summary>
		/// StdCall fixes how the delegate is called once it is marshaled to a native function
		/// pointer.
		/// </summary>
		[UnmanagedFunctionPointer( CallingConvention.StdCall )]
		public delegate void GrabFrameCallback( IntPtr userData, ref FrameInfo frameInfo );
		public enum ErrorCode
		{
				Success = 0,
				BadArgument,
				NoDriver,
				NoDevicePresent,
				DeviceBusy,
				NoMemory,
				/// <summary>
				/// Implicit values run BadArgument=1 through NoMemory=5; the last three are pinned.
				/// </summary>
				NotInitialized = 253,
				NotSupported = 254,
				UnknownError = 255
		}
		public enum OutputFormat
		{
				YCrCb10,
				YCrCb8,
				RGB24
		}
		public enum QueueMode { RemoveOldest, DropNew }
		public enum DmaStatus { Ok = 0, FrameDroped = 1, FifoOverrun = 2, Aborted = 16, Disconnected = 32, }
		public enum CameraFormat
		{
				M296_720p60 = 0,
				M296_720p50 = 4,
				M296_720p30 = 2,
				M296_720p25 = 6,
				M296_720p24 = 8,
				M274_1080p30 = 11,
				M274_1080p25 = 13,
				M274_1080p24 = 16,
				M274_1080i60 = 10,
				M274_1080i50 = 12,
				M259_1080i50 = 20,
				Unknown  = 254,
				Disconnected = 255
		}
		public enum CameraMode { Progressive, Interlaced }
		public enum TransferMode { Frames, Fields }
}
