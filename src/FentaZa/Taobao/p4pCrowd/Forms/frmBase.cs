using DSkin.Forms;

namespace FentaZa.Taobao.p4pCrowd.Forms
{
    /// <summary>
    /// 工具窗口的基类
    /// </summary>
    internal class frmBase : DSkinForm
    {
    }
}
