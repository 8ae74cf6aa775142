/*
 * Fills the editor's type and member drop-down bars for an UnrealScript document. Each synchronize
 * call reads the view's whole text and hashes it, and the text is rescanned and reparsed only when
 * that hash differs from the last successful parse. The parsed compile unit gives one bold type
 * entry for its class-kind declaration. Its body gives a plain member entry for each function,
 * global variable, state and const statement. Members are sorted by label, and then the entry
 * whose span covers the caret line is selected. Static helpers compute the kind label and icon
 * index of an element.
 */
using System.IO;
using System.Collections;
using System.Collections.Generic;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.TextManager.Interop;
using Microsoft.VisualStudio.Package;
using MisaBex.UnrealScriptParser;
using SelreVik.UnrealScriptParser;
using MisaBex.UnrealScriptDomainObjectModel;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Unit;
using MisaBex.UnrealScriptDomainObjectModel.Class;
using MisaBex.UnrealScriptDomainObjectModel.Variable;
using MisaBex.UnrealScriptDomainObjectModel.Code;
using MisaBex.UnrealScriptDomainObjectModel.Statements;
using MisaBex.UnrealScriptDomainObjectModel.Function;
using MisaBex.UnrealScriptDomainObjectModel.Types;


namespace MisaBex.UnrealScriptPackage.LanguageService.TypeAndMemberDropDownBars
{


	public class UnrealScriptTypeAndMemberDropdownBars
		: TypeAndMemberDropdownBars
	{

		/// <summary>
		/// Holds the parser from the latest parse attempt; it is replaced before Parse runs, so its
		/// Root is read only after RecreateParser reports success.
		/// </summary>
		private Parser parser;
		/// <summary>
		/// Combined hash of the text and its size values from the last successful parse. It is
		/// stored only after the parse succeeds, so text that fails to parse is tried again on
		/// every synchronize.
		/// </summary>
		private int textHashCode;
		/// <summary>
		/// The view whose buffer OnItemChosen checks spans against; each OnSynchronizeDropdowns
		/// call replaces it with the view it is given.
		/// </summary>
		private IVsTextView textView;


		public UnrealScriptTypeAndMemberDropdownBars(IVsTextView textView, Microsoft.VisualStudio.Package.LanguageService languageService)
			: base(languageService)
		{
			this.textView = textView;
		}


		/// <summary>
		/// Orders entries by Label using string.CompareTo, which is culture-sensitive; objects that
		/// are not DropDownMember sort ahead of those that are.
		/// </summary>
		protected class DropDownMemberComparer : IComparer
		{
			#region IComparer Members

			public int Compare(object x, object y)
			{

				DropDownMember dropDownMemberX = x as DropDownMember;
				DropDownMember dropDownMemberY = y as DropDownMember;

				// Two non-members compare equal; a non-member on the left returns -1 and one on
				// the right returns 1.
				if (dropDownMemberX == null && dropDownMemberY == null)
					return 0;
				else
					if (dropDownMemberX == null)
						return -1;
					else
						if (dropDownMemberY == null)
							return 1;

				return dropDownMemberX.Label.CompareTo(dropDownMemberY.Label);
			}


			#endregion             
		}


		/// <summary>
		/// Gives the kind word for an element, describing a compile unit by its code declaration.
		/// Checks run in order, so a function is tested for operator, then event, then delegate
		/// before it falls back to "function"; any element no check matches gets "member".
		/// </summary>
		public static string GetElementLabel(BaseElement baseElement)
		{
			BaseElement element = baseElement;

			CompileUnit compileUnit = element as CompileUnit;

			if (compileUnit != null)
				element = compileUnit.CodeDeclaration;

			if (element is ClassDeclaration)
				return "class";

			if (element is InterfaceDeclaration)
				return "interface";

			if (element is StateDeclarationStatement)
				return "state";

			if (element is StructType)
				return "struct";

			if (element is EnumType)
				return "enum";

			if (element is ConstDeclarationStatement)
				return "const";

			BaseFunctionDeclaration functionDeclaration = element as BaseFunctionDeclaration;

			if (functionDeclaration != null)
			{
				if (functionDeclaration.IsOperator)
					return "operator";
				if (functionDeclaration.IsEvent)
					return "event";
				if (functionDeclaration.IsDelegate)
					return "delegate";

				return "function";
			}

			VariableIdentifier variableIdentifier = element as VariableIdentifier;

			if (variableIdentifier != null)
				return "variable";

			EnumMember enumMember = element as EnumMember;

			if (enumMember != null)
				return "enumerator item";

			return "member";
		}


		/// <summary>
		/// Picks the glyph index for an element, and a compile unit is judged by its code
		/// declaration. The index starts at 0, which is also the result for unmatched elements.
		/// Functions and operators get a base and access offset from ShiftImageIndex. Variables use
		/// base 42 plus that offset, so a private variable gets 46 and a protected one 45.
		/// </summary>
		public static int GetIconIndex(BaseElement baseElement)
		{
			int imageIndex = 0;

			CompileUnit compileUnit = baseElement as CompileUnit;

			if (compileUnit != null)
				baseElement = compileUnit.CodeDeclaration;

			if (baseElement is InterfaceDeclaration)
				imageIndex = 48;
			else if (baseElement is ClassKindDeclaration)
				imageIndex = 0;
			else if (baseElement is FunctionDeclaration)
				imageIndex = ShiftImageIndex(baseElement);
			else if (baseElement is OperatorDeclaration)
				imageIndex = ShiftImageIndex(baseElement);
			else if (baseElement is UnaryOperatorDeclaration)
				imageIndex = ShiftImageIndex(baseElement);
			else if (baseElement is VariableDeclaration)
				imageIndex = ShiftImageIndex(baseElement as VariableDeclaration, 42);
			else if (baseElement is VariableIdentifier)
			{
				// An identifier may sit inside a VariableIdentifiers list, so the code steps past
				// that list to reach the VariableDeclaration that carries the access flags; when
				// none is found the index stays 0.
				BaseElement parent = baseElement;
				if (baseElement.Parent is VariableIdentifiers)
					parent = baseElement.Parent;
				VariableDeclaration variableDeclaration = parent.Parent as VariableDeclaration;

				if (variableDeclaration != null)
					imageIndex = ShiftImageIndex(variableDeclaration, 42);
			}
			else if (baseElement is StateDeclarationStatement)
				imageIndex = 1;
			else if (baseElement is StructType)
				imageIndex = 108;
			else if (baseElement is EnumType)
				imageIndex = 18;
			else if (baseElement is EnumMember)
				imageIndex = 24;
			else if (baseElement is ConstDeclarationStatement)
				imageIndex = 6;

			return imageIndex;
		}


		#region Events


		/// <summary>
		/// The return value tells the framework whether the lists or selections changed. When no
		/// reparse happens, the lists built on an earlier call are kept and only the member
		/// selection is recomputed from the caret line.
		/// </summary>
		public override bool OnSynchronizeDropdowns(Microsoft.VisualStudio.Package.LanguageService languageService, IVsTextView textView, int line, int col, System.Collections.ArrayList dropDownTypes, System.Collections.ArrayList dropDownMembers, ref int selectedType, ref int selectedMember)
		{
			bool result = false;

			this.textView = textView;

			// False means either the text is unchanged since the last successful parse or the new
			// parse failed.
			if (!RecreateParser(textView))
			{
				result = result || SelectElement(dropDownTypes, ref selectedType, dropDownMembers, ref selectedMember, line, col);
				return result;
			}

			if (parser == null || parser.Root == null)
			{
				result = result || SelectElement(dropDownTypes, ref selectedType, dropDownMembers, ref selectedMember, line, col);
				return result;
			}

			CompileUnit compileUnit = parser.Root as CompileUnit;

			if (compileUnit == null)
			{
				result = result || SelectElement(dropDownTypes, ref selectedType, dropDownMembers, ref selectedMember, line, col);
				return result;
			}

			ClassKindDeclaration classDeclaration = compileUnit.CodeDeclaration as ClassKindDeclaration;

			// The type list is rebuilt with this single entry, which is always selected. When the
			// declaration is not class-kind, the type list is left as it was.
			if (classDeclaration != null)
			{
				dropDownTypes.Clear();

				DropDownMember type = new DropDownMember(classDeclaration.Name.Name, classDeclaration.GetTextSpan(), GetIconIndex(compileUnit.CodeDeclaration),
					DROPDOWNFONTATTR.FONTATTR_BOLD);

				result = result || UpdateDropDownList(dropDownTypes, type);

				selectedType = 0;
			}

			CodeDeclarations codeBody = compileUnit.CodeBody;

			if (codeBody == null || codeBody.Items == null)
			{
				result = result || SelectElement(dropDownTypes, ref selectedType, dropDownMembers, ref selectedMember, line, col);
				return result;
			}

			// Members are cleared only once a body exists, so a body with no matching statements
			// gives an empty list.
			dropDownMembers.Clear();

			foreach (CodeStatement codeStatement in codeBody.Items)
			{

				FunctionDeclarationStatement functionDeclarationStatement = codeStatement as FunctionDeclarationStatement;

				if (functionDeclarationStatement != null)
				{

					result = AddDropDownMember(result, dropDownMembers, functionDeclarationStatement.FunctionDeclaration);

				}
				else
				{

					GlobalVariableDeclarationStatement globalVariableDeclarationStatement = codeStatement as GlobalVariableDeclarationStatement;

					if (globalVariableDeclarationStatement != null)
					{

						// Each name in one declaration statement becomes its own entry; all of
						// them share that declaration's access-based icon.
						foreach (VariableIdentifier variableIdentifier in globalVariableDeclarationStatement.VariableDeclaration.Variables.Items)
						{
							result = AddDropDownMember(result, dropDownMembers, variableIdentifier);
						}

					}
					else
					{

						StateDeclarationStatement stateDeclarationStatement = codeStatement as StateDeclarationStatement;

						if (stateDeclarationStatement != null)
						{

							result = AddDropDownMember(result, dropDownMembers, stateDeclarationStatement);

						}
						else
						{

							ConstDeclarationStatement constDeclarationStatement = codeStatement as ConstDeclarationStatement;

							if (constDeclarationStatement != null)
							{
								result = AddDropDownMember(result, dropDownMembers, constDeclarationStatement);
							}

						}

					}

				}
			}

			// Sorting happens before selection, so selectedMember indexes the sorted order, and
			// among entries covering the same line the first by label wins.
			dropDownMembers.Sort(new DropDownMemberComparer());

			result |= SelectElement(dropDownTypes, ref selectedType, dropDownMembers, ref selectedMember, line, col);

			return result;
		}
		/// <summary>
		/// Builds a plain-font entry labelled by the element's ToString and spanning its text, and
		/// ORs the add result into the incoming flag.
		/// </summary>
		private static bool AddDropDownMember(bool res, System.Collections.ArrayList dropDownMembers, BaseElement baseElement)
		{
			DropDownMember dropDownMember = new DropDownMember(baseElement.ToString(), baseElement.GetTextSpan(), GetIconIndex(baseElement), DROPDOWNFONTATTR.FONTATTR_PLAIN);

			res |= UpdateDropDownList(dropDownMembers, dropDownMember);
			return res;
		}

		public override int OnItemChosen(int combo, int entry)
		{
			DropDownMember member = GetMember(combo, entry);

			if (member == null)
				return VSConstants.E_FAIL;

			int lastLine;
			int lastIndex;
			int lastLineLength;

			if (!GetTextSizes(textView, out lastLine, out lastIndex, out lastLineLength))
				return VSConstants.E_FAIL;

			// && binds tighter than ||, so the column check applies only when the span ends on the
			// last line itself.
			if (member.Span.iEndLine > lastLine || member.Span.iEndLine == lastLine && lastLineLength < member.Span.iEndIndex)
				return VSConstants.E_FAIL;

			return base.OnItemChosen(combo, entry);
		}


		#endregion


		#region Private methods

		private static bool GetText(IVsTextView textView, out int lastLine, out int lastIndex, out int lastLineLength, out string text)
		{
			GetTextSizes(textView, out lastLine, out lastIndex, out lastLineLength);

			textView.GetTextStream(0, 0, lastLine, lastLineLength, out text);
			return true;
		}

		/// <summary>
		/// A GetBuffer result of 0 is S_OK; on any other result all three outputs stay 0 and false
		/// is returned.
		/// </summary>
		private static bool GetTextSizes(IVsTextView textView, out int lastLine, out int lastIndex, out int lastLineLength)
		{
			lastLine = 0;
			lastIndex = 0;
			lastLineLength = 0;

			IVsTextLines buffer;

			if (textView.GetBuffer(out buffer) == 0)
			{
				buffer.GetLastLineIndex(out lastLine, out lastIndex);
				buffer.GetLengthOfLine(lastLine, out lastLineLength);
				return true;
			}

			return false;
		}


		/// <summary>
		/// The base is 72 for ordinary functions, 96 for operators, 30 for events and 12 for
		/// delegates. Private adds 4, protected adds 3 and public adds nothing, so a protected
		/// event gives 30 + 3 = 33.
		/// </summary>
		private static int ShiftImageIndex(BaseElement baseElement)
		{
			BaseFunctionDeclaration baseFunctionDeclaration = baseElement as BaseFunctionDeclaration;

			int index = 72;

			if (baseFunctionDeclaration.IsOperator)
				index = 96;
			else if (baseFunctionDeclaration.IsEvent)
				index = 30;
			else if (baseFunctionDeclaration.IsDelegate)
				index = 12;

			if (baseFunctionDeclaration.IsPrivate)
				index = index + 4;
			else if (baseFunctionDeclaration.IsProtected)
				index = index + 3;
			else if (baseFunctionDeclaration.IsPublic)
				index = index;

			return index;
		}

		/// <summary>
		/// Applies the same access offsets to a base index chosen by the caller.
		/// </summary>
		private static int ShiftImageIndex(VariableDeclaration variableDeclaration, int index)
		{
			if (variableDeclaration.IsPrivate)
				index = index + 4;
			else if (variableDeclaration.IsProtected)
				index = index + 3;
			else if (variableDeclaration.IsPublic)
				index = index;

			return index;
		}

		/// <summary>
		/// Appends without checking for duplicates and always reports a change.
		/// </summary>
		private static bool UpdateDropDownList(ArrayList dropDownMembers, DropDownMember newMember)
		{
			dropDownMembers.Add(newMember);
			return true;
		}

		private static bool UpdateDropDownList2(ArrayList dropDownMembers, DropDownMember newMember)
		{

			DropDownMemberComparer dropDownMemberComparer = new DropDownMemberComparer();

			int foundIndex = dropDownMembers.BinarySearch(newMember, dropDownMemberComparer);

			if (foundIndex < 0)
			{
				dropDownMembers.Add(newMember);
				return true;
			}

			DropDownMember dropDownMember = dropDownMembers[foundIndex] as DropDownMember;

			if (dropDownMember.Span.CompareTo(newMember.Span) != 0)
			{
				dropDownMembers.RemoveAt(foundIndex);
				dropDownMembers.Insert(foundIndex, newMember);
				return true;
			}

			return false;
		}


		/// <summary>
		/// Sums four hash codes, so different texts can produce the same value and be taken as
		/// unchanged. The text is encoded as ASCII, so any non-ASCII character reaches the scanner
		/// as '?'.
		/// </summary>
		private bool RecreateParser(IVsTextView textView)
		{
			int lastLine;
			int lastIndex;
			int lastLineLength;
			string textStream;

			if (!GetText(textView, out lastLine, out lastIndex, out lastLineLength, out textStream))
				return false;

			System.Int32 textHash = lastLine.GetHashCode() + lastIndex.GetHashCode() + lastLineLength.GetHashCode() + textStream.GetHashCode();

			if (textHash == textHashCode)
				return false;

			Scanner scanner = new Scanner(new MemoryStream(System.Text.Encoding.ASCII.GetBytes(textStream)));

			parser = new Parser(scanner);

			try
			{
				if (!parser.Parse())
				{
					return false;
				}

				List<BaseElement> references = new List<BaseElement>();

				// The infrastructure is built only after Parse succeeds. A syntax exception from
				// either step counts as a failed parse.
				parser.Root.BuildInfrustructure(references);
			}
			catch (UnrealScriptSyntaxException)
			{
				return false;
			}

			textHashCode = textHash;

			return true;
		}

		/// <summary>
		/// When nothing is selected yet (a negative index) and members exist, the first entry is
		/// picked without looking at the caret. Otherwise the first entry whose lines include the
		/// caret line is picked. The method returns true only when the selection changes, leaves it
		/// as is when no entry matches, and never changes selectedType.
		/// </summary>
		private bool SelectElement(ArrayList dropDownTypes, ref int selectedType, ArrayList dropDownMembers, ref int selectedMember,
			int line, int col)
		{
			if (dropDownMembers.Count > 0 && selectedMember < 0)
			{
				selectedMember = 0;
				return true;
			}

			bool result = false;

			for (int i = 0; i < dropDownMembers.Count; i++)
			{
				DropDownMember member = (DropDownMember)dropDownMembers[i];

				// Only line numbers are compared, so the first sorted member whose span covers the
				// caret line wins, even when members share that line.
				if (member.Span.iStartLine <= line && member.Span.iEndLine >= line)
				{
					if (selectedMember != i)
					{
						selectedMember = i;
						result = true;
					}
					break;
				}
			}

			return result;
		}


		#endregion
	}
}
