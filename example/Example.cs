#:project ../src/SdiExpress.csproj
#:property AllowUnsafeBlocks=true
// Plays the driver's part, as no card or driver is on these machines: calls the callback through its native pointer.
namespace Velbevik.SdiExpress.Example
{
		using System;
		using System.Runtime.InteropServices;

		static unsafe class Program
		{
				static void Main()
				{
						GrabFrameCallback callback = ( IntPtr userData, ref FrameInfo frame ) =>
								Console.WriteLine( $"frame {frame.number} at {frame.timestamp}: {frame.bufferSize} bytes, {frame.FieldID} field, {frame.dma_status}" );
						var grab = (delegate* unmanaged[Stdcall]<IntPtr, FrameInfo*, void>)Marshal.GetFunctionPointerForDelegate( callback );
						var odd = new FrameInfo { number = 1, timestamp = 40, bufferSize = 4147200, FieldID = FieldID.Odd, dma_status = DmaStatus.Ok };
						var even = new FrameInfo { number = 2, timestamp = 60, bufferSize = 4147200, FieldID = FieldID.Even, dma_status = DmaStatus.FrameDroped };
						grab( IntPtr.Zero, &odd );
						grab( IntPtr.Zero, &even );
						GC.KeepAlive( callback );
				}
		}
}
