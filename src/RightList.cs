using System.Collections.Generic;

namespace Dorvitec.Generic
{
    /// <summary>
    /// 权限列表：the module rights that the signed-in user holds.
    /// </summary>
    public class RightList
    {
        private List<string> _ModuleRights;

        public RightList(IEnumerable<string> moduleRights)
        {
            _ModuleRights = new List<string>(moduleRights);
        }

        /// <summary>
        /// True only for a module right that the user holds.
        /// </summary>
        public bool IsHaveModuleRight(string moduleID)
        {
            return _ModuleRights.Contains(moduleID);
        }
    }
}
