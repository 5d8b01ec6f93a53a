using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Galvinor.Permissions.Abstractions;

/// <summary>
/// Querying user permissions. This service is read-only.
/// </summary>
public interface IPermissionService
{
    /// <summary>
    /// Checks whether the given user has the specified permission.
    /// </summary>
    Task<bool> HasPermission(Guid userId, string permission);

    /// <summary>
    /// Returns the complete list of permission names the user has.
    /// </summary>
    Task<IReadOnlySet<string>> UserPermissions(Guid userId, CancellationToken ct = default);
}
