using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualStudio.Package;
using MisaBex.UnrealScriptDomainObjectModel.Function;

namespace MisaBex.UnrealScriptPackage.LanguageService.AutoComplete
{
    /// <summary>
    /// The parameter-info tip of one function (UnrealScript has no overloads): its return type,
    /// name and parameters as they are declared, e.g. "int Damage(optional int Amount, Pawn By)",
    /// with the comment above the function as its description.
    /// </summary>
    public class MethodTipMethods : Methods
    {
        private readonly FunctionDeclaration function;
        private readonly string help;

        public MethodTipMethods(FunctionDeclaration element, string help)
        {
            function = element;
            this.help = help;
        }

        /// <summary>
        /// The return type goes before the name, as UnrealScript writes it.
        /// </summary>
        public override bool TypePrefixed
        {
            get { return true; }
        }

        public override string TypePostfix
        {
            get { return " "; }
        }

        public override string Delimiter
        {
            get { return ", "; }
        }

        public override int GetCount()
        {
            return 1;
        }

        public override string GetName(int index)
        {
            return function.GetNamespace();
        }

        public override string GetDescription(int index)
        {
            return help ?? string.Empty;
        }

        /// <summary>
        /// The return type; null for a function that returns nothing, so that no type is shown.
        /// </summary>
        public override string GetType(int index)
        {
            return function.ReturnType != null ? function.ReturnType.ToString() : null;
        }

        public override int GetParameterCount(int index)
        {
            return function.Parameters != null ? function.Parameters.Items.Count : 0;
        }

        /// <summary>
        /// display is the parameter as declared: its specifiers, type and name ("optional out int A").
        /// </summary>
        public override void GetParameterInfo(int index, int parameter, out string name, out string display, out string description)
        {
            var functionParameter = function.Parameters.Items[parameter];
            name = functionParameter.GetNamespace();
            var parts = functionParameter.Specifiers != null
                ? functionParameter.Specifiers.Items.Select(x => x.Type.ToString().ToLowerInvariant()).ToList()
                : new List<string>();
            if (functionParameter.Type != null)
            {
                parts.Add(functionParameter.Type.ToString());
            }
            parts.Add(name);
            display = string.Join(" ", parts);
            description = string.Empty;
        }
    }
}
