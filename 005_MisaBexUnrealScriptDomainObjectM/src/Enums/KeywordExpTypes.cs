namespace MisaBex.UnrealScriptDomainObjectModel.Enums
{
    /// <summary>
    /// Keywords that stand as an expression.
    /// </summary>
    public enum KeywordExpTypes
    {
        None,
        Self
    }
}
