/*
 * Lets the player drag this object with one finger. When a touch begins, it records the object's
 * screen depth and the world-space gap between the object and the finger. While the finger moves,
 * it places the object under the finger plus that gap. Moves are ignored while UiControl reports
 * the UI as busy, while Car is moving, or while state is set. Positions outside x -12..17 or y
 * -15..9 are rejected rather than clamped, so the object stops at its last accepted spot.
 */
using UnityEngine;

public class GizmosController : Singleton<GizmosController>
{
    private Vector3 screenSpace;
    private Vector3 offset;
    private int node = 0;
    public bool state;
    void Update()
    {
        if (Input.touchCount == 1)
        {            
            Touch touch = Input.GetTouch(0);
            switch (touch.phase)
            {
                case TouchPhase.Began:
                    screenSpace = Camera.main.WorldToScreenPoint(transform.position);
                    offset = transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,
                                    Input.mousePosition.y, screenSpace.z));
                    break;
                case TouchPhase.Moved:
                    if (!Singleton<UiControl>.Instance.isCheckUI && !Singleton<Car>.Instance.isMove && !state)
                    {
                        Vector3 cursorPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenSpace.z);
                        Vector3 cursorPosition = Camera.main.ScreenToWorldPoint(cursorPoint) + offset;
                        if (cursorPosition.x > -12 && cursorPosition.x < 17 && cursorPosition.y > -15 && cursorPosition.y < 9)
                        {
                            transform.position = cursorPosition;
                        }
                    }                   
                    break;
                case TouchPhase.Ended:
                    break;
            }
        }
    }
}
