/*
 * Plain data holder with public pos, normal and tangent vectors, two more positions posl and posr,
 * an intensity and lastIndex, and no behaviour.
 */
namespace EVP {
	
	using UnityEngine;
	
	/// <summary>
	/// Mark point.
	/// </summary>
	public class MarkPoint
	{
		public Vector3 pos = Vector3.zero;
		public Vector3 normal = Vector3.zero;
		public Vector4 tangent = Vector4.zero;
		
		public Vector3 posl = Vector3.zero;
		public Vector3 posr = Vector3.zero;
		
		public float intensity;
		
		public int lastIndex;
	}
}
