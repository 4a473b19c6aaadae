/*
 * Serializable enum of Unity shader property names, followed by Other.
 */
using System;
using UnityEngine;

namespace DCM
{
	[Serializable]
	public enum CommonShaderProperties
	{
		_MainTex,
		_BumpMap,
		_Cube,
		_DecalTex,
		_Detail,
		_ParallaxMap,
		Other
	}
}
