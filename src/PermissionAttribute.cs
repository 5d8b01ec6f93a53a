using System;

namespace Galvinor.Permissions.Abstractions;

/// <summary>
/// Marks a constant class as a permission group and provides its label.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public sealed class PermissionGroupAttribute : Attribute
{
    /// <summary>
    /// The label is stored unchecked, and as an attribute argument it must be a compile-time
    /// constant.
    /// </summary>
    public PermissionGroupAttribute(string displayName)
    {
        DisplayName = displayName;
    }

    /// <summary>Human-readable group name (e.g. "IAM", "Core").</summary>
    public string DisplayName { get; }
}

/// <summary>
/// Applies to const string fields inside a [PermissionGroup] class.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public sealed class PermissionAttribute : Attribute
{
    /// <summary>
    /// The label is stored exactly as given, with no check for null or empty text, so any consumer
    /// that displays it must cope with either.
    /// </summary>
    public PermissionAttribute(string displayName)
    {
        DisplayName = displayName;
    }

    /// <summary>Human-readable permission name (e.g. "Users: View").</summary>
    public string DisplayName { get; }
}
