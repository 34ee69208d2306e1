/*
 * Lists the four sides, Top, Bottom, Left and Right, as enum values 0 to 3.
 */
namespace Dorvitec.Windows
{
    /// <summary>
    /// 工具条位置
    /// </summary>
    public enum ToolsPosition
    {
        Top,
        Bottom,
        Left,
        Right
    }
}
