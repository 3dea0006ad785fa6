using System;

namespace PellaTro
{
    /// <summary>
    /// 函数APIs_RealDataCallBack0.fRealDataCallBack 的委托
    /// </summary>
    /// <param name="lRealHandle">
    /// 预览句柄, 用来识别是哪路预览数据
    /// </param>
    /// <param name="dwDataType">
    /// 数据类型, 现在分以下几种, 见APIDefine.cs
    /// </param>
    /// <param name="pBuffer">
    /// 码流缓冲区
    /// </param>
    /// <param name="dwBufSize">
    /// 码流缓冲区大小
    /// </param>
    /// <param name="pExtData">
    /// 扩展数据，不同码流类型对应的扩展数据不一样， 不同流类型
    /// 对应的扩展数据结构参见EXTRAFRAMEINFO47类型数据，
    /// 目前只定义了码流类型为EXTRAFRAMEINFO47的结构体
    /// </param>
    /// <returns>
    /// 1 继续
    /// </returns>
    public delegate int fRealDataCallBack(
                                          int lRealHandle,
                                          int dwDataType,
                                          System.IntPtr pBuffer,
                                          int dwBufSize,
                                          ref FRAME_EXTDATA pExtData
                                          );

    /// <summary>
    /// ApiServer_VoiceDataCallBack的委托
    /// </summary>
    /// <param name="lVoiceComHandle">
    /// ApiNetworkComment_VoiceCom_Start的返回句柄
    /// </param>
    /// <param name="pRecvDataBuffer">
    /// 语音通知的音频数据
    /// </param>
    /// <param name="dwBufSize">
    /// 音频数据大小
    /// </param>
    /// <param name="byAudioFlag">
    /// 音频数据来源所在设备音频通道,0-MIC,1-LINEIN,2-AudioOut
    /// </param>
    /// <param name="pUser">
    /// 用户数据
    /// </param>
    /// <returns></returns>
    public delegate int fVoiceDataCallBack(
                                          int lVoiceComHandle,
                                          System.IntPtr pRecvDataBuffer,
                                          int dwBufSize,
                                          byte byAudioFlag,
                                          ref FRAME_EXTDATA pUser
                                          );

    /// <summary>
    /// 函数ApsSerialComHandle.cs中ApiSerialCom_SetDataCallBack1的委托
    /// </summary>
    /// <param name="lUser">
    /// 登录成功的用户ID
    /// </param>
    /// <param name="pRecvDataBuffer">
    /// 从串口接收到的数据 指针
    /// </param>
    /// <param name="dwBufSize">
    /// 接收到的串口数据的长度
    /// </param>
    /// <param name="pUser">
    /// 用户数据
    /// </param>
    /// <returns>
    /// 1 继续
    /// </returns>
    public delegate int fSerialDataCallBack(int lUser, IntPtr pRecvDataBuffer, int dwBufSize, IntPtr pUser);

    /// <summary>
    /// 函数APIDecoder.cs中playAction_setEventCallBack的委托
    /// </summary>
    /// <param name="lUser">
    /// 解码通道
    /// </param>
    /// <param name="nType">
    /// 事件类型,1为状态改变,2为画面大小改变
    /// </param>
    /// <param name="nFlag">
    /// 0为取消事件通知,1为注册事件通知
    /// </param>
    /// <param name="pData">
    /// 存放状态码 的缓冲区
    /// </param>
    /// <param name="pUser">
    /// 用户数据
    /// </param>
    /// <returns>
    /// 0 继续
    /// </returns>
    public delegate int fPlayActionEventCallBack(int lUser, int nType, int nFlag, IntPtr pData, IntPtr pUser);

    #region 编码库中回调函数委托申明

    /// <summary>
    /// encoder.dll库中编码回调函数委托声明
    /// </summary>
    /// <param name="lType">音频数据类型</param>
    /// <param name="lPara1">怎么输入输出参数</param>
    /// <param name="lPara2">怎么输入输出参数</param>
    /// <returns></returns>
    public delegate int fEncodeAudioCallBack(int lType, int lPara1, int lPara2);

    #endregion

    /// <summary>
    /// 函数ApsServerHandle.cs中ApiServer_ExceptionCallBack的委托
    /// </summary>
    /// <param name="dwType">
    /// 异常类型, 见APIDefine.cs 
    /// </param>
    /// <param name="lUserID">
    /// 用户ID值,见ApiNetServer_LoginServer函数的返回值中的P2
    /// </param>
    /// <param name="lHandle">
    /// 相关数据句柄
    /// </param>
    /// <param name="pUser">
    /// 用户数据
    /// </param>
    /// <returns>
    /// 1 继续
    /// </returns>
    public delegate int fExceptionCallBack(int dwType, int lUserID, int lHandle, IntPtr pUser);

    /// <summary>
    /// 函数ApsServerHandle.cs中ApiServer_StatusEventCallBack的委托
    /// </summary>
    /// <param name="nPort">
    /// 端口
    /// </param>
    /// <param name="nStateCode">
    /// 状态码
    /// </param>
    /// <param name="pResponse">
    /// 响应码
    /// </param>
    /// <param name="pUser">
    /// 用户数据
    /// </param>
    /// <returns>
    /// 1 继续
    /// </returns>
    public delegate int fStatusEventCallBack(int nPort, int nStateCode, IntPtr pResponse, IntPtr pUser);
}
