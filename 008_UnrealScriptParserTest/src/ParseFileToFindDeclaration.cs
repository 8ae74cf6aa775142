using Microsoft.VisualStudio.TestTools.UnitTesting;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using QUT.Gppg;
using MisaBex.UnrealScriptParser;
using MisaBex.UnrealScriptPackage.LanguageService;
using MisaBex.UnrealScriptPackage.LanguageService.CodeDom;

namespace UnrealScriptParserTest
{
	[TestClass]
	public class ParseFileToFindDeclaration
	{
		[TestMethod]
		public void FindDefaultProperty_SuperFunctionExpression()
		{
			string fileName = @"D:\UDK\UDK-2011-12\Development\Src\UTGame\Classes\UTVehicleWeapon.uc";
			string file2Name = @"D:\UDK\UDK-2011-12\Development\Src\UTGameContent\Classes\UTVWeap_ScorpionTurret.uc";

			CodeDomBuilder codeDomBuilder = new CodeDomBuilder();
			codeDomBuilder.Parse(fileName);
			codeDomBuilder.Parse(file2Name);
			// The navigator is built only after both files are parsed, so it works over everything
			// the builder holds.
			CodeNavigator navigator = new CodeNavigator(codeDomBuilder);
			BaseElement domElement = codeDomBuilder.FindClosedDomElementByLineColumn(file2Name, 48, 21);
			// The span is required by Goto's signature but is not checked.
			Microsoft.VisualStudio.TextManager.Interop.TextSpan dummy;
			string fileResult = navigator.Goto(domElement, CodeNavigator.NavigateTo.Definition, out dummy);
			Assert.IsNotNull(fileResult);

		}
	}
}
