namespace MisaBex.UnrealScriptDomainObjectModel.Enums
{
    /// <summary>
    /// Specifiers of a class or interface header (and the extends clause of a struct or state).
    /// The CSPEC_ and WithIn spellings used by the language service name the same values.
    /// </summary>
    public enum ClassSpecifierTypes
    {
        Extends,
        Abstract,
        HideCategories,
        Const,
        Deprecated,
        EditInlineNew,
        NotEditInlineNew,
        Config,
        HideDropDown,
        Placeable,
        NotPlaceable,
        Native,
        NativeReplication,
        NoExport,
        Transient,
        ShowCategories,
        Implements,
        NativeWithHeader,
        Inherits,
        NonTransient,
        PerObjectConfig,
        DependsOn,
        PerObjectLocalized,
        ClassGroup,
        AutoExpandCategories,
        CollapseCategories,
        AutoCollapseCategories,
        DontSortCategories,
        Within,
        WithIn = Within,
        CSPEC_Extends = Extends,
        CSPEC_DependsOn = DependsOn,
        CSPEC_Implements = Implements
    }
}
