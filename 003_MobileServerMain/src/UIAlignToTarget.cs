/*
 * Moves this object once, in Start, to the target's world position plus the padding in the chosen
 * direction. ExecuteInEditMode lets this also run in the editor.
 */
using UnityEngine;

[ExecuteInEditMode]
public class UIAlignToTarget : MonoBehaviour
{
    public Transform target;
    public AlignStyle alignSyle;
    public Vector2 padding = new Vector2(1.0f, 1.0f);

    public enum AlignStyle
    {
        None,
        Left,
        Right,
        Bottom,
        Top,
    }
 
	// Use this for initialization
	void Start ()
    {
        // With no target or style None, the object stays where it is.
        if ((target != null) && (alignSyle != AlignStyle.None))
        {
            Vector3 targetPos = target.position;
            Vector3 padPos = Vector3.zero;
            // Left and Right use only padding.x, and Top and Bottom only padding.y. For example,
            // Top with padding (1, 1) places the object one unit above the target.
            switch (alignSyle)
            {
                case AlignStyle.Left:
                    padPos = new Vector3(-padding.x, 0f, 0f);
                    break;
                case AlignStyle.Right:
                    padPos = new Vector3(padding.x, 0f, 0f);
                    break;
                case AlignStyle.Top:
                    padPos = new Vector3(0f, padding.y, 0f);
                    break;
                case AlignStyle.Bottom:
                    padPos = new Vector3(0f, -padding.y, 0f);
                    break;
            }

            transform.position = targetPos + padPos;
        }		
	}
	
	
}
