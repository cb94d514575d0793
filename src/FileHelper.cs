/*
 * Builds paths under Application.persistentDataPath from a path relative to it.
 */
using UnityEngine;
using System.IO;

public class FileHelper {
	public static string PersistentPath(string path){
		return Path.Combine (Application.persistentDataPath, path);
	}
}
