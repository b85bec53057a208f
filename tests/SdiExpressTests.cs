/*
 * Checks the managed view of the driver's frame record and numeric enums. One test writes a record
 * byte by byte at pointer-size-dependent offsets and passes its address through the callback's
 * native stdcall pointer. The other maps native numbers to enum member names.
 */
namespace Velbevik.SdiExpress.Tests
{
		using System;
		using System.Linq;
		using System.Runtime.InteropServices;
		using Xunit;

		public unsafe class SdiExpressTests
		{
				[Fact]
				public void DriverCallDeliversEveryField()
				{
						int p = IntPtr.Size;
						// 32 bytes covers the last field, the byte at 16 + p, which is 24 on
						// 64-bit.
						byte* record = stackalloc byte[ 32 ];
						*(uint*)record = 7;
						*(uint*)( record + 4 ) = 1000;
						*(IntPtr*)( record + 8 ) = (IntPtr)0x1234;
						*(uint*)( record + 8 + p ) = 4096;
						*(int*)( record + 12 + p ) = 16;
						record[ 16 + p ] = 1;
						IntPtr seen = IntPtr.Zero;
						FrameInfo got = default;
						GrabFrameCallback callback = ( IntPtr userData, ref FrameInfo frameInfo ) => { seen = userData; got = frameInfo; };
						// The ref parameter marshals as a pointer, so a raw address stands in for
						// it.
						var call = (delegate* unmanaged[Stdcall]<IntPtr, IntPtr, void>)Marshal.GetFunctionPointerForDelegate( callback );
						call( (IntPtr)42, (IntPtr)record );
						// Keeps the delegate, and so its native thunk, reachable until the call
						// has returned.
						GC.KeepAlive( callback );
						Assert.Equal( (IntPtr)42, seen );
						Assert.Equal( 7u, got.number );
						Assert.Equal( 1000u, got.timestamp );
						Assert.Equal( (IntPtr)0x1234, got.lpRawBuffer );
						Assert.Equal( 4096u, got.bufferSize );
						Assert.Equal( DmaStatus.Aborted, got.dma_status );
						Assert.Equal( FieldID.Even, got.FieldID );
				}

				[Fact]
				public void NativeNumbersReadAsMembers()
				{
						Assert.Equal( "Success BadArgument NoDriver NoDevicePresent DeviceBusy NoMemory NotInitialized NotSupported UnknownError", Names<ErrorCode>( 0, 1, 2, 3, 4, 5, 253, 254, 255 ) );
						Assert.Equal( "Ok FrameDroped FifoOverrun Aborted Disconnected", Names<DmaStatus>( 0, 1, 2, 16, 32 ) );
						Assert.Equal( "M296_720p60 M296_720p30 M296_720p50 M296_720p25 M296_720p24 M274_1080i60 M274_1080p30 M274_1080i50 M274_1080p25 M274_1080p24 M259_1080i50 Unknown Disconnected",
								Names<CameraFormat>( 0, 2, 4, 6, 8, 10, 11, 12, 13, 16, 20, 254, 255 ) );
				}

				/// <summary>
				/// A number with no member gives a null name, which Join writes as an empty entry.
				/// </summary>
				static string Names<T>( params int[] numbers ) => string.Join( " ", numbers.Select( n => Enum.GetName( typeof( T ), n ) ) );
		}
}
