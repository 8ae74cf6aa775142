using System.Collections.Generic;
using MisaBex.UnrealScriptDomainObjectModel;
using MisaBex.UnrealScriptDomainObjectModel.Base;

using QUT.Gppg;

namespace MisaBex.UnrealScriptParser.ExpressionParser
{
  public partial class ExpressionParser: ShiftReduceParser<MisaBex.UnrealScriptDomainObjectModel.Base.BaseElement, LexLocationEx>
  {

#pragma warning disable 162, 219, 414
		static System.Collections.Generic.Dictionary<int, string> aliasses;
	  /// <summary>
	  /// Array sizes must match the rule and state counts the generated grammar fills in; a size
	  /// that is too small makes table construction fail with an index error.
	  /// </summary>
	  static Rule [] rules = new Rule[169];
	  static State [] states = new State[265];
	  /// <summary>
	  /// Names of the nonterminal symbols, used in parser diagnostics; entries starting with "$$"
	  /// stand for mid-rule actions.
	  /// </summary>
	  static string [] nonTerms = new string[] {"$accept", "Start", "Term", "MemberAccess", "TernaryOperatorExpression", "DynamicArrayIndex", "NewOperatorExpression", "CastOperatorExpression", "StaticArrayIndex", "NativeWithParameterList", 
			"NativeWithoutParameterList", "MetaClass", "InvocationParameters", "Parameter", "Expression", "ExprH0", "PrimaryExpr", "UnaryPreExpr", "UnaryPostExpr", "NormalExprLvl5", 
			"BinaryExprLvl5", "NormalExprLvl4", "BinaryExprLvl4", "NormalExprLvl3", "BinaryExprLvl3", "NormalExprLvl2", "BinaryExprLvl2", "BinaryExprLvl1", "BinaryExprLvl0", "BinaryOpEq", 
			"BinaryOpNE", "CastOperator", "$$1", "$$2", "$$3", "$$4", "Param", "$$5", "$$6", };

  /// <summary>
  /// Holds the top element of the tree built from the parsed expression.
  /// </summary>
  private MisaBex.UnrealScriptDomainObjectModel.Base.BaseElement root;
  Scanner Scanner;
  bool dp;
#pragma warning restore 162, 219, 414

	}
}
