using System;
using UnityEngine;

namespace DCM
{
	[Serializable]
	public enum CommonShaderProperties
	{
		/// <summary>
		/// Member names spell Unity shader property names, so ToString() gives the property name.
		/// </summary>
		_MainTex,
		_BumpMap,
		_Cube,
		_DecalTex,
		_Detail,
		_ParallaxMap,
		Other
	}
}
