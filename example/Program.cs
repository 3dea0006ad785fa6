// 本示例代替设备 SDK 的原生 DLL, 仅此而已: 它读取命令行上每个文件的字节,
// 像 SDK 交付实时码流那样, 通过处理函数的原生函数指针调用 fRealDataCallBack,
// 句柄为该文件在命令行上的位置 (从 1 开始)。
using System;
using System.IO;
using System.Runtime.InteropServices;
using PellaTro;

fRealDataCallBack handler = (int lRealHandle, int dwDataType, IntPtr pBuffer, int dwBufSize, ref FRAME_EXTDATA pExtData) =>
{
    Console.WriteLine($"handle {lRealHandle}: data type {dwDataType}, {dwBufSize} bytes");
    return 1;
};

unsafe
{
    // Calling through the native stub marshals the arguments as a native caller would, and the ref
    // parameter arrives as a plain struct pointer.
    var callback = (delegate* unmanaged<int, int, byte*, int, FRAME_EXTDATA*, int>)Marshal.GetFunctionPointerForDelegate(handler);
    var extData = new FRAME_EXTDATA();
    for (int i = 0; i < args.Length; i++)
    {
        byte[] data = File.ReadAllBytes(args[i]);
        // Pinning stops the array from moving while the callback reads it.
        fixed (byte* pBuffer = data)
            callback(i + 1, 0, pBuffer, data.Length, &extData);
    }
}
// Keeps the delegate, and so its stub, reachable until the last call.
GC.KeepAlive(handler);
