// Stand-in for Volo.Abp.Authorization: the module and the permission definition types.
using System.Collections.Generic;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;
using Volo.Abp.MultiTenancy;
using Volo.Abp.SimpleStateChecking;

namespace Volo.Abp.Authorization
{
    public class AbpAuthorizationModule : AbpModule
    {
    }
}

namespace Volo.Abp.Authorization.Permissions
{
    public interface IPermissionDefinitionProvider
    {
        void Define(IPermissionDefinitionContext context);

        void PostDefine(IPermissionDefinitionContext context);
    }

    public abstract class PermissionDefinitionProvider : IPermissionDefinitionProvider, ITransientDependency
    {
        public abstract void Define(IPermissionDefinitionContext context);

        public virtual void PostDefine(IPermissionDefinitionContext context)
        {
        }
    }

    public interface IPermissionDefinitionContext
    {
        PermissionGroupDefinition AddGroup(string name, LocalizableString displayName, MultiTenancySides multiTenancySide);

        PermissionGroupDefinition GetGroup(string name);
    }

    public class PermissionGroupDefinition
    {
        public string Name { get; set; }
        public LocalizableString DisplayName { get; set; }
        public MultiTenancySides MultiTenancySide { get; set; }
        public List<PermissionDefinition> Permissions { get; } = new();

        public PermissionDefinition AddPermission(string name, LocalizableString displayName, MultiTenancySides multiTenancySide)
        {
            // A null display name stays null here; ABP's PermissionDefinition falls back to a
            // fixed string of the name.
            var permission = new PermissionDefinition { Name = name, DisplayName = displayName, MultiTenancySide = multiTenancySide };
            Permissions.Add(permission);
            return permission;
        }

        public List<PermissionDefinition> GetPermissionsWithChildren()
        {
            var result = new List<PermissionDefinition>();
            void AddWithChildren(IEnumerable<PermissionDefinition> permissions)
            {
                foreach (var permission in permissions)
                {
                    result.Add(permission);
                    AddWithChildren(permission.Children);
                }
            }
            AddWithChildren(Permissions);
            return result;
        }
    }

    public class PermissionDefinition : IHasSimpleStateCheckers<PermissionDefinition>
    {
        public string Name { get; set; }
        public LocalizableString DisplayName { get; set; }
        public MultiTenancySides MultiTenancySide { get; set; }
        public List<PermissionDefinition> Children { get; } = new();
        public List<ISimpleStateChecker<PermissionDefinition>> StateCheckers { get; } = new();

        public PermissionDefinition AddChild(string name, LocalizableString displayName, MultiTenancySides multiTenancySide)
        {
            // Sets no parent link here; ABP's AddChild also points the child's Parent at this
            // permission.
            var child = new PermissionDefinition { Name = name, DisplayName = displayName, MultiTenancySide = multiTenancySide };
            Children.Add(child);
            return child;
        }
    }
}
