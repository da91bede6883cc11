using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// É utilizado para converter o Json em objetos <see cref="decodeData"/>.
/// </summary>
[Serializable]
public class decodeData
{
	
	public string rhu;
	public string rst;
	public string rpr;
	public string rvl;

	public string[] result_sorts;
	public string[] result_groups;
	public Dictionary<string[],string[]> parts;
	public float result_balance;
	public string winner;
	
	public decimal value;

	/// <summary>
	/// Converte o Json em objetos <see cref="decodeData"/>.
	/// </summary>
	/// <returns>A classe <see cref="decodeData"/>.</returns>
	public static decodeData FromJson(string json)
	{
		return JsonUtility.FromJson<decodeData>(json);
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
