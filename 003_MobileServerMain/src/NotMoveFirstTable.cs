/// <summary>
/// A table whose first child stays where it is; the others are laid out after it.
/// </summary>
public class NotMoveFirstTable : UIGrid
{
}
