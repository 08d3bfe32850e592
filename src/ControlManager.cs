/*
 * Turns the first touch of each frame into one-frame tap and swipe flags for other scripts to
 * read. Update clears the flags and records where a touch began. It then measures how far the
 * touch has moved. When the drag is long enough, it sets one direction and calls Reset, so one
 * drag yields one swipe.
 */
using UnityEngine;

public class ControlManager : MonoBehaviour
{

    //touch
    private bool tap, swipeLeft, swipeRight, swipeUp, swipeDown;
    private bool isDraging = false;
    private Vector2 startTouch, swipeDelta;

    public Vector2 SwipeDelta { get { return swipeDelta; } }
    public bool Tap { get { return tap; } }
    public bool SwipeLeft { get { return swipeLeft; } }
    public bool SwipeRight { get { return swipeRight; } }
    public bool SwipeUp { get { return swipeUp; } }
    public bool SwipeDown { get { return swipeDown; } }

    private void Update()
    {
        // Every flag is cleared at the start of each frame, so a swipe reads true only for the
        // frame in which it is detected.
        tap = swipeLeft = swipeRight = swipeUp = swipeDown = false;

        if (Input.touches.Length>0)
        {
            if (Input.touches[0].phase == TouchPhase.Began)
            {

                isDraging = true;
                startTouch = Input.touches[0].position;
            }
            else if (Input.touches[0].phase == TouchPhase.Ended || Input.touches[0].phase == TouchPhase.Canceled)
            {
                isDraging = false;
                Reset();
            }
        }

        // swipeDelta is rebuilt each frame from startTouch and stays zero unless a drag is under
        // way.
        swipeDelta = Vector2.zero;
        if (isDraging)
        {
            if (Input.touches.Length>0)
                swipeDelta = Input.touches[0].position - startTouch;
            else if (Input.GetMouseButton(0))
                swipeDelta = (Vector2)Input.mousePosition - startTouch;
        }

        //Check swipe distance: a drag counts past 100 pixels, so a finger's jitter is no swipe
        if (swipeDelta.magnitude > 100)
        {
            float x = swipeDelta.x;
            float y = swipeDelta.y;
            // The larger axis decides the direction: a delta of (150, -40) has length about 155,
            // so it passes and sets swipeRight, while (60, 70) has length about 92 and sets
            // nothing.
            if (Mathf.Abs(x) > Mathf.Abs(y))
            {
                //left right
                if (x < 0)
                    swipeLeft = true;
                else
                    swipeRight = true;
            }
            else
            {
                //Up down
                if (y < 0)
                    swipeDown = true;
                else
                    swipeUp = true;
            }

            // Clearing startTouch and isDraging ends the drag, so a finger that keeps moving needs
            // a new touch before it can swipe again.
            Reset();
        }
    }

    private void Reset()
    {
        startTouch = swipeDelta = Vector2.zero;
        isDraging = false;
    }
}
