/*
 * Parses a JSON text and keeps its Vars and VarClientMacro objects; the string indexer reads
 * values from Vars.
 */
using UnityEngine;
using SimpleJSON;

public class VarConfig
{
	JSONClass Vars;
	JSONClass VarClientMacros;

	public VarConfig (string json)
	{		
		JSONNode n = JSON.Parse (json);
		Vars = n["Vars"].AsObject;
		VarClientMacros = n["VarClientMacro"].AsObject;
	}

	public string this [string key] {
		get{
			return Vars [key];
		}
	}

	public bool DoVarClientMacro(JSONNode json)
	{
		return false;
	}
}
