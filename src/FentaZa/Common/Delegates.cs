/*
 * Callback types: one receives a progress message, the other takes no argument.
 */
namespace FentaZa.Common
{
    /// <summary>
    /// 显示进度消息
    /// </summary>
    public delegate void SetMessageCallback(string msg);

    public delegate void NotifyCallback2();
}
