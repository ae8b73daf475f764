namespace EVP
{
	using UnityEngine;
	
	/// <summary>
	/// Ground material
	/// </summary>
	[System.Serializable]
	public class GroundMaterial
	{
		/// <summary>
		/// Hard or soft ground, set per material.
		/// </summary>
		public enum SurfaceType
		{
			Hard,
			Soft
		}
		
		/// <summary>
		/// The physics material.
		/// </summary>
		public PhysicMaterial physicMaterial;
		
		/// <summary>
		/// Tire marks renderer.
		/// </summary>
		public TireMarksRenderer marksRenderer;
		
		/// <summary>
		/// Tire particles.
		/// </summary>
		public TireParticleEmitter particleEmitter;
		
		/// <summary>
		/// The surface type.
		/// </summary>
		public SurfaceType surfaceType;
		
		/// <summary>
		/// The grip.
		/// </summary>
		public float grip = 1;
		
		/// <summary>
		/// The drag.
		/// </summary>
		public float drag = 0.1f;
	}
}
