namespace MisaBex.UnrealScriptDomainObjectModel.Enums
{
    /// <summary>
    /// Specifiers of a state declaration.
    /// </summary>
    public enum StateSpecifierTypes
    {
        Auto,
        Simulated
    }
}
