namespace EVP
{
	using UnityEngine;
	
	/// <summary>
	/// Ground material manager.
	/// Allow for vehicles workaround of physic material properties (friction) for specific ground.
	/// </summary>
	public class GroundMaterialManager : MonoBehaviour
	{
		/// <summary>
		/// Looked up in order, so if two entries share a physics material, the first one wins.
		/// </summary>
		public GroundMaterial[] groundMaterials = new GroundMaterial[0];
		
		/// <summary>
		/// Gets the ground material.
		/// </summary>
		/// <returns>The ground material.</returns>
		/// <param name="physicMaterial">Physic material.</param>
		public GroundMaterial GetGroundMaterial(PhysicMaterial physicMaterial)
		{
			for(var i = 0; i < groundMaterials.Length; ++i)
			{
				if(groundMaterials[i].physicMaterial == physicMaterial)
				{
					return groundMaterials[i];
				}
			}
			return null;
		}
	}
}
