/*
 * Prints the template file named by the first argument, then each later token=value argument as a
 * setting.
 */
using System;
using System.IO;
using System.Linq;
using ConfigGen.Core;

// Usage: <template file> [token=value ...]
ITemplateLoader loader = new FileTemplateLoader ();
loader.LoadTemplate (args.Take (1).ToArray ());
using (var reader = new StreamReader (loader.GetTemplateStream ()))
	Console.Write (reader.ReadToEnd ());
foreach (var pair in args.Skip (1)) {
	// At most two parts: a=b=c yields token a and value b=c.
	var parts = pair.Split ('=', 2);
	Console.WriteLine (new ConfigurationSetting (parts [0], parts [1]));
}
