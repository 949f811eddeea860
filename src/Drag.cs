/*
 * Makes an object draggable with the mouse, plays feedback chosen by the object's name, and moves
 * the object back to where it started when it is released. OnMouseDown records the grab offset and
 * the start position, OnMouseDrag moves the object with the pointer, and OnMouseUp undoes the
 * per-name effects and restores the position. The start position is kept in
 * GameManager.Instance.is_old_position, a single slot shared by every Drag, so each press
 * overwrites it and each release restores whatever the latest press stored. Other components can
 * react to the three phases through the down, move and up events.
 */
using UnityEngine;
using System;

/// <summary>
/// Unity only sends OnMouseDown, OnMouseDrag and OnMouseUp to objects that have a collider, so this
/// attribute makes Unity add a BoxCollider when the object has none.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
    /// <summary>
    /// Only its z is read, as the depth passed to ScreenToWorldPoint, and nothing in this class
    /// assigns it, so that depth stays 0 in both the press and the drag calls.
    /// </summary>
    private Vector3 screenPoint;
    /// <summary>
    /// World-space gap between the object's position and the pointer at the moment of the press;
    /// adding it back during the drag keeps the grabbed point under the pointer instead of jumping
    /// the object's pivot to it.
    /// </summary>
    private Vector3 offset;

    /// <summary>
    /// Raised after the press is handled, once per drag frame, and on release; each is null-checked
    /// before it is raised because an event with no subscribers is null.
    /// </summary>
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;


    /// <summary>
    /// Every name check runs on its own, and most of them only play the shared drag sound; each
    /// lookup by name throws a NullReferenceException if the named scene object is absent.
    /// </summary>
    void OnMouseDown()
    {
        if (this.gameObject.name == "egg")
        {
            GameObject.Find("dragsound").GetComponent<AudioSource>().Play();
        }
        if (this.gameObject.name == "cuter")
        {
            GameObject.Find("dragsound").GetComponent<AudioSource>().Play();
        }
        if (this.gameObject.name == "bottle")
        {
            GameObject.Find("dragsound").GetComponent<AudioSource>().Play();
        }
        if (this.gameObject.name == "plates")
        {
            GameObject.Find("dragsound").GetComponent<AudioSource>().Play();
        }
        if (this.gameObject.name == "chickenslice")
        {
             GameObject.Find("dragsound").GetComponent<AudioSource>().Play();
        }
        if (this.gameObject.name == "bread")
        {
            GameObject.Find("dragsound").GetComponent<AudioSource>().Play();
        }
        if (this.gameObject.name == "basen1")
        {
            GameObject.Find("dragsound").GetComponent<AudioSource>().Play();
        }
        if (this.gameObject.name == "basen2")
        {
            GameObject.Find("dragsound").GetComponent<AudioSource>().Play();
        }
        if (this.gameObject.name == "basen3")
        {
           GameObject.Find("dragsound").GetComponent<AudioSource>().Play();
        }
        if (this.gameObject.name == "basen4")
        {
            GameObject.Find("dragsound").GetComponent<AudioSource>().Play();
        }
        if (this.gameObject.name == "fridge1")
        {
           GameObject.Find("dragsound").GetComponent<AudioSource>().Play();
        }
        if (this.gameObject.name == "fridge2")
        {
            GameObject.Find("dragsound").GetComponent<AudioSource>().Play();
        }
        if (this.gameObject.name == "fridge3")
        {
            GameObject.Find("dragsound").GetComponent<AudioSource>().Play();
        }
        if (this.gameObject.name == "fridge4")
        {
            GameObject.Find("dragsound").GetComponent<AudioSource>().Play();
        }

        // Pressing the machine starts its sound and its animator and hides its hint sprite;
        // OnMouseUp stops the sound, turns the animator off and shows the sprite again.
        if (this.gameObject.name == "cleaner_machine")
        {
           GameObject.Find("machinesound").GetComponent<AudioSource>().Play();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("dragsound").GetComponent<AudioSource>().Play();
            GameObject.Find("cleaner_machine").GetComponent<Animator>().enabled = true;
        }

        // While the can is held, the shower particles and sound run and the hint sprite is hidden;
        // OnMouseUp stops both and shows the sprite again.
        if (this.gameObject.name == "water_cane")
        {
            GameObject.Find("showersound").GetComponent<AudioSource>().Play();
            GameObject.Find("shower").GetComponent<ParticleSystem>().Play();
            GameObject.Find("handcane").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("dragsound").GetComponent<AudioSource>().Play();
        }

        // Each item hides its own hint sprite while it is held, and OnMouseUp shows it again.
        if (this.gameObject.name == "item1")
        {
            GameObject.Find("handrobot").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("dragsound").GetComponent<AudioSource>().Play();
        }
        if (this.gameObject.name == "item2")
        {
            GameObject.Find("handpanda").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("dragsound").GetComponent<AudioSource>().Play();
        }
        if (this.gameObject.name == "item3")
        {
            GameObject.Find("handclock").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("dragsound").GetComponent<AudioSource>().Play();
        }
        if (this.gameObject.name == "item4")
        {
            GameObject.Find("handboat").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("dragsound").GetComponent<AudioSource>().Play();
        }
        if (this.gameObject.name == "item5")
        {
            GameObject.Find("handalarm").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("dragsound").GetComponent<AudioSource>().Play();
        }
        if (this.gameObject.name == "item6")
        {
            GameObject.Find("handjoker").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("dragsound").GetComponent<AudioSource>().Play();
        }
        if (this.gameObject.name == "item7")
        {
            GameObject.Find("handcook").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("dragsound").GetComponent<AudioSource>().Play();
        }
        if (this.gameObject.name == "patch")
        {
            GameObject.Find("handpatch").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("dragsound").GetComponent<AudioSource>().Play();
        }
        // All four hammers share one hint sprite.
        if (this.gameObject.name == "hammerr1")
        {
            GameObject.Find("handhammer").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("dragsound").GetComponent<AudioSource>().Play();
        }
        if (this.gameObject.name == "hammerr2")
        {
            GameObject.Find("handhammer").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("dragsound").GetComponent<AudioSource>().Play();
        }
        if (this.gameObject.name == "hammerr3")
        {
            GameObject.Find("handhammer").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("dragsound").GetComponent<AudioSource>().Play();
        }
        if (this.gameObject.name == "hammerr4")
        {
            GameObject.Find("handhammer").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("dragsound").GetComponent<AudioSource>().Play();
        }
        // Example: an object at (2, 1, 0) pressed where the pointer maps to (1.5, 1, 0) gives an
        // offset of (0.5, 0, 0), which OnMouseDrag keeps adding to the pointer position.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        Cursor.visible = true;

        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }

        // This position is recorded after the down listeners run, so a listener that moves the
        // object also changes the position that the release restores.
        GameManager.Instance.is_old_position = gameObject.transform.position;

    }

    void OnMouseDrag()
    {

        // Uses the same depth as the press so that the offset stays consistent from frame to
        // frame.
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        transform.position = curPosition;
        // The move event fires after the new position is set, so listeners see where the object
        // now is.
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
    }

    void OnMouseUp()
    {
        // Reverses what OnMouseDown did for the same names; objects that only played the drag
        // sound on press need nothing here.
        if (this.gameObject.name == "cleaner_machine")
        {
            GameObject.Find("machinesound").GetComponent<AudioSource>().Stop();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("cleaner_machine").GetComponent<Animator>().enabled = false;
        }

        if (this.gameObject.name == "water_cane")
        {
            GameObject.Find("showersound").GetComponent<AudioSource>().Stop();
            GameObject.Find("handcane").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("shower").GetComponent<ParticleSystem>().Stop();
        }

        if (this.gameObject.name == "item1")
        {
            GameObject.Find("handrobot").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (this.gameObject.name == "item2")
        {
            GameObject.Find("handpanda").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (this.gameObject.name == "item3")
        {
            GameObject.Find("handclock").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (this.gameObject.name == "item4")
        {
            GameObject.Find("handboat").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (this.gameObject.name == "item5")
        {
            GameObject.Find("handalarm").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (this.gameObject.name == "item6")
        {
            GameObject.Find("handjoker").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (this.gameObject.name == "item7")
        {
            GameObject.Find("handcook").GetComponent<SpriteRenderer>().enabled = true;
        }
         if (this.gameObject.name == "patch")
        {
            GameObject.Find("handpatch").GetComponent<SpriteRenderer>().enabled = true;
        }
        // Unlike the other items, the hammers play the drag sound a second time on release.
        if (this.gameObject.name == "hammerr1")
        {
            GameObject.Find("handhammer").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("dragsound").GetComponent<AudioSource>().Play();
        }
        if (this.gameObject.name == "hammerr2")
        {
            GameObject.Find("handhammer").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("dragsound").GetComponent<AudioSource>().Play();
        }
        if (this.gameObject.name == "hammerr3")
        {
            GameObject.Find("handhammer").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("dragsound").GetComponent<AudioSource>().Play();
        }
        if (this.gameObject.name == "hammerr4")
        {
            GameObject.Find("handhammer").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("dragsound").GetComponent<AudioSource>().Play();
        }
        Cursor.visible = true;

        // Fires before the snap-back below, so listeners can still read the dropped position from
        // the transform.
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }

        // Returns the object to where the latest press on any Drag left it; an item meant to stay
        // where it was dropped must lose this component first, as the trolley trigger does.
        gameObject.transform.position = GameManager.Instance.is_old_position;
    }
}
