using UnityEngine;

/// <summary>
/// Implement this interface to require a resource to rebuild if the Sprite Collection was rebuilt
/// </summary>
namespace tk2dRuntime {

	public interface ISpriteCollectionForceBuild {
	    bool UsesSpriteCollection(tk2dSpriteCollectionData spriteCollection); // return true if the builder uses the sprite collection
	    /// <summary>
	    /// Called to rebuild after a sprite collection it reported using was rebuilt.
	    /// </summary>
	    void ForceBuild();
	}
}
