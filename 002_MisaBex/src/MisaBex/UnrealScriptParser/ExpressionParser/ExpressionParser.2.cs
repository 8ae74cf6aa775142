namespace MisaBex.UnrealScriptParser.ExpressionParser
{
	using System.CodeDom.Compiler;
	
	using QUT.Gppg;
	using MisaBex.UnrealScriptDomainObjectModel;
	using MisaBex.UnrealScriptDomainObjectModel.Base;
	using MisaBex.UnrealScriptDomainObjectModel.Enums;
	using MisaBex.UnrealScriptDomainObjectModel.Literals;
	using MisaBex.UnrealScriptDomainObjectModel.Interface;
	using MisaBex.UnrealScriptDomainObjectModel.Types;
	using MisaBex.UnrealScriptDomainObjectModel.Statements;
	using MisaBex.UnrealScriptDomainObjectModel.Code;
	using MisaBex.UnrealScriptDomainObjectModel.Expressions;
	using MisaBex.UnrealScriptDomainObjectModel.Common;
	using MisaBex.UnrealScriptDomainObjectModel.Function;
	using MisaBex.UnrealScriptDomainObjectModel.Preprocessor;
	using MisaBex.UnrealScriptDomainObjectModel.Variable;
	
public partial class ExpressionParser: ShiftReduceParser<BaseElement, LexLocationEx>
{
  /// <summary>
  /// Runs the semantic action for one grammar rule when the parser reduces by it. Rule numbers come
  /// from the generated parse tables, so a case number must match its rule. Rules with no case here
  /// leave the parser's default semantic value in place.
  /// </summary>
  protected override void DoAction(int action) {
    switch (action) {
      case 2:
{
				// The expression before the end of input becomes the result, and the same node is
				// kept in root so the caller can reach the finished tree after parsing ends.
				CurrentSemanticValue = ValueStack[ValueStack.Depth-2];
				root = ValueStack[ValueStack.Depth-2];
			}
        break;
      case 4:
{				CurrentSemanticValue = new AssignmentExpression((Expression)ValueStack[ValueStack.Depth-3], (Expression)ValueStack[ValueStack.Depth-1], (ILexLocationEx)CurrentLocationSpan);			}
        break;
      case 6:
{				CurrentSemanticValue = new ConditionalExpression((Expression)ValueStack[ValueStack.Depth-5], (Expression)ValueStack[ValueStack.Depth-3], (Expression)ValueStack[ValueStack.Depth-1], (ILexLocationEx)CurrentLocationSpan);			}
        break;
      case 8:
{				CurrentSemanticValue = new ArithmeticExpression((Operator)ValueStack[ValueStack.Depth-2], (Expression)ValueStack[ValueStack.Depth-1], (Expression)ValueStack[ValueStack.Depth-3], (ILexLocationEx)CurrentLocationSpan);			}
        break;
      case 10:
{				CurrentSemanticValue = new ArithmeticExpression((Operator)ValueStack[ValueStack.Depth-2], (Expression)ValueStack[ValueStack.Depth-1], (Expression)ValueStack[ValueStack.Depth-3], (ILexLocationEx)CurrentLocationSpan);			}
        break;
      case 12:
{				CurrentSemanticValue = new ArithmeticExpression((Operator)ValueStack[ValueStack.Depth-2], (Expression)ValueStack[ValueStack.Depth-1], (Expression)ValueStack[ValueStack.Depth-3], (ILexLocationEx)CurrentLocationSpan);			}
        break;
      case 14:
{				CurrentSemanticValue = new ArithmeticExpression((Operator)ValueStack[ValueStack.Depth-2], (Expression)ValueStack[ValueStack.Depth-1], (Expression)ValueStack[ValueStack.Depth-3], (ILexLocationEx)CurrentLocationSpan);			}
        break;
      case 16:
{				CurrentSemanticValue = new ArithmeticExpression((Operator)ValueStack[ValueStack.Depth-2], (Expression)ValueStack[ValueStack.Depth-1], (Expression)ValueStack[ValueStack.Depth-3], (ILexLocationEx)CurrentLocationSpan);			}
        break;
      case 18:
{				CurrentSemanticValue = new ArithmeticExpression((Operator)ValueStack[ValueStack.Depth-2], (Expression)ValueStack[ValueStack.Depth-1], (Expression)ValueStack[ValueStack.Depth-3], (ILexLocationEx)CurrentLocationSpan);			}
        break;
      case 20:
{				CurrentSemanticValue = new ArithmeticExpression((Operator)ValueStack[ValueStack.Depth-2], (Expression)ValueStack[ValueStack.Depth-1], (Expression)ValueStack[ValueStack.Depth-3], (ILexLocationEx)CurrentLocationSpan);			}
        break;
      case 22:
{				CurrentSemanticValue = new ArithmeticExpression((Operator)ValueStack[ValueStack.Depth-2], (Expression)ValueStack[ValueStack.Depth-1], (Expression)ValueStack[ValueStack.Depth-3], (ILexLocationEx)CurrentLocationSpan);			}
        break;
      case 24:
{				CurrentSemanticValue = new ArithmeticExpression((Operator)ValueStack[ValueStack.Depth-2], (Expression)ValueStack[ValueStack.Depth-1], (Expression)ValueStack[ValueStack.Depth-3], (ILexLocationEx)CurrentLocationSpan);			}
        break;
      case 26:
{				CurrentSemanticValue = new ArithmeticExpression((Operator)ValueStack[ValueStack.Depth-2], (Expression)ValueStack[ValueStack.Depth-1], (Expression)ValueStack[ValueStack.Depth-3], (ILexLocationEx)CurrentLocationSpan);			}
        break;
      case 27:
{ CurrentSemanticValue = new Operator(OperatorTypes.Concat, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 28:
{ CurrentSemanticValue = new Operator(OperatorTypes.ConcatSpace, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 29:
{ CurrentSemanticValue = new Operator(OperatorTypes.LogicalOr, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 30:
{ CurrentSemanticValue = new Operator(OperatorTypes.LogicalAnd, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 31:
{ CurrentSemanticValue = new Operator(OperatorTypes.LogicalXor, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 32:
{ CurrentSemanticValue = new Operator(OperatorTypes.BitwiseAnd, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 33:
{ CurrentSemanticValue = new Operator(OperatorTypes.BitwiseOr, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 34:
{ CurrentSemanticValue = new Operator(OperatorTypes.BitwiseXor, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 35:
{ CurrentSemanticValue = new Operator(OperatorTypes.NotEqual, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 36:
{ CurrentSemanticValue = new Operator(OperatorTypes.Equal, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 37:
{ CurrentSemanticValue = new Operator(OperatorTypes.Less, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 38:
{ CurrentSemanticValue = new Operator(OperatorTypes.Greater, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 39:
{ CurrentSemanticValue = new Operator(OperatorTypes.LessOrEqual, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 40:
{ CurrentSemanticValue = new Operator(OperatorTypes.GreaterOrEqual, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 41:
{ CurrentSemanticValue = new Operator(OperatorTypes.ApproxEqual, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 42:
{ CurrentSemanticValue = new Operator(OperatorTypes.ClockwiseFrom, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 43:
{ CurrentSemanticValue = new Operator(OperatorTypes.ShiftLeft, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 44:
{ CurrentSemanticValue = new Operator(OperatorTypes.ShiftRight, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 45:
{ CurrentSemanticValue = new Operator(OperatorTypes.UnsignedShiftRight, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 46:
{ CurrentSemanticValue = new Operator(OperatorTypes.Plus, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 47:
{ CurrentSemanticValue = new Operator(OperatorTypes.Minus, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 48:
{ CurrentSemanticValue = new Operator(OperatorTypes.Multiply, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 49:
{ CurrentSemanticValue = new Operator(OperatorTypes.Divide, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 50:
{ CurrentSemanticValue = new Operator(OperatorTypes.Modulo, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 51:
{ CurrentSemanticValue = new Operator(OperatorTypes.Dot, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 52:
{ CurrentSemanticValue = new Operator(OperatorTypes.Cross, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 53:
{ CurrentSemanticValue = new Operator(OperatorTypes.Power, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 55:
{				CurrentSemanticValue = new UnaryExpression((Operator)ValueStack[ValueStack.Depth-2], (Expression)ValueStack[ValueStack.Depth-1], (ILexLocationEx)CurrentLocationSpan);			}
        break;
      case 56:
{ CurrentSemanticValue = new UnaryOperator(OperatorTypes.Decrement, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 57:
{ CurrentSemanticValue = new UnaryOperator(OperatorTypes.Increment, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 58:
{ CurrentSemanticValue = new UnaryOperator(OperatorTypes.Negate, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 59:
{ CurrentSemanticValue = new UnaryOperator(OperatorTypes.BitwiseNot, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 60:
{ CurrentSemanticValue = new UnaryOperator(OperatorTypes.Not, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 62:
{				CurrentSemanticValue = new UnaryExpression((Operator)ValueStack[ValueStack.Depth-1], (Expression)ValueStack[ValueStack.Depth-2], true, (ILexLocationEx)CurrentLocationSpan);			}
        break;
      case 63:
{ CurrentSemanticValue = new Operator(OperatorTypes.Increment, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 64:
{ CurrentSemanticValue = new Operator(OperatorTypes.Decrement, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 66:
{				CurrentSemanticValue = new DotExpression((Expression)ValueStack[ValueStack.Depth-1], (Expression)ValueStack[ValueStack.Depth-3], (ILexLocationEx)CurrentLocationSpan);			}
        break;
      case 67:
{				CurrentSemanticValue = new IndexAccessExpression((Expression)ValueStack[ValueStack.Depth-4], (Expression)ValueStack[ValueStack.Depth-2], (ILexLocationEx)CurrentLocationSpan);				AddBraces(LocationStack[LocationStack.Depth-3], LocationStack[LocationStack.Depth-1]);			}
        break;
      case 71:
{				CurrentSemanticValue = new LiteralExpression((Literal)ValueStack[ValueStack.Depth-1], (ILexLocationEx)CurrentLocationSpan);			}
        break;
      case 72:
{				CurrentSemanticValue = new ParenthesesExpression((Expression)ValueStack[ValueStack.Depth-2], (ILexLocationEx)CurrentLocationSpan);				AddBraces(LocationStack[LocationStack.Depth-3], LocationStack[LocationStack.Depth-1]);			}
        break;
      case 75:
{ CurrentSemanticValue = new KeywordExpression(KeywordExpTypes.None, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 76:
{ CurrentSemanticValue = new KeywordExpression(KeywordExpTypes.Self, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 77:
{ CurrentSemanticValue = new TypeMemberAccessExpression((TypeDeclaration)ValueStack[ValueStack.Depth-1], (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 78:
{ CurrentSemanticValue = new TypeMemberAccessExpression((TypeDeclaration)ValueStack[ValueStack.Depth-1], (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 79:
{ CurrentSemanticValue = new TypeMemberAccessExpression((TypeDeclaration)ValueStack[ValueStack.Depth-1], (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 80:
{				CurrentSemanticValue = new CallFunctionPreproc((Identifier)ValueStack[ValueStack.Depth-4], (Expressions)ValueStack[ValueStack.Depth-2], (ILexLocationEx)CurrentLocationSpan);				AddBraces(LocationStack[LocationStack.Depth-3], LocationStack[LocationStack.Depth-1]);			}
        break;
      case 81:
{				CurrentSemanticValue = new PreprocTag((Identifier)ValueStack[ValueStack.Depth-1], (ILexLocationEx)CurrentLocationSpan);			}
        break;
      case 85:
{				CurrentSemanticValue = new IdentifierAccessExpression((MultiPartIdentifier)ValueStack[ValueStack.Depth-1], (ILexLocationEx)CurrentLocationSpan);			}
        break;
      case 86:
{				CurrentSemanticValue = new IdentifierAccessExpression((MultiPartIdentifier)ValueStack[ValueStack.Depth-1], (ILexLocationEx)CurrentLocationSpan);			}
        break;
      case 87:
{				CurrentSemanticValue = new MethodInvokationExpression((MemberAccessExpression)ValueStack[ValueStack.Depth-4], (Expressions)ValueStack[ValueStack.Depth-2], (ILexLocationEx)CurrentLocationSpan);				AddBraces(LocationStack[LocationStack.Depth-3], LocationStack[LocationStack.Depth-1]);			}
        break;
      case 88:
{ CurrentSemanticValue = new DefaultMemberAccessExpression((ILexLocationEx)CurrentLocationSpan); }
        break;
      case 89:
{ CurrentSemanticValue = new StaticMemberAccessExpression((ILexLocationEx)CurrentLocationSpan); }
        break;
      case 90:
{ CurrentSemanticValue = new ConstMemberAccessExpression((ILexLocationEx)CurrentLocationSpan); }
        break;
      case 91:
{ CurrentSemanticValue = new GlobalMemberAccessExpression((ILexLocationEx)CurrentLocationSpan); }
        break;
      case 92:
{				CurrentSemanticValue = new CallingSpecifierMemberAccessExpression((FunctionCallingSpecifier)ValueStack[ValueStack.Depth-1], (ILexLocationEx)CurrentLocationSpan);			}
        break;
      case 93:
{ CurrentSemanticValue = new FunctionCallingSpecifier(FunctionCallingSpecifierTypes.Super, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 94:
{ CurrentSemanticValue = new FunctionCallingSpecifier(FunctionCallingSpecifierTypes.Super, (Identifier)ValueStack[ValueStack.Depth-2], (ILexLocationEx)CurrentLocationSpan); AddBraces(LocationStack[LocationStack.Depth-3], LocationStack[LocationStack.Depth-1]);}
        break;
      case 95:
{				CurrentSemanticValue = new Expressions((Expression)ValueStack[ValueStack.Depth-1], (ILexLocationEx)CurrentLocationSpan);			}
        break;
      case 96:
{				Expressions arg2;				arg2 = (Expressions)ValueStack[ValueStack.Depth-3];				CurrentSemanticValue = arg2.Add((Expression)ValueStack[ValueStack.Depth-1]);			}
        break;
      case 99:
{ CurrentSemanticValue = new IntegerLiteral(LocationStack[LocationStack.Depth-1].Text, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 100:
{ CurrentSemanticValue = new RealLiteral(LocationStack[LocationStack.Depth-1].Text, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 101:
{ CurrentSemanticValue = new CharLiteral(LocationStack[LocationStack.Depth-1].Text[0], (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 102:
{ CurrentSemanticValue = new StringLiteral(LocationStack[LocationStack.Depth-1].Text, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 103:
{ CurrentSemanticValue = new BooleanLiteral(true, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 104:
{ CurrentSemanticValue = new BooleanLiteral(false, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 105:
{ CurrentSemanticValue = new SingleQuoteIdentifier((Identifier)ValueStack[ValueStack.Depth-2], (ILexLocationEx)CurrentLocationSpan); AddBraces(LocationStack[LocationStack.Depth-3], LocationStack[LocationStack.Depth-1]);}
        break;
      case 106:
{				CurrentSemanticValue = new CastExpression((TypeDeclaration)ValueStack[ValueStack.Depth-4], (Expression)ValueStack[ValueStack.Depth-2], (ILexLocationEx)CurrentLocationSpan);				AddBraces(LocationStack[LocationStack.Depth-3], LocationStack[LocationStack.Depth-1]);			}
        break;
      case 107:
{ CurrentSemanticValue = new BuiltInType(BuiltInTypes.Bool, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 108:
{ CurrentSemanticValue = new BuiltInType(BuiltInTypes.Byte, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 109:
{ CurrentSemanticValue = new BuiltInType(BuiltInTypes.Float, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 110:
{ CurrentSemanticValue = new BuiltInType(BuiltInTypes.Int, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 111:
{ CurrentSemanticValue = new BuiltInType(BuiltInTypes.String, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 112:
{				CurrentSemanticValue = new ClassType((TypeDeclarations)ValueStack[ValueStack.Depth-1], (ILexLocationEx)CurrentLocationSpan);			}
        break;
      case 113:
{				CurrentSemanticValue = ValueStack[ValueStack.Depth-2];				AddBraces(LocationStack[LocationStack.Depth-3], LocationStack[LocationStack.Depth-1]);			}
        break;
      case 114:
{				CurrentSemanticValue = new TypeDeclarations((TypeDeclaration)ValueStack[ValueStack.Depth-1], (ILexLocationEx)CurrentLocationSpan);			}
        break;
      case 115:
{				CurrentSemanticValue = new ReferenceType((MultiPartIdentifier)ValueStack[ValueStack.Depth-1], (ILexLocationEx)CurrentLocationSpan);			}
        break;
      case 116:
{				CurrentSemanticValue = new NewExpression((ClassReferenceType)ValueStack[ValueStack.Depth-1], (Expressions)ValueStack[ValueStack.Depth-2], (ILexLocationEx)CurrentLocationSpan);			}
        break;
      case 117:
{				CurrentSemanticValue = new NewExpression((ClassReferenceType)ValueStack[ValueStack.Depth-4], (Expressions)ValueStack[ValueStack.Depth-5], (Expression)ValueStack[ValueStack.Depth-2], (ILexLocationEx)CurrentLocationSpan);				AddBraces(LocationStack[LocationStack.Depth-3], LocationStack[LocationStack.Depth-1]);			}
        break;
      case 118:
{				CurrentSemanticValue = new NewExpression((Expression)ValueStack[ValueStack.Depth-1], (Expressions)ValueStack[ValueStack.Depth-2], (ILexLocationEx)CurrentLocationSpan);			}
        break;
      case 119:
{				CurrentSemanticValue = new NewExpression((Expression)ValueStack[ValueStack.Depth-4], (Expressions)ValueStack[ValueStack.Depth-5], (Expression)ValueStack[ValueStack.Depth-2], (ILexLocationEx)CurrentLocationSpan);				AddBraces(LocationStack[LocationStack.Depth-3], LocationStack[LocationStack.Depth-1]);			}
        break;
      case 121:
{				CurrentSemanticValue = ValueStack[ValueStack.Depth-2];				AddBraces(LocationStack[LocationStack.Depth-3], LocationStack[LocationStack.Depth-1]);			}
        break;
      case 122:
{				CurrentSemanticValue = new ClassReferenceType((MultiPartIdentifier)ValueStack[ValueStack.Depth-2], (ILexLocationEx)CurrentLocationSpan);				AddBraces(LocationStack[LocationStack.Depth-3], LocationStack[LocationStack.Depth-1]);			}
        break;
      case 123:
{				CurrentSemanticValue = new PropertyReferenceType((MultiPartIdentifier)ValueStack[ValueStack.Depth-2], (ILexLocationEx)CurrentLocationSpan);				AddBraces(LocationStack[LocationStack.Depth-3], LocationStack[LocationStack.Depth-1]);			}
        break;
      case 124:
{				CurrentSemanticValue = new IdentifierReferenceType((Identifier)ValueStack[ValueStack.Depth-4], (MultiPartIdentifier)ValueStack[ValueStack.Depth-2], (ILexLocationEx)CurrentLocationSpan);				AddBraces(LocationStack[LocationStack.Depth-3], LocationStack[LocationStack.Depth-1]);			}
        break;
      case 125:
{ CurrentSemanticValue = new Identifier(LocationStack[LocationStack.Depth-1].Text, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 126:
{ CurrentSemanticValue = new Identifier(LocationStack[LocationStack.Depth-1].Text, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 127:
{ CurrentSemanticValue = new Identifier(LocationStack[LocationStack.Depth-1].Text, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 130:
{ CurrentSemanticValue = new MacrosIdentifier(LocationStack[LocationStack.Depth-1].Text, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 131:
{				CurrentSemanticValue = new MultiPartIdentifier((Identifier)ValueStack[ValueStack.Depth-1], (ILexLocationEx)CurrentLocationSpan);			}
        break;
      case 132:
{				MultiPartIdentifier arg2;				arg2 = (MultiPartIdentifier)ValueStack[ValueStack.Depth-3];				CurrentSemanticValue = arg2.Add((Identifier)ValueStack[ValueStack.Depth-1]);			}
        break;
      case 133:
{				CurrentSemanticValue = new MultiPartIdentifier((Identifier)ValueStack[ValueStack.Depth-1], (ILexLocationEx)CurrentLocationSpan);			}
        break;
      case 134:
{				CurrentSemanticValue = new MultiPartIdentifier((Identifier)ValueStack[ValueStack.Depth-1], (ILexLocationEx)CurrentLocationSpan);			}
        break;
#if EXPRESSION_PARSER_OTHER_VERSION
      // Actions of another version's rules, numbered as there, that no rule of the expression
      // grammar has: lists of several types, variable specifiers, the name, array, delegate,
      // pointer and C++ types, the 'in', binary '~' and compound assignment operators, operator
      // forms of ++ and --, signed literals, a final calling specifier and a dotted name (each
      // '.' is a DotExpression here). Several name enum members the model does not have, so
      // they stay out of the build.
      case 4:
{				TypeDeclarations arg2;				arg2 = (TypeDeclarations)ValueStack[ValueStack.Depth-3];				CurrentSemanticValue = arg2.Add((TypeDeclaration)ValueStack[ValueStack.Depth-1]);			}
        break;
      case 7:
{				CurrentSemanticValue = new TypeDeclarations((TypeDeclaration)ValueStack[ValueStack.Depth-1], (ILexLocationEx)CurrentLocationSpan);			}
        break;
      case 8:
{				TypeDeclarations arg2;				arg2 = (TypeDeclarations)ValueStack[ValueStack.Depth-3];				CurrentSemanticValue = arg2.Add((TypeDeclaration)ValueStack[ValueStack.Depth-1]);			}
        break;
      case 10:
{				CurrentSemanticValue = new TypeDeclaration((TypeDeclaration)ValueStack[ValueStack.Depth-1], (VariableSpecifiers)ValueStack[ValueStack.Depth-2], (ILexLocationEx)CurrentLocationSpan);			}
        break;
      case 25:
{ CurrentSemanticValue = new BuiltInType(BuiltInTypes.NAME_TYPE, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 29:
{				CurrentSemanticValue = new DynamicArrayType((TypeDeclarations)ValueStack[ValueStack.Depth-1],  new Identifier(LocationStack[LocationStack.Depth-2].Text, (ILexLocationEx)LocationStack[LocationStack.Depth-2]), (ILexLocationEx)CurrentLocationSpan);			}
        break;
      case 31:
{				CurrentSemanticValue = new DelegateType((TypeDeclarations)ValueStack[ValueStack.Depth-1], (ILexLocationEx)CurrentLocationSpan);			}
        break;
      case 36:
{				CurrentSemanticValue = new ReferenceType((MultiPartIdentifier)ValueStack[ValueStack.Depth-4], (TypeDeclarations)ValueStack[ValueStack.Depth-2], (ILexLocationEx)CurrentLocationSpan);				AddBraces(LocationStack[LocationStack.Depth-3], LocationStack[LocationStack.Depth-1]);			}
        break;
      case 37:
{				CurrentSemanticValue = new PointerType((ILexLocationEx)CurrentLocationSpan);			}
        break;
      case 41:
{				CurrentSemanticValue = new CppReferenceType((TypeDeclaration)ValueStack[ValueStack.Depth-2], (ILexLocationEx)CurrentLocationSpan);			}
        break;
      case 42:
{				CurrentSemanticValue = new CppGenericType((TypeDeclaration)ValueStack[ValueStack.Depth-2], (TypeDeclarations)ValueStack[ValueStack.Depth-1], (ILexLocationEx)CurrentLocationSpan);			}
        break;
      case 43:
{				CurrentSemanticValue = new CppClassReferenceType((TypeDeclaration)ValueStack[ValueStack.Depth-1], (ILexLocationEx)CurrentLocationSpan);			}
        break;
      case 44:
{				CurrentSemanticValue = new CppStructReferenceType((TypeDeclaration)ValueStack[ValueStack.Depth-1], (ILexLocationEx)CurrentLocationSpan);			}
        break;
      case 45:
{				CurrentSemanticValue = new CppStructReferenceType((TypeDeclaration)ValueStack[ValueStack.Depth-2], true, (ILexLocationEx)CurrentLocationSpan);			}
        break;
      case 46:
{				CurrentSemanticValue = ValueStack[ValueStack.Depth-2];				AddBraces(LocationStack[LocationStack.Depth-3], LocationStack[LocationStack.Depth-1]);			}
        break;
      case 57:
{ CurrentSemanticValue = new Operator(OperatorTypes.IN_OPERATOR, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 60:
{ CurrentSemanticValue = new Operator(OperatorTypes.BIT_NOT_OPERATOR, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 65:
{ CurrentSemanticValue = new Operator(OperatorTypes.MULTIPLY_EQUAL_OPERATOR, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 66:
{ CurrentSemanticValue = new Operator(OperatorTypes.DIVIDE_EQUAL_OPERATOR, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 67:
{ CurrentSemanticValue = new Operator(OperatorTypes.ADD_EQUAL_OPERATOR, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 68:
{ CurrentSemanticValue = new Operator(OperatorTypes.SUBTRACT_EQUAL_OPERATOR, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 69:
{ CurrentSemanticValue = new Operator(OperatorTypes.CONCAT_EQUAL_OPERATOR, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 72:
{ CurrentSemanticValue = new Operator(OperatorTypes.PRE_INCREMENT_OPERATOR, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 73:
{ CurrentSemanticValue = new Operator(OperatorTypes.PRE_DECREMENT_OPERATOR, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 74:
{ CurrentSemanticValue = new AssignmentOperator((Operator)ValueStack[ValueStack.Depth-2], (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 81:
{				CurrentSemanticValue = new VariableSpecifiers((VariableSpecifier)ValueStack[ValueStack.Depth-1], (ILexLocationEx)CurrentLocationSpan);			}
        break;
      case 82:
{				VariableSpecifiers arg2;				arg2 = (VariableSpecifiers)ValueStack[ValueStack.Depth-2];				CurrentSemanticValue = arg2.Add((VariableSpecifier)ValueStack[ValueStack.Depth-1]);			}
        break;
      case 83:
{ CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.CONST_VARIABLEMODIFIER, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 84:
{ CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.GLOBALCONFIG_VARIABLEMODIFIER, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 85:
{ CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.GLOBAL_VARIABLEMODIFIER, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 86:
{ CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.PRIVATE_VARIABLEMODIFIER, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 87:
{ CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.PROTECTED_VARIABLEMODIFIER, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 88:
{ CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.PUBLIC_VARIABLEMODIFIER, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 89:
{ CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.LOCALIZED_VARIABLEMODIFIER, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 90:
{ CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.SAFE_REPLACE_VARIABLEMODIFIER, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 91:
{ CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.NATIVE_VARIABLEMODIFIER, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 92:
{ CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.TRANSIENT_VARIABLEMODIFIER, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 93:
{ CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.INIT_VARIABLEMODIFIER, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 94:
{ CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.AUTOMATED_VARIABLEMODIFIER, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 95:
{ CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.CONFIG_VARIABLEMODIFIER, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 96:
{ CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.INSTANCED_VARIABLEMODIFIER, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 97:
{ CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.DELICATE_VARIABLEMODIFIER, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 98:
{ CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.TRAVEL_VARIABLEMODIFIER, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 99:
{ CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.PURE_VARIABLEMODIFIER, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 100:
{ CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.CROSSLEVELACTIVE_VARIABLEMODIFIER, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 101:
{ CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.CROSSLEVELPASSIVE_VARIABLEMODIFIER, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 102:
{ CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.EXPORT_VARIABLEMODIFIER, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 103:
{ CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.CACHEEXPORT_VARIABLEMODIFIER, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 104:
{ CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.NOEXPORT_VARIABLEMODIFIER, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 105:
{ CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.EDITINLINE_VARIABLEMODIFIER, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 106:
{ CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.EDITINLINENOTIFY_VARIABLEMODIFIER, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 107:
{ CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.EDITINLINEUSE_VARIABLEMODIFIER, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 108:
{ CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.EDITCONST_VARIABLEMODIFIER, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 109:
{ CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.EDITHIDE_VARIABLEMODIFIER, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 110:
{ CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.EDITTEXTBOX_VARIABLEMODIFIER, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 111:
{ CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.EDITFIXEDSIZE_VARIABLEMODIFIER, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 112:
{ CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.EDITCONSTARRAY_VARIABLEMODIFIER, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 113:
{ CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.VIEWONLY_VARIABLEMODIFIER, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 114:
{ CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.NOCLEAR_VARIABLEMODIFIER, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 115:
{ CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.SERIALIZETEXT_VARIABLEMODIFIER, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 116:
{ CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.NET_VARIABLEMODIFIER, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 117:
{ CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.REPNOTIFY_VARIABLEMODIFIER, (ILexLocationEx)CurrentLocationSpan); AddBraces(LocationStack[LocationStack.Depth-3], LocationStack[LocationStack.Depth-1]);}
        break;
      case 118:
{ CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.INITIALIZED_VARIABLEMODIFIER, (ILexLocationEx)CurrentLocationSpan); AddBraces(LocationStack[LocationStack.Depth-3], LocationStack[LocationStack.Depth-1]);}
        break;
      case 119:
{ CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.REPRETRY_VARIABLEMODIFIER, (ILexLocationEx)CurrentLocationSpan); AddBraces(LocationStack[LocationStack.Depth-3], LocationStack[LocationStack.Depth-1]);}
        break;
      case 120:
{ CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.DUPLICATETRANSIENT_VARIABLEMODIFIER, (ILexLocationEx)CurrentLocationSpan); AddBraces(LocationStack[LocationStack.Depth-3], LocationStack[LocationStack.Depth-1]);}
        break;
      case 121:
{ CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.SKIPPROPERTYINDEX_VARIABLEMODIFIER, (ILexLocationEx)CurrentLocationSpan); AddBraces(LocationStack[LocationStack.Depth-3], LocationStack[LocationStack.Depth-1]);}
        break;
      case 122:
{ CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.SKIPPROPERTYVALUE_VARIABLEMODIFIER, (ILexLocationEx)CurrentLocationSpan); AddBraces(LocationStack[LocationStack.Depth-3], LocationStack[LocationStack.Depth-1]);}
        break;
      case 123:
{ CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.REPIDXNAME_VARIABLEMODIFIER, (ILexLocationEx)CurrentLocationSpan); AddBraces(LocationStack[LocationStack.Depth-3], LocationStack[LocationStack.Depth-1]);}
        break;
      case 124:
{ CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.REPIDX_VARIABLEMODIFIER, (ILexLocationEx)CurrentLocationSpan); AddBraces(LocationStack[LocationStack.Depth-3], LocationStack[LocationStack.Depth-1]);}
        break;
      case 125:
{ CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.BINDTORECEIVED_VARIABLEMODIFIER, (ILexLocationEx)CurrentLocationSpan); AddBraces(LocationStack[LocationStack.Depth-3], LocationStack[LocationStack.Depth-1]);}
        break;
      case 126:
{ CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.AUTOMATEDMODIFIER_VARIABLEMODIFIER, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 127:
{ CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.PROTECTEDWRITE_VARIABLEMODIFIER, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 128:
{ CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.EDFINDABLE_VARIABLEMODIFIER, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 129:
{ CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.NOTFORCONSOLE_VARIABLEMODIFIER, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 130:
{ CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.ADVANCEDDISPLAY_VARIABLEMODIFIER, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 131:
{ CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.ALLCAPS_VARIABLEMODIFIER, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 132:
{ CurrentSemanticValue = new VariableSpecifier(VariableSpecifierTypes.PROJECTCONFIG_VARIABLEMODIFIER, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 141:
{ CurrentSemanticValue = new IntegerLiteral(CurrentLocationSpan.Text, true, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 142:
{ CurrentSemanticValue = new RealLiteral(CurrentLocationSpan.Text, true, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 143:
{ CurrentSemanticValue = new IntegerLiteral(CurrentLocationSpan.Text, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 144:
{ CurrentSemanticValue = new RealLiteral(CurrentLocationSpan.Text, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 181:
{ CurrentSemanticValue = new FunctionCallingSpecifier(FunctionCallingSpecifierTypes.FINAL_CALLINGSPECIFIER, (ILexLocationEx)CurrentLocationSpan); }
        break;
      case 213:
{				MultiPartIdentifier arg2;				arg2 = (MultiPartIdentifier)ValueStack[ValueStack.Depth-3];				CurrentSemanticValue = arg2.Add((Identifier)ValueStack[ValueStack.Depth-1]);			}
        break;
#endif
    }
  }
}
}
