namespace PellaTro
{
    /// <summary>
    /// 码流扩展数据, 不同码流类型对应的扩展数据结构不一样
    /// </summary>
    public struct FRAME_EXTDATA
    {
    }
}
