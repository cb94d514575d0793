/*
 * Lazily created wrapper over one XML file. Open loads it, the getters and setters find a node by
 * name with a depth-first search under the document's last child, and Commit writes changes back
 * to the opened path. The last node found is cached, so repeated access to the same name skips the
 * search.
 */
using UnityEngine;
using System.Xml;

public class XMLParserHelper {
	private XmlNode root;
	private string xml_path;
	private XmlDocument xml = new XmlDocument ();
	private XmlNode node_cache;
	private static XMLParserHelper _instance;

	public XMLParserHelper ()
	{
	}

	public static XMLParserHelper Instance {
		get {
			if (_instance == null) {
				_instance = new XMLParserHelper();
			}
			return _instance;
		}
		private set { _instance = value; }
	}
	
	public bool IsOpen { get; private set;}

	public bool Open(string path_xml){
		try {
			xml.LoadXml (System.IO.File.ReadAllText (path_xml));
			// LastChild passes over a leading declaration or comment and takes the root element,
			// provided nothing follows it.
			root = xml.LastChild;
			node_cache = null;
			xml_path = path_xml;
			IsOpen = true;
		}catch(System.Exception e){
			Debug.Log (e.Message);
			return false;
		}

		return true;
	}
	
	public void Close(){
		if (!IsOpen)
			return;
		
		root = null;
		IsOpen = false;
	}
	
	public XmlNodeList GetNodeList(string node_name){
		RecoveryNodeFromCache (node_name);
		return node_cache.ChildNodes;
	}
	
	public string GetValue(string node_name){
		RecoveryNodeFromCache (node_name);
		return node_cache.InnerText;
	}

	public string GetAttribute(string node_name, string attr){
		RecoveryNodeFromCache (node_name);
		return node_cache.Attributes.GetNamedItem (attr).Value;
	}
	
	public void SetValue(string node_name, string value, bool auto_commit){
		RecoveryNodeFromCache (node_name);
		node_cache.InnerText = value;
		
		if (auto_commit)
			Commit ();
	}
	
	public void SetAttributes(string node_name, string[] attr, bool auto_commit){
		RecoveryNodeFromCache (node_name);
		
		// attr holds name and value pairs, so {"url", "x", "service", "y"} sets two attributes,
		// and both names must already exist on the node.
		for(int i = 0 ; i < attr.Length ; i+=2){
			node_cache.Attributes.GetNamedItem (attr [i]).Value = attr [i + 1];
		}
		
		if (auto_commit)
			Commit ();
	}
	
	public void Commit(){
		xml.Save (xml_path);
	}

	/// <summary>
	/// Returns the first node with that name in document order, searching each child's subtree
	/// before the next sibling, or null if there is none.
	/// </summary>
	private XmlNode GetNode(XmlNodeList list, string node_name){
		XmlNode _node = null;
		
		foreach (XmlNode child in list) {
			if(child.Name.Equals(node_name)){
				_node = child;
				break;
			} else if(child.HasChildNodes)
				if((_node = GetNode (child.ChildNodes, node_name)) != null)
					break;
		}
		
		return _node;
	}
	
	private void RecoveryNodeFromCache(string node_name){
		if (node_cache == null || node_cache.Name != node_name)
			node_cache = GetNode (root.ChildNodes, node_name);
	}
}
