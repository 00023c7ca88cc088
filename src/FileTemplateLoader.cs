/*
 * Loads the single template file named in the arguments fully into memory and hands its bytes out
 * as in-memory streams; LoadTemplate must run before GetTemplateStream, which has no buffer until
 * then.
 */
using System;
using System.IO;
using System.Diagnostics;

namespace ConfigGen.Core
{
	public class FileTemplateLoader
		: ITemplateLoader
	{
		private byte[] _template;

		public void LoadTemplate (string[] args)
		{
			if (args == null)
				throw new ArgumentNullException ("args");
			// Exactly one entry, the filename, is accepted.
			if (args.Length != 1)
				throw new ArgumentException ("LoadTemplate expectes a single argument, the filename, but got " + args.Length, "args");
			if (args [0] == null)
				throw new ArgumentNullException ("args", "Entry in args array must not be null");
			if (args [0].Length == 0)
				throw new ArgumentException ("Entry in args array must not be an empty string", "args");

			var template_file = new FileInfo (args [0]);

			if (!template_file.Exists)
				throw new FileNotFoundException ("Template file not found: " + template_file.FullName);

			using (var stream = new FileStream (template_file.FullName, FileMode.Open, FileAccess.Read, FileShare.Read)) {
				int len = (int)stream.Length;
				
				_template = new byte [len];

				// ReadAtLeast reads until the whole length is in, and throws if the file ends sooner.
				int bytes_read = stream.ReadAtLeast (_template, len);
				
				Debug.Assert (bytes_read == len, "Bytes read was not equal to file length");
			}
		}

		public Stream GetTemplateStream ()
		{
			// Each call yields a new stream at position zero over the loaded bytes, so readers
			// keep separate positions.
			return new MemoryStream (_template);
		}
	}
}
