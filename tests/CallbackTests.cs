/*
 * Checks that seven callback delegate types get their arguments right when called through the
 * pointer from Marshal.GetFunctionPointerForDelegate. Most lambdas return a result only when every
 * expected argument matches, and -1 otherwise, so one Assert.Equal checks the whole argument list.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using PellaTro;
using Xunit;

// 像原生 DLL 那样, 通过 Marshal.GetFunctionPointerForDelegate 得到的函数指针调用各回调
public unsafe class CallbackTests
{
    /// <summary>
    /// Passed as the user pointer, so the lambdas can check that it arrives unchanged.
    /// </summary>
    static readonly IntPtr User = (IntPtr)0x5EED;

    // 处理函数读取缓冲区指针后的字节: 7 + 8 + 9 = 24
    static int Sum(IntPtr pBuffer, int dwBufSize)
    {
        int sum = 0;
        // Reads the unmanaged bytes one at a time, so a size of zero or less gives 0.
        for (int i = 0; i < dwBufSize; i++) sum += Marshal.ReadByte(pBuffer, i);
        return sum;
    }

    [Fact]
    public void StreamAndVoiceCallbacksGetBufferAndExtData()
    {
        var extData = new FRAME_EXTDATA();
        FRAME_EXTDATA* pExtData = &extData;
        // Compared with the address behind the callback's ref parameter, to prove the struct
        // arrived by reference and not as a copy.
        IntPtr ext = (IntPtr)pExtData;
        fRealDataCallBack real = (int h, int type, IntPtr b, int n, ref FRAME_EXTDATA e) =>
            h == 11 && type == 2 && (IntPtr)Unsafe.AsPointer(ref e) == ext ? Sum(b, n) : -1;
        fVoiceDataCallBack voice = (int h, IntPtr b, int n, byte flag, ref FRAME_EXTDATA e) =>
            h == 12 && flag == 2 && (IntPtr)Unsafe.AsPointer(ref e) == ext ? Sum(b, n) : -1;
        // Stack memory does not move, so this buffer needs no fixed block.
        byte* buf = stackalloc byte[] { 7, 8, 9 };

        // The pointer signature must follow the delegate's parameter order, with FRAME_EXTDATA*
        // standing for the ref parameter.
        Assert.Equal(24, ((delegate* unmanaged<int, int, byte*, int, FRAME_EXTDATA*, int>)
            Marshal.GetFunctionPointerForDelegate(real))(11, 2, buf, 3, pExtData));
        Assert.Equal(24, ((delegate* unmanaged<int, byte*, int, byte, FRAME_EXTDATA*, int>)
            Marshal.GetFunctionPointerForDelegate(voice))(12, buf, 3, 2, pExtData));
        GC.KeepAlive(real);
        GC.KeepAlive(voice);
    }

    [Fact]
    public void SerialPlayEncodeExceptionAndStatusCallbacksGetTheirArguments()
    {
        fSerialDataCallBack serial = (u, b, n, p) => u == 3 && p == User ? Sum(b, n) : -1;
        // The callback gets no length, so exactly three bytes are summed.
        fPlayActionEventCallBack play = (c, t, f, d, p) => c == 4 && t == 1 && f == 1 && p == User ? Sum(d, 3) : -1;
        // Packs its arguments as decimal digits, so (1, 2, 3) gives 123 and any swapped argument
        // changes the result.
        fEncodeAudioCallBack encode = (t, p1, p2) => t * 100 + p1 * 10 + p2;
        fExceptionCallBack exception = (t, u, h, p) => p == User ? t * 100 + u * 10 + h : -1;
        fStatusEventCallBack status = (port, code, r, p) => port == 554 && code == 6 && p == User ? Sum(r, 3) : -1;
        byte* buf = stackalloc byte[] { 7, 8, 9 };
        void* user = (void*)User;

        Assert.Equal(24, ((delegate* unmanaged<int, byte*, int, void*, int>)
            Marshal.GetFunctionPointerForDelegate(serial))(3, buf, 3, user));
        Assert.Equal(24, ((delegate* unmanaged<int, int, int, byte*, void*, int>)
            Marshal.GetFunctionPointerForDelegate(play))(4, 1, 1, buf, user));
        Assert.Equal(123, ((delegate* unmanaged<int, int, int, int>)
            Marshal.GetFunctionPointerForDelegate(encode))(1, 2, 3));
        // With the user pointer matching, (4, 5, 6) gives 4*100 + 5*10 + 6 = 456.
        Assert.Equal(456, ((delegate* unmanaged<int, int, int, void*, int>)
            Marshal.GetFunctionPointerForDelegate(exception))(4, 5, 6, user));
        Assert.Equal(24, ((delegate* unmanaged<int, int, byte*, void*, int>)
            Marshal.GetFunctionPointerForDelegate(status))(554, 6, buf, user));
        GC.KeepAlive(serial);
        GC.KeepAlive(play);
        GC.KeepAlive(encode);
        GC.KeepAlive(exception);
        GC.KeepAlive(status);
    }
}
