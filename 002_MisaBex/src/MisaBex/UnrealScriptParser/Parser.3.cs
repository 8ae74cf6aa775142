#pragma warning disable 109

using System;
using System.Reflection;
using System.CodeDom.Compiler;

using MisaBex.UnrealScriptDomainObjectModel;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Interface;
using MisaBex.UnrealScriptDomainObjectModel.Enums;
using MisaBex.UnrealScriptDomainObjectModel.Class;
using MisaBex.UnrealScriptDomainObjectModel.Common;
using MisaBex.UnrealScriptDomainObjectModel.Function;
using MisaBex.UnrealScriptDomainObjectModel.Statements;
using MisaBex.UnrealScriptDomainObjectModel.Types;
using MisaBex.UnrealScriptDomainObjectModel.Literals;
using MisaBex.UnrealScriptDomainObjectModel.Preprocessor;
using MisaBex.UnrealScriptDomainObjectModel.Variable;
using MisaBex.UnrealScriptDomainObjectModel.Code;
using MisaBex.UnrealScriptDomainObjectModel.Expressions;
using MisaBex.UnrealScriptDomainObjectModel.Unit;
using MisaBex.UnrealScriptDomainObjectModel.Metadata;
using MisaBex.UnrealScriptDomainObjectModel.State;
using MisaBex.UnrealScriptDomainObjectModel.Replication;
using MisaBex.UnrealScriptDomainObjectModel.DefaultProperty;


namespace MisaBex.UnrealScriptParser
{
    public partial class Parser: QUT.Gppg.ShiftReduceParser<BaseElement, LexLocationEx>
    {
        /// <summary>
        /// Called once per reduction while the rule's symbols are still on both stacks, so every
        /// ValueStack[Depth - k] or LocationStack[Depth - k] read here is the k-th symbol from the
        /// right of the rule being reduced. For a three-symbol rule A : B C D, Depth - 3 is B,
        /// Depth - 2 is C and Depth - 1 is D. A slot that no case reads is simply dropped from the
        /// tree. Rule numbers with no case below leave CurrentSemanticValue as it was before the
        /// call.
        /// </summary>
        protected override void DoAction(int action)
        {
            // Typed scratch variables for the append rules. Each one is assigned from the stack in
            // the same case that uses it, so no value carries over from one reduction to the next.
            ClassSpecifiers classSpecifiers;
            CodeDeclarations declarations;
            VariableSpecifiers variableSpecifiers;
            VariableIdentifiers variableIdentifiers;
            CppNsIdentifier cppNsIdentifier;
            TypeDeclarations typeDeclarations;
            EnumMembers enumMembers;
            StructSpecifiers structSpecifiers;
            FunctionSpecifiers functionSpecifiers;
            FunctionParameters functionParameters;
            FunctionParameterSpecifiers parameterSpecifiers;
            CodeStatements statements;
            StateSpecifiers stateSpecifiers;
            ReplicationRules replicationRules;
            MetadataTags metadataTags;
            Expressions expressions;
            Identifiers identifiers;
            MultiPartIdentifier multiPartIdentifier;

            // Cases fall into a few shapes: leaf rules that build a node from a keyword kind or
            // token text, list rules that start or extend a collection, pass-through rules that
            // forward an inner value unchanged, and composite rules that gather several child
            // nodes into one, often with AddBraces for their delimiters.
            switch (action)
            {
                // CompileUnit pairs the symbol at Depth - 2, passed without a cast, with the
                // declaration list at Depth - 1 that rules 47 and 48 build; its span is the whole
                // rule's.
                case 2:
                    CurrentSemanticValue = new CompileUnit(ValueStack[ValueStack.Depth - 2], (CodeDeclarations)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    // root keeps the finished tree. This is the only assignment to root in this
                    // method, so a parse that never reduces rule 2 leaves root as it was before.
                    root = CurrentSemanticValue;
                    break;
                // ClassDeclaration reads its name at Depth - 3 and its specifier list at Depth -
                // 2; the rightmost symbol at Depth - 1 is not stored in the node.
                case 6:
                    CurrentSemanticValue = new ClassDeclaration((Identifier)ValueStack[ValueStack.Depth - 3], (ClassSpecifiers)ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    break;
                // Same slot layout as case 6, producing an InterfaceDeclaration instead of a
                // ClassDeclaration.
                case 7:
                    CurrentSemanticValue = new InterfaceDeclaration((Identifier)ValueStack[ValueStack.Depth - 3], (ClassSpecifiers)ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    break;
                // Rules 10 and 11 build the class specifier list left to right. For the specifiers
                // abstract, native and config(X), rule 14 yields Abstract and rule 10 wraps it in
                // a new list, rule 24 yields Native and rule 11 appends it, then rule 20 yields
                // Config and rule 11 appends again, leaving one list of three items.
                case 10:
                    CurrentSemanticValue = new ClassSpecifiers((ClassSpecifier)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                // The list sits directly below the new item at Depth - 2, with no separator symbol
                // between entries. The value Add returns becomes the rule's value, so that
                // returned object is what the next append finds on the stack.
                case 11:
                    classSpecifiers = (ClassSpecifiers)ValueStack[ValueStack.Depth - 2];
                    CurrentSemanticValue = classSpecifiers.Add((ClassSpecifier)ValueStack[ValueStack.Depth - 1]);
                    break;
                // A specifier with one argument passes the argument symbol at Depth - 1 to the
                // ClassSpecifier constructor without a cast, so any node type the grammar places
                // there is accepted here.
                case 13:
                    CurrentSemanticValue = new ClassSpecifier(ClassSpecifierTypes.Extends, ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                // Keyword-only specifiers, here and in the cases up to 38, carry just their
                // ClassSpecifierTypes kind and the span of the keyword.
                case 14:
                    CurrentSemanticValue = new ClassSpecifier(ClassSpecifierTypes.Abstract, (ILexLocationEx)CurrentLocationSpan);
                    break;
                // Parenthesised specifiers read their argument at Depth - 2 and hand the delimiter
                // locations at Depth - 3 and Depth - 1 to AddBraces. Every case from 15 to 40 that
                // calls AddBraces uses this same three-slot layout.
                case 15:
                    CurrentSemanticValue = new ClassSpecifier(ClassSpecifierTypes.HideCategories, ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                case 16:
                    CurrentSemanticValue = new ClassSpecifier(ClassSpecifierTypes.Const, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 17:
                    CurrentSemanticValue = new ClassSpecifier(ClassSpecifierTypes.Deprecated, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 18:
                    CurrentSemanticValue = new ClassSpecifier(ClassSpecifierTypes.EditInlineNew, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 19:
                    CurrentSemanticValue = new ClassSpecifier(ClassSpecifierTypes.NotEditInlineNew, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 20:
                    CurrentSemanticValue = new ClassSpecifier(ClassSpecifierTypes.Config, ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                case 21:
                    CurrentSemanticValue = new ClassSpecifier(ClassSpecifierTypes.HideDropDown, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 22:
                    CurrentSemanticValue = new ClassSpecifier(ClassSpecifierTypes.Placeable, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 23:
                    CurrentSemanticValue = new ClassSpecifier(ClassSpecifierTypes.NotPlaceable, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 24:
                    CurrentSemanticValue = new ClassSpecifier(ClassSpecifierTypes.Native, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 25:
                    CurrentSemanticValue = new ClassSpecifier(ClassSpecifierTypes.NativeReplication, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 26:
                    CurrentSemanticValue = new ClassSpecifier(ClassSpecifierTypes.NoExport, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 27:
                    CurrentSemanticValue = new ClassSpecifier(ClassSpecifierTypes.Transient, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 28:
                    CurrentSemanticValue = new ClassSpecifier(ClassSpecifierTypes.ShowCategories, ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                case 29:
                    CurrentSemanticValue = new ClassSpecifier(ClassSpecifierTypes.Implements, ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                case 30:
                    // The argument is the name between the brackets at -3 and -1.
                    CurrentSemanticValue = new ClassSpecifier(ClassSpecifierTypes.NativeWithHeader, ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                case 31:
                    // Same layout as case 30.
                    CurrentSemanticValue = new ClassSpecifier(ClassSpecifierTypes.Inherits, ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                case 32:
                    CurrentSemanticValue = new ClassSpecifier(ClassSpecifierTypes.NonTransient, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 33:
                    CurrentSemanticValue = new ClassSpecifier(ClassSpecifierTypes.PerObjectConfig, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 34:
                    CurrentSemanticValue = new ClassSpecifier(ClassSpecifierTypes.DependsOn, ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                case 35:
                    CurrentSemanticValue = new ClassSpecifier(ClassSpecifierTypes.PerObjectLocalized, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 36:
                    CurrentSemanticValue = new ClassSpecifier(ClassSpecifierTypes.ClassGroup, ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                case 37:
                    CurrentSemanticValue = new ClassSpecifier(ClassSpecifierTypes.AutoExpandCategories, ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                case 38:
                    CurrentSemanticValue = new ClassSpecifier(ClassSpecifierTypes.CollapseCategories, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 39:
                    CurrentSemanticValue = new ClassSpecifier(ClassSpecifierTypes.AutoCollapseCategories, ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                case 40:
                    CurrentSemanticValue = new ClassSpecifier(ClassSpecifierTypes.DontSortCategories, ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                // Within reads its argument from Depth - 1 like Extends in case 13, and has no
                // delimiters to record.
                case 43:
                    CurrentSemanticValue = new ClassSpecifier(ClassSpecifierTypes.Within, ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                // Rules 47 and 48 collect top-level declarations into the CodeDeclarations list
                // that case 2 reads. Items follow one another with no separator, as in rules 10
                // and 11.
                case 47:
                    CurrentSemanticValue = new CodeDeclarations((CodeStatement)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 48:
                    declarations = (CodeDeclarations)ValueStack[ValueStack.Depth - 2];
                    CurrentSemanticValue = declarations.Add((CodeStatement)ValueStack[ValueStack.Depth - 1]);
                    break;
                // CppText is built from the rule's span alone; no inner value is read from the
                // value stack. Only the two delimiter locations at Depth - 2 and Depth - 1 are
                // passed on, to AddBraces.
                case 61:
                    CurrentSemanticValue = new CppText((ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 2], LocationStack[LocationStack.Depth - 1]);
                    break;
                // A global variable statement wraps the VariableDeclaration built by case 63.
                case 62:
                    CurrentSemanticValue = new GlobalVariableDeclarationStatement((VariableDeclaration)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                // The constructor's argument order differs from the stack order: editors at Depth
                // - 5, specifiers at Depth - 4, type at Depth - 3 and names at Depth - 2, while
                // the rightmost symbol at Depth - 1 is not stored. A null in any slot passes
                // through its cast as null, but a non-null node of another type throws
                // InvalidCastException.
                case 63:
                    CurrentSemanticValue = new VariableDeclaration((TypeDeclaration)ValueStack[ValueStack.Depth - 3], (VariableIdentifiers)ValueStack[ValueStack.Depth - 2], (VariableSpecifiers)ValueStack[ValueStack.Depth - 4], (Editors)ValueStack[ValueStack.Depth - 5], (ILexLocationEx)CurrentLocationSpan);
                    break;
                // Rules 66 and 67 build the variable specifier list read by cases 63 and 143, in
                // the same separator-free way rules 10 and 11 build class specifiers.
                case 66:
                    CurrentSemanticValue = new VariableSpecifiers((VariableSpecifier)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 67:
                    variableSpecifiers = (VariableSpecifiers)ValueStack[ValueStack.Depth - 2];
                    CurrentSemanticValue = variableSpecifiers.Add((VariableSpecifier)ValueStack[ValueStack.Depth - 1]);
                    break;
                // Cases 68 to 117 each map one specifier keyword to its VariableSpecifierTypes
                // value and keep the keyword's span; none of them reads the value stack.
                case 68:
                    CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.Const, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 69:
                    CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.Config, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 70:
                    CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.GlobalConfig, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 71:
                    CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.Localized, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 72:
                    CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.Private, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 73:
                    CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.Protected, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 74:
                    CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.Public, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 75:
                    CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.PrivateWrite, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 76:
                    CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.ProtectedWrite, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 77:
                    CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.RepNotify, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 78:
                    CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.Deprecated, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 79:
                    CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.Instanced, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 80:
                    CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.DataBinding, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 81:
                    CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.DuplicateTransient, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 82:
                    CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.NoImport, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 83:
                    CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.Native, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 84:
                    CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.NoExport, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 85:
                    CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.NonTransactional, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 86:
                    CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.Pointer, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 87:
                    CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.Init, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 88:
                    CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.RepRetry, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 89:
                    CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.AllowAbstract, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 90:
                    CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.Transient, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 91:
                    CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.EditConst, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 92:
                    CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.EditFixedSize, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 93:
                    CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.EditInline, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 94:
                    CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.EditInlineUse, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 95:
                    CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.NoClear, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 96:
                    CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.Export, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 97:
                    CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.EditHide, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 98:
                    CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.EditTextBox, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 99:
                    CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.Input, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 100:
                    CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.Interp, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 101:
                    CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.NotForConsole, (ILexLocationEx)CurrentLocationSpan);
                    break;
                // The Block variants in cases 102 to 110 store no argument value. Only the
                // delimiter locations at Depth - 3 and Depth - 1 reach AddBraces, so whatever sits
                // between them at Depth - 2 is not kept in the specifier node.
                case 102:
                    CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.NativeBlock, (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                case 103:
                    CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.PrivateBlock, (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                case 104:
                    CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.ProtectedBlock, (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                case 105:
                    CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.PublicBlock, (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                case 106:
                    CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.PrivateWriteBlock, (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                case 107:
                    CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.ProtectedWriteBlock, (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                case 108:
                    CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.ConfigBlock, (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                case 109:
                    CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.GlobalConfigBlock, (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                case 110:
                    CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.LocalizedBlock, (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                case 111:
                    CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.SerializeText, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 112:
                    CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.CrossLevelPassive, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 113:
                    CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.CrossLevelActive, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 114:
                    CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.Archetype, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 115:
                    CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.Travel, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 116:
                    CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.EditConstArray, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 117:
                    CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.EditorOnly, (ILexLocationEx)CurrentLocationSpan);
                    break;
                // Rules 118 and 119 build the list of declared names. Unlike the specifier lists,
                // the append reads the list at Depth - 3 and the new item at Depth - 1, so one
                // separator symbol at Depth - 2 sits between entries. For three names the list is
                // created once and appended twice.
                case 118:
                    CurrentSemanticValue = new VariableIdentifiers((VariableIdentifier)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 119:
                    variableIdentifiers = (VariableIdentifiers)ValueStack[ValueStack.Depth - 3];
                    CurrentSemanticValue = variableIdentifiers.Add((VariableIdentifier)ValueStack[ValueStack.Depth - 1]);
                    break;
                // A plain declared name takes its name, additional type info and metadata from
                // Depth - 3, Depth - 2 and Depth - 1 respectively.
                case 120:
                    CurrentSemanticValue = new VariableIdentifier((Identifier)ValueStack[ValueStack.Depth - 3], (AdditionalTypeInfo)ValueStack[ValueStack.Depth - 2], (Metadata)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                // The array form has one more symbol: an Expression at Depth - 3 shifts the name
                // down to Depth - 4, while type info and metadata stay at Depth - 2 and Depth - 1.
                case 121:
                    CurrentSemanticValue = new ArrayVariableIdentifier((Identifier)ValueStack[ValueStack.Depth - 4], (Expression)ValueStack[ValueStack.Depth - 3], (AdditionalTypeInfo)ValueStack[ValueStack.Depth - 2], (Metadata)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                // Editors wraps the identifier list between the delimiters at Depth - 3 and Depth
                // - 1. Cases 63 and 386 later read it back from their own Depth - 5 and Depth - 7
                // slots.
                case 123:
                    CurrentSemanticValue = new Editors((Identifiers)ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                // Pass-through: the expression at Depth - 2 becomes the rule's value unchanged,
                // and only its delimiters are recorded; no wrapping node is created.
                case 124:
                    CurrentSemanticValue = (Expression)ValueStack[ValueStack.Depth - 2];
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                // Cases 126 to 130 read the identifier at Depth - 2 but give AddBraces the
                // location at Depth - 4 as the opening one, so one extra symbol at Depth - 3 lies
                // between that location and the name. Cases 131 to 133 have no such symbol and use
                // Depth - 3.
                case 126:
                    CurrentSemanticValue = new AdditionalTypeInfo((Identifier)ValueStack[ValueStack.Depth - 2], AdditionalTypeInfoTypes.Struct, (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 4], LocationStack[LocationStack.Depth - 1]);
                    break;
                case 127:
                    CurrentSemanticValue = new AdditionalTypeInfo((Identifier)ValueStack[ValueStack.Depth - 2], AdditionalTypeInfoTypes.Class, (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 4], LocationStack[LocationStack.Depth - 1]);
                    break;
                case 128:
                    CurrentSemanticValue = new AdditionalTypeInfo((Identifier)ValueStack[ValueStack.Depth - 2], AdditionalTypeInfoTypes.Enum, (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 4], LocationStack[LocationStack.Depth - 1]);
                    break;
                case 129:
                    CurrentSemanticValue = new AdditionalTypeInfo((Identifier)ValueStack[ValueStack.Depth - 2], AdditionalTypeInfoTypes.Union, (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 4], LocationStack[LocationStack.Depth - 1]);
                    break;
                case 130:
                    CurrentSemanticValue = new AdditionalTypeInfo((Identifier)ValueStack[ValueStack.Depth - 2], AdditionalTypeInfoTypes.Typedef, (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 4], LocationStack[LocationStack.Depth - 1]);
                    break;
                case 131:
                    CurrentSemanticValue = new AdditionalTypeInfo((Identifier)ValueStack[ValueStack.Depth - 2], AdditionalTypeInfoTypes.Identifier, (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                // The namespace form passes the CppNsIdentifier built by cases 134 and 135 instead
                // of a single Identifier.
                case 132:
                    CurrentSemanticValue = new AdditionalTypeInfo((CppNsIdentifier)ValueStack[ValueStack.Depth - 2], AdditionalTypeInfoTypes.Namespace, (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                // The template form passes a whole TypeDeclarations list, built by rules 136 and
                // 137 or 140 and 141, instead of a name.
                case 133:
                    CurrentSemanticValue = new AdditionalTypeInfo((TypeDeclarations)ValueStack[ValueStack.Depth - 2], AdditionalTypeInfoTypes.Template, (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                // A qualified C++ name starts from one identifier here; case 135 appends each
                // following part.
                case 134:
                    CurrentSemanticValue = new CppNsIdentifier((Identifier)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                // The append reads the name built so far at Depth - 4 and the new part at Depth -
                // 2, leaving the symbols at Depth - 3 and Depth - 1 unread.
                case 135:
                    cppNsIdentifier = (CppNsIdentifier)ValueStack[ValueStack.Depth - 4];
                    CurrentSemanticValue = cppNsIdentifier.Add((Identifier)ValueStack[ValueStack.Depth - 2]);
                    break;
                // Two pairs of rules, 136 with 137 and 140 with 141, have identical actions that
                // build TypeDeclarations, each appending across a one-symbol separator at Depth -
                // 2.
                case 136:
                    CurrentSemanticValue = new TypeDeclarations((TypeDeclaration)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 137:
                    typeDeclarations = (TypeDeclarations)ValueStack[ValueStack.Depth - 3];
                    CurrentSemanticValue = typeDeclarations.Add((TypeDeclaration)ValueStack[ValueStack.Depth - 1]);
                    break;
                case 140:
                    CurrentSemanticValue = new TypeDeclarations((TypeDeclaration)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 141:
                    typeDeclarations = (TypeDeclarations)ValueStack[ValueStack.Depth - 3];
                    CurrentSemanticValue = typeDeclarations.Add((TypeDeclaration)ValueStack[ValueStack.Depth - 1]);
                    break;
                // A type preceded by specifiers: the inner TypeDeclaration at Depth - 1 is wrapped
                // together with the VariableSpecifiers list at Depth - 2, so the result is itself
                // a TypeDeclaration and can nest.
                case 143:
                    CurrentSemanticValue = new TypeDeclaration((TypeDeclaration)ValueStack[ValueStack.Depth - 1], (VariableSpecifiers)ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    break;
                // Cases 158 to 163 map each built-in type keyword to a BuiltInType carrying only
                // its kind and span.
                case 158:
                    CurrentSemanticValue = new BuiltInType(BuiltInTypes.Byte, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 159:
                    CurrentSemanticValue = new BuiltInType(BuiltInTypes.Int, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 160:
                    CurrentSemanticValue = new BuiltInType(BuiltInTypes.Bool, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 161:
                    CurrentSemanticValue = new BuiltInType(BuiltInTypes.Float, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 162:
                    CurrentSemanticValue = new BuiltInType(BuiltInTypes.String, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 163:
                    CurrentSemanticValue = new BuiltInType(BuiltInTypes.Name, (ILexLocationEx)CurrentLocationSpan);
                    break;
                // The element types come from Depth - 1, while the token at Depth - 2 is turned
                // into an Identifier on the spot, using that token's own text and location rather
                // than the whole rule's span.
                case 164:
                    CurrentSemanticValue = new DynamicArrayType((TypeDeclarations)ValueStack[ValueStack.Depth - 1], new Identifier(LocationStack[LocationStack.Depth - 2].Text, (ILexLocationEx)LocationStack[LocationStack.Depth - 2]), (ILexLocationEx)CurrentLocationSpan);
                    break;
                // ClassType here and DelegateType in case 166 wrap the type list at Depth - 1 in
                // the same way.
                case 165:
                    CurrentSemanticValue = new ClassType((TypeDeclarations)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 166:
                    CurrentSemanticValue = new DelegateType((TypeDeclarations)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                // Pass-through: the value between the delimiters at Depth - 3 and Depth - 1 is
                // forwarded as is; case 181 does the same.
                case 169:
                    CurrentSemanticValue = ValueStack[ValueStack.Depth - 2];
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                // A bare qualified name becomes a ReferenceType. Case 171 adds a type list between
                // delimiters, which pushes the name down to Depth - 4.
                case 170:
                    CurrentSemanticValue = new ReferenceType((MultiPartIdentifier)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 171:
                    CurrentSemanticValue = new ReferenceType((MultiPartIdentifier)ValueStack[ValueStack.Depth - 4], (TypeDeclarations)ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                // PointerType carries no child node, only the rule's span.
                case 172:
                    CurrentSemanticValue = new PointerType((ILexLocationEx)CurrentLocationSpan);
                    // Cases 173 and 174 wrap a qualified name found between delimiters; case 175
                    // also keeps the identifier at Depth - 4 that comes before the opening
                    // delimiter.
                    break;
                case 173:
                    CurrentSemanticValue = new ClassReferenceType((MultiPartIdentifier)ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                case 174:
                    CurrentSemanticValue = new PropertyReferenceType((MultiPartIdentifier)ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                case 175:
                    CurrentSemanticValue = new IdentifierReferenceType((Identifier)ValueStack[ValueStack.Depth - 4], (MultiPartIdentifier)ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                // Cases 176 to 180 wrap an inner TypeDeclaration. Case 180 reads it from Depth - 2
                // and passes an extra true, while case 179 reads it from Depth - 1 without the
                // flag.
                case 176:
                    CurrentSemanticValue = new CppReferenceType((TypeDeclaration)ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 177:
                    CurrentSemanticValue = new CppGenericType((TypeDeclaration)ValueStack[ValueStack.Depth - 2], (TypeDeclarations)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 178:
                    CurrentSemanticValue = new CppClassReferenceType((TypeDeclaration)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 179:
                    CurrentSemanticValue = new CppStructReferenceType((TypeDeclaration)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 180:
                    CurrentSemanticValue = new CppStructReferenceType((TypeDeclaration)ValueStack[ValueStack.Depth - 2], true, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 181:
                    CurrentSemanticValue = ValueStack[ValueStack.Depth - 2];
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                // An enum statement wraps the EnumType at Depth - 2; the final symbol at Depth - 1
                // is not stored.
                case 182:
                    CurrentSemanticValue = new EnumDeclarationStatement((EnumType)ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    break;
                // EnumType reads its name at Depth - 4 and its members at Depth - 2, the latter
                // between the delimiters at Depth - 3 and Depth - 1.
                case 183:
                    CurrentSemanticValue = new EnumType((Identifier)ValueStack[ValueStack.Depth - 4], (EnumMembers)ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                case 184:
                    CurrentSemanticValue = new EnumMembers((EnumMember)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                // Enum members are appended across a separator at Depth - 2, like the
                // declared-name list in case 119.
                case 185:
                    enumMembers = (EnumMembers)ValueStack[ValueStack.Depth - 3];
                    CurrentSemanticValue = enumMembers.Add((EnumMember)ValueStack[ValueStack.Depth - 1]);
                    break;
                // Each member keeps its name at Depth - 2 and the Metadata node at Depth - 1, the
                // kind case 424 builds.
                case 187:
                    CurrentSemanticValue = new EnumMember((Identifier)ValueStack[ValueStack.Depth - 2], (Metadata)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                // A struct statement wraps the StructType at Depth - 2 from case 189; the final
                // symbol is not stored.
                case 188:
                    CurrentSemanticValue = new StructDeclarationStatement((StructType)ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    break;
                // The struct rule reads seven slots: type info at Depth - 7, struct specifiers at
                // Depth - 6, name at Depth - 5, a ClassSpecifier at Depth - 4 and the body
                // declarations at Depth - 2, the last between delimiters at Depth - 3 and Depth -
                // 1.
                case 189:
                    CurrentSemanticValue = new StructType((Identifier)ValueStack[ValueStack.Depth - 5], (CodeDeclarations)ValueStack[ValueStack.Depth - 2], (StructSpecifiers)ValueStack[ValueStack.Depth - 6], (ClassSpecifier)ValueStack[ValueStack.Depth - 4], (AdditionalTypeInfo)ValueStack[ValueStack.Depth - 7], (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                // Same as case 61: a CppText from the span alone, with the delimiters at Depth - 2
                // and Depth - 1 recorded.
                case 191:
                    CurrentSemanticValue = new CppText((ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 2], LocationStack[LocationStack.Depth - 1]);
                    break;
                // Rules 192 and 193 repeat rules 47 and 48 to collect the declarations that case
                // 189 reads as a struct body.
                case 192:
                    CurrentSemanticValue = new CodeDeclarations((CodeStatement)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 193:
                    declarations = (CodeDeclarations)ValueStack[ValueStack.Depth - 2];
                    CurrentSemanticValue = declarations.Add((CodeStatement)ValueStack[ValueStack.Depth - 1]);
                    break;
                // Struct default properties wrap the expression list at Depth - 2 and record the
                // delimiters around it.
                case 198:
                    CurrentSemanticValue = new StructDefaultProperties((Expressions)ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                // Builds the same node as case 198 from the same slot, but reports an end-of-file
                // message through Scanner.yyerror and calls no AddBraces, so the tree still gets
                // the node while the message is raised.
                case 199:
                    CurrentSemanticValue = new StructDefaultProperties((Expressions)ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    Scanner.yyerror("Syntax error, unexpected EOF");
                    break;
                // Rules 202 and 203 build the struct specifier list with no separator, like rules
                // 10 and 11; cases 204 to 211 supply the items.
                case 202:
                    CurrentSemanticValue = new StructSpecifiers((StructSpecifier)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 203:
                    structSpecifiers = (StructSpecifiers)ValueStack[ValueStack.Depth - 2];
                    CurrentSemanticValue = structSpecifiers.Add((StructSpecifier)ValueStack[ValueStack.Depth - 1]);
                    break;
                case 204:
                    CurrentSemanticValue = new StructSpecifier(StructSpecifierTypes.Native, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 205:
                    CurrentSemanticValue = new StructSpecifier(StructSpecifierTypes.Export, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 206:
                    CurrentSemanticValue = new StructSpecifier(StructSpecifierTypes.Transient, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 207:
                    CurrentSemanticValue = new StructSpecifier(StructSpecifierTypes.Immutable, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 208:
                    CurrentSemanticValue = new StructSpecifier(StructSpecifierTypes.ImmutableWhenCooked, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 209:
                    CurrentSemanticValue = new StructSpecifier(StructSpecifierTypes.Atomic, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 210:
                    CurrentSemanticValue = new StructSpecifier(StructSpecifierTypes.AtomicWhenCooked, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 211:
                    CurrentSemanticValue = new StructSpecifier(StructSpecifierTypes.StrictConfig, (ILexLocationEx)CurrentLocationSpan);
                    break;
                // A constant reads its name at Depth - 4 and its value Expression at Depth - 2;
                // the symbols at Depth - 3 and Depth - 1 are not stored.
                case 212:
                    CurrentSemanticValue = new ConstDeclarationStatement((Identifier)ValueStack[ValueStack.Depth - 4], (Expression)ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    break;
                // Wraps a Literal from cases 217 to 227 so it can stand wherever an Expression is
                // cast for.
                case 216:
                    CurrentSemanticValue = new LiteralExpression((Literal)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                // Cases 217 to 220 take the text of the single token at Depth - 1 and keep it as
                // text, while the node's span is the whole rule's.
                case 217:
                    CurrentSemanticValue = new IntegerLiteral(LocationStack[LocationStack.Depth - 1].Text, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 218:
                    CurrentSemanticValue = new RealLiteral(LocationStack[LocationStack.Depth - 1].Text, (ILexLocationEx)CurrentLocationSpan);
                    break;
                // CharLiteral keeps only the first character of the token text, so that text must
                // be non-empty or indexing throws IndexOutOfRangeException; any further characters
                // are dropped.
                case 219:
                    CurrentSemanticValue = new CharLiteral(LocationStack[LocationStack.Depth - 1].Text[0], (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 220:
                    CurrentSemanticValue = new StringLiteral(LocationStack[LocationStack.Depth - 1].Text, (ILexLocationEx)CurrentLocationSpan);
                    break;
                // Cases 221 to 224 take the text covered by the whole rule span rather than one
                // token's, so all of the rule's symbols contribute to the string. Cases 221 and
                // 222 pass an extra true that 223 and 224 do not.
                case 221:
                    CurrentSemanticValue = new IntegerLiteral(CurrentLocationSpan.Text, true, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 222:
                    CurrentSemanticValue = new RealLiteral(CurrentLocationSpan.Text, true, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 223:
                    CurrentSemanticValue = new IntegerLiteral(CurrentLocationSpan.Text, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 224:
                    CurrentSemanticValue = new RealLiteral(CurrentLocationSpan.Text, (ILexLocationEx)CurrentLocationSpan);
                    break;
                // The true and false literals carry no token text, only their fixed value and
                // span.
                case 226:
                    CurrentSemanticValue = new BooleanLiteral(true, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 227:
                    CurrentSemanticValue = new BooleanLiteral(false, (ILexLocationEx)CurrentLocationSpan);
                    break;
                // Wraps the identifier found between the delimiters at Depth - 3 and Depth - 1.
                case 228:
                    CurrentSemanticValue = new SingleQuoteIdentifier((Identifier)ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                // A call reads its target at Depth - 4 and its arguments at Depth - 2 inside
                // delimiters; the target must be a MemberAccessExpression or null, or the cast
                // throws.
                case 229:
                    CurrentSemanticValue = new MethodInvokationExpression((MemberAccessExpression)ValueStack[ValueStack.Depth - 4], (Expressions)ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                // ParenthesesExpression keeps the grouping as its own node, unlike the
                // pass-through in case 246 that forwards the inner value.
                case 231:
                    CurrentSemanticValue = new ParenthesesExpression((Expression)ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                // Assignment reads the target at Depth - 3 and the value at Depth - 1; the symbol
                // between them is not stored.
                case 232:
                    CurrentSemanticValue = new AssignmentExpression((Expression)ValueStack[ValueStack.Depth - 3], (Expression)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                // DotExpression receives the right operand from Depth - 1 first and the left from
                // Depth - 3 second, the reverse of source order; the symbol at Depth - 2 is not
                // stored.
                case 233:
                    CurrentSemanticValue = new DotExpression((Expression)ValueStack[ValueStack.Depth - 1], (Expression)ValueStack[ValueStack.Depth - 3], (ILexLocationEx)CurrentLocationSpan);
                    break;
                // The Operator node at Depth - 2 comes first, then the right operand at Depth - 1,
                // then the left at Depth - 3. For an operator of kind Plus between operands a and
                // b, the constructor receives Plus, b, a.
                case 236:
                    CurrentSemanticValue = new ArithmeticExpression((Operator)ValueStack[ValueStack.Depth - 2], (Expression)ValueStack[ValueStack.Depth - 1], (Expression)ValueStack[ValueStack.Depth - 3], (ILexLocationEx)CurrentLocationSpan);
                    break;
                // Index access reads the indexed expression at Depth - 4 and the index between the
                // delimiters at Depth - 3 and Depth - 1.
                case 237:
                    CurrentSemanticValue = new IndexAccessExpression((Expression)ValueStack[ValueStack.Depth - 4], (Expression)ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                // The condition at Depth - 5 selects between the values at Depth - 3 and Depth -
                // 1; the two separators at Depth - 4 and Depth - 2 are not stored.
                case 238:
                    CurrentSemanticValue = new ConditionalExpression((Expression)ValueStack[ValueStack.Depth - 5], (Expression)ValueStack[ValueStack.Depth - 3], (Expression)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                // Prefix form with the operator before the operand. Case 240 is the other order:
                // operator at Depth - 1, operand at Depth - 2 and an extra true argument.
                case 239:
                    CurrentSemanticValue = new UnaryExpression((Operator)ValueStack[ValueStack.Depth - 2], (Expression)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 240:
                    CurrentSemanticValue = new UnaryExpression((Operator)ValueStack[ValueStack.Depth - 1], (Expression)ValueStack[ValueStack.Depth - 2], true, (ILexLocationEx)CurrentLocationSpan);
                    break;
                // Cases 241 to 244 build NewExpression from an Expressions list and either a class
                // reference or a general expression, and the list is always one slot below that
                // type on the stack. In 242 and 244 an extra Expression between delimiters
                // follows, pushing the type to Depth - 4 and the list to Depth - 5.
                case 241:
                    CurrentSemanticValue = new NewExpression((ClassReferenceType)ValueStack[ValueStack.Depth - 1], (Expressions)ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 242:
                    CurrentSemanticValue = new NewExpression((ClassReferenceType)ValueStack[ValueStack.Depth - 4], (Expressions)ValueStack[ValueStack.Depth - 5], (Expression)ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                case 243:
                    CurrentSemanticValue = new NewExpression((Expression)ValueStack[ValueStack.Depth - 1], (Expressions)ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 244:
                    CurrentSemanticValue = new NewExpression((Expression)ValueStack[ValueStack.Depth - 4], (Expressions)ValueStack[ValueStack.Depth - 5], (Expression)ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                // Pass-through of the value between the delimiters at Depth - 3 and Depth - 1,
                // without a wrapping node.
                case 246:
                    CurrentSemanticValue = ValueStack[ValueStack.Depth - 2];
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                // A cast reads the target type at Depth - 4 and the operand inside the delimiters
                // at Depth - 2.
                case 247:
                    CurrentSemanticValue = new CastExpression((TypeDeclaration)ValueStack[ValueStack.Depth - 4], (Expression)ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                // Cases 248 and 249 build keyword expressions of kind None and Self that carry
                // only their kind and span.
                case 248:
                    CurrentSemanticValue = new KeywordExpression(KeywordExpTypes.None, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 249:
                    CurrentSemanticValue = new KeywordExpression(KeywordExpTypes.Self, (ILexLocationEx)CurrentLocationSpan);
                    break;
                // Wraps any BaseFunctionDeclaration from cases 251 to 254 as a statement.
                case 250:
                    CurrentSemanticValue = new FunctionDeclarationStatement((BaseFunctionDeclaration)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 251:
                    CurrentSemanticValue = new FunctionDeclaration((Identifier)ValueStack[ValueStack.Depth - 6], (FunctionParameters)ValueStack[ValueStack.Depth - 4], (TypeDeclaration)ValueStack[ValueStack.Depth - 5], (CodeStatements)ValueStack[ValueStack.Depth - 1], (FunctionSpecifiers)ValueStack[ValueStack.Depth - 7], (FunctionSpecifier)ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 5], LocationStack[LocationStack.Depth - 3]);
                    break;
                // Case 252 has one more leading symbol than 251, so the return type sits at Depth
                // - 7 and specifiers at Depth - 8. The name is at Depth - 6, parameters at Depth -
                // 4 between delimiters at Depth - 5 and Depth - 3, a trailing FunctionSpecifier at
                // Depth - 2 and the body at Depth - 1.
                case 252:
                    CurrentSemanticValue = new FunctionDeclaration((Identifier)ValueStack[ValueStack.Depth - 6], (FunctionParameters)ValueStack[ValueStack.Depth - 4], (TypeDeclaration)ValueStack[ValueStack.Depth - 7], (CodeStatements)ValueStack[ValueStack.Depth - 1], (FunctionSpecifiers)ValueStack[ValueStack.Depth - 8], (FunctionSpecifier)ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 5], LocationStack[LocationStack.Depth - 3]);
                    break;
                // Cases 253 and 254 share the layout of case 252, with an Operator node at Depth -
                // 6 in place of the name; 253 builds a UnaryOperatorDeclaration and 254 an
                // OperatorDeclaration.
                case 253:
                    CurrentSemanticValue = new UnaryOperatorDeclaration((Operator)ValueStack[ValueStack.Depth - 6], (FunctionParameters)ValueStack[ValueStack.Depth - 4], (TypeDeclaration)ValueStack[ValueStack.Depth - 7], (CodeStatements)ValueStack[ValueStack.Depth - 1], (FunctionSpecifiers)ValueStack[ValueStack.Depth - 8], (FunctionSpecifier)ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 5], LocationStack[LocationStack.Depth - 3]);
                    break;
                case 254:
                    CurrentSemanticValue = new OperatorDeclaration((Operator)ValueStack[ValueStack.Depth - 6], (FunctionParameters)ValueStack[ValueStack.Depth - 4], (TypeDeclaration)ValueStack[ValueStack.Depth - 7], (CodeStatements)ValueStack[ValueStack.Depth - 1], (FunctionSpecifiers)ValueStack[ValueStack.Depth - 8], (FunctionSpecifier)ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 5], LocationStack[LocationStack.Depth - 3]);
                    break;
                // Cases 255 to 281 each map one operator token to its OperatorTypes value with the
                // token's span; none reads the value stack.
                case 255:
                    CurrentSemanticValue = new Operator(OperatorTypes.Plus, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 256:
                    CurrentSemanticValue = new Operator(OperatorTypes.Minus, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 257:
                    CurrentSemanticValue = new Operator(OperatorTypes.Multiply, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 258:
                    CurrentSemanticValue = new Operator(OperatorTypes.Divide, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 259:
                    CurrentSemanticValue = new Operator(OperatorTypes.Modulo, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 260:
                    CurrentSemanticValue = new Operator(OperatorTypes.Power, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 261:
                    CurrentSemanticValue = new Operator(OperatorTypes.Less, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 262:
                    CurrentSemanticValue = new Operator(OperatorTypes.Greater, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 263:
                    CurrentSemanticValue = new Operator(OperatorTypes.LessOrEqual, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 264:
                    CurrentSemanticValue = new Operator(OperatorTypes.GreaterOrEqual, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 265:
                    CurrentSemanticValue = new Operator(OperatorTypes.Equal, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 266:
                    CurrentSemanticValue = new Operator(OperatorTypes.NotEqual, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 267:
                    CurrentSemanticValue = new Operator(OperatorTypes.ApproxEqual, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 268:
                    CurrentSemanticValue = new Operator(OperatorTypes.LogicalAnd, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 269:
                    CurrentSemanticValue = new Operator(OperatorTypes.LogicalOr, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 270:
                    CurrentSemanticValue = new Operator(OperatorTypes.LogicalXor, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 271:
                    CurrentSemanticValue = new Operator(OperatorTypes.BitwiseAnd, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 272:
                    CurrentSemanticValue = new Operator(OperatorTypes.BitwiseOr, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 273:
                    CurrentSemanticValue = new Operator(OperatorTypes.BitwiseXor, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 274:
                    CurrentSemanticValue = new Operator(OperatorTypes.ShiftLeft, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 275:
                    CurrentSemanticValue = new Operator(OperatorTypes.ShiftRight, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 276:
                    CurrentSemanticValue = new Operator(OperatorTypes.UnsignedShiftRight, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 277:
                    CurrentSemanticValue = new Operator(OperatorTypes.Concat, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 278:
                    CurrentSemanticValue = new Operator(OperatorTypes.ConcatSpace, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 279:
                    CurrentSemanticValue = new Operator(OperatorTypes.Dot, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 280:
                    CurrentSemanticValue = new Operator(OperatorTypes.Cross, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 281:
                    CurrentSemanticValue = new Operator(OperatorTypes.ClockwiseFrom, (ILexLocationEx)CurrentLocationSpan);
                    break;
                // A compound assignment operator wraps the Operator at Depth - 2; the rightmost
                // symbol is not stored, so only the operator kind is kept.
                case 282:
                    CurrentSemanticValue = new AssignmentOperator((Operator)ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    break;
                // Cases 283 to 288 build UnaryOperator rather than Operator nodes, though their
                // kinds come from the same OperatorTypes enum.
                case 283:
                    CurrentSemanticValue = new UnaryOperator(OperatorTypes.Not, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 284:
                    CurrentSemanticValue = new UnaryOperator(OperatorTypes.Negate, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 285:
                    CurrentSemanticValue = new UnaryOperator(OperatorTypes.BitwiseNot, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 287:
                    CurrentSemanticValue = new UnaryOperator(OperatorTypes.Increment, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 288:
                    CurrentSemanticValue = new UnaryOperator(OperatorTypes.Decrement, (ILexLocationEx)CurrentLocationSpan);
                    break;
                // Rules 291 and 292 build the FunctionSpecifiers list read by cases 251 to 254,
                // with adjacent items like rules 10 and 11.
                case 291:
                    CurrentSemanticValue = new FunctionSpecifiers((FunctionSpecifier)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 292:
                    functionSpecifiers = (FunctionSpecifiers)ValueStack[ValueStack.Depth - 2];
                    CurrentSemanticValue = functionSpecifiers.Add((FunctionSpecifier)ValueStack[ValueStack.Depth - 1]);
                    break;
                // Cases 293 to 325 each turn one specifier keyword into a FunctionSpecifier with
                // the keyword's span, except cases 320 and 321, which also carry a number.
                case 293:
                    CurrentSemanticValue = new FunctionSpecifier(FunctionSpecifierTypes.Function, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 294:
                    CurrentSemanticValue = new FunctionSpecifier(FunctionSpecifierTypes.Event, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 295:
                    CurrentSemanticValue = new FunctionSpecifier(FunctionSpecifierTypes.Delegate, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 297:
                    CurrentSemanticValue = new FunctionSpecifier(FunctionSpecifierTypes.PreOperator, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 298:
                    CurrentSemanticValue = new FunctionSpecifier(FunctionSpecifierTypes.PostOperator, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 299:
                    CurrentSemanticValue = new FunctionSpecifier(FunctionSpecifierTypes.Final, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 300:
                    CurrentSemanticValue = new FunctionSpecifier(FunctionSpecifierTypes.Static, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 302:
                    CurrentSemanticValue = new FunctionSpecifier(FunctionSpecifierTypes.Simulated, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 303:
                    CurrentSemanticValue = new FunctionSpecifier(FunctionSpecifierTypes.Singular, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 304:
                    CurrentSemanticValue = new FunctionSpecifier(FunctionSpecifierTypes.Exec, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 305:
                    CurrentSemanticValue = new FunctionSpecifier(FunctionSpecifierTypes.Iterator, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 306:
                    CurrentSemanticValue = new FunctionSpecifier(FunctionSpecifierTypes.Latent, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 307:
                    CurrentSemanticValue = new FunctionSpecifier(FunctionSpecifierTypes.Private, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 308:
                    CurrentSemanticValue = new FunctionSpecifier(FunctionSpecifierTypes.Protected, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 309:
                    CurrentSemanticValue = new FunctionSpecifier(FunctionSpecifierTypes.Public, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 310:
                    CurrentSemanticValue = new FunctionSpecifier(FunctionSpecifierTypes.Const, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 311:
                    CurrentSemanticValue = new FunctionSpecifier(FunctionSpecifierTypes.Server, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 312:
                    CurrentSemanticValue = new FunctionSpecifier(FunctionSpecifierTypes.Client, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 313:
                    CurrentSemanticValue = new FunctionSpecifier(FunctionSpecifierTypes.Reliable, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 314:
                    CurrentSemanticValue = new FunctionSpecifier(FunctionSpecifierTypes.Unreliable, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 315:
                    CurrentSemanticValue = new FunctionSpecifier(FunctionSpecifierTypes.NoExport, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 316:
                    CurrentSemanticValue = new FunctionSpecifier(FunctionSpecifierTypes.DemoRecording, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 317:
                    CurrentSemanticValue = new FunctionSpecifier(FunctionSpecifierTypes.K2Call, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 318:
                    CurrentSemanticValue = new FunctionSpecifier(FunctionSpecifierTypes.K2Pure, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 319:
                    CurrentSemanticValue = new FunctionSpecifier(FunctionSpecifierTypes.K2Override, (ILexLocationEx)CurrentLocationSpan);
                    break;
                // The native and operator specifiers carry the NumberParameterSpecifier at Depth -
                // 1 that case 323 builds.
                case 320:
                    CurrentSemanticValue = new NativeFunctionSpecifier(FunctionSpecifierTypes.Native, (NumberParameterSpecifier)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 321:
                    CurrentSemanticValue = new OperatorFunctionSpecifier(FunctionSpecifierTypes.Operator, (NumberParameterSpecifier)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                // The number token at Depth - 2 becomes an IntegerLiteral with that token's own
                // text and location, not the rule's span; the delimiters around it go to
                // AddBraces.
                case 323:
                    CurrentSemanticValue = new NumberParameterSpecifier(new IntegerLiteral(LocationStack[LocationStack.Depth - 2].Text, (ILexLocationEx)LocationStack[LocationStack.Depth - 2]), (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                case 325:
                    CurrentSemanticValue = new FunctionSpecifier(FunctionSpecifierTypes.NoExportHeader, (ILexLocationEx)CurrentLocationSpan);
                    break;
                // Parameters are appended across a separator at Depth - 2, as in case 119.
                case 327:
                    CurrentSemanticValue = new FunctionParameters((FunctionParameter)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 328:
                    functionParameters = (FunctionParameters)ValueStack[ValueStack.Depth - 3];
                    CurrentSemanticValue = functionParameters.Add((FunctionParameter)ValueStack[ValueStack.Depth - 1]);
                    break;
                // A parameter reads its specifiers at Depth - 4, type at Depth - 3, name at Depth
                // - 2 and an Expression at Depth - 1.
                case 329:
                    CurrentSemanticValue = new FunctionParameter((TypeDeclaration)ValueStack[ValueStack.Depth - 3], (Identifier)ValueStack[ValueStack.Depth - 2], (FunctionParameterSpecifiers)ValueStack[ValueStack.Depth - 4], (Expression)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                // The array form inserts an extra Expression at Depth - 2 after the name, shifting
                // specifiers, type and name down to Depth - 5, Depth - 4 and Depth - 3.
                case 330:
                    CurrentSemanticValue = new ArrayFunctionParameter((TypeDeclaration)ValueStack[ValueStack.Depth - 4], (Identifier)ValueStack[ValueStack.Depth - 3], (Expression)ValueStack[ValueStack.Depth - 2], (FunctionParameterSpecifiers)ValueStack[ValueStack.Depth - 5], (Expression)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                // Pass-through of the rightmost symbol's value, with no delimiters recorded.
                case 332:
                    CurrentSemanticValue = ValueStack[ValueStack.Depth - 1];
                    break;
                // Rules 335 and 336 build the parameter specifier list read by cases 329 and 330,
                // with no separator.
                case 335:
                    CurrentSemanticValue = new FunctionParameterSpecifiers((FunctionParameterSpecifier)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 336:
                    parameterSpecifiers = (FunctionParameterSpecifiers)ValueStack[ValueStack.Depth - 2];
                    CurrentSemanticValue = parameterSpecifiers.Add((FunctionParameterSpecifier)ValueStack[ValueStack.Depth - 1]);
                    break;
                case 337:
                    CurrentSemanticValue = new FunctionParameterSpecifier(FunctionParameterSpecifierTypes.Const, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 338:
                    CurrentSemanticValue = new FunctionParameterSpecifier(FunctionParameterSpecifierTypes.Out, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 339:
                    CurrentSemanticValue = new FunctionParameterSpecifier(FunctionParameterSpecifierTypes.Optional, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 340:
                    CurrentSemanticValue = new FunctionParameterSpecifier(FunctionParameterSpecifierTypes.Coerce, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 341:
                    CurrentSemanticValue = new FunctionParameterSpecifier(FunctionParameterSpecifierTypes.Skip, (ILexLocationEx)CurrentLocationSpan);
                    break;
                // Pass-through of the inner value at Depth - 2 with its delimiters. Case 344
                // forwards the same slot but reports an end-of-file message through
                // Scanner.yyerror instead of recording delimiters.
                case 343:
                    CurrentSemanticValue = ValueStack[ValueStack.Depth - 2];
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                case 344:
                    CurrentSemanticValue = ValueStack[ValueStack.Depth - 2];
                    Scanner.yyerror("Syntax error, unexpected EOF");
                    break;
                // An empty statement has no children, only its span.
                case 346:
                    CurrentSemanticValue = new EmptyStatement((ILexLocationEx)CurrentLocationSpan);
                    break;
                // Rules 349 and 350 build statement lists with no separator; cases 397 and 398
                // repeat the same actions.
                case 349:
                    CurrentSemanticValue = new CodeStatements((CodeStatement)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 350:
                    statements = (CodeStatements)ValueStack[ValueStack.Depth - 2];
                    CurrentSemanticValue = statements.Add((CodeStatement)ValueStack[ValueStack.Depth - 1]);
                    break;
                // A local variable statement wraps a VariableDeclaration, the node case 63 builds
                // for global ones.
                case 367:
                    CurrentSemanticValue = new LocalVariableDeclarationStatement((VariableDeclaration)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                // The header spans Depth - 8 to Depth - 2: init at Depth - 7, condition at Depth -
                // 5 and step at Depth - 3, with the body at Depth - 1. The init slot is cast to
                // AssignmentExpression, so any other non-null expression there throws
                // InvalidCastException.
                case 368:
                    CurrentSemanticValue = new ForStatement((AssignmentExpression)ValueStack[ValueStack.Depth - 7], (Expression)ValueStack[ValueStack.Depth - 5], (Expression)ValueStack[ValueStack.Depth - 3], (CodeStatements)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 8], LocationStack[LocationStack.Depth - 2]);
                    break;
                // The iterated expression is at Depth - 2 and the body at Depth - 1; no delimiters
                // are recorded for this form.
                case 369:
                    CurrentSemanticValue = new ForEachStatement((Expression)ValueStack[ValueStack.Depth - 2], (CodeStatements)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                // Do-until puts the body first, at Depth - 6, and the condition at Depth - 3
                // between delimiters at Depth - 4 and Depth - 2.
                case 370:
                    CurrentSemanticValue = new DoUntilStatement((Expression)ValueStack[ValueStack.Depth - 3], (CodeStatements)ValueStack[ValueStack.Depth - 6], (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 4], LocationStack[LocationStack.Depth - 2]);
                    break;
                // While has its condition between delimiters at Depth - 4 and Depth - 2 and its
                // body at Depth - 1.
                case 371:
                    CurrentSemanticValue = new WhileStatement((Expression)ValueStack[ValueStack.Depth - 3], (CodeStatements)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 4], LocationStack[LocationStack.Depth - 2]);
                    break;
                case 372:
                    CurrentSemanticValue = new ContinueStatement((ILexLocationEx)CurrentLocationSpan);
                    break;
                case 373:
                    CurrentSemanticValue = new BreakStatement((ILexLocationEx)CurrentLocationSpan);
                    break;
                // Without an else branch the third argument is an explicit null typed as
                // CodeStatements, using the same constructor as case 375.
                case 374:
                    CurrentSemanticValue = new IfStatement((Expression)ValueStack[ValueStack.Depth - 3], (CodeStatements)ValueStack[ValueStack.Depth - 1], (CodeStatements)null, (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 4], LocationStack[LocationStack.Depth - 2]);
                    break;
                // With an else branch every slot shifts by two: condition at Depth - 5,
                // then-branch at Depth - 3, else-branch at Depth - 1, and the delimiters at Depth
                // - 6 and Depth - 4.
                case 375:
                    CurrentSemanticValue = new IfStatement((Expression)ValueStack[ValueStack.Depth - 5], (CodeStatements)ValueStack[ValueStack.Depth - 3], (CodeStatements)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 6], LocationStack[LocationStack.Depth - 4]);
                    break;
                // Switch mirrors the while layout: selector between delimiters at Depth - 4 and
                // Depth - 2, body at Depth - 1.
                case 376:
                    CurrentSemanticValue = new SwitchStatement((Expression)ValueStack[ValueStack.Depth - 3], (CodeStatements)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 4], LocationStack[LocationStack.Depth - 2]);
                    break;
                // Pass-through of the statements between the delimiters at Depth - 3 and Depth -
                // 1, without a wrapping node.
                case 379:
                    CurrentSemanticValue = ValueStack[ValueStack.Depth - 2];
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                // Cases 380, 381, 382 and 384 each read their single child at Depth - 2, and case
                // 385 does too; the rightmost symbol at Depth - 1 is not stored in any of them.
                case 380:
                    CurrentSemanticValue = new GotoStatement((Identifier)ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 381:
                    CurrentSemanticValue = new ReturnStatement((Expression)ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 382:
                    CurrentSemanticValue = new LabelStatement((Identifier)ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 383:
                    CurrentSemanticValue = new DefaultCaseStatement((ILexLocationEx)CurrentLocationSpan);
                    break;
                case 384:
                    CurrentSemanticValue = new CaseStatement((Expression)ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 385:
                    CurrentSemanticValue = new ExpressionStatement((Expression)ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    break;
                // A state reads six slots: specifiers at Depth - 9, editors at Depth - 7, name at
                // Depth - 6, a ClassSpecifier at Depth - 5, ignores at Depth - 3 and body at Depth
                // - 2; AddBraces gets the locations at Depth - 4 and Depth - 1, and Depth - 8 is
                // not read.
                case 386:
                    CurrentSemanticValue = new StateDeclarationStatement((Identifier)ValueStack[ValueStack.Depth - 6], (CodeStatements)ValueStack[ValueStack.Depth - 2], (StateSpecifiers)ValueStack[ValueStack.Depth - 9], (StateIgnores)ValueStack[ValueStack.Depth - 3], (ClassSpecifier)ValueStack[ValueStack.Depth - 5], (Editors)ValueStack[ValueStack.Depth - 7], (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 4], LocationStack[LocationStack.Depth - 1]);
                    break;
                // Builds the same state node from the same slots as case 386 but reports an
                // end-of-file message through Scanner.yyerror and records no delimiters.
                case 387:
                    CurrentSemanticValue = new StateDeclarationStatement((Identifier)ValueStack[ValueStack.Depth - 6], (CodeStatements)ValueStack[ValueStack.Depth - 2], (StateSpecifiers)ValueStack[ValueStack.Depth - 9], (StateIgnores)ValueStack[ValueStack.Depth - 3], (ClassSpecifier)ValueStack[ValueStack.Depth - 5], (Editors)ValueStack[ValueStack.Depth - 7], (ILexLocationEx)CurrentLocationSpan);
                    Scanner.yyerror("unexpected EOF");
                    break;
                // Rules 390 and 391 build the state specifier list with no separator; cases 393
                // and 394 supply Auto and Simulated items.
                case 390:
                    CurrentSemanticValue = new StateSpecifiers((StateSpecifier)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 391:
                    stateSpecifiers = (StateSpecifiers)ValueStack[ValueStack.Depth - 2];
                    CurrentSemanticValue = stateSpecifiers.Add((StateSpecifier)ValueStack[ValueStack.Depth - 1]);
                    break;
                case 393:
                    CurrentSemanticValue = new StateSpecifier(StateSpecifierTypes.Auto, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 394:
                    CurrentSemanticValue = new StateSpecifier(StateSpecifierTypes.Simulated, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 397:
                    CurrentSemanticValue = new CodeStatements((CodeStatement)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 398:
                    statements = (CodeStatements)ValueStack[ValueStack.Depth - 2];
                    CurrentSemanticValue = statements.Add((CodeStatement)ValueStack[ValueStack.Depth - 1]);
                    break;
                // State ignores wrap the Identifiers list at Depth - 1 that rules 509 and 510
                // build.
                case 403:
                    CurrentSemanticValue = new StateIgnores((Identifiers)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                // Replication wraps its rule list between delimiters; rules 406 and 407 build that
                // list with no separator.
                case 404:
                    CurrentSemanticValue = new Replication((ReplicationRules)ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                case 406:
                    CurrentSemanticValue = new ReplicationRules((ReplicationRule)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 407:
                    replicationRules = (ReplicationRules)ValueStack[ValueStack.Depth - 2];
                    CurrentSemanticValue = replicationRules.Add((ReplicationRule)ValueStack[ValueStack.Depth - 1]);
                    break;
                // Each replication rule reads a condition at Depth - 4 between delimiters at Depth
                // - 5 and Depth - 3, then an identifier list at Depth - 2; the rightmost symbol is
                // not stored.
                case 408:
                    CurrentSemanticValue = new ReplicationRule((Expression)ValueStack[ValueStack.Depth - 4], (Identifiers)ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 5], LocationStack[LocationStack.Depth - 3]);
                    break;
                // The if directive's condition sits between the delimiters at Depth - 3 and Depth
                // - 1.
                case 409:
                    CurrentSemanticValue = new IfPreproc((Expression)ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                // Three define forms: case 410 takes a name at Depth - 5, an Identifiers list
                // between delimiters at Depth - 4 and Depth - 2, and the raw Text of the final
                // token; case 411 takes a name and raw text; case 412 takes only the name.
                case 410:
                    CurrentSemanticValue = new DefinePreproc((Identifier)ValueStack[ValueStack.Depth - 5], (Identifiers)ValueStack[ValueStack.Depth - 3], LocationStack[LocationStack.Depth - 1].Text, (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 4], LocationStack[LocationStack.Depth - 2]);
                    break;
                case 411:
                    CurrentSemanticValue = new DefinePreproc((Identifier)ValueStack[ValueStack.Depth - 2], LocationStack[LocationStack.Depth - 1].Text, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 412:
                    CurrentSemanticValue = new DefinePreproc((Identifier)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 413:
                    // The name is at -2, between the brace pair's marks at -3 and -1.
                    CurrentSemanticValue = new UnDefinePreproc((Identifier)ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                // The else and endif directives carry only their span.
                case 414:
                    CurrentSemanticValue = new ElsePreproc((ILexLocationEx)CurrentLocationSpan);
                    break;
                case 415:
                    CurrentSemanticValue = new EndIfPreproc((ILexLocationEx)CurrentLocationSpan);
                    break;
                // Case 416 keeps the raw text of the last token and case 417 the text of the token
                // before it; neither builds a child node.
                case 416:
                    CurrentSemanticValue = new IncludePreproc(LocationStack[LocationStack.Depth - 1].Text, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 417:
                    CurrentSemanticValue = new IncludePreproc(LocationStack[LocationStack.Depth - 2].Text, (ILexLocationEx)CurrentLocationSpan);
                    break;
                // A function-style directive reads its name at Depth - 4 and its argument list at
                // Depth - 2 inside delimiters.
                case 418:
                    CurrentSemanticValue = new CallFunctionPreproc((Identifier)ValueStack[ValueStack.Depth - 4], (Expressions)ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                // A preprocessor tag wraps the single identifier at Depth - 1.
                case 419:
                    CurrentSemanticValue = new PreprocTag((Identifier)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                // Scanner.inMetatags is state shared with the scanner: case 422 sets it to 1, and
                // cases 423 and 424 set it back to 0. Its value at any moment depends on which of
                // these rules have reduced and in what order; an input that reduces 422 but
                // neither 423 nor 424 leaves it at 1.
                case 422:
                    Scanner.inMetatags = 1;
                    break;
                case 423:
                    Scanner.inMetatags = 0;
                    break;
                // Metadata reads its tag list at Depth - 4 between the delimiters at Depth - 5 and
                // Depth - 3, and clears the metadata flag as it builds the node.
                case 424:
                    CurrentSemanticValue = new Metadata((MetadataTags)ValueStack[ValueStack.Depth - 4], (ILexLocationEx)CurrentLocationSpan);
                    Scanner.inMetatags = 0;
                    AddBraces(LocationStack[LocationStack.Depth - 5], LocationStack[LocationStack.Depth - 3]);
                    break;
                case 425:
                    CurrentSemanticValue = new MetadataTags((MetadataTag)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                // Tags are appended across a separator at Depth - 2, as in case 119.
                case 426:
                    metadataTags = (MetadataTags)ValueStack[ValueStack.Depth - 3];
                    CurrentSemanticValue = metadataTags.Add((MetadataTag)ValueStack[ValueStack.Depth - 1]);
                    break;
                case 427:
                    CurrentSemanticValue = new MetadataTag((Identifier)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                // Cases 428 to 430 build identical tags from a name at Depth - 3 and an Expression
                // at Depth - 1; case 431 stores the raw text of the last token instead of an
                // expression.
                case 428:
                    CurrentSemanticValue = new MetadataTag((Identifier)ValueStack[ValueStack.Depth - 3], (Expression)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 429:
                    CurrentSemanticValue = new MetadataTag((Identifier)ValueStack[ValueStack.Depth - 3], (Expression)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 430:
                    CurrentSemanticValue = new MetadataTag((Identifier)ValueStack[ValueStack.Depth - 3], (Expression)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 431:
                    CurrentSemanticValue = new MetadataTag((Identifier)ValueStack[ValueStack.Depth - 3], LocationStack[LocationStack.Depth - 1].Text, (ILexLocationEx)CurrentLocationSpan);
                    break;
                // Rules 434 and 435 append expressions with no separator between items.
                case 434:
                    CurrentSemanticValue = new Expressions((Expression)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 435:
                    expressions = (Expressions)ValueStack[ValueStack.Depth - 2];
                    CurrentSemanticValue = expressions.Add((Expression)ValueStack[ValueStack.Depth - 1]);
                    break;
                // Cases 437 to 440 forward an inner value unchanged, from Depth - 2 or, in case
                // 439, Depth - 3, without recording delimiters.
                case 437:
                    CurrentSemanticValue = ValueStack[ValueStack.Depth - 2];
                    break;
                case 438:
                    CurrentSemanticValue = ValueStack[ValueStack.Depth - 2];
                    break;
                case 439:
                    CurrentSemanticValue = ValueStack[ValueStack.Depth - 3];
                    break;
                case 440:
                    CurrentSemanticValue = ValueStack[ValueStack.Depth - 2];
                    break;
                // Rules 443 and 444 read the first item at Depth - 1 but every later item at Depth
                // - 2, with the list at Depth - 3, so the rightmost symbol after each later item
                // is dropped; rules 460 and 461 use the same layout.
                case 443:
                    CurrentSemanticValue = new Expressions((Expression)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 444:
                    expressions = (Expressions)ValueStack[ValueStack.Depth - 3];
                    CurrentSemanticValue = expressions.Add((Expression)ValueStack[ValueStack.Depth - 2]);
                    break;
                // Cases 449, 451 and 453 build the same nodes as cases 232, 237 and 229, with the
                // same slot layouts.
                case 449:
                    CurrentSemanticValue = new AssignmentExpression((Expression)ValueStack[ValueStack.Depth - 3], (Expression)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 451:
                    CurrentSemanticValue = new IndexAccessExpression((Expression)ValueStack[ValueStack.Depth - 4], (Expression)ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                case 453:
                    CurrentSemanticValue = new MethodInvokationExpression((MemberAccessExpression)ValueStack[ValueStack.Depth - 4], (Expressions)ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                // Case 454 reads its expression list at Depth - 1 with no delimiters, while case
                // 456 reads it at Depth - 2 and records the delimiters around it.
                case 454:
                    CurrentSemanticValue = new InitializeObjectDefaultPropertyExpression((Expressions)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 456:
                    CurrentSemanticValue = new InitializeObjectDefaultPropertyExpression((Expressions)ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                // Pass-through of the value between the delimiters at Depth - 3 and Depth - 1.
                case 457:
                    CurrentSemanticValue = ValueStack[ValueStack.Depth - 2];
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                case 460:
                    CurrentSemanticValue = new Expressions((Expression)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 461:
                    expressions = (Expressions)ValueStack[ValueStack.Depth - 3];
                    CurrentSemanticValue = expressions.Add((Expression)ValueStack[ValueStack.Depth - 2]);
                    break;
                // ObjectDefaultProperty takes the list at Depth - 2 and records no delimiters.
                case 466:
                    CurrentSemanticValue = new ObjectDefaultProperty((Expressions)ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    break;
                // The named form reads an identifier at Depth - 4 and expressions between
                // delimiters at Depth - 3 and Depth - 1.
                case 467:
                    CurrentSemanticValue = new InstanceDefaultPropertyExpression((Identifier)ValueStack[ValueStack.Depth - 4], (Expressions)ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                // Default properties wrap the list between delimiters. Case 469 builds the same
                // node from the same slot but reports an end-of-file message and records no
                // delimiters.
                case 468:
                    CurrentSemanticValue = new DefaultProperties((Expressions)ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                case 469:
                    CurrentSemanticValue = new DefaultProperties((Expressions)ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    Scanner.yyerror("Syntax error, unexpected EOF");
                    break;
                // A single statement at Depth - 1 becomes a new one-item CodeStatements.
                case 471:
                    CurrentSemanticValue = new CodeStatements((CodeStatement)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                // Pass-through of the value between the delimiters at Depth - 3 and Depth - 1.
                case 472:
                    CurrentSemanticValue = ValueStack[ValueStack.Depth - 2];
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                // Cases 473 to 476 build member access nodes that carry only their span; each kind
                // is fixed by the node class.
                case 473:
                    CurrentSemanticValue = new DefaultMemberAccessExpression((ILexLocationEx)CurrentLocationSpan);
                    break;
                case 474:
                    CurrentSemanticValue = new StaticMemberAccessExpression((ILexLocationEx)CurrentLocationSpan);
                    break;
                case 475:
                    CurrentSemanticValue = new ConstMemberAccessExpression((ILexLocationEx)CurrentLocationSpan);
                    break;
                case 476:
                    CurrentSemanticValue = new GlobalMemberAccessExpression((ILexLocationEx)CurrentLocationSpan);
                    break;
                // Wraps the FunctionCallingSpecifier from cases 482 to 484.
                case 477:
                    CurrentSemanticValue = new CallingSpecifierMemberAccessExpression((FunctionCallingSpecifier)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                // A qualified name from rules 521 to 524 becomes an identifier access.
                case 478:
                    CurrentSemanticValue = new IdentifierAccessExpression((MultiPartIdentifier)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 479:
                    CurrentSemanticValue = new TypeMemberAccessExpression((TypeDeclaration)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                // Cases 479 to 481 are three rules with the same action, each wrapping the
                // TypeDeclaration at Depth - 1.
                case 480:
                    CurrentSemanticValue = new TypeMemberAccessExpression((TypeDeclaration)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 481:
                    CurrentSemanticValue = new TypeMemberAccessExpression((TypeDeclaration)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 482:
                    CurrentSemanticValue = new FunctionCallingSpecifier(FunctionCallingSpecifierTypes.Global, (ILexLocationEx)CurrentLocationSpan);
                    break;
                // Cases 483 and 484 both yield the Super kind; 484 also keeps the identifier
                // between the delimiters at Depth - 3 and Depth - 1.
                case 483:
                    CurrentSemanticValue = new FunctionCallingSpecifier(FunctionCallingSpecifierTypes.Super, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 484:
                    CurrentSemanticValue = new FunctionCallingSpecifier(FunctionCallingSpecifierTypes.Super, (Identifier)ValueStack[ValueStack.Depth - 2], (ILexLocationEx)CurrentLocationSpan);
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                // Rules 505 and 506 append expressions across a separator at Depth - 2.
                case 505:
                    CurrentSemanticValue = new Expressions((Expression)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 506:
                    expressions = (Expressions)ValueStack[ValueStack.Depth - 3];
                    CurrentSemanticValue = expressions.Add((Expression)ValueStack[ValueStack.Depth - 1]);
                    break;
                // Rules 509 and 510 build the Identifiers list, appending across a separator at
                // Depth - 2; editors, state ignores, replication rules and define directives read
                // it.
                case 509:
                    CurrentSemanticValue = new Identifiers((Identifier)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 510:
                    identifiers = (Identifiers)ValueStack[ValueStack.Depth - 3];
                    CurrentSemanticValue = identifiers.Add((Identifier)ValueStack[ValueStack.Depth - 1]);
                    break;
                // Pass-through of the value between the delimiters at Depth - 3 and Depth - 1.
                case 512:
                    CurrentSemanticValue = ValueStack[ValueStack.Depth - 2];
                    AddBraces(LocationStack[LocationStack.Depth - 3], LocationStack[LocationStack.Depth - 1]);
                    break;
                // Cases 515, 516 and 520 make an Identifier from the text of the single token at
                // Depth - 1, with the rule's span.
                case 515:
                    CurrentSemanticValue = new Identifier(LocationStack[LocationStack.Depth - 1].Text, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 516:
                    CurrentSemanticValue = new Identifier(LocationStack[LocationStack.Depth - 1].Text, (ILexLocationEx)CurrentLocationSpan);
                    break;
                // Built like case 515 from the token text at Depth - 1, but as a MacrosIdentifier.
                case 518:
                    CurrentSemanticValue = new MacrosIdentifier(LocationStack[LocationStack.Depth - 1].Text, (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 520:
                    CurrentSemanticValue = new Identifier(LocationStack[LocationStack.Depth - 1].Text, (ILexLocationEx)CurrentLocationSpan);
                    break;
                // Rules 521 with 522 and 523 with 524 have identical actions: the first part
                // starts a new MultiPartIdentifier and each later part is appended across a
                // separator at Depth - 2. A three-part name takes one start and two appends.
                case 521:
                    CurrentSemanticValue = new MultiPartIdentifier((Identifier)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 522:
                    multiPartIdentifier = (MultiPartIdentifier)ValueStack[ValueStack.Depth - 3];
                    CurrentSemanticValue = multiPartIdentifier.Add((Identifier)ValueStack[ValueStack.Depth - 1]);
                    break;
                case 523:
                    CurrentSemanticValue = new MultiPartIdentifier((Identifier)ValueStack[ValueStack.Depth - 1], (ILexLocationEx)CurrentLocationSpan);
                    break;
                case 524:
                    multiPartIdentifier = (MultiPartIdentifier)ValueStack[ValueStack.Depth - 3];
                    CurrentSemanticValue = multiPartIdentifier.Add((Identifier)ValueStack[ValueStack.Depth - 1]);
                    break;
            }
        }
    }
}
