/*
 * Enumerable RolesGridItem collection with add, count and clear, a backing list, and lookups by
 * role name or role id.
 */
using System.Collections.Generic;

namespace Obvetor.ObraTix.RoleFramework
{
    public interface IRolesGridItemsCollection : IEnumerable<RolesGridItem>
    {
        void Add(RolesGridItem gridItem);
        int Count { get; }
        void Clear();
        List<RolesGridItem> InnerDataSource { get; }
        RolesGridItem this[string roleName] { get; }
        RolesGridItem this[long roleId] { get; }
    }
}
