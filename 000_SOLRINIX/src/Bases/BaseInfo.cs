namespace SOLRINIX.Bases
{
    /// <summary>
    /// 信息基类
    /// </summary>
    public class BaseInfo
    {
    }
}
