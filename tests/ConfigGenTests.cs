/*
 * xUnit checks that a loaded template keeps its bytes after its file is gone, that LoadTemplate
 * rejects bad argument arrays, and how a setting formats itself.
 */
using System;
using System.IO;
using System.Text;
using ConfigGen.Core;
using Xunit;

public class ConfigGenTests
{
	/// <summary>
	/// Exists only to show that ToString still prints the base type name for a subclass.
	/// </summary>
	class DerivedSetting : ConfigurationSetting
	{
		public DerivedSetting () : base ("server", "db01") { }
	}

	static byte[] ReadAll (Stream stream)
	{
		var copy = new MemoryStream ();
		stream.CopyTo (copy);
		return copy.ToArray ();
	}

	[Fact]
	public void LoadsTemplateAndHandsOutFreshStreams ()
	{
		var path = Path.GetTempFileName ();
		// The é takes two bytes in UTF-8, so the byte comparison covers multi-byte content.
		var bytes = Encoding.UTF8.GetBytes ("host=$server$\ncafé\nend\n");
		File.WriteAllBytes (path, bytes);
		ITemplateLoader loader = new FileTemplateLoader ();
		loader.LoadTemplate (new[] { path });
		// Reading only after deletion shows the content was captured at load time.
		File.Delete (path);

		Assert.Equal (bytes, ReadAll (loader.GetTemplateStream ()));
		// A second equal read shows each call gives the whole content again, not an exhausted
		// stream.
		Assert.Equal (bytes, ReadAll (loader.GetTemplateStream ()));
	}

	[Fact]
	public void LoadTemplateChecksItsArguments ()
	{
		var loader = new FileTemplateLoader ();
		Assert.Throws<ArgumentNullException> (() => loader.LoadTemplate (null));
		Assert.Throws<ArgumentException> (() => loader.LoadTemplate (new[] { "a", "b" }));
		Assert.Throws<ArgumentNullException> (() => loader.LoadTemplate (new string[] { null }));
		Assert.Throws<ArgumentException> (() => loader.LoadTemplate (new[] { "" }));
		var missing = Path.Combine (Path.GetTempPath (), Guid.NewGuid () + ".tpl");
		var error = Assert.Throws<FileNotFoundException> (() => loader.LoadTemplate (new[] { missing }));
		// The message must carry the fully resolved path.
		Assert.Contains (Path.GetFullPath (missing), error.Message);
	}

	[Fact]
	public void SettingPrintsTokenAndValueUnderItsOwnName ()
	{
		const string expected = "ConfigurationSetting: Token=server, Value=db01";
		Assert.Equal (expected, new ConfigurationSetting ("server", "db01").ToString ());
		Assert.Equal (expected, new DerivedSetting ().ToString ());
	}
}
