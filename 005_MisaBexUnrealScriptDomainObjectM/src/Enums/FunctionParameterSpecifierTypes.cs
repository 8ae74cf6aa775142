namespace MisaBex.UnrealScriptDomainObjectModel.Enums
{
    /// <summary>
    /// Specifiers of a function parameter.
    /// </summary>
    public enum FunctionParameterSpecifierTypes
    {
        Const,
        Out,
        Optional,
        Coerce,
        Skip
    }
}
