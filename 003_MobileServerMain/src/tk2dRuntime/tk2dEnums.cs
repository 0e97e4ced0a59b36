/// <summary>
/// Flip flags use separate high bits, so they can be combined; the interface checks collection use
/// and forces a rebuild.
/// </summary>
[System.Flags]
public enum tk2dTileFlags: int
{
	None  = 0,
	FlipX = 0x01000000,
	FlipY = 0x02000000
}

namespace tk2dRuntime
{
	public interface ISpriteCollectionForceBuild
	{
		bool UsesSpriteCollection(tk2dSpriteCollectionData spriteCollection);
		void ForceBuild();
	}
}
