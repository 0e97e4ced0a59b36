/*
 * Follow camera that, once SetStart hands it a target, hides the scene camera found under the name
 * "battle_camera" and takes over. It aims at the target in LateUpdate using one of two placement
 * modes, and Finished hands control back to that camera. Awake leaves this object inactive, so
 * nothing moves until SetStart is called.
 */
using UnityEngine;


// Victory 신에서만 사용되는 카메라이다.
public class CameraLookAt : MMBehavior
{
    public Transform lookAtTarget = null;
    public Camera battleCamera = null;
    public float distance = 5f;
    private const float DAMPING = 6.0f;
    public float Height = 2.5f;
    private bool mIsMoveToTarget = true;
    
    
    void Awake() {
        battleCamera = FindCameraByName("battle_camera");
        if (battleCamera == null) {
        }
        gameObject.SetActive(false);
    }
    
    void LateUpdate()
    {
        if (lookAtTarget)
        {
            if(mIsMoveToTarget)
            {   
                float wantedRotAngle = lookAtTarget.eulerAngles.y;
                var wantedHeight = lookAtTarget.position.y + Height;
                
                var currentHeight = transform.position.y;                   
                currentHeight = wantedHeight;
                
                // Offset direction is the target's forward minus the battle camera's forward; if
                // the two match, the normalized vector is zero and the camera sits on the target,
                // separated only by Height.
                var dirMax_min = (lookAtTarget.transform.forward - battleCamera.transform.forward).normalized;
                transform.position = lookAtTarget.position + dirMax_min * distance;
                // Y is replaced after the offset, so the height always ends at the target's y plus
                // Height whatever the direction.
                transform.position = transform.position.SetY(currentHeight);
                
                transform.LookAt(lookAtTarget);
            }
            else
            {
                // Rotation is aimed from the camera's current position, before the move below, so
                // it trails the new position by one frame.
                var lookDir = Quaternion.LookRotation(lookAtTarget.position - transform.position);
                transform.rotation = lookDir;
                
                // With the default distance of 5 the camera sits at z = -12.5, keeping the
                // target's x, then 3 units above the target's y.
                transform.position = lookAtTarget.transform.position.SetZ(-distance * 2.5f);
                transform.position = transform.position.AddY(3f);
            }
        }
    }
    
    public void SetStart(GameObject target, bool IsMoveToTarget)
    {
        lookAtTarget = target.transform;
        
        if (battleCamera) {
            battleCamera.gameObject.SetActive(false);
        }
        gameObject.SetActive(true);
        
        mIsMoveToTarget = IsMoveToTarget;
    }
    
    public void Finished()
    {
        lookAtTarget = null;
        battleCamera.gameObject.SetActive(true);
        gameObject.SetActive(false);
    }
}
