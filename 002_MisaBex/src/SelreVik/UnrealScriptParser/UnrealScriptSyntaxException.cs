/*
 * A distinct exception type that catch clauses can match for syntax errors. It has only a
 * parameterless and a message constructor.
 */
using System;

namespace SelreVik.UnrealScriptParser {
	public class UnrealScriptSyntaxException : Exception {

		#region Constructors
		/**************************************************************************\
		|* Public                                                                 *|
		\**************************************************************************/

		public UnrealScriptSyntaxException() {

		}

		/// <summary>
		/// The message becomes Exception.Message.
		/// </summary>
		public UnrealScriptSyntaxException(string msg) : base(msg) {

		}
		#endregion
	}
}
