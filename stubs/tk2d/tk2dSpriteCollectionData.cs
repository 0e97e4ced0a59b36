// Stand-in for the 2D Toolkit's sprite collection asset (tk2dSpriteCollectionData): the game's
// scripts name the type only; it holds its sprites' names.
public class tk2dSpriteCollectionData : UnityEngine.Object
{
	public string[] spriteNames = new string[0];
}
