/*
 * Holds one language's name, code, flag texture and default flag, and loads its strings by opening
 * and parsing the XML file named after the code.
 */
using UnityEngine;

public class Language {
	public string Name { get; private set;}
	public string Code { get; private set;}
	public Texture2D Flag { get; private set;}
	public bool IsDefault { get; private set;}

	public Language (string name, string code, string path_flag, bool is_default)
	{
		Name = name;
		Code = code;
		Flag = Resources.Load(path_flag) as Texture2D;
		IsDefault = is_default;
	}

	public void Load(string dir){
		// With dir "lang/" and code "es" this gives "lang/es.xml", so dir must end with its own
		// separator.
		string path_language = string.Format ("{0}{1}.xml", dir, Code);
		Debug.Log (path_language);
		LanguageParserHelper.Instance.Open (FileHelper.PersistentPath (path_language));
		LanguageParserHelper.Instance.Parse ();
	}
}
