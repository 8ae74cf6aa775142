namespace MisaBex.UnrealScriptDomainObjectModel.Enums
{
    /// <summary>
    /// The built-in value types.
    /// </summary>
    public enum BuiltInTypes
    {
        Byte,
        Int,
        Bool,
        Float,
        String,
        Name
    }
}
