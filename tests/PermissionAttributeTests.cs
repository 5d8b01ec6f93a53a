/*
 * Checks that the group label and each field's label, including an empty one, read back by
 * reflection next to the constant's value.
 */
using System.Linq;
using System.Reflection;
using Galvinor.Permissions.Abstractions;
using Xunit;

namespace Galvinor.Permissions.Abstractions.Tests;

public class PermissionAttributeTests
{
    [PermissionGroup("IAM")]
    private static class IamPermissions
    {
        [Permission("Users: View")]
        public const string UsersView = "iam.users.view";

        /// <summary>
        /// The empty label is expected back unchanged.
        /// </summary>
        [Permission("")]
        public const string UsersEdit = "iam.users.edit";
    }

    [Fact]
    public void LabelsAreReadBackByReflection()
    {
        var type = typeof(IamPermissions);
        Assert.Equal("IAM", type.GetCustomAttribute<PermissionGroupAttribute>().DisplayName);

        var labels = type.GetFields()
            .Select(f => (f.GetCustomAttribute<PermissionAttribute>().DisplayName, (string)f.GetRawConstantValue()));
        // Tuples are compared in sequence, so the fields must come back in declaration order.
        Assert.Equal(new[] { ("Users: View", "iam.users.view"), ("", "iam.users.edit") }, labels);
    }
}
