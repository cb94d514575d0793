/*
 * Tests reading, editing and committing config.xml through XMLParserHelper on a temporary copy. It
 * also tests that a language loads its flag and its strings from the shipped assets.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class DataTests {
	[Fact]
	public void SettingsAreReadChangedAndCommitted() {
		Example.UseShippedAssets ();
		string shipped = FileHelper.PersistentPath ("config.xml");
		// The shipped file's path is taken before the persistent folder moves to a new temporary
		// directory, so the edits below never touch the shipped asset.
		Application.persistentDataPath = Directory.CreateTempSubdirectory ().FullName;
		File.Copy (shipped, FileHelper.PersistentPath ("config.xml"));
		XMLParserHelper settings = new XMLParserHelper ();
		Assert.True (settings.Open (FileHelper.PersistentPath ("config.xml")));
		Assert.Equal ("yyyyMMddHHmmss", settings.GetValue ("date-format"));
		Assert.Equal ("127.0.0.1:5080", settings.GetAttribute ("endpoint", "url"));
		Assert.Equal ("yyyyMMddHHmmss", settings.GetNodeList ("date-format")[0].Value);

		// These changes are checked only after Commit, through a second helper that rereads the
		// file, so they must reach the disk.
		settings.SetValue ("date-format", "yyyyMMdd", false);
		settings.SetAttributes ("endpoint", new string[] { "protocol", "https", "service", "other" }, false);
		settings.Commit ();
		XMLParserHelper reopened = new XMLParserHelper ();
		reopened.Open (FileHelper.PersistentPath ("config.xml"));
		Assert.Equal ("yyyyMMdd", reopened.GetValue ("date-format"));
		Assert.Equal ("https", reopened.GetAttribute ("endpoint", "protocol"));
		Assert.Equal ("other", reopened.GetAttribute ("endpoint", "service"));

		// Opening a missing file must return false and write something to the console that names
		// the file.
		string log = Host.Output (() => Assert.False (reopened.Open (FileHelper.PersistentPath ("missing.xml"))));
		Assert.Contains ("missing.xml", log);
	}

	[Fact]
	public void LanguageLoadsItsFlagAndStrings() {
		Example.UseShippedAssets ();
		Language es = new Language (SOLTEBEX.Resources.idioma_es, "es", "Flags/es", true);
		Language pt = new Language (SOLTEBEX.Resources.idioma_pt, "pt", "Flags/pt", false);
		// Flag is read before any Load, and its name is the last part of "Flags/pt".
		Assert.Equal ("pt", pt.Flag.name);

		// Each Load overwrites the shared lbl_mail string, so every assertion must follow the load
		// it checks; the second one sees Portuguese.
		es.Load ("Languages/");
		Assert.Equal ("Correo electr&oacute;nico", SOLTEBEX.Resources.lbl_mail);
		pt.Load ("Languages/");
		Assert.Equal ("Correio eletr&ocirc;nico", SOLTEBEX.Resources.lbl_mail);
		Assert.Equal ("L&iacute;ngua", SOLTEBEX.Resources.lbl_idioma);
	}
}
