/*
 * Exception type for buffer failures that adds no members of its own beyond the standard
 * constructor set. The parameterless constructor leaves Message as the default text from
 * Exception.
 */
using System;
using System.Runtime.Serialization;
using SelreVik.UnrealScriptParser;

namespace MisaBex.UnrealScriptParser {
	/// <summary>
	/// The Serializable attribute and the protected SerializationInfo constructor together let the
	/// exception be rebuilt during serialization.
	/// </summary>
	[Serializable]
	public class BufferException : Exception {

		#region Constructors
		/**************************************************************************\
		|* Public                                                                 *|
		\**************************************************************************/

		public BufferException() {

		}

		public BufferException(string message) : base(message) {

		}

		/// <summary>
		/// Keeps the causing exception reachable through InnerException, so the original stack
		/// trace survives rethrowing.
		/// </summary>
		public BufferException(string message, Exception innerException) : base(message, innerException) {

		}
		#endregion

		#region Constructors
		/**************************************************************************\
		|* Protected                                                              *|
		\**************************************************************************/

		protected BufferException(SerializationInfo info, StreamingContext context) : base(info, context) {

		}
		#endregion
	}
}
