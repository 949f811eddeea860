/*
 * Makes a collider-bearing object draggable with the mouse and puts it back where it was picked up
 * once it is released. On press it plays a drag sound and, depending on its exact object name,
 * hides a matching hint sprite found by name, starts extra sounds or animators, or raises its
 * sorting order. It then records the grab offset and stores the start position in the shared
 * GameManager instance. On each drag frame the object moves so that the grabbed point follows the
 * cursor. On release most press-time effects are undone by name, ActionUpEvent is raised while the
 * object still sits at its drop point, and only after that is it moved back.
 */
using System;
using UnityEngine;

/// <summary>
/// Unity sends OnMouseDown, OnMouseDrag and OnMouseUp only to objects with a collider, and this
/// attribute adds a BoxCollider when the script is attached.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag1 : MonoBehaviour
{
    /// <summary>
    /// Raised at the end of OnMouseDown, after the offset is computed and before the start position
    /// is stored in GameManager.
    /// </summary>
    public event Action ActionDownEvent;

    /// <summary>
    /// Raised on every drag frame after the object has moved, so listeners read its new position.
    /// </summary>
    public event Action ActionMoveEvent;

    /// <summary>
    /// Raised on release while the object is still at its drop point; the move back follows right
    /// after, so any handler that checks where it was dropped must do so inside its own call.
    /// </summary>
    public event Action ActionUpEvent;

    /// <summary>
    /// Nothing in this class assigns this, so its z stays 0 and every screen-to-world conversion
    /// here uses that depth.
    /// </summary>
    private Vector3 screenpoint;
    /// <summary>
    /// World-space gap between the object and the cursor at press time, added back on each drag
    /// frame so the object keeps its grip point instead of centring on the cursor.
    /// </summary>
    private Vector3 offset;

    /// <summary>
    /// The name checks are separate ifs, but every name they test is different, so at most one
    /// block runs per press.
    /// </summary>
    void OnMouseDown()
    {
        // Plays on every press, before any name check; if no active object is named dragsound,
        // Find returns null and the handler throws before anything below runs.
        GameObject.Find("dragsound").GetComponent<AudioSource>().Play();
        if (gameObject.name == "frok")
        {
            // Only the hint's SpriteRenderer is disabled, not its GameObject, because
            // GameObject.Find only locates active objects and OnMouseUp must find it again to show
            // it.
            GameObject.Find("handfrok").GetComponent<SpriteRenderer>().enabled = false;
        }
        if (gameObject.name == "shirt")
        {
            GameObject.Find("handshirt").GetComponent<SpriteRenderer>().enabled = false;
        }
        if (gameObject.name == "door1")
        {
            GameObject.Find("handdoor1").GetComponent<SpriteRenderer>().enabled = false;
        }
        if (gameObject.name == "door2")
        {
            GameObject.Find("handdoor2").GetComponent<SpriteRenderer>().enabled = false;
        }
        if (gameObject.name == "cook")
        {
            // Order 8 draws this sprite above lower-ordered renderers in its sorting layer while
            // it is dragged; OnMouseUp does not reset it, so the order stays 8 after release.
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 8;
            GameObject.Find("handcook").GetComponent<SpriteRenderer>().enabled = false;
        }
        if (gameObject.name == "boat")
        {
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 8;
            GameObject.Find("handboat").GetComponent<SpriteRenderer>().enabled = false;
        }
        if (gameObject.name == "turtle")
        {
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 8;
            GameObject.Find("handturtle").GetComponent<SpriteRenderer>().enabled = false;
        }
        if (gameObject.name == "horse")
        {
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 8;
            GameObject.Find("handhorse").GetComponent<SpriteRenderer>().enabled = false;
        }
        if (gameObject.name == "teen")
        {
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 8;
            GameObject.Find("handteen").GetComponent<SpriteRenderer>().enabled = false;
        }
        if (gameObject.name == "bottle")
        {
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 8;
            GameObject.Find("handbottle").GetComponent<SpriteRenderer>().enabled = false;
        }
        if (gameObject.name == "paper")
        {
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 8;
            GameObject.Find("handpaper").GetComponent<SpriteRenderer>().enabled = false;
        }
        if (gameObject.name == "coshan1")
        {
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 8;
            GameObject.Find("handcoshan1").GetComponent<SpriteRenderer>().enabled = false;
        }

        if (gameObject.name == "coshan2")
        {
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 8;
            GameObject.Find("handcoshan2").GetComponent<SpriteRenderer>().enabled = false;
        }
        if( gameObject.name == "stainer")
        {
            // The paint sound plays only while the stainer is held; OnMouseUp stops it.
            GameObject.Find("paintsound").GetComponent<AudioSource>().Play();
            GameObject.Find("handstainer").GetComponent<SpriteRenderer>().enabled = false;
        }
        if( gameObject.name == "cleaner_machine")
        {
            GameObject.Find("machinesound").GetComponent<AudioSource>().Play();
            // The animator is reached by name rather than through gameObject, and it runs only
            // between press and release.
            GameObject.Find("cleaner_machine").GetComponent<Animator>().enabled = true;
            GameObject.Find("handcleaner").GetComponent<SpriteRenderer>().enabled = false;
        }
        if(gameObject.name=="d1")
        {
            GameObject.Find("handcloth").GetComponent<SpriteRenderer>().enabled = false;
        }
        if(gameObject.name=="m1")
        {
            GameObject.Find("handcloth1").GetComponent<SpriteRenderer>().enabled = false;
        }
        // m1 and t11 share the handcloth1 hint, so pressing either one hides the same sprite.
        if(gameObject.name=="t11")
        {
            GameObject.Find("handcloth1").GetComponent<SpriteRenderer>().enabled = false;
        }
        if(gameObject.name=="duster")
        {
            // The rub source is shared by duster, fungus, duster2 and brush; releasing any of them
            // stops it.
            GameObject.Find("rub").GetComponent<AudioSource>().Play();
            GameObject.Find("handduster").GetComponent<SpriteRenderer>().enabled = false;
        }
        if(gameObject.name=="fungus")
        {
            GameObject.Find("rub").GetComponent<AudioSource>().Play();
            GameObject.Find("handfungus").GetComponent<SpriteRenderer>().enabled = false;
        }
        if(gameObject.name=="tile1")
        {
            GameObject.Find("handtile1").GetComponent<SpriteRenderer>().enabled = false;
        }        
        if(gameObject.name=="tile2")
        {
            GameObject.Find("handtile2").GetComponent<SpriteRenderer>().enabled = false;
        }            
        if (gameObject.name == "tile3")
        {
            GameObject.Find("handtile3").GetComponent<SpriteRenderer>().enabled = false;
        }
        if (gameObject.name == "tile4")
        {
            GameObject.Find("handtile4").GetComponent<SpriteRenderer>().enabled = false;
        }
        if (gameObject.name == "tile5")
        {
            GameObject.Find("handtile5").GetComponent<SpriteRenderer>().enabled = false;
        }
        if (gameObject.name == "wood1")
        {
            GameObject.Find("handwood1").GetComponent<SpriteRenderer>().enabled = false;
        }
        if (gameObject.name == "wood2")
        {
            GameObject.Find("handwood2").GetComponent<SpriteRenderer>().enabled = false;
        }
        if (gameObject.name == "wood3")
        {
            GameObject.Find("handwood3").GetComponent<SpriteRenderer>().enabled = false;
        }
        if (gameObject.name == "duster2")
        {
            GameObject.Find("rub").GetComponent<AudioSource>().Play();
            GameObject.Find("handduster2").GetComponent<SpriteRenderer>().enabled = false;
        }
        if (gameObject.name == "net")
        {
            GameObject.Find("handnet").GetComponent<SpriteRenderer>().enabled = false;
        }
        if(gameObject.name=="remover")
        {
            GameObject.Find("lazer").GetComponent<AudioSource>().Play();
            GameObject.Find("handremover").GetComponent<SpriteRenderer>().enabled = false;
            // The remover and spray animators, like the laser sound, are on only while the remover
            // is held.
            GameObject.Find("remover").GetComponent<Animator>().enabled = true;
            GameObject.Find("spray").GetComponent<Animator>().enabled = true;
        }
        if(gameObject.name=="harpic")
        {
            GameObject.Find("handharpic").GetComponent<SpriteRenderer>().enabled = false;
        }
        if(gameObject.name=="brush")
        {
            GameObject.Find("rub").GetComponent<AudioSource>().Play();
            GameObject.Find("handbrush").GetComponent<SpriteRenderer>().enabled = false;
        }
        // Example: with the object at (2, 1, 0) and the cursor converting to (1.5, 1, -10), the
        // offset is (0.5, 0, 10), which keeps the object half a unit right of the cursor while it
        // is dragged.
        offset = gameObject.transform.position -
        Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y,
        screenpoint.z));
        // The cursor is shown on press and on release, so dragging never leaves it hidden.
        Cursor.visible = true;


        // An event with no subscribers is null, so it is checked before it is invoked.
        if (ActionDownEvent != null)
            ActionDownEvent();
        // Every Drag1 writes to this same member of the shared GameManager, so a later press
        // overwrites it and OnMouseUp restores whatever was stored last.
        GameManager.Instance.is_old_position = gameObject.transform.position;
    }

    /// <summary>
    /// Unity calls this every frame while the button that was pressed on this collider stays down,
    /// even after the cursor has moved off the collider.
    /// </summary>
    void OnMouseDrag()
    {
        // It uses the same z as OnMouseDown, so the conversion matches the one that produced the
        // offset.
        Vector3 cursorpoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenpoint.z);

        // Continuing the press example, a cursor that now converts to (3, 2, -10) gives (3.5, 2,
        // 0): the offset restores both the grip and the original depth.
        Vector3 cursorposition = Camera.main.ScreenToWorldPoint(cursorpoint) + offset;

        // The world position is set directly, with no bounds or collision check, so the object
        // follows the cursor anywhere.
        transform.position = cursorposition;

        if (ActionMoveEvent != null)
            ActionMoveEvent();
    }

    /// <summary>
    /// Unity calls this when the button is released after pressing on this collider, wherever the
    /// cursor is; most blocks mirror OnMouseDown by showing the hint again and stopping its sound
    /// or animator.
    /// </summary>
    void OnMouseUp()
    {
        if (gameObject.name == "frok")
        {
            GameObject.Find("handfrok").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (gameObject.name == "shirt")
        {
            GameObject.Find("handshirt").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (gameObject.name == "door1")
        {
            GameObject.Find("handdoor1").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (gameObject.name == "door2")
        {
            GameObject.Find("handdoor2").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (gameObject.name == "cook")
        {
            GameObject.Find("handcook").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (gameObject.name == "boat")
        {
            GameObject.Find("handboat").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (gameObject.name == "turtle")
        {
            GameObject.Find("handturtle").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (gameObject.name == "horse")
        {
            GameObject.Find("handhorse").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (gameObject.name == "teen")
        {
            GameObject.Find("handteen").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (gameObject.name == "bottle")
        {
            GameObject.Find("handbottle").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (gameObject.name == "paper")
        {
            GameObject.Find("handpaper").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (gameObject.name == "coshan1")
        {
            GameObject.Find("handcoshan1").GetComponent<SpriteRenderer>().enabled = true;
        }

        if (gameObject.name == "coshan2")
        {
            GameObject.Find("handcoshan2").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (gameObject.name == "stainer")
        {
            // Stops the paint sound that the stainer press started.
            GameObject.Find("paintsound").GetComponent<AudioSource>().Stop();
            GameObject.Find("handstainer").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (gameObject.name == "cleaner_machine")
        {
            GameObject.Find("machinesound").GetComponent<AudioSource>().Stop();
            // Disabling the Animator freezes the machine's animation at its current frame.
            GameObject.Find("cleaner_machine").GetComponent<Animator>().enabled = false;
            GameObject.Find("handcleaner").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (gameObject.name == "d1")
        {
            GameObject.Find("handcloth").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (gameObject.name == "m1")
        {
            GameObject.Find("handcloth1").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (gameObject.name == "t11")
        {
            GameObject.Find("handcloth1").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (gameObject.name == "duster")
        {
            GameObject.Find("rub").GetComponent<AudioSource>().Stop();
            GameObject.Find("handduster").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (gameObject.name == "fungus")
        {
            GameObject.Find("rub").GetComponent<AudioSource>().Stop();
            GameObject.Find("handfungus").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (gameObject.name == "tile1")
        {
            GameObject.Find("handtile1").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (gameObject.name == "tile2")
        {
            GameObject.Find("handtile2").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (gameObject.name == "tile3")
        {
            GameObject.Find("handtile3").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (gameObject.name == "tile4")
        {
            GameObject.Find("handtile4").GetComponent<SpriteRenderer>().enabled = true;
        }
        // brush is handled twice in this method; the later block also stops the rub sound.
        if (gameObject.name == "brush")
        {
            GameObject.Find("handbrush").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (gameObject.name == "tile5")
        {
            GameObject.Find("handtile5").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (gameObject.name == "wood1")
        {
            GameObject.Find("handwood1").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (gameObject.name == "wood2")
        {
            GameObject.Find("handwood2").GetComponent<SpriteRenderer>().enabled = true;
        }
        // A later harpic block in this same call sets enabled to true again, so the hint ends up
        // visible after release.
        if (gameObject.name == "harpic")
        {
            GameObject.Find("handharpic").GetComponent<SpriteRenderer>().enabled = false;
        }
        if (gameObject.name == "wood3")
        {
            GameObject.Find("handwood3").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (gameObject.name == "duster2")
        {
            GameObject.Find("rub").GetComponent<AudioSource>().Stop();
            GameObject.Find("handduster2").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (gameObject.name == "net")
        {
            GameObject.Find("handnet").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (gameObject.name == "remover")
        {
            GameObject.Find("lazer").GetComponent<AudioSource>().Stop();
            GameObject.Find("handremover").GetComponent<SpriteRenderer>().enabled = true;
            // Turns off the remover and spray animators that the press enabled.
            GameObject.Find("remover").GetComponent<Animator>().enabled = false;
            GameObject.Find("spray").GetComponent<Animator>().enabled = false;
        }
        if (gameObject.name == "harpic")
        {
            GameObject.Find("handharpic").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (gameObject.name == "brush")
        {
            GameObject.Find("rub").GetComponent<AudioSource>().Stop();
            GameObject.Find("handbrush").GetComponent<SpriteRenderer>().enabled = true;
        }
        Cursor.visible = true;
        // Listeners still see the drop position here, because the move back comes on the next
        // line.
        if (ActionUpEvent != null)
            ActionUpEvent();

        // Puts the object back where the last press recorded it, so every drag ends at its start
        // point unless a listener changes GameManager's stored position first.
        gameObject.transform.position = GameManager.Instance.is_old_position;
    }
}
