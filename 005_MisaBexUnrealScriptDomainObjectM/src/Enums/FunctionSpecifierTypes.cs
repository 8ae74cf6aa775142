/*
 * Lists function specifiers; BaseFunctionDeclaration tests Operator, PreOperator and PostOperator
 * together for IsOperator, and reads Event, Delegate, Private and Protected for its other flags.
 */
namespace MisaBex.UnrealScriptDomainObjectModel.Enums
{
    /// <summary>
    /// Specifiers of a function, event, delegate or operator declaration.
    /// </summary>
    public enum FunctionSpecifierTypes
    {
        Function,
        Event,
        Delegate,
        PreOperator,
        PostOperator,
        Final,
        Static,
        Simulated,
        Singular,
        Exec,
        Iterator,
        Latent,
        Private,
        Protected,
        /// <summary>
        /// IsPublic does not read this value; it only checks that Private and Protected are absent.
        /// </summary>
        Public,
        Const,
        Server,
        Client,
        Reliable,
        Unreliable,
        NoExport,
        DemoRecording,
        K2Call,
        K2Pure,
        K2Override,
        Native,
        Operator,
        NoExportHeader
    }
}
