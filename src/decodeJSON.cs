using UnityEngine;
using System;

/// <summary>
/// É utilizado para converter o Json em objetos <see cref="decodeJSON"/>.
/// </summary>
[Serializable]
public class decodeJSON
{
	public int error;
	public string data;

	/// <summary>
	/// Converte o Json em objetos <see cref="decodeJSON"/>.
	/// </summary>
	/// <returns>A classe <see cref="decodeJSON"/>.</returns>
	public static decodeJSON FromJson(string json)
	{
		Debug.Log(json);
		return JsonUtility.FromJson<decodeJSON>(json);
	}

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
