/*
 * Exception for packaging failures that keeps each error message in Errors, alongside one combined
 * Message.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LibPackaging
{
	public sealed class PackagingException : Exception
	{
		public IEnumerable<string> Errors { get; private set; }

		public PackagingException(string message)
			: base(message)
		{
			this.Errors = new string[] { message };
		}

		/// <summary>
		/// Messages are joined with "; ", and an empty sequence makes Aggregate throw.
		/// </summary>
		public PackagingException(IEnumerable<string> errors)
			: base(errors.Aggregate((s, s1) => string.Format("{0}; {1}", s, s1)))
		{
			this.Errors = errors;
		}
	}
}
