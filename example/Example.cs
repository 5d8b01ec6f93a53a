/*
 * Grants one generated user only the view permission in an in-memory service, then reflects over
 * the permission class's constants, printing each one's group label, field label and value, and
 * whether the user holds it.
 */
#:project ../src/Galvinor.Permissions.Abstractions.csproj
using System.Reflection;
using Galvinor.Permissions.Abstractions;

var userId = Guid.NewGuid();
IPermissionService service = new InMemoryPermissionService(new() { [userId] = [IamPermissions.UsersView] });

var group = typeof(IamPermissions).GetCustomAttribute<PermissionGroupAttribute>()!;
foreach (var field in typeof(IamPermissions).GetFields())
{
    // Reads the literal stored in the const field; GetFields yields the public static fields, here
    // the two constants.
    var permission = (string)field.GetRawConstantValue()!;
    Console.WriteLine($"{group.DisplayName} | {field.GetCustomAttribute<PermissionAttribute>()!.DisplayName} | {permission}");
    Console.WriteLine($"  user has it: {await service.HasPermission(userId, permission)}");
}

[PermissionGroup("IAM")]
static class IamPermissions
{
    [Permission("Users: View")]
    public const string UsersView = "iam.users.view";

    [Permission("Users: Edit")]
    public const string UsersEdit = "iam.users.edit";
}

sealed class InMemoryPermissionService(Dictionary<Guid, HashSet<string>> grants) : IPermissionService
{
    public async Task<bool> HasPermission(Guid userId, string permission) =>
        (await UserPermissions(userId)).Contains(permission);

    public Task<IReadOnlySet<string>> UserPermissions(Guid userId, CancellationToken ct = default) =>
        Task.FromResult<IReadOnlySet<string>>(grants.GetValueOrDefault(userId) ?? []);
}
