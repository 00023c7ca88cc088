/*
 * Contract: load a template from arguments, then read it as a stream.
 */
using System.IO;
namespace ConfigGen.Core
{
	public interface ITemplateLoader
	{
		void LoadTemplate(string[] args);
		
		Stream GetTemplateStream();
	}
}
