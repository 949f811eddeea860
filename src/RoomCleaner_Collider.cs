/*
 * Pairs dragged objects with target slots: when a trigger contact reaches an object carrying this
 * script, it matches an object named "N" against a slot named "Nc" for N from 1 to 16, locks the
 * dragged object in place and shows the slot's own sprite instead. Each successful pair adds one
 * to the count held on Room_Cleaning.RoomInstance, which every slot shares. The contact that
 * brings that shared count to 16 slides the object named "Vacume_Btn" to a fixed local position.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Attach one instance to each target object. Its behaviour depends only on its own GameObject
/// name, so a target must be named "1c" through "16c" for any branch to match.
/// </summary>
public class RoomCleaner_Collider : MonoBehaviour
{
    int count;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


    /// <summary>
    /// Unity calls this when another collider enters this object's trigger. The click and
    /// particles_1 calls run first, on every contact, whether or not the names match. Each branch
    /// below needs both this object's name and the other object's name to match one pair, so at
    /// most one branch can run for a given contact.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        //Dust particle and etc
        ralsanix.elnerex.click();
         StartCoroutine(ralsanix.elnerex.particles_1());

        // Pair 1: the dragged object "1" has reached the slot "1c". Every branch follows the same
        // steps: count the pair, then disable both box colliders so neither reports further
        // trigger contacts and the pair cannot be counted twice.
        if (col.gameObject.name == "1" && gameObject.name == "1c")
        {
            // Adds to the shared total rather than a per-slot value, because the completion check
            // at the end reads this same total from every slot.
            Room_Cleaning.RoomInstance.count += 1;
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            // Removing the Drag component stops the placed object from being picked up again. The
            // object stays in the scene and is only hidden by the following lines.
            Destroy(col.gameObject.GetComponent<Drag>());
            gameObject.GetComponent<BoxCollider>().enabled = false;
            col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            // The slot's own sprite replaces the hidden dragged sprite. The color line resets its
            // tint to opaque white, so a slot that starts faded or tinted shows at full alpha once
            // it is filled.
            gameObject.GetComponent<SpriteRenderer>().enabled = true;
            gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);

        }
        // Pairs 2 to 5 repeat the pair 1 steps unchanged and differ only in the names compared.
        if (col.gameObject.name == "2" && gameObject.name == "2c")
        {
            Room_Cleaning.RoomInstance.count += 1;
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(col.gameObject.GetComponent<Drag>());
            gameObject.GetComponent<BoxCollider>().enabled = false;
            col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = true;
            gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        }
        if (col.gameObject.name == "3" && gameObject.name == "3c")
        {
            Room_Cleaning.RoomInstance.count += 1;
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(col.gameObject.GetComponent<Drag>());
            gameObject.GetComponent<BoxCollider>().enabled = false;
            col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = true;
            gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        }
        if (col.gameObject.name == "4" && gameObject.name == "4c")
        {
            Room_Cleaning.RoomInstance.count += 1;
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(col.gameObject.GetComponent<Drag>());
            gameObject.GetComponent<BoxCollider>().enabled = false;
            col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = true;
            gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        }
        if (col.gameObject.name == "5" && gameObject.name == "5c")
        {
            Room_Cleaning.RoomInstance.count += 1;
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(col.gameObject.GetComponent<Drag>());
            gameObject.GetComponent<BoxCollider>().enabled = false;
            col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = true;
            gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        }
        // Pairs 6 to 9 add one step: an iTween.ScaleTo that sets this slot's local x and y scale
        // to 1 over 0.01 seconds. These slots therefore end at unit scale when filled, whatever
        // scale they started at.
        if (col.gameObject.name == "6" && gameObject.name == "6c")
        {
            Room_Cleaning.RoomInstance.count += 1;
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.ScaleTo(gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.01f, "easetype", iTween.EaseType.linear, "islocal", true));
            Destroy(col.gameObject.GetComponent<Drag>());
            gameObject.GetComponent<BoxCollider>().enabled = false;
            col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = true;
            gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        }
        if (col.gameObject.name == "7" && gameObject.name == "7c")
        {
            Room_Cleaning.RoomInstance.count += 1;
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.ScaleTo(gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.01f, "easetype", iTween.EaseType.linear, "islocal", true));
            Destroy(col.gameObject.GetComponent<Drag>());
            gameObject.GetComponent<BoxCollider>().enabled = false;
            col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = true;
            gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        }

        if (col.gameObject.name == "8" && gameObject.name == "8c")
        {
            Room_Cleaning.RoomInstance.count += 1;
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.ScaleTo(gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.01f, "easetype", iTween.EaseType.linear, "islocal", true));
            Destroy(col.gameObject.GetComponent<Drag>());
            gameObject.GetComponent<BoxCollider>().enabled = false;
            col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = true;
            gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        }
        if (col.gameObject.name == "9" && gameObject.name == "9c")
        {
            Room_Cleaning.RoomInstance.count += 1;
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.ScaleTo(gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.01f, "easetype", iTween.EaseType.linear, "islocal", true));
            Destroy(col.gameObject.GetComponent<Drag>());
            gameObject.GetComponent<BoxCollider>().enabled = false;
            col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = true;
            gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        }
        // Pairs 10 to 16 go back to the pair 1 steps, with no scaling.
        if (col.gameObject.name == "10" && gameObject.name == "10c")
        {
            Room_Cleaning.RoomInstance.count += 1;
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(col.gameObject.GetComponent<Drag>());
            gameObject.GetComponent<BoxCollider>().enabled = false;
            col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = true;
            gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        }
        if (col.gameObject.name == "11" && gameObject.name == "11c")
        {
            Room_Cleaning.RoomInstance.count += 1;
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(col.gameObject.GetComponent<Drag>());
            gameObject.GetComponent<BoxCollider>().enabled = false;
            col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = true;
            gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        }
        if (col.gameObject.name == "12" && gameObject.name == "12c")
        {
            Room_Cleaning.RoomInstance.count += 1;
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(col.gameObject.GetComponent<Drag>());
            gameObject.GetComponent<BoxCollider>().enabled = false;
            col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = true;
            gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        }
        if (col.gameObject.name == "13" && gameObject.name == "13c")
        {
            Room_Cleaning.RoomInstance.count += 1;
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(col.gameObject.GetComponent<Drag>());
            gameObject.GetComponent<BoxCollider>().enabled = false;
            col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = true;
            gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        }
        if (col.gameObject.name == "14" && gameObject.name == "14c")
        {
            Room_Cleaning.RoomInstance.count += 1;
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(col.gameObject.GetComponent<Drag>());
            gameObject.GetComponent<BoxCollider>().enabled = false;
            col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = true;
            gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        }
        if (col.gameObject.name == "15" && gameObject.name == "15c")
        {
            Room_Cleaning.RoomInstance.count += 1;
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(col.gameObject.GetComponent<Drag>());
            gameObject.GetComponent<BoxCollider>().enabled = false;
            col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = true;
            gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        }
        // Pair 16 is the last. The names "1" to "16" and "1c" to "16c" must stay in step with the
        // value 16 in the completion check below.
        if (col.gameObject.name == "16" && gameObject.name == "16c")
        {
            Room_Cleaning.RoomInstance.count += 1;
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(col.gameObject.GetComponent<Drag>());
            gameObject.GetComponent<BoxCollider>().enabled = false;
            col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = true;
            gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        }

        // Logs the shared total after every contact, including contacts that matched no pair.
        Debug.Log(Room_Cleaning.RoomInstance.count);
        // Uses an exact comparison. With sixteen pairs, each counted once, the total goes from 15
        // to 16 on the final placement. That sixteenth match runs its branch above and then
        // reaches this check in the same call.
        if (Room_Cleaning.RoomInstance.count == 16)
        {
            // Finds the button by name at runtime, so the scene must contain an object called
            // "Vacume_Btn". The button is moved to local position (3.8, -2.49) over one second at
            // constant speed.
            iTween.MoveTo(GameObject.Find("Vacume_Btn"), iTween.Hash("x", 3.8f, "y", -2.49f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        }
    }
}
