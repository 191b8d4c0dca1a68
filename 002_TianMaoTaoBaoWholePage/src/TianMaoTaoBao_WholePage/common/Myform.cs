using System.Windows.Forms;

namespace TianMaoTaoBao_WholePage.common
{
    /// <summary>
    /// 窗体基类
    /// </summary>
    public class Myform : Form
    {
    }
}
