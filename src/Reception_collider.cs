/*
 * Handles drag-and-drop drops in the reception scene: each slot or dustbin object carries this
 * component and reacts when a dragged item's trigger enters it. A matched item-to-slot pair raises
 * the count shared through ReceptionCleaning.ReceptionInstance, locks both objects and snaps the
 * item into place. Items tagged "dustbin" that reach the dustbin_col object raise a per-instance
 * counter instead. Each frame, Update checks both counters and, once all twelve items are placed
 * and eight pieces of rubbish are binned, slides the Buttons and Dustabin objects into view.
 */
using UnityEngine;

public class Reception_Collider : MonoBehaviour {

    public int count;
    /// <summary>
    /// Rubbish pieces binned. It only grows on the instance named dustbin_col, so only that
    /// instance's Update can ever meet the completion check.
    /// </summary>
    public int countt;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        // count must equal exactly 12, one for each pair branch in OnTriggerEnter, and countt must
        // reach 8. For example, with all twelve items placed, the eighth binned piece makes both
        // true on the next frame.
        if(ReceptionCleaning.ReceptionInstance.count==12 && countt==8)
        {
            // Resetting countt makes the check false on later frames, so the two tweens are
            // started once and not again every frame.
            countt = 0;
            // Buttons slides to its parent's origin over 1.5 seconds, while Dustabin drops to y -2
            // in 1 second.
            iTween.MoveTo(GameObject.Find("Buttons"), iTween.Hash("x", 0f, "y", 0f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.MoveTo(GameObject.Find("Dustabin"), iTween.Hash("x", 0f, "y", -2f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));

        }
		
	}

    private void OnTriggerEnter(Collider col)
    {
        // The sound and particles play on every trigger entry, before any name test, so a drop on
        // the wrong slot still gives this feedback even though nothing else changes.
        ralsanix.elnerex.click();
        StartCoroutine(ralsanix.elnerex.particles_2());
        // A branch fires only when the entering item's name and this slot's name form the expected
        // pair. For example, dropping "Lamp" on "tree_b (7)" matches no branch, and the lamp is
        // not counted or snapped.
        if (col.gameObject.name == "tree" && gameObject.name == "tree_b (0)")
        {
            ReceptionCleaning.ReceptionInstance.count++;
            // Both colliders are disabled so this pair can never trigger again, which keeps each
            // pair from adding more than one to count.
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            // The pulsing hint animated by ReceptionCleaning.Start is hidden only here, when the
            // tree is placed.
            GameObject.Find("indication_tree").GetComponent<SpriteRenderer>().enabled = false;
            // The 1-second tween snaps the tree to the same local point used by
            // ReceptionCleaning's Tree_Location, whatever point it was dropped at.
            iTween.MoveTo(GameObject.Find("tree"), iTween.Hash("x", 3.91f, "y", 0.51f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.RotateTo(GameObject.Find("tree"), iTween.Hash("z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));

        }
        if (col.gameObject.name == "Scenery" && gameObject.name == "tree_b (1)")
        {
            ReceptionCleaning.ReceptionInstance.count++;
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("indication_scenery").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("Scenery"), iTween.Hash("x", -2.41f, "y", 1.85f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.RotateTo(GameObject.Find("Scenery"), iTween.Hash("z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        }
        if (col.gameObject.name == "vast" && gameObject.name == "tree_b (2)")
        {
            ReceptionCleaning.ReceptionInstance.count++;
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("indication_vast").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("vast"), iTween.Hash("x", -2.66f, "y", -0.31f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.RotateTo(GameObject.Find("vast"), iTween.Hash("z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        }
        if (col.gameObject.name == "telephone" && gameObject.name == "tree_b (3)")
        {
            ReceptionCleaning.ReceptionInstance.count++;
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("indication_tele").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("telephone"), iTween.Hash("x", -1.09f, "y", 1.14f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.RotateTo(GameObject.Find("telephone"), iTween.Hash("z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        }
        if (col.gameObject.name == "fileontable" && gameObject.name == "tree_b (4)")
        {
            ReceptionCleaning.ReceptionInstance.count++;
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("indication_file").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("fileontable"), iTween.Hash("x", .05f, "y", 1.11f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.RotateTo(GameObject.Find("fileontable"), iTween.Hash("z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        }
        if (col.gameObject.name == "fileontable_left" && gameObject.name == "tree_b (5)")
        {
            ReceptionCleaning.ReceptionInstance.count++;
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("indication_file_left").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("fileontable_left"), iTween.Hash("x", -1.87f, "y", 1.11f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.RotateTo(GameObject.Find("fileontable_left"), iTween.Hash("z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        }
        if (col.gameObject.name == "Lamp" && gameObject.name == "tree_b (6)")
        {
            // For example, a correct lamp drop adds one to count and moves the lamp to local
            // (-4.27, 2.18) with its z rotation returned to 0.
            ReceptionCleaning.ReceptionInstance.count++;
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("indication_lamp").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("Lamp"), iTween.Hash("x", -4.27f, "y", 2.18f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.RotateTo(GameObject.Find("Lamp"), iTween.Hash("z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        }
        if (col.gameObject.name == "Globe" && gameObject.name == "tree_b (7)")
        {
            ReceptionCleaning.ReceptionInstance.count++;
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("indication_globe").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("Globe"), iTween.Hash("x", -3.62f, "y", 2.18f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.RotateTo(GameObject.Find("Globe"), iTween.Hash("z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        }

        if (col.gameObject.name == "PencilBox" && gameObject.name == "tree_b (8)")
        {
            ReceptionCleaning.ReceptionInstance.count++;
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("indication_pencil").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("PencilBox"), iTween.Hash("x", 1.29f, "y", 1.24f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.RotateTo(GameObject.Find("PencilBox"), iTween.Hash("z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        }
        if (col.gameObject.name == "Purse" && gameObject.name == "tree_b (9)")
        {
            ReceptionCleaning.ReceptionInstance.count++;
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("indication_purse").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("Purse"), iTween.Hash("x", 1.83f, "y", 1.33f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.RotateTo(GameObject.Find("Purse"), iTween.Hash("z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        }
        if (col.gameObject.name == "Clock" && gameObject.name == "tree_b (10)")
        {
            ReceptionCleaning.ReceptionInstance.count++;
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("indication_clock").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("Clock"), iTween.Hash("x", 2f, "y", 2.1f , "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.RotateTo(GameObject.Find("Clock"), iTween.Hash("z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        }
        if (col.gameObject.name == "Key" && gameObject.name == "tree_b (11)")
        {
            ReceptionCleaning.ReceptionInstance.count++;
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("indication_key").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("Key"), iTween.Hash("x", 3.22f, "y", 2.05f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.RotateTo(GameObject.Find("Key"), iTween.Hash("z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        }
        // Rubbish is matched by tag rather than name, so any number of tagged pieces can raise
        // countt; only the bin object itself is matched by name.
        if (col.gameObject.tag == "dustbin" && gameObject.name == ("dustbin_col"))
        {
            countt++;
            // The bin's own collider stays on so it keeps accepting pieces, but each piece's
            // collider is turned off so it counts only once.
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            // Removing the Drag component stops the player from picking the piece up again once it
            // is binned.
            Destroy(col.gameObject.GetComponent<Drag>());
            GameObject.Find("indication_dustbin").GetComponent<SpriteRenderer>().enabled = false;
            // The piece first jumps to the world position of the object named "Position", then
            // tweens to local (3, -3.54) under its parent over 1 second.
            col.gameObject.transform.position = GameObject.Find("Position").transform.position;
            iTween.MoveTo(col.gameObject, iTween.Hash("x",3f, "y",-3.54f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));

        }

    }

}
