/*
 * Holds Inspector-assigned references to an info label and a go-to button texture.
 */
using UnityEngine;

public class GuideQuestDetailItem : MonoBehaviour
{
    [SerializeField]
    UILabel InfoLabel;

    [SerializeField]
    UITexture GoToBtn;
}
