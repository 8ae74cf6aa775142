using System;
using Microsoft.VisualStudio.Shell;
using UDKDevKitVSXDebugEngine.Classes;
using UDKDevKitVSXDebugEngine.Definitions;

namespace UDKDevKitVSXDebugEngine
{
    /// <summary>
    /// Registers the engine with the debugger: its id with the classes that create the engine and
    /// its program provider, and the script language it debugs. The package that carries this
    /// also registers both classes with <see cref="ProvideObjectAttribute"/>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ProvideDebugEngineAttribute : RegistrationAttribute
    {
        private const string EngineKey = @"AD7Metrics\Engine\" + Engine.EngineGuidId;

        private static readonly string LanguageKey = @"Languages\Language Services\Unreal Script\Debugger Languages\" + Guids.guidLanguageUnrealScript.ToString("B");

        public override void Register(RegistrationContext context)
        {
            using (var key = context.CreateKey(EngineKey))
            {
                key.SetValue("Name", ResourceStrings.EngineName);
                key.SetValue("CLSID", typeof(Engine).GUID.ToString("B"));
                key.SetValue("ProgramProvider", typeof(ProgramProvider).GUID.ToString("B"));
                key.SetValue("Attach", 0);
                key.SetValue("AddressBP", 0);
                key.SetValue("CallstackBP", 0);
                key.SetValue("AlwaysLoadLocal", 1);
            }
            using (var key = context.CreateKey(LanguageKey))
            {
                key.SetValue(string.Empty, "Unreal Script");
            }
        }

        public override void Unregister(RegistrationContext context)
        {
            context.RemoveKey(EngineKey);
            context.RemoveKey(LanguageKey);
        }
    }
}
