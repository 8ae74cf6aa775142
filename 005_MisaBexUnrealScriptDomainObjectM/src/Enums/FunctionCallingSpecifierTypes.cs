namespace MisaBex.UnrealScriptDomainObjectModel.Enums
{
    /// <summary>
    /// Qualifiers of a call: global.F() or super.F() / super(Class).F().
    /// </summary>
    public enum FunctionCallingSpecifierTypes
    {
        Global,
        Super
    }
}
