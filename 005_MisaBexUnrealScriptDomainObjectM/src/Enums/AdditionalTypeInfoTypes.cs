namespace MisaBex.UnrealScriptDomainObjectModel.Enums
{
    /// <summary>
    /// Kinds of the C++ type information that may follow a variable name in braces, e.g.
    /// {struct FName}.
    /// </summary>
    public enum AdditionalTypeInfoTypes
    {
        Struct,
        Class,
        Enum,
        Union,
        Typedef,
        Identifier,
        Namespace,
        Template
    }
}
