/*
 * Serializable pair of a material name and a shader name that defaults to "Diffuse".
 */
using System;
using UnityEngine;

[Serializable]
public class MatsShaderInfo
{
	public string strMatName;
	public string strShaderName = "Diffuse";
}
