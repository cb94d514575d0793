using System.Reflection;
using System.Xml;

public class LanguageParserHelper : XMLParserHelper {
	public static new readonly LanguageParserHelper Instance = new LanguageParserHelper ();

	// Each node under <strings> gives the text of the SOLTEBEX.Resources string of its name.
	public void Parse(){
		foreach (XmlNode node in GetNodeList ("strings")) {
			FieldInfo field = typeof(SOLTEBEX.Resources).GetField (node.Name);
			if (field != null)
				field.SetValue (null, node.InnerText);
		}
	}
}
