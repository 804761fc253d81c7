using System;

[System.CodeDom.Compiler.GeneratedCodeAttribute("Nerdbank.GitVersioning.Tasks", "3.4.216.537")]
[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
internal static class ThisAssembly
{
    /// <summary>
    /// Gets the configuration of the current build.
    /// </summary>
    internal const string AssemblyConfiguration = "Release";
    /// <summary>
    /// Gets the version of the current build whose pieces are compatible with Windows's four-integer version system.
    /// </summary>
    internal const string AssemblyFileVersion = "4.0.2.27739";
    /// <summary>
    /// Gets the full-length git commit id for the HEAD commit at the time of this build.
    /// </summary>
    internal const string GitCommitId = "5b6c80094c8e2511cd903aec01ff9a4151ba8812";
    /// <summary>
    /// Gets the UTC date of the git commit for the HEAD commit at the time of this build.
    /// </summary>
    internal static readonly DateTime GitCommitDate = new DateTime(637704842430000000L, DateTimeKind.Utc);
    /// <summary>
    /// Gets the assembly informational version.
    /// </summary>
    internal const string AssemblyInformationalVersion = "4.0.2+5b6c80094c";
    /// <summary>
    /// Gets the assembly version.
    /// </summary>
    internal const string AssemblyVersion = "4.0.2.27739";
    /// <summary>
    /// Gets a value indicating whether this build is "public" (i.e. a final release build; <c>true</c>), or "preview" (i.e. an early/test build; <c>false</c>).
    /// </summary>
    internal const bool IsPublicRelease = false;
    /// <summary>
    /// Gets a value indicating whether this build is a "prerelease" build, i.e. the opposite of being a "final release" build.
    /// </summary>
    internal const bool IsPrerelease = false;
    /// <summary>
    /// Gets the assembly title.
    /// </summary>
    internal const string AssemblyTitle = "Ixdalin.Events.Domain";
    /// <summary>
    /// Gets the assembly name.
    /// </summary>
    internal const string AssemblyName = "Ixdalin.Events.Domain";
    /// <summary>
    /// Gets the root namespace.
    /// </summary>
    internal const string RootNamespace = "Ixdalin.Events.Domain";
}
