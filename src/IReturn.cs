/*
 * Lets a caller read and set a numeric result code with its message.
 */
namespace RegentLibGenericBusiness
{
    /// <summary>
    /// 网络返回值
    /// </summary>
    public interface IReturn
    {
        int ReturnID { get; set; }
        string ReturnMessage { get; set; }
    }
}
