namespace MisaBex.UnrealScriptDomainObjectModel.Enums
{
    /// <summary>
    /// Specifiers of a struct declaration.
    /// </summary>
    public enum StructSpecifierTypes
    {
        Native,
        Export,
        Transient,
        Immutable,
        ImmutableWhenCooked,
        Atomic,
        AtomicWhenCooked,
        StrictConfig
    }
}
