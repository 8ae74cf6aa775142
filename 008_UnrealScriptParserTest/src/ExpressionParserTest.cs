/*
 * Unit tests that feed UnrealScript expression text through the scanner and the expression parser,
 * then inspect the tree left in the parser's Root. GetParserAndParse is the only path into the
 * parser: it turns the text into a stream for the Scanner, builds an ExpressionParser on it, runs
 * Parse and hands back the parser. The first test only requires a non-null Root for assorted
 * real-world expressions, while the second checks the shape of a member-call tree and that surplus
 * input gives a null Root.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Expressions;
using System.Text;
using QUT.Gppg;
using System.IO;
using MisaBex.UnrealScriptParser;
using MisaBex.UnrealScriptParser.ExpressionParser;

namespace UnrealScriptParserTest
{
	[TestClass]
	public class ExpressionParserTest
	{
		[TestMethod()]
		public void ExpressionParserTest_SimpleOne()
		{
			ExpressionParser result1 = GetParserAndParse("WorldInfo.Info()");
			Assert.IsNotNull(result1.Root);
			ExpressionParser result2 = GetParserAndParse("Location + normal(vector(Rotation))*32768");
			Assert.IsNotNull(result2.Root);
			// The empty slot between true and hitInfo checks that an omitted argument in a call
			// still parses.
			ExpressionParser result3 = GetParserAndParse("trace(loc, norm, end, Location, true,, hitInfo)");
			Assert.IsNotNull(result3.Root);
			// Mixes $ concatenation, quoted string literals with escaped quotes and chained member
			// access such as traceHit.class.outer.name.
			ExpressionParser result4 = GetParserAndParse("ClientMessage(\"Hit: \"$traceHit$\"  class: \"$traceHit.class.outer.name$\".\"$traceHit.class)");
			Assert.IsNotNull(result4.Root);
			// Covers a Property'...' name literal and a parenthesised comparison used as an
			// argument.
			ExpressionParser result5 = GetParserAndParse("Attachment.SetForcedInitialReplicatedProperty(Property'Engine.Actor.RelativeLocation', (Attachment.RelativeLocation == Attachment.default.RelativeLocation))");
			Assert.IsNotNull(result5.Root);
			// Covers a class'...' literal used as the target of a member call.
			ExpressionParser result6 = GetParserAndParse("class'KActorFromStatic'.Static.MakeDynamic(HitComponent)");
			Assert.IsNotNull(result6.Root);
			ExpressionParser result7 = GetParserAndParse("CachedAuthInt.ClientAuthSessions[i].EndPointIP");
			Assert.IsNotNull(result7.Root);
		}

		[TestMethod()]
		public void ExpressionParserTest_MemberCallTree()
		{
			// Each '.' gives a DotExpression: a.b(c) is a, then the call of its member b with c.
			DotExpression dot = (DotExpression)GetParserAndParse("a.b(c)").Root;
			Assert.AreEqual("a", ((IdentifierAccessExpression)dot.Left).ToString());
			MethodInvokationExpression call = (MethodInvokationExpression)dot.Right;
			Assert.AreEqual("b", ((IdentifierAccessExpression)call.MemberAccess).ToString());
			// The single parameter c arrives as an IdentifierAccessExpression in Parameters.Items.
			Assert.AreEqual(1, call.Parameters.Items.Count);
			Assert.AreEqual("c", ((IdentifierAccessExpression)call.Parameters.Items[0]).ToString());
			// Text that is not one whole expression gives no tree.
			Assert.IsNull(GetParserAndParse("a.b(c))").Root);
		}

		private static ExpressionParser GetParserAndParse(string code)
		{
			// Encoding.ASCII turns any non-ASCII character into '?', so test input should stay
			// within ASCII.
			Scanner scanner = new Scanner(new MemoryStream(Encoding.ASCII.GetBytes(code)));
			ExpressionParser expressionParser = new ExpressionParser(scanner);
			// The return value of Parse is ignored; callers judge success by Root alone.
			expressionParser.Parse();
			return expressionParser;
		}
	}
}
